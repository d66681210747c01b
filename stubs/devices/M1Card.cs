// Stand-in for the M1 (Mifare One) card reader library that src/mycard.cs calls through `common`
// and `mifareone`. The reader is attached (on port 0) when the environment variable
// JALBELIO_M1CARD names a file; the card on the reader is that file, and no file means no card.
// The file holds "uid XXXXXXXX" and one line "BLOCK HEX32" for each block that is not blank; a
// sector trailer that is not listed holds the factory keys FFFFFFFFFFFF. Reads and writes need the
// block's sector authenticated with its key A (or key B), as on a card. rf_encrypt/rf_decrypt are
// DES (ECB) here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace JALBELIO
{
    internal static class M1Reader
    {
        internal static bool open, selected;
        internal static int authSector = -1, register;
        internal static readonly Dictionary<int, byte[]> keys = new Dictionary<int, byte[]>();
        internal static readonly byte[] eeprom = new byte[512], clock = new byte[8];

        internal static string CardFile => Environment.GetEnvironmentVariable("JALBELIO_M1CARD");

        internal static bool CardThere => open && File.Exists(CardFile);

        internal static string[] Lines => File.ReadAllLines(CardFile);

        internal static uint Uid
        {
            get
            {
                string line = Lines.FirstOrDefault(l => l.StartsWith("uid "));
                return line == null ? 0u : Convert.ToUInt32(line.Substring(4).Trim(), 16);
            }
        }

        internal static byte[] Block(int block)
        {
            string line = Lines.FirstOrDefault(l => l.Split(' ')[0] == block.ToString());
            if (line != null)
                return Hex(line.Substring(line.IndexOf(' ') + 1).Replace(" ", ""));
            return block % 4 == 3 ? Hex("FFFFFFFFFFFFFF078069FFFFFFFFFFFF") : new byte[16];
        }

        internal static void SetBlock(int block, byte[] data)
        {
            List<string> lines = Lines.ToList();
            string text = block + " " + BitConverter.ToString(data, 0, 16).Replace("-", "");
            int at = lines.FindIndex(l => l.Split(' ')[0] == block.ToString());
            if (at >= 0) lines[at] = text; else lines.Add(text);
            File.WriteAllLines(CardFile, lines);
        }

        internal static byte[] Hex(string s) =>
            Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray();

        // A block may be read or written once its sector is authenticated; block 0 is read-only.
        internal static bool MayUse(int icdev, int block) =>
            icdev == 1 && CardThere && selected && authSector == block / 4 && block < 64;

        internal static bool ReadValue(int block, out int value)
        {
            byte[] b = Block(block);
            value = BitConverter.ToInt32(b, 0);
            return BitConverter.ToInt32(b, 4) == ~value && BitConverter.ToInt32(b, 8) == value;
        }

        internal static void WriteValue(int block, int value)
        {
            byte[] b = new byte[16];
            BitConverter.GetBytes(value).CopyTo(b, 0);
            BitConverter.GetBytes(~value).CopyTo(b, 4);
            BitConverter.GetBytes(value).CopyTo(b, 8);
            b[12] = b[14] = (byte)block;
            b[13] = b[15] = (byte)~block;
            SetBlock(block, b);
        }

        internal static short Des(byte[] key, byte[] src, int len, byte[] dst, bool encrypt)
        {
            try
            {
                DES des = DES.Create();
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.None;
                byte[] k = new byte[8];
                Array.Copy(key, k, Math.Min(8, key.Length));
                ICryptoTransform t = encrypt ? des.CreateEncryptor(k, new byte[8]) : des.CreateDecryptor(k, new byte[8]);
                t.TransformFinalBlock(src, 0, len).CopyTo(dst, 0);
                return 0;
            }
            catch (CryptographicException)
            {
                return 1; // a weak DES key
            }
        }
    }

    public static class common
    {
        public static int rf_init(short port, int baud)
        {
            M1Reader.open = port == 0 && !string.IsNullOrEmpty(M1Reader.CardFile);
            return M1Reader.open ? 1 : -1;
        }

        public static short rf_exit(int icdev)
        {
            M1Reader.open = M1Reader.selected = false;
            return 0;
        }

        public static short lib_ver(byte[] ver) => 0;

        public static short rf_get_status(int icdev, byte[] status) => (short)(M1Reader.open ? 0 : 1);

        public static short rf_beep(int icdev, int msec) => (short)(M1Reader.open ? 0 : 1);

        // Switches the RF field off: the card has to be selected and authenticated again.
        public static short rf_reset(int icdev, int msec)
        {
            M1Reader.selected = false;
            M1Reader.authSector = -1;
            return (short)(M1Reader.open ? 0 : 1);
        }

        public static short rf_load_key(int icdev, int mode, int sector, byte[] key)
        {
            M1Reader.keys[mode * 100 + sector] = key.Take(6).ToArray();
            return (short)(M1Reader.open ? 0 : 1);
        }

        public static short rf_card(int icdev, int mode, out uint snr)
        {
            snr = 0;
            if (!M1Reader.CardThere) return 1;
            snr = M1Reader.Uid;
            M1Reader.selected = true;
            return 0;
        }

        public static short rf_encrypt(byte[] key, byte[] src, int len, byte[] dst) => M1Reader.Des(key, src, len, dst, true);

        public static short rf_decrypt(byte[] key, byte[] src, int len, byte[] dst) => M1Reader.Des(key, src, len, dst, false);

        // The reader's own memory and clock, kept while the program runs.
        public static short rf_swr_eeprom(int icdev, int offset, int len, byte[] data)
        {
            if (!M1Reader.open || offset + len > M1Reader.eeprom.Length) return 1;
            Array.Copy(data, 0, M1Reader.eeprom, offset, Math.Min(len, data.Length));
            return 0;
        }

        public static short rf_srd_eeprom(int icdev, int offset, int len, byte[] data)
        {
            if (!M1Reader.open || offset + len > M1Reader.eeprom.Length) return 1;
            Array.Copy(M1Reader.eeprom, offset, data, 0, len);
            return 0;
        }

        public static short rf_settime(int icdev, byte[] time)
        {
            Array.Copy(time, M1Reader.clock, Math.Min(time.Length, M1Reader.clock.Length));
            return (short)(M1Reader.open ? 0 : 1);
        }

        public static short rf_gettime(int icdev, byte[] time)
        {
            Array.Copy(M1Reader.clock, time, Math.Min(time.Length, M1Reader.clock.Length));
            return (short)(M1Reader.open ? 0 : 1);
        }

        // The stand-in reader has no serial number of its own.
        public static short rf_srd_snr(int icdev, int len, byte[] snr) => 1;

        // Writes the sector trailer: key A, the access bits of blocks 0-3 (conditions B0-B3) and key B.
        public static short rf_changeb3(int icdev, int sector, byte[] keyA, int B0, int B1, int B2, int B3, int Bk, byte[] keyB)
        {
            int block = sector * 4 + 3;
            if (!M1Reader.MayUse(icdev, block)) return 1;
            int[] c = { B0, B1, B2, B3 };
            int c1 = 0, c2 = 0, c3 = 0;
            for (int i = 0; i < 4; i++)
            {
                c1 |= (c[i] >> 2 & 1) << i;
                c2 |= (c[i] >> 1 & 1) << i;
                c3 |= (c[i] & 1) << i;
            }
            byte[] t = new byte[16];
            Array.Copy(keyA, t, 6);
            t[6] = (byte)((~c2 & 15) << 4 | (~c1 & 15));
            t[7] = (byte)(c1 << 4 | (~c3 & 15));
            t[8] = (byte)(c3 << 4 | c2);
            t[9] = (byte)Bk;
            Array.Copy(keyB, 0, t, 10, 6);
            M1Reader.SetBlock(block, t);
            return 0;
        }

        // Selects the card with this serial, authenticates the sector and makes its first data
        // block a value block.
        public static short rf_HL_initval(int icdev, int mode, int sector, int value, uint snr)
        {
            if (!M1Reader.CardThere || M1Reader.Uid != snr) return 1;
            M1Reader.selected = true;
            if (mifareone.rf_authentication(icdev, mode, sector) != 0) return 2;
            return mifareone.rf_initval(icdev, sector == 0 ? 1 : sector * 4, value);
        }

        // len hex characters to len/2 bytes.
        public static void a_hex(byte[] asc, byte[] hex, int len)
        {
            for (int i = 0; i + 1 < len && i + 1 < asc.Length && i / 2 < hex.Length; i += 2)
                hex[i / 2] = Convert.ToByte(((char)asc[i]).ToString() + (char)asc[i + 1], 16);
        }

        // len bytes to 2*len upper-case hex characters.
        public static void hex_a(byte[] hex, byte[] asc, int len)
        {
            for (int i = 0; i < len && i < hex.Length && 2 * i + 1 < asc.Length; i++)
            {
                string s = hex[i].ToString("X2");
                asc[2 * i] = (byte)s[0];
                asc[2 * i + 1] = (byte)s[1];
            }
        }
    }

    public class mifareone
    {
        public static short rf_reset(int icdev, int msec) => common.rf_reset(icdev, msec);

        public static short rf_request(int icdev, int mode, out ushort tagtype)
        {
            tagtype = 0;
            if (!M1Reader.CardThere) return 1;
            tagtype = 4;
            return 0;
        }

        public static short rf_anticoll(int icdev, int bcnt, out uint snr)
        {
            snr = 0;
            if (!M1Reader.CardThere) return 1;
            snr = M1Reader.Uid;
            return 0;
        }

        public static short rf_select(int icdev, uint snr, out byte size)
        {
            size = 0;
            if (!M1Reader.CardThere || snr != M1Reader.Uid) return 1;
            M1Reader.selected = true;
            size = 8;
            return 0;
        }

        // mode 0-3 checks the loaded key against the sector's key A, 4-7 against key B; a wrong
        // key leaves the card unselected.
        public static short rf_authentication(int icdev, int mode, int sector)
        {
            M1Reader.authSector = -1;
            if (!M1Reader.CardThere || !M1Reader.selected || sector < 0 || sector > 15) return 1;
            byte[] trailer = M1Reader.Block(sector * 4 + 3);
            byte[] cardKey = mode < 4 ? trailer.Take(6).ToArray() : trailer.Skip(10).ToArray();
            byte[] key;
            if (!M1Reader.keys.TryGetValue(mode * 100 + sector, out key) || !key.SequenceEqual(cardKey))
            {
                M1Reader.selected = false;
                return 4;
            }
            M1Reader.authSector = sector;
            return 0;
        }

        public static short rf_read(int icdev, int block, byte[] data)
        {
            if (!M1Reader.MayUse(icdev, block)) return 1;
            M1Reader.Block(block).CopyTo(data, 0);
            return 0;
        }

        public static short rf_write(int icdev, int block, byte[] data)
        {
            if (block == 0 || !M1Reader.MayUse(icdev, block)) return 1;
            M1Reader.SetBlock(block, data);
            return 0;
        }

        public static short rf_initval(int icdev, int block, int value)
        {
            if (block == 0 || block % 4 == 3 || !M1Reader.MayUse(icdev, block)) return 1;
            M1Reader.WriteValue(block, value);
            return 0;
        }

        public static short rf_readval(int icdev, int block, out int value)
        {
            value = 0;
            return (short)(M1Reader.MayUse(icdev, block) && M1Reader.ReadValue(block, out value) ? 0 : 1);
        }

        // Increment, decrement and restore load the value register; transfer stores it.
        public static short rf_increment(int icdev, int block, int value) => Load(icdev, block, value);

        public static short rf_decrement(int icdev, int block, int value) => Load(icdev, block, -value);

        public static short rf_restore(int icdev, int block) => Load(icdev, block, 0);

        public static short rf_transfer(int icdev, int block) => rf_initval(icdev, block, M1Reader.register);

        private static short Load(int icdev, int block, int change)
        {
            int value;
            if (!M1Reader.MayUse(icdev, block) || !M1Reader.ReadValue(block, out value)) return 1;
            M1Reader.register = value + change;
            return 0;
        }
    }
}
