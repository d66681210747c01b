using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    public class DeviceTests : IClassFixture<DeviceTests.BoardsStandIn>, IDisposable
    {
        // The boards stand-in (stubs/boards) with the control box and the LED host 1 on pseudo-terminals.
        public class BoardsStandIn : IDisposable
        {
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "jb-boards-" + Guid.NewGuid().ToString("N"));
            public string Log => Path.Combine(Dir, "boards.log");
            public string Plc => Path.Combine(Dir, "plc");
            public string Led1 => Path.Combine(Dir, "led1");
            private readonly Process boards;

            public BoardsStandIn()
            {
                Directory.CreateDirectory(Dir);
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Boards.exe");
                boards = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" \"{Log}\" plc={Plc} led1={Led1}") { UseShellExecute = false, RedirectStandardInput = true });
                for (int i = 0; i < 100 && !(File.Exists(Plc) && File.Exists(Led1)); i++) Thread.Sleep(100);
            }

            public void Dispose()
            {
                boards.Kill();
                boards.WaitForExit();
                Directory.Delete(Dir, true);
            }
        }

        private readonly BoardsStandIn board;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "jb-cards-" + Guid.NewGuid().ToString("N"));

        public DeviceTests(BoardsStandIn board)
        {
            this.board = board;
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            foreach (string v in new[] { "JALBELIO_M1CARD", "JALBELIO_IDCARD" }) Environment.SetEnvironmentVariable(v, null);
            Directory.Delete(dir, true);
        }

        private string Card(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void M1_block_written_encrypted_through_mycard_reads_back_as_the_card_number()
        {
            string file = Card("m1.txt", "uid 1A2B3C4D");
            Environment.SetEnvironmentVariable("JALBELIO_M1CARD", file);
            mycard card = new mycard();
            Assert.Equal("11", card.Connect());
            Assert.Equal("success", card.SeekCard());
            Assert.Equal(0x1A2B3C4Du, card.my_sn);
            Assert.Equal("验证成功!", card.Auth("FFFFFFFFFFFF", 3));
            string plain = "AA" + "123456789012345678" + "000000000000";
            Assert.Equal("success", card.WriteData(card.jiamishuju("12345678", plain), 12));
            card.Disconnect();

            // As the weighing forms read a card: a fresh connection, sector 3 holds block 12.
            mycard reader = new mycard();
            Assert.Equal("11", reader.Connect());
            Assert.Equal("success", reader.SeekCard());
            reader.Auth("FFFFFFFFFFFF", 3);
            string block = reader.ReadData(3 * 4);
            Assert.NotEqual(plain, block);
            Assert.Equal(plain, reader.jiemishuju("12345678", block));
            Assert.Contains(File.ReadAllLines(file), l => l == "12 " + block);
        }

        [Fact]
        public void M1_reader_refuses_a_wrong_key_and_finds_no_card_when_none_lies_on_it()
        {
            string file = Card("m1.txt", "uid 01020304", "15 A0A1A2A3A4A5FF078069FFFFFFFFFFFF", "12 00112233445566778899AABBCCDDEEFF");
            Environment.SetEnvironmentVariable("JALBELIO_M1CARD", file);
            mycard card = new mycard();
            Assert.Equal("11", card.Connect());
            Assert.Equal("success", card.SeekCard());
            Assert.Equal("验证失败!", card.Auth("FFFFFFFFFFFF", 3));
            Assert.Equal("", card.ReadData(12));
            Assert.Equal("写入数据失败!", card.WriteData("FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 12));
            Assert.Equal("success", card.SeekCard());
            Assert.Equal("验证成功!", card.Auth("A0A1A2A3A4A5", 3));
            Assert.Equal("00112233445566778899AABBCCDDEEFF", card.ReadData(12));

            File.Delete(file);
            Assert.NotEqual("success", card.SeekCard());
            Environment.SetEnvironmentVariable("JALBELIO_M1CARD", null);
            Assert.Equal("false", new mycard().Connect());
        }

        [Fact]
        public void ID_card_is_read_into_its_fields_through_CVRSDK_once_lianjie_opened_the_reader()
        {
            using (Bitmap photo = new Bitmap(4, 5)) photo.Save(Path.Combine(dir, "photo.bmp"));
            Environment.SetEnvironmentVariable("JALBELIO_IDCARD", Card("id.txt", "name=张三", "sex=男", "nation=汉",
                "birth=19800102", "address=北京市东城区某街1号", "id=110101198001020011", "issuer=北京市公安局东城分局", "photo=photo.bmp"));
            Form2main main = new Form2main();
            main.lianjie();
            Assert.True(main.iRetUSB == 1 || main.iRetCOM == 1);

            // As huashiFillData does it.
            Assert.Equal(1, CVRSDK.CVR_Authenticate());
            Assert.Equal(1, CVRSDK.CVR_Read_Content(4));
            Assert.Equal("张三", Field(CVRSDK.GetPeopleName, 30));
            Assert.Equal("110101198001020011", Field(CVRSDK.GetPeopleIDCode, 36));
            Assert.Equal("汉", Field(CVRSDK.GetPeopleNation, 3));
            Assert.Equal("男", Field(CVRSDK.GetPeopleSex, 3));
            Assert.Equal("19800102", Field(CVRSDK.GetPeopleBirthday, 16));
            Assert.Equal("北京市东城区某街1号", Field(CVRSDK.GetPeopleAddress, 70));
            Assert.Equal("北京市公安局东城分局", Field(CVRSDK.GetDepartment, 30));
            using (Image zp = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "huashi", "zp.bmp")))
                Assert.Equal(5, zp.Height);

            File.Delete(Path.Combine(dir, "id.txt"));
            Assert.Equal(0, CVRSDK.CVR_Authenticate());
            CVRSDK.CVR_CloseComm();
        }

        private delegate int Getter(ref byte buf, ref int len);

        // A buffer of the size huashiFillData gives, decoded as it does.
        private static string Field(Getter get, int size)
        {
            byte[] buf = new byte[size];
            int len = size;
            get(ref buf[0], ref len);
            return Encoding.GetEncoding("GB2312").GetString(buf).Replace("\0", "").Trim();
        }

        [Fact]
        public void ID_reader_openers_set_the_port_the_forms_read_with_and_leave_it_unset_without_a_reader()
        {
            Environment.SetEnvironmentVariable("JALBELIO_IDCARD", Card("id.txt", "name=李四", "id=110101198001020022"));
            Form2main main = new Form2main();
            main.xinzhongxinchushi();
            xinzhongxin.IDCardData data = new xinzhongxin.IDCardData();
            byte[] fp = new byte[256];
            Assert.Equal(0, xinzhongxin.Syn_OpenPort(main.m_iPort));
            Assert.Equal(0, xinzhongxin.Syn_ReadFPMsg(main.m_iPort, 0, ref data, ref fp[0]));
            Assert.Equal("李四", data.Name);

            Environment.SetEnvironmentVariable("JALBELIO_IDCARD", null);
            Form2main without = new Form2main();
            without.lianjie();
            without.xinzhongxinchushi();
            Assert.Equal(0, without.iRetUSB + without.iRetCOM + without.m_iPort);
        }

        [Fact]
        public void Host_Link_command_to_the_control_box_is_answered_into_Label_Response()
        {
            Form2main main = new Form2main();
            main.kongzhiduankou = board.Plc;
            main.zhixingPLCzhiling("@00KSCIO 010000");
            Assert.Equal("@00KS0058", main.Label_Response);
            Assert.True(main.kongzhiyunxing);

            // The word just set reads back non-zero: something blocks the light curtain.
            main.zhixingPLCzhiling("@00RR01000001");
            Assert.Equal("遮挡 @00RR00000141", main.Label_Response);
            main.zhixingPLCzhiling("@00KRCIO 010000");
            main.zhixingPLCzhiling("@00RR01000001");
            Assert.DoesNotContain("遮挡", main.Label_Response);
            Assert.Contains(File.ReadAllLines(board.Log), l => l.EndsWith(" plc @00KSCIO 0100003C*"));
        }

        [Fact]
        public void A_control_box_that_does_not_answer_leaves_Label_Response_empty()
        {
            Form2main main = new Form2main();
            main.kongzhiduankou = Path.Combine(dir, "nobox");
            main.Label_Response = "@00KS0058";
            main.kongzhiyunxing = true;
            main.zhixingPLCzhiling("@00KSCIO 010000");
            Assert.Equal("", main.Label_Response);
            Assert.False(main.kongzhiyunxing);
        }

        [Fact]
        public void LED_lines_and_voice_sent_to_host_1_reach_the_board_log()
        {
            Form2main main = new Form2main();
            main.Ledneirong1 = new string[28];
            main.Ledneirong1[3] = board.Led1;
            main.zhujifasong0("京A12345");
            main.zhujifasong1("毛重 12.5吨");
            main.yuyinzhuji("请下磅");
            for (int i = 0; i < 50 && !(File.Exists(board.Log) && File.ReadAllText(board.Log).Contains("V:请下磅")); i++) Thread.Sleep(100);
            string[] log = File.ReadAllLines(board.Log).Where(l => l.Contains(" led1 ")).ToArray();
            Assert.Equal(new[] { "0:京A12345", "1:毛重 12.5吨", "V:请下磅" }, log.Select(l => l.Substring(l.IndexOf(" led1 ") + 6)).ToArray());
        }
    }
}
