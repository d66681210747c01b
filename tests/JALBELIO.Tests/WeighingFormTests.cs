/*
 * Runs WeighingForm end to end through its private handlers. Each test logs in against the SQL
 * fixture and sets the indicator's reading by writing a weight to the scale process. It then
 * builds the form from the main window's private menu table, fires handlers by reflection and
 * answers any modal windows with a timer. Finally it checks the form's controls and the rows
 * written to chengzhong, emp and tupian. The constructor empties chengzhong, resets the liushuihao
 * counters and points the Color row's coms at the indicator before logging in, so every test
 * starts at serial 000001 of the day.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The weighing form WeighingForm, opened as the main window's menu opens it after a login, on
    /// the SQL Server stand-in and the indicator stand-in (stubs/scale) on a pseudo-terminal.
    /// </summary>
    public class WeighingFormTests : IClassFixture<SqlServerFixture>, IClassFixture<WeighingFormTests.Indicator>, IClassFixture<DeviceTests.BoardsStandIn>, IDisposable
    {
        /// <summary>
        /// Class fixture shared by all tests of the class: one scale process whose port path the
        /// constructor writes into the Color table.
        /// </summary>
        public sealed class Indicator : IDisposable
        {
            /// <summary>
            /// Filled by ScaleTests.Scale through its out parameter.
            /// </summary>
            public readonly string Path;
            readonly Process scale;

            public Indicator()
            {
                // Started at weight 0, so a form reads zero until Set changes it.
                scale = ScaleTests.Scale("--weight 0", out Path);
            }

            /// <summary>
            /// Writes the weight as one line to the scale process, then waits until the main
            /// window's getshuju returns exactly that text. A form opened afterwards therefore
            /// reads the new weight and not the previous one. The match is a string comparison, so
            /// the text passed here must be the form in which getshuju reports it.
            /// </summary>
            public void Set(string weight)
            {
                scale.StandardInput.WriteLine(weight);
                // Without the flush the line can stay buffered and the wait below would time out.
                scale.StandardInput.Flush();
                // The test fails here if ScaleTests.Until returns false.
                Assert.True(ScaleTests.Until(() => Form1denglu.main.getshuju() == weight));
            }

            public void Dispose()
            {
                // Ends the scale process once the class's tests are done.
                scale.Kill();
            }
        }

        readonly Indicator indicator;
        readonly DeviceTests.BoardsStandIn board;
        readonly Form2main main;
        /// <summary>
        /// Every form Caidan builds, kept so that Dispose can dispose it.
        /// </summary>
        readonly List<Form> forms = new List<Form>();

        public WeighingFormTests(SqlServerFixture sql, Indicator indicator, DeviceTests.BoardsStandIn board)
        {
            this.indicator = indicator;
            this.board = board;
            // Cleared so that main, read after the login below, is the window this login produced
            // and not one left by another test.
            Form1denglu.main = null;
            Form1denglu denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            // With the table empty, Jilu's Single sees only the rows this test writes, one per
            // plate.
            Form2main.Zhixing(denglu.SQL, "delete from chengzhong");
            // Resets the counters, so the first record saved in a test gets the suffix 000001 (see
            // the serial checks below).
            Form2main.Zhixing(denglu.SQL, "update liushuihao set zuida='0',zuidashi='0'");
            // The login reads the indicator from this path.
            Form2main.Zhixing(denglu.SQL, "update Color set coms=@p0", indicator.Path);
            Form2main.Zhixing(denglu.SQL, "update Gongsi set qiyongwending='0'");
            // the M1 card's sector and the key of its number (key A stays the factory key of the first rows)
            Form2main.Zhixing(denglu.SQL, "update jinchuhuo set shanqu=3,M1miyao=@p0", "12345678");
            // Logs in as 管理员 with an empty password; a failed login stops the test here.
            Assert.True(denglu.denglu("管理员", ""));
            main = Form1denglu.main;
        }

        public void Dispose()
        {
            // Removes the card file variable the M1 test sets, so later tests see no card.
            Environment.SetEnvironmentVariable("JALBELIO_M1CARD", null);
            foreach (Form f in forms) f.Dispose();
            // this login's indicator port is closed, so that it takes no frames from the next test's
            main.coms = "";
            main.getshuju();
        }

        // The form as the 窗口 menu line of that text makes it.
        WeighingForm Caidan(string wenzi)
        {
            // chuangtiliebiao is a private static array of (menu text, factory) pairs; Single
            // throws if no entry or more than one entry has that text.
            var list = (ValueTuple<string, Func<Form>>[])typeof(Form2main).GetField("chuangtiliebiao", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The cast throws InvalidCastException if the entry builds another form type.
            WeighingForm f = (WeighingForm)list.Single(x => x.Item1 == wenzi).Item2();
            forms.Add(f);
            return f;
        }

        static T Kongjian<T>(WeighingForm f, string name)
        {
            // Reads an instance field of that name, public or not; an unknown name makes GetField
            // return null, and GetValue then throws NullReferenceException.
            return (T)typeof(WeighingForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
        }

        static string Wenzi(WeighingForm f, string name)
        {
            return Kongjian<Control>(f, name).Text;
        }

        // Runs a handler or method of the form, as its control's event would.
        static void Do(WeighingForm f, string method, EventArgs e = null)
        {
            // Methods with parameters are given the form as sender and e, or EventArgs.Empty when
            // e is null. Parameterless methods get no arguments. An exception inside the handler
            // comes out wrapped in TargetInvocationException.
            MethodInfo m = typeof(WeighingForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            m.Invoke(f, m.GetParameters().Length == 0 ? null : new object[] { f, e ?? EventArgs.Empty });
        }

        // Runs act and answers each window it opens (a message box with the result answer, a dialog
        // with its button of that text, else closes it); returns their texts.
        static List<string> Tishi(Action act, DialogResult answer = DialogResult.OK, string anniu = "")
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks through the message loop that a modal window's
            // ShowDialog runs, so it fires while act is blocked in that dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the list first, because closing a window changes
                // Application.OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    // Message boxes keep their text in msgbox_text; for other windows the text of
                    // all child controls is gathered instead.
                    FieldInfo neirong = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Each entry is "title|content", which is why the tests match on EndsWith("|"
                    // + message).
                    texts.Add(box.Text + "|" + (neirong != null ? neirong.GetValue(box) : Wenzi(box)));
                    Button b = Anniu(box, anniu);
                    // Message boxes are closed by setting their result to answer. Other windows
                    // get a click on the button whose text is anniu, if one exists, else they are
                    // closed. The default anniu "" only matches a button with empty text.
                    if (box.GetType().Name == "MessageBoxForm") box.DialogResult = answer;
                    else if (b != null) b.PerformClick();
                    else box.Close();
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // Disposed in finally, so the timer stops even when act throws.
                timer.Dispose();
            }
            return texts;
        }

        static string Wenzi(Control c)
        {
            // Depth-first: each child contributes its text, a space, then its own children's text.
            // For two children "A" and "B" with no children of their own, the result is "A " + " "
            // + "B ", that is "A  B ".
            return string.Join(" ", c.Controls.Cast<Control>().Select(k => k.Text + " " + Wenzi(k)));
        }

        static Button Anniu(Control c, string text)
        {
            foreach (Control k in c.Controls)
            {
                // Returns the first button with that text in depth-first order, searching inside
                // each child before moving on to the next.
                Button b = k as Button != null && k.Text == text ? (Button)k : Anniu(k, text);
                if (b != null) return b;
            }
            return null;
        }

        // Types a plate into the plate box of f and takes the reading of the indicator.
        static void Chengzhong(WeighingForm f, string chehao)
        {
            // The plate goes into textBox3, and KeyUp runs the form's plate lookup (any key will
            // do here). button4_Click then takes the indicator's reading.
            Kongjian<TextBox>(f, "textBox3").Text = chehao;
            Do(f, "textBox3_KeyUp", new KeyEventArgs(Keys.D5));
            Do(f, "button4_Click");
        }

        DataRow Jilu(string chehao)
        {
            // Single also checks that the plate has exactly one chengzhong row.
            return AccessHelper.ExecuteDataTable(main.SQL, "select * from chengzhong where chehao=@p0", chehao).Rows.Cast<DataRow>().Single();
        }

        [Fact]
        public void Gross_then_tare_of_a_truck_is_saved_as_one_record_with_the_days_serial()
        {
            // Set before the form opens, so the reading taken below is 25360.
            indicator.Set("25360");
            WeighingForm mz = Caidan("毛重过磅 (WeighingForm)");
            Chengzhong(mz, "A12345");
            Assert.Equal("25360", Wenzi(mz, "textBox8"));
            Do(mz, "button5_Click");
            // A serial is the date in yyyy-MM-dd, a space and a six-digit counter; after the reset
            // in the constructor the first one is 000001.
            string serial = DateTime.Now.ToString("yyyy-MM-dd ") + "000001";
            Assert.Equal(serial, Wenzi(mz, "SerialNumberLabel"));
            DataRow r = Jilu("A12345");
            Assert.Equal(serial, r["liushuihao"]);
            // wancheng stays "0" while only the gross is saved.
            Assert.Equal("0", r["wancheng"]);
            Assert.Equal(25360.0, r["maozhong"]);

            indicator.Set("10200");
            WeighingForm pz = Caidan("皮重过磅 (WeighingForm)");
            Chengzhong(pz, "A12345");
            // The tare form finds the pending record of the same plate and shows its serial and
            // gross.
            Assert.Equal(serial, Wenzi(pz, "SerialNumberLabel"));
            Assert.Equal("25360", Wenzi(pz, "textBox8"));
            // Net = 25360 − 10200 = 15160.
            Assert.Equal("15160", Wenzi(pz, "label23"));
            Do(pz, "button5_Click");
            r = Jilu("A12345");
            // The same row is completed (Jilu's Single rules out a second row for the plate).
            Assert.Equal("1", r["wancheng"]);
            Assert.Equal(10200.0, r["pizhong"]);
            Assert.Equal(15160.0, r["jingzhong"]);
        }

        [Fact]
        public void Plate_and_names_with_an_apostrophe_are_stored_as_typed_through_gross_and_tare()
        {
            indicator.Set("25360");
            WeighingForm mz = Caidan("毛重过磅 (WeighingForm)");
            // Tishi answers any window the save opens, so nothing blocks on a modal box.
            Tishi(() =>
            {
                Chengzhong(mz, "京A'123");
                Kongjian<ComboBox>(mz, "comboBox2").Text = "O'Neil 砂";
                Do(mz, "button5_Click");
            });
            indicator.Set("10200");
            WeighingForm pz = Caidan("皮重过磅 (WeighingForm)");
            Tishi(() =>
            {
                Chengzhong(pz, "京A'123");
                Kongjian<ComboBox>(pz, "comboBox3").Text = "O'Neil 公司";
                Do(pz, "button5_Click");
            });
            DataRow r = Jilu("京A'123");
            Assert.Equal("1", r["wancheng"]);
            Assert.Equal("O'Neil 砂", r["pinming"]);
            Assert.Equal("O'Neil 公司", r["danwei"]);
            Assert.Equal(15160.0, r["jingzhong"]);
        }
        // Gross 25360 kg saved on the gross form; the tare form then takes 10200 kg for the same plate.
        WeighingForm Huipi(string chehao)
        {
            indicator.Set("25360");
            WeighingForm mz = Caidan("毛重过磅 (WeighingForm)");
            Chengzhong(mz, chehao);
            Do(mz, "button5_Click");
            indicator.Set("10200");
            WeighingForm pz = Caidan("皮重过磅 (WeighingForm)");
            // The tare reading is taken but not saved, so each caller decides whether to save.
            Chengzhong(pz, chehao);
            return pz;
        }

        [Fact]
        public void A_registered_truck_brings_its_goods_and_customer()
        {
            // A registered truck row that the plate lookup reads into the goods, customer and spec
            // boxes.
            Form2main.Zhixing(main.SQL, "insert into chechehao(chehao,pinming,danwei,guige,pizhongshijian) values('M30303','煤','甲厂','大车','2024-01-02 08:00:00')");
            WeighingForm mz = Caidan("毛重过磅 (WeighingForm)");
            Kongjian<TextBox>(mz, "textBox3").Text = "M30303";
            Do(mz, "textBox3_KeyUp", new KeyEventArgs(Keys.D3));
            Assert.Equal("煤", Wenzi(mz, "comboBox2"));
            Assert.Equal("甲厂", Wenzi(mz, "comboBox3"));
            Assert.Equal("大车", Wenzi(mz, "comboBox4"));
        }

        [Fact]
        public void Printing_a_completed_record_fills_emp_and_prints_the_slip()
        {
            WeighingForm pz = Huipi("B22222");
            Do(pz, "button5_Click");
            string printed = Path.Combine(Application.StartupPath, "printed");
            // Files already in printed are counted first, so slips left by earlier tests don't
            // make the wait below pass.
            int before = Directory.Exists(printed) ? Directory.GetFiles(printed).Length : 0;
            Do(pz, "button6_Click");
            // Printing ends with a new file in printed; the test waits for it.
            Assert.True(ScaleTests.Until(() => Directory.Exists(printed) && Directory.GetFiles(printed).Length > before));
            DataRow emp = AccessHelper.ExecuteDataTable(main.SQL, "select * from emp").Rows[0];
            Assert.Equal("B22222", emp["chehao"]);
            Assert.Equal("25360", emp["maozhong"].ToString());
            Assert.Equal("10200", emp["pizhong"].ToString());
            Assert.Equal("15160", emp["jingzhong"].ToString());
            // emp keeps only the counter part of the serial, without the date.
            Assert.Equal("000001", emp["liushuihao"].ToString().Trim());
        }

        [Fact]
        public void Net_less_the_percent_deduction_is_charged_at_the_price_per_tonne()
        {
            // With the "%" formula, a 2 in textBox5 takes 2 % off the net: 15160 × 0.98 = 14856.8,
            // shown with two decimals as 14856.80. At 50 per tonne, 14.8568 t × 50 = 742.84, shown
            // and saved as 743.
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "%";
            main.qiyongdanjia = "1";
            main.zhijiedanjia = "0";
            main.morendanjia = 50;
            main.baoliuweishu = "2";
            WeighingForm pz = Huipi("C33333");
            Kongjian<TextBox>(pz, "textBox5").Text = "2";
            Do(pz, "textBox5_KeyUp", new KeyEventArgs(Keys.D2));
            Assert.Equal("15160", Wenzi(pz, "label23"));
            Assert.Equal("14856.80", Wenzi(pz, "label38"));
            Assert.Equal("743", Wenzi(pz, "textBox9"));
            Assert.Equal("元/吨", Wenzi(pz, "label35"));
            Do(pz, "button5_Click");
            DataRow r = Jilu("C33333");
            Assert.Equal(14856.8, r["shizhong"]);
            Assert.Equal(743.0, Convert.ToDouble(r["feiyong"]));
            Assert.Equal(50.0, Convert.ToDouble(r["danjia"]));
        }

        [Fact]
        public void Moisture_below_the_standard_keeps_the_box_deduction()
        {
            // With "相加", qiyongkou2 on and moisture 12 below the standard 14, the box deduction of
            // 100 stays: 15160 − 100 = 15060.00.
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相加";
            main.qiyongkou2 = "1";
            main.guobiao = 14;
            main.baoliuweishu = "2";
            WeighingForm pz = Huipi("J10101");
            Kongjian<TextBox>(pz, "textBox2").Text = "12";
            Kongjian<TextBox>(pz, "textBox5").Text = "100";
            Do(pz, "textBox5_KeyUp", new KeyEventArgs(Keys.D0));
            Assert.Equal("15060.00", Wenzi(pz, "label38"));
            Do(pz, "button5_Click");
            Assert.Equal(15060.0, Jilu("J10101")["shizhong"]);
        }

        [Fact]
        public void Deduction_by_count_without_an_item_shows_the_net_less_the_count()
        {
            // With "相乘" and no item chosen, the count is taken off the net as is: 15160 − 100 =
            // 15060.00.
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相乘";
            main.baoliuweishu = "2";
            WeighingForm pz = Huipi("J20202");
            Kongjian<TextBox>(pz, "textBox5").Text = "100";
            Do(pz, "textBox5_KeyUp", new KeyEventArgs(Keys.D0));
            Assert.Equal("15060.00", Wenzi(pz, "label38"));
        }

        [Fact]
        public void An_empty_count_box_deducts_nothing_from_a_typed_net()
        {
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相乘";
            WeighingForm pz = Caidan("皮重过磅 (WeighingForm)");
            // No handler is called through Do; setting Text alone raises the boxes' change events,
            // which update the net. With the count box empty, both labels show 30000 − 12000 =
            // 18000.
            Kongjian<TextBox>(pz, "textBox8").Text = "30000";
            Kongjian<TextBox>(pz, "textBox1").Text = "12000";
            Assert.Equal("18000", Wenzi(pz, "label23"));
            Assert.Equal("18000", Wenzi(pz, "label38"));
        }

        [Fact]
        public void In_tonnes_a_net_of_whole_tonnes_drops_only_its_zero_fraction()
        {
            // In tonnes with three weight decimals, 30 − 12 shows as "18" and not "18.000".
            main.kgdun = "吨";
            main.zhongliangweishu = "3";
            WeighingForm pz = Caidan("皮重过磅 (WeighingForm)");
            Kongjian<TextBox>(pz, "textBox8").Text = "30";
            Kongjian<TextBox>(pz, "textBox1").Text = "12";
            Assert.Equal("18", Wenzi(pz, "label23"));
        }

        [Fact]
        public void Axle_weighing_sums_the_head_and_the_tail_and_needs_both()
        {
            indicator.Set("14000");
            WeighingForm mz = Caidan("毛重过磅 (WeighingForm)");
            Kongjian<TextBox>(mz, "textBox3").Text = "L20202";
            Do(mz, "textBox3_KeyUp", new KeyEventArgs(Keys.D2));
            // button21 takes the head reading of 14000 and shows it on itself.
            Do(mz, "button21_Click");
            Assert.Equal("14000", Wenzi(mz, "button21"));
            // Taking the weight before the tail is read is refused with a message, and the gross
            // box stays empty.
            Assert.Contains(Tishi(() => Do(mz, "button4_Click")), t => t.Contains("取完 车头 车尾"));
            Assert.Equal("", Wenzi(mz, "textBox8"));
            indicator.Set("11360");
            Do(mz, "button22_Click");
            Do(mz, "button4_Click");
            // Head 14000 + tail 11360 = 25360.
            Assert.Equal("25360", Wenzi(mz, "textBox8"));
        }

        [Fact]
        public void Tare_within_the_re_weighing_interval_is_refused()
        {
            // A 30-minute re-weighing interval; Huipi weighs the tare right after the gross, so
            // the tare falls inside it.
            main.xianzhishijian = 30;
            WeighingForm pz = null;
            // pz is assigned inside the lambda so the form can still be checked once Tishi
            // returns.
            List<string> tishi = Tishi(() => pz = Huipi("D44444"));
            Assert.Contains(tishi, t => t.Contains("30分钟内不允许二次称重"));
            Assert.Equal("", Wenzi(pz, "textBox1"));
            // After the refusal the tare box is empty and the save button is disabled.
            Assert.False(Kongjian<Button>(pz, "button5").Enabled);
        }

        [Fact]
        public void A_second_gross_for_a_truck_still_on_a_gross_record_is_refused_or_replaces_it()
        {
            indicator.Set("25360");
            WeighingForm mz = Caidan("毛重过磅 (WeighingForm)");
            Chengzhong(mz, "E55555");
            Do(mz, "button5_Click");
            indicator.Set("26000");
            // With chongfu "4", a second gross for a truck whose record is still pending is
            // refused on saving, and the row keeps 25360.
            main.chongfu = "4";
            WeighingForm zai = Caidan("毛重过磅 (WeighingForm)");
            // The dialog the plate lookup opens for a pending truck is answered with its "继续过磅"
            // button.
            Tishi(() => Chengzhong(zai, "E55555"), anniu: "继续过磅");
            Assert.Contains(Tishi(() => Do(zai, "button5_Click")), t => t.Contains("已经存在"));
            Assert.Equal(25360.0, Jilu("E55555")["maozhong"]);

            // With chongfu "1", the save asks a question; the answer Yes replaces the gross with
            // 26000 and gives the record the next serial, 000002.
            main.chongfu = "1";
            zai = Caidan("毛重过磅 (WeighingForm)");
            Tishi(() => Chengzhong(zai, "E55555"), anniu: "继续过磅");
            Tishi(() => Do(zai, "button5_Click"), DialogResult.Yes);
            DataRow r = Jilu("E55555");
            Assert.Equal(26000.0, r["maozhong"]);
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd ") + "000002", r["liushuihao"]);
        }

        [Fact]
        public void A_serial_counter_that_cannot_be_read_is_reported_on_saving()
        {
            // Takes the runtime's own FormatException message for int.Parse(""), so the check does
            // not depend on the culture's wording.
            string geshi = Assert.Throws<FormatException>(() => int.Parse("")).Message;
            // A null counter can't be read; the save reports that message. The "dangri" serial
            // rule below reports it too.
            Form2main.Zhixing(main.SQL, "update liushuihao set zuida=null");
            indicator.Set("25360");
            WeighingForm mz = Caidan("毛重过磅 (WeighingForm)");
            Chengzhong(mz, "P10101");
            Assert.Contains(Tishi(() => Do(mz, "button5_Click")), t => t.EndsWith("|" + geshi));

            main.liushuiguize = "dangri";
            mz = Caidan("毛重过磅 (WeighingForm)");
            Chengzhong(mz, "P20202");
            Assert.Contains(Tishi(() => Do(mz, "button5_Click")), t => t.EndsWith("|" + geshi));
        }

        [Fact]
        public void Save_that_fails_on_a_weight_box_says_so_and_leaves_the_record_pending()
        {
            main.qiyongyuanfa = "1";
            // The runtime's message for parsing "10040kg" as a double, which the failing save is
            // expected to show.
            string cuo = Assert.Throws<FormatException>(() => double.Parse("10040kg")).Message;
            indicator.Set("25360");
            WeighingForm mz = Caidan("毛重过磅 (WeighingForm)");
            Chengzhong(mz, "P30303");
            Tishi(() => Do(mz, "button5_Click"));
            indicator.Set("15320");
            WeighingForm pz = Caidan("皮重过磅 (WeighingForm)");
            Chengzhong(pz, "P30303");
            // A weight box holding "10040kg" makes the tare save fail; the record stays pending
            // with wancheng "0".
            Kongjian<TextBox>(pz, "textBox6").Text = "10040kg";
            Assert.Contains(Tishi(() => Do(pz, "button5_Click")), t => t.EndsWith("|" + cuo));
            Assert.Equal("0", Jilu("P30303")["wancheng"]);
        }

        [Fact]
        public void A_zero_reading_takes_no_weight()
        {
            indicator.Set("0");
            WeighingForm mz = Caidan("毛重过磅 (WeighingForm)");
            Kongjian<TextBox>(mz, "textBox3").Text = "F66666";
            Do(mz, "textBox3_KeyUp", new KeyEventArgs(Keys.D6));
            // A reading of 0 is refused with a message and fills no weight box.
            Assert.Contains(Tishi(() => Do(mz, "button4_Click")), t => t.Contains("0 值为无效数值"));
            Assert.Equal("", Wenzi(mz, "textBox8"));
        }
        [Fact]
        public void Snapshots_taken_at_each_reading_are_kept_under_the_serial()
        {
            // A free port is found by binding to port 0 and releasing it, then handed to the
            // camera process.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process camera = Process.Start(new ProcessStartInfo("mono", "stubs/camera/bin/Debug/net48/Camera.exe " + port + " 704x576")
            {
                WorkingDirectory = ScaleTests.Root(),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // A unique temporary folder for the pictures, deleted in finally.
            string dir = Path.Combine(Path.GetTempPath(), "jb-wf-" + Guid.NewGuid().ToString("N"));
            try
            {
                // ReadLine blocks until the camera process writes its first line, so the form only
                // contacts it after that.
                camera.StandardOutput.ReadLine();
                main.shipin = "1";
                main.lushu = "1";
                main.yingpanip = "127.0.0.1:" + port;
                main.tongdao1 = 1;
                main.maopiriqi = "11";
                main.tupianduanfile = dir;
                Do(Huipi("H88888"), "button5_Click");
                string serial = Jilu("H88888")["liushuihao"].ToString();
                // Pictures go to dir/zhuapai/<today>, named by the serial plus mao1.JPG for the
                // gross and pi1.JPG for the tare.
                string zhuapai = Path.Combine(dir, "zhuapai", DateTime.Now.ToString("yyyy-MM-dd"));
                Assert.True(File.Exists(Path.Combine(zhuapai, serial + "mao1.JPG")));
                Assert.True(File.Exists(Path.Combine(zhuapai, serial + "pi1.JPG")));
                DataRow tu = AccessHelper.ExecuteDataTable(main.SQL, "select * from tupian where liushuihao=@p0", serial).Rows[0];
                // The tupian row keeps the same bytes as the tare picture file.
                Assert.Equal(File.ReadAllBytes(Path.Combine(zhuapai, serial + "pi1.JPG")), (byte[])tu["pi1"]);
            }
            finally
            {
                camera.Kill();
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void A_saved_weighing_is_shown_on_the_LED_and_announced()
        {
            main.guigenamenei = "11^2";
            // 28 LED content slots with only a few filled; slot 3 names the board's LED from the
            // fixture.
            main.Ledneirong1 = new string[28];
            main.Ledneirong1[0] = "11";
            main.Ledneirong1[1] = "2";
            main.Ledneirong1[3] = board.Led1;
            main.Ledneirong1[6] = "ch";
            main.Ledneirong1[7] = "jz";
            main.Ledneirong1[10] = "1";
            // Reads the board's log, or nothing while the log file does not exist yet.
            Func<string[]> rizhi = () => File.Exists(board.Log) ? File.ReadAllLines(board.Log) : new string[0];
            WeighingForm pz = Huipi("J99999");
            // The tare reading already writes a " led1 V:" line; the count taken after it
            // separates the lines the save writes.
            Assert.True(ScaleTests.Until(() => rizhi().Any(l => l.Contains(" led1 V:"))));
            int before = rizhi().Length;
            Do(pz, "button5_Click");
            Assert.True(ScaleTests.Until(() => rizhi().Skip(before).Any(l => l.Contains(" led1 V:"))));
            // Keeps the text after " led1 " (6 characters) of each new LED line.
            string[] log = rizhi().Skip(before).Where(l => l.Contains(" led1 ")).Select(l => l.Substring(l.IndexOf(" led1 ") + 6)).ToArray();
            // The save sends the plate first, then a line holding the net 15160, then a "V:" line.
            Assert.Equal("0:J99999", log[0]);
            Assert.StartsWith("1:", log[1]);
            Assert.Contains("15160", log[1]);
            Assert.StartsWith("V:", log[2]);
        }

        [Fact]
        public void An_M1_card_on_the_reader_brings_up_its_truck_and_its_number_is_saved()
        {
            main.qiyongneidao = "22";
            string file = Path.Combine(Path.GetTempPath(), "jb-wf-m1-" + Guid.NewGuid().ToString("N"));
            // The card reader takes its card from the file that JALBELIO_M1CARD names, holding the
            // card's uid.
            File.WriteAllText(file, "uid 1A2B3C4D\n");
            Environment.SetEnvironmentVariable("JALBELIO_M1CARD", file);
            try
            {
                mycard card = new mycard();
                card.Connect();
                card.SeekCard();
                // Authenticates sector 3 with the factory key; block 12 is the first block of
                // sector 3 on a card of four-block sectors, matching shanqu=3 set in the
                // constructor.
                card.Auth("FFFFFFFFFFFF", 3);
                // The data is encrypted with the same key "12345678" the constructor stores in
                // jinchuhuo.M1miyao, so the form can read the card number back.
                card.WriteData(card.jiamishuju("12345678", "AA" + "123456789012345678" + "000000000000"), 12);
                card.Disconnect();
                // The truck registered under that card number, which the card read should bring
                // up.
                Form2main.Zhixing(main.SQL, "insert into chechehao(chehao,kahao) values('K10101','123456789012345678')");
                indicator.Set("25360");
                WeighingForm mz = Caidan("毛重过磅 (WeighingForm)");
                // Reading the card shows its number and fills the plate box with the registered
                // truck.
                Do(mz, "button17_Click");
                Assert.Equal("123456789012345678", Wenzi(mz, "CardNumberLabel"));
                Assert.Equal("K10101", Wenzi(mz, "textBox3"));
                Do(mz, "button4_Click");
                Assert.Equal("25360", Wenzi(mz, "textBox8"));
                Do(mz, "button5_Click");
                Assert.Equal("123456789012345678", Jilu("K10101")["kahao"]);
            }
            finally
            {
                // The variable itself is cleared in Dispose.
                File.Delete(file);
            }
        }
    }
}
