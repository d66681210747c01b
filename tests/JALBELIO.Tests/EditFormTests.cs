/*
 * Tests the two slip-editing forms against a seeded chengzhong row. Jilu inserts the row with a
 * known gross and tare, and the test sets options on the logged-in Form2main. Bianji then opens
 * the form modally and runs the test's actions from the Shown event, and Hang reads the row back
 * afterwards. An assertion failing inside the modal loop is stored in cuowu rather than thrown
 * there, and Dispose rethrows it, so xUnit still fails the test. Every edit runs inside a
 * Tanchuang, whose Xiaoxi list collects the message texts. The constructor empties chengzhong, so
 * each test sees only its own rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALBELIO;
using Xunit;
using static JALBELIO.Tests.Tanchuang;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The edit-slip forms (WeighRecordEditForm, BalanceEditForm) against the SQL Server stand-in,
    /// after a login as the program does it: a record is opened as Jingzhong opens it, edited through
    /// the form's own handlers and saved.
    /// </summary>
    public class EditFormTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        /// <summary>
        /// A new test-class instance per test means a new login and a new Form2main, so option
        /// fields set by one test do not carry into the next.
        /// </summary>
        readonly Form2main main;
        /// <summary>
        /// Prefix of every serial Jilu builds, for example "2024-05-06 0001" shape: date, space,
        /// the given number.
        /// </summary>
        readonly string jintian = DateTime.Now.ToString("yyyy-MM-dd");
        /// <summary>
        /// Holds only the first exception raised inside a Shown handler; later ones are dropped by
        /// the ?? in Bianji.
        /// </summary>
        Exception cuowu;

        public EditFormTests(SqlServerFixture sql)
        {
            Form1denglu.main = null;
            var denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            Assert.True(denglu.denglu("管理员", ""));
            main = Form1denglu.main;
            // Empties the weighing table, so Rows[0] in Hang and the running totals count only
            // rows this test inserts.
            AccessHelper.ExecuteNonQuery(main.SQL, "delete from chengzhong");
        }

        public void Dispose()
        {
            // Throwing from Dispose makes xUnit report a failure that happened inside the modal
            // dialog.
            if (cuowu != null) throw cuowu;
        }

        /// <summary>
        /// Inserts a completed ('1') row for unit 甲公司. The net and real weight are mao - pi unless
        /// jing is 0 or more. For example, Jilu("0001", 30000, 12000) stores 18000 for both, while
        /// jing: 0 with pi 0 stores 0 instead of 30000. The serial is returned.
        /// </summary>
        string Jilu(string xuhao, double mao, double pi, string jiesuan = "_", double jing = -1)
        {
            // Gross time is 00:01:10 today; the tare time is ten minutes later and is also written
            // as riqi, so the row belongs to today.
            DateTime t = DateTime.Today.AddSeconds(70);
            string liushuihao = jintian + " " + xuhao;
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shizhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,wancheng,feiyong,danjia,lingkou,lingkou2,jiesuan) values(@p0,'鲁A12345','黄沙','甲公司',@p1,@p2,@p3,@p3,'管理员','管理员',@p4,@p5,@p5,'1',0,0,0,0,@p6)",
                liushuihao, mao, pi, jing < 0 ? mao - pi : jing, t, t.AddMinutes(10), jiesuan);
            return liushuihao;
        }

        // The form as Jingzhong opens it; zuo runs once it is shown.
        void Bianji(Form f, Action<Form> zuo)
        {
            f.Shown += (s, e) =>
            {
                // Catching keeps the dialog closing and ShowDialog returning even when an
                // assertion fails, instead of leaving the test blocked on an open modal form.
                try { zuo(f); }
                catch (Exception ex) { cuowu = cuowu ?? ex; }
                // An action may already have closed the form (for example through its own save),
                // so Close is called only while it is still visible.
                if (f.Visible) f.Close();
            };
            f.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here.
            f.Dispose();
        }

        // Typing into a box: its text, then the key-up its handler listens to.
        static void Shuru(Form f, string kuang, string text)
        {
            TextBox t = Kong<TextBox>(f, kuang);
            t.Text = text;
            // OnKeyUp is protected, hence the reflection; raising it fires the form's KeyUp
            // handler, which recomputes the dependent boxes, with an arbitrary key.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { new KeyEventArgs(Keys.D0) });
        }

        DataRow Hang(string liushuihao)
        {
            // Rows[0] throws when no row has the serial, which fails the test.
            return AccessHelper.ExecuteDataTable(main.SQL, "select * from chengzhong where liushuihao=@p0", liushuihao).Rows[0];
        }

        int JiluR()
        {
            // jiluR is read as text and parsed, so the count is compared as an int across a save.
            return int.Parse(AccessHelper.ExecuteScalar(main.SQL, "select jiluR from Color").ToString());
        }

        [Fact]
        public void WeighRecordEditForm_recomputes_net_from_a_new_gross_and_saves_the_record()
        {
            string lsh = Jilu("0001", 30000, 12000);
            int jiluR = JiluR();
            using (var t = new Tanchuang())
            {
                Bianji(new WeighRecordEditForm(lsh), f =>
                {
                    Assert.Equal("30000", Kong<TextBox>(f, "textBox11").Text);
                    Shuru(f, "textBox11", "32000");
                    // Gross 32000 less the stored tare 12000 gives the 20000 expected as the net.
                    Assert.Equal("20000", Kong<TextBox>(f, "textBox10").Text);
                    Kong<TextBox>(f, "textBox4").Text = "东门";
                    Kong<Button>(f, "button1").PerformClick();
                });
                // Messages are stored as "title|text"; cutting at the '|' compares only the text,
                // and the whole array must be exactly one success message.
                Assert.Equal(new[] { "|修改成功！" }, t.Xiaoxi.Select(x => x.Substring(x.IndexOf('|'))));
            }
            DataRow r = Hang(lsh);
            // The row must carry the new gross, the net and real weight of 20000, textBox4's text
            // as bei1, and the edited marker as zhuangtai.
            Assert.Equal(new object[] { 32000.0, 20000.0, 20000.0, "东门", "修改过" }, new[] { r["maozhong"], r["jingzhong"], r["shizhong"], r["bei1"], r["zhuangtai"] });
            // the unlicensed edit counter
            Assert.Equal(jiluR + 2, JiluR());
        }

        [Fact]
        public void BalanceEditForm_recomputes_net_from_a_new_tare_and_saves_the_record()
        {
            string lsh = Jilu("0002", 30000, 12000);
            main.qiyongjinhuo = "44";
            using (var t = new Tanchuang())
            {
                Bianji(new BalanceEditForm(lsh), f =>
                {
                    Shuru(f, "textBox5", "11000");
                    // Gross 30000 less the typed tare 11000 gives 19000.
                    Assert.Equal("19000", Kong<TextBox>(f, "textBox10").Text);
                    Kong<Button>(f, "button1").PerformClick();
                });
                Assert.Equal(new[] { "|修改成功！" }, t.Xiaoxi.Select(x => x.Substring(x.IndexOf('|'))));
            }
            DataRow r = Hang(lsh);
            Assert.Equal(new object[] { 11000.0, 19000.0, "修改过" }, new[] { r["pizhong"], r["jingzhong"], r["zhuangtai"] });
        }

        [Fact]
        public void A_second_deduction_below_the_standard_keeps_the_first_deduction()
        {
            string lsh = Jilu("0007", 30000, 12000);
            main.qiyongjinhuo = "44";
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相加";
            main.qiyongkou2 = "1";
            main.guobiao = 14;
            using (new Tanchuang())
            {
                Bianji(new BalanceEditForm(lsh), f =>
                {
                    Kong<TextBox>(f, "textBox42").Text = "10";
                    Shuru(f, "textBox16", "500");
                    // Net 18000 less the 500 typed into textBox16 gives 17500, with textBox42
                    // holding 10; the same value must reach shizhong.
                    Assert.Equal(17500.0, double.Parse(Kong<TextBox>(f, "textBox15").Text));
                    Kong<Button>(f, "button1").PerformClick();
                });
            }
            Assert.Equal(17500.0, Hang(lsh)["shizhong"]);
        }

        [Fact]
        public void A_lone_decimal_point_typed_as_the_final_weight_waits_for_the_next_key()
        {
            string lsh = Jilu("0021", 30000, 12000);
            main.qiyongjinhuo = "44";
            main.qiyonglingkou = "1";
            using (new Tanchuang())
            {
                // Both forms open the same record one after the other, each with its gross cleared
                // before the lone point is typed.
                foreach (Form xiugai in new Form[] { new BalanceEditForm(lsh), new WeighRecordEditForm(lsh) })
                {
                    Bianji(xiugai, f =>
                    {
                        Shuru(f, "textBox11", "");
                        Shuru(f, "textBox15", ".");
                        Assert.Equal(".", Kong<TextBox>(f, "textBox15").Text);
                    });
                }
            }
        }

        [Fact]
        public void A_record_that_cannot_be_read_is_not_opened_half_filled()
        {
            string lsh = Jilu("0008", 30000, 12000);
            // A NULL erpdouble makes the form's read of the row fail; the empty action only lets
            // the form open and close, so any message comes from that read.
            AccessHelper.ExecuteNonQuery(main.SQL, "update chengzhong set erpdouble=NULL where liushuihao=@p0", lsh);
            main.qiyongjinhuo = "44";
            using (var t = new Tanchuang())
            {
                Bianji(new BalanceEditForm(lsh), f => { });
                Assert.Contains(t.Xiaoxi, x => x.Contains("该条数据读取失败，无法修改！"));
            }
        }

        [Fact]
        public void A_net_weight_of_zero_is_refused_and_nothing_is_saved()
        {
            string lsh = Jilu("0003", 30000, 12000);
            using (var t = new Tanchuang())
            {
                Bianji(new WeighRecordEditForm(lsh), f =>
                {
                    // A tare equal to the gross makes the net 0, which the save refuses; the
                    // stored tare must still be 12000 afterwards.
                    Shuru(f, "textBox5", "30000");
                    Kong<Button>(f, "button1").PerformClick();
                });
                Assert.Contains(t.Xiaoxi, x => x.Contains("净重为 0  修改失败"));
            }
            Assert.Equal(12000.0, Hang(lsh)["pizhong"]);
        }

        [Fact]
        public void A_change_asks_its_reason_which_is_kept_with_the_record()
        {
            string lsh = Jilu("0004", 30000, 12000);
            main.xiugaiyuanyin = "1";
            main.xiugailiudang = "1";
            // Dang runs the action when a Chayixinxi dialog appears; BeginInvoke defers the typing
            // and click until that dialog's message loop is running.
            using (new Tanchuang().Dang<Chayixinxi>(c => c.BeginInvoke((Action)(() =>
            {
                Kong<TextBox>(c, "textBox1").Text = "地磅复称";
                c.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
            }))))
            {
                Bianji(new WeighRecordEditForm(lsh), f =>
                {
                    Shuru(f, "textBox11", "31000");
                    Kong<Button>(f, "button1").PerformClick();
                });
            }
            DataRow r = Hang(lsh);
            Assert.Equal(31000.0, r["maozhong"]);
            // The stored note must hold the old gross and end with the reason typed into the
            // dialog.
            Assert.Contains("原毛重:30000", r["yichangxinxi"].ToString());
            Assert.EndsWith("原因:地磅复称", r["yichangxinxi"].ToString());
        }

        [Fact]
        public void A_record_first_given_a_net_weight_gets_its_daily_number_when_totals_are_kept()
        {
            // Gross 30000 with no tare and a net of 0; the typed tare 12000 then gives the first
            // net of 18000, and the row becomes today's 0001 with a trip count of 1.
            string lsh = Jilu("0005", 30000, 0, jing: 0);
            main.suodingmaopi = "1";
            main.qiyongtongji = "1";
            using (new Tanchuang())
            {
                Bianji(new WeighRecordEditForm(lsh), f =>
                {
                    Shuru(f, "textBox5", "12000");
                    Kong<Button>(f, "button1").PerformClick();
                });
            }
            DataRow r = Hang(lsh);
            Assert.Equal(18000.0, r["jingzhong"]);
            Assert.Equal("0001", r["jinxiaoliushui"].ToString());
            Assert.Equal("1", r["leijicheci"].ToString());
        }

        [Fact]
        public void Giving_back_a_records_charge_returns_its_tonnage_to_the_unit()
        {
            main.qiyongjinhuo = "44";
            main.qiyongyucundun = "1";
            main.qiyongyucunkuan = "0";
            // Both private methods run on a fresh record and a freshly reset unit row; the
            // Tanchuang answers Yes to every question, and reflection is needed because the
            // methods are not public.
            foreach (string fangfa in new[] { "RevertPrepayment", "RefundPrepayment" })
            {
                string lsh = Jilu(fangfa == "RevertPrepayment" ? "0012" : "0013", 30000, 12000);
                AccessHelper.ExecuteNonQuery(main.SQL, "delete from danwei");
                AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO danwei(danweiname,yukuan,yudun) values('甲公司',0,10)");
                using (new Tanchuang(s => DialogResult.Yes))
                {
                    Bianji(fangfa == "RevertPrepayment" ? (Form)new WeighRecordEditForm(lsh) : new BalanceEditForm(lsh), f =>
                    {
                        Shuru(f, "textBox5", "11000");
                        f.GetType().GetMethod(fangfa, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                    });
                }
                // 10 t left plus the 18 t the record was charged
                Assert.Equal(28.0, Convert.ToDouble(AccessHelper.ExecuteScalar(main.SQL, "select yudun from danwei where danweiname='甲公司'")));
            }
        }

        [Fact]
        public void Re_saving_a_completed_slip_counts_it_once_in_the_running_totals()
        {
            // Two rows for the same unit. After the second gets tare 11000, its totals are 2 trips
            // and 18000 + 19000 = 37000, so the edited row is not counted twice.
            Jilu("0010", 30000, 12000);
            string lsh = Jilu("0011", 30000, 12000);
            main.qiyongjinhuo = "44";
            main.qiyongtongji = "1";
            main.suodingmaopi = "0";
            main.tongjifangshi = "danwei";
            using (new Tanchuang())
            {
                Bianji(new BalanceEditForm(lsh), f =>
                {
                    Shuru(f, "textBox5", "11000");
                    Kong<Button>(f, "button1").PerformClick();
                });
            }
            DataRow r = Hang(lsh);
            Assert.Equal(new object[] { 2.0, 37000.0 }, new object[] { Convert.ToDouble(r["leijicheci"]), Convert.ToDouble(r["leijizhong"]) });
        }

        [Fact]
        public void Cancelling_a_settlement_reopens_the_record()
        {
            // The row starts out settled; with financial settlement on, the gross box is locked.
            // button2, with every question answered Yes, must set jiesuan back to "_".
            string lsh = Jilu("0006", 30000, 12000, "已结算");
            main.qiyongcaiwujiesuan = "1";
            using (new Tanchuang(s => DialogResult.Yes))
            {
                Bianji(new WeighRecordEditForm(lsh), f =>
                {
                    Assert.False(Kong<TextBox>(f, "textBox11").Enabled);
                    Kong<Button>(f, "button2").PerformClick();
                });
            }
            Assert.Equal("_", Hang(lsh)["jiesuan"]);
        }
    }
}
