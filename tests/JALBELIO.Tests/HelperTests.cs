/*
 * Checks standalone helpers one call at a time: spelling a weight in capital numerals with its
 * unit, the shortened MD5 digest, encoding a plate and tare into an EPC string and back,
 * decrypting an M1 card block, exporting a DataTable with EPPlus, and the memory layout of a
 * 64-bit device interface struct. Each test builds its own input. Only the first test touches
 * shared state, the static Form1denglu.main, and it restores the two settings it changes in a
 * finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using JALBELIO;
using OfficeOpenXml;
using Xunit;

namespace JALBELIO.Tests
{
    public class HelperTests
    {
        [Fact]
        public void Daxie_writes_weight_in_capitals_with_unit_from_kgdun()
        {
            // Daxie reads its unit and digit settings from the static main form, so a form is
            // created when no earlier test has set one.
            Form1denglu.main = Form1denglu.main ?? new Form2main();
            // The original values are kept so the finally block can put them back, since every
            // test in the run sees the same static form.
            string kgdun = Form1denglu.main.kgdun, weishu = Form1denglu.main.zhongliangweishu;
            try
            {
                Form1denglu.main.kgdun = "吨";
                Form1denglu.main.zhongliangweishu = "2";
                // With kgdun "吨" the unit text is appended unchanged after the spelled digits.
                Assert.Equal("贰拾伍点叁吨", Daxie.daxie(25.3));
                Form1denglu.main.kgdun = "kg";
                // With kgdun "kg" the unit comes out as "公斤", and a whole number gets no decimal
                // part.
                Assert.Equal("壹萬贰仟叁佰肆拾公斤", Daxie.daxie(12340));
            }
            finally
            {
                Form1denglu.main.kgdun = kgdun;
                Form1denglu.main.zhongliangweishu = weishu;
            }
        }

        [Fact]
        public void Md5DAL_digest_is_the_middle_of_the_standard_MD5_with_two_characters_put_in()
        {
            // MD5("abc") = 900150983cd24fb0d6963f7d28e17f72: its bytes 4 to 11, with a digit and a letter after the tenth character.
            Assert.Matches("^3cd24fb0d6[0-9][a-z]963f7d$", Md5DAL.GetMd516("abc"));
        }

        /// <summary>
        /// The pattern accepts any digit and any lowercase letter in the two inserted places, so
        /// the test passes whichever pair is put in.
        /// </summary>
        [Fact]
        public void EPCDAL_encodes_plate_and_tare_and_decodes_them_back()
        {
            // The tare is passed as text and the third argument as "1".
            string epc = EPCDAL.EPCData("京A12345", "8.5", "1");
            // The encoded form has a fixed length of 48 characters.
            Assert.Equal(48, epc.Length);
            // JudgeCard returns 1 for a well-formed string and 0 once a single character is
            // dropped, as the last assertion checks.
            Assert.Equal(1, EPCDAL.JudgeCard(epc));
            string[] back = EPCDAL.getepc(epc);
            Assert.Equal("京A12345", back[0]);
            Assert.Equal("8.5", back[1]);
            // The third field comes back padded to two digits, so "1" returns as "01".
            Assert.Equal("01", back[2]);
            Assert.Equal(0, EPCDAL.JudgeCard(epc.Substring(1)));
        }

        [Fact]
        public void EPCDAL_decodes_a_plate_holding_the_letter_M()
        {
            // A plate with M in place of A is checked separately, and the plate must round-trip
            // unchanged.
            Assert.Equal("京M12345", EPCDAL.getepc(EPCDAL.EPCData("京M12345", "8.5", "1"))[0]);
        }

        [Fact]
        public void M1_card_block_written_with_the_whole_16_character_key_decrypts()
        {
            // the block as a card issuer writes it: DES (ECB) under all 8 bytes of the key
            byte[] kuai = { 0xAA, 0x12, 0x34, 0x56, 0x78, 0x90, 0x12, 0x34, 0x56, 0x78, 0, 0, 0, 0, 0, 0 };
            DES des = DES.Create();
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.None;
            // The key bytes are the hex pairs of the key string given to jiemishuju, so both sides
            // use the same 8 bytes. ECB with no padding encrypts the 16 bytes as two independent
            // 8-byte blocks, and the zero IV plays no part.
            byte[] mi = des.CreateEncryptor(new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF }, new byte[8]).TransformFinalBlock(kuai, 0, 16);
            // jiemishuju takes the key and the block as hex text and returns the plain block as 32
            // uppercase hex digits. BitConverter writes "AA-12-…", so the dashes are removed
            // first.
            Assert.Equal("AA123456789012345678000000000000", new mycard().jiemishuju("0123456789ABCDEF", BitConverter.ToString(mi).Replace("-", "")));
        }

        [Fact]
        public void EpplusToExcel_writes_a_sheet_that_reads_back()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("chehao", typeof(string));
            dt.Columns.Add("jingzhong", typeof(double));
            dt.Rows.Add("京A12345", 12.5);
            dt.Rows.Add(DBNull.Value, 3.0);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            // The arguments are the sheet title, a footer text and the target path.
            EpplusToExcel.Export(dt, "过磅记录", "合计 2 车", path);
            using (ExcelPackage p = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet ws = p.Workbook.Worksheets[1];
                // The layout read back is the title in row 1, column names in row 3 and data from
                // row 4.
                Assert.Equal("过磅记录", ws.Cells[1, 1].Value);
                Assert.Equal("chehao", ws.Cells[3, 1].Value);
                Assert.Equal("京A12345", ws.Cells[4, 1].Value);
                Assert.Equal(12.5, ws.Cells[4, 2].Value);
                // A DBNull cell is written as an empty string, not left blank.
                Assert.Equal("", ws.Cells[5, 1].Value);
            }
            File.Delete(path);
        }

        [Fact]
        public void The_64_bit_device_interface_data_keeps_a_32_bit_size_field_before_its_GUID()
        {
            // The size field before the GUID takes 4 bytes, so the GUID starts at offset 4.
            Assert.Equal(4, (int)System.Runtime.InteropServices.Marshal.OffsetOf(typeof(SP_INTERFACE_DEVICE_DATA_64), "InterfaceClassGuid"));
            // The 16-byte GUID, 4 more bytes and a pointer-sized field follow with no padding: 32
            // bytes in a 64-bit process, 28 in a 32-bit one.
            Assert.Equal(4 + 16 + 4 + IntPtr.Size, System.Runtime.InteropServices.Marshal.SizeOf(typeof(SP_INTERFACE_DEVICE_DATA_64)));
        }
    }
}
