/*
 * Tests that render weigh slips and dispatch tickets with ActiveReports and check the texts and
 * size of the resulting pages. Printing is observed as the new files that appear in
 * Document.PrintFolder. Main creates the shared Form2main only when none exists and resets a
 * baseline of print options on it. Because that window is shared, tests that change further
 * options undo them in finally. The dispatch tests create their own databases on the fixture's
 * server and point the window's connection strings at them before filling emp or chengzhong.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using DataDynamics.ActiveReports.Document;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    public class ReportTests : IClassFixture<SqlServerFixture>
    {
        private readonly SqlServerFixture sql;

        public ReportTests(SqlServerFixture sql)
        {
            this.sql = sql;
        }

        private static DataTable Emp()
        {
            var t = new DataTable("emp");
            // Every column is a plain string column named after emp's fields, so the reports bind
            // to the same names as for a saved slip.
            foreach (var c in "liushuihao chehao chehaoname pinming pinmingname maozhong maozhongname pizhong pizhongname jingzhong jingzhongname danwei kgdun riqi dayincishu tiaoma guige bei1".Split(' '))
                t.Columns.Add(c);
            // One row whose values follow the column order above; the weights and serial are the
            // texts the slip tests look for.
            t.Rows.Add("A1 00000123", "京A12345", "车号", "煤", "品名", "35260", "毛重", "15100", "皮重", "20160", "净重", "某煤矿", "kg", "2024-03-05 10:20:30", "1", "00000123", "", "");
            return t;
        }

        private static Form2main Main()
        {
            // A window is created only if none exists, so these options land on whichever instance
            // Form1denglu.main already holds.
            Form1denglu.main = Form1denglu.main ?? new Form2main();
            var m = Form1denglu.main;
            // Baseline options every test starts from: single display count, no special print
            // mode, barcode on in Code 128 A.
            m.kgdun = "kg"; m.danweiname = "单位"; m.gongsiname = "某某有限公司"; m.xianshicishu = "1";
            m.dayinmoshi = ""; m.qiyongtiaoma = "1"; m.tiaomageshi = "Code_128_A"; m.liushuiyangshi = "1";
            return m;
        }

        private static string[] Printed(Action print)
        {
            // Only files added while print runs are returned. If nothing is printed and the folder
            // never existed, GetFiles throws instead.
            var before = Directory.Exists(Document.PrintFolder) ? Directory.GetFiles(Document.PrintFolder) : new string[0];
            print();
            return Directory.GetFiles(Document.PrintFolder).Except(before).ToArray();
        }

        [Fact]
        public void Weigh_slip_shows_the_records_plate_weights_and_serial_and_prints_a_page()
        {
            Main();
            var r = new WeighSlipReport2();
            r.DataSource = Emp();
            // Run(true) renders the pages into r.Document without printing them.
            r.Run(true);
            var page = Assert.Single(r.Document.Pages);
            var texts = page.Texts.ToList();
            Assert.Contains("京A12345", texts);
            Assert.Contains("35260", texts);
            Assert.Contains("15100", texts);
            Assert.Contains("20160", texts);
            Assert.Contains("No:A1 00000123", texts);
            Assert.Contains("第1次打印", texts);
            Assert.Contains("单位: 某煤矿", texts);
            // The page width must match 8.15 to two decimal places.
            Assert.Equal(8.15f, page.Width, 2);
            // bangdaninit prints the rendered slip, and exactly one .png page file must appear.
            var files = Printed(r.bangdaninit);
            Assert.Single(files);
            Assert.EndsWith(".png", files[0]);
        }

        [Fact]
        public void Weigh_slip_keeps_the_weighers_name_when_the_remark_is_on()
        {
            var m = Main();
            m.qiyongbei1 = "1"; m.bei1name = "备注"; m.jianbang = "司磅员张三";
            try
            {
                var r = new WeighSlipReport2();
                r.DataSource = Emp();
                r.Run(true);
                var texts = Assert.Single(r.Document.Pages).Texts.ToList();
                Assert.Contains("司磅员张三", texts);
                Assert.Contains("备注:", texts);
            }
            finally { m.qiyongbei1 = ""; m.jianbang = ""; }
        }

        [Fact]
        public void Slip_6_captions_the_fifth_remark_with_its_name_when_that_remark_is_on()
        {
            var m = Main();
            m.qiyongbei5 = "1";
            try
            {
                var t = Emp();
                t.Columns.Add("bei5name");
                t.Columns.Add("bei5");
                t.Rows[0]["bei5name"] = "车队"; t.Rows[0]["bei5"] = "一队";
                var r = new WeighSlipReport6();
                r.DataSource = t;
                r.Run(true);
                var texts = Assert.Single(r.Document.Pages).Texts.ToList();
                Assert.Contains("车队", texts);
                Assert.Contains("一队", texts);
                // With the fifth remark on, the 大写 caption must not appear on slip 6.
                Assert.DoesNotContain("大写", texts);
            }
            finally { m.qiyongbei5 = ""; }
        }

        [Fact]
        public void Double_print_mode_prints_the_slip_twice_to_the_second_printer()
        {
            var m = Main();
            m.dayinmoshi = "shuangda"; m.dayinji2 = "二号打印机";
            try
            {
                var r = new WeighSlipReport2();
                r.DataSource = Emp();
                r.Run(true);
                var files = Printed(r.bangdaninit);
                // Double mode prints twice, and exactly one of the two files names the second
                // printer in its path.
                Assert.Equal(2, files.Length);
                Assert.Single(files, f => f.Contains("二号打印机"));
            }
            finally { m.dayinmoshi = ""; }
        }

        [Fact]
        public void Dispatch_ticket_style_19_prints_the_emp_record_to_the_ticket_printer()
        {
            var dal = new shujukuDAL();
            // db1 and its tables are made on the fixture's server so that emp exists under
            // strDSNbendi.
            dal.creatDatabase(sql.Server, "sa", SqlServerFixture.Password);
            dal.CreatTable(sql.Connection("db1"));
            var m = Main();
            m.strDSNbendi = sql.Connection("db1");
            m.paicheyangshi = "yangshi19"; m.qiyongpaichezidingyi = "0"; m.linshiyulanpaiche = "0"; m.paichedayinji = "派车打印机";
            using (var c = new SqlConnection(m.strDSNbendi))
            {
                c.Open();
                var cmd = new SqlCommand("insert into emp (liushuihao, chehao, pinming, maozhong, pizhong, jingzhong) values (@l, @c, @p, @m, @z, @j)", c);
                // Each entry is a one-letter parameter name, a colon, then its value; "m:35260"
                // becomes @m = "35260".
                foreach (var v in new[] { "l:A1 00000123", "c:京A12345", "p:煤", "m:35260", "z:15100", "j:20160" })
                    cmd.Parameters.AddWithValue("@" + v.Substring(0, 1), v.Substring(2));
                cmd.ExecuteNonQuery();
            }
            var file = Assert.Single(Printed(() => yulan3.dayin("A1 00000123")));
            Assert.Contains("派车打印机", file);
            using (var page = Image.FromFile(file))
                Assert.Equal(new Size(282, 512), page.Size);
        }

        [Fact]
        public void Dispatch_preview_fills_emp_from_the_record_with_that_serial_not_one_containing_it()
        {
            AccessHelper.ExecuteNonQuery(sql.Connection("master"), "create database paiche");
            new shujukuDAL().CreatTable(sql.Connection("paiche"));
            var m = Main();
            m.strDSNbendi = m.SQL = sql.Connection("paiche");
            // One emp row with an empty serial exists before the fill.
            AccessHelper.ExecuteNonQuery(m.SQL, "insert into emp (liushuihao) values (@p0)", "");
            // The second serial begins with the first; Substring(3) turns them into plates 京A0001
            // and 京A00012, so the plate in emp shows which record was used.
            foreach (var l in new[] { "A1 0001", "A1 00012" })
                AccessHelper.ExecuteNonQuery(m.SQL, "insert into chengzhong (liushuihao, chehao, maozhong, pizhong, jingzhong, shizhong, maozhongshijian, pizhongshijian, riqi) values (@p0, @p1, 35260, 15100, 20160, 20160, @p2, @p2, @p2)", l, "京A" + l.Substring(3), "2024-03-05 10:20:30");
            using (var f = new Paicheyulan("zhengchang", "yangshi19", "A1 0001"))
                f.GetType().GetMethod("tianchongemp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { "A1 0001", "chicibuzhixing" });
            Assert.Equal("京A0001", AccessHelper.ExecuteScalar(m.SQL, "select chehao from emp"));
        }

        [Fact]
        public void Dispatch_preview_of_a_record_without_a_tare_time_says_that_the_record_was_not_read_whole()
        {
            AccessHelper.ExecuteNonQuery(sql.Connection("master"), "create database paiche2");
            new shujukuDAL().CreatTable(sql.Connection("paiche2"));
            var m = Main();
            m.strDSNbendi = m.SQL = sql.Connection("paiche2");
            AccessHelper.ExecuteNonQuery(m.SQL, "insert into emp (liushuihao) values (@p0)", "");
            // The record has a gross time but no tare time.
            AccessHelper.ExecuteNonQuery(m.SQL, "insert into chengzhong (liushuihao, chehao, maozhong, pizhong, jingzhong, shizhong, maozhongshijian, riqi) values (@p0, @p1, 35260, 0, 0, 0, @p2, @p2)", "A1 0001", "京A0001", "2024-03-05 10:20:30");
            using (var t = new Tanchuang())
            {
                using (var f = new Paicheyulan("zhengchang", "yangshi19", "A1 0001"))
                    f.GetType().GetMethod("tianchongemp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { "A1 0001", "chicibuzhixing" });
                // Exactly one message box is shown, and the plate is still copied into emp
                // afterwards.
                Assert.Single(t.Xiaoxi);
            }
            Assert.Equal("京A0001", AccessHelper.ExecuteScalar(m.SQL, "select chehao from emp"));
        }
    }
}
