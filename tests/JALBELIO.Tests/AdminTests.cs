/*
 * These tests log in as 管理员 through Form1denglu against the fixture's server and keep the
 * resulting Form2main as state shared by every step. Each instance also empties chengzhong and
 * yucunkuan and sends backups to its own temp folder. Each test seeds weighings with Jilu, flips
 * Form2main switches, opens a window and drives its controls, which it finds by field name through
 * Tanchuang.Kong. It then checks chengzhong via Zhuangtai, backup files under beifen, and the
 * message texts gathered in xiaoxi. Dispose releases the Tanchuang and every window opened, then
 * removes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The record-deletion window (shanchujilu), the books export/import window (Daochutaozhang) and
    /// the upgrade window (Banbenshengji), opened after a login against the SQL Server stand-in and
    /// driven through their buttons and menus; their message boxes are answered Yes and noted.
    /// </summary>
    public class AdminTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        /// <summary>
        /// Taken from the static Form1denglu.main after login; tests set its public fields
        /// (qiyongyucunkuan, suodingmaopi, liushuiguize, kgdun, the column names) before opening a
        /// window to switch the window's behaviour.
        /// </summary>
        readonly Form2main main;
        /// <summary>
        /// A GUID in "N" form makes the folder unique per test instance, so a backup left by one
        /// test can't satisfy another's File.Exists check; nothing here creates it, which the
        /// licence test relies on when it asserts the folder is absent.
        /// </summary>
        readonly string beifen = Path.Combine(Path.GetTempPath(), "jalbelio-beifen-" + Guid.NewGuid().ToString("N"));
        readonly Tanchuang tanchuang = new Tanchuang();
        /// <summary>
        /// The same list object as tanchuang.Xiaoxi, so clearing it here clears what Tanchuang
        /// collects; entries are two texts joined by '|', the first often empty.
        /// </summary>
        readonly List<string> xiaoxi;
        /// <summary>
        /// Every form a test shows is added here so Dispose can dispose it even when an assertion
        /// fails midway.
        /// </summary>
        readonly List<Form> chuangti = new List<Form>();

        public AdminTests(SqlServerFixture sql)
        {
            // Cleared first so the read of Form1denglu.main below can only see the form this login
            // creates, not one left by an earlier test.
            Form1denglu.main = null;
            var denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            Assert.True(denglu.denglu("管理员", ""));
            main = Form1denglu.main;
            main.beifenlujing = beifen;
            // The server is shared by the fixture, so rows from earlier tests are wiped; several
            // tests compare exact key sets and counts.
            Form2main.Zhixing(main.SQL, "delete from chengzhong");
            Form2main.Zhixing(main.SQL, "delete from yucunkuan");
            xiaoxi = tanchuang.Xiaoxi;
        }

        public void Dispose()
        {
            tanchuang.Dispose();
            foreach (Form f in chuangti)
            {
                f.Dispose();
            }
            // rm, since the export also leaves a folder named with backslashes, which Mono's Directory.Delete can't reach
            System.Diagnostics.Process.Start("rm", "-rf \"" + beifen + "\"").WaitForExit();
        }

        // A weighing as the weighing forms save it (a gross or tare alone has no net); a voided one
        // (wancheng '4') as Jingzhong leaves it.
        void Jilu(string liushui, string wancheng, DateTime riqi, double maozhong = 30000, double pizhong = 12000, string danwei = "甲公司", string tebiewenzi = "")
        {
            // Gross 30000 and tare 12000 give 18000; with either weight 0 (as in Jilu("R-2", "4",
            // …, 30000, 0)) the net stays 0.
            double jingzhong = maozhong > 0 && pizhong > 0 ? maozhong - pizhong : 0;
            // Parameters bind by position to @p0…@p8; @p0 fills both serial columns, @p5 both net
            // and shizhong, @p6 all three time columns, and only wancheng "4" gets the status text
            // 已作废.
            Form2main.Zhixing(main.SQL, "INSERT INTO chengzhong(liushuihao,zidingliushui,tebiewenzi,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shizhong,maozhongshijian,pizhongshijian,riqi,wancheng,zhuangtai) values(@p0,@p0,@p1,'鲁A12345','黄沙',@p2,@p3,@p4,@p5,@p5,@p6,@p6,@p6,@p7,@p8)",
                liushui, tebiewenzi, danwei, maozhong, pizhong, jingzhong, riqi, wancheng, wancheng == "4" ? "已作废" : "正常");
        }

        Dictionary<string, string> Zhuangtai()
        {
            // ToDictionary throws if a serial appears twice; rows come back in no set order, so
            // tests sort the keys whenever more than one is compared.
            return Form2main.Chaxun(main.SQL, "select liushuihao,wancheng from chengzhong").Rows.Cast<DataRow>().ToDictionary(r => r[0].ToString(), r => r[1].ToString());
        }

        // Opens the window as the main window's menu does (its lists are loaded on Load).
        shanchujilu Shanchu()
        {
            var f = new shanchujilu();
            // Hooked before Show so runshanchu runs when Show raises Load; DoEvents then lets
            // pending window messages run before the test touches controls.
            f.Load += (s, e) => f.runshanchu();
            chuangti.Add(f);
            f.Show();
            Application.DoEvents();
            return f;
        }

        static T Ziduan<T>(Form f, string ming)
        {
            return Tanchuang.Kong<T>(f, ming);
        }

        static void Anniu(Form f, string ming)
        {
            Ziduan<Button>(f, ming).PerformClick();
        }

        // Picks row hang (none when -1) of the grid and clicks the item of its menu.
        static void Caidan(Form f, string biaoge, int hang, string wenzi)
        {
            DataGridView biao = Ziduan<DataGridView>(f, biaoge);
            if (hang >= 0)
            {
                // Makes that row current by pointing at its third cell; the grid must therefore
                // have at least three columns.
                biao.CurrentCell = biao.Rows[hang].Cells[2];
            }
            // Single throws unless exactly one menu item has that text, so a renamed item fails
            // the test here.
            biao.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == wenzi).PerformClick();
        }

        [Fact]
        public void Restoring_a_voided_weighing_gives_back_the_state_its_weights_imply()
        {
            // R-1 has both weights and R-2 gross only; R-2 is later in the day and the test
            // expects it listed first.
            Jilu("R-1", "4", DateTime.Today.AddSeconds(80));
            Jilu("R-2", "4", DateTime.Today.AddSeconds(90), 30000, 0);
            var f = Shanchu();
            DataGridView zuofei = Ziduan<DataGridView>(f, "dgvInfo");
            Assert.Equal("R-2", zuofei[0, 0].Value);
            zuofei.CurrentCell = zuofei.Rows[0].Cells[2];
            // Clicked twice on row 0: the first restores R-2, and once the grid reloads R-1 has
            // moved to row 0 for the second.
            Anniu(f, "button1");
            zuofei.CurrentCell = zuofei.Rows[0].Cells[2];
            Anniu(f, "button1");
            // Expected state after restoring: "0" for a gross-only weighing and "1" for one with
            // both weights.
            Assert.Equal("0", Zhuangtai()["R-2"]);
            Assert.Equal("1", Zhuangtai()["R-1"]);
            Assert.Equal("作废后又恢复", Form2main.Chaxun(main.SQL, "select zhuangtai from chengzhong where liushuihao='R-1'").Rows[0][0]);
            Assert.Contains("|恢复成功!", xiaoxi);
            Assert.Equal(0, zuofei.Rows.Count);
        }

        [Fact]
        public void Restoring_is_refused_while_the_customer_has_prepayments_and_restoring_all_then_too()
        {
            // The prepayment row is for 甲公司, the company Jilu uses by default, so both restore-all
            // and the single restore are refused.
            main.qiyongyucunkuan = "1";
            Form2main.Zhixing(main.SQL, "insert into yucunkuan(danwei,yukuan) values('甲公司','500')");
            Jilu("Y-1", "4", DateTime.Today.AddSeconds(90));
            var f = Shanchu();
            Caidan(f, "dgvInfo", 0, "恢复全部已作废数据");
            Anniu(f, "button1");
            Assert.Equal("4", Zhuangtai()["Y-1"]);
            Assert.Contains("|启用了预存款合同状态下只允许单条恢复！", xiaoxi);
            Assert.Contains(xiaoxi, x => x.StartsWith("恢复失败！！！不允许恢复！|"));

            // Y-2 is inserted after the window loaded its lists, and the test expects restore-all
            // to leave it voided while restoring Y-1.
            main.qiyongyucunkuan = "0";
            Jilu("Y-2", "4", DateTime.Today.AddSeconds(80), 30000, 0);
            Caidan(f, "dgvInfo", -1, "恢复全部已作废数据");
            Assert.Equal("1", Zhuangtai()["Y-1"]);
            Assert.Equal("4", Zhuangtai()["Y-2"]);
        }

        [Fact]
        public void Purging_voided_weighings_backs_the_database_up_first_and_keeps_the_rest()
        {
            // P-1 voided three days ago, P-2 a finished weighing; purging leaves only P-2 plus a
            // backup named 自动, the date as yyyy.MM.dd and 废删.
            Jilu("P-1", "4", DateTime.Now.AddDays(-3));
            Jilu("P-2", "1", DateTime.Today.AddSeconds(90));
            var f = Shanchu();
            Caidan(f, "dgvInfo", -1, "彻底删除全部已作废数据");
            Assert.Equal(new[] { "P-2" }, Zhuangtai().Keys.ToArray());
            Assert.True(File.Exists(Path.Combine(beifen, "自动" + DateTime.Now.ToString("yyyy.MM.dd 废删") + ".bak")));
            Assert.Contains("|作废数据已全部彻底删除!", xiaoxi);
            Assert.Equal(0, Ziduan<DataGridView>(f, "dgvInfo").Rows.Count);
        }

        [Fact]
        public void Purging_spares_todays_voided_net_weighings_under_daily_numbering_and_is_refused_with_prepayments()
        {
            // With suodingmaopi "1", S-2 (voided today, net 18000) is kept, while S-3 (today, net
            // 0) and S-1 (older) are purged.
            main.suodingmaopi = "1";
            Jilu("S-1", "4", DateTime.Now.AddDays(-3));
            Jilu("S-2", "4", DateTime.Now);
            Jilu("S-3", "4", DateTime.Now, 30000, 0);
            Jilu("S-4", "1", DateTime.Today.AddSeconds(90));
            var f = Shanchu();
            Caidan(f, "dgvInfo", -1, "彻底删除全部已作废数据");
            Assert.Equal(new[] { "S-2", "S-4" }, Zhuangtai().Keys.OrderBy(k => k).ToArray());
            Assert.Contains("|除去当日净重作废数据外！已全部彻底删除!", xiaoxi);

            // The prepayment belongs to 乙公司, not the weighing's company, yet the purge is refused
            // and S-5 stays "4".
            main.qiyongyucunkuan = "1";
            Form2main.Zhixing(main.SQL, "insert into yucunkuan(danwei,yukuan) values('乙公司','100')");
            Jilu("S-5", "4", DateTime.Now.AddDays(-2));
            Caidan(f, "dgvInfo", -1, "彻底删除全部已作废数据");
            Assert.Equal("4", Zhuangtai()["S-5"]);
            Assert.Contains(xiaoxi, x => x.StartsWith("不允许全部删除!!!!!|"));
        }

        [Fact]
        public void Deleting_by_age_removes_only_older_weighings_and_can_keep_stored_tares()
        {
            // Both 100-day-old rows fall in the age range, but with checkBox5 ticked only A-1
            // goes; A-2 with wancheng "3" is the case the test name calls a stored tare.
            Jilu("A-1", "1", DateTime.Now.AddDays(-100));
            Jilu("A-2", "3", DateTime.Now.AddDays(-100));
            Jilu("A-3", "1", DateTime.Now.AddDays(-10));
            var f = Shanchu();
            Ziduan<CheckBox>(f, "checkBox5").Checked = true;
            Anniu(f, "button11");
            Assert.Equal(new[] { "A-2", "A-3" }, Zhuangtai().Keys.OrderBy(k => k).ToArray());
            Assert.Contains(xiaoxi, x => x.Contains("合计：[ 1 ]条"));
            Assert.Contains("|删除完毕！", xiaoxi);
            Assert.True(File.Exists(Path.Combine(beifen, "自动" + DateTime.Now.ToString("yyyy.MM.dd 批删") + ".bak")));
        }

        [Fact]
        public void Without_a_licence_a_bulk_delete_of_more_than_198_weighings_is_refused()
        {
            // 199 rows forty days old plus one from today: button12 must refuse, delete nothing
            // and create no backup folder.
            for (int i = 0; i < 199; i++)
            {
                Jilu("L-" + i, "1", DateTime.Now.AddDays(-40));
            }
            Jilu("L-new", "1", DateTime.Now);
            var f = Shanchu();
            Anniu(f, "button12");
            Assert.Equal(200, Zhuangtai().Count);
            Assert.Contains("删除失败！|您不是正版用户！所以不能一次批量删除这么多数据！", xiaoxi);
            Assert.False(Directory.Exists(beifen));

            // With 198 old rows left the same click goes through and only L-new remains.
            Form2main.Zhixing(main.SQL, "delete from chengzhong where liushuihao='L-0'");
            Anniu(f, "button12");
            Assert.Equal(new[] { "L-new" }, Zhuangtai().Keys.ToArray());
        }

        [Fact]
        public void Deleting_the_queried_weighings_renumbers_the_audit_serials_after_them()
        {
            // Five weighings at 08:00 on consecutive days with tebiewenzi 000001 to 000005; the
            // pickers span the dates of C-2 and C-3, and both are expected to be queried.
            main.liushuiguize = "chazhang";
            DateTime t = DateTime.Today.AddDays(-5).AddHours(8);
            for (int i = 1; i <= 5; i++)
            {
                Jilu("C-" + i, "1", t.AddDays(i - 1), tebiewenzi: i.ToString().PadLeft(6, '0'));
            }
            var f = Shanchu();
            Ziduan<DateTimePicker>(f, "dateTimePicker1").Value = t.AddDays(1).Date;
            Ziduan<DateTimePicker>(f, "dateTimePicker2").Value = t.AddDays(2).Date;
            Anniu(f, "button5");
            Ziduan<CheckBox>(f, "checkBox4").Checked = true;
            Caidan(f, "dataGridView1", -1, "删除查询出的全部数据");
            DataTable liu = Form2main.Chaxun(main.SQL, "select liushuihao,tebiewenzi from chengzhong order by riqi");
            // C-2 and C-3 are gone, and the later C-4 and C-5 are renumbered to 000002 and 000003
            // so the audit serials stay gap-free.
            Assert.Equal(new[] { "C-1 000001", "C-4 000002", "C-5 000003" }, liu.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]).ToArray());
            Assert.Equal("3", Form2main.Chaxun(main.SQL, "select zuidashi from liushuihao").Rows[0][0].ToString());
            Assert.True(File.Exists(Path.Combine(beifen, "自动" + DateTime.Now.ToString("yyyy.MM.dd 查删") + ".bak")));
        }

        [Fact]
        public void Deleting_the_weighings_queried_by_serial_removes_only_those_shown()
        {
            Jilu("Q-1", "1", DateTime.Today.AddHours(1));
            Jilu("Q-22", "1", DateTime.Today.AddHours(2));
            Jilu("Q-3", "1", DateTime.Today.AddHours(3));
            var f = Shanchu();
            // A query on Q-22 must show one row, and deleting the queried rows must leave Q-1 and
            // Q-3.
            Ziduan<TextBox>(f, "textBox13").Text = "Q-22";
            Anniu(f, "button5");
            Assert.Equal(1, Ziduan<DataGridView>(f, "dataGridView1").Rows.Count);
            Ziduan<CheckBox>(f, "checkBox4").Checked = true;
            Caidan(f, "dataGridView1", -1, "删除查询出的全部数据");
            Assert.Equal(new[] { "Q-1", "Q-3" }, Zhuangtai().Keys.OrderBy(k => k).ToArray());
        }

        [Fact]
        public void Deleting_one_weighing_or_one_voided_weighing_and_todays_net_weighing_is_kept_under_daily_numbering()
        {
            // D-1 and D-2 are finished weighings of today and D-3 is voided today; row 1 of
            // dataGridView1 is expected to be D-2.
            Jilu("D-1", "1", DateTime.Today.AddSeconds(1));
            Jilu("D-2", "1", DateTime.Today.AddSeconds(2));
            Jilu("D-3", "4", DateTime.Today.AddSeconds(3));
            main.suodingmaopi = "1";
            var f = Shanchu();
            Caidan(f, "dataGridView1", 1, "彻底删除本条");
            Assert.Equal(3, Zhuangtai().Count);
            Assert.Contains(xiaoxi, x => x.StartsWith("删除失败！|因为启用了当日累计编码流水"));

            main.suodingmaopi = "0";
            Caidan(f, "dataGridView1", 1, "彻底删除本条");
            Assert.False(Zhuangtai().ContainsKey("D-2"));
            Assert.Contains("|本条数据已彻底删除!", xiaoxi);
            Assert.True(File.Exists(Path.Combine(beifen, "自动" + DateTime.Now.ToString("yyyy.MM.dd 单删") + ".bak")));

            // With suodingmaopi back at "0", the voided D-3 in row 0 of dgvInfo is deleted,
            // leaving only D-1.
            Caidan(f, "dgvInfo", 0, "彻底删除本条");
            Assert.Equal(new[] { "D-1" }, Zhuangtai().Keys.ToArray());
        }

        [Fact]
        public void Voided_weighings_are_exported_to_an_Excel_sheet_with_a_totals_row()
        {
            // E-3 isn't voided and must not be exported; rows 3 to 5 should hold E-1, E-2 and the
            // totals line.
            Jilu("E-1", "4", DateTime.Today.AddSeconds(80));
            Jilu("E-2", "4", DateTime.Today.AddSeconds(90), 42000, 15000);
            Jilu("E-3", "1", DateTime.Today.AddSeconds(90));
            // the column names a user gives in the settings (the first rows leave them empty)
            foreach (string ming in "guigename bei1name bei2name bei3name bei4name bei5name danjianame danweinamexiao koukuanname bangfeiname kouliangname lingkou2name shizhongname yuanfaname sunhaoname yundanjianame yunfeiname kouyunfeiname fangliangxishuname fangliangname maozhongsibangname pizhongsibangname maoshijianname pishijianname".Split(' '))
            {
                // GetField returns null for a name that isn't a public field of Form2main, so a
                // misspelt name fails with a NullReferenceException here.
                typeof(Form2main).GetField(ming).SetValue(main, "列" + ming);
            }
            string jiu = Environment.CurrentDirectory;
            // Switched to beifen for the export and restored in finally, so a failed assertion
            // doesn't leave later tests in that folder.
            Environment.CurrentDirectory = Directory.CreateDirectory(beifen).FullName;
            try
            {
                Caidan(Shanchu(), "dgvInfo", -1, "导出到Excel");
                // Single demands exactly one 作废导出*.xls file, so a second export in the same folder
                // would fail the test.
                string wenjian = Directory.GetFiles(Path.GetDirectoryName("D:\\地磅软件导出EXCEL\\作废数据导出\\x.xls"), "作废导出*.xls").Single();
                using (var liu = File.OpenRead(wenjian))
                {
                    var biao = new NPOI.HSSF.UserModel.HSSFWorkbook(liu).GetSheetAt(0);
                    Assert.Equal("作废数据", biao.GetRow(0).GetCell(0).StringCellValue.Trim());
                    Assert.Equal(new[] { "E-1", "E-2", "合计: 2 条" }, Enumerable.Range(3, 3).Select(i => biao.GetRow(i).GetCell(0).StringCellValue).ToArray());
                }
            }
            finally
            {
                Environment.CurrentDirectory = jiu;
            }
        }

        [Fact]
        public void In_ton_mode_the_totals_row_of_the_voided_weighings_export_is_in_tons()
        {
            // T-1 nets 18000 and T-2 27000 kg; in ton mode T-2's row (row 4) should show 27 and
            // the totals row (row 5) 18 + 27 = 45.
            main.kgdun = "吨";
            Jilu("T-1", "4", DateTime.Today.AddSeconds(80));
            Jilu("T-2", "4", DateTime.Today.AddSeconds(90), 42000, 15000);
            foreach (string ming in "guigename bei1name bei2name bei3name bei4name bei5name danjianame danweinamexiao koukuanname bangfeiname kouliangname lingkou2name shizhongname yuanfaname sunhaoname yundanjianame yunfeiname kouyunfeiname fangliangxishuname fangliangname maozhongsibangname pizhongsibangname maoshijianname pishijianname".Split(' '))
            {
                typeof(Form2main).GetField(ming).SetValue(main, "列" + ming);
            }
            string jiu = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(beifen).FullName;
            try
            {
                Caidan(Shanchu(), "dgvInfo", -1, "导出到Excel");
                string wenjian = Directory.GetFiles(Path.GetDirectoryName("D:\\地磅软件导出EXCEL\\作废数据导出\\x.xls"), "作废导出*.xls").Single();
                using (var liu = File.OpenRead(wenjian))
                {
                    var biao = new NPOI.HSSF.UserModel.HSSFWorkbook(liu).GetSheetAt(0);
                    // The net column is found by its header text in row 2, so the assertion
                    // doesn't depend on column order.
                    var lie = biao.GetRow(2).Cells.Single(c => c.StringCellValue == main.jingzhongname);
                    Assert.Equal(27, biao.GetRow(4).GetCell(lie.ColumnIndex).NumericCellValue);
                    Assert.Equal(45, biao.GetRow(5).GetCell(lie.ColumnIndex).NumericCellValue);
                }
            }
            finally
            {
                Environment.CurrentDirectory = jiu;
            }
        }

        [Fact]
        public void Books_export_counts_the_month_caps_an_unlicensed_export_at_100_and_the_Access_file_jobs_refuse_plainly()
        {
            // 101 weighings dated today; lab_count should read 101, and button3 is refused because
            // an unlicensed export may not exceed 100.
            for (int i = 0; i < 101; i++)
            {
                Jilu("B-" + i, "1", DateTime.Today.AddHours(1));
            }
            var f = new Daochutaozhang();
            chuangti.Add(f);
            f.Show();
            Application.DoEvents();
            Assert.Equal("101", Ziduan<Label>(f, "lab_count").Text);
            Anniu(f, "button3");
            Assert.Equal("提示!没插上加密狗！|试用版本或没插上加密狗！不允许导出这么多条数据!!!!", xiaoxi.Last());

            // At 100 rows the export passes the cap and reaches the Access file job, whose only
            // answer is AccessHelper.JetTishi; the import on tab 1 answers the same.
            Form2main.Zhixing(main.SQL, "delete from chengzhong where liushuihao='B-0'");
            Anniu(f, "button3");
            Assert.Equal("提示!|" + AccessHelper.JetTishi, xiaoxi.Last());
            xiaoxi.Clear();
            Ziduan<TabControl>(f, "tabControl1").SelectedIndex = 1;
            Anniu(f, "button4");
            Assert.Equal(new[] { "提示!|" + AccessHelper.JetTishi }, xiaoxi.ToArray());

            // an old Access database put in place is upgraded as the upgrade window opens
            var shengji = new Banbenshengji(@"D:\旧数据\db1.mdb", "");
            chuangti.Add(shengji);
            shengji.Show();
            Application.DoEvents();
            Assert.Equal(new[] { "提示!|" + AccessHelper.JetTishi, "提示!|" + AccessHelper.JetTishi }, xiaoxi.ToArray());
        }

        [Fact]
        public void The_upgrade_window_opened_for_a_restore_asks_for_a_backup_and_upgrades_nothing()
        {
            // The "特殊" argument opens the window in restore mode: its title, the visible button2
            // labelled 选择数据库, and no message shown.
            var shengji = new Banbenshengji("特殊", "");
            chuangti.Add(shengji);
            shengji.Show();
            Application.DoEvents();
            Assert.Equal("选择合适的数据库备份，进行数据库恢复！", shengji.Text);
            Assert.Equal("选择数据库", Ziduan<Button>(shengji, "button2").Text);
            Assert.True(Ziduan<Button>(shengji, "button2").Visible);
            Assert.Empty(xiaoxi);
        }
    }
}
