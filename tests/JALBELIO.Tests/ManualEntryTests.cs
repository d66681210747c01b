/*
 * xUnit tests that drive the hand-entry, grain hand-entry and fake-slip forms through reflection,
 * building each form from the main window's private form list and checking the rows they write to
 * the database the SqlServerFixture provides. The constructor connects a fresh Form1denglu to the
 * fixture's server, and Dispose restores the static Form1denglu.main, clears the two card-file
 * environment variables and deletes the per-test temp folder. A typical test calls Denglu, sets
 * Form2main option fields, and opens a form under a Tanchuang that answers its message boxes. It
 * types into private controls with Tian, fires private handlers with Tanchuang.Yun, then reads
 * back rows with Jilu or the serial counter with Zuida. Denglu must run before Chuangti, because
 * the asserts query through the window Denglu returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataDynamics.ActiveReports.Document;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The slips entered by hand: 手工录单 (Shougongludan), 粮食手工录单 (AAliangshishougong, which
    /// also registers the ID-card holder with the vehicle) and 假磅单 (Jiabangdan), opened from the
    /// main window's menu after a login on the SQL Server stand-in.
    /// </summary>
    public class ManualEntryTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own unconnected login
        /// form.
        /// </summary>
        readonly Form1denglu denglu;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures whatever main
        /// window existed before the constructor clears it; Dispose puts it back.
        /// </summary>
        readonly Form2main jiu = Form1denglu.main;
        /// <summary>
        /// A GUID-named folder per test holds the fake ID-card, M1-card and photo files, so
        /// parallel or repeated runs never share them.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "jalbelio-manual-" + Guid.NewGuid().ToString("N"));

        public ManualEntryTests(SqlServerFixture server)
        {
            // Cleared so that the window Denglu returns comes from this test's login and not from
            // an earlier test or class.
            Form1denglu.main = null;
            denglu = new Form1denglu { fuwuqi = server.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The card tests point the readers at files in dir; clearing both variables keeps a
            // later test from reading a card that is about to be deleted.
            Environment.SetEnvironmentVariable("JALBELIO_IDCARD", null);
            Environment.SetEnvironmentVariable("JALBELIO_M1CARD", null);
            Form1denglu.main = jiu;
            Directory.Delete(dir, true);
        }

        Form2main Denglu()
        {
            // Logs in with an empty password; a refused login fails the test here rather than as a
            // null window later.
            Assert.True(denglu.denglu("管理员", ""));
            return Form1denglu.main;
        }

        // The form as the main window's 窗口 menu makes it.
        static Form Chuangti(string wenzi)
        {
            // chuangtiliebiao is a private static array of (caption, factory) pairs; Single throws
            // if the caption matches no entry or more than one, and Item2 builds a new form on
            // every call.
            var liebiao = (ValueTuple<string, Func<Form>>[])typeof(Form2main).GetField("chuangtiliebiao", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return liebiao.Single(x => x.Item1 == wenzi).Item2();
        }

        static void Tian(Form f, string kong, string zhi)
        {
            // Only sets Text, so no KeyUp or other key handler runs; Chepai adds the key-up where
            // a test needs it.
            Tanchuang.Kong<Control>(f, kong).Text = zhi;
        }

        // The plate typed into the plate box, key by key as the form reads it.
        static void Chepai(Form f, string chepai)
        {
            Tian(f, "textBox3", chepai);
            // Setting Text raises no KeyUp, so the handler is invoked directly with a null sender
            // and a digit key. The preset-tare test relies on this call to fill in the tare and
            // goods.
            f.GetType().GetMethod("textBox3_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, new KeyEventArgs(Keys.D5) });
        }

        // A slip typed in: plate, gross, tare and net, then 确定 and 保存.
        static void Luru(Form f, string chepai, string mao, string pi, string jing, Action qita = null)
        {
            // The order matters: the plate goes in first so its handler runs, then qita can check
            // or change what it filled in, and only then are the weights typed, overwriting any
            // weight the plate brought.
            Chepai(f, chepai);
            qita?.Invoke();
            Tian(f, "textBox6", mao);
            Tian(f, "textBox7", pi);
            Tian(f, "textBox8", jing);
            Tanchuang.Yun(f, "button4_Click");
            Tanchuang.Yun(f, "button5_Click");
        }

        static DataRow Jilu(Form2main main, string biao, string liushuihao)
        {
            // Single fails the test when no row, or more than one row, has that serial.
            return Form2main.Chaxun(main.SQL, "select * from " + biao + " where liushuihao=@p0", liushuihao).Rows.Cast<DataRow>().Single();
        }

        static int Zuida(Form2main main)
        {
            // Reads the first row's counter; a NULL zuida would make Convert.ToInt32 throw, so the
            // unreadable-counter test reads it before nulling it.
            return Convert.ToInt32(Form2main.Chaxun(main.SQL, "select zuida from liushuihao").Rows[0][0]);
        }

        [Fact]
        public void Manual_entry_saves_a_finished_record_under_the_next_serial_and_prints_its_slip()
        {
            Form2main main = Denglu();
            main.morenbangdan = "WeighSlipReport2";
            main.bangdangeshi = "不使用自定义磅单";
            // The slip shows the whole running serial.
            main.suodingmaopi = "0";
            // With style "1" and the "riqi" rule, the serial is the date, the station number and a
            // six-digit count. For example, if the counter read 41 and the station number is "A",
            // the slip reads today's date, a space, then "A000042".
            main.liushuiyangshi = "1";
            main.liushuiguize = "riqi";
            int zuida = Zuida(main);
            using (new Tanchuang())
            using (Form f = Chuangti("手工录单"))
            {
                f.Show();
                Luru(f, "A12345", "30000", "10000", "20000");
                string liushui = Tanchuang.Kong<Label>(f, "liushuihaol").Text;
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd ") + main.liushuijihao + (zuida + 1).ToString().PadLeft(6, '0'), liushui);
                Assert.Equal(zuida + 1, Zuida(main));
                DataRow r = Jilu(main, "chengzhong", liushui);
                Assert.Equal("A12345", r["chehao"]);
                Assert.Equal(new[] { 30000.0, 10000.0, 20000.0 }, new[] { r["maozhong"], r["pizhong"], r["jingzhong"] }.Select(Convert.ToDouble));
                Assert.Equal("1", r["wancheng"]);
                Assert.Equal("手工录单", r["zhuangtai"]);
                // The local emp table holds exactly the one slip just saved, the row that printing
                // reads.
                DataRow emp = Form2main.Chaxun(main.strDSNbendi, "select liushuihao,jingzhong from emp").Rows.Cast<DataRow>().Single();
                Assert.Equal(liushui, emp["liushuihao"]);

                // The folder's contents are snapshotted before printing, so the page this print
                // adds can be told apart from older files.
                string[] qian = Directory.Exists(Document.PrintFolder) ? Directory.GetFiles(Document.PrintFolder) : new string[0];
                Tanchuang.Yun(f, "button6_Click");
                // Printing runs on the form's thread1; Join waits up to 20 seconds, and a false
                // result fails the test before the folder is checked.
                Assert.True(Tanchuang.Kong<Thread>(f, "thread1").Join(20000));
                string ye = Assert.Single(Directory.GetFiles(Document.PrintFolder).Except(qian));
                Assert.EndsWith(".png", ye);
            }
        }

        [Fact]
        public void Grain_entry_registers_the_ID_card_holder_and_photo_with_the_plate_when_saving()
        {
            // An 8×10 bitmap: its height of 10 is what proves, further down, that the stored
            // picture is this photo.
            using (Bitmap photo = new Bitmap(8, 10)) photo.Save(Path.Combine(dir, "photo.bmp"));
            // One key=value line per field; the photo entry names the bitmap written beside this
            // file.
            File.WriteAllLines(Path.Combine(dir, "id.txt"), new[] { "name=李四", "sex=男", "nation=汉", "birth=19790203",
                "address=山东省济南市历下区某路2号", "id=370102197902030012", "issuer=济南市公安局", "photo=photo.bmp" });
            Environment.SetEnvironmentVariable("JALBELIO_IDCARD", Path.Combine(dir, "id.txt"));
            Form2main main = Denglu();
            main.qiyongneidao = "33";
            using (new Tanchuang())
            using (Form f = Chuangti("粮食手工录单"))
            {
                f.Show();
                // The card button reads the file named by JALBELIO_IDCARD; the label then shows
                // the 18-digit ID number from it.
                Tanchuang.Yun(f, "button17_Click");
                Assert.Equal("370102197902030012", Tanchuang.Kong<Label>(f, "lab_kahao").Text);
                // The extra box is filled after the plate and before the weights, and comes back
                // as fujian1 = 12.5 in the saved row.
                Luru(f, "B54321", "40000", "15000", "25000", () => Tian(f, "textBox66", "12.5"));
                // Single also proves the card holder was registered once, with the plate typed on
                // the slip.
                DataRow che = Form2main.Chaxun(main.SQL, "select * from chechehao where kahao=@p0", "370102197902030012").Rows.Cast<DataRow>().Single();
                Assert.Equal("B54321", che["chehao"]);
                Assert.Equal("李四", che["xingming"]);
                Assert.Equal("山东省济南市历下区某路2号", che["dizhi"]);
                // Decoding tupian as an image and getting height 10 shows the bitmap bytes were
                // stored, not just a path.
                using (Image zhao = Image.FromStream(new MemoryStream((byte[])che["tupian"])))
                    Assert.Equal(10, zhao.Height);
                DataRow r = Jilu(main, "chengzhong", Tanchuang.Kong<Label>(f, "liushuihaol").Text);
                Assert.Equal("B54321", r["chehao"]);
                Assert.Equal("370102197902030012", r["kahao"]);
                Assert.Equal(12.5, Convert.ToDouble(r["fujian1"]));
            }
        }

        [Fact]
        public void Deduction_price_and_the_customers_prepayment_go_into_the_saved_record()
        {
            Form2main main = Denglu();
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相加";
            main.qiyongdanjia = "1";
            main.qiyongyucunkuan = "1";
            // The same customer's prepayment is seeded both as a running deposit with status 正在执行
            // and as the customer's balance; both must fall by the fee.
            Form2main.Zhixing(main.SQL, "insert into yucunkuan(danwei,yukuan,yudun,bencicunkuan,yucunliushui,biaozhi) values('甲公司',1000,0,1000,'Y1','正在执行')");
            Form2main.Zhixing(main.SQL, "insert into danwei(danweiname,yukuan) values('甲公司',1000)");
            using (new Tanchuang())
            using (Form f = Chuangti("手工录单"))
            {
                f.Show();
                Luru(f, "D10001", "30000", "10000", "20000", () =>
                {
                    // Customer, unit price 10 and a 500 kg deduction go in after the plate; the
                    // expected row below shows which box is which.
                    Tian(f, "comboBox5", "甲公司");
                    Tian(f, "textBox10", "10");
                    Tian(f, "textBox5", "500");
                });
                DataRow r = Jilu(main, "chengzhong", Tanchuang.Kong<Label>(f, "liushuihaol").Text);
                // 500 kg off 20000 leaves 19500; 19.5 t at 10 a tonne is 195, taken off the 1000 paid in.
                Assert.Equal(new[] { 19500.0, 500.0, 195.0, 805.0 }, new[] { r["shizhong"], r["shijikouliang"], r["feiyong"], r["shuifenkouzhong"] }.Select(Convert.ToDouble));
            }
            // Both balances are read after the form is closed, so the deduction of the 195 fee is
            // checked in the database and not only on screen.
            Assert.Equal(805.0, Convert.ToDouble(Form2main.Chaxun(main.SQL, "select yukuan from yucunkuan where danwei='甲公司'").Rows[0][0]));
            Assert.Equal(805.0, Convert.ToDouble(Form2main.Chaxun(main.SQL, "select yukuan from danwei where danweiname='甲公司'").Rows[0][0]));
        }

        [Fact]
        public void Spec_without_a_vehicle_fee_picked_after_one_with_a_fee_is_charged_by_weight_at_its_price()
        {
            Form2main main = Denglu();
            main.qiyongchexing = "1";
            main.qiyongdanjia = "1";
            main.zhijiedanjia = "3";
            main.bei5jin = "0";
            // Two specs: one with a flat fee of 100 and no price, one with no fee and a price of
            // 10 a tonne.
            Form2main.Zhixing(main.SQL, "insert into guige(name,jine,danjia) values('大车',100,0)");
            Form2main.Zhixing(main.SQL, "insert into guige(name,jine,danjia) values('小车',0,10)");
            // Each time the spec dialog opens, the handler takes the next name from this queue and
            // confirms it; a third opening would empty the queue and throw, and Tanchuang.Dispose
            // rethrows that error.
            var guige = new System.Collections.Generic.Queue<string>(new[] { "大车", "小车" });
            using (new Tanchuang().Dang<Guige>(g => { g.shaixuan(guige.Dequeue()); g.xuanding(); }))
            using (Form f = Chuangti("手工录单"))
            {
                f.Show();
                Luru(f, "D30003", "30000", "10000", "20000", () =>
                {
                    // Two clicks open the spec picker twice: the first picks the fee-charging
                    // spec, the second replaces it with the priced one.
                    Tanchuang.Yun(f, "button12_Click");
                    Tanchuang.Yun(f, "button12_Click");
                    Assert.Equal("小车", Tanchuang.Kong<ComboBox>(f, "comboBox6").Text);
                });
                DataRow r = Jilu(main, "chengzhong", Tanchuang.Kong<Label>(f, "liushuihaol").Text);
                // 20 t at the small vehicle's 10 a tonne
                Assert.Equal(new[] { 10.0, 200.0 }, new[] { r["danjia"], r["feiyong"] }.Select(Convert.ToDouble));
            }
        }

        [Fact]
        public void A_serial_counter_that_cannot_be_read_is_reported_on_saving()
        {
            Form2main main = Denglu();
            // The runtime's own message for a failed int.Parse("") is captured, so the check holds
            // whatever language the runtime reports in.
            string geshi = Assert.Throws<FormatException>(() => int.Parse("")).Message;
            int zuida = Zuida(main);
            // A NULL counter cannot be parsed when saving; the finally block writes the old value
            // back so the tests that follow get a readable counter.
            Form2main.Zhixing(main.SQL, "update liushuihao set zuida=null");
            try
            {
                using (var t = new Tanchuang())
                using (Form f = Chuangti("手工录单"))
                {
                    f.Show();
                    Luru(f, "D30003", "30000", "10000", "20000");
                    // Tanchuang records every message box as title|text; one of them must carry
                    // the parse error.
                    Assert.Contains(t.Xiaoxi, x => x.Contains(geshi));
                }
            }
            finally
            {
                AccessHelper.ExecuteNonQuery(main.SQL, "update liushuihao set zuida=@p0", zuida);
            }
        }

        [Fact]
        public void Slip_with_an_empty_second_deduction_box_is_saved()
        {
            Form2main main = Denglu();
            using (new Tanchuang())
            using (Form f = Chuangti("手工录单"))
            {
                f.Show();
                // The second deduction box is emptied after the plate; saving must still go
                // through and keep the net of 20000.
                Luru(f, "D20002", "30000", "10000", "20000", () => Tian(f, "textBox2", ""));
                Assert.Equal(20000.0, Convert.ToDouble(Jilu(main, "chengzhong", Tanchuang.Kong<Label>(f, "liushuihaol").Text)["jingzhong"]));
            }
        }

        [Fact]
        public void Plate_with_a_preset_tare_fills_it_in_and_a_slip_without_net_is_not_saved()
        {
            Form2main main = Denglu();
            main.bei5jin = "0";
            // A registered vehicle with a preset tare of 15000 and goods 黄沙, tared just now.
            Form2main.Zhixing(main.SQL, "insert into chechehao(name,chehao,pizhong,pizhongshijian,pizhongsibang,pinming,danwei) values('E20002','E20002',15000,@p0,'张三','黄沙','乙公司')", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            using (var t = new Tanchuang())
            using (Form f = Chuangti("手工录单"))
            {
                f.Show();
                // The asserts in qita run after the plate key-up but before Luru overwrites the
                // tare box with empty text and types a net of 0.
                Luru(f, "E20002", "35000", "", "0", () =>
                {
                    Assert.Equal("15000", Tanchuang.Kong<TextBox>(f, "textBox7").Text);
                    Assert.Equal("黄沙", Tanchuang.Kong<ComboBox>(f, "comboBox4").Text);
                });
                Assert.Contains(t.Xiaoxi, x => x.Contains("即可出单"));
            }
            // After the form is disposed, no chengzhong row exists for the plate: the refused slip
            // left nothing behind.
            Assert.Empty(Form2main.Chaxun(main.SQL, "select * from chengzhong where chehao='E20002'").Rows);
        }

        [Fact]
        public void Card_of_a_registered_holder_brings_back_the_plate_and_is_not_registered_twice()
        {
            File.WriteAllLines(Path.Combine(dir, "id.txt"), new[] { "name=王五", "id=370102198101010033", "address=某地" });
            Environment.SetEnvironmentVariable("JALBELIO_IDCARD", Path.Combine(dir, "id.txt"));
            Form2main main = Denglu();
            main.qiyongneidao = "33";
            // The ID number is already registered to plate F30003 before the card is read.
            Form2main.Zhixing(main.SQL, "insert into chechehao(name,chehao,kahao,xingming) values('F30003','F30003','370102198101010033','王五')");
            using (new Tanchuang())
            using (Form f = Chuangti("粮食手工录单"))
            {
                f.Show();
                Tanchuang.Yun(f, "button17_Click");
                // The plate comes from the registration found by the card number, not from typing.
                Assert.Equal("F30003", Tanchuang.Kong<TextBox>(f, "textBox3").Text);
                // The weights are typed directly instead of through Luru, whose Chepai would
                // retype the plate the card brought.
                Tian(f, "textBox6", "30000");
                Tian(f, "textBox7", "12000");
                Tian(f, "textBox8", "18000");
                Tanchuang.Yun(f, "button4_Click");
                Tanchuang.Yun(f, "button5_Click");
                Assert.Equal("F30003", Jilu(main, "chengzhong", Tanchuang.Kong<Label>(f, "liushuihaol").Text)["chehao"]);
            }
            // Saving found the existing registration and added no second row for the same card
            // number.
            Assert.Single(Form2main.Chaxun(main.SQL, "select * from chechehao where kahao='370102198101010033'").Rows);
        }

        [Fact]
        public void M1_card_brings_its_plate_and_its_number_is_saved_with_the_slip()
        {
            // The M1 reader reads the card's uid from this file.
            File.WriteAllLines(Path.Combine(dir, "m1.txt"), new[] { "uid 1A2B3C4D" });
            Environment.SetEnvironmentVariable("JALBELIO_M1CARD", Path.Combine(dir, "m1.txt"));
            // the card as it is issued: sector 3, key A, the number encrypted with M1miyao
            mycard card = new mycard();
            card.Connect();
            card.SeekCard();
            card.Auth("FFFFFFFFFFFF", 3);
            // The 18-digit card number, padded on both sides, is encrypted with the same key later
            // stored as M1miyao and written to block 12 of the card authenticated in sector 3.
            card.WriteData(card.jiamishuju("12345678", "AA" + "123456789012345678" + "000000000000"), 12);
            card.Disconnect();
            // The sector and key are written through the login form's connection before Denglu
            // logs in.
            Form2main.Zhixing(denglu.SQL, "update jinchuhuo set shanqu=3,M1miyao=@p0", "12345678");
            Form2main main = Denglu();
            main.qiyongneidao = "22";
            Form2main.Zhixing(main.SQL, "insert into chechehao(name,chehao,kahao) values('G40004','G40004','123456789012345678')");
            using (new Tanchuang())
            using (Form f = Chuangti("手工录单"))
            {
                f.Show();
                // The card button reads block data back, decrypts it and looks up the plate
                // registered to the card number.
                Tanchuang.Yun(f, "button7_Click");
                Assert.Equal("G40004", Tanchuang.Kong<TextBox>(f, "textBox3").Text);
                Tian(f, "textBox6", "30000");
                Tian(f, "textBox7", "12000");
                Tian(f, "textBox8", "18000");
                Tanchuang.Yun(f, "button4_Click");
                Tanchuang.Yun(f, "button5_Click");
                Assert.Equal("123456789012345678", Jilu(main, "chengzhong", Tanchuang.Kong<Label>(f, "liushuihaol").Text)["kahao"]);
            }
        }

        // A finished record in today's list of the main window, selected there.
        static Form2main Xuanzhong(Form2main main, string liushuihao)
        {
            // One finished record (gross 35000, tare 15000, net 20000), all its times set to now
            // so it falls in today's list.
            Form2main.Zhixing(main.SQL, "insert into chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shizhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,wancheng,feiyong) values(@p0,'C67890','石子','某公司',35000,15000,20000,20000,'管理员','管理员',@p1,@p1,@p1,'1',0)",
                liushuihao, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The window is shown so that its grid loads today's records before a row is selected.
            main.Show();
            DataGridView grid = main.Controls.OfType<DataGridView>().Single();
            // Single throws if the serial is not in the list; selecting its first cell makes it
            // the record the fake-slip form works on.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == liushuihao).Cells[0];
            return main;
        }

        // 假磅单 on the selected record, with a new net, saved; the message boxes answered with huida.
        // Gives the serials that the list of fake slips shown after the save holds.
        static string[] Jiabangdan(Form2main main, string jing, Func<string, DialogResult> huida = null)
        {
            string[] liebiao = null;
            // When the fake-slip list dialog appears, the serials in its grid's first column are
            // collected and the dialog is closed; liebiao stays null if it never opens.
            using (new Tanchuang(huida).Dang<jiajilu>(j =>
            {
                liebiao = j.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
                j.Close();
            }))
            {
                Form f = Chuangti("假磅单");
                f.Show();
                // The new net goes into both boxes the form reads before its save handler runs.
                Tian(f, "textBox10", jing);
                Tian(f, "textBox15", jing);
                Tanchuang.Yun(f, "button1_Click");
                f.Close();
            }
            return liebiao;
        }

        [Fact]
        public void Fake_slip_saves_an_altered_copy_in_chengzhong3_with_the_originals_logged_and_counts_it_unlicensed()
        {
            Form2main main = Xuanzhong(Denglu(), "JIA-1");
            // The counter in the window is read before the save, to compare with the Color table
            // afterwards.
            int jiluR = int.Parse(main.jiluR);
            Assert.Equal(new[] { "JIA-1" }, Jiabangdan(main, "21000"));
            main.Close();
            DataRow r = Jilu(main, "chengzhong3", "JIA-1");
            Assert.Equal("假磅单", r["zhuangtai"]);
            Assert.Equal(21000.0, Convert.ToDouble(r["jingzhong"]));
            Assert.Equal(35000.0, Convert.ToDouble(r["maozhong"]));
            Assert.Equal("C67890", r["chehao"]);
            Assert.StartsWith("造假磅单! ", r["yichangxinxi"].ToString());
            Assert.Contains("原" + main.jingzhongname + ":20000 ", r["yichangxinxi"].ToString());
            // The original record in chengzhong keeps its net of 20000; only the copy in
            // chengzhong3 carries 21000.
            Assert.Equal(20000.0, Convert.ToDouble(Jilu(main, "chengzhong", "JIA-1")["jingzhong"]));
            // The counter stored in the Color table ends up two above the value read from the
            // window before the save.
            Assert.Equal((jiluR + 2).ToString(), Form2main.Chaxun(main.SQL, "select jiluR from Color").Rows[0][0]);
        }

        [Fact]
        public void Fake_slip_with_a_lone_decimal_point_typed_as_the_final_weight_waits_for_the_next_key()
        {
            Form2main main = Xuanzhong(Denglu(), "JIA-4");
            main.qiyonglingkou = "1";
            using (new Tanchuang())
            using (Form f = Chuangti("假磅单"))
            {
                f.Show();
                // typed as the operator types: the text, then the key-up its handler listens to
                foreach (var (kuang, zhi) in new[] { ("textBox11", ""), ("textBox15", ".") })
                {
                    Tian(f, kuang, zhi);
                    // Control.OnKeyUp raises the KeyUp event itself, so the form's handler runs
                    // exactly as for a real key. An exception in it would surface here through
                    // Invoke and fail the test.
                    typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Tanchuang.Kong<TextBox>(f, kuang), new object[] { new KeyEventArgs(Keys.Decimal) });
                }
                // A lone "." is left as typed, neither parsed nor replaced.
                Assert.Equal(".", Tanchuang.Kong<TextBox>(f, "textBox15").Text);
            }
            main.Close();
        }

        [Fact]
        public void Fake_slip_of_the_first_load_of_its_goods_today_starts_the_running_total()
        {
            Form2main main = Xuanzhong(Denglu(), "JIA-3");
            main.qiyongtongji = "1";
            main.tongjifangshi = "pinming";
            // weighed yesterday, so no finished record of its goods is in today's total
            Form2main.Zhixing(main.SQL, "update chengzhong set pinming='卵石',riqi=@p0 where liushuihao='JIA-3'", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            Jiabangdan(main, "21000");
            main.Close();
            DataRow r = Jilu(main, "chengzhong3", "JIA-3");
            // The running total starts from this slip alone: one load, and the new net of 21000.
            Assert.Equal(1.0, Convert.ToDouble(r["leijicheci"]));
            Assert.Equal(21000.0, Convert.ToDouble(r["leijizhong"]));
        }

        [Fact]
        public void Fake_slip_of_a_serial_that_has_one_keeps_it_unless_the_user_agrees_to_replace_it()
        {
            Form2main main = Xuanzhong(Denglu(), "JIA-2");
            Jiabangdan(main, "21000");
            // The second save meets the "already modified" box; answering No leaves the earlier
            // copy's 21000. Any other box gets None, which clicks its first button.
            Jiabangdan(main, "22000", s => s.Contains("已经修改过") ? DialogResult.No : DialogResult.None);
            Assert.Equal(21000.0, Convert.ToDouble(Jilu(main, "chengzhong3", "JIA-2")["jingzhong"]));
            // Answering Yes replaces the copy, so the net becomes 22000.
            Jiabangdan(main, "22000", s => s.Contains("已经修改过") ? DialogResult.Yes : DialogResult.None);
            main.Close();
            Assert.Equal(22000.0, Convert.ToDouble(Jilu(main, "chengzhong3", "JIA-2")["jingzhong"]));
        }
    }
}
