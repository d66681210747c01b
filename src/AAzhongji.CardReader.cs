/*
 * Reads identity data from one of several card readers, chosen by a configuration value, then
 * looks up the vehicle plate registered for that card and can save a new vehicle record keyed by
 * the card number. button24_Click fills form controls from the reader, queries chechehao by kahao
 * and, for each matching row, puts the stored plate into chehaoBox and textBox3 before calling
 * shuruchehao. SaveCard inserts a chechehao row and reads the fields shenfenname, Address and
 * photoAddress, which the reader branches set, so a card should be read first. The row is built
 * from the plate boxes and six combo boxes, the serial counter in liushuihao is advanced, and a
 * photo is stored. Text from the form and the card is passed through sqlzhuanyi before it is put
 * into SQL strings. Failures in database and reader calls are mostly caught and ignored, which
 * leaves the form as it was rather than raising an error.
 */
namespace JALBELIO
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.IO;

    public partial class AAzhongji : ImeForm
    {
        /// <summary>
        /// Adds a chechehao row for cardID only when no row has that kahao and none has the
        /// resulting plate; otherwise it does nothing. The steps run in a fixed order: the insert
        /// first, the counter write only after a successful insert, and the photo update last,
        /// because the update finds the row by chehao. A null cardID throws at Trim, and the outer
        /// catch ends the method silently.
        /// </summary>
        public void SaveCard(string cardID)//存数据库专用
        {
            try
            {

                // IDs of four or fewer characters after trimming are ignored: "12345" passes and "
                // 1234 " does not.
                if (cardID.Trim().Length > 4)
                {
                    string chehao = "";
                    // A count above zero means the card is already registered, and the whole save
                    // is skipped. If this query throws, the catch closing this block swallows the
                    // error and nothing is saved.
                    string sql = "select count(*) from chechehao where kahao='" + sqlzhuanyi(cardID) + "'";//看看是不是重卡的 ID只读取一次
                    int dsresult = 0;
                    try
                    {
                        dsresult = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql));

                        if (dsresult <= 0)
                        {
                            //生产没车号 可以新建档案
                            string a = "select yucunliushui from liushuihao";
                            // The next serial is the stored counter plus one, so a stored 41 gives
                            // b = 42. A null or non-numeric stored value throws here and ends the
                            // save.
                            int b = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, a).ToString()) + 1; //部分客户遇到数据库只读情况 
                            // Only the exact value 99999 wraps. A stored 99998 yields 99999, which
                            // becomes 1, and 1 is what gets written back later. A stored 99999 or
                            // more gives a larger b with no wrap.
                            if (b == 99999)
                            {
                                b = 1;
                            }
                            string liushuihao = "";
                            // The serial is today's date as yy-MM-dd, then the literal "车辆 ", then
                            // b padded to five digits. So b = 42 ends in "车辆 00042", and numbers
                            // longer than five digits are kept whole.
                            liushuihao = DateTime.Now.ToString("yy-MM-dd") + "车辆 " + b.ToString().PadLeft(5, '0');

                            // When qiyongshengfenzimu is "1" the plate is chehaoBox followed by
                            // textBox3, so "A" and "12345" give "A12345". button24_Click splits
                            // stored plates after their first character, so both methods depend on
                            // the same setting.
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                chehao = this.chehaoBox.Text + this.textBox3.Text;//省简称+  号码 
                            }
                            else
                            {
                                chehao = this.textBox3.Text;
                            }
                            // A second guard works on the plate itself: if a row already has this
                            // chehao, no row is added even though the card is new.
                            string sql2 = "select count(*) from chechehao where chehao='" + sqlzhuanyi(chehao) + "'";
                            int dsresult2 = 0;
                            try
                            {
                                // If this count throws, dsresult2 stays 0 and the insert is
                                // attempted anyway.
                                dsresult2 = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql2));
                            }
                            catch
                            {
                                //数据库可能只读 不管他 直接运行吧 客户是不是够秀逗?
                            }
                            if (dsresult2 <= 0)
                            {
                                //新加的  

                                string sl_buffer1 = "INSERT INTO chechehao(name,leibie,beizhu,gongsi,diqu,chehao,liushuihao,";
                                sl_buffer1 += "pizhong,zhefangxishu,";
                                sl_buffer1 += "pinming,danwei,guige,bei1,bei2,bei3,";
                                sl_buffer1 += "pizhongshijian,pizhongsibang,zhenghao,bei4,bei5,kahao,xingming,dizhi)values(";
                                // Columns and values line up by position across these lines. The
                                // plate fills both name and chehao, and leibie and beizhu get
                                // fixed text. gongsi and diqu come from Form1denglu.main,
                                // liushuihao takes the serial built above, and pizhong and
                                // zhefangxishu start at '0'.
                                sl_buffer1 += "'" + sqlzhuanyi(chehao) + "','常用车号','_','" + sqlzhuanyi(Form1denglu.main.gongsi) + "','" + sqlzhuanyi(Form1denglu.main.diqu) + "','" + sqlzhuanyi(chehao) + "','" + liushuihao + "','0','0',";
                                string str_chehao = this.comboBox2.Text.Trim();
                                string str_jishuzhe = this.comboBox3.Text.Trim();
                                string str_zhizhongyuan = this.comboBox4.Text.Trim();
                                string str_diwei_dapan = this.comboBox5.Text.Trim();
                                string str_haomazhuangtai = this.comboBox6.Text.Trim();
                                string str_pinming = this.comboBox7.Text.Trim();
                                string xingming = "";
                                string str_kulv = "";
                                string str_bianhao = textBox3.Text;

                                // The six trimmed combo box values go, in this order, into
                                // pinming, danwei, guige, bei1, bei2 and bei3.
                                sl_buffer1 += "'" + sqlzhuanyi(str_chehao) + "','" + sqlzhuanyi(str_jishuzhe) + "','" + sqlzhuanyi(str_zhizhongyuan) + "','" + sqlzhuanyi(str_diwei_dapan) + "','" + sqlzhuanyi(str_haomazhuangtai) + "','" + sqlzhuanyi(str_pinming) + "',";
                                // pizhongshijian gets the current time as yyyy-MM-dd HH:mm:ss and
                                // pizhongsibang gets Form1denglu.main.name. zhenghao gets the raw
                                // textBox3 text and bei4 and bei5 get empty strings. kahao gets
                                // cardID, and xingming and dizhi get shenfenname and Address from
                                // the last card read. This gives 23 values for the 23 listed
                                // columns.
                                sl_buffer1 += "'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(Form1denglu.main.name) + "','" + sqlzhuanyi(str_bianhao) + "','" + xingming + "','" + str_kulv + "','" + sqlzhuanyi(cardID) + "','" + sqlzhuanyi(shenfenname) + "','" + sqlzhuanyi(Address) + "')";
                                try
                                {
                                    // A failed insert returns at once, so the counter is not
                                    // advanced and no photo update runs for a row that was not
                                    // written.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sl_buffer1);
                                }
                                catch
                                {
                                    //数据库可能只读 不管他 直接运行吧 客户是不是够秀逗?
                                    return;
                                }

                                //流水号自加1
                                string sql3 = "UPDATE liushuihao set yucunliushui='" + b + "'";
                                try
                                {                                    
                                    // Writes back b, already wrapped to 1 if it reached 99999. A
                                    // failure here is ignored and the inserted row stays.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                                }
                                catch
                                {
                                    //数据库可能只读 不管他 直接运行吧 客户是不是够秀逗?
                                }
                                //保存图片
                                if (this.pictureBox2.Image != null)
                                {
                                    // yasuotupian receives the photo path saved by the reader
                                    // branch and this fixed file under the application's temp
                                    // folder. The bytes stored afterwards are whatever file exists
                                    // at DestfileName once it returns.
                                    string DestfileName = Application.StartupPath + "\\temp\\tupain.jpg";

                                    yasuotupian(photoAddress,DestfileName);
                                    
                                    // The connection string picks the client library. One
                                    // containing the Jet 4.0 OLE DB provider goes through OleDb,
                                    // and any other goes through SqlClient. Both branches
                                    // otherwise run the same steps.
                                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))//如果是ACCESS数据库
                                    {

                                        // The update finds the new row by plate, which the earlier
                                        // count found absent before the insert.
                                        string sqlc = "UPDATE chechehao set " + "tupian=@images where chehao='" + sqlzhuanyi(chehao) + "'";
                                        byte[] imagedata = new byte[240];
                                        if (System.IO.File.Exists(DestfileName))
                                        {
                                            // The file is read into a buffer sized to its length.
                                            // If the file does not exist, the method returns
                                            // without storing a picture.
                                            FileStream imagefs = System.IO.File.OpenRead(DestfileName);//从文件读

                                            imagedata = new byte[imagefs.Length];

                                            imagefs.Read(imagedata, 0, imagedata.Length);
                                            imagefs.Close();
                                        }
                                        else
                                        {

                                            return;
                                        }
                                        System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(Form1denglu.main.SQL);
                                        
                                        try
                                        {
                                            
                                            conn.Open();
                                            System.Data.OleDb.OleDbCommand myComm = new System.Data.OleDb.OleDbCommand(sqlc, conn);

                                            // The photo bytes go in as a parameter, not inside the
                                            // SQL text, so binary data needs no quoting.
                                            myComm.Parameters.Add("@images", SqlDbType.Image).Value = imagedata;
                                            myComm.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            //数据库可能只读 不管他 直接运行吧 客户是不是够秀逗?
                                        }
                                        finally
                                        {
                                            // Closing in finally releases the connection even when
                                            // Open or the update throws and the error is ignored.
                                            conn.Close();
                                        }
                                    }
                                    else
                                    {
                                        // The same steps as the OleDb branch, used for any
                                        // connection string without the Jet provider.
                                        string sqlc = "UPDATE chechehao set " + "tupian=@images where chehao='" + sqlzhuanyi(chehao) + "'";
                                        byte[] imagedata = new byte[240];
                                        if (System.IO.File.Exists(DestfileName))
                                        {
                                            FileStream imagefs = System.IO.File.OpenRead(DestfileName);//从文件读

                                            imagedata = new byte[imagefs.Length];

                                            imagefs.Read(imagedata, 0, imagedata.Length);
                                            imagefs.Close();
                                        }
                                        else
                                        {

                                            return;
                                        }
                                        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Form1denglu.main.SQL);

                                        try
                                        {
                                            conn.Open();
                                            System.Data.SqlClient.SqlCommand myComm = new System.Data.SqlClient.SqlCommand(sqlc, conn);

                                            myComm.Parameters.Add("@images", SqlDbType.Image).Value = imagedata;
                                            myComm.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            //数据库可能只读 不管他 直接运行吧 客户是不是够秀逗?
                                        }
                                        finally
                                        {
                                            conn.Close();
                                        }
                                    }
                                }
                            }
                        }            
                    }
                    catch
                    {
                        //有重卡 不管他直接运行吧
                    }
                }
            }
            catch
            {
            
            }
        }
        /// <summary>
        /// Handles the read-card button. qiyongneidao selects a branch for "22", "33", "44" or
        /// "55", and any other value does nothing. Each branch gets an ID number into lab_kaohao,
        /// queries chechehao for rows with that kahao, writes each row's plate into the plate boxes
        /// and calls shuruchehao when the plate part is longer than one character. With several
        /// matching rows each is applied in turn, and the last stays in the boxes. Branches "44"
        /// and "55" also assign shenfenname, Address and photoAddress, which SaveCard later stores.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            try
            { 
                //配置文件匹配身份证读取方式 科宇
                if (Form1denglu.main.qiyongneidao == "22")
                {
                    //科宇
                    pictureBox2.Visible = false;
                    // The plate text and card label are cleared, and qingchu is called, before the
                    // reader is touched. A read that fails part way therefore leaves no earlier
                    // card number behind.
                    this.textBox3.Text = "";
                    this.qingchu();
                    this.lab_kaohao.Text = string.Empty;
                    mycard CPU = new mycard();
                    // The read goes ahead only when Connect returns the string "11"; any other
                    // result shows the connection message further down.
                    string ss = CPU.Connect();
                    if (ss == "11")
                    {
                        string sgfs = CPU.SeekCard();
                        if (sgfs == "success")
                        {
                            CPU.Auth(Form1denglu.main.keyA, Form1denglu.main.shanqu);
                            // The value passed to ReadData is the configured shanqu times four, so
                            // a shanqu of 3 gives 12.
                            int pp = Form1denglu.main.shanqu * 4;
                            string happy = CPU.ReadData(pp);
                            string ttt = Form1denglu.main.M1miyao;    //密钥
                            // The card data and the configured M1miyao go to CPU.jiemishuju. The
                            // reader is then beeped, disconnected and reset before the result is
                            // checked, so it is released whether or not the card is registered.
                            string jiemishuju = CPU.jiemishuju(ttt, happy);
                            CPU.Beep();
                            CPU.Disconnect();
                            CPU.rest();
                            // A result that does not start with "AA" is treated as an unregistered
                            // card. A result shorter than two characters throws here, and the
                            // method's outer catch ends the click silently.
                            if (jiemishuju.Substring(0, 2) != "AA")
                            {
                                MessageBox.Show("请先录入卡号,车号,客户信息 [系统维护][车辆信息]", "此卡未登记!!!请点 车号 右侧的 [√] 录入 ");
                            }
                            else
                            {
                                // The ID is the 18 characters after the two-character marker,
                                // positions 2 through 19. A result shorter than 20 characters
                                // throws, leaving lab_kaohao empty from the clearing above.
                                lab_kaohao.Text = jiemishuju.Substring(2, 18);

                                // After a successful Substring the text has 18 characters, so this
                                // test fails only when all of them are whitespace.
                                if (lab_kaohao.Text.Trim().Length > 0)//读到身份证 
                                {
                                    //查数据库 身份证号码对应的 车辆

                                    try
                                    {

                                        string sql = "select chehao from chechehao where kahao='" + sqlzhuanyi(lab_kaohao.Text.Trim()) + "'";
                                        DataTable ds = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                                        foreach (DataRow dr in ds.Rows)
                                        {//跑数据库的for判断 如果卡号和车号的对应上 就自动赋值车号 备用

                                            string chehaotext = dr["chehao"].ToString();
                                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                                            {
                                                // With qiyongshengfenzimu "1" the stored plate is
                                                // split after its first character, the reverse of
                                                // how SaveCard joins it: "A12345" puts "A" in
                                                // chehaoBox and "12345" in textBox3. An empty stored
                                                // plate throws here, and the catch below ends the
                                                // loop.
                                                chehaoBox.Text = chehaotext.Substring(0, 1);
                                                this.textBox3.Text = chehaotext.Substring(1);
                                            }
                                            else
                                            {
                                                textBox3.Text = chehaotext;

                                            }
                                            // shuruchehao runs only when the plate part is longer
                                            // than one character after trimming. This branch does
                                            // not set shuaguozheng first, unlike the other three.
                                            if (textBox3.Text.Trim().Length > 1)
                                            {
                                                shuruchehao();
                                            }

                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                        else
                        {
                            // Disconnect and reset sit in their own try, so an error from the
                            // reader cannot stop the message below from showing.
                            try
                            {
                                CPU.Disconnect();
                                CPU.rest();
                            }
                            catch
                            { }
                            MessageBox.Show("寻卡失败!请检查M1卡放置位置!", "操作提示!");
                            this.textBox3.Text = "";//直接清空 防止错乱
                        }
                    }
                    else
                    {
                        try
                        {
                            // The same cleanup when Connect did not return "11", with textBox3
                            // cleared first.
                            this.textBox3.Text = "";//直接清空 防止错乱
                            CPU.Disconnect();
                            CPU.rest();
                        }
                        catch
                        { }
                        MessageBox.Show("初始化端口失败!请检查读卡器连接后重试!或者关机再重启?", "操作提示!请检查读卡器连接!");
                    }

                }
                else if (Form1denglu.main.qiyongneidao == "33")
                {
                    //华视
                    try
                    {
                        // Continues only when iRetCOM or iRetUSB on Form1denglu.main equals 1;
                        // otherwise the initialization message is shown.
                        if ((Form1denglu.main.iRetCOM == 1) || (Form1denglu.main.iRetUSB == 1))
                        {
                            int iRet;
                            iRet = CVRSDK.CVR_Authenticate();
                            if (iRet == 1)
                            {
                                iRet = CVRSDK.CVR_Read_Content(4);    //4表示读身份证正面照片信息和照片
                                if (iRet == 1)
                                {
                                    // huashiFillData returns nothing that is checked. The test
                                    // below reads lab_kaohao as it stands afterwards and needs
                                    // more than three non-blank characters.
                                    huashiFillData();
                                    //身份证匹配
                                    if (lab_kaohao.Text.Trim().Length > 3)//读到身份证 
                                    {
                                        //地区较多 左侧字符截取
                                        if (this.Address.Length > 15)
                                        {
                                            label8.Text = shenfenname + " " + this.Address.Substring(0, 15);
                                        }
                                        else
                                        {
                                            label8.Text = shenfenname + " " + this.Address;
                                        }

                                        label8.Visible = true;

                                        //查数据库 身份证号码对应的 车辆
                                        try
                                        {


                                            string sql = "select chehao from chechehao where kahao='" + sqlzhuanyi(lab_kaohao.Text.Trim()) + "'";
                                            DataTable ds = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                                            foreach (DataRow dr in ds.Rows)
                                            {//跑数据库的for判断 如果卡号和车号的对应上 就自动赋值车号 备用

                                                string chehaotext = dr["chehao"].ToString();
                                                if (Form1denglu.main.qiyongshengfenzimu == "1")
                                                {
                                                    chehaoBox.Text = chehaotext.Substring(0, 1);
                                                    this.textBox3.Text = chehaotext.Substring(1);
                                                }
                                                else
                                                {
                                                    textBox3.Text = chehaotext;

                                                }
                                                if (textBox3.Text.Trim().Length > 1)
                                                {
                                                    // This branch, like "44" and "55", sets shuaguozheng
                                                    // before calling shuruchehao.
                                                    shuaguozheng = true;//读身份证时间间隔内 补录车号
                                                    shuruchehao();
                                                }

                                            }
                                        }
                                        catch
                                        { }

                                    }//有姓名 华视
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
                else if (Form1denglu.main.qiyongneidao == "44")
                {
                    //新中新
                    try
                    {
                        // The byte arrays are buffers for the xinzhongxin calls. Each is passed by
                        // reference to its first element.
                        xinzhongxin.IDCardData IDCardData = new xinzhongxin.IDCardData();
                        byte[] byLicID = new byte[255];
                        byte[] byRecvLen = new byte[4];
                        byte[] byIIN = new byte[8];
                        byte[] byBmpData = new byte[256];
                        int iResult = 0;
                        int iPort = Form1denglu.main.m_iPort;

                        //清除图片缓存
                        if (pictureBox2.Image != null)
                        {
                            pictureBox2.Image.Dispose();
                            pictureBox2.Image = null;
                        }

                        xinzhongxin.Syn_SetPhotoPath(1, ref byLicID[0]);
                        iResult = 0;
                        xinzhongxin.Syn_SetPhotoType(0);
                        xinzhongxin.Syn_SetPhotoName(0);
                        xinzhongxin.Syn_SetSexType(1);
                        xinzhongxin.Syn_SetNationType(1);
                        xinzhongxin.Syn_SetBornType(1);
                        xinzhongxin.Syn_SetUserLifeBType(1);
                        xinzhongxin.Syn_SetUserLifeEType(1, 1);//(合法标志1 长期 0 有日期)信息翻译为中文
                        // A zero from Syn_OpenPort is taken as success. The finally below then
                        // closes the port however the read ends, including when a later step
                        // throws.
                        if (xinzhongxin.Syn_OpenPort(iPort) == 0)
                        {
                            try
                            {
                            // The results of Syn_StartFindIDCard and Syn_SelectIDCard are replaced
                            // by the next call, so only the Syn_ReadFPMsg result decides whether
                            // the data is used. Both 0 and 1 are accepted.
                            if (xinzhongxin.Syn_SetMaxRFByte(iPort, 80, 0) == 0)
                            {
                                iResult = xinzhongxin.Syn_StartFindIDCard(iPort, ref byRecvLen[0], 0);
                                iResult = xinzhongxin.Syn_SelectIDCard(iPort, ref byIIN[0], 0);
                                iResult = xinzhongxin.Syn_ReadFPMsg(iPort, 0, ref IDCardData, ref byBmpData[0]);//读身份证
                                if (iResult == 0 || iResult == 1)
                                {
                                    //显示数据
                                    shenfenname = IDCardData.Name;
                                    gender = IDCardData.Sex;
                                    minzu = IDCardData.Nation;
                                    birthDay = IDCardData.Born;
                                    this.Address = IDCardData.Address;//[省市县区多直接存储]
                                    // IDNumber1 holds the same ID as IDNumber and feeds lab_kaohao
                                    // below. The photo path from the reader becomes photoAddress
                                    // for SaveCard.
                                    string IDNumber1 = IDCardData.IDCardNo;
                                    IDNumber = IDCardData.IDCardNo;
                                    qianfajiguan = IDCardData.GrantDept;
                                    photoAddress = IDCardData.PhotoFileName;
                                    if (iResult == 0 || iResult == 1)
                                    {
                                        // Image.FromFile throws if the reported photo file is
                                        // missing or unreadable. This branch's catch then skips
                                        // the vehicle lookup, and the finally still closes the
                                        // port.
                                        aa = Image.FromFile(IDCardData.PhotoFileName);
                                        pictureBox2.Image = aa;
                                        pictureBox2.Visible = true;
                                    }
                                    //读取正常
                                    if (IDNumber1.Length > 3)//读到身份证 
                                    {
                                        //地区较多 左侧字符截取
                                        if (this.Address.Length > 15)
                                        {
                                            label8.Text = shenfenname + " " + this.Address.Substring(0, 15);
                                        }
                                        else
                                        {
                                            label8.Text = shenfenname + " " + this.Address;
                                        }

                                        label8.Visible = true;
                                        // Here lab_kaohao is set only after the length check
                                        // passes, whereas the "55" branch sets it before checking.
                                        lab_kaohao.Text = IDNumber1;
                                        try
                                        {
                                            string sql = "select chehao from chechehao where kahao='" + sqlzhuanyi(lab_kaohao.Text.Trim()) + "'";
                                            DataTable ds = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                                            foreach (DataRow dr in ds.Rows)
                                            {//跑数据库的for判断 如果卡号和车号的对应上 就自动赋值车号 备用

                                                string chehaotext = dr["chehao"].ToString();
                                                if (Form1denglu.main.qiyongshengfenzimu == "1")
                                                {
                                                    chehaoBox.Text = chehaotext.Substring(0, 1);
                                                    this.textBox3.Text = chehaotext.Substring(1);
                                                }
                                                else
                                                {
                                                    textBox3.Text = chehaotext;

                                                }
                                                if (textBox3.Text.Trim().Length > 1)
                                                {
                                                    shuaguozheng = true;//读身份证时间间隔内 补录车号
                                                    shuruchehao();
                                                }

                                            }
                                        }
                                        catch
                                        { }

                                    }//有姓名 新中新

                                }
                                else
                                {
                                    MessageBox.Show("读取身份证信息错误!", "操作提示!");
                                }
                            }
                            }
                            finally
                            {
                                xinzhongxin.Syn_ClosePort(iPort);
                            }
                        }
                        else
                        {
                            MessageBox.Show(" 打开端口失败!");
                        }
                    }
                    catch { }


                }
                else if (Form1denglu.main.qiyongneidao == "55")
                {
                    try
                    {
                        // personinfo is filled by Card2.GetPersonMsgW, which also receives the
                        // path a3 that is loaded as a bitmap on success. A ret of 0 is the only
                        // result treated as success.
                        Card2.PERSONINFOW personinfo = new Card2.PERSONINFOW();//中正产品  
                        //清除照片缓存                 
                        if (image != null)
                        {
                            image.Dispose();
                            image = null;
                        }

                        // The photo path is fixed as image.bmp in the user's temp folder, so every
                        // read reuses the same file.
                        String a3 = System.IO.Path.GetTempPath() + "image.bmp";
                        int ret;
                        ret = Card2.GetPersonMsgW(ref personinfo, a3);
                        if (ret == 0)
                        {
                            //加载照片图形
                            image = new System.Drawing.Bitmap(a3);
                            pictureBox2.Image = image;
                            pictureBox2.Visible = true;



                            shenfenname = personinfo.name;
                            this.gender = personinfo.sex;
                            this.qianfajiguan = personinfo.police;
                            minzu = personinfo.nation;
                            Address = personinfo.address;
                            birthDay = personinfo.birthday;
                            IDNumber = personinfo.cardId;

                            // The ID goes into lab_kaohao before the length check below. A short
                            // or empty cardId stays visible, but the lookup is skipped.
                            lab_kaohao.Text = personinfo.cardId;//直接用证件号码当单号 
                            // photoAddress points at the temp bitmap so that SaveCard can pass it
                            // on to yasuotupian.
                            photoAddress = a3;

                            if (lab_kaohao.Text.Trim().Length > 3)//读到身份证 
                            {
                                //地区较多 左侧字符截取
                                if (this.Address.Length > 15)
                                {
                                    label8.Text = shenfenname + " " + this.Address.Substring(0, 15);
                                }
                                else
                                {
                                    label8.Text = shenfenname + " " + this.Address;
                                }

                                label8.Visible = true;

                                //查数据库 身份证号码对应的 车辆
                                try
                                {


                                    string sql = "select chehao from chechehao where kahao='" + sqlzhuanyi(lab_kaohao.Text.Trim()) + "'";
                                    DataTable ds = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                                    foreach (DataRow dr in ds.Rows)
                                    {//跑数据库的for判断 如果卡号和车号的对应上 就自动赋值车号 备用

                                        string chehaotext = dr["chehao"].ToString();
                                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                                        {
                                            chehaoBox.Text = chehaotext.Substring(0, 1);
                                            this.textBox3.Text = chehaotext.Substring(1);
                                        }
                                        else
                                        {
                                            textBox3.Text = chehaotext;

                                        }
                                        if (textBox3.Text.Trim().Length > 1)
                                        {
                                            shuaguozheng = true;//读身份证时间间隔内 补录车号
                                            shuruchehao();
                                        }

                                    }
                                }
                                catch
                                { }

                            }//有姓名 中正20200505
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
            catch
            {
            
            }
        }
        //SQL 字符串单引号转义
        private static string sqlzhuanyi(string zhi)
        {
            // A null value becomes an empty string, so callers get '' in the SQL instead of an
            // exception.
            if (zhi == null)
            {
                return "";
            }
            // Doubling each single quote keeps the value inside its quoted SQL literal, so a'b
            // becomes a''b.
            return zhi.Replace("'", "''");
        }
    }
}
