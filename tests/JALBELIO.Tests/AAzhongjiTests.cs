using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The weighing window AAzhongji against the SQL Server stand-in and the indicator stand-in on a
    /// pty, opened as the main window's menu opens it after a login.
    /// </summary>
    public class AAzhongjiTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        /// <summary>
        /// The Form2main that the constructor's login creates; tests set its fields (qiyongdanjia,
        /// chongfu and others) before opening the window.
        /// </summary>
        readonly Form2main main;
        /// <summary>
        /// The scale stub; each line written to its standard input becomes the new weight, and it
        /// is killed in Dispose.
        /// </summary>
        readonly Process cheng;
        /// <summary>
        /// The first line the stub prints; it is written to Color.coms before the login so that the
        /// session starts with the stub as its coms setting.
        /// </summary>
        readonly string lujing;
        /// <summary>
        /// A per-instance temp folder, unique through the GUID, for card files, photos and
        /// snapshots; Dispose deletes it with everything inside.
        /// </summary>
        readonly string linshi = Path.Combine(Path.GetTempPath(), "jb-az-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The first exception thrown inside the window's Shown handler; it is caught so that the
        /// window can still close and ShowDialog return, and Dispose rethrows it after cleanup.
        /// </summary>
        Exception cuowu;

        public AAzhongjiTests(SqlServerFixture sql)
        {
            // Run from the repository root that ScaleTests.Root gives, starting at weight 0; both
            // streams are redirected, stdout for the first line and stdin for later weights.
            cheng = Process.Start(new ProcessStartInfo("python3", "stubs/scale/scale.py --weight 0")
            {
                WorkingDirectory = ScaleTests.Root(),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            // Blocks until the stub prints its first line.
            lujing = cheng.StandardOutput.ReadLine();
            Directory.CreateDirectory(linshi);
            // Cleared first so that a login which fails to set main cannot leave a previous test's
            // window in place.
            Form1denglu.main = null;
            var denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            // lianjie has to run before denglu.SQL is used here; the value goes in as parameter
            // @p0.
            AccessHelper.ExecuteNonQuery(denglu.SQL, "update Color set coms=@p0", lujing);
            // Logs in as 管理员 with an empty password; the test stops here if that login fails.
            Assert.True(denglu.denglu("管理员", ""));
            main = Form1denglu.main;
            // The SQL Server fixture is shared by every test in the class, so rows left by earlier
            // tests are removed.
            foreach (string biao in new[] { "chengzhong", "chechehao", "tupian" })
            {
                AccessHelper.ExecuteNonQuery(main.SQL, "delete from " + biao);
            }
            // With zuida at 0 the next gross gets serial 000001, as
            // Serials_count_up_from_the_liushuihao_counter expects.
            AccessHelper.ExecuteNonQuery(main.SQL, "update liushuihao set zuida=0,pingzhengbianhao=0");
        }

        public void Dispose()
        {
            // Cleanup runs before the rethrow below, so a failure caught in the window still
            // leaves no stub process, variable or folder behind.
            cheng.Kill();
            Environment.SetEnvironmentVariable("JALBELIO_IDCARD", null);
            Directory.Delete(linshi, true);
            if (cuowu != null) throw cuowu;
        }

        // The indicator shows w (kg) and holds it until the reading is stable.
        void Zhongliang(string w)
        {
            cheng.StandardInput.WriteLine(w);
            cheng.StandardInput.Flush();
            // Polls every 100 ms for at most 60 rounds, about 6 s, until the main window reads w
            // and reports it stable.
            for (int i = 0; i < 60 && !(main.getshuju() == w && main.wendingd1); i++) Thread.Sleep(100);
            // Asserted after the loop so that a timeout fails here and does not let the test go on
            // with an old weight.
            Assert.True(main.getshuju() == w && main.wendingd1);
        }

        // Opens the window as the menu does and runs zuo once it is shown, then closes it.
        void Chuangkou(string maopi, Action<AAzhongji> zuo)
        {
            // The private static menu list of Form2main holds (menu text, window factory) pairs;
            // the window is built through the same factory the menu uses.
            var caidan = (ValueTuple<string, Func<Form>>[])typeof(Form2main).GetField("chuangtiliebiao", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // "mz" selects the gross entry and any other value the tare entry; Single throws if
            // that text is missing or appears twice, and the using disposes the window once
            // ShowDialog returns.
            using (AAzhongji f = (AAzhongji)caidan.Single(x => x.Item1 == (maopi == "mz" ? "毛重过磅 (AAzhongji)" : "皮重过磅 (AAzhongji)")).Item2())
            {
                // Attached before ShowDialog; Shown fires after the window is first displayed, so
                // zuo works on a loaded form.
                f.Shown += (s, e) =>
                {
                    try { zuo(f); }
                    catch (Exception ex) { cuowu = cuowu ?? ex; }
                    // zuo may already have closed the window (the no-indicator test expects that),
                    // so Close runs only on a live form; Close is what makes ShowDialog return.
                    if (!f.IsDisposed) f.Close();
                };
                f.ShowDialog();
            }
        }

        static T K<T>(AAzhongji f, string name) => Tanchuang.Kong<T>(f, name);

        // The operator types the plate (the lookup runs as each key is let go).
        static void Chehao(AAzhongji f, string chehao)
        {
            // Setting Text alone does not start the plate lookup; the KeyUp handler is called next
            // with Enter as the key.
            K<TextBox>(f, "textBox3").Text = chehao;
            Yun(f, "textBox3_KeyUp", new KeyEventArgs(Keys.Enter));
        }

        // A handler of the form run with the event's own arguments.
        static void Yun(AAzhongji f, string handler, EventArgs e)
        {
            // The sender passed is null. If the handler is renamed, GetMethod returns null and
            // Invoke throws NullReferenceException; an exception from the handler itself arrives
            // wrapped in TargetInvocationException.
            typeof(AAzhongji).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, e });
        }

        // Plate, 确定 (take the weight), 保存.
        static void Guobang(AAzhongji f, string chehao)
        {
            Chehao(f, chehao);
            K<Button>(f, "button4").PerformClick();
            K<Button>(f, "button5").PerformClick();
        }

        // A button of a prompt by its text.
        static Button Anniu(Control c, string text)
        {
            // Depth-first over the control tree: the first Button whose Text matches wins, and
            // null comes back when none does.
            foreach (Control z in c.Controls)
            {
                Button b = z as Button != null && z.Text == text ? (Button)z : Anniu(z, text);
                if (b != null) return b;
            }
            return null;
        }

        DataTable Jilu(string chehao)
        {
            // Ordered by serial, so Rows[0] is the lowest serial for the plate.
            return AccessHelper.ExecuteDataTable(main.SQL, "select * from chengzhong where chehao=@p0 order by liushuihao", chehao);
        }

        void Maozhong(string liushuihao, string chehao, double mao, DateTime shijian, string wancheng = "0")
        {
            // A pending gross: tare and net 0, and the same time used for maozhongshijian,
            // pizhongshijian and riqi. wancheng defaults to "0"; tests pass "2" for records
            // weighed tare first. Example: DateTime.Today.AddSeconds(80) gives today at 00:01:20.
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chengzhong(liushuihao,chehao,maozhong,pizhong,jingzhong,maozhongshijian,pizhongshijian,riqi,wancheng,maozhongsibang) values(@p0,@p1,@p2,0,0,@p3,@p3,@p3,@p4,'管理员')",
                liushuihao, chehao, mao, shijian.ToString("yyyy-MM-dd HH:mm:ss"), wancheng);
        }

        [Fact]
        public void Gross_then_tare_completes_the_record_with_its_net()
        {
            using (new Tanchuang())
            {
                // Gross 25360 saved in the gross window leaves one pending row (wancheng 0).
                Zhongliang("25360");
                Chuangkou("mz", f => Guobang(f, "A12345"));
                DataRow r = Jilu("A12345").Rows.Cast<DataRow>().Single();
                Assert.Equal("0", r["wancheng"].ToString());
                Assert.Equal(25360.0, Convert.ToDouble(r["maozhong"]));

                // Tare 15320 for the same plate completes that row instead of adding one: net
                // 25360 − 15320 = 10040.
                Zhongliang("15320");
                Chuangkou("pz", f => Guobang(f, "A12345"));
                r = Jilu("A12345").Rows.Cast<DataRow>().Single();
                Assert.Equal("1", r["wancheng"].ToString());
                Assert.Equal(15320.0, Convert.ToDouble(r["pizhong"]));
                Assert.Equal(10040.0, Convert.ToDouble(r["jingzhong"]));
            }
        }

        [Fact]
        public void Plate_entry_brings_up_the_pending_gross_of_that_plate()
        {
            // The serial has the window's own form, today's date plus a six-digit number, here
            // 000007.
            string liushuihao = DateTime.Now.ToString("yyyy-MM-dd") + " 000007";
            Maozhong(liushuihao, "B777", 30000, DateTime.Today.AddSeconds(80));
            using (new Tanchuang())
            {
                Chuangkou("pz", f =>
                {
                    Chehao(f, "B777");
                    // Typing the plate loads the pending record: its serial, its gross 30000 in
                    // textBox8, and button4 becomes usable.
                    Assert.Equal(liushuihao, K<Label>(f, "liushuihaol").Text);
                    Assert.Equal("30000", K<TextBox>(f, "textBox8").Text);
                    Assert.True(K<Button>(f, "button4").Enabled);
                });
            }
        }

        [Fact]
        public void Deduction_and_unit_price_give_the_real_weight_and_the_fee()
        {
            // Deduction added to the calculation and a unit price entered by hand (zhijiedanjia
            // 0).
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相加";
            main.qiyongdanjia = "1";
            main.zhijiedanjia = "0";
            Maozhong(DateTime.Now.ToString("yyyy-MM-dd") + " 000001", "C100", 25360, DateTime.Today.AddSeconds(80));
            using (new Tanchuang())
            {
                Zhongliang("15320");
                Chuangkou("pz", f =>
                {
                    Chehao(f, "C100");
                    // Deduction 40 and price 20: net 25360 − 15320 = 10040, real weight 10040 − 40
                    // = 10000, fee 10 t × 20 = 200.
                    K<TextBox>(f, "textBox5").Text = "40";
                    K<TextBox>(f, "textBox4").Text = "20";
                    K<Button>(f, "button4").PerformClick();
                    K<Button>(f, "button5").PerformClick();
                });
            }
            DataRow r = Jilu("C100").Rows.Cast<DataRow>().Single();
            Assert.Equal(10040.0, Convert.ToDouble(r["jingzhong"]));
            Assert.Equal(10000.0, Convert.ToDouble(r["shizhong"]));
            Assert.Equal(200.0, Convert.ToDouble(r["feiyong"]));
        }

        [Fact]
        public void Second_deduction_below_the_standard_keeps_the_first_deduction()
        {
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相加";
            main.qiyongkou2 = "1";
            // With a second deduction enabled and guobiao 3, the second deduction of 1 typed below
            // is under the standard.
            main.guobiao = 3;
            Maozhong(DateTime.Now.ToString("yyyy-MM-dd") + " 000001", "C200", 25360, DateTime.Today.AddSeconds(80));
            using (new Tanchuang())
            {
                Zhongliang("15320");
                Chuangkou("pz", f =>
                {
                    Chehao(f, "C200");
                    K<TextBox>(f, "textBox5").Text = "40";
                    K<TextBox>(f, "textBox2").Text = "1";
                    K<Button>(f, "button4").PerformClick();
                    K<Button>(f, "button5").PerformClick();
                });
            }
            DataRow r = Jilu("C200").Rows.Cast<DataRow>().Single();
            // The real weight stays 10040 − 40 = 10000, and the deduction actually applied stays
            // the first one, 40.
            Assert.Equal(10000.0, Convert.ToDouble(r["shizhong"]));
            Assert.Equal(40.0, Convert.ToDouble(r["shijikouliang"]));
        }

        [Fact]
        public void Deduction_that_is_no_number_is_reported_when_the_weight_is_taken()
        {
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相加";
            Maozhong(DateTime.Now.ToString("yyyy-MM-dd") + " 000001", "C210", 25360, DateTime.Today.AddSeconds(80));
            // The expected text comes from the runtime itself, so it matches whatever message
            // language the test machine uses.
            string cuo = Assert.Throws<FormatException>(() => double.Parse("4O")).Message;
            using (var t = new Tanchuang())
            {
                Zhongliang("15320");
                Chuangkou("pz", f =>
                {
                    Chehao(f, "C210");
                    // "4O" ends in the letter O, so parsing fails when button4 takes the weight,
                    // and the prompt ends with "|" plus the parse message.
                    K<TextBox>(f, "textBox5").Text = "4O";
                    K<Button>(f, "button4").PerformClick();
                });
                Assert.Contains(t.Xiaoxi, x => x.EndsWith("|" + cuo));
            }
        }

        [Fact]
        public void Freight_of_the_per_trip_fee_mode_is_charged_with_the_fee_box_left_empty()
        {
            main.qiyongyunfei = "1";
            // Freight enabled with dancinei 11; gross 30000 and tare 12000 below leave a net of
            // 18000 kg.
            main.dancinei = 11;
            Maozhong(DateTime.Now.ToString("yyyy-MM-dd") + " 000001", "C330", 30000, DateTime.Today.AddSeconds(80));
            using (new Tanchuang())
            {
                Zhongliang("12000");
                Chuangkou("pz", f =>
                {
                    Chehao(f, "C330");
                    K<Button>(f, "button4").PerformClick();
                    // Clearing textBox9 after the weight is taken checks that an empty fee box
                    // counts as no fee.
                    K<TextBox>(f, "textBox9").Text = "";
                    K<TextBox>(f, "textBox37").Text = "20";
                    // Calling the KeyUp handler as if a key had been typed recomputes the freight
                    // in textBox39.
                    Yun(f, "textBox37_KeyUp", new KeyEventArgs(Keys.D0));
                    // 18 t at 20 a tonne, less no fee
                    Assert.Equal("360", K<TextBox>(f, "textBox39").Text);
                });
            }
        }

        [Fact]
        public void Save_that_fails_on_a_weight_box_says_so_and_leaves_the_record_pending()
        {
            // qiyongyuanfa enabled; textBox6 is then given "10040kg", which cannot be parsed as a
            // number.
            main.qiyongyuanfa = "1";
            Maozhong(DateTime.Now.ToString("yyyy-MM-dd") + " 000001", "C220", 25360, DateTime.Today.AddSeconds(80));
            string cuo = Assert.Throws<FormatException>(() => double.Parse("10040kg")).Message;
            using (var t = new Tanchuang())
            {
                Zhongliang("15320");
                Chuangkou("pz", f =>
                {
                    Chehao(f, "C220");
                    K<TextBox>(f, "textBox6").Text = "10040kg";
                    K<Button>(f, "button4").PerformClick();
                    K<Button>(f, "button5").PerformClick();
                    // A failed save leaves 保存 enabled so the operator can correct the box and save
                    // again.
                    Assert.True(K<Button>(f, "button5").Enabled);
                });
                Assert.Contains(t.Xiaoxi, x => x.EndsWith("|" + cuo));
            }
            // The record remains pending (wancheng 0), so the failed save wrote no tare.
            Assert.Equal("0", Jilu("C220").Rows[0]["wancheng"].ToString());
        }

        [Fact]
        public void A_serial_counter_that_cannot_be_read_is_reported_on_saving()
        {
            // A null zuida cannot be read as a number; the expected text is the runtime's message
            // for int.Parse("").
            string geshi = Assert.Throws<FormatException>(() => int.Parse("")).Message;
            AccessHelper.ExecuteNonQuery(main.SQL, "update liushuihao set zuida=null");
            // Both serial rules are checked, each with its own plate so that the runs do not
            // interfere.
            foreach (string guize in new[] { "riqi", "dangri" })
            {
                main.liushuiguize = guize;
                using (var t = new Tanchuang())
                {
                    Zhongliang("25360");
                    Chuangkou("mz", f => Guobang(f, guize == "riqi" ? "D3" : "D4"));
                    Assert.Contains(t.Xiaoxi, x => x.EndsWith("|" + geshi));
                }
            }
        }

        [Fact]
        public void Serials_count_up_from_the_liushuihao_counter()
        {
            string jintian = DateTime.Now.ToString("yyyy-MM-dd");
            using (new Tanchuang())
            {
                Zhongliang("25360");
                Chuangkou("mz", f => Guobang(f, "D1"));
                Chuangkou("mz", f => Guobang(f, "D2"));
            }
            // With the counter at 0 the two grosses of the day get 000001 and 000002, and zuida
            // ends at 2.
            Assert.Equal(jintian + " 000001", Jilu("D1").Rows[0]["liushuihao"]);
            Assert.Equal(jintian + " 000002", Jilu("D2").Rows[0]["liushuihao"]);
            Assert.Equal(2, Convert.ToInt32(AccessHelper.ExecuteScalar(main.SQL, "select zuida from liushuihao")));
        }

        [Fact]
        public void Saved_weighing_fills_emp_and_prints_its_slip()
        {
            main.bangdangeshi = "不使用自定义磅单";
            main.morenbangdan = "WeighSlipReport2";
            string printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            int qian = Directory.Exists(printed) ? Directory.GetFiles(printed, "*.png").Length : 0;
            using (new Tanchuang())
            {
                Zhongliang("25360");
                Chuangkou("mz", f =>
                {
                    Guobang(f, "E500");
                    Yun(f, "button6_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // Waits up to 100 rounds of 100 ms, about 10 s, for a new PNG after the print
                    // click.
                    for (int i = 0; i < 100 && (!Directory.Exists(printed) || Directory.GetFiles(printed, "*.png").Length == qian); i++) Thread.Sleep(100);
                });
            }
            // The saved weighing is also copied to the emp table of the local database
            // (strDSNbendi), where the gross is stored as the string "25360".
            DataRow emp = AccessHelper.ExecuteDataTable(main.strDSNbendi, "select * from emp").Rows[0];
            Assert.Equal("E500", emp["chehao"]);
            Assert.Equal("25360", emp["maozhong"]);
            Assert.True(Directory.GetFiles(printed, "*.png").Length > qian);
        }

        [Fact]
        public void Camera_snapshots_of_the_gross_are_kept_under_the_records_serial()
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so that the camera stub can take that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process camera = Process.Start(new ProcessStartInfo("mono", "stubs/camera/bin/Debug/net48/Camera.exe " + port + " 320x240")
            {
                WorkingDirectory = ScaleTests.Root(),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            try
            {
                // The stub prints its line only after its HTTP listener has started, so reading
                // that line waits until it can answer.
                camera.StandardOutput.ReadLine();
                main.shipin = "1";
                main.lushu = "1";
                main.yingpanip = "127.0.0.1:" + port;
                main.tongdao1 = 1;
                main.tupianduanfile = linshi;
                main.maopiriqi = "11";
                using (new Tanchuang())
                {
                    Zhongliang("25360");
                    Chuangkou("mz", f => Guobang(f, "F600"));
                }
                string liushuihao = Jilu("F600").Rows[0]["liushuihao"].ToString();
                // Example: with serial "2024-01-02 000001" the gross snapshot of channel 1 is
                // linshi/zhuapai/2024-01-02/2024-01-02 000001mao1.JPG.
                string tu = Path.Combine(linshi, "zhuapai", DateTime.Now.ToString("yyyy-MM-dd"), liushuihao + "mao1.JPG");
                Assert.True(File.Exists(tu));
                // One tupian row for the one channel set through lushu "1".
                Assert.Equal(1, Convert.ToInt32(AccessHelper.ExecuteScalar(main.SQL, "select count(*) from tupian where liushuihao=@p0", liushuihao)));
            }
            finally
            {
                // Killed in finally so that the stub stops even when an assertion above fails.
                camera.Kill();
            }
        }

        [Fact]
        public void Saved_weighing_is_shown_on_the_LED_board()
        {
            using (var board = new DeviceTests.BoardsStandIn())
            {
                main.guigenamenei = "^";
                main.Ledneirong1 = Enumerable.Repeat("", 28).ToArray();
                main.Ledneirong1[0] = "11";
                main.Ledneirong1[1] = "2";
                main.Ledneirong1[3] = board.Led1;
                main.Ledneirong1[6] = "ch";
                main.Ledneirong1[7] = "zl";
                using (new Tanchuang())
                {
                    Zhongliang("25360");
                    Chuangkou("mz", f => Guobang(f, "G700"));
                }
                // Waits up to 50 rounds of 100 ms for the weight line, which follows the plate
                // line.
                for (int i = 0; i < 50 && !(File.Exists(board.Log) && File.ReadAllText(board.Log).Contains("1:25360kg")); i++) Thread.Sleep(100);
                string[] log = File.ReadAllLines(board.Log).Where(l => l.Contains(" led1 ")).Select(l => l.Substring(l.IndexOf(" led1 ") + 6)).ToArray();
                Assert.Contains("0:G700", log);
                Assert.Contains("1:25360kg", log);
            }
        }

        [Fact]
        public void ID_card_read_at_the_gross_registers_the_vehicle_and_brings_its_plate_back()
        {
            File.WriteAllLines(Path.Combine(linshi, "id.txt"), new[] { "name=张三", "address=北京市东城区某街1号", "id=110101198001020011" });
            Environment.SetEnvironmentVariable("JALBELIO_IDCARD", Path.Combine(linshi, "id.txt"));
            main.qiyongneidao = "33";
            using (new Tanchuang())
            {
                Zhongliang("25360");
                Chuangkou("mz", f =>
                {
                    K<Button>(f, "button24").PerformClick();
                    // button24 reads the card, and its number appears as the card number on the
                    // window.
                    Assert.Equal("110101198001020011", K<Label>(f, "lab_kaohao").Text);
                    Guobang(f, "H800");
                });
                DataTable che = AccessHelper.ExecuteDataTable(main.SQL, "select chehao,kahao from chechehao");
                // The table was emptied in the constructor, so saving with the card registers
                // exactly one vehicle, H800, under the card number.
                Assert.Equal("H800", che.Rows.Cast<DataRow>().Single()["chehao"]);
                Assert.Equal("110101198001020011", che.Rows[0]["kahao"]);
                Chuangkou("pz", f =>
                {
                    K<Button>(f, "button24").PerformClick();
                    // In the tare window the same card brings the registered plate back into the
                    // plate box.
                    Assert.Equal("H800", K<TextBox>(f, "textBox3").Text);
                });
            }
        }

        [Fact]
        public void ID_card_on_the_xinzhongxin_reader_brings_up_its_number_photo_and_plate()
        {
            // The 4×5 size makes it possible to tell the photo shown below from any default image:
            // its height of 5 must survive the copy.
            using (Bitmap photo = new Bitmap(4, 5)) photo.Save(Path.Combine(linshi, "photo.bmp"));
            File.WriteAllLines(Path.Combine(linshi, "id.txt"), new[] { "name=李四", "address=北京市东城区某街2号", "id=110101198001020022", "photo=photo.bmp" });
            Environment.SetEnvironmentVariable("JALBELIO_IDCARD", Path.Combine(linshi, "id.txt"));
            main.qiyongneidao = "44";
            // The vehicle is registered beforehand, so reading the card alone has to find plate
            // H900.
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into chechehao(name,chehao,kahao) values('H900','H900','110101198001020022')");
            using (new Tanchuang())
            {
                Chuangkou("pz", f =>
                {
                    K<Button>(f, "button24").PerformClick();
                    Assert.Equal("110101198001020022", K<Label>(f, "lab_kaohao").Text);
                    Assert.Equal(5, K<PictureBox>(f, "pictureBox2").Image.Height);
                    Assert.Equal("H900", K<TextBox>(f, "textBox3").Text);
                });
            }
        }

        [Fact]
        public void Without_indicator_data_the_window_closes_and_nothing_is_saved()
        {
            // A path inside the temp folder that does not exist, so the window gets no indicator
            // data.
            main.coms = Path.Combine(linshi, "nothing");
            using (var t = new Tanchuang())
            {
                Chuangkou("mz", f =>
                {
                    Guobang(f, "J1");
                    // The window has closed itself or is hidden before zuo returns.
                    Assert.True(f.IsDisposed || !f.Visible);
                });
                // The prompt points the operator to the communication settings (通讯设置).
                Assert.Contains(t.Xiaoxi, x => x.Contains("通讯设置"));
            }
            Assert.Equal(0, Jilu("J1").Rows.Count);
        }

        [Fact]
        public void Zero_or_unstable_weight_is_not_taken()
        {
            using (var t = new Tanchuang())
            {
                // A stable reading of 0 is refused with the "0 值为无效数值" prompt.
                Zhongliang("0");
                Chuangkou("mz", f => Guobang(f, "K1"));
                Assert.Contains(t.Xiaoxi, x => x.Contains("0 值为无效数值"));
                // 30000 is sent without waiting for stability; the loop only waits, at most 30 ×
                // 20 ms, until the reading is no longer "0", so the window opens while the reading
                // is still unstable.
                cheng.StandardInput.WriteLine("30000");
                cheng.StandardInput.Flush();
                for (int i = 0; i < 30 && main.getshuju() == "0"; i++) Thread.Sleep(20);
                Chuangkou("mz", f => Guobang(f, "K1"));
                Assert.Contains(t.Xiaoxi, x => x.Contains("重量不稳定"));
            }
            Assert.Equal(0, Jilu("K1").Rows.Count);
        }

        [Fact]
        public void Required_product_blocks_the_gross_save()
        {
            // With the product required, the first save without one is refused, and the prompt
            // names the product field by main.pinmingname.
            main.pinmingbixu = "1";
            using (var t = new Tanchuang())
            {
                Zhongliang("25360");
                Chuangkou("mz", f => Guobang(f, "L1"));
                Assert.Contains(t.Xiaoxi, x => x.Contains(main.pinmingname));
                Assert.Equal(0, Jilu("L1").Rows.Count);
                Chuangkou("mz", f =>
                {
                    Chehao(f, "L1");
                    // The second attempt fills the product and saves normally.
                    K<ComboBox>(f, "comboBox2").Text = "黄沙";
                    K<Button>(f, "button4").PerformClick();
                    K<Button>(f, "button5").PerformClick();
                });
            }
            Assert.Equal("黄沙", Jilu("L1").Rows[0]["pinming"]);
        }

        [Fact]
        public void Second_gross_of_a_plate_follows_the_repeat_rule()
        {
            string liushuihao = DateTime.Now.ToString("yyyy-MM-dd") + " 000009";
            Maozhong(liushuihao, "M1", 20000, DateTime.Today.AddSeconds(90));
            // Whenever the Chongfuguobang prompt appears, its 继续过磅 button is pressed.
            using (new Tanchuang().Dang<Chongfuguobang>(d => Anniu(d, "继续过磅").PerformClick()))
            {
                Zhongliang("25360");
                main.chongfu = "4";
                Chuangkou("mz", f => Guobang(f, "M1"));
                // Under chongfu "4" the second gross is not saved: only the prepared serial
                // exists.
                Assert.Equal(new[] { liushuihao }, Jilu("M1").Rows.Cast<DataRow>().Select(r => r["liushuihao"].ToString()));

                // Under chongfu "1" the new gross replaces the pending one, so a single row
                // remains, with a new serial and 25360.
                main.chongfu = "1";
                Chuangkou("mz", f => Guobang(f, "M1"));
            }
            DataRow neu = Jilu("M1").Rows.Cast<DataRow>().Single();
            Assert.NotEqual(liushuihao, neu["liushuihao"]);
            Assert.Equal(25360.0, Convert.ToDouble(neu["maozhong"]));
        }

        [Fact]
        public void Opening_the_window_clears_tare_first_records_older_than_the_keep_days()
        {
            // Keep time of 2 days; both records are pending tare-first records (wancheng "2"), one
            // 5 days old and one from now.
            main.qichushijian = 2;
            Maozhong("alt", "N1", 0, DateTime.Now.AddDays(-5), "2");
            Maozhong("neu", "N2", 0, DateTime.Now, "2");
            using (new Tanchuang())
            {
                // Just opening and closing the gross window is enough for the old record to be
                // removed.
                Chuangkou("mz", f => { });
            }
            Assert.Equal(0, Jilu("N1").Rows.Count);
            Assert.Equal(1, Jilu("N2").Rows.Count);
        }

        [Fact]
        public void Plate_and_names_with_an_apostrophe_are_stored_as_typed_through_gross_and_tare()
        {
            using (new Tanchuang())
            {
                Zhongliang("25360");
                Chuangkou("mz", f =>
                {
                    // Plate, product and unit all contain an apostrophe; they must come back from
                    // the table unchanged, and the tare must still find the gross.
                    Chehao(f, "京A'123");
                    K<ComboBox>(f, "comboBox2").Text = "O'Neil 砂";
                    K<Button>(f, "button4").PerformClick();
                    K<Button>(f, "button5").PerformClick();
                });
                Zhongliang("15320");
                Chuangkou("pz", f =>
                {
                    Chehao(f, "京A'123");
                    K<ComboBox>(f, "comboBox3").Text = "O'Neil 公司";
                    K<Button>(f, "button4").PerformClick();
                    K<Button>(f, "button5").PerformClick();
                });
            }
            DataRow r = Jilu("京A'123").Rows.Cast<DataRow>().Single();
            Assert.Equal("1", r["wancheng"].ToString());
            Assert.Equal("O'Neil 砂", r["pinming"]);
            Assert.Equal("O'Neil 公司", r["danwei"]);
            Assert.Equal(10040.0, Convert.ToDouble(r["jingzhong"]));
        }

        [Fact]
        public void Repeat_gross_of_a_plate_with_an_apostrophe_replaces_only_its_own_pending_gross()
        {
            string liushuihao = DateTime.Now.ToString("yyyy-MM-dd") + " 000009";
            // Two plates that differ only by the apostrophe, each with a pending gross.
            Maozhong(liushuihao, "京A'1", 20000, DateTime.Today.AddSeconds(90));
            Maozhong(DateTime.Now.ToString("yyyy-MM-dd") + " 000008", "京A1", 21000, DateTime.Today.AddSeconds(80));
            main.chongfu = "1";
            using (new Tanchuang().Dang<Chongfuguobang>(d => Anniu(d, "继续过磅").PerformClick()))
            {
                Zhongliang("25360");
                Chuangkou("mz", f => Guobang(f, "京A'1"));
            }
            DataRow neu = Jilu("京A'1").Rows.Cast<DataRow>().Single();
            Assert.NotEqual(liushuihao, neu["liushuihao"]);
            Assert.Equal(25360.0, Convert.ToDouble(neu["maozhong"]));
            // Replacing the gross of 京A'1 has to leave the record of 京A1 untouched.
            Assert.Equal(1, Jilu("京A1").Rows.Count);
        }

        [Fact]
        public void Tare_first_of_a_plate_with_an_apostrophe_waits_for_its_gross()
        {
            using (new Tanchuang())
            {
                Zhongliang("15320");
                // A tare with no pending gross for the plate starts a new record waiting for its
                // gross (wancheng "2").
                Chuangkou("pz", f => Guobang(f, "京B'7"));
            }
            DataRow r = Jilu("京B'7").Rows.Cast<DataRow>().Single();
            Assert.Equal("2", r["wancheng"].ToString());
            Assert.Equal(15320.0, Convert.ToDouble(r["pizhong"]));
        }

        [Fact]
        public void Fee_cap_of_a_spec_named_with_an_apostrophe_limits_the_fee()
        {
            main.qiyongdanjia = "1";
            main.zhijiedanjia = "0";
            main.fajianbaocun = "11";
            AccessHelper.ExecuteNonQuery(main.SQL, "delete from guige");
            // The spec named 5'号 carries the value 100 in jinchuleibie, which serves as its fee
            // cap.
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into guige(name,jinchuleibie) values(@p0,'100')", "5'号");
            Maozhong(DateTime.Now.ToString("yyyy-MM-dd") + " 000001", "C300", 25360, DateTime.Today.AddSeconds(80));
            // The cap prompt (Fengdingtishi) is closed whenever it appears.
            using (new Tanchuang().Dang<Fengdingtishi>(d => d.Close()))
            {
                Zhongliang("15320");
                Chuangkou("pz", f =>
                {
                    Chehao(f, "C300");
                    K<ComboBox>(f, "comboBox4").Text = "5'号";
                    K<TextBox>(f, "textBox4").Text = "20";
                    K<Button>(f, "button4").PerformClick();
                    K<Button>(f, "button5").PerformClick();
                });
            }
            // A net of 10040 kg at 20 a tonne comes to about 200, so the stored 100 is the cap of
            // spec 5'号.
            Assert.Equal(100.0, Convert.ToDouble(Jilu("C300").Rows[0]["feiyong"]));
        }
    }
}
