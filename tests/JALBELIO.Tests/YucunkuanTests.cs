/*
 * Runs the Yucunkuan window against db1. The constructor empties yucunkuan, danwei and chengzhong,
 * then swaps Form1denglu.main for a new Form2main on db1 with the contract feature on; Dispose
 * closes the window and restores the previous main. Tests open the window as the menu would and
 * add deposits through the Zengjiayucunkuan dialog. Handlers run through Yun, while Tanchuang
 * fills the dialogs it meets and collects the message texts. Results are read from the tables and
 * from the dgvInfo grid, whose column 0 holds the customer and column 12 the contract's
 * yucunliushui.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALBELIO;
using Xunit;
using static JALBELIO.Tests.Tanchuang;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The contract (prepaid) customers window, opened as the menu opens it, and its dialogs, on the
    /// SQL Server stand-in.
    /// </summary>
    public class YucunkuanTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        readonly SqlServerFixture sql;
        readonly string db1;
        readonly Form2main jiu;
        Yucunkuan yu;

        public YucunkuanTests(SqlServerFixture sql)
        {
            this.sql = sql;
            db1 = Db1(sql);
            // Kept so that Dispose can restore the main window other test classes use.
            jiu = Form1denglu.main;
            foreach (string biao in new[] { "yucunkuan", "danwei", "chengzhong" })
            {
                AccessHelper.ExecuteNonQuery(db1, "delete from " + biao);
            }
            // jiazai runs before the two contract settings are set, so those settings keep the
            // values assigned here whatever jiazai loads.
            Form1denglu.main = new Form2main { SQL = db1, name = "管理员" };
            Form1denglu.main.jiazai();
            Form1denglu.main.qiyongyucunkuan = "1";
            Form1denglu.main.qiyongyucundun = "0";
        }

        public void Dispose()
        {
            // yu is null when a test opened no window.
            yu?.Close();
            Form1denglu.main = jiu;
        }

        // The window as the menu opens it (main.yu is set to it), shown.
        Yucunkuan Dakai()
        {
            // main.yu is set as well, so code that reaches the window through main finds this one.
            yu = Form1denglu.main.yu = new Yucunkuan();
            yu.Show();
            return yu;
        }

        static void Xuan(Yucunkuan f, string pici)
        {
            DataGridView g = Kong<DataGridView>(f, "dgvInfo");
            // Selects the row whose column 12 equals the batch; Single throws if no row or more
            // than one row matches.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[12].Value.ToString() == pici).Cells[0];
        }

        // 增加 (toolStripButton2) with the dialog's own fields and 保存.
        static void Cun(Yucunkuan f, string kehu, string jine, string beizhu = "")
        {
            // The dialog's first combo box takes the customer and its first text box the amount;
            // then 保存 is clicked.
            using (var t = new Tanchuang().Dang<Zengjiayucunkuan>(z =>
            {
                var kuang = z.Controls.OfType<Control>().ToList();
                kuang.OfType<ComboBox>().First().Text = kehu;
                kuang.OfType<TextBox>().First().Text = jine;
                kuang.OfType<Button>().Single(b => b.Text == "保存").PerformClick();
            }))
            {
                Yun(f, "toolStripButton2_Click");
                // Exactly one message is expected, and it must contain 保存成功.
                Assert.Contains("保存成功", t.Xiaoxi.Single());
            }
        }

        DataRow Hetong(string pici)
        {
            return AccessHelper.ExecuteDataTable(db1, "select * from yucunkuan where yucunliushui=@p0", pici).Rows[0];
        }

        [Fact]
        public void A_deposit_opens_a_contract_and_the_next_carries_over_what_a_weighing_left()
        {
            Yucunkuan f = Dakai();
            Cun(f, "甲公司", "1000");
            DataGridView g = Kong<DataGridView>(f, "dgvInfo");
            DataGridViewRow hang = g.Rows.Cast<DataGridViewRow>().Single();
            string pici = hang.Cells[12].Value.ToString();
            // The first deposit of 1000 opens a running contract (正在执行) whose columns 6 and 7 both
            // show 1000, and the customer's balance in danwei is 1000 as well.
            Assert.Equal("甲公司|1000|1000|正在执行", string.Join("|", hang.Cells[0].Value, hang.Cells[6].Value, hang.Cells[7].Value, hang.Cells[9].Value));
            Assert.Equal(1000.0, Convert.ToDouble(AccessHelper.ExecuteScalar(db1, "select yukuan from danwei where danweiname='甲公司'")));

            // a weighing of 18 t at 20 yuan charged to the contract, as the weighing forms book it
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO chengzhong(liushuihao,chehao,danwei,pinming,jingzhong,danjia,feiyong,yucunliushui,wancheng,riqi)values('W-1','鲁W1','甲公司','黄沙',18000,20,360,@p0,'1',@p1)", pici, DateTime.Now);
            // 1000 − 360 = 640 left on the running contract and on the customer.
            AccessHelper.ExecuteNonQuery(db1, "UPDATE yucunkuan set yukuan='640' where danwei='甲公司' and biaozhi='正在执行'");
            AccessHelper.ExecuteNonQuery(db1, "UPDATE Danwei set yukuan='640' where danweiname='甲公司'");
            // The detail window sums the contract's weighings: 1 truck, net 18000, amount 360 (18
            // t × 20).
            Assert.EndsWith("1 车  净重 18000  金额 360", new Zhichumingxi("甲公司", pici).Text);

            // A second deposit of 500 opens a new contract with a new batch number. Columns 6 and
            // 7 show 640 + 500 = 1140, and the old contract becomes 历史.
            Cun(f, "甲公司", "500");
            // Single: only the running contract stays listed.
            hang = g.Rows.Cast<DataGridViewRow>().Single();
            Assert.NotEqual(pici, hang.Cells[12].Value.ToString());
            Assert.Equal("500|1140|1140", string.Join("|", hang.Cells[5].Value, hang.Cells[6].Value, hang.Cells[7].Value));
            Assert.Equal("历史", Hetong(pici)["biaozhi"]);
            Assert.Equal(1140.0, Convert.ToDouble(AccessHelper.ExecuteScalar(db1, "select yukuan from danwei where danweiname='甲公司'")));
        }

        [Fact]
        public void The_daily_report_adds_up_the_days_deposits()
        {
            Yucunkuan f = Dakai();
            Cun(f, "己公司", "10000");
            Cun(f, "己公司", "5000");
            DataTable ribao = null;
            // The report dialog is accepted with its default dates; the summary window's dt table
            // is captured and the window closed.
            using (new Tanchuang().Dang<ribaobiaotiaojan>(r => r.AcceptButton.PerformClick())
                .Dang<MaopiHuizong>(h => { ribao = Kong<DataTable>(h, "dt"); h.Close(); }))
            {
                Yun(f, "toolStripButton12_Click");
            }
            // One row for the customer: 10000 + 5000 = 15000.
            Assert.Equal(15000.0, Convert.ToDouble(ribao.Rows.Cast<DataRow>().Single()["benricunkuan"]));
        }

        [Fact]
        public void The_daily_report_of_an_earlier_day_lists_only_the_customers_with_deposits_that_day()
        {
            Yucunkuan f = Dakai();
            Cun(f, "子公司", "3000");
            Cun(f, "丑公司", "2000");
            DateTime zuotian = DateTime.Today.AddDays(-1);
            // Moves 子公司's deposit to 09:00 yesterday. The range below runs from yesterday to one
            // second before midnight today, so 丑公司's deposit, made today, falls outside it.
            AccessHelper.ExecuteNonQuery(db1, "UPDATE yucunkuan set cunkuanriqi=@p0 where danwei='子公司'", zuotian.AddHours(9));
            DataTable ribao = null;
            using (new Tanchuang().Dang<ribaobiaotiaojan>(r =>
            {
                Kong<DateTimePicker>(r, "dateTimePicker1").Value = zuotian;
                Kong<DateTimePicker>(r, "dateTimePicker2").Value = DateTime.Today.AddSeconds(-1);
                r.AcceptButton.PerformClick();
            }).Dang<MaopiHuizong>(h => { ribao = Kong<DataTable>(h, "dt"); h.Close(); }))
            {
                Yun(f, "toolStripButton12_Click");
            }
            Assert.Equal("子公司|3000", string.Join("|", ribao.Rows.Cast<DataRow>().Select(r => r["danwei"] + "|" + Convert.ToDouble(r["benricunkuan"]))));
        }

        [Fact]
        public void Editing_a_contract_adds_to_its_balance_and_the_customers_and_keeps_a_snapshot()
        {
            Yucunkuan f = Dakai();
            Cun(f, "乙公司", "800");
            string pici = Kong<DataGridView>(f, "dgvInfo").Rows[0].Cells[12].Value.ToString();
            Xuan(f, pici);
            using (var t = new Tanchuang().Dang<a1111buchong>(a =>
            {
                var kuang = a.Controls.OfType<TextBox>().ToList();
                // An amount of −300 with the remark 退款 changes the balance to 800 − 300 = 500.
                kuang[0].Text = "-300";
                kuang[1].Text = "退款";
                a.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
            }))
            {
                Yun(f, "修改磅单ToolStripMenuItem_Click");
                // The message has an empty title, hence the leading "|".
                Assert.Equal("|修改执行完毕!", t.Xiaoxi.Single());
            }
            Assert.Equal(500.0, Convert.ToDouble(Hetong(pici)["yukuan"]));
            Assert.Equal("退款", Hetong(pici)["beizhu"]);
            Assert.Equal(500.0, Convert.ToDouble(AccessHelper.ExecuteScalar(db1, "select yukuan from danwei where danweiname='乙公司'")));
            // yucunkuanlinshi keeps the balance of 800 from before the edit.
            Assert.Equal(800.0, Convert.ToDouble(AccessHelper.ExecuteScalar(db1, "select yukuan from yucunkuanlinshi where yucunliushui=@p0", pici)));
            Assert.Equal("500", Kong<DataGridView>(f, "dgvInfo").Rows[0].Cells[7].Value.ToString());
        }

        [Fact]
        public void A_past_contract_is_reactivated_only_while_the_customer_has_no_running_one()
        {
            Yucunkuan f = Dakai();
            Cun(f, "丙公司", "100");
            Cun(f, "丙公司", "100");
            // Ordered by batch, so pici[0] is the contract that the second deposit turned into 历史.
            string[] pici = AccessHelper.ExecuteDataTable(db1, "select yucunliushui from yucunkuan order by yucunliushui").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
            // The query dialog is accepted as is, and both contracts are listed.
            using (var t = new Tanchuang().Dang<Yucunkuanchaxun>(c => c.AcceptButton.PerformClick()))
            {
                Yun(f, "toolStripMenuItem1_Click");
            }
            Assert.Equal(2, Kong<DataGridView>(f, "dgvInfo").Rows.Count);
            Xuan(f, pici[0]);
            // Reactivating pici[0] is refused while pici[1] is running; once Shanchu removes
            // pici[1], it succeeds.
            using (var t = new Tanchuang())
            {
                Yun(f, "toolStripMenuItem4_Click");
                Assert.Contains("已有正在执行的合同", t.Xiaoxi.Single());
            }
            Cunkuanmingxi.Shanchu("丙公司", pici[1]);
            using (var t = new Tanchuang())
            {
                Yun(f, "toolStripMenuItem4_Click");
                Assert.Contains("执行完毕", t.Xiaoxi.Single());
            }
            Assert.Equal("正在执行", Hetong(pici[0])["biaozhi"]);
        }

        static string Kehu(Yucunkuan f)
        {
            // Customer names of all grid rows, joined with "|".
            return string.Join("|", Kong<DataGridView>(f, "dgvInfo").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        }

        [Fact]
        public void The_search_button_lists_only_the_customers_whose_name_holds_the_text()
        {
            Yucunkuan f = Dakai();
            Cun(f, "丁公司", "100");
            Cun(f, "戊公司", "100");
            Kong<ToolStripComboBox>(f, "toolStripComboBox1").Text = "丁";
            Yun(f, "toolStripButton11_Click");
            Assert.Equal("丁公司", Kehu(f));
        }

        [Fact]
        public void Enter_in_the_search_box_filters_the_list_while_the_remark_filter_is_on()
        {
            Form1denglu.main.yuncangflg = true;
            Yucunkuan f = Dakai();
            Cun(f, "庚公司", "100");
            Cun(f, "辛公司", "100");
            Assert.Equal(2, Kong<DataGridView>(f, "dgvInfo").Rows.Count);
            Kong<ToolStripComboBox>(f, "toolStripComboBox1").Text = "辛";
            // The Enter handler is invoked with a null sender, with the remark filter on
            // (yuncangflg true).
            f.GetType().GetMethod("toolStripComboBox1_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, new KeyEventArgs(Keys.Enter) });
            Assert.Equal("辛公司", Kehu(f));
        }

        [Fact]
        public void The_export_after_a_search_by_Enter_holds_the_customers_the_list_shows()
        {
            Form1denglu.main.yuncangflg = false;
            Yucunkuan f = Dakai();
            Cun(f, "壬公司", "100");
            Cun(f, "癸公司", "100");
            Kong<ToolStripComboBox>(f, "toolStripComboBox1").Text = "癸";
            f.GetType().GetMethod("toolStripComboBox1_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, new KeyEventArgs(Keys.Enter) });
            Assert.Equal("癸公司", Kehu(f));
            // GetDirectoryName of a file name inside the export folder yields the folder itself.
            string mulu = Path.GetDirectoryName("D:\\地磅软件导出EXCEL\\客户合同查询\\x.xls");
            // The folder is emptied first, so Single below finds only this export.
            Form1denglu.main.DeleteFolder(mulu);
            using (var t = new Tanchuang())
            {
                Yun(f, "toolStripButton5_Click");
                Assert.Empty(t.Xiaoxi);
            }
            using (FileStream fs = File.OpenRead(Directory.GetFiles(mulu, "客户合同明细*.xls").Single()))
            {
                var biao = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
                // Row 3 holds the only customer and row 4 does not exist, so the export holds only
                // what the filtered list shows.
                Assert.Equal("癸公司", biao.GetRow(3).GetCell(0).StringCellValue);
                Assert.Null(biao.GetRow(4));
            }
        }

        [Fact]
        public void A_failed_remote_upload_is_shown()
        {
            Yucunkuan f = Dakai();
            Form1denglu.main.qiyongyuancheng = "1";
            Form1denglu.main.fuwiqiip = sql.Server;
            // A connection built with "cuowu" makes the upload fail, and the SqlException appears
            // in the single message.
            Form1denglu.main.FuwuqiSql = sql.Connection("db1", "cuowu");
            using (var t = new Tanchuang())
            {
                Yun(f, "toolStripButton7_Click");
                Assert.Contains("SqlException", t.Xiaoxi.Single());
            }
        }

        [Fact]
        public void Customer_pricing_stays_off_for_a_user_without_the_fee_right_even_where_any_user_may_add_customers()
        {
            // A user other than 管理员, with customer pricing on and zengjiadanwei "0";
            // toolStripMenuItem2 follows wuquanbuxian.
            Form1denglu.main.name = "张三";
            Form1denglu.main.zengjiadanwei = "0";
            Form1denglu.main.kehuliandanjia = "1";
            Form1denglu.main.wuquanbuxian = false;
            Yucunkuan f = Dakai();
            Assert.False(Kong<ToolStripMenuItem>(f, "toolStripMenuItem2").Enabled);
            f.Close();

            // The window is reopened with the flag changed.
            Form1denglu.main.wuquanbuxian = true;
            f = Dakai();
            Assert.True(Kong<ToolStripMenuItem>(f, "toolStripMenuItem2").Enabled);
        }

        [Fact]
        public void The_title_asks_for_the_custom_dongle_and_a_query_point_may_not_add_or_change_contracts()
        {
            Yucunkuan f = Dakai();
            // By default the title carries the dongle notice and adding stays enabled.
            Assert.Contains("本功能需要【订制版】加密狗", f.Text);
            Assert.True(Kong<ToolStripButton>(f, "toolStripButton2").Enabled);
            f.Close();

            // With sanhao "99", the title reports the authorization, and adding, toolStripButton8,
            // editing and the deposit detail are disabled.
            Form1denglu.main.sanhao = "99";
            f = Dakai();
            Assert.Equal("合同客户管理-------已开通授权", f.Text);
            foreach (string x in new[] { "toolStripButton2", "toolStripButton8" })
            {
                Assert.False(Kong<ToolStripButton>(f, x).Enabled);
            }
            foreach (string x in new[] { "修改磅单ToolStripMenuItem", "存款明细ToolStripMenuItem" })
            {
                Assert.False(Kong<ToolStripMenuItem>(f, x).Enabled);
            }
        }
    }
}
