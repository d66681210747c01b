using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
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
            foreach (var c in "liushuihao chehao chehaoname pinming pinmingname maozhong maozhongname pizhong pizhongname jingzhong jingzhongname danwei kgdun riqi dayincishu tiaoma guige bei1".Split(' '))
                t.Columns.Add(c);
            t.Rows.Add("A1 00000123", "京A12345", "车号", "煤", "品名", "35260", "毛重", "15100", "皮重", "20160", "净重", "某煤矿", "kg", "2024-03-05 10:20:30", "1", "00000123", "", "");
            return t;
        }

        private static Form2main Main()
        {
            Form1denglu.main = Form1denglu.main ?? new Form2main();
            var m = Form1denglu.main;
            m.kgdun = "kg"; m.danweiname = "单位"; m.gongsiname = "某某有限公司"; m.xianshicishu = "1";
            m.dayinmoshi = ""; m.qiyongtiaoma = "1"; m.tiaomageshi = "Code_128_A"; m.liushuiyangshi = "1";
            return m;
        }

        private static string[] Printed(Action print)
        {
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
            Assert.Equal(8.15f, page.Width, 2);
            var files = Printed(r.bangdaninit);
            Assert.Single(files);
            Assert.EndsWith(".png", files[0]);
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
                Assert.Equal(2, files.Length);
                Assert.Single(files, f => f.Contains("二号打印机"));
            }
            finally { m.dayinmoshi = ""; }
        }

        [Fact]
        public void Custom_slip_layout_file_binds_its_fields_to_the_record()
        {
            var m = Main();
            string dir = Path.Combine(System.Windows.Forms.Application.StartupPath, "扩展打印自定义");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "测试磅单.rpx"),
                "<ActiveReportsLayout PrintWidth=\"8640\"><PageSettings PaperWidth=\"11520\" PaperHeight=\"5040\" />" +
                "<Sections><Section Type=\"Detail\" Name=\"Detail\" Height=\"2880\">" +
                "<Control Type=\"AR.Label\" Name=\"Label1\" Left=\"0\" Top=\"0\" Width=\"2880\" Height=\"360\" Caption=\"车号\" />" +
                "<Control Type=\"AR.Field\" Name=\"TextBox1\" DataField=\"chehao\" Left=\"2880\" Top=\"0\" Width=\"2880\" Height=\"360\" Text=\"chehao\" />" +
                "<Control Type=\"AR.Field\" Name=\"TextBox2\" DataField=\"jingzhong\" Left=\"2880\" Top=\"360\" Width=\"2880\" Height=\"360\" Text=\"jingzhong\" />" +
                "</Section></Sections></ActiveReportsLayout>");
            m.bangdangeshi = "测试磅单";
            try
            {
                var r = yulan.zidingyi(yulan.zidingyibangdan(), Emp());
                var texts = Assert.Single(r.Document.Pages).Texts.ToList();
                Assert.Equal(new[] { "车号", "京A12345", "20160" }, texts);
            }
            finally { File.Delete(Path.Combine(dir, "测试磅单.rpx")); }
        }

        [Fact]
        public void Summary_window_shows_a_customer_by_product_table_with_each_customers_subtotals()
        {
            var m = Main();
            m.huizong9 = "客户一览表"; m.bei5name = "对账"; m.xianshiweizi = ""; m.qishiriqi = ""; m.jieshuriqi = "";
            m.huizongmingcheng = "日期"; m.linshipinminzu = new[] { "煤", "沙", "石", "土", "灰" }; m.pinmingzukuan = 6;
            m.bangfeiname = "金额"; m.qiyongyunfei = "1"; m.yunfeiname = "运费"; m.a4zhengban = "";
            var t = new DataTable();
            foreach (var c in "danwei 日期 煤 沙 石 土 灰 车数 合计重量 合计金额 运费".Split(' '))
                t.Columns.Add(c);
            t.Rows.Add("某煤矿", "03-01", "20.5", "", "", "", "", "1", "20.5", "410", "41");
            t.Rows.Add("某煤矿", "03-02", "10", "5", "", "", "", "2", "15", "300", "30");
            t.Rows.Add("某建材厂", "03-01", "", "8", "", "", "", "1", "8", "160", "16");
            using (var f = new MaopiHuizong("kehu", t, ""))
            {
                f.Show();
                var texts = f.Controls.OfType<DataDynamics.ActiveReports.Viewer.Viewer>().Single().Document.Pages.Single().Texts.ToList();
                // Row number, row name, the five products, 15 empty product slots, then the totals.
                var row = texts.Skip(texts.IndexOf("03-02") - 1).Take(26).ToList();
                Assert.Equal(new[] { "2", "03-02", "10", "5", "", "", "" }, row.Take(7));
                Assert.Equal(new[] { "2", "15", "300", "30" }, row.Skip(22));
                var xiaoji = texts.Skip(texts.IndexOf("小计")).Take(26).ToList();
                Assert.Equal(new[] { "小计", "某煤矿", "30.5", "5", "0", "0", "0" }, xiaoji.Take(7));
                Assert.Equal(new[] { "3", "35.5", "710", "71" }, xiaoji.Skip(22));
                Assert.Equal("3", texts[texts.IndexOf("某建材厂") + 1]);
            }
        }

        [Fact]
        public void Dispatch_ticket_style_19_prints_the_emp_record_to_the_ticket_printer()
        {
            var dal = new shujukuDAL();
            dal.creatDatabase(sql.Server, "sa", SqlServerFixture.Password);
            dal.CreatTable(sql.Connection("db1"));
            var m = Main();
            m.strDSNbendi = sql.Connection("db1");
            m.paicheyangshi = "yangshi19"; m.qiyongpaichezidingyi = "0"; m.linshiyulanpaiche = "0"; m.paichedayinji = "派车打印机";
            using (var c = new SqlConnection(m.strDSNbendi))
            {
                c.Open();
                var cmd = new SqlCommand("insert into emp (liushuihao, chehao, pinming, maozhong, pizhong, jingzhong) values (@l, @c, @p, @m, @z, @j)", c);
                foreach (var v in new[] { "l:A1 00000123", "c:京A12345", "p:煤", "m:35260", "z:15100", "j:20160" })
                    cmd.Parameters.AddWithValue("@" + v.Substring(0, 1), v.Substring(2));
                cmd.ExecuteNonQuery();
            }
            var file = Assert.Single(Printed(() => yulan3.dayin("A1 00000123")));
            Assert.Contains("派车打印机", file);
            using (var page = Image.FromFile(file))
                Assert.Equal(new Size(282, 512), page.Size);
        }
    }
}
