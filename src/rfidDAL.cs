/*
 * Wraps StaticClassReaderB calls for several RFID readers and keeps one parallel set of public
 * fields per reader: the unsuffixed set, the ch set, and the 1, 3 and 4 sets. Each set holds a
 * reader address, a port handle, a password buffer, the last result and error codes, a busy flag
 * and an open flag, and each reader method touches only its own set. A caller first opens a port
 * (connection, connection2, connection3 or connection4 over TCP, openport over serial), which
 * fills in the address and handle. It then runs inventory, read, write, protect or erase calls,
 * and finally closes the port. Helper methods convert hex text to bytes and back, and turn result
 * codes into text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ReaderB;
using System.Text;


namespace JALBELIO
{
    /// <summary>
    /// All state is held in public fields, so any caller can read or change the addresses, handles
    /// and flags between calls. Nothing here locks, and the busy flags are plain bools set and
    /// cleared on the calling thread.
    /// </summary>
    public class rfidDAL
    {
        #region//定义PC的RS232读本机标签--主
        public byte[] fOperEPC = new byte[36];
        /// <summary>
        /// Replaced, not filled, by HexStringToByteArray in each unsuffixed-set method that takes a
        /// password. After a call it has as many bytes as the password string had hex pairs, so an
        /// 8-character password gives 4 bytes.
        /// </summary>
        public byte[] fPassWord = new byte[4];
        public byte[] fOperID_6B = new byte[8];
        /// <summary>
        /// Last result code of an unsuffixed-set reader call. It starts at 30 decimal, which
        /// GetReturnCodeDesc does not list, so before any call its description is "".
        /// </summary>
        public int fCmdRet = 30;
        /// <summary>
        /// Reader address, 0xFF until connection parses the hex setting into it. It is passed by
        /// ref to OpenNetPort and to every later reader call, so the library can change it in
        /// place.
        /// </summary>
        public byte fComAdr = 0xff;
        #endregion

        #region//定义PC的RS232读本机标签--侧
        /// <summary>
        /// Static, unlike every other field here, so one value is shared by all rfidDAL instances.
        /// Each unsuffixed-set method that passes it sets it to 0 first.
        /// </summary>
        public static byte MaskFlag;
        /// <summary>
        /// Passed along with MaskFlag. Every method that passes them sets both to zero just before
        /// the call, so no values carry over from an earlier call.
        /// </summary>
        public byte Maskadr, MaskLen;
        /// <summary>
        /// Filled by reference by the reader calls. duCaozuo treats any value other than -1 as an
        /// error to report, then sets it back to -1.
        /// </summary>
        public int ferrorcode;
        public bool fAppClosed;
        /// <summary>
        /// Busy flag for the unsuffixed set. Inventory holds it true for the length of its call,
        /// and duCaozuo refuses to start while it is true.
        /// </summary>
        public bool fIsInventoryScan;
        /// <summary>
        /// Set true by connection on a usable open result and false by a 0x30/0x35 result or a
        /// successful closeNetport.
        /// </summary>
        public bool ComOpen = false;//TCPIP-正面
        /// <summary>
        /// Port handle returned through OpenNetPort, passed as the last argument of every
        /// unsuffixed-set reader call.
        /// </summary>
        public int frmcomportindex;

        /// <summary>
        /// Copy of the handle taken right after opening; closeNetport sets it to -1 once the close
        /// returns 0.
        /// </summary>
        public int fOpenComIndex;
        public byte fBaud;
        /// <summary>
        /// Full hex of the last accepted inventory reply, with every length byte and entry, not
        /// only the entry Inventory returns.
        /// </summary>
        public string fInventory_EPC_List;

        /// <summary>
        /// Fields of the ch set, used by the methods ending in ch or BySerial and by openport;
        /// their roles match the unsuffixed fields above.
        /// </summary>
        public byte[] fPassWordch = new byte[4];
        public byte fComAdrch = 0xff;
        /// <summary>
        /// Starts at 30 decimal like fCmdRet, a code GetReturnCodeDesc does not describe.
        /// </summary>
        public int fCmdRetch = 30;
        public bool fAppClosedch;
        public bool fIsInventoryScanch;
        public string fInventory_EPC_Listch;
        public int ferrorcodech;
        /// <summary>
        /// Baud index for the serial open; openport adjusts it before passing it on.
        /// </summary>
        public byte fBaudch;
        /// <summary>
        /// Unlike MaskFlag, MaskFlagch is an instance field, so each rfidDAL has its own.
        /// </summary>
        public byte MaskLench, Maskadrch, MaskFlagch;
        /// <summary>
        /// Handle filled by AutoOpenComPort in openport and passed to every ch-set reader call and
        /// to CloseSerialPort.
        /// </summary>
        public int frmcomportindexch;
        public bool ComOpench = false;
        public int fOpenComIndexch;
        #endregion

        #region//定义PC的RS232读本机标签--侧2

        /// <summary>
        /// Password buffers of the 1, 3 and 4 sets, each replaced by HexStringToByteArray before
        /// use, like fPassWord.
        /// </summary>
        public byte[] fPassWord1 = new byte[4];
        public byte[] fPassWord3 = new byte[4];
        public byte[] fPassWord4 = new byte[4];

        /// <summary>
        /// Addresses of the 1, 3 and 4 sets, overwritten from settings by connection2, connection3
        /// and connection4.
        /// </summary>
        public byte fComAdr1 = 0xff;
        public byte fComAdr3 = 0xff;
        public byte fComAdr4 = 0xff;



        /// <summary>
        /// Last result codes of the 1, 3 and 4 sets, starting at 30 decimal like fCmdRet.
        /// </summary>
        public int fCmdRet1 = 30;
        public int fCmdRet3 = 30;
        public int fCmdRet4 = 30;





        public int fOpenComIndex1;
        public bool fAppClosed1;
        public byte MaskFlag1;
        public byte Maskadr1;
        /// <summary>
        /// Open flag of the 1 set, despite its number; connection2 and closeNetport2 are the
        /// methods that change it.
        /// </summary>
        public bool ComOpen2 = false;//TCPIP-背面
        public byte MaskLen1;
        public int frmcomportindex1;


        public string fInventory_EPC_List1;
        /// <summary>
        /// Busy flag of the 1 set, shared by Inventory2 and duCaozuo2.
        /// </summary>
        public bool fIsInventoryScan1;
        public int ferrorcode1;
        ////////////////////////////////////////////
        public byte MaskLen3;
        public int ferrorcode3;
        public byte Maskadr3;
        public byte MaskFlag3;
        public int frmcomportindex3;
        public string fInventory_EPC_List3;
        public bool fIsInventoryScan3;
        public bool ComOpen3 = false;
        public int fOpenComIndex3;
        public bool fAppClosed3;
        ////////////////////////
        public bool ComOpen4 = false;
        public int fOpenComIndex4;
        public byte MaskFlag4;
        public int ferrorcode4;
        public byte Maskadr4;
        public byte MaskLen4;
        public bool fAppClosed4;
        public int frmcomportindex4;
        public bool fIsInventoryScan4;
        public string fInventory_EPC_List4;
        #endregion



        #region//本机写标签--主
        /* 功能：写EPC  input：地址、密码、待写入数据、待写入数据长度 */
        public string writeToEpc(string StringData, string password)
        {

            // Sends one WriteEPC_G2 call over the unsuffixed port after checking the inputs. The
            // returned text comes from AddCmdLog, or is "" when a check fails after showing a
            // message box.
            string str = "";

            ///////////////////////////////////////

            if (password.Length < 8)
            {
                // Only passwords shorter than 8 characters are rejected here. An 8-character hex
                // password becomes the 4 bytes placed in fPassWord.
                MessageBox.Show("访问密码小于8位！请重新输入！!", "信息提示");
                return str;
            }
            // The data must be whole 16-bit words, a multiple of 4 hex characters: "1234" passes,
            // "123" does not.
            if (StringData.Length % 4 != 0)
            {
                MessageBox.Show("请输入以字为单位的16进制数！'+#13+#10+'例如：1234、12345678!", "信息提示");
                return str;
            }
            // Byte length sent with the data: "12345678" gives 8 / 2 = 4. Convert.ToByte throws
            // OverflowException for strings of 512 characters or more, and nothing here catches
            // it.
            byte WriteEPClen = Convert.ToByte(StringData.Length / 2);
            byte Count = Convert.ToByte(StringData.Length / 4);

            byte[] WriteEPC = new byte[Count];
            WriteEPC = HexStringToByteArray(StringData);

            fPassWord = HexStringToByteArray(password);

            // ferrorcode comes back by reference, and fCmdRet keeps the code so callers can still
            // read it after this method returns.
            fCmdRet = StaticClassReaderB.WriteEPC_G2(ref  fComAdr, fPassWord, WriteEPC, WriteEPClen, ref ferrorcode, frmcomportindex);

            // The result reads "写EPC: " followed by the description of fCmdRet, for example "写EPC:
            // 操作成功" for 0x00.
            str = AddCmdLog("WriteEPC_G2", "写EPC", fCmdRet);
            return str;



        }
        #endregion
        #region//本机写标签--侧
        /* 功能：侧写EPC  input：地址、密码、待写入数据、待写入数据长度 */
        public string writeToEpcch(string StringData, string password)
        {
            // Same checks and steps as writeToEpc, but against the ch set's address, password
            // buffer, error code and handle.
            string str = "";
            if (password.Length < 8)
            {
                MessageBox.Show("访问密码小于8位！请重新输入！!", "信息提示");
                return "";
            }
            if (StringData.Length % 4 != 0)
            {
                MessageBox.Show("请输入以字为单位的16进制数！'+#13+#10+'例如：1234、12345678!", "信息提示");
                return "";
            }
            byte WriteEPClen = Convert.ToByte(StringData.Length / 2);
            byte Count = Convert.ToByte(StringData.Length / 4);
            byte[] WriteEPC = new byte[Count];
            WriteEPC = HexStringToByteArray(StringData);
            fPassWordch = HexStringToByteArray(password);
            // The ch handle here comes from openport, so the write goes over the serial link
            // rather than a network one.
            fCmdRetch = StaticClassReaderB.WriteEPC_G2(ref fComAdrch, fPassWordch, WriteEPC, WriteEPClen, ref ferrorcodech, frmcomportindexch);
            // AddCmdLogch returns only the code description, so a 0x00 result gives "操作成功" without
            // the "写EPC: " prefix that writeToEpc adds.
            str = AddCmdLogch("WriteEPC_G2", "写EPC", fCmdRetch);
            return str;
        }
        #endregion
        #region//HexStringToByteArray
        private byte[] HexStringToByteArray(string s)
        {
            // Spaces are removed first, so "12 34 AB" and "1234AB" both give {0x12, 0x34, 0xAB}.
            s = s.Replace(" ", "");
            // The buffer holds half as many bytes as there are characters, and an empty string
            // gives an empty array. An odd count makes the last Substring(i, 2) run past the end
            // and throw ArgumentOutOfRangeException, and a non-hex pair makes Convert.ToByte throw
            // FormatException.
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
        #endregion
        #region//查询侧标签
        /* 功能：查询侧标签 */
        public string Inventorych(bool chaTID)
        {
            // Runs one Inventory_G2 on the ch port and returns the hex of the last entry in the
            // reply. It returns "" when the code is not accepted or the reply holds no entries.
            string str = "";  //标签数据
            int CardNum = 0;
            int Totallen = 0; //标签长度
            int m, nn;
            // The reader writes its reply into this 5000-byte buffer and reports how many bytes it
            // used in Totallen.
            byte[] daw = new byte[5000];  //存储查询到的数据
            // Held true for the call so duCaozuoch, which checks it, will not start meanwhile. It
            // is cleared again before the method returns normally.
            fIsInventoryScanch = true;
            int CardIndex;
            string sEPC; //获取到的数据
            string temp; //EPC+TID
            byte AdrTID = 0x00;
            byte LenTID = 0x00;
            byte TIDFlag = 0x00;
            // With chaTID set, the three TID arguments become 2, 4 and 1; otherwise all are 0. Hex
            // "2" and "4" are also 2 and 4 in decimal.
            if (chaTID)
            {
                AdrTID = Convert.ToByte("2", 16);
                LenTID = Convert.ToByte("4", 16);
                TIDFlag = 0x1;
            }
            else
            {
                AdrTID = 0x00;
                LenTID = 0x00;
                TIDFlag = 0x00;
            }
            fCmdRetch = StaticClassReaderB.Inventory_G2(ref fComAdrch, AdrTID, LenTID, TIDFlag, daw, ref Totallen, ref CardNum, frmcomportindexch);
            // Only codes 0x01–0x04 and 0xFB lead to parsing. 0x00 and every other code leave str
            // as "" and fInventory_EPC_Listch unchanged. The bitwise | on bools evaluates all five
            // tests but gives the same result as ||.
            if ((fCmdRetch == 0x01) | (fCmdRetch == 0x02) | (fCmdRetch == 0x03) | (fCmdRetch == 0x04) | (fCmdRetch == 0xFB))
            {

                // Only the Totallen bytes actually filled are copied and hex-encoded, so temp has
                // 2 × Totallen characters.
                byte[] daw2 = new byte[Totallen];
                Array.Copy(daw, daw2, Totallen);
                temp = ByteArrayToHexString(daw2);
                fInventory_EPC_Listch = temp;
                nn = 0;
                if (CardNum == 0)
                {
                    fIsInventoryScanch = false;
                }
                else
                {
                    for (CardIndex = 0; CardIndex < CardNum; CardIndex++)
                    {
                        // Each entry is a length byte m followed by m data bytes, and the data
                        // starts at hex offset nn*2+2, past the length byte's two characters. With
                        // daw2 = {03, AA, BB, CC, 02, 11, 22} and CardNum 2, the loop takes
                        // "AABBCC" and moves nn to 4, then takes "1122" and moves nn to 7.
                        m = daw2[nn];
                        sEPC = temp.Substring((nn * 2) + 2, m * 2); ///得到ePC
                        nn = nn + m + 1;
                        // Substring returns exactly m*2 characters or throws, so whenever it
                        // returns this test holds. str therefore takes each entry in turn and ends
                        // with the last one.
                        if (sEPC.Length == (m * 2))
                        {
                            str = sEPC;

                        }
                    }
                }
            }
            fIsInventoryScanch = false;
            return str;
        }
        #endregion
        #region//查询主标签
        /* 功能：查询主标签 */
        public string Inventory4(bool chaTID)
        {
            // Same flow as Inventorych on the 4 set: the code goes to fCmdRet4, the full reply hex
            // to fInventory_EPC_List4, and the busy flag used is fIsInventoryScan4, the one
            // duCaozuo4 checks.
            string str = "";  //标签数据
            int CardNum = 0;
            int Totallen = 0; //标签长度
            int m, nn;
            byte[] daw = new byte[5000];  //存储查询到的数据
            fIsInventoryScan4 = true;
            int CardIndex;
            string sEPC; //获取到的数据
            string temp; //EPC+TID
            byte AdrTID = 0x00;
            byte LenTID = 0x00;
            byte TIDFlag = 0x00;
            if (chaTID)
            {
                AdrTID = Convert.ToByte("2", 16);
                LenTID = Convert.ToByte("4", 16);
                TIDFlag = 0x1;
            }
            else
            {
                AdrTID = 0x00;
                LenTID = 0x00;
                TIDFlag = 0x00;
            }
            // fComAdr4 and frmcomportindex4 must already come from connection4; before that the
            // address is 0xFF and the handle 0.
            fCmdRet4 = StaticClassReaderB.Inventory_G2(ref fComAdr4, AdrTID, LenTID, TIDFlag, daw, ref Totallen, ref CardNum, frmcomportindex4);
            if ((fCmdRet4 == 0x01) | (fCmdRet4 == 0x02) | (fCmdRet4 == 0x03) | (fCmdRet4 == 0x04) | (fCmdRet4 == 0xFB))
            {

                byte[] daw2 = new byte[Totallen];
                Array.Copy(daw, daw2, Totallen);
                temp = ByteArrayToHexString(daw2);
                fInventory_EPC_List4 = temp;
                nn = 0;
                if (CardNum == 0)
                {
                    fIsInventoryScan4 = false;
                }
                else
                {
                    for (CardIndex = 0; CardIndex < CardNum; CardIndex++)
                    {
                        m = daw2[nn];
                        // For a single 12-byte entry the reply is 13 bytes: daw2[0] is 12, and the
                        // entry is the 24 characters starting at hex offset 2.
                        sEPC = temp.Substring((nn * 2) + 2, m * 2); ///得到ePC
                        nn = nn + m + 1;
                        if (sEPC.Length == (m * 2))
                        {
                            str = sEPC;

                        }
                    }
                }
            }
            // The flag is cleared here whether or not any entry was found, so duCaozuo4 can run
            // right after.
            fIsInventoryScan4 = false;
            return str;
        }
        #endregion


        #region//查询主标签
        /* 功能：查询主标签 */
        public string Inventory3(bool chaTID)
        {
            // Same flow on the 3 set, with fCmdRet3, fInventory_EPC_List3 and fIsInventoryScan3,
            // and the handle opened by connection3.
            string str = "";  //标签数据
            int CardNum = 0;
            int Totallen = 0; //标签长度
            int m, nn;
            byte[] daw = new byte[5000];  //存储查询到的数据
            fIsInventoryScan3 = true;
            int CardIndex;
            string sEPC; //获取到的数据
            string temp; //EPC+TID
            byte AdrTID = 0x00;
            byte LenTID = 0x00;
            byte TIDFlag = 0x00;
            if (chaTID)
            {
                AdrTID = Convert.ToByte("2", 16);
                LenTID = Convert.ToByte("4", 16);
                TIDFlag = 0x1;
            }
            else
            {
                AdrTID = 0x00;
                LenTID = 0x00;
                TIDFlag = 0x00;
            }
            // With chaTID false all three TID arguments are 0, so only the reader's normal entries
            // come back.
            fCmdRet3 = StaticClassReaderB.Inventory_G2(ref fComAdr3, AdrTID, LenTID, TIDFlag, daw, ref Totallen, ref CardNum, frmcomportindex3);
            if ((fCmdRet3 == 0x01) | (fCmdRet3 == 0x02) | (fCmdRet3 == 0x03) | (fCmdRet3 == 0x04) | (fCmdRet3 == 0xFB))
            {

                byte[] daw2 = new byte[Totallen];
                Array.Copy(daw, daw2, Totallen);
                temp = ByteArrayToHexString(daw2);
                fInventory_EPC_List3 = temp;
                nn = 0;
                if (CardNum == 0)
                {
                    fIsInventoryScan3 = false;
                }
                else
                {
                    for (CardIndex = 0; CardIndex < CardNum; CardIndex++)
                    {
                        m = daw2[nn];
                        // nn counts bytes and the hex string has two characters per byte, hence
                        // the doubling; the +2 skips the length byte itself.
                        sEPC = temp.Substring((nn * 2) + 2, m * 2); ///得到ePC
                        nn = nn + m + 1;
                        if (sEPC.Length == (m * 2))
                        {
                            str = sEPC;

                        }
                    }
                }
            }
            fIsInventoryScan3 = false;
            return str;
        }
        #endregion

        #region//查询侧2
        /* 功能：查询主标签 */
        public string Inventory2(bool chaTID)
        {
            // Same flow on the 1 set: it uses fComAdr1, frmcomportindex1 and the flag
            // fIsInventoryScan1, which duCaozuo2 also checks.
            string str = "";  //标签数据
            int CardNum = 0;
            int Totallen = 0; //标签长度
            int m, nn;
            byte[] daw = new byte[5000];  //存储查询到的数据
            fIsInventoryScan1 = true;
            int CardIndex;
            string sEPC; //获取到的数据
            string temp; //EPC+TID
            byte AdrTID = 0x00;
            byte LenTID = 0x00;
            byte TIDFlag = 0x00;
            if (chaTID)
            {
                AdrTID = Convert.ToByte("2", 16);
                LenTID = Convert.ToByte("4", 16);
                TIDFlag = 0x1;
            }
            else
            {
                AdrTID = 0x00;
                LenTID = 0x00;
                TIDFlag = 0x00;
            }
            // The handle used here is the one connection2 stored in frmcomportindex1.
            fCmdRet1 = StaticClassReaderB.Inventory_G2(ref fComAdr1, AdrTID, LenTID, TIDFlag, daw, ref Totallen, ref CardNum, frmcomportindex1);
            if ((fCmdRet1 == 0x01) | (fCmdRet1 == 0x02) | (fCmdRet1 == 0x03) | (fCmdRet1 == 0x04) | (fCmdRet1 == 0xFB))
            {

                byte[] daw2 = new byte[Totallen];
                Array.Copy(daw, daw2, Totallen);
                temp = ByteArrayToHexString(daw2);
                // Overwritten only when the code is accepted, so after a rejected code it still
                // holds the previous reply.
                fInventory_EPC_List1 = temp;
                nn = 0;
                if (CardNum == 0)
                {
                    fIsInventoryScan1 = false;
                }
                else
                {
                    for (CardIndex = 0; CardIndex < CardNum; CardIndex++)
                    {
                        m = daw2[nn];
                        sEPC = temp.Substring((nn * 2) + 2, m * 2); ///得到ePC
                        nn = nn + m + 1;
                        if (sEPC.Length == (m * 2))
                        {
                            str = sEPC;

                        }
                    }
                }
            }
            fIsInventoryScan1 = false;
            return str;
        }
        #endregion

        #region//查询单表
        /* 功能：查询主标签 */
        public string Inventory(bool chaTID)
        {
            // Same flow on the unsuffixed set, which connection opens. Its busy flag is the one
            // duCaozuo checks before reading.
            string str = "";  //标签数据
            int CardNum = 0;
            int Totallen = 0; //标签长度
            int m, nn;
            byte[] daw = new byte[5000];  //存储查询到的数据
            fIsInventoryScan = true;
            int CardIndex;
            string sEPC; //获取到的数据
            string temp; //EPC+TID
            byte AdrTID = 0x00;
            byte LenTID = 0x00;
            byte TIDFlag = 0x00;
            if (chaTID)
            {
                AdrTID = Convert.ToByte("2", 16);
                LenTID = Convert.ToByte("4", 16);
                TIDFlag = 0x1;
            }
            else
            {
                AdrTID = 0x00;
                LenTID = 0x00;
                TIDFlag = 0x00;
            }
            // fComAdr goes by ref here as in every unsuffixed call, so the address the reader
            // reports can replace the one set by connection.
            fCmdRet = StaticClassReaderB.Inventory_G2(ref fComAdr, AdrTID, LenTID, TIDFlag, daw, ref Totallen, ref CardNum, frmcomportindex);
            if ((fCmdRet == 0x01) | (fCmdRet == 0x02) | (fCmdRet == 0x03) | (fCmdRet == 0x04) | (fCmdRet == 0xFB))
            {

                byte[] daw2 = new byte[Totallen];
                Array.Copy(daw, daw2, Totallen);
                temp = ByteArrayToHexString(daw2);
                fInventory_EPC_List = temp;
                nn = 0;
                if (CardNum == 0)
                {
                    fIsInventoryScan = false;
                }
                else
                {
                    for (CardIndex = 0; CardIndex < CardNum; CardIndex++)
                    {
                        // If CardNum is 0 this loop is skipped by the branch above and str stays
                        // "", even with an accepted code such as 0xFB.
                        m = daw2[nn];
                        sEPC = temp.Substring((nn * 2) + 2, m * 2); ///得到ePC
                        nn = nn + m + 1;
                        if (sEPC.Length == (m * 2))
                        {
                            str = sEPC;

                        }
                    }
                }
            }
            fIsInventoryScan = false;
            return str;
        }
        #endregion




        #region//ByteArrayToHexString
        private string ByteArrayToHexString(byte[] data)
        {
            // The capacity of three characters per byte is only a starting size; two characters
            // are appended per byte. Each byte is printed in base 16 and left-padded, so 0x0A
            // gives "0a", and the final ToUpper turns {0x0A, 0xFF} into "0AFF". An empty array
            // gives "".
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0'));

            return sb.ToString().ToUpper();
        }
        #endregion

        #region//返回指令信息
        /* 获取指令信息 */
        private string GetReturnCodeDesc(int cmdRet)
        {
            // Maps a reader result code to a fixed Chinese description. Any code not listed, such
            // as the initial 30 in the fCmdRet fields, gives "". Codes 0x01–0x04 and 0x15–0x18
            // share the same four texts.
            int num1 = cmdRet;
            switch (num1)
            {
                case 0x00:
                    return "操作成功";
                case 0x01:
                    return "询查时间结束前返回";
                case 0x02:
                    return "指定的询查时间溢出";
                case 0x03:
                    return "本条消息之后，还有消息";
                case 0x04:
                    return "读写模块存储空间已满";
                case 0x05:
                    return "访问密码错误";
                case 0x09:
                    return "销毁密码错误";
                case 0x0A:
                    return "销毁密码不能为全0";
                case 0x0B:
                    return "电子标签不支持该命令";
                case 0x0C:
                    return "对该命令，访问密码不能为全0";
                case 0x0D:
                    return "电子标签已经被设置了读保护，不能再次设置";
                case 0x0E:
                    return "电子标签没有被设置读保护，不需要解锁";
                case 0x10:
                    return "有字节空间被锁定，写入失败";
                case 0x11:
                    return "不能锁定";
                case 0x12:
                    return "已经锁定，不能再次锁定";
                case 0x13:
                    return "参数保存失败,但设置的值在读写模块断电前有效";
                case 0x14:
                    return "无法调整";
                case 0x15:
                    return "询查时间结束前返回";
                case 0x16:
                    return "指定的询查时间溢出";
                case 0x17:
                    return "本条消息之后，还有消息";
                case 0x18:
                    return "读写模块存储空间已满";
                case 0x19:
                    return "电子不支持该命令或者访问密码不能为0";


                // Codes from 0xFA to 0xFF describe tag or command problems; the inventory methods
                // accept 0xFB, no tag to operate on, as a reply they parse.
                case 0xFA:
                    return "有电子标签，但通信不畅，无法操作";
                case 0xFB:
                    return "无电子标签可操作";
                case 0xFC:
                    return "电子标签返回错误代码";
                case 0xFD:
                    return "命令长度错误";
                case 0xFE:
                    return "不合法的命令";
                case 0xFF:
                    return "参数错误";
                // 0x30 and 0x35 here are 48 and 53 decimal, the two results the connect methods
                // treat as failures.
                case 0x30:
                    return "通讯错误";
                case 0x31:
                    return "CRC校验错误";
                case 0x32:
                    return "返回数据长度有错误";
                case 0x33:
                    return "通讯繁忙，设备正在执行其他指令";
                case 0x34:
                    return "繁忙，指令正在执行";
                case 0x35:
                    return "端口已打开";
                case 0x36:
                    return "端口已关闭";
                case 0x37:
                    return "无效句柄";
                case 0x38:
                    return "无效端口";




                case 0xEE:
                    return "返回指令错误";
                default:
                    return "";
            }
        }
        #endregion

        #region//写log日志
        /* 写log日志 */
        public string AddCmdLogch(string CMD, string cmdStr, int cmdRetch)
        {
            // Returns just the description of cmdRetch, without the cmdStr prefix that AddCmdLog,
            // AddCmdLog1 and AddCmdLog3 add, so ch-set methods return bare texts such as "操作成功".
            string str = "";
            try
            {
                //指令返回 + 指令返回类型
                str = GetReturnCodeDesc(cmdRetch);
            }
            catch
            {
            }
            return str;

        }
        #endregion

        #region//写log日志
        /* 写log日志 */
        public string AddCmdLog4(string CMD, string cmdStr, int cmdRet4)
        {
            // Like AddCmdLogch, this gives only the description, so duCaozuo4 and writeData4
            // report 0x00 as "操作成功" with no prefix.
            string str = "";
            try
            {
                //指令返回 + 指令返回类型
                str = GetReturnCodeDesc(cmdRet4);
            }
            catch
            {
            }
            return str;

        }
        #endregion


        #region//写log日志
        /* 写log日志 */
        public string AddCmdLog3(string CMD, string cmdStr, int cmdRet3)
        {
            // Returns cmdStr, ": " and the description, so duCaozuo3 reading with code 0 gets "读:
            // 操作成功".
            string str = "";
            try
            {
                //指令返回 + 指令返回类型
                str = cmdStr + ": " + GetReturnCodeDesc(cmdRet3);
            }
            catch
            {
            }
            return str;

        }
        #endregion

        #region//写log日志
        /* 写log日志 */
        public string AddCmdLog1(string CMD, string cmdStr, int cmdRet1)
        {
            // Same format as AddCmdLog3, used by duCaozuo2 and writeData2 with the 1 set's code.
            string str = "";
            try
            {
                //指令返回 + 指令返回类型
                str = cmdStr + ": " + GetReturnCodeDesc(cmdRet1);
            }
            catch
            {
            }
            return str;

        }
        #endregion

        #region//写log日志
        /* 写log日志 */
        public string AddCmdLog(string CMD, string cmdStr, int cmdRet)
        {
            // Used by every unsuffixed-set method. The text reads cmdStr plus ": " plus the
            // description, so an unlisted code yields, for example, "写: " with nothing after it.
            string str = "";
            try
            {
                //指令返回 + 指令返回类型
                str = cmdStr + ": " + GetReturnCodeDesc(cmdRet);
            }
            catch
            {
            }
            return str;

        }
        #endregion

        #region//主读卡
        /* 功能：读卡 */
        public List<string> duCaozuo(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoqu)
        {

            // Reads one area of the tag selected by EPCNumber on the unsuffixed set and returns
            // two items: the hex of the data read, then a status or error text. Both stay "" when
            // a check fails or the busy flag was already set.
            List<string> stList = new List<string>();

            string text1 = "";
            string TIDstr = "";

            // If an inventory or another read left the flag true, nothing is sent and the two
            // empty items come back. Each failed check below clears it again.
            if (!fIsInventoryScan)
            {

                fIsInventoryScan = true;
                byte ENum, RETRY;
                byte Readptr = 0, Area = 0;
                byte Enablemask = 0;
                string inputepc = "";
                // ReadCard_G2 receives this buffer for the data read; its 320 bytes hold up to 160
                // words.
                byte[] Mask = new byte[320];

                MaskFlag = 0;
                Maskadr = Convert.ToByte("00", 16);
                MaskLen = Convert.ToByte("00", 16);

                if ((changdu == ""))
                {
                    fIsInventoryScan = false;
                }
                else if (EPCNumber == "")
                {
                    fIsInventoryScan = false;
                }
                else
                {

                    inputepc = EPCNumber;

                    // Enablemask is the EPC length in bytes: a 24-character EPC gives 12.
                    ENum = Convert.ToByte(inputepc.Length / 4);
                    Enablemask = Convert.ToByte(inputepc.Length / 2);
                    byte[] WriteEPC = new byte[ENum];

                    WriteEPC = HexStringToByteArray(inputepc);

                    // The area name picks the number 0–3. A name matching none of the four leaves
                    // Area at 0, the same as "保留".
                    if (caozuoqu == "保留")
                    {
                        Area = 0;
                    }
                    if (caozuoqu == "EPC")
                    {
                        Area = 1;
                    }
                    if (caozuoqu == "TID")
                    {
                        Area = 2;
                    }
                    if (caozuoqu == "用户")
                    {
                        Area = 3;
                    }
                    if (fangwenmima == "")
                    {
                        fIsInventoryScan = false;
                    }
                    else if (qishidizhi == "")
                    {
                        fIsInventoryScan = false;
                    }
                    else
                    {
                        // qishidizhi is read as hex and changdu as decimal, so "10" and "4" mean
                        // start 16 and length 4. A bad value clears the busy flag before
                        // rethrowing, so the caller gets the exception without the flag left set.
                        try
                        {
                            Readptr = Convert.ToByte(qishidizhi, 16);
                            RETRY = Convert.ToByte(changdu);
                        }
                        catch
                        {
                            fIsInventoryScan = false;
                            throw;
                        }
                        // Exactly 8 hex characters are required, giving a 4-byte password.
                        if (fangwenmima.Length != 8)
                        {
                            fIsInventoryScan = false;
                        }
                        else
                        {

                            fPassWord = HexStringToByteArray(fangwenmima);
                            fCmdRet = StaticClassReaderB.ReadCard_G2(ref  fComAdr, WriteEPC, Area, Readptr, RETRY, fPassWord, Maskadr, MaskLen, MaskFlag, Mask, Enablemask, ref ferrorcode, frmcomportindex);
                            if (fCmdRet == 0x00)
                            {
                                // changdu counts 16-bit words, so RETRY*2 bytes are taken from
                                // Mask: "4" yields 8 bytes, a 16-character hex string. The copy
                                // stays inside Mask only for changdu up to 160.
                                byte[] daw2 = new byte[RETRY * 2];
                                Array.Copy(Mask, daw2, RETRY * 2);
                                TIDstr = System.Convert.ToString(ByteArrayToHexString(daw2));

                                text1 = AddCmdLog("ReadData", "读", fCmdRet);
                            }
                            // Any ferrorcode other than -1 replaces text1 with a time-stamped
                            // error line, even after a 0x00 result. Convert.ToString(…, 2) prints
                            // the code in binary digits, so 4 shows as "100", and GetErrorCodeDesc
                            // adds its text. Setting it back to -1 is what the next call compares
                            // against.
                            if (ferrorcode != -1)
                            {

                                text1 = DateTime.Now.ToLongTimeString() + " '读' 返回错误=0x" + System.Convert.ToString(ferrorcode, 2) + "(" + GetErrorCodeDesc(ferrorcode) + ")";

                                ferrorcode = -1;
                            }

                            fIsInventoryScan = false;

                        }


                    }


                }




            }
            // The order is fixed: index 0 is the data hex and index 1 the status text, and callers
            // read them by position.
            stList.Add(TIDstr);
            stList.Add(text1);
            return stList;


        }
        #endregion

        #region//侧2读卡
        /* 功能：读卡 */
        public List<string> duCaozuo2(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoqu)
        {

            // Same read as duCaozuo on the 1 set. Its busy flag fIsInventoryScan1 is also the one
            // Inventory2 sets, so a read is skipped while that flag is true.
            List<string> stList = new List<string>();

            string text1 = "";
            string TIDstr = "";



            if (!fIsInventoryScan1)
            {

                fIsInventoryScan1 = true;
                byte ENum, RETRY;
                byte Readptr = 0, Area = 0;
                byte Enablemask = 0;
                string inputepc = "";
                byte[] Mask = new byte[320];

                MaskFlag1 = 0;
                Maskadr1 = Convert.ToByte("00", 16);
                MaskLen1 = Convert.ToByte("00", 16);

                if ((changdu == ""))
                {
                    fIsInventoryScan1 = false;
                }
                else if (EPCNumber == "")
                {
                    fIsInventoryScan1 = false;
                }
                else
                {

                    inputepc = EPCNumber;

                    ENum = Convert.ToByte(inputepc.Length / 4);
                    Enablemask = Convert.ToByte(inputepc.Length / 2);
                    byte[] WriteEPC = new byte[ENum];

                    WriteEPC = HexStringToByteArray(inputepc);

                    if (caozuoqu == "保留")
                    {
                        Area = 0;
                    }
                    if (caozuoqu == "EPC")
                    {
                        Area = 1;
                    }
                    if (caozuoqu == "TID")
                    {
                        Area = 2;
                    }
                    if (caozuoqu == "用户")
                    {
                        Area = 3;
                    }
                    if (fangwenmima == "")
                    {
                        fIsInventoryScan1 = false;
                    }
                    else if (qishidizhi == "")
                    {
                        fIsInventoryScan1 = false;
                    }
                    else
                    {
                        try
                        {
                            // A start such as "G0" is not hex, so Convert throws FormatException;
                            // the flag is cleared and the exception goes on to the caller.
                            Readptr = Convert.ToByte(qishidizhi, 16);
                            RETRY = Convert.ToByte(changdu);
                        }
                        catch
                        {
                            fIsInventoryScan1 = false;
                            throw;
                        }
                        if (fangwenmima.Length != 8)
                        {
                            fIsInventoryScan1 = false;
                        }
                        else
                        {

                            fPassWord1 = HexStringToByteArray(fangwenmima);
                            // Uses the 1 set's address, password bytes, mask fields, error code
                            // and the handle opened by connection2.
                            fCmdRet1 = StaticClassReaderB.ReadCard_G2(ref  fComAdr1, WriteEPC, Area, Readptr, RETRY, fPassWord1, Maskadr1, MaskLen1, MaskFlag1, Mask, Enablemask, ref ferrorcode1, frmcomportindex1);
                            if (fCmdRet1 == 0x00)
                            {
                                byte[] daw2 = new byte[RETRY * 2];
                                Array.Copy(Mask, daw2, RETRY * 2);
                                TIDstr = System.Convert.ToString(ByteArrayToHexString(daw2));

                                text1 = AddCmdLog1("ReadData", "读", fCmdRet1);
                            }
                            // The error line replaces the AddCmdLog1 text even when the call
                            // returned 0x00, as in duCaozuo.
                            if (ferrorcode1 != -1)
                            {

                                text1 = DateTime.Now.ToLongTimeString() + " '读' 返回错误=0x" + System.Convert.ToString(ferrorcode1, 2) + "(" + GetErrorCodeDesc(ferrorcode1) + ")";

                                ferrorcode1 = -1;
                            }

                            fIsInventoryScan1 = false;

                        }


                    }


                }

            }
            stList.Add(TIDstr);
            stList.Add(text1);
            return stList;


        }
        #endregion


        #region//侧3表读卡
        /* 功能：读卡 */
        public List<string> duCaozuo3(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoqu)
        {

            // Same read as duCaozuo on the 3 set, guarded by fIsInventoryScan3 and sent over the
            // handle opened by connection3.
            List<string> stList = new List<string>();

            string text1 = "";
            string TIDstr = "";



            if (!fIsInventoryScan3)
            {

                fIsInventoryScan3 = true;
                byte ENum, RETRY;
                byte Readptr = 0, Area = 0;
                byte Enablemask = 0;
                string inputepc = "";
                byte[] Mask = new byte[320];

                MaskFlag3 = 0;
                Maskadr3 = Convert.ToByte("00", 16);
                MaskLen3 = Convert.ToByte("00", 16);

                if ((changdu == ""))
                {
                    fIsInventoryScan3 = false;
                }
                else if (EPCNumber == "")
                {
                    fIsInventoryScan3 = false;
                }
                else
                {

                    inputepc = EPCNumber;

                    ENum = Convert.ToByte(inputepc.Length / 4);
                    Enablemask = Convert.ToByte(inputepc.Length / 2);
                    byte[] WriteEPC = new byte[ENum];

                    WriteEPC = HexStringToByteArray(inputepc);

                    if (caozuoqu == "保留")
                    {
                        Area = 0;
                    }
                    if (caozuoqu == "EPC")
                    {
                        Area = 1;
                    }
                    if (caozuoqu == "TID")
                    {
                        Area = 2;
                    }
                    if (caozuoqu == "用户")
                    {
                        Area = 3;
                    }
                    if (fangwenmima == "")
                    {
                        fIsInventoryScan3 = false;
                    }
                    else if (qishidizhi == "")
                    {
                        fIsInventoryScan3 = false;
                    }
                    else
                    {
                        try
                        {
                            Readptr = Convert.ToByte(qishidizhi, 16);
                            RETRY = Convert.ToByte(changdu);
                        }
                        catch
                        {
                            fIsInventoryScan3 = false;
                            throw;
                        }
                        if (fangwenmima.Length != 8)
                        {
                            fIsInventoryScan3 = false;
                        }
                        else
                        {

                            fPassWord3 = HexStringToByteArray(fangwenmima);
                            // The data read ends up in Mask, and on 0x00 the first changdu × 2
                            // bytes of it are hex-encoded below.
                            fCmdRet3 = StaticClassReaderB.ReadCard_G2(ref  fComAdr3, WriteEPC, Area, Readptr, RETRY, fPassWord3, Maskadr3, MaskLen3, MaskFlag3, Mask, Enablemask, ref ferrorcode3, frmcomportindex3);
                            if (fCmdRet3 == 0x00)
                            {
                                byte[] daw2 = new byte[RETRY * 2];
                                Array.Copy(Mask, daw2, RETRY * 2);
                                TIDstr = System.Convert.ToString(ByteArrayToHexString(daw2));

                                text1 = AddCmdLog3("ReadData", "读", fCmdRet3);
                            }
                            // ferrorcode3 starts at 0 as an int field, not -1, so this test
                            // depends on what the reader call leaves in it.
                            if (ferrorcode3 != -1)
                            {

                                text1 = DateTime.Now.ToLongTimeString() + " '读' 返回错误=0x" + System.Convert.ToString(ferrorcode3, 2) + "(" + GetErrorCodeDesc(ferrorcode3) + ")";

                                ferrorcode3 = -1;
                            }

                            fIsInventoryScan3 = false;

                        }


                    }


                }
            }
            stList.Add(TIDstr);
            stList.Add(text1);
            return stList;


        }
        #endregion

        #region//侧4读卡
        /* 功能：读卡 */
        public List<string> duCaozuo4(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoqu)
        {

            // Same read as duCaozuo on the 4 set. On 0x00 its status text has no "读: " prefix,
            // because AddCmdLog4 returns only the description.
            List<string> stList = new List<string>();

            string text1 = "";
            string TIDstr = "";

            if (!fIsInventoryScan4)
            {

                fIsInventoryScan4 = true;
                byte ENum, RETRY;
                byte Readptr = 0, Area = 0;
                byte Enablemask = 0;
                string inputepc = "";
                byte[] Mask = new byte[320];

                MaskFlag4 = 0;
                Maskadr4 = Convert.ToByte("00", 16);
                MaskLen4 = Convert.ToByte("00", 16);

                if ((changdu == ""))
                {
                    fIsInventoryScan4 = false;
                }
                else if (EPCNumber == "")
                {
                    fIsInventoryScan4 = false;
                }
                else
                {

                    inputepc = EPCNumber;

                    ENum = Convert.ToByte(inputepc.Length / 4);
                    Enablemask = Convert.ToByte(inputepc.Length / 2);
                    byte[] WriteEPC = new byte[ENum];

                    WriteEPC = HexStringToByteArray(inputepc);

                    if (caozuoqu == "保留")
                    {
                        Area = 0;
                    }
                    if (caozuoqu == "EPC")
                    {
                        Area = 1;
                    }
                    if (caozuoqu == "TID")
                    {
                        Area = 2;
                    }
                    if (caozuoqu == "用户")
                    {
                        Area = 3;
                    }
                    if (fangwenmima == "")
                    {
                        fIsInventoryScan4 = false;
                    }
                    else if (qishidizhi == "")
                    {
                        fIsInventoryScan4 = false;
                    }
                    else
                    {
                        try
                        {
                            Readptr = Convert.ToByte(qishidizhi, 16);
                            RETRY = Convert.ToByte(changdu);
                        }
                        catch
                        {
                            fIsInventoryScan4 = false;
                            throw;
                        }
                        if (fangwenmima.Length != 8)
                        {
                            fIsInventoryScan4 = false;
                        }
                        else
                        {

                            fPassWord4 = HexStringToByteArray(fangwenmima);
                            // RETRY is the word count from changdu; the reader is asked for that
                            // many words starting at Readptr.
                            fCmdRet4 = StaticClassReaderB.ReadCard_G2(ref  fComAdr4, WriteEPC, Area, Readptr, RETRY, fPassWord4, Maskadr4, MaskLen4, MaskFlag4, Mask, Enablemask, ref ferrorcode4, frmcomportindex4);
                            if (fCmdRet4 == 0x00)
                            {
                                byte[] daw2 = new byte[RETRY * 2];
                                Array.Copy(Mask, daw2, RETRY * 2);
                                TIDstr = System.Convert.ToString(ByteArrayToHexString(daw2));

                                text1 = AddCmdLog4("ReadData", "读", fCmdRet4);
                            }
                            if (ferrorcode4 != -1)
                            {

                                text1 = DateTime.Now.ToLongTimeString() + " '读' 返回错误=0x" + System.Convert.ToString(ferrorcode4, 2) + "(" + GetErrorCodeDesc(ferrorcode4) + ")";

                                ferrorcode4 = -1;
                            }

                            fIsInventoryScan4 = false;

                        }

                    }
                }
            }
            stList.Add(TIDstr);
            stList.Add(text1);
            return stList;


        }
        #endregion



        #region//读卡侧
        /* 功能：读卡侧 */
        public List<string> duCaozuoch(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoqu)
        {

            // Same read as duCaozuo on the ch set over the serial handle from openport, guarded by
            // fIsInventoryScanch, which Inventorych also sets.
            List<string> stList = new List<string>();

            string text1 = "";
            string TIDstr = "";

            if (!fIsInventoryScanch)
            {

                fIsInventoryScanch = true;
                byte ENum, RETRY;
                byte Readptr = 0, Area = 0;
                byte Enablemask = 0;
                string inputepc = "";
                byte[] Mask = new byte[320];

                MaskFlagch = 0;
                Maskadrch = Convert.ToByte("00", 16);
                MaskLench = Convert.ToByte("00", 16);

                if ((changdu == ""))
                {
                    fIsInventoryScanch = false;
                }
                else if (EPCNumber == "")
                {
                    fIsInventoryScanch = false;
                }
                else
                {

                    inputepc = EPCNumber;

                    ENum = Convert.ToByte(inputepc.Length / 4);
                    Enablemask = Convert.ToByte(inputepc.Length / 2);
                    byte[] WriteEPC = new byte[ENum];

                    WriteEPC = HexStringToByteArray(inputepc);

                    if (caozuoqu == "保留")
                    {
                        Area = 0;
                    }
                    if (caozuoqu == "EPC")
                    {
                        Area = 1;
                    }
                    if (caozuoqu == "TID")
                    {
                        Area = 2;
                    }
                    if (caozuoqu == "用户")
                    {
                        Area = 3;
                    }
                    if (fangwenmima == "")
                    {
                        fIsInventoryScanch = false;
                    }
                    else if (qishidizhi == "")
                    {
                        fIsInventoryScanch = false;
                    }
                    else
                    {
                        try
                        {
                            Readptr = Convert.ToByte(qishidizhi, 16);
                            RETRY = Convert.ToByte(changdu);
                        }
                        catch
                        {
                            fIsInventoryScanch = false;
                            throw;
                        }
                        if (fangwenmima.Length != 8)
                        {
                            fIsInventoryScanch = false;
                        }
                        else
                        {

                            fPassWordch = HexStringToByteArray(fangwenmima);
                            // Every argument comes from the ch set: address, password bytes, the
                            // three mask fields, error code and handle.
                            fCmdRetch = StaticClassReaderB.ReadCard_G2(ref fComAdrch, WriteEPC, Area, Readptr, RETRY, fPassWordch, Maskadrch, MaskLench, MaskFlagch, Mask, Enablemask, ref ferrorcodech, frmcomportindexch);
                            if (fCmdRetch == 0x00)
                            {
                                byte[] daw2 = new byte[RETRY * 2];
                                Array.Copy(Mask, daw2, RETRY * 2);
                                TIDstr = System.Convert.ToString(ByteArrayToHexString(daw2));

                                text1 = AddCmdLogch("ReadData", "读", fCmdRetch);
                            }
                            // The binary-formatted error line replaces the status text here too,
                            // and ferrorcodech is set back to -1.
                            if (ferrorcodech != -1)
                            {
                                text1 = DateTime.Now.ToLongTimeString() + " '读' 返回错误=0x" + System.Convert.ToString(ferrorcodech, 2) + "(" + GetErrorCodeDesc(ferrorcodech) + ")";
                                ferrorcodech = -1;
                            }



                            fIsInventoryScanch = false;

                        }


                    }


                }
            }
            stList.Add(TIDstr);
            stList.Add(text1);
            return stList;


        }
        #endregion

        #region//单标签读保护
        /* 设置单标签读保护 */
        public string ReadProtectBySerial(string EPCNumber, string PassWord)
        {




            // Sends SetReadProtect_G2 for the tag given by EPCNumber on the ch set. A password of
            // any length other than 8 returns a fixed message without contacting the reader.
            string str = "";
            if (PassWord.Length == 8)
            {
                MaskFlagch = 0;
                Maskadrch = Convert.ToByte("00", 16);
                MaskLench = Convert.ToByte("00", 16);

                byte knum;
                byte WordCnt;

                string NAx = EPCNumber;

                WordCnt = Convert.ToByte(NAx.Length / 4);
                // knum is the EPC length in bytes: a 24-character EPC gives 12. WordCnt is half
                // that.
                knum = Convert.ToByte(NAx.Length / 2);

                byte[] fWriteData = new byte[WordCnt];

                fWriteData = HexStringToByteArray(NAx);

                fPassWordch = HexStringToByteArray(PassWord);

                fCmdRetch = StaticClassReaderB.SetReadProtect_G2(ref  fComAdrch, fWriteData, fPassWordch, Maskadrch, MaskLench, MaskFlagch, knum, ref ferrorcodech, frmcomportindexch);

                str = AddCmdLogch("SetReadProtect_G2", "设置单张读保护", fCmdRetch);

                // On 0x00 the AddCmdLogch text is replaced by a fixed time-stamped success line;
                // any other code keeps the bare description.
                if (fCmdRetch == 0x00)
                {
                    str = DateTime.Now.ToLongTimeString() + " '设置单张读保护'指令返回=0x00设置单张读保护成功";
                }

            }
            else
            {

                str = "访问密码是8位!";

            }
            return str;

        }
        #endregion

        #region//单标签设置读保护
        /* 设置单标签读保护 */
        public string ReadProtect(string EPCNumber, string PassWord)
        {





            // Same request as ReadProtectBySerial on the unsuffixed set, with the error code going
            // to ferrorcode and the code text from AddCmdLog.
            string str = "";
            if (PassWord.Length == 8)
            {
                MaskFlag = 0;
                Maskadr = Convert.ToByte("00", 16);
                MaskLen = Convert.ToByte("00", 16);
                byte knum;
                byte WordCnt;
                string NAx = EPCNumber;
                WordCnt = Convert.ToByte(NAx.Length / 4);
                knum = Convert.ToByte(NAx.Length / 2);
                byte[] fWriteData = new byte[WordCnt];

                fWriteData = HexStringToByteArray(NAx);
                fPassWord = HexStringToByteArray(PassWord);

                fCmdRet = StaticClassReaderB.SetReadProtect_G2(ref  fComAdr, fWriteData, fPassWord, Maskadr, MaskLen, MaskFlag, knum, ref ferrorcode, frmcomportindex);

                // For a non-zero code the result reads "设置单张读保护: " plus its description; only 0x00
                // gets the time-stamped line below.
                str = AddCmdLog("SetReadProtect_G2", "设置单张读保护", fCmdRet);

                if (fCmdRet == 0x00)
                {
                    str = DateTime.Now.ToLongTimeString() + " '设置单张读保护'指令返回=0x00设置单张读保护成功";

                }

            }
            else
            {
                str = "访问密码是8位!";
            }
            return str;
        }
        #endregion

        #region//取消UII保护
        public string CancelWriteProtect(string EPCNumber, string mima, string Area)
        {
            // Sends SetCardProtect_G2 with the area code in AA and 0 in BB. The area codes are
            // 0x04 for "用户", 0x02 for "EPC" and 0x01 for "保留", and other names leave AA at 0.
            // writeProtect sends the same codes with 2 in place of BB, so that fourth argument is
            // what tells the two requests apart.
            string str = "";

            byte AA = 0;
            byte BB = 0;
            byte ENum;
            string inputepc = "";


            MaskFlag = 0;
            Maskadr = Convert.ToByte("00", 16);
            MaskLen = Convert.ToByte("00", 16);
            byte Enablemask;

            inputepc = EPCNumber;
            // An empty EPC, or a password not exactly 8 characters, returns "" with no reader call
            // and no message.
            if (inputepc != "")
            {
                ENum = Convert.ToByte(inputepc.Length / 4);
                Enablemask = Convert.ToByte(inputepc.Length / 2);
                byte[] WriteEPC = new byte[ENum];
                WriteEPC = HexStringToByteArray(inputepc);

                if (mima.Length == 8)
                {
                    fPassWord = HexStringToByteArray(mima);
                    if (Area == "用户")
                    {
                        AA = 0x04;
                        BB = 0x00;
                    }
                    if (Area == "EPC")
                    {
                        AA = 0x02;
                        BB = 0x00;
                    }
                    if (Area == "保留")
                    {
                        AA = 0x01;
                        BB = 0x00;
                    }

                    // Enablemask, the EPC length in bytes, goes last before the error code, as in
                    // the other masked calls.
                    fCmdRet = StaticClassReaderB.SetCardProtect_G2(ref  fComAdr, WriteEPC, AA, BB, fPassWord, Maskadr, MaskLen, MaskFlag, Enablemask, ref ferrorcode, frmcomportindex);

                    str = AddCmdLog("SetCardProtect", "设置保护", fCmdRet);
                }


            }
            return str;

        }
        #endregion

        #region//取消UII侧保护
        public string CancelProtectBySerial(string EPCNumber, string mima, string Area)
        {
            // Same request as CancelWriteProtect on the ch set, reporting through AddCmdLogch, so
            // the text is the bare description.
            string str = "";

            byte AA = 0;
            byte BB = 0;
            byte ENum;
            string inputepc = "";


            MaskFlagch = 0;
            Maskadrch = Convert.ToByte("00", 16);
            MaskLench = Convert.ToByte("00", 16);
            byte Enablemask;

            inputepc = EPCNumber;
            if (inputepc != "")
            {
                ENum = Convert.ToByte(inputepc.Length / 4);
                Enablemask = Convert.ToByte(inputepc.Length / 2);
                byte[] WriteEPC = new byte[ENum];
                WriteEPC = HexStringToByteArray(inputepc);

                if (mima.Length == 8)
                {
                    fPassWordch = HexStringToByteArray(mima);
                    if (Area == "用户")
                    {
                        AA = 0x04;
                        BB = 0x00;
                    }
                    if (Area == "EPC")
                    {
                        AA = 0x02;
                        BB = 0x00;
                    }
                    if (Area == "保留")
                    {
                        AA = 0x01;
                        BB = 0x00;
                    }

                    // BB stays 0 here, while W_ProtectBySerial sends 2 in this position for the
                    // same areas.
                    fCmdRetch = StaticClassReaderB.SetCardProtect_G2(ref fComAdrch, WriteEPC, AA, BB, fPassWordch, Maskadrch, MaskLench, MaskFlagch, Enablemask, ref ferrorcodech, frmcomportindexch);

                    str = AddCmdLogch("SetCardProtect", "设置保护", fCmdRetch);
                }


            }
            return str;

        }
        #endregion

        #region//设置UII保护
        public string W_ProtectBySerial(string EPCNumber, string mima, string ProtectArea)
        {
            // Sends SetCardProtect_G2 on the ch set with the same area codes as
            // CancelProtectBySerial but with 2 as the fourth argument. An empty EPC or a password
            // not exactly 8 characters returns "".
            string str = "";

            byte ProtectLen = 0;
            byte OptionRFU = 0;
            byte ENum;
            string inputepc = "";


            MaskFlagch = 0;
            Maskadrch = Convert.ToByte("00", 16);
            MaskLench = Convert.ToByte("00", 16);
            byte Enablemask;

            inputepc = EPCNumber;
            if (inputepc != "")
            {
                ENum = Convert.ToByte(inputepc.Length / 4);
                Enablemask = Convert.ToByte(inputepc.Length / 2);
                byte[] WriteEPC = new byte[ENum];
                WriteEPC = HexStringToByteArray(inputepc);

                if (mima.Length == 8)
                {
                    fPassWordch = HexStringToByteArray(mima);
                    if (ProtectArea == "用户")
                    {
                        ProtectLen = 0x04;
                        OptionRFU = 0x02;
                    }
                    if (ProtectArea == "EPC")
                    {
                        ProtectLen = 0x02;
                        OptionRFU = 0x02;
                    }
                    if (ProtectArea == "保留")
                    {
                        ProtectLen = 0x01;
                        OptionRFU = 0x02;
                    }

                    // ProtectLen carries the area code (4, 2 or 1) and OptionRFU the value 2. An
                    // unmatched area name sends 0 and 0.
                    fCmdRetch = StaticClassReaderB.SetCardProtect_G2(ref fComAdrch, WriteEPC, ProtectLen, OptionRFU, fPassWordch, Maskadrch, MaskLench, MaskFlagch, Enablemask, ref ferrorcodech, frmcomportindexch);

                    str = AddCmdLogch("SetCardProtect", "设置保护", fCmdRetch);
                }


            }
            return str;
        }
        #endregion

        #region//设置UII保护
        public string writeProtect(string EPCNumber, string mima, string ProtectArea)
        {
            // Unsuffixed-set counterpart of W_ProtectBySerial. The result is "设置保护: " plus the
            // code description, or "" when a check fails.
            string str = "";

            byte ProtectLen = 0;
            byte OptionRFU = 0;
            byte ENum;
            string inputepc = "";


            MaskFlag = 0;
            Maskadr = Convert.ToByte("00", 16);


            MaskLen = Convert.ToByte("00", 16);
            byte Enablemask;

            inputepc = EPCNumber;
            if (inputepc != "")
            {
                ENum = Convert.ToByte(inputepc.Length / 4);
                Enablemask = Convert.ToByte(inputepc.Length / 2);
                byte[] WriteEPC = new byte[ENum];
                WriteEPC = HexStringToByteArray(inputepc);

                if (mima.Length == 8)
                {
                    fPassWord = HexStringToByteArray(mima);
                    if (ProtectArea == "用户")
                    {
                        ProtectLen = 0x04;
                        OptionRFU = 0x02;
                    }
                    if (ProtectArea == "EPC")
                    {
                        ProtectLen = 0x02;
                        OptionRFU = 0x02;
                    }
                    if (ProtectArea == "保留")
                    {
                        ProtectLen = 0x01;
                        OptionRFU = 0x02;
                    }

                    // fPassWord was just rebuilt from mima, so the 4 bytes sent are always from
                    // this call.
                    fCmdRet = StaticClassReaderB.SetCardProtect_G2(ref  fComAdr, WriteEPC, ProtectLen, OptionRFU, fPassWord, Maskadr, MaskLen, MaskFlag, Enablemask, ref ferrorcode, frmcomportindex);

                    str = AddCmdLog("SetCardProtect", "设置保护", fCmdRet);
                }


            }
            return str;
        }
        #endregion

        #region//获取错误代码
        /* 获取错误代码信息 */
        private string GetErrorCodeDesc(int cmdRet)
        {
            // Describes the tag error code left in ferrorcode and its siblings; 15 is written here
            // in decimal and equals 0x0F. Codes not listed give "".
            int num1 = cmdRet;
            switch (num1)
            {
                case 0x00:
                    return "其它错误";
                case 0x03:
                    return "存储器超限或不被支持的PC值";
                case 0x04:
                    return "存储器锁定";
                case 0x0B:
                    return "电源不足";
                case 15:
                    return "非特定错误";
                default:
                    return "";
            }
        }
        #endregion

        #region//标签销毁
        /* 功能：标签销毁 */
        public string DestoryCard(string epcNumber, string destroyPSD)
        {



            // Sends DestroyCard_G2 on the unsuffixed set, with the 8-character destroyPSD
            // converted to a 4-byte password. Any other password length returns a fixed message
            // without contacting the reader.
            string str = "";
            if (destroyPSD.Length == 8)
            {
                MaskFlag = 0;
                Maskadr = Convert.ToByte("00", 16);
                MaskLen = Convert.ToByte("00", 16);
                byte ENum;
                string str2;
                byte Enablemask;
                byte[] daw;
                DateTime now = DateTime.Now;
                str = now.ToLongTimeString() + "";
                str2 = epcNumber;

                ENum = Convert.ToByte(str2.Length / 4);
                // Enablemask is the EPC length in bytes, e.g. 12 for a 24-character EPC.
                Enablemask = Convert.ToByte(str2.Length / 2);
                daw = new byte[ENum];
                daw = HexStringToByteArray(str2);
                fPassWord = HexStringToByteArray(destroyPSD);
                fCmdRet = StaticClassReaderB.DestroyCard_G2(ref  fComAdr, daw, fPassWord, Maskadr, MaskLen, MaskFlag, Enablemask, ref ferrorcode, frmcomportindex);
                // This replaces the time string set above. On 0x00 it is replaced again by the
                // fixed success line.
                str = AddCmdLog("DestroyCard", "销毁标签", fCmdRet);

                if (fCmdRet == 0x00)
                {
                    str = DateTime.Now.ToLongTimeString() + " “销毁标签”指令返回=0x00(销毁成功)";
                }

            }
            else
            {
                str = "销毁密码是8位!!";
            }

            return str;






        }
        #endregion

        #region//主表写数据
        /* 功能：写数据 */
        public string writeData2(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoquyu, string shurushuju)
        {
            // Writes shurushuju into the chosen area of the tag selected by EPCNumber on the 1
            // set. Any exception inside, such as bad hex or an out-of-range Convert.ToByte, is
            // swallowed, and str is returned as it stood, often "".
            string str = "";
            try
            {
                byte knum;

                byte readptr = 0;
                byte num3 = 0x00;
                byte WordCnt = 0;
                byte m = 0x00;
                int writedatalen = 0;

                MaskFlag1 = 0;
                Maskadr1 = Convert.ToByte("00", 16);
                MaskLen1 = Convert.ToByte("00", 16);

                if (EPCNumber != "")
                {
                    string inputepc;
                    string NAx;

                    inputepc = EPCNumber;
                    // knum is the EPC length in words and WordCnt twice that, in bytes: a
                    // 24-character EPC gives knum 6 and WordCnt 12, the EPC length WriteCard_G2
                    // receives.
                    knum = Convert.ToByte(inputepc.Length / 4);
                    WordCnt = Convert.ToByte((int)(knum * 2));

                    byte[] WriteEPC = new byte[knum];
                    WriteEPC = HexStringToByteArray(inputepc);

                    if (caozuoquyu == "保留")
                    {
                        num3 = 0;
                    }
                    if (caozuoquyu == "EPC")
                    {
                        num3 = 1;
                    }
                    if (caozuoquyu == "TID")
                    {
                        num3 = 2;
                    }
                    if (caozuoquyu == "用户")
                    {
                        num3 = 3;
                    }
                    if (qishidizhi == "")
                    {
                        // An empty start address or length shows a message box and returns "".
                        MessageBox.Show("起始地址为空", "信息提示");
                    }
                    else if (changdu == "")
                    {
                        MessageBox.Show("长度不能为空!", "信息提示");
                    }
                    else if ((Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu)) <= 120 && fangwenmima != "")
                    {
                        // The range check just passed mixes bases: qishidizhi is hex and changdu
                        // decimal, so "10" and "8" add to 16 + 8 = 24, within the 120 limit. An
                        // empty password or a sum above 120 falls through with no message and
                        // returns "".
                        readptr = Convert.ToByte(qishidizhi, 16);
                        m = Convert.ToByte(changdu);

                        if (fangwenmima.Length == 8)
                        {
                            fPassWord1 = HexStringToByteArray(fangwenmima);
                            if (shurushuju != "")
                            {
                                NAx = shurushuju;

                                // Data must be whole words; otherwise a message box is shown and
                                // nothing is written.
                                if ((NAx.Length % 4) != 0)
                                {
                                    MessageBox.Show("以字为单位输入.", "写");

                                }
                                else
                                {
                                    // m is replaced by the data's own byte count, so changdu only
                                    // matters for the range check above: "12345678" gives DataCnt
                                    // 2 and m 4.
                                    byte DataCnt = Convert.ToByte(NAx.Length / 4);
                                    byte[] fWriteData = new byte[DataCnt * 2];

                                    fWriteData = HexStringToByteArray(NAx);

                                    m = Convert.ToByte(DataCnt * 2);

                                    // For the EPC area the start is forced to 1, "2000" is put in
                                    // front of the data, and m grows by 2 bytes. For "12345678"
                                    // this sends m = 6 and bytes {0x20, 0x00, 0x12, 0x34, 0x56,
                                    // 0x78} starting at 1, whatever start address was entered.
                                    if (caozuoquyu == "EPC")
                                    {
                                        readptr = 1;
                                        m = Convert.ToByte((shurushuju.Length / 2) + 2);
                                        fWriteData = HexStringToByteArray("2000" + shurushuju);
                                    }

                                    // writedatalen is passed as 0, and the code stays in fCmdRet1
                                    // for later reads.
                                    fCmdRet1 = StaticClassReaderB.WriteCard_G2(ref  fComAdr1, WriteEPC, num3, readptr, m, fWriteData, fPassWord1, Maskadr1, MaskLen1, MaskFlag1, writedatalen, WordCnt, ref ferrorcode1, frmcomportindex1);//写多个数据
                                    str = AddCmdLog1("Write data", "写", fCmdRet1);
                                    // The success box appears only on 0x00; other codes show
                                    // nothing and only the returned text tells the caller.
                                    if (fCmdRet1 == 0x00)
                                    {
                                        MessageBox.Show("写入成功");

                                    }
                                }




                            }
                        }
                    }

                }





            }
            catch
            {
            }
            return str;
        }
        #endregion

        #region//侧3写数据
        /* 功能：写数据 */
        public string writeData3(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoquyu, string shurushuju)
        {
            // Same write as writeData2 on the 3 set, with the handle from connection3 and the text
            // from AddCmdLog3.
            string str = "";
            try
            {
                byte knum;

                byte readptr = 0;
                byte num3 = 0x00;
                byte WordCnt = 0;
                byte m = 0x00;
                int writedatalen = 0;

                MaskFlag3 = 0;
                Maskadr3 = Convert.ToByte("00", 16);
                MaskLen3 = Convert.ToByte("00", 16);

                if (EPCNumber != "")
                {
                    string inputepc;
                    string NAx;

                    inputepc = EPCNumber;
                    knum = Convert.ToByte(inputepc.Length / 4);
                    WordCnt = Convert.ToByte((int)(knum * 2));

                    byte[] WriteEPC = new byte[knum];
                    WriteEPC = HexStringToByteArray(inputepc);

                    if (caozuoquyu == "保留")
                    {
                        num3 = 0;
                    }
                    if (caozuoquyu == "EPC")
                    {
                        num3 = 1;
                    }
                    if (caozuoquyu == "TID")
                    {
                        num3 = 2;
                    }
                    if (caozuoquyu == "用户")
                    {
                        num3 = 3;
                    }
                    if (qishidizhi == "")
                    {
                        MessageBox.Show("起始地址为空", "信息提示");
                    }
                    else if (changdu == "")
                    {
                        MessageBox.Show("长度不能为空!", "信息提示");
                    }
                    else if ((Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu)) <= 120 && fangwenmima != "")
                    {
                        readptr = Convert.ToByte(qishidizhi, 16);
                        m = Convert.ToByte(changdu);

                        if (fangwenmima.Length == 8)
                        {
                            fPassWord3 = HexStringToByteArray(fangwenmima);
                            if (shurushuju != "")
                            {
                                NAx = shurushuju;

                                if ((NAx.Length % 4) != 0)
                                {
                                    MessageBox.Show("以字为单位输入.", "写");

                                }
                                else
                                {
                                    byte DataCnt = Convert.ToByte(NAx.Length / 4);
                                    byte[] fWriteData = new byte[DataCnt * 2];

                                    fWriteData = HexStringToByteArray(NAx);

                                    m = Convert.ToByte(DataCnt * 2);

                                    if (caozuoquyu == "EPC")
                                    {
                                        readptr = 1;
                                        m = Convert.ToByte((shurushuju.Length / 2) + 2);
                                        // The "2000" prefix adds two bytes, which is why m is the
                                        // data's byte count plus 2.
                                        fWriteData = HexStringToByteArray("2000" + shurushuju);
                                    }

                                    fCmdRet3 = StaticClassReaderB.WriteCard_G2(ref  fComAdr3, WriteEPC, num3, readptr, m, fWriteData, fPassWord3, Maskadr3, MaskLen3, MaskFlag3, writedatalen, WordCnt, ref ferrorcode3, frmcomportindex3);//写多个数据
                                    str = AddCmdLog3("Write data", "写", fCmdRet3);
                                    if (fCmdRet3 == 0x00)
                                    {
                                        MessageBox.Show("写入成功");

                                    }
                                }




                            }
                        }
                    }

                }





            }
            catch
            {
            }
            return str;
        }
        #endregion


        #region//侧4写数据
        /* 功能：写数据 */
        public string writeData4(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoquyu, string shurushuju)
        {
            // Same write as writeData2 on the 4 set. The returned text is the bare description
            // from AddCmdLog4.
            string str = "";
            try
            {
                byte knum;

                byte readptr = 0;
                byte num3 = 0x00;
                byte WordCnt = 0;
                byte m = 0x00;
                int writedatalen = 0;

                MaskFlag4 = 0;
                Maskadr4 = Convert.ToByte("00", 16);
                MaskLen4 = Convert.ToByte("00", 16);

                if (EPCNumber != "")
                {
                    string inputepc;
                    string NAx;

                    inputepc = EPCNumber;
                    knum = Convert.ToByte(inputepc.Length / 4);
                    WordCnt = Convert.ToByte((int)(knum * 2));

                    byte[] WriteEPC = new byte[knum];
                    WriteEPC = HexStringToByteArray(inputepc);

                    if (caozuoquyu == "保留")
                    {
                        num3 = 0;
                    }
                    if (caozuoquyu == "EPC")
                    {
                        num3 = 1;
                    }
                    if (caozuoquyu == "TID")
                    {
                        num3 = 2;
                    }
                    if (caozuoquyu == "用户")
                    {
                        num3 = 3;
                    }
                    if (qishidizhi == "")
                    {
                        MessageBox.Show("起始地址为空", "信息提示");
                    }
                    else if (changdu == "")
                    {
                        MessageBox.Show("长度不能为空!", "信息提示");
                    }
                    else if ((Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu)) <= 120 && fangwenmima != "")
                    {
                        readptr = Convert.ToByte(qishidizhi, 16);
                        m = Convert.ToByte(changdu);

                        if (fangwenmima.Length == 8)
                        {
                            fPassWord4 = HexStringToByteArray(fangwenmima);
                            if (shurushuju != "")
                            {
                                NAx = shurushuju;

                                if ((NAx.Length % 4) != 0)
                                {
                                    MessageBox.Show("以字为单位输入.", "写");

                                }
                                else
                                {
                                    byte DataCnt = Convert.ToByte(NAx.Length / 4);
                                    byte[] fWriteData = new byte[DataCnt * 2];

                                    fWriteData = HexStringToByteArray(NAx);

                                    m = Convert.ToByte(DataCnt * 2);

                                    if (caozuoquyu == "EPC")
                                    {
                                        readptr = 1;
                                        // shurushuju.Length / 2 is the data's byte count, e.g. 8
                                        // characters give 4, so m becomes 6.
                                        m = Convert.ToByte((shurushuju.Length / 2) + 2);
                                        fWriteData = HexStringToByteArray("2000" + shurushuju);
                                    }

                                    fCmdRet4 = StaticClassReaderB.WriteCard_G2(ref  fComAdr4, WriteEPC, num3, readptr, m, fWriteData, fPassWord4, Maskadr4, MaskLen4, MaskFlag4, writedatalen, WordCnt, ref ferrorcode4, frmcomportindex4);//写多个数据
                                    str = AddCmdLog4("Write data", "写", fCmdRet4);
                                    if (fCmdRet4 == 0x00)
                                    {
                                        MessageBox.Show("写入成功");

                                    }
                                }




                            }
                        }
                    }

                }





            }
            catch
            {
            }
            return str;
        }
        #endregion
        #region//侧写数据
        /* 功能：写数据 */
        public string writeDatach(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoquyu, string shurushuju)
        {
            // Same write as writeData2 on the ch set, but with no success box. An empty EPCNumber
            // returns a message instead of "".
            string str = "";
            try
            {
                byte knum;
                byte readptr = 0;
                byte num3 = 0x00;
                byte WordCnt = 0;
                byte m = 0x00;
                int writedatalen = 0;
                MaskFlagch = 0;
                Maskadrch = Convert.ToByte("00", 16);
                MaskLench = Convert.ToByte("00", 16);
                if (EPCNumber != "")
                {
                    string inputepc;
                    string NAx;
                    inputepc = EPCNumber;
                    knum = Convert.ToByte(inputepc.Length / 4);
                    WordCnt = Convert.ToByte((int)(knum * 2));
                    byte[] WriteEPC = new byte[knum];
                    WriteEPC = HexStringToByteArray(inputepc);
                    if (caozuoquyu == "保留")
                    {
                        num3 = 0;
                    }
                    if (caozuoquyu == "EPC")
                    {
                        num3 = 1;
                    }
                    if (caozuoquyu == "TID")
                    {
                        num3 = 2;
                    }
                    if (caozuoquyu == "用户")
                    {
                        num3 = 3;
                    }
                    if (qishidizhi == "")
                    {
                        MessageBox.Show("起始地址为空", "信息提示");
                    }
                    else if (changdu == "")
                    {
                        MessageBox.Show("长度不能为空!", "信息提示");
                    }
                    else if ((Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu)) <= 120 && fangwenmima != "")
                    {
                        readptr = Convert.ToByte(qishidizhi, 16);
                        m = Convert.ToByte(changdu);
                        if (fangwenmima.Length == 8)
                        {
                            fPassWordch = HexStringToByteArray(fangwenmima);
                            if (shurushuju != "")
                            {
                                NAx = shurushuju;
                                if ((NAx.Length % 4) != 0)
                                {
                                    MessageBox.Show("以字为单位输入.", "写");
                                }
                                else
                                {
                                    byte DataCnt = Convert.ToByte(NAx.Length / 4);
                                    byte[] fWriteData = new byte[DataCnt * 2];
                                    fWriteData = HexStringToByteArray(NAx);
                                    m = Convert.ToByte(DataCnt * 2);
                                    if (caozuoquyu == "EPC")
                                    {
                                        readptr = 1;
                                        m = Convert.ToByte((shurushuju.Length / 2) + 2);
                                        fWriteData = HexStringToByteArray("2000" + shurushuju);
                                    }
                                    // Sent over the serial handle from openport; the code stays in
                                    // fCmdRetch.
                                    fCmdRetch = StaticClassReaderB.WriteCard_G2(ref fComAdrch, WriteEPC, num3, readptr, m, fWriteData, fPassWordch, Maskadrch, MaskLench, MaskFlagch, writedatalen, WordCnt, ref ferrorcodech, frmcomportindexch);//写多个数据
                                    str = AddCmdLogch("Write data", "写", fCmdRetch);


                                }

                            }
                        }
                    }
                }
                else
                {

                    str = "EPC号码不能为空!";
                }

            }
            catch
            {
            }
            return str;
        }
        #endregion
        #region//写数据
        /* 功能：写数据 */
        public string writeData(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoquyu, string shurushuju)
        {

            // Same write on the unsuffixed set as writeDatach on the ch set: no success box, and a
            // message for an empty EPCNumber.
            string str = "";
            try
            {
                byte knum;

                byte readptr = 0;
                byte num3 = 0x00;
                byte WordCnt = 0;
                byte m = 0x00;
                int writedatalen = 0;

                MaskFlag = 0;
                Maskadr = Convert.ToByte("00", 16);
                MaskLen = Convert.ToByte("00", 16);

                if (EPCNumber != "")
                {
                    string inputepc;
                    string NAx;

                    inputepc = EPCNumber;
                    knum = Convert.ToByte(inputepc.Length / 4);
                    WordCnt = Convert.ToByte((int)(knum * 2));

                    byte[] WriteEPC = new byte[knum];
                    WriteEPC = HexStringToByteArray(inputepc);

                    if (caozuoquyu == "保留")
                    {
                        num3 = 0;
                    }
                    if (caozuoquyu == "EPC")
                    {
                        num3 = 1;
                    }
                    if (caozuoquyu == "TID")
                    {
                        num3 = 2;
                    }
                    if (caozuoquyu == "用户")
                    {
                        num3 = 3;
                    }
                    if (qishidizhi == "")
                    {
                        MessageBox.Show("起始地址为空", "信息提示");
                    }
                    else if (changdu == "")
                    {
                        MessageBox.Show("长度不能为空!", "信息提示");
                    }
                    else if ((Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu)) <= 120 && fangwenmima != "")
                    {
                        readptr = Convert.ToByte(qishidizhi, 16);
                        m = Convert.ToByte(changdu);

                        if (fangwenmima.Length == 8)
                        {
                            fPassWord = HexStringToByteArray(fangwenmima);
                            if (shurushuju != "")
                            {
                                NAx = shurushuju;

                                if ((NAx.Length % 4) != 0)
                                {
                                    MessageBox.Show("以字为单位输入.", "写");

                                }
                                else
                                {
                                    byte DataCnt = Convert.ToByte(NAx.Length / 4);
                                    byte[] fWriteData = new byte[DataCnt * 2];

                                    fWriteData = HexStringToByteArray(NAx);

                                    m = Convert.ToByte(DataCnt * 2);

                                    if (caozuoquyu == "EPC")
                                    {
                                        readptr = 1;
                                        m = Convert.ToByte((shurushuju.Length / 2) + 2);
                                        fWriteData = HexStringToByteArray("2000" + shurushuju);
                                    }

                                    // The result is "写: " plus the description of fCmdRet; a
                                    // rejected input earlier leaves str as "".
                                    fCmdRet = StaticClassReaderB.WriteCard_G2(ref  fComAdr, WriteEPC, num3, readptr, m, fWriteData, fPassWord, Maskadr, MaskLen, MaskFlag, writedatalen, WordCnt, ref ferrorcode, frmcomportindex);//写多个数据
                                    str = AddCmdLog("Write data", "写", fCmdRet);

                                }




                            }
                        }
                    }

                }
                else
                {

                    str = "EPC号不能为空!";
                }



            }
            catch
            {
            }




            return str;
        }
        #endregion

        #region//主连接
        public string connection()
        {
            // Opens a TCP link for the unsuffixed set using the address, port and host held by
            // Form1denglu.main, and stores the handle in frmcomportindex and fOpenComIndex.
            // Returns "11" on result 0, a Chinese error text on 0x30 or 0x35, otherwise "". A
            // setting that makes a Convert call throw is swallowed and also gives "".
            string text1 = "";
            try
            {
                int port;
                int openresult = 0;
                // The reader address setting is parsed as hex, so "FF" becomes 0xFF; the port is
                // parsed as decimal.
                fComAdr = Convert.ToByte(Form1denglu.main.IPduxiedizhi, 16);
                port = Convert.ToInt32(Form1denglu.main.IPduankou);
                string iphost = Form1denglu.main.IPAddress;
                openresult = StaticClassReaderB.OpenNetPort(port, iphost, ref fComAdr, ref frmcomportindex);
                fOpenComIndex = frmcomportindex;

                if (openresult == 0)
                {
                    ComOpen = true;
                    text1 = "11";
                }
                // Results 0x35 and 0x30 close the handle just returned and clear ComOpen.
                if ((openresult == 0x35) | (openresult == 0x30))
                {
                    text1 = "TCPIP通讯错误";
                    StaticClassReaderB.CloseNetPort(frmcomportindex);
                    ComOpen = false;
                }
                else
                {
                    // 53 and 48 are the decimal forms of 0x35 and 0x30. For any other non-zero
                    // result with a handle other than -1, ComOpen is still set true while text1
                    // stays "", so callers that test only ComOpen see the link as open.
                    if ((fOpenComIndex != -1) & (openresult != 53) & (openresult != 48))
                    {
                        ComOpen = true;

                    }
                    if ((fOpenComIndex == -1) & (openresult == 0x30))
                    {
                        text1 = "TCPIP通讯错误";
                    }
                }

            }
            catch
            {

            }

            return text1;

        }
        #endregion

        #region//侧2连接
        public string connection2()
        {
            // Same open as connection for the 1 set, reading the settings ending in 2 and setting
            // ComOpen2. Success also returns "11".
            string text1 = "";
            try
            {
                int port;
                int openresult = 0;
                fComAdr1 = Convert.ToByte(Form1denglu.main.IPduxiedizhi2, 16);
                port = Convert.ToInt32(Form1denglu.main.IPduankou2);
                string iphost = Form1denglu.main.IPAddress2;
                // fComAdr1 and frmcomportindex1 go by ref, so the handle every later 1-set call
                // uses comes from here.
                openresult = StaticClassReaderB.OpenNetPort(port, iphost, ref fComAdr1, ref frmcomportindex1);
                fOpenComIndex1 = frmcomportindex1;

                if (openresult == 0)
                {
                    ComOpen2 = true;
                    text1 = "11";
                }
                if ((openresult == 0x35) | (openresult == 0x30))
                {
                    text1 = "TCPIP通讯错误";
                    StaticClassReaderB.CloseNetPort(frmcomportindex1);
                    ComOpen2 = false;
                }
                else
                {
                    if ((fOpenComIndex1 != -1) & (openresult != 53) & (openresult != 48))
                    {
                        ComOpen2 = true;

                    }
                    if ((fOpenComIndex1 == -1) & (openresult == 0x30))
                    {
                        text1 = "TCPIP通讯错误";
                    }
                }

            }
            catch
            {

            }

            return text1;

        }
        #endregion


        #region//侧3表连接
        public string connection3()
        {
            // Same open for the 3 set from the fu1 settings. On result 0 it returns "通讯成功!" rather
            // than "11", so callers must compare against the text this method uses.
            string text1 = "";
            try
            {
                int port;
                int openresult = 0;
                fComAdr3 = Convert.ToByte(Form1denglu.main.fu1IPduxiedizhi, 16);
                port = Convert.ToInt32(Form1denglu.main.fu1IPduankou);
                string iphost = Form1denglu.main.fu1IPAddress;
                // The handle lands in frmcomportindex3, which Inventory3, duCaozuo3, writeData3
                // and closeNetport3 all use.
                openresult = StaticClassReaderB.OpenNetPort(port, iphost, ref fComAdr3, ref frmcomportindex3);
                fOpenComIndex3 = frmcomportindex3;

                if (openresult == 0)
                {
                    ComOpen3 = true;
                    text1 = "通讯成功!";
                }
                if ((openresult == 0x35) | (openresult == 0x30))
                {
                    text1 = "TCPIP通讯错误";
                    StaticClassReaderB.CloseNetPort(frmcomportindex3);
                    ComOpen3 = false;
                }
                else
                {
                    if ((fOpenComIndex3 != -1) & (openresult != 53) & (openresult != 48))
                    {
                        ComOpen3 = true;

                    }
                    if ((fOpenComIndex3 == -1) & (openresult == 0x30))
                    {
                        text1 = "TCPIP通讯错误";
                    }
                }

            }
            catch
            {

            }

            return text1;

        }
        #endregion

        #region//侧4连接
        public string connection4()
        {
            // Same open for the 4 set from the fu2 settings; like connection3 it returns "通讯成功!"
            // on result 0.
            string text1 = "";
            try
            {
                int port;
                int openresult = 0;
                fComAdr4 = Convert.ToByte(Form1denglu.main.fu2IPduxiedizhi, 16);
                port = Convert.ToInt32(Form1denglu.main.fu2IPduankou);
                string iphost = Form1denglu.main.fu2IPAddress;
                // The handle lands in frmcomportindex4, which the 4-set methods use.
                openresult = StaticClassReaderB.OpenNetPort(port, iphost, ref fComAdr4, ref frmcomportindex4);
                fOpenComIndex4 = frmcomportindex4;

                if (openresult == 0)
                {
                    ComOpen4 = true;
                    text1 = "通讯成功!";
                }
                if ((openresult == 0x35) | (openresult == 0x30))
                {
                    text1 = "TCPIP通讯错误";
                    StaticClassReaderB.CloseNetPort(frmcomportindex4);
                    ComOpen4 = false;
                }
                else
                {
                    if ((fOpenComIndex4 != -1) & (openresult != 53) & (openresult != 48))
                    {
                        ComOpen4 = true;

                    }
                    if ((fOpenComIndex4 == -1) & (openresult == 0x30))
                    {
                        text1 = "TCPIP通讯错误";
                    }
                }

            }
            catch
            {

            }

            return text1;

        }
        #endregion



        #region//主连接主板
        public void closeNetport()
        {

            // Closes the unsuffixed handle. fOpenComIndex becomes -1 and ComOpen false only when
            // CloseNetPort returns 0, so after a failed close both still show the port as open.
            // frmcomportindex itself is left unchanged.
            try
            {


                // The close result overwrites fCmdRet, so the last reader code is lost after
                // closing.
                fCmdRet = StaticClassReaderB.CloseNetPort(frmcomportindex);
                if (fCmdRet == 0)
                {
                    fOpenComIndex = -1;
                    ComOpen = false;

                }
            }
            catch
            {

            }
        }
        #endregion
        #region//主连接侧2
        public void closeNetport2()
        {

            // Same close for the 1 set; on 0 it clears fOpenComIndex1 and ComOpen2. Exceptions are
            // swallowed.
            try
            {


                fCmdRet1 = StaticClassReaderB.CloseNetPort(frmcomportindex1);
                if (fCmdRet1 == 0)
                {
                    fOpenComIndex1 = -1;
                    ComOpen2 = false;

                }
            }
            catch
            {

            }
        }
        #endregion


        #region//侧3表连接
        public void closeNetport3()
        {

            // Same close for the 3 set; the result goes to fCmdRet3.
            try
            {


                fCmdRet3 = StaticClassReaderB.CloseNetPort(frmcomportindex3);
                if (fCmdRet3 == 0)
                {
                    fOpenComIndex3 = -1;
                    ComOpen3 = false;

                }
            }
            catch
            {

            }
        }
        #endregion
        #region//主连接侧4
        public void closeNetport4()
        {

            // Same close for the 4 set; the result goes to fCmdRet4.
            try
            {


                fCmdRet4 = StaticClassReaderB.CloseNetPort(frmcomportindex4);
                if (fCmdRet4 == 0)
                {
                    fOpenComIndex4 = -1;
                    ComOpen4 = false;

                }
            }
            catch
            {

            }
        }
        #endregion

        #region//关闭侧串口
        public void CloseSerialPort()
        {
            // Closes the ch set's serial handle. Unlike the network close methods, it leaves
            // ComOpench and fOpenComIndexch unchanged and discards the library's return value.
            try
            {
                StaticClassReaderB.CloseSpecComPort(frmcomportindexch);
            }
            catch
            {

            }
        }
        #endregion

        #region//打开侧串口
        public string openport(string Address, int baud)
        {
            // Opens a serial port for the ch set with AutoOpenComPort, using Address as the hex
            // reader address and baud as an index adjusted below. Returns "11" on result 0, an
            // error text on 48 with no handle, otherwise ""; a bad Address is swallowed by the
            // outer catch.
            string text1 = "";
            try
            {

                int port = 0;
                // openresult starts at 30 decimal, which is neither 0 nor 48 nor 53, so if the
                // open call throws, the checks below treat it as a plain result without an error
                // text.
                int openresult = 30;
                fComAdrch = Convert.ToByte(Address, 16);
                try
                {
                    try
                    {
                        // Convert.ToByte throws OverflowException for baud outside 0–255. The
                        // empty catch then keeps fBaudch at its previous value.
                        fBaudch = Convert.ToByte(baud);
                    }
                    catch
                    {

                    }
                    // Values above 2 are shifted up by 2 before being passed on: 0, 1 and 2 stay
                    // as they are, 3 becomes 5 and 4 becomes 6.
                    if (fBaudch > 2)
                    {
                        fBaudch = Convert.ToByte(fBaudch + 2);
                    }

                    // port starts at 0 and goes by ref, so the library can report the port it
                    // opened through it, but the value is not kept after this method.
                    openresult = StaticClassReaderB.AutoOpenComPort(ref port, ref fComAdrch, fBaudch, ref frmcomportindexch);
                    fOpenComIndexch = frmcomportindexch;
                    if (openresult == 0)
                    {
                        ComOpench = true;
                        text1 = "11";

                    }
                }
                catch
                {
                }
                // A handle other than -1 with a result other than 53 or 48 sets ComOpench, even
                // when the result was not 0 and text1 stays "".
                if (!(fOpenComIndexch == -1))
                {
                    if (((openresult != 53) & (openresult != 48)))
                    {
                        ComOpench = true;


                    }
                }

                if ((fOpenComIndexch == -1) && (openresult == 48))
                {
                    text1 = "串口通讯错误!!";


                }
            }
            catch
            {
            }

            return text1;
        }
        #endregion

        #region//块擦除
        /* 块擦除指令 */
        public string kuaicachu(string EPCNumber, string caozuoqu, string qishidizhi, string changdu, string fangwenmima)
        {


            // Sends EraseCard_G2 for changdu words from hex address qishidizhi in the chosen area
            // of the tag given by EPCNumber, on the unsuffixed set. Unlike the write methods there
            // is no try block, so bad hex in the EPC, address or length throws to the caller. Each
            // failed check returns a Chinese message.
            string str = "";
            byte knum;
            byte readptr;
            byte Readptr;
            byte num3 = 0;
            byte m = 0x00;


            MaskFlag = 0;
            Maskadr = Convert.ToByte("00", 16);
            MaskLen = Convert.ToByte("00", 16);

            string inputepc;
            inputepc = EPCNumber;
            // Lowercase readptr holds the EPC length in words and Readptr the start address. knum
            // is the EPC length in bytes, so a 24-character EPC gives readptr 6 and knum 12.
            readptr = Convert.ToByte(inputepc.Length / 4);

            knum = Convert.ToByte(inputepc.Length / 2);
            byte[] WriteEPC = new byte[readptr];
            WriteEPC = HexStringToByteArray(inputepc);

            if (caozuoqu == "保留")
            {
                num3 = 0;
            }
            if (caozuoqu == "EPC")
            {
                num3 = 1;
            }
            if (caozuoqu == "TID")
            {
                num3 = 2;
            }
            if (caozuoqu == "用户")
            {
                num3 = 3;
            }
            // Checks run in this order, and the first failure returns its message: empty start,
            // empty length, start plus length above 120, empty password.
            if (qishidizhi == "")
            {
                str = "起始地址不能为空";
                return str;
            }
            else if (changdu == "")
            {
                str = "读/块擦除长度不能是空!";
                return str;
            }
            else if ((Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu)) > 120)
            {
                // The sum mixes hex and decimal: "70" is 112, and with changdu "10" the total of
                // 122 is rejected.
                return "长度不能不能超过40字";
            }
            else if (fangwenmima == "")
            {
                return "访问密码不能为空!";
            }
            else
            {



                Readptr = Convert.ToByte(qishidizhi, 16);
                // For area 1 a start below 2 is rejected, so "1" fails and "2" passes; other areas
                // accept any start.
                if (num3 == 1)
                {
                    if (Readptr < 2)
                    {
                        str = "擦除EPC区的起始地址长度必须大于等于0x01！请重新输入！";

                        return str;
                    }
                }

                m = Convert.ToByte(changdu);
                // The password length is checked only after the start and length pass, so an
                // 8-character requirement message appears last.
                if (fangwenmima.Length != 8)
                {
                    return "访问密码必须是8位";
                }
                else
                {
                    fPassWord = HexStringToByteArray(fangwenmima);
                    // knum goes in the EPC-length position, and m, the word count from changdu, is
                    // passed unchanged.
                    fCmdRet = StaticClassReaderB.EraseCard_G2(ref  fComAdr, WriteEPC, num3, Readptr, m, fPassWord, Maskadr, MaskLen, MaskFlag, knum, ref ferrorcode, frmcomportindex);
                    str = AddCmdLog("EraseCard", "块擦除", fCmdRet);

                }

            }



            return str;



        }
        #endregion

        #region//侧块擦除
        /* 侧块擦除指令 */
        public string kuaicachuByserial(string EPCNumber, string caozuoqu, string qishidizhi, string changdu, string fangwenmima)
        {




            // Same erase as kuaicachu on the ch set over the serial handle, with the same order of
            // checks and messages. It reports through AddCmdLogch, so the text is the bare
            // description.
            string str = "";
            byte knum;
            byte readptr;
            byte Readptr;
            byte num3 = 0;
            byte m = 0x00;


            MaskFlagch = 0;
            Maskadrch = Convert.ToByte("00", 16);
            MaskLench = Convert.ToByte("00", 16);

            string inputepc;
            inputepc = EPCNumber;
            readptr = Convert.ToByte(inputepc.Length / 4);

            knum = Convert.ToByte(inputepc.Length / 2);
            byte[] WriteEPC = new byte[readptr];
            WriteEPC = HexStringToByteArray(inputepc);

            if (caozuoqu == "保留")
            {
                num3 = 0;
            }
            if (caozuoqu == "EPC")
            {
                num3 = 1;
            }
            if (caozuoqu == "TID")
            {
                num3 = 2;
            }
            if (caozuoqu == "用户")
            {
                num3 = 3;
            }
            if (qishidizhi == "")
            {
                str = "起始地址不能为空";
                return str;
            }
            else if (changdu == "")
            {
                str = "读/块擦除长度不能是空!";
                return str;
            }
            else if ((Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu)) > 120)
            {
                return "长度不能不能超过40字";
            }
            else if (fangwenmima == "")
            {
                return "访问密码不能为空!";
            }
            else
            {



                Readptr = Convert.ToByte(qishidizhi, 16);
                // The area 1 start limit applies here too, so a start of 0 or 1 returns the
                // message without contacting the reader.
                if (num3 == 1)
                {
                    if (Readptr < 2)
                    {
                        str = "擦除EPC区的起始地址长度必须大于等于0x01！请重新输入！";

                        return str;
                    }
                }

                m = Convert.ToByte(changdu);
                if (fangwenmima.Length != 8)
                {
                    return "访问密码必须是8位";
                }
                else
                {
                    fPassWordch = HexStringToByteArray(fangwenmima);
                    // Every reader argument comes from the ch set, and the code stays in
                    // fCmdRetch.
                    fCmdRetch = StaticClassReaderB.EraseCard_G2(ref fComAdrch, WriteEPC, num3, Readptr, m, fPassWordch, Maskadrch, MaskLench, MaskFlagch, knum, ref ferrorcodech, frmcomportindexch);
                    str = AddCmdLogch("EraseCard", "块擦除", fCmdRetch);

                }

            }



            return str;



        }
        #endregion

    }
}
