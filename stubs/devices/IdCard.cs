// Stand-in for the second-generation ID-card readers that the forms call directly: CVRSDK
// (qiyongneidao "33"), xinzhongxin ("44") and Card2 ("55"). A reader is attached, on USB port
// 1001, when the environment variable JALBELIO_IDCARD names a file; the ID card on the reader is
// that file, and no file means no card. The file holds one "field=value" a line (UTF-8): name,
// sex, nation, birth, address, id, issuer, start, end and photo (a picture file, its path relative
// to the card file). A read copies the photo where each reader puts it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace JALBELIO
{
    internal static class IdCardFile
    {
        internal static string CardFile => Environment.GetEnvironmentVariable("JALBELIO_IDCARD");

        internal static bool ReaderOn(int port) => port == 1001 && !string.IsNullOrEmpty(CardFile);

        // The card's fields, or null when no card lies on the reader.
        internal static Dictionary<string, string> Read()
        {
            if (string.IsNullOrEmpty(CardFile) || !File.Exists(CardFile)) return null;
            return File.ReadAllLines(CardFile).Where(l => l.Contains("="))
                .Select(l => l.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0].Trim(), p => p[1].Trim());
        }

        internal static string Field(Dictionary<string, string> card, string name)
        {
            string v;
            return card.TryGetValue(name, out v) ? v : "";
        }

        internal static void CopyPhoto(Dictionary<string, string> card, string to)
        {
            string photo = Field(card, "photo");
            if (photo.Length == 0) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(to)));
            File.Copy(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(CardFile)), photo), to, true);
        }
    }

    public static class CVRSDK
    {
        private static bool open;
        private static Dictionary<string, string> card;

        // Opens the reader on a port (1-16 serial, 1001-1016 USB); 1 means open.
        public static int CVR_InitComm(int port)
        {
            open = IdCardFile.ReaderOn(port);
            return open ? 1 : 0;
        }

        public static int CVR_CloseComm()
        {
            open = false;
            return 1;
        }

        public static int CVR_Authenticate() => open && IdCardFile.Read() != null ? 1 : 0;

        // Reads the card's text and writes its photo to help\huashi\zp.bmp in the program's folder.
        public static int CVR_Read_Content(int active)
        {
            card = open ? IdCardFile.Read() : null;
            if (card == null) return 0;
            IdCardFile.CopyPhoto(card, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "huashi", "zp.bmp"));
            return 1;
        }

        public static int GetPeopleName(ref byte buf, ref int len) => Copy("name", ref buf, ref len);

        public static int GetPeopleSex(ref byte buf, ref int len) => Copy("sex", ref buf, ref len);

        public static int GetPeopleNation(ref byte buf, ref int len) => Copy("nation", ref buf, ref len);

        public static int GetPeopleBirthday(ref byte buf, ref int len) => Copy("birth", ref buf, ref len);

        public static int GetPeopleAddress(ref byte buf, ref int len) => Copy("address", ref buf, ref len);

        public static int GetPeopleIDCode(ref byte buf, ref int len) => Copy("id", ref buf, ref len);

        public static int GetDepartment(ref byte buf, ref int len) => Copy("issuer", ref buf, ref len);

        public static int GetStartDate(ref byte buf, ref int len) => Copy("start", ref buf, ref len);

        public static int GetEndDate(ref byte buf, ref int len) => Copy("end", ref buf, ref len);

        // The stand-in reader has no security module whose number it could give.
        public static int CVR_GetSAMID(ref byte buf) => 0;

        // Writes the field of the card read last, in GB2312, into a buffer of len bytes; len
        // becomes the length written.
        private static unsafe int Copy(string field, ref byte buf, ref int len)
        {
            if (card == null) return 0;
            byte[] b = Encoding.GetEncoding("GB2312").GetBytes(IdCardFile.Field(card, field));
            len = Math.Min(len, b.Length);
            fixed (byte* p = &buf)
                for (int i = 0; i < len; i++) p[i] = b[i];
            return 1;
        }
    }

    public static class xinzhongxin
    {
        public struct IDCardData
        {
            public string Name, Sex, Nation, Born, Address, IDCardNo, GrantDept, PhotoFileName;
        }

        private static readonly HashSet<int> open = new HashSet<int>();

        // The forms choose the photo's place and Chinese texts for sex, nation and dates; the card
        // file holds the texts as they are shown, and the photo goes to zp<ext> in the program's
        // folder.
        public static int Syn_SetPhotoPath(int option, ref byte path) => 0;

        public static int Syn_SetPhotoType(int type) => 0;

        public static int Syn_SetPhotoName(int type) => 0;

        public static int Syn_SetSexType(int type) => 0;

        public static int Syn_SetNationType(int type) => 0;

        public static int Syn_SetBornType(int type) => 0;

        public static int Syn_SetUserLifeBType(int type) => 0;

        public static int Syn_SetUserLifeEType(int type, int option) => 0;

        // 0 means done, as for every Syn_ call.
        public static int Syn_OpenPort(int port)
        {
            if (!IdCardFile.ReaderOn(port)) return -1;
            open.Add(port);
            return 0;
        }

        public static int Syn_ClosePort(int port) => open.Remove(port) ? 0 : -1;

        public static int Syn_SetMaxRFByte(int port, byte max, int ifOpen) => open.Contains(port) ? 0 : -1;

        public static int Syn_StartFindIDCard(int port, ref byte iin, int ifOpen) => open.Contains(port) && IdCardFile.Read() != null ? 0 : -1;

        public static int Syn_SelectIDCard(int port, ref byte sn, int ifOpen) => Syn_StartFindIDCard(port, ref sn, ifOpen);

        public static int Syn_ReadFPMsg(int port, int ifOpen, ref IDCardData data, ref byte fpMsg)
        {
            Dictionary<string, string> card = open.Contains(port) ? IdCardFile.Read() : null;
            if (card == null) return -1;
            string photo = IdCardFile.Field(card, "photo");
            data.Name = IdCardFile.Field(card, "name");
            data.Sex = IdCardFile.Field(card, "sex");
            data.Nation = IdCardFile.Field(card, "nation");
            data.Born = IdCardFile.Field(card, "birth");
            data.Address = IdCardFile.Field(card, "address");
            data.IDCardNo = IdCardFile.Field(card, "id");
            data.GrantDept = IdCardFile.Field(card, "issuer");
            data.PhotoFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zp" + Path.GetExtension(photo));
            IdCardFile.CopyPhoto(card, data.PhotoFileName);
            return 0;
        }
    }

    public static class Card2
    {
        public struct PERSONINFOW
        {
            public string name, sex, nation, birthday, address, cardId, police;
        }

        private static bool open;

        // 0 means done, as for GetPersonMsgW.
        public static int OpenCardReader(int port)
        {
            open = IdCardFile.ReaderOn(port);
            return open ? 0 : 1;
        }

        public static int CloseCardReader()
        {
            open = false;
            return 0;
        }

        public static int GetPersonMsgW(ref PERSONINFOW info, string photoFile)
        {
            Dictionary<string, string> card = open ? IdCardFile.Read() : null;
            if (card == null) return 1;
            info.name = IdCardFile.Field(card, "name");
            info.sex = IdCardFile.Field(card, "sex");
            info.nation = IdCardFile.Field(card, "nation");
            info.birthday = IdCardFile.Field(card, "birth");
            info.address = IdCardFile.Field(card, "address");
            info.cardId = IdCardFile.Field(card, "id");
            info.police = IdCardFile.Field(card, "issuer");
            IdCardFile.CopyPhoto(card, photoFile);
            return 0;
        }
    }
}
