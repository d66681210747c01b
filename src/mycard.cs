/*
 * Wraps a contactless card reader behind one device handle, icdev, which Connect obtains by
 * scanning serial ports and which every other method passes to the native common and mifareone
 * calls. SeekCard runs request, anticollision and select in sequence and stores the card serial,
 * and Auth loads a key and authenticates a sector, both ahead of the block, value and key-change
 * methods. Text goes to and from the device as ASCII hex, converted with a_hex and hex_a. Results
 * come back as the status field st, as message strings, or as MessageBox pop-ups, depending on the
 * method.
 */
using System.Text;
using System.Windows.Forms;

namespace JALBELIO
{
    class mycard
    {
        /// <summary>
        /// Set by Connect and passed to every call, so Connect must run first; after a scan where
        /// no port answers, it keeps the rf_init result for port 15.
        /// </summary>
        public int icdev;
        /// <summary>
        /// Holds the status of the latest call that stores into it; methods that use a local ret
        /// leave it unchanged.
        /// </summary>
        public short st;
        /// <summary>
        /// Assigned only when SeekCard gets through select with status 0.
        /// </summary>
        public uint my_sn;
        private mifareone MyCard = new mifareone();
        public int sec = 3;

        public void Disconnect()
        {
            st = common.rf_exit(icdev);
        }

        /// <summary>
        /// Tries ports 0 to 15 at 9600 baud and stops at the first positive handle, returning "11";
        /// if no port gives one, the last assignment leaves "false".
        /// </summary>
        public string Connect()
        {
            string result = "";
            st = 0;
            byte[] version = new byte[30];
            st = common.lib_ver(version);
            int baud = 9600;
            for (short port = 0; port < 16; port++)
            {
                icdev = common.rf_init(port, baud);
                if (icdev > 0)
                {
                    result = "11";
                    byte[] status = new byte[30];
                    st = common.rf_get_status(icdev, status);
                    break;
                }
                result = "false";
            }
            return result;
        }

        public void Beep(int Sec)
        {
            st = common.rf_beep(icdev, Sec);
        }

        /// <summary>
        /// Reads a 16-byte block and returns it as 32 hex characters, or an empty string when the
        /// read status is nonzero.
        /// </summary>
        public string ReadData(int shujukuai)
        {
            byte[] data = new byte[16];
            byte[] hex = new byte[32];
            st = mifareone.rf_read(icdev, shujukuai, data);
            if (st == 0)
            {
                common.hex_a(data, hex, 16);
                return Encoding.ASCII.GetString(hex);
            }
            return "";
        }

        /// <summary>
        /// Inverse of ReadData: a_hex turns 32 hex characters of STR into the 16 block bytes that
        /// are written.
        /// </summary>
        public string WriteData(string STR, int shujukuai)
        {
            byte[] data = new byte[16];
            byte[] hex = Encoding.ASCII.GetBytes(STR);
            common.a_hex(hex, data, 32);
            st = mifareone.rf_write(icdev, shujukuai, data);
            if (st == 0)
                return "success";
            return "写入数据失败!";
        }

        /// <summary>
        /// The key arrives as 16 hex characters (8 bytes) and the data as hex text; rf_decrypt
        /// works on 32 bytes, but only the first 16 output bytes are rendered into the 32-character
        /// result.
        /// </summary>
        public string jiemishuju(string skey, string jiemiyuan)
        {
            byte[] keyHex = Encoding.ASCII.GetBytes(skey);
            byte[] key = new byte[8];
            common.a_hex(keyHex, key, 16);
            byte[] sourceHex = Encoding.ASCII.GetBytes(jiemiyuan);
            byte[] source = new byte[32];
            common.a_hex(sourceHex, source, 32);
            byte[] plain = new byte[32];
            common.rf_decrypt(key, source, 32, plain);
            byte[] plainHex = new byte[32];
            common.hex_a(plain, plainHex, plainHex.Length / 2);
            return Encoding.ASCII.GetString(plainHex, 0, plainHex.Length);
        }

        /// <summary>
        /// Same conversions as jiemishuju, with rf_encrypt in place of rf_decrypt.
        /// </summary>
        public string jiamishuju(string skey, string jiamiyuan)
        {
            byte[] key = new byte[8];
            byte[] source = new byte[32];
            byte[] cipher = new byte[32];
            byte[] keyHex = Encoding.ASCII.GetBytes(skey);
            byte[] sourceHex = Encoding.ASCII.GetBytes(jiamiyuan);
            common.a_hex(keyHex, key, 16);
            common.a_hex(sourceHex, source, 32);
            common.rf_encrypt(key, source, 32, cipher);
            byte[] cipherHex = new byte[32];
            common.hex_a(cipher, cipherHex, cipherHex.Length / 2);
            return Encoding.ASCII.GetString(cipherHex, 0, cipherHex.Length);
        }

        public string SeekCard()
        {
            string result;
            ushort tagType;
            byte size;
            uint serial;
            // Resets the field before requesting; each later stage runs only if the one before
            // returned 0, so the message names the first stage that failed.
            mifareone.rf_reset(icdev, 3);
            st = mifareone.rf_request(icdev, 1, out tagType);
            if (st != 0)
            {
                result = "请求失败!";
            }
            else
            {
                st = mifareone.rf_anticoll(icdev, 0, out serial);
                if (st != 0)
                {
                    result = "验证错误!";
                }
                else
                {
                    st = mifareone.rf_select(icdev, serial, out size);
                    if (st != 0)
                    {
                        result = "寻卡错误!";
                    }
                    else
                    {
                        result = "success";
                        my_sn = serial;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// skey is 12 hex characters, which become 6 key bytes; both calls take 0 as their first
        /// argument, so authentication uses the key that was just loaded.
        /// </summary>
        public string Auth(string skey, int shanquhao)
        {
            byte[] keyHex = Encoding.ASCII.GetBytes(skey);
            byte[] key = new byte[7];
            common.a_hex(keyHex, key, 12);
            st = common.rf_load_key(icdev, 0, shanquhao, key);
            if (st != 0)
                return "加载密码失败!";
            st = mifareone.rf_authentication(icdev, 0, shanquhao);
            if (st != 0)
                return "验证失败!";
            return "验证成功!";
        }

        /// <summary>
        /// Returns a message and does not store the status in st; RestoreData follows the same
        /// pattern.
        /// </summary>
        public string transferData(int chuandikuai)
        {
            int ret = mifareone.rf_transfer(icdev, chuandikuai);
            if (ret == 0)
                return "值传递成功!";
            return "值传递失败";
        }

        public string RestoreData(int zhikuai)
        {
            int ret = mifareone.rf_restore(icdev, zhikuai);
            if (ret == 0)
                return "数据写入寄存区成功!";
            return "写入寄存区失败!";
        }

        /// <summary>
        /// serial starts at 0 and any exception is swallowed, so a throw returns 0; rf_card's
        /// status is discarded.
        /// </summary>
        public uint GetXulieNumber()
        {
            uint serial = 0u;
            try
            {
                common.rf_card(icdev, 1, out serial);
            }
            catch
            {
            }
            return serial;
        }

        /// <summary>
        /// Passes offset 0 and length 12 along with the ASCII bytes of WriteData.
        /// </summary>
        public string WriteEEprom(string WriteData)
        {
            byte[] data = Encoding.ASCII.GetBytes(WriteData);
            int ret = common.rf_swr_eeprom(icdev, 0, 12, data);
            if (ret == 0)
                return "写入EEP数据成功!";
            return "数据写入失败!";
        }

        /// <summary>
        /// The call asks for 12 bytes but the whole 384-byte buffer is decoded, so untouched zero
        /// bytes come back as NUL characters.
        /// </summary>
        public string ReadEEPROM()
        {
            byte[] data = new byte[384];
            common.rf_srd_eeprom(icdev, 0, 12, data);
            return Encoding.ASCII.GetString(data, 0, data.Length);
        }

        /// <summary>
        /// Each key turns 12 hex characters into 6 bytes; rf_changeb3 gets key A, fixed numeric
        /// arguments and key B. A thrown exception and a nonzero return give the same failure text.
        /// </summary>
        public string xiugaimima(string keya, string keyb, int shanquhao)
        {
            byte[] keyAHex = Encoding.ASCII.GetBytes(keya);
            byte[] keyA = new byte[12];
            byte[] keyBHex = Encoding.ASCII.GetBytes(keyb);
            byte[] keyB = new byte[12];
            common.a_hex(keyAHex, keyA, 12);
            common.a_hex(keyBHex, keyB, 12);
            int ret = 0;
            try
            {
                ret = common.rf_changeb3(icdev, shanquhao, keyA, 0, 0, 0, 1, 0, keyB);
            }
            catch
            {
                return "密码修改失败!";
            }
            if (ret == 0)
                return "密码修改成功!";
            return "密码修改失败!";
        }

        /// <summary>
        /// Overload with a fixed duration of 10 that does not record the status.
        /// </summary>
        public void Beep()
        {
            common.rf_beep(icdev, 10);
        }

        public void rest()
        {
            common.rf_reset(icdev, 70);
        }

        /// <summary>
        /// The status of rf_readval is ignored, so the returned text does not show whether the read
        /// succeeded.
        /// </summary>
        public string Readzhi(int zhikuai)
        {
            int value;
            mifareone.rf_readval(icdev, zhikuai, out value);
            return value.ToString();
        }

        /// <summary>
        /// Calls rf_initval with the starting value and reports the outcome as text; zengzhi and
        /// jianzhi do the same with rf_increment and rf_decrement.
        /// </summary>
        public string chushikuai(int zhikuai, int chushizhi)
        {
            int ret = mifareone.rf_initval(icdev, zhikuai, chushizhi);
            if (ret == 0)
                return "初始化块成功!";
            return "初始化失败!";
        }

        public string zengzhi(int zhikuai, int zengjiazhi)
        {
            int ret = mifareone.rf_increment(icdev, zhikuai, zengjiazhi);
            if (ret == 0)
                return "增值成功!";
            return "出现错误!";
        }

        /// <summary>
        /// Reports the outcome only through a MessageBox, with no return value.
        /// </summary>
        public void chushiSec(int shanquhao, int zhi, uint xuliehao)
        {
            int ret = common.rf_HL_initval(icdev, 0, shanquhao, zhi, xuliehao);
            if (ret == 0)
            {
                MessageBox.Show("高级初始化成功!");
                return;
            }
            MessageBox.Show("高级初始化失败!");
        }

        /// <summary>
        /// Sends a fixed 7-byte array and shows success or failure in a MessageBox.
        /// </summary>
        public void settime()
        {
            byte[] time = new byte[] { 15, 6, 7, 31, 15, 12, 12 };
            int ret = common.rf_settime(icdev, time);
            if (ret == 0)
            {
                MessageBox.Show("设置成功!");
                return;
            }
            MessageBox.Show("操作失败!");
        }

        /// <summary>
        /// Shows a message either way and converts the buffer whatever ret is; hex_a renders the
        /// first 4 of the 8 bytes as 8 characters.
        /// </summary>
        public byte[] GetTime()
        {
            byte[] time = new byte[8];
            int ret = common.rf_gettime(icdev, time);
            if (ret == 0)
                MessageBox.Show("数据读取成功!");
            else
                MessageBox.Show("读取失败!");
            byte[] timeHex = new byte[8];
            common.hex_a(time, timeHex, timeHex.Length / 2);
            return timeHex;
        }

        /// <summary>
        /// Reads 16 bytes, of which only the first 8 are rendered into the 16 hex characters
        /// returned.
        /// </summary>
        public string GetDuxieqiNumber()
        {
            byte[] serial = new byte[16];
            byte[] serialHex = new byte[16];
            common.rf_srd_snr(icdev, 16, serial);
            common.hex_a(serial, serialHex, serialHex.Length / 2);
            return Encoding.ASCII.GetString(serialHex, 0, serial.Length);
        }

        public string jianzhi(int zhikuai, int jianshaozhi)
        {
            int ret = mifareone.rf_decrement(icdev, zhikuai, jianshaozhi);
            if (ret == 0)
                return "减值成功!";
            return "出错啦!";
        }
    }
}
