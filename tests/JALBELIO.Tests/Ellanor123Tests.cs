/*
 * Drives the Ellanor123 weighing window end to end. Class fixtures start one SQL Server, one
 * python scale on a pseudo-terminal and one Boards process, shared by every test in the class.
 * Each test gets its own login, temporary folder, Tanchuang and list of opened forms, and Dispose
 * releases them all. A pass sets the scale's weight, opens the window from the main window's
 * private form list and types the plate. It then calls the 确定 and 保存 handlers by reflection and
 * checks chengzhong, the print row emp and related tables. Device output is checked through the
 * Boards log. The camera tests start Camera.exe on a free local port. A gross made with
 * Guobang("mz", …) is what a later Shang("pz", …) with the same plate brings up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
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
    /// The weighing form Ellanor123, opened from the main window's menu as the program opens it,
    /// against the SQL Server stand-in and the indicator stand-in on a pseudo-terminal.
    /// </summary>
    public class Ellanor123Tests : IClassFixture<SqlServerFixture>, IClassFixture<Ellanor123Tests.Chengtai>, IClassFixture<DeviceTests.BoardsStandIn>, IDisposable
    {
        // The indicator (stubs/scale) on its pty; a weight written to its input is what it shows.
        public class Chengtai : IDisposable
        {
            /// <summary>
            /// The pseudo-terminal path that scale.py prints first; the constructor points
            /// main.coms at it.
            /// </summary>
            public readonly string Tty;
            readonly Process p;

            public Chengtai()
            {
                // The script is started at weight 0 and run from the repository root that
                // ScaleTests.Root returns, so its relative path resolves.
                p = Process.Start(new ProcessStartInfo("python3", "stubs/scale/scale.py --weight 0")
                {
                    WorkingDirectory = ScaleTests.Root(),
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                });
                // Blocks until the script writes its first line.
                Tty = p.StandardOutput.ReadLine();
            }

            public void Zhong(string w)
            {
                p.StandardInput.WriteLine(w);
                // The redirected input is buffered, so Flush is needed for the script to see the
                // new weight at once.
                p.StandardInput.Flush();
            }

            public void Dispose()
            {
                p.Kill();
                p.WaitForExit();
            }
        }

        readonly Form2main main;
        readonly Chengtai cheng;
        readonly DeviceTests.BoardsStandIn board;
        readonly string dir = Path.Combine(Path.GetTempPath(), "jb-e123-" + Guid.NewGuid().ToString("N"));
        readonly Tanchuang tanchuang = new Tanchuang();
        readonly List<Form> chuangti = new List<Form>();
        readonly string riqi = DateTime.Now.ToString("yyyy-MM-dd");

        public Ellanor123Tests(SqlServerFixture sql, Chengtai cheng, DeviceTests.BoardsStandIn board)
        {
            this.cheng = cheng;
            this.board = board;
            Directory.CreateDirectory(dir);
            Form1denglu.main = null;
            var denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            // the M1 card's sector and the key of its number (key A stays the factory key of the first rows)
            Form2main.Zhixing(denglu.SQL, "update jinchuhuo set shanqu=3,M1miyao=@p0", "12345678");
            Assert.True(denglu.denglu("管理员", ""));
            main = Form1denglu.main;
            // getshuju reads this class's scale from now on.
            main.coms = cheng.Tty;
            Form2main.Zhixing(main.SQL, "delete from chengzhong");
        }

        public void Dispose()
        {
            // Forms opened by Kai stay open until here, so a test can keep using a window after
            // saving.
            foreach (Form f in chuangti)
            {
                f.Dispose();
            }
            tanchuang.Dispose();
            // Only the M1 card test sets this variable; clearing it in every Dispose keeps it from
            // reaching later tests.
            Environment.SetEnvironmentVariable("JALBELIO_M1CARD", null);
            Directory.Delete(dir, true);
            // this login's indicator port is closed, so that it takes no frames from the next test's
            main.coms = "";
            main.getshuju();
        }

        // The weighing form of the menu line (毛重 "mz" or 皮重 "pz"), shown.
        Ellanor123 Kai(string maopi)
        {
            var lie = (ValueTuple<string, Func<Form>>[])typeof(Form2main).GetField("chuangtiliebiao", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Any maopi other than "mz" picks the tare line; the cast throws if the factory
            // returns another form type.
            var f = (Ellanor123)lie.Single(x => x.Item1 == (maopi == "mz" ? "毛重过磅 (Ellanor123)" : "皮重过磅 (Ellanor123)")).Item2();
            chuangti.Add(f);
            // Shown modeless, so the test keeps control and calls the window's handlers directly.
            f.Show();
            return f;
        }

        // The indicator shows w, read back stable.
        void Zhong(string w)
        {
            cheng.Zhong(w);
            // Polls every 100 ms, at most 60 times (about 6 s), until the reading equals w exactly
            // as a string and wendingd1 reports it stable. The assertion after it checks only the
            // value.
            for (int i = 0; i < 60 && !(main.getshuju() == w && main.wendingd1); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(w, main.getshuju());
        }

        static T Kong<T>(Form f, string ming) => Tanchuang.Kong<T>(f, ming);

        static string Wenzi(Form f, string ming) => Kong<Control>(f, ming).Text;

        static Button Anniu(Control c, string wenzi)
        {
            // Depth-first over the child controls: a Button with that text is returned, otherwise
            // each child's children are searched; the first match in Controls order wins, and null
            // means none.
            return c.Controls.Cast<Control>().Select(k => k is Button && k.Text == wenzi ? (Button)k : Anniu(k, wenzi)).FirstOrDefault(b => b != null);
        }

        static void Yun(Form f, string chuli, EventArgs e = null)
        {
            // Handlers are found by name, private ones included, and called with a null sender and
            // e or EventArgs.Empty; GetMethod returns null for a missing name, so Invoke then
            // throws.
            f.GetType().GetMethod(chuli, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(f, new object[] { null, e ?? EventArgs.Empty });
        }

        // The plate typed into the plate box, as a key goes up there.
        static void Chehao(Form f, string chehao)
        {
            Kong<TextBox>(f, "textBox3").Text = chehao;
            // The key-up handler is called directly with an arbitrary key after the text is set.
            Yun(f, "textBox3_KeyUp", new KeyEventArgs(Keys.D0));
        }

        // 确定 takes the weight, 保存 saves; the serial shown is returned.
        static string Queding(Form f)
        {
            Yun(f, "button4_Click");
            Yun(f, "button5_Click");
            // Called after 保存, so the label shows the serial of the record just saved.
            return Wenzi(f, "serialNumberLabel");
        }

        // The indicator at zhong, the weighing window opened and the plate typed.
        Ellanor123 Shang(string maopi, string chehao, string zhong)
        {
            // The weight is made stable first, so the window opens on the new reading.
            Zhong(zhong);
            Ellanor123 f = Kai(maopi);
            Chehao(f, chehao);
            return f;
        }

        string Guobang(string maopi, string chehao, string zhong) => Queding(Shang(maopi, chehao, zhong));

        DataRow Jilu(string liushui)
        {
            // Single() requires exactly one row per serial.
            return Form2main.Chaxun(main.SQL, "select * from chengzhong where liushuihao=@p0", liushui).Rows.Cast<DataRow>().Single();
        }

        [Fact]
        public void Gross_then_tare_of_a_truck_complete_one_record_with_its_net_and_fill_the_print_row()
        {
            string liushui = Guobang("mz", "A12345", "25360");
            // Serials are the date, a space and six digits.
            Assert.Matches("^" + riqi + " \\d{6}$", liushui);
            DataRow mao = Jilu(liushui);
            // After the gross alone the record is still open.
            Assert.Equal("0", mao["wancheng"]);
            Assert.Equal(25360.0, mao["maozhong"]);

            Ellanor123 f = Shang("pz", "A12345", "8000");
            Assert.Equal("25360", Wenzi(f, "label21"));
            Assert.Equal(liushui, Queding(f));
            // 25360 gross less 8000 tare gives the 17360 net.
            Assert.Equal("17360", Wenzi(f, "label23"));
            DataRow wan = Jilu(liushui);
            Assert.Equal("1", wan["wancheng"]);
            Assert.Equal(new object[] { 25360.0, 8000.0, 17360.0 }, new[] { wan["maozhong"], wan["pizhong"], wan["jingzhong"] });
            DataRow emp = Form2main.Chaxun(main.SQL, "select chehao,maozhong,pizhong,jingzhong,zidingliushui from emp").Rows[0];
            // emp holds the weights as text, next to the serial of this weighing.
            Assert.Equal(new object[] { "A12345", "25360", "8000", "17360", liushui }, emp.ItemArray);
        }

        [Fact]
        public void Plate_and_names_with_an_apostrophe_are_stored_as_typed_through_gross_and_tare()
        {
            Ellanor123 f = Shang("mz", "京A'123", "25360");
            Kong<ComboBox>(f, "comboBox2").Text = "O'Neil 砂";
            string liushui = Queding(f);

            f = Shang("pz", "京A'123", "15320");
            Kong<ComboBox>(f, "comboBox3").Text = "O'Neil 公司";
            Assert.Equal(liushui, Queding(f));
            DataRow r = Jilu(liushui);
            // The row must hold the apostrophes unchanged, and the net of 25360 - 15320 = 10040.
            Assert.Equal(new object[] { "1", "京A'123", "O'Neil 砂", "O'Neil 公司", 10040.0 }, new[] { r["wancheng"], r["chehao"], r["pinming"], r["danwei"], r["jingzhong"] });
        }

        [Fact]
        public void Tare_weighing_deducts_the_typed_weight_and_charges_the_unit_price_per_tonne()
        {
            main.qiyongdanjia = "1";
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相加";
            string liushui = Guobang("mz", "A44444", "25360");
            Ellanor123 f = Shang("pz", "A44444", "8000");
            Kong<TextBox>(f, "textBox4").Text = "10";
            Kong<TextBox>(f, "textBox5").Text = "360";
            Queding(f);
            DataRow r = Jilu(liushui);
            // Net 17360 less the typed 360 gives 17000 real weight, and 17 t at 10 gives a fee of
            // 170.
            Assert.Equal(new object[] { 17360.0, 360.0, 17000.0, 170.0 }, new[] { r["jingzhong"], r["shijikouliang"], r["shizhong"], r["feiyong"] });
        }

        [Fact]
        public void Freight_of_the_per_trip_fee_mode_is_charged_with_the_fee_box_left_empty()
        {
            main.qiyongyunfei = "1";
            main.dancinei = 11;
            Guobang("mz", "A33333", "30000");
            Ellanor123 f = Shang("pz", "A33333", "12000");
            // The weight is taken before the fee and price boxes are set, so textBox39 is read
            // right after those two Text assignments.
            Yun(f, "button4_Click");
            Kong<TextBox>(f, "textBox9").Text = "";
            Kong<TextBox>(f, "textBox37").Text = "20";
            // 18 t at 20 a tonne, less no fee
            Assert.Equal("360", Wenzi(f, "textBox39"));
        }

        [Fact]
        public void A_spec_without_a_vehicle_fee_picked_after_one_with_a_fee_is_charged_by_weight_at_its_price()
        {
            main.qiyongchexing = "1";
            main.qiyongdanjia = "1";
            main.zhijiedanjia = "3";
            main.bei5jin = "0";
            // One spec has a vehicle amount and no price, the other no amount and a price of 10.
            Form2main.Zhixing(main.SQL, "insert into guige(name,jine,danjia) values('中型车',100,0)");
            Form2main.Zhixing(main.SQL, "insert into guige(name,jine,danjia) values('微型车',0,10)");
            string liushui = Guobang("mz", "A99999", "30000");
            Ellanor123 f = Shang("pz", "A99999", "10000");
            // The queue gives the first button12 dialog the first spec and the second dialog the
            // other, so the fee comes from the spec picked last.
            var guige = new Queue<string>(new[] { "中型车", "微型车" });
            tanchuang.Dang<Guige>(g => { g.shaixuan(guige.Dequeue()); g.xuanding(); });
            Yun(f, "button12_Click");
            Yun(f, "button12_Click");
            Queding(f);
            DataRow r = Jilu(liushui);
            // 20 t at the small vehicle's 10 a tonne
            Assert.Equal(new[] { 10.0, 200.0 }, new[] { r["danjia"], r["feiyong"] }.Select(Convert.ToDouble));
        }

        [Fact]
        public void A_typed_tare_in_tonnes_shows_the_net_with_its_decimals()
        {
            main.kgdun = "吨";
            main.zhongliangweishu = "3";
            main.qiyongshurupizhong = "1";
            Guobang("mz", "A45454", "35.000");
            Ellanor123 f = Shang("pz", "A45454", "0");
            Kong<TextBox>(f, "textBox1").Text = "5";
            // In tonnes with three decimals: 35.000 less the typed tare 5 gives 30.000.
            Assert.Equal("30.000", Wenzi(f, "label23"));
        }

        // A customer with prepaid money: its danwei row and the running prepayment in yucunkuan.
        void Yucun(string danwei, double yukuan)
        {
            // Both tables are emptied so that the unit and its prepayment are the only rows. The
            // two rows share the serial YC00001, and @p1 fills both the balance and this deposit.
            Form2main.Zhixing(main.SQL, "delete from danwei");
            Form2main.Zhixing(main.SQL, "delete from yucunkuan");
            Form2main.Zhixing(main.SQL, "insert into danwei(danweiname,liushui,yukuan,yudun) values(@p0,'YC00001',@p1,0)", danwei, yukuan);
            Form2main.Zhixing(main.SQL, "insert into yucunkuan(danwei,yukuan,yudun,bencicunkuan,biaozhi,yucunliushui) values(@p0,@p1,0.044,@p1,'正在执行','YC00001')", danwei, yukuan);
            main.qiyongyucunkuan = "1";
            main.qiyongdanjia = "1";
        }

        // The tare of a truck whose gross waits, for the customer picked in the unit picker, at the price.
        Ellanor123 YucunPizhong(string chehao, string danwei, string danjia)
        {
            // Gross 25360 and tare 8000 leave 17.36 t for the fee; the unit comes from the picker
            // dialog that button11_Click_1 opens.
            Guobang("mz", chehao, "25360");
            Ellanor123 f = Shang("pz", chehao, "8000");
            tanchuang.Dang<Danwei>(d => { d.shaixuan(danwei); d.xuanding(); });
            Yun(f, "button11_Click_1");
            Kong<TextBox>(f, "textBox4").Text = danjia;
            return f;
        }

        [Fact]
        public void A_prepaid_customers_fee_is_taken_from_its_balance()
        {
            Yucun("甲公司", 1000);
            Ellanor123 f = YucunPizhong("A55555", "甲公司", "10");
            Assert.Equal("余额:1000", Wenzi(f, "label37"));
            tanchuang.Dang<Tishi>(t => t.Close());
            string liushui = Queding(f);
            // 17.36 t at 10 is 173.6, stored as 174, and 1000 - 174 = 826 must appear in both
            // danwei and yucunkuan.
            Assert.Equal("174", Jilu(liushui)["feiyong"].ToString());
            Assert.Equal(826.0, Form2main.Chaxun(main.SQL, "select yukuan from danwei").Rows[0][0]);
            Assert.Equal(826.0, Form2main.Chaxun(main.SQL, "select yukuan from yucunkuan").Rows[0][0]);
        }

        [Fact]
        public void A_fee_beyond_the_prepaid_balance_is_refused_without_a_leaders_opinion()
        {
            // A balance of 100 is short of the 174 fee.
            Yucun("乙公司", 100);
            main.chaoemoshi = "1";
            Ellanor123 f = YucunPizhong("A66666", "乙公司", "10");
            bool yijian = false;
            tanchuang.Dang<Lingdaoyijian>(d => { yijian = true; d.Close(); });
            string liushui = Queding(f);
            Assert.True(yijian);
            Assert.Contains(tanchuang.Xiaoxi, x => x.Contains("余款不足"));
            // Closing the opinion dialog without an answer leaves the record open and the balance
            // at 100.
            Assert.Equal("0", Jilu(liushui)["wancheng"]);
            Assert.Equal(100.0, Form2main.Chaxun(main.SQL, "select yukuan from danwei").Rows[0][0]);
        }

        [Fact]
        public void A_fee_for_a_customer_with_no_running_prepayment_leaves_its_balance()
        {
            Yucun("丙公司", 1000);
            // With no yucunkuan row and prepayment off, the fee is still 174 but the unit's
            // balance must stay 1000.
            Form2main.Zhixing(main.SQL, "delete from yucunkuan");
            main.qiyongyucunkuan = "0";
            main.bei6jin = "11";
            tanchuang.Dang<Koukuanweichenggong>(d => d.Close());
            Ellanor123 f = YucunPizhong("A56565", "丙公司", "10");
            string liushui = Queding(f);
            Assert.Equal("174", Jilu(liushui)["feiyong"].ToString());
            Assert.Equal(1000.0, Form2main.Chaxun(main.SQL, "select yukuan from danwei").Rows[0][0]);
        }

        [Fact]
        public void Snapshots_taken_on_the_gross_are_kept_under_zhuapai_by_the_serial()
        {
            // Camera.exe gets the port and a resolution; reading its first output line means the
            // weighing starts only after the camera has written that line.
            TcpListenerPort(out int port);
            Process camera = Process.Start(new ProcessStartInfo("mono", "stubs/camera/bin/Debug/net48/Camera.exe " + port + " 640x480")
            {
                WorkingDirectory = ScaleTests.Root(),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            try
            {
                camera.StandardOutput.ReadLine();
                main.shipin = "1";
                main.lushu = "1";
                main.yingpanip = "127.0.0.1:" + port;
                main.tongdao1 = 1;
                // Snapshots land under dir/zhuapai/<date>/<serial>mao1.JPG, which the test checks
                // for.
                main.tupianduanfile = dir;
                string liushui = Guobang("mz", "A77777", "25360");
                Assert.True(File.Exists(Path.Combine(dir, "zhuapai", riqi, liushui + "mao1.JPG")));
            }
            finally
            {
                // Killed in finally so a failing assertion does not leave the camera running.
                camera.Kill();
            }
        }

        [Fact]
        public void A_gross_brought_up_for_its_tare_writes_its_snapshots_back_from_tupian()
        {
            TcpListenerPort(out int port);
            Process camera = Process.Start(new ProcessStartInfo("mono", "stubs/camera/bin/Debug/net48/Camera.exe " + port + " 640x480")
            {
                WorkingDirectory = ScaleTests.Root(),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            try
            {
                camera.StandardOutput.ReadLine();
                main.shipin = "1";
                main.lushu = "1";
                main.yingpanip = "127.0.0.1:" + port;
                main.tongdao1 = 1;
                main.tupianduanfile = dir;
                main.maopiriqi = "11";
                string liushui = Guobang("mz", "A76543", "25360");
                string tu = Path.Combine(dir, "zhuapai", riqi, liushui + "mao1.JPG");
                // The gross snapshot's bytes are kept and the file deleted, so the file found
                // after bringing the truck up for its tare must have been written again with the
                // same bytes.
                byte[] pai = File.ReadAllBytes(tu);
                File.Delete(tu);
                Shang("pz", "A76543", "8000");
                Assert.Equal(pai, File.ReadAllBytes(tu));
            }
            finally
            {
                camera.Kill();
            }
        }

        static void TcpListenerPort(out int port)
        {
            // Port 0 makes the system pick a free loopback port; the listener is stopped so
            // Camera.exe can bind it.
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
        }

        // What the boards stand-in logged for ming after line qian, once zuihou came.
        string[] Board(string ming, int qian, string zuihou)
        {
            // Waits up to 50 × 100 ms for a line after index qian containing zuihou. It returns
            // the text after " ming " on each later line that has it: for "led1" that is
            // everything after " led1 ", where the offset is ming.Length + 2 for the two spaces.
            for (int i = 0; i < 50 && !BoardLog().Skip(qian).Any(l => l.Contains(zuihou)); i++)
            {
                Thread.Sleep(100);
            }
            return BoardLog().Skip(qian).Where(l => l.Contains(" " + ming + " ")).Select(l => l.Substring(l.IndexOf(" " + ming + " ") + ming.Length + 2)).ToArray();
        }

        /// <summary>
        /// A log not yet created counts as no lines, so line counts start from 0.
        /// </summary>
        string[] BoardLog() => File.Exists(board.Log) ? File.ReadAllLines(board.Log) : new string[0];

        [Fact]
        public void After_the_tare_the_LED_shows_plate_and_net_and_the_voice_reads_them()
        {
            main.guigenamenei = "11^2";
            main.Ledneirong1 = Enumerable.Repeat("", 28).ToArray();
            main.Ledneirong1[0] = "11";
            main.Ledneirong1[1] = "2";
            main.Ledneirong1[3] = board.Led1;
            main.Ledneirong1[6] = "ch";
            main.Ledneirong1[7] = "jz";
            main.Ledneirong1[10] = "1";
            int mao = BoardLog().Length;
            Guobang("mz", "A88888", "25360");
            // the tare's lines are counted after the gross pass's, which end with its voice line
            Board("led1", mao, "V:");
            int qian = BoardLog().Length;
            Ellanor123 f = Shang("pz", "A88888", "8000");
            Queding(f);
            string[] led = Board("led1", qian, "V:");
            Assert.Equal(new[] { "0:A88888", "1:净重17360kg" }, led.Take(2));
            Assert.StartsWith("V:", led[2]);
            Assert.Contains("车号A八八八八八", led[2]);
            Assert.Contains("净重17360kg", led[2]);
        }

        [Fact]
        public void Saving_opens_the_barrier_through_the_control_box()
        {
            main.moshi = "2";
            main.kongzhiduankou = board.Plc;
            int qian = BoardLog().Length;
            Guobang("mz", "A99999", "25360");
            // the light curtain read on 确定, then the gate pulse (each frame ends in its FCS and *)
            string[] plc = Board("plc", qian, "KRCIO").Select(l => l.Substring(0, l.Length - 3)).ToArray();
            // Three frames in this order: the read done on 确定, then the set and reset of the same
            // word as the gate pulse.
            Assert.Equal(new[] { "@00RR00000001", "@00KSCIO 010000", "@00KRCIO 010000" }, plc);
        }

        [Fact]
        public void A_blocked_light_curtain_stops_the_weighing()
        {
            main.moshi = "2";
            main.qiyongkongzhi = "1";
            main.kongzhiduankou = board.Plc;
            // the light curtain's input (CIO word 0000) reads blocked
            main.zhixingPLCzhiling("@00KSCIO 000000");
            bool tishi = false;
            tanchuang.Dang<Duisheyinchang>(d => { tishi = true; d.Close(); });
            Ellanor123 f = Shang("mz", "B11111", "25360");
            Yun(f, "button4_Click");
            // Resets the word set above, so later tests do not find the curtain blocked.
            main.zhixingPLCzhiling("@00KRCIO 000000");
            // its last line is logged before the next test counts the log
            Board("plc", 0, "@00KRCIO 000000");
            Assert.True(tishi);
            Assert.Equal("", Wenzi(f, "textBox8"));
            // The blocked curtain leaves no weight in textBox8 and keeps 保存 disabled.
            Assert.False(Kong<Button>(f, "button5").Enabled);
        }

        [Fact]
        public void A_registered_M1_card_brings_up_its_trucks_waiting_gross()
        {
            string file = Path.Combine(dir, "m1.txt");
            // The card file gives only the UID; the card's data is written below through mycard.
            File.WriteAllLines(file, new[] { "uid 1A2B3C4D" });
            Environment.SetEnvironmentVariable("JALBELIO_M1CARD", file);
            mycard card = new mycard();
            card.Connect();
            card.SeekCard();
            card.Auth("FFFFFFFFFFFF", 3);
            // Block 12 gets "AA", the 18-digit card number and twelve zeros, encrypted with the
            // sector key that the constructor stored in jinchuhuo.
            card.WriteData(card.jiamishuju("12345678", "AA" + "123456789012345678" + "000000000000"), 12);
            card.Disconnect();
            main.qiyongneidao = "22";
            Form2main.Zhixing(main.SQL, "delete from chechehao");
            // This card number links the card to plate C12345, whose gross is made next.
            Form2main.Zhixing(main.SQL, "insert into chechehao(chehao,kahao) values('C12345','123456789012345678')");
            Guobang("mz", "C12345", "25360");

            Ellanor123 f = Kai("pz");
            // Reading the card must fill the plate, the card number and the waiting gross.
            Yun(f, "button23_Click");
            Assert.Equal("C12345", Wenzi(f, "textBox3"));
            Assert.Equal("123456789012345678", Wenzi(f, "CardNumberLabel"));
            Assert.Equal("25360", Wenzi(f, "label21"));
        }

        [Fact]
        public void A_zero_weight_or_a_missing_plate_is_not_taken()
        {
            Ellanor123 f = Shang("mz", "B22222", "0");
            Yun(f, "button4_Click");
            Zhong("25360");
            Chehao(f, "");
            Yun(f, "button4_Click");
            // The exact list proves no other message came; the first has an empty title, the
            // second a title before '|'.
            Assert.Equal(new[] { "|0 值为无效数值 不能称重！", "提示警告！|请输入车号" }, tanchuang.Xiaoxi);
            Assert.False(Kong<Button>(f, "button5").Enabled);
        }

        [Fact]
        public void A_gross_lighter_than_its_tare_is_swapped_when_the_operator_agrees()
        {
            string liushui = Guobang("mz", "B33333", "8000");
            Ellanor123 f = Shang("pz", "B33333", "25360");
            Queding(f);
            Assert.Contains(tanchuang.Xiaoxi, x => x.Contains("置换"));
            DataRow r = Jilu(liushui);
            // After the swap the record holds 25360 as gross, 8000 as tare and 17360 as net, and
            // is complete.
            Assert.Equal(new object[] { 25360.0, 8000.0, 17360.0, "1" }, new[] { r["maozhong"], r["pizhong"], r["jingzhong"], r["wancheng"] });
        }

        [Fact]
        public void A_second_gross_for_a_waiting_truck_follows_the_open_record_rule()
        {
            // With this rule the second gross is refused through Yijingcunzai, and only the first
            // serial remains for the plate.
            main.chongfu = "4";
            string yuan = Guobang("mz", "B44444", "25360");
            bool yijing = false;
            tanchuang.Dang<Yijingcunzai>(d => { yijing = true; d.Close(); });
            Guobang("mz", "B44444", "26000");
            Assert.True(yijing);
            Assert.Equal(new[] { yuan }, Form2main.Chaxun(main.SQL, "select liushuihao from chengzhong where chehao='B44444'").Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            main.chongfu = "1";
            // With rule "1", pressing 继续过磅 lets the gross through; afterwards the plate has a
            // single row, with the new serial and 27000.
            tanchuang.Dang<Chongfuguobang>(d => Anniu(d, "继续过磅").PerformClick());
            string xin = Guobang("mz", "B44444", "27000");
            DataRow r = Form2main.Chaxun(main.SQL, "select liushuihao,maozhong from chengzhong where chehao='B44444'").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { xin, 27000.0 }, r.ItemArray);
        }

        [Fact]
        public void A_gross_over_the_trucks_limit_is_not_taken_when_the_operator_stops()
        {
            main.qiyongchaoxian = "1";
            Form2main.Zhixing(main.SQL, "delete from chaoxianxinxi");
            // The plate's limit is 20, below the 25360 reading.
            Form2main.Zhixing(main.SQL, "insert into chaoxianxinxi(chehao,shangxian) values('B55555',20)");
            bool chaoxian = false;
            tanchuang.Dang<Chaoxianle>(d => { chaoxian = true; d.Close(); });
            Ellanor123 f = Shang("mz", "B55555", "25360");
            Yun(f, "button4_Click");
            Assert.True(chaoxian);
            Assert.False(Kong<Button>(f, "button5").Enabled);
        }

        [Fact]
        public void A_preset_tare_is_kept_with_the_truck_and_a_later_gross_completes_in_one_pass()
        {
            main.yunxuyucun = "1";
            Form2main.Zhixing(main.SQL, "delete from chechehao");
            tanchuang.Dang<yucuntishi>(d => Anniu(d, "确定").PerformClick());
            Ellanor123 f = Shang("pz", "D12345", "8000");
            // The checkbox makes the tare a preset kept in chechehao, with a "yy-MM-dd预存 nnnnn"
            // serial; no weighing row is written.
            Kong<CheckBox>(f, "checkBox1").Checked = true;
            Queding(f);
            DataRow che = Form2main.Chaxun(main.SQL, "select pizhong,liushuihao from chechehao where chehao='D12345'").Rows.Cast<DataRow>().Single();
            Assert.Equal(8000.0, che["pizhong"]);
            Assert.Matches("^" + DateTime.Now.ToString("yy-MM-dd") + "预存 \\d{5}$", che["liushuihao"].ToString());
            Assert.Equal(0, Convert.ToInt32(Form2main.Chaxun(main.SQL, "select count(*) from chengzhong").Rows[0][0]));
            Ellanor123 g = Shang("mz", "D12345", "25360");
            string liushui = Queding(g);
            DataRow r = Jilu(liushui);
            // The later gross completes at once: 25360 - 8000 = 17360.
            Assert.Equal(new object[] { 25360.0, 8000.0, 17360.0, "1" }, new[] { r["maozhong"], r["pizhong"], r["jingzhong"], r["wancheng"] });
        }

        [Fact]
        public void A_gross_picked_from_the_waiting_list_brings_its_truck_up_for_the_tare()
        {
            Guobang("mz", "E12345", "25360");
            Ellanor123 f = Kai("pz");
            tanchuang.Dang<maozhongjilu>(d =>
            {
                DataGridView biao = d.Controls.OfType<DataGridView>().Single();
                // Selects the grid row whose second cell is the plate, so 确定 returns that gross to
                // button1's handler.
                biao.CurrentCell = biao.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == "E12345").Cells[0];
                Anniu(d, "确定").PerformClick();
            });
            Yun(f, "button1_Click");
            Assert.Equal("E12345", Wenzi(f, "textBox3"));
            Assert.Equal("25360", Wenzi(f, "label21"));
            Assert.True(Kong<Button>(f, "button4").Enabled);
        }

        [Fact]
        public void The_switch_button_turns_the_gross_window_into_the_tare_window()
        {
            string liushui = Guobang("mz", "E22222", "25360");
            // The scale is set to the tare weight before the gross window opens, and button8 must
            // turn the window's title into 皮重.
            Zhong("8000");
            Ellanor123 f = Kai("mz");
            Yun(f, "button8_Click");
            Assert.Equal("皮重", f.Text);
            Chehao(f, "E22222");
            Queding(f);
            Assert.Equal(new object[] { 8000.0, "1" }, new[] { Jilu(liushui)["pizhong"], Jilu(liushui)["wancheng"] });
        }

        [Fact]
        public void Print_after_the_tare_prints_the_slip_of_the_weighing_from_the_print_row()
        {
            main.bangdangeshi = "不使用自定义磅单";
            main.morenbangdan = "WeighSlipReport2";
            Guobang("mz", "A22222", "30000");
            Ellanor123 f = Shang("pz", "A22222", "10000");
            string liushui = Queding(f);
            string[] qian = Directory.Exists(Document.PrintFolder) ? Directory.GetFiles(Document.PrintFolder) : new string[0];
            // Printing runs on thread1, joined for up to 20 s; exactly one new file must appear in
            // Document.PrintFolder.
            Yun(f, "button6_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(Kong<Thread>(f, "thread1").Join(20000));
            string ye = Assert.Single(Directory.GetFiles(Document.PrintFolder).Except(qian));

            // The slip is run on the print row emp, which holds this weighing; the page printed is that slip's page.
            DataTable emp = Form2main.Chaxun(main.SQL, "select * from emp");
            Assert.Equal(new object[] { "A22222", "30000", "10000", "20000", liushui }, new[] { "chehao", "maozhong", "pizhong", "jingzhong", "zidingliushui" }.Select(c => emp.Rows[0][c]));
            // The same slip is built again from emp, and its page rendered at 100 as PNG must
            // match the printed file byte for byte.
            var slip = yulan.xinbangdan("WeighSlipReport2", emp);
            Assert.Contains("A22222", slip.Document.Pages.Single().Texts);
            using (Bitmap yuqi = slip.Document.Pages.Single().ToBitmap(100f))
            using (MemoryStream png = new MemoryStream())
            {
                yuqi.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                Assert.Equal(png.ToArray(), File.ReadAllBytes(ye));
            }
        }

        [Fact]
        public void Serials_count_on_from_the_liushuihao_row_and_the_day_rule_numbers_todays_weighings()
        {
            // With zuida at 41 the next serial is 000042, and zuida is moved up to 42.
            Form2main.Zhixing(main.SQL, "update liushuihao set zuida=41");
            Assert.Equal(riqi + " 000042", Guobang("mz", "A33333", "20000"));
            Assert.Equal(42, Convert.ToInt32(Form2main.Chaxun(main.SQL, "select zuida from liushuihao").Rows[0][0]));

            // Under dangri the serial goes on to 000043, while zidingliushui counts today's
            // weighings: 0002, because the table was emptied and 000042 was the first.
            main.liushuiguize = "dangri";
            string liushui = Guobang("mz", "A33334", "20000");
            Assert.Equal(riqi + " 000043", liushui);
            Assert.Equal(riqi + " 0002", Jilu(liushui)["zidingliushui"]);
        }
    }
}
