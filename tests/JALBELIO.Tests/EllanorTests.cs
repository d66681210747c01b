/*
 * Drives the Ellanor gross/tare form end to end through xUnit. The constructor logs in against the
 * SQL Server fixture, empties the weighing tables, zeroes the serial counters and starts the
 * scale.py indicator process, whose first output line becomes main.coms. Each test builds the form
 * from the main window's private chuangtiliebiao list (Caidan) and runs its steps inside the
 * form's Shown handler (Xianshi). It reads private fields and calls event handlers by reflection
 * (K, Dian), feeds weights through Bang and answers modal dialogs from a timer (Huida). Failures
 * inside the form are kept in cuowu and rethrown from Dispose. The tests then check the saved rows
 * in chengzhong and the related tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The gross/tare weighing window (Ellanor), opened as the main window's menu opens it, after a
    /// login, against the SQL Server stand-in and the indicator stand-in on a pseudo-terminal.
    /// </summary>
    public class EllanorTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        /// <summary>
        /// The instance that the login at construction left in Form1denglu.main. Tests set its
        /// settings fields directly before opening a form, and the form is expected to read them
        /// from there.
        /// </summary>
        readonly Form2main main;
        readonly Process scale;
        /// <summary>
        /// Set by Xianshi when a form action throws, including failed assertions inside it. Only
        /// the last exception is kept, and it reaches xUnit when Dispose rethrows it.
        /// </summary>
        Exception cuowu;

        public EllanorTests(SqlServerFixture sql)
        {
            // Cleared before logging in so that the value read back after denglu cannot be an
            // instance left over from before this constructor ran.
            Form1denglu.main = null;
            var denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            // the M1 card's sector and the key of its number (key A stays the factory key of the first rows)
            Form2main.Zhixing(denglu.SQL, "update jinchuhuo set shanqu=3,M1miyao=@p0", "12345678");
            // Logs in as 管理员 with an empty password. If this returns false, construction fails,
            // and so does every test in the class.
            Assert.True(denglu.denglu("管理员", ""));
            main = Form1denglu.main;
            // Every test starts with these five tables empty. That lets Jilu expect exactly one
            // row per plate and lets counts of zero mean nothing was saved.
            foreach (string biao in new[] { "chengzhong", "chechehao", "yucunkuan", "Danwei", "tupian" })
            {
                AccessHelper.ExecuteNonQuery(main.SQL, "delete from " + biao);
            }
            // With zuida back at 0, the first saved weighing of a test gets serial 000001, which
            // several tests assert.
            AccessHelper.ExecuteNonQuery(main.SQL, "update liushuihao set zuida=0,zuidashi=0,yucunliushui=0");
            // The indicator process starts reading 0 kg from the repository root. Its standard
            // input takes new weights (see Bang), and its standard output announces the port.
            scale = Process.Start(new ProcessStartInfo("python3", "stubs/scale/scale.py --weight 0")
            {
                WorkingDirectory = ScaleTests.Root(),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            // ReadLine blocks until the process prints its first line, so the form never opens
            // before the port name is known.
            main.coms = scale.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // The indicator process is killed before any stored failure is rethrown, so a failing
            // test does not leave it running.
            scale.Kill();
            if (cuowu != null) throw cuowu;
        }

        // The indicator shows this weight (kg) once it has settled.
        void Bang(double kg)
        {
            // The weight goes over as kg.ToString(), for example "25360", and the wait below
            // compares against that same text.
            scale.StandardInput.WriteLine(kg.ToString());
            scale.StandardInput.Flush();
            // Polls every 100 ms, at most 50 times (about 5 s), until getshuju returns exactly
            // that text and wendingd1 reports a settled reading. The comparison is on strings, so
            // 25360 must come back as "25360". If time runs out, the assertion below fails.
            for (int i = 0; i < 50 && !(main.getshuju() == kg.ToString() && main.wendingd1); i++) Thread.Sleep(100);
            Assert.True(main.wendingd1);
        }

        // The form as the main window's 窗口 menu makes it.
        static Ellanor Caidan(string wenzi)
        {
            // Reads the private static chuangtiliebiao array of (caption, factory) pairs. Single
            // throws unless exactly one entry has the caption. Calling its factory builds a fresh
            // form on each call, so every Xianshi gets a new instance.
            var liebiao = ((string wenzi, Func<Form> jianli)[])typeof(Form2main).GetField("chuangtiliebiao", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return (Ellanor)liebiao.Single(x => x.wenzi == wenzi).jianli();
        }

        // Shows the form and runs zuo on it once it is up, then closes it.
        void Xianshi(Ellanor f, Action<Ellanor> zuo)
        {
            // The action runs on the UI thread inside ShowDialog's message loop. Huida's timers
            // tick only when a loop pumps, which happens when a handler opens its own modal
            // dialog. That is why Huida is always armed before the call that opens the dialog.
            f.Shown += (s, e) =>
            {
                try { zuo(f); }
                catch (Exception ex) { cuowu = ex; }
                // Closes the form whether or not the action threw, which ends ShowDialog so
                // Xianshi returns and the test can go on to its database checks.
                f.Close();
            };
            f.ShowDialog();
        }

        /// <summary>
        /// Looks the field up on the form's concrete type, public or not. A wrong name makes
        /// GetField return null and the call throw, and a wrong T fails the cast.
        /// </summary>
        static T K<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
        }

        static void Dian(Form f, string handler, EventArgs e = null)
        {
            // Calls the handler with a null sender and, when no arguments are given,
            // EventArgs.Empty. Anything the handler throws comes back wrapped in a
            // TargetInvocationException.
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(f, new object[] { null, e ?? EventArgs.Empty });
        }

        // Answers the next dialog of type T with its button of that caption.
        static void Huida<T>(string anniu, Action<T> xian = null) where T : Form
        {
            // Narrows the predicate overload to the dialog type T and casts before handing the
            // form to xian.
            Huida(f => f is T, anniu, f => xian?.Invoke((T)f));
        }

        // Answers the next dialog that shi picks (a message box: its type MessageBoxForm) with its
        // button of that caption.
        static void Huida(Func<Form, bool> shi, string anniu, Action<Form> xian = null)
        {
            // A WinForms timer, so each tick runs on the UI thread every 100 ms. It stops only
            // after a matching form has been found, so one call answers one dialog.
            var shizhong = new System.Windows.Forms.Timer { Interval = 100 };
            shizhong.Tick += (s, e) =>
            {
                // OpenForms also holds the main window and the Ellanor form itself, so the
                // predicate must pick the dialog alone, by type or type name.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(shi);
                if (f != null)
                {
                    shizhong.Stop();
                    // Runs before the click, so a caller can set options on the dialog first. The
                    // style test uses this to tick a choice before 保存.
                    xian?.Invoke(f);
                    // First throws if no button carries that exact caption. Anniu also searches
                    // nested containers, so buttons inside panels are found.
                    Anniu(f).First(b => b.Text == anniu).PerformClick();
                }
            };
            shizhong.Start();
        }

        /// <summary>
        /// Depth-first walk of the whole control tree: each control that is a Button is yielded,
        /// then its children are searched in turn.
        /// </summary>
        static IEnumerable<Button> Anniu(Control c)
        {
            foreach (Control x in c.Controls)
            {
                if (x is Button) yield return (Button)x;
                foreach (Button b in Anniu(x)) yield return b;
            }
        }

        // Types the plate as the operator does: the plate box's key-up looks the vehicle up.
        static void Chehao(Ellanor f, string chehao)
        {
            // The plate goes into textBox3 first, because the key-up handler reads the box's text
            // rather than the key.
            K<TextBox>(f, "textBox3").Text = chehao;
            // Keys.D5 only stands for some key being released; the lookup depends on the text
            // already set above.
            Dian(f, "textBox3_KeyUp", new KeyEventArgs(Keys.D5));
        }

        // 确定 (takes the weight), then 保存.
        void Chengzhong(Ellanor f, double kg)
        {
            // Bang comes first so that 确定 takes a settled weight equal to kg.
            Bang(kg);
            Dian(f, "button4_Click");
            Dian(f, "button5_Click");
        }

        DataRow Jilu(string chehao)
        {
            // Asserting exactly one row also proves that a second pass on the same plate updated
            // the record instead of adding one.
            DataTable dt = AccessHelper.ExecuteDataTable(main.SQL, "select * from chengzhong where chehao=@p0", chehao);
            Assert.Equal(1, dt.Rows.Count);
            return dt.Rows[0];
        }

        [Fact]
        public void Gross_then_tare_completes_the_record_and_prints_its_slip()
        {
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "A12345");
                Chengzhong(f, 25360);
            });
            DataRow r = Jilu("A12345");
            // After the gross pass alone, the record is saved with wancheng "0".
            Assert.Equal("0", r["wancheng"]);
            Assert.Equal(25360.0, r["maozhong"]);
            string dayin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            // Lists the files already in the printed folder, or none if it does not exist yet, so
            // that only the slip from this pass is counted afterwards.
            string[] qian = Directory.Exists(dayin) ? Directory.GetFiles(dayin) : new string[0];

            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "A12345");
                // The tare form loads the open record by plate and shows its gross of 25360 in
                // label21.
                Assert.Equal("25360", K<Label>(f, "label21").Text);
                Chengzhong(f, 12000);
                Dian(f, "button6_Click");
                // button6_Click prints. The loop waits up to about 10 s, 100 ms at a time, for a
                // new file to appear.
                for (int i = 0; i < 100 && (!Directory.Exists(dayin) || Directory.GetFiles(dayin).Length == qian.Length); i++) Thread.Sleep(100);
            });
            r = Jilu("A12345");
            Assert.Equal("1", r["wancheng"]);
            Assert.Equal(12000.0, r["pizhong"]);
            // Net 25360 − 12000 = 13360 kg.
            Assert.Equal(13360.0, r["jingzhong"]);
            // Serial is today's date, a space, and 000001, since the constructor zeroed zuida and
            // this is the only saved record.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd ") + "000001", r["liushuihao"]);
            // The single row of emp holds the net as text, "13360".
            Assert.Equal("13360", AccessHelper.ExecuteScalar(main.SQL, "select jingzhong from emp"));
            // Exactly one file is new compared with the earlier listing.
            Assert.Single(Directory.GetFiles(dayin).Except(qian));
        }
        [Fact]
        public void Tare_pass_deducts_a_percentage_and_charges_price_and_freight_per_tonne_of_the_rest()
        {
            main.qiyonglingkou = "1";
            main.qiyongyunfei = "1";
            main.baoliuweishu = "0";
            main.qiyongdanjia = "1";
            main.zhijiedanjia = "0";
            // Settings for this test: deduction, freight and unit price on, no decimals kept, and
            // no direct price.
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "B22222");
                Chengzhong(f, 30000);
            });
            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "B22222");
                // textBox4 is the price 50, textBox5 the deduction 2, and textBox37 the freight
                // 20, all typed before 确定 works the pass out.
                K<TextBox>(f, "textBox4").Text = "50";
                K<TextBox>(f, "textBox5").Text = "2";
                K<TextBox>(f, "textBox37").Text = "20";
                Bang(12000);
                Dian(f, "button4_Click");
                // Trace: net 30000 − 12000 = 18000; 2 % of it is 360, leaving 17640 in label38.
                Assert.Equal("18000", K<Label>(f, "label23").Text);
                Assert.Equal("17640", K<Label>(f, "label38").Text);
                // Fee: 17640 kg is 17.64 t × 50 = 882. Freight: 17.64 t × 20 = 352.80, shown with
                // two decimals although baoliuweishu is 0.
                Assert.Equal("882", K<TextBox>(f, "textBox9").Text);
                Assert.Equal("352.80", K<TextBox>(f, "textBox48").Text);
                Dian(f, "button5_Click");
            });
            DataRow r = Jilu("B22222");
            Assert.Equal(18000.0, r["jingzhong"]);
            Assert.Equal(360.0, Convert.ToDouble(r["shijikouliang"]));
            Assert.Equal(17640.0, r["shizhong"]);
            Assert.Equal(50.0, Convert.ToDouble(r["danjia"]));
            Assert.Equal(882.0, Convert.ToDouble(r["feiyong"]));
            // The freight price and both freight amounts are saved as 20, 352.8 and 352.8.
            Assert.Equal(new[] { 20.0, 352.8, 352.8 }, new[] { "yunfeidanjia", "yingjieyunfei", "yunfeijine" }.Select(c => Convert.ToDouble(r[c])));
        }
        [Fact]
        public void Freight_of_the_per_trip_fee_mode_is_charged_with_the_fee_box_left_empty()
        {
            main.qiyongyunfei = "1";
            // Freight mode as set by dancinei 11, with freight enabled by qiyongyunfei.
            main.dancinei = 11;
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "B33333");
                Chengzhong(f, 30000);
            });
            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "B33333");
                Bang(12000);
                Dian(f, "button4_Click");
                // The fee box is emptied after 确定, so the freight total has to be worked out with
                // no fee present.
                K<TextBox>(f, "textBox9").Text = "";
                K<TextBox>(f, "textBox37").Text = "20";
                // 18 t at 20 a tonne, less no fee
                Assert.Equal("360", K<TextBox>(f, "textBox39").Text);
            });
        }
        [Fact]
        public void Daily_rule_numbers_each_days_weighings_from_one_beside_the_running_serial()
        {
            // Under dangri, zidingliushui counts weighings from 0001 each day. liushuihao keeps
            // counting on from zuida, here set to 41.
            main.liushuiguize = "dangri";
            AccessHelper.ExecuteNonQuery(main.SQL, "update liushuihao set zuida=41");
            string jintian = DateTime.Now.ToString("yyyy-MM-dd");
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "C33333");
                Chengzhong(f, 20000);
                // button7_Click runs on the same form between the two plates, and the second
                // record is made without reopening the form.
                Dian(f, "button7_Click");
                Chehao(f, "D44444");
                Chengzhong(f, 21000);
            });
            DataRow c = Jilu("C33333"), d = Jilu("D44444");
            // Running serials go on from 41 to 42 and 43, while the daily numbers start at 0001
            // and 0002.
            Assert.Equal(jintian + " 000042", c["liushuihao"]);
            Assert.Equal(jintian + " 0001", c["zidingliushui"]);
            Assert.Equal(jintian + " 000043", d["liushuihao"]);
            Assert.Equal(jintian + " 0002", d["zidingliushui"]);
            DataRow l = AccessHelper.ExecuteDataTable(main.SQL, "select zuida,pingzhengbianhao,xitongshijian from liushuihao").Rows[0];
            // Afterwards the counter row holds zuida 43, pingzhengbianhao 2 and today's date in
            // xitongshijian.
            Assert.Equal(new object[] { "43", "2", jintian }, new object[] { l[0].ToString(), l[1].ToString(), l[2].ToString() });
        }
        [Fact]
        public void An_empty_count_box_deducts_nothing_from_a_typed_net()
        {
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相乘";
            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                // Weights are typed straight into the boxes without the indicator; the labels are
                // expected to update from the text alone.
                K<TextBox>(f, "textBox8").Text = "30000";
                K<TextBox>(f, "textBox1").Text = "12000";
                Assert.Equal("18000", K<Label>(f, "label23").Text);
                // Under 相乘 with the count box empty, label38 equals the net, 18000, because
                // nothing is deducted.
                Assert.Equal("18000", K<Label>(f, "label38").Text);
            });
        }

        [Fact]
        public void Save_that_fails_on_a_weight_box_says_so_and_leaves_the_record_pending()
        {
            main.qiyongyuanfa = "1";
            // The message is taken from the runtime's own parse of the same text, so the assertion
            // holds whatever the message language.
            string cuo = Assert.Throws<FormatException>(() => double.Parse("10040kg")).Message;
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "F77777");
                Chengzhong(f, 25360);
            });
            // Tanchuang collects the messages shown while it is alive; each message ends with "|"
            // and its text.
            using (var t = new Tanchuang())
            {
                Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
                {
                    Chehao(f, "F77777");
                    Bang(15320);
                    Dian(f, "button4_Click");
                    // The weight box gets text that cannot be parsed as a number after 确定, so the
                    // save that follows fails on it.
                    K<TextBox>(f, "textBox6").Text = "10040kg";
                    Dian(f, "button5_Click");
                });
                Assert.Contains(t.Xiaoxi, x => x.EndsWith("|" + cuo));
            }
            // The failed save leaves the gross record open, with wancheng still "0".
            Assert.Equal("0", Jilu("F77777")["wancheng"]);
        }

        [Fact]
        public void A_serial_counter_that_cannot_be_read_is_reported_on_saving()
        {
            // The expected message is the runtime's own text for parsing an empty string as an
            // int.
            string geshi = Assert.Throws<FormatException>(() => int.Parse("")).Message;
            // With zuida null, the counter cannot be read on saving.
            AccessHelper.ExecuteNonQuery(main.SQL, "update liushuihao set zuida=null");
            // Both serial rules are tried, each with its own plate, and each must report the same
            // parse message.
            foreach (string guize in new[] { "riqi", "dangri" })
            {
                main.liushuiguize = guize;
                using (var t = new Tanchuang())
                {
                    Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
                    {
                        Chehao(f, guize == "riqi" ? "E55555" : "E66666");
                        Chengzhong(f, 20000);
                    });
                    Assert.Contains(t.Xiaoxi, x => x.EndsWith("|" + geshi));
                }
            }
        }
        [Fact]
        public void Gross_pass_snaps_the_cameras_and_keeps_the_pictures_under_the_saved_serial()
        {
            // Binding to port 0 makes the system pick a free port. The listener is stopped at once
            // so the camera process can bind it.
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process camera = Process.Start(new ProcessStartInfo("mono", "stubs/camera/bin/Debug/net48/Camera.exe " + port + " 640x480")
            {
                WorkingDirectory = ScaleTests.Root(),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string dir = Path.Combine(Path.GetTempPath(), "el-tupian" + Guid.NewGuid().ToString("N"));
            try
            {
                // Waits for the camera process's first output line before pointing the form at it.
                camera.StandardOutput.ReadLine();
                main.shipin = "1";
                main.lushu = "2";
                // Two channels, 1 and 2, on the loopback address at the chosen port, with pictures
                // kept under a fresh temporary folder.
                main.yingpanip = "127.0.0.1:" + port;
                main.tongdao1 = 1;
                main.tongdao2 = 2;
                main.tupianduanfile = dir;
                main.maopiriqi = "11";
                string serial = DateTime.Now.ToString("yyyy-MM-dd ") + "000001";
                Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
                {
                    Chehao(f, "E55555");
                    Chengzhong(f, 26000);
                    // The serial shown in liushuihaol after saving is the one that names the
                    // pictures.
                    Assert.Equal(serial, K<Label>(f, "liushuihaol").Text);
                });
                string zhuapai = Path.Combine(dir, "zhuapai", DateTime.Now.ToString("yyyy-MM-dd"));
                // One picture per channel is stored under zhuapai and today's date, named after
                // the serial with mao1.JPG and mao2.JPG.
                Assert.Equal(new[] { serial + "mao1.JPG", serial + "mao2.JPG" }, Directory.GetFiles(zhuapai).Select(Path.GetFileName).OrderBy(x => x));
                // A single tupian row is linked to that serial.
                Assert.Equal(1, Convert.ToInt32(AccessHelper.ExecuteScalar(main.SQL, "select count(*) from tupian where liushuihao=@p0", serial)));
            }
            finally
            {
                camera.Kill();
                // The temporary folder is removed even if an assertion failed.
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
        [Fact]
        public void Completed_weighing_is_shown_and_spoken_on_the_LED_host()
        {
            using (var board = new DeviceTests.BoardsStandIn())
            {
                // The setting joins fields with '^', and the board's LED address is the fourth
                // field.
                main.guigenamenei = "11^2^0^" + board.Led1;
                string[] led = main.guigenamenei.Split('^');
                // Copies the four split fields into Ledneirong1 and then sets entries 6, 7 and 10,
                // so that array must already hold at least 11 entries.
                Array.Copy(led, main.Ledneirong1, led.Length);
                main.Ledneirong1[6] = "ch";
                main.Ledneirong1[7] = "jz";
                main.Ledneirong1[10] = "1";
                Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
                {
                    Chehao(f, "F66666");
                    Chengzhong(f, 25000);
                });
                Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
                {
                    Chehao(f, "F66666");
                    Chengzhong(f, 12000);
                });
                string[] log = null;
                // Waits up to about 5 s for at least six log lines, rereading the file on each
                // try.
                for (int i = 0; i < 50 && (log = File.Exists(board.Log) ? File.ReadAllLines(board.Log) : new string[0]).Length < 6; i++) Thread.Sleep(100);
                // Each line is cut to start at "led1", dropping whatever prefix comes before "
                // led1 ".
                log = log.Select(l => l.Substring(l.IndexOf(" led1 ") + 1)).ToArray();
                // the gross pass shows the plate, the tare pass the plate and the net; each is spoken
                Assert.Equal(new[] { "led1 0:F66666", "led1 1: ", "led1 V:[s4]车号F六六六六六" }, log.Take(3));
                Assert.Equal(new[] { "led1 0:F66666", "led1 1:净重13000kg" }, log.Skip(3).Take(2));
                // Net 25000 − 12000 = 13000. The tare pass's spoken line begins with plate, gross,
                // tare and net in that order.
                Assert.StartsWith("led1 V:[s4]车号F六六六六六[s3]毛重25000kg皮重12000kg净重13000kg", log[5]);
            }
        }
        [Fact]
        public void Swiped_vehicle_card_fills_the_plate_and_its_number_goes_into_the_record()
        {
            string file = Path.Combine(Path.GetTempPath(), "el-m1-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "uid 1A2B3C4D\n");
            // Points the card reader at this file, which holds only the card's uid until it is
            // written below.
            Environment.SetEnvironmentVariable("JALBELIO_M1CARD", file);
            try
            {
                // the card as it is issued: sector 3, key A, the number encrypted with M1miyao
                mycard ka = new mycard();
                ka.Connect();
                ka.SeekCard();
                ka.Auth("FFFFFFFFFFFF", 3);
                // The payload is sealed with jiamishuju under 12345678, the same key the
                // constructor stored as M1miyao, and written to block 12.
                ka.WriteData(ka.jiamishuju("12345678", "AA" + "123456789012345678" + "000000000000"), 12);
                ka.Disconnect();
                // The vehicle table links card number 123456789012345678 to plate G77777, which is
                // how the swipe finds the plate.
                AccessHelper.ExecuteNonQuery(main.SQL, "insert into chechehao(name,chehao,kahao) values('G77777','G77777','123456789012345678')");
                main.qiyongneidao = "22";
                Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
                {
                    // button23_Click reads the card and is expected to fill textBox3 with the
                    // linked plate.
                    Dian(f, "button23_Click");
                    Assert.Equal("G77777", K<TextBox>(f, "textBox3").Text);
                    Chengzhong(f, 28000);
                });
                Assert.Equal("123456789012345678", Jilu("G77777")["kahao"]);
            }
            finally
            {
                // Clears the variable and deletes the card file even if the test failed, so later
                // tests do not see this card.
                Environment.SetEnvironmentVariable("JALBELIO_M1CARD", null);
                File.Delete(file);
            }
        }
        [Fact]
        public void Fee_of_a_prepaid_customer_comes_off_the_running_deposit()
        {
            main.qiyongdanjia = "1";
            main.zhijiedanjia = "0";
            main.qiyongyucunkuan = "1";
            // Company 甲公司 starts with a deposit of 1000 and the status 正在执行.
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into yucunkuan(danwei,yukuan,yudun,bencicunkuan,biaozhi,yucunliushui) values('甲公司',1000,0,1000,'正在执行','0000001')");
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "H88888");
                Chengzhong(f, 22000);
            });
            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "H88888");
                K<ComboBox>(f, "comboBox3").Text = "甲公司";
                K<TextBox>(f, "textBox4").Text = "50";
                // Trace: net 22000 − 12000 = 10000 kg = 10 t × 50 = 500, and the deposit falls
                // from 1000 to 500.
                Chengzhong(f, 12000);
                Assert.Equal("余额:500", K<Label>(f, "label37").Text);
            });
            Assert.Equal(500.0, AccessHelper.ExecuteScalar(main.SQL, "select yukuan from yucunkuan where danwei='甲公司'"));
            DataRow r = Jilu("H88888");
            Assert.Equal(500.0, Convert.ToDouble(r["feiyong"]));
            // shuifenkouzhong also ends up holding 500.
            Assert.Equal(500.0, Convert.ToDouble(r["shuifenkouzhong"]));
        }
        [Fact]
        public void Prestored_tare_is_looked_up_by_plate_and_completes_the_gross_pass_at_once()
        {
            main.yunxuyucun = "1";
            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "J99999");
                Assert.True(K<CheckBox>(f, "checkBox1").Visible);
                // Ticking checkBox1 makes the pass store a tare for the plate instead of weighing
                // a record.
                K<CheckBox>(f, "checkBox1").Checked = true;
                // Both answers are armed before the weighing; each timer waits for its own dialog,
                // yucuntishi first and then a message box.
                Huida<yucuntishi>("确定");
                Huida(x => x.GetType().Name == "MessageBoxForm", "OK");
                Bang(11000);
                Dian(f, "button4_Click");
                Dian(f, "button5_Click");
            });
            DataRow che = AccessHelper.ExecuteDataTable(main.SQL, "select pizhong,liushuihao from chechehao where chehao='J99999'").Rows[0];
            Assert.Equal(11000.0, che["pizhong"]);
            // The stored tare gets its own serial: the date as yy-MM-dd, 预存, a space and 00001.
            Assert.Equal(DateTime.Now.ToString("yy-MM-dd") + "预存 00001", che["liushuihao"]);
            // The stored tare makes no chengzhong row.
            Assert.Equal(0, Convert.ToInt32(AccessHelper.ExecuteScalar(main.SQL, "select count(*) from chengzhong")));

            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "J99999");
                // The gross pass fills textBox1 with the stored tare of the plate.
                Assert.Equal("11000", K<TextBox>(f, "textBox1").Text);
                Chengzhong(f, 31000);
            });
            DataRow r = Jilu("J99999");
            Assert.Equal("1", r["wancheng"]);
            // One gross pass completes the record: 31000 − 11000 = 20000.
            Assert.Equal(new object[] { 31000.0, 11000.0, 20000.0 }, new[] { r["maozhong"], r["pizhong"], r["jingzhong"] });
        }
        [Fact]
        public void Style_settings_from_the_form_menu_are_stored_and_applied_to_the_form()
        {
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Assert.True(K<Button>(f, "button8").Visible);
                // xian ticks the option whose text starts with 隐藏 before 保存 is clicked.
                Huida<Fenggeshezhi>("保存", d => d.xuanxiang.Single(x => x.Text.StartsWith("隐藏")).Checked = true);
                // Opens the style dialog from the form menu; Huida answers it while it is modal.
                Dian(f, "toolStripMenuItem2_Click");
                Assert.False(K<Button>(f, "button8").Visible);
            });
            Assert.Equal("1", main.qiehuan);
            // The choice is kept both on the main window and in the Gongsi table.
            Assert.Equal("1", AccessHelper.ExecuteScalar(main.SQL, "select qiehuan from Gongsi"));
        }
        [Fact]
        public void Repeat_gross_under_the_replace_rule_rewrites_the_open_record_and_keeps_its_serial()
        {
            // Rule 3 for a repeat gross on a plate that still has an open record.
            main.chongfu = "3";
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "K10101");
                Chengzhong(f, 25000);
            });
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "K10101");
                // Both dialogs of the repeat are answered in order: first 继续过磅, then Yes.
                Huida<Chongfuguobang>("继续过磅");
                Huida(x => x.GetType().Name == "MessageBoxForm", "Yes");
                Chengzhong(f, 26000);
            });
            DataRow r = Jilu("K10101");
            Assert.Equal(26000.0, r["maozhong"]);
            // The open record is rewritten in place: its gross becomes 26000, its serial is still
            // 000001 and it stays pending, since Jilu finds one row.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd ") + "000001", r["liushuihao"]);
            Assert.Equal("0", r["wancheng"]);
        }

        [Fact]
        public void Indicator_without_communication_closes_the_form_without_weighing()
        {
            // With no port name the form has no indicator to read.
            main.coms = "";
            Ellanor form = Caidan("毛重过磅 (Ellanor)");
            Xianshi(form, f =>
            {
                Chehao(f, "L20202");
                // The message box that appears when there is no indicator is answered with OK.
                Huida(x => x.GetType().Name == "MessageBoxForm", "OK");
                Dian(f, "button4_Click");
                // After the message the form is closed or hidden, nothing is taken into label21
                // and no row is saved.
                Assert.True(f.IsDisposed || !f.Visible);
                Assert.Equal("", K<Label>(f, "label21").Text);
            });
            Assert.Equal(0, Convert.ToInt32(AccessHelper.ExecuteScalar(main.SQL, "select count(*) from chengzhong")));
        }
        [Fact]
        public void Tare_first_waits_for_the_gross_which_completes_it()
        {
            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "M30303");
                Chengzhong(f, 9000);
            });
            // A tare-only record waits for its gross with wancheng "2".
            Assert.Equal("2", Jilu("M30303")["wancheng"]);
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "M30303");
                // The gross form shows the waiting tare of 9000 in label22 and completes the
                // record: 24000 − 9000 = 15000.
                Assert.Equal("9000", K<Label>(f, "label22").Text);
                Chengzhong(f, 24000);
            });
            DataRow r = Jilu("M30303");
            Assert.Equal("1", r["wancheng"]);
            Assert.Equal(new object[] { 24000.0, 9000.0, 15000.0 }, new[] { r["maozhong"], r["pizhong"], r["jingzhong"] });
        }
        [Fact]
        public void Plate_and_names_with_an_apostrophe_are_stored_as_typed_through_gross_and_tare()
        {
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                // The apostrophes in the plate and names must reach the database unchanged and
                // match again on the tare pass.
                Chehao(f, "京A'123");
                K<ComboBox>(f, "comboBox2").Text = "O'Neil 砂";
                Chengzhong(f, 25360);
            });
            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "京A'123");
                K<ComboBox>(f, "comboBox3").Text = "O'Neil 公司";
                Chengzhong(f, 15320);
            });
            DataRow r = Jilu("京A'123");
            Assert.Equal("1", r["wancheng"]);
            Assert.Equal("O'Neil 砂", r["pinming"]);
            Assert.Equal("O'Neil 公司", r["danwei"]);
            // Net 25360 − 15320 = 10040.
            Assert.Equal(10040.0, r["jingzhong"]);
        }
        [Fact]
        public void Opening_the_form_drops_tare_records_left_open_longer_than_the_set_days()
        {
            // Tare records open longer than 3 days are dropped when the form opens.
            main.qichushijian = 3;
            foreach (var (chehao, tian) in new[] { ("N1", -5), ("N2", -1) })
            {
                // N1 is 5 days old and N2 one day old. The same time goes into both pizhongshijian
                // and riqi.
                AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chengzhong(liushuihao,chehao,pizhong,pizhongshijian,riqi,wancheng) values(@p0,@p1,9000,@p2,@p2,'2')",
                    chehao, chehao, DateTime.Now.AddDays(tian));
            }
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f => { });
            // Only N2, at one day, is left after opening the form.
            Assert.Equal(new[] { "N2" }, AccessHelper.ExecuteDataTable(main.SQL, "select chehao from chengzhong").Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            // where the fee is charged on the whole weight, such records are closed instead
            main.qiyongdanjia = "1";
            main.zongzhongshoufei = "1";
            // With qichushijian 0, even N2 counts as over the limit, and under these fee settings
            // it is closed as complete rather than deleted.
            main.qichushijian = 0;
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f => { });
            Assert.Equal("1", Jilu("N2")["wancheng"]);
        }
        [Fact]
        public void Weighing_again_within_the_set_minutes_is_saved_only_when_confirmed()
        {
            // A new weighing within 30 minutes of the last one on the same plate asks for
            // confirmation.
            main.xianzhishijian = 30;
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f => { Chehao(f, "P40404"); Chengzhong(f, 25000); });
            Xianshi(Caidan("皮重过磅 (Ellanor)"), f => { Chehao(f, "P40404"); Chengzhong(f, 10000); });
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "P40404");
                // Answering 取消 leaves the record unsaved and 保存 enabled; the second answer, 继续保存,
                // lets the save go through.
                Huida<Tishixianzhishijian>("取消");
                Chengzhong(f, 26000);
                Assert.True(K<Button>(f, "button5").Enabled);
                Huida<Tishixianzhishijian>("继续保存");
                Dian(f, "button5_Click");
            });
            DataTable dt = AccessHelper.ExecuteDataTable(main.SQL, "select maozhong,wancheng from chengzhong where chehao='P40404' order by ID");
            // Two rows result: the completed first record and the new gross of 26000, still
            // pending.
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(26000.0, dt.Rows[1]["maozhong"]);
            Assert.Equal("0", dt.Rows[1]["wancheng"]);
        }
        [Fact]
        public void Gross_over_the_vehicles_limit_is_dropped_or_saved_at_the_limit_as_answered()
        {
            main.qiyongchaoxian = "1";
            main.chaoxianbaocun = "3";
            // Limit of 49 for this plate, saved as 49000 kg when the over-limit gross is kept.
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into chaoxianxinxi(chehao,shangxian) values('R50505',49)");
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "R50505");
                // 取消过磅 drops the pass and clears the plate box; the plate is typed again for the
                // 继续 case.
                Huida<Chaoxianle>("取消过磅");
                Bang(52000);
                Dian(f, "button4_Click");
                Assert.Equal("", K<TextBox>(f, "textBox3").Text);

                Chehao(f, "R50505");
                Huida<Chaoxianle>("继续");
                Chengzhong(f, 52000);
            });
            // Rule 3 saves the 52000 gross capped at the limit, as 49000.
            Assert.Equal(49000.0, Jilu("R50505")["maozhong"]);
        }
        [Fact]
        public void Net_over_the_limit_is_refused_with_the_deduction_box_left_empty()
        {
            // Mode 2 checks the net against the limit of 10: 30000 − 12000 = 18000 is over it.
            main.qiyongchaoxian = "2";
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into chaoxianxinxi(chehao,shangxian) values('S60606',10)");
            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "S60606");
                Chengzhong(f, 12000);
            });
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "S60606");
                // The deduction box is emptied first, so the net is checked with no deduction
                // taken off.
                K<TextBox>(f, "textBox5").Text = "";
                Huida<Chaoxianle>("取消过磅");
                Bang(30000);
                Dian(f, "button4_Click");
                Assert.Equal("", K<TextBox>(f, "textBox3").Text);
            });
        }
        [Fact]
        public void Deduction_by_count_without_an_item_shows_the_net_less_the_count()
        {
            main.qiyonglingkou = "1";
            // Deduction by count with no item chosen.
            main.gongshikouzhong = "相乘";
            main.baoliuweishu = "0";
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "T70707");
                Chengzhong(f, 30000);
            });
            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "T70707");
                K<TextBox>(f, "textBox5").Text = "500";
                Bang(12000);
                Dian(f, "button4_Click");
                Assert.Equal("18000", K<Label>(f, "label23").Text);
                // Net 30000 − 12000 = 18000; the count of 500 is taken off, giving 17500.
                Assert.Equal("17500", K<Label>(f, "label38").Text);
            });
        }
        [Fact]
        public void Net_in_tonnes_keeps_its_zeros_with_three_decimals()
        {
            // Weights are in tonnes with three decimals kept.
            main.kgdun = "吨";
            main.zhongliangweishu = "3";
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                K<TextBox>(f, "textBox8").Text = "28.000";
                K<TextBox>(f, "textBox1").Text = "5.000";
                // 28.000 − 5.000 is shown as "23.000", keeping its trailing zeros.
                Assert.Equal("23.000", K<Label>(f, "label23").Text);
            });
        }
    }
}
