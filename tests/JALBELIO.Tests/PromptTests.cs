using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    public class PromptTests
    {
        [Fact]
        public void JinDaxie_writes_money_in_capitals()
        {
            Assert.Equal("壹仟贰佰叁拾肆元伍角陆分", JinDaxie.ConvertSum("1234.56"));
            Assert.Equal("壹佰元整", JinDaxie.ConvertSum("100"));
            Assert.Equal("壹拾元零伍分", JinDaxie.ConvertSum("10.05"));
            Assert.Equal("伍角整", JinDaxie.ConvertSum("0.5"));
            Assert.Equal("零元整", JinDaxie.ConvertSum("0"));
            Assert.Equal("负叁元整", JinDaxie.ConvertSum("-3"));
            Assert.Equal("壹萬贰仟元整", JinDaxie.ConvertSum("12000"));
            Assert.Equal("", JinDaxie.ConvertSum("abc"));
        }
    }

    /// <summary>
    /// The dialogs that read and write db1 on the SQL Server stand-in, with Form1denglu.main set to it.
    /// </summary>
    public class PromptDbTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        readonly string db1;
        readonly Form2main jiu;

        public PromptDbTests(SqlServerFixture sql)
        {
            db1 = sql.Connection("db1");
            var dal = new shujukuDAL();
            if (!dal.Judgedb1(sql.Server, "sa", SqlServerFixture.Password))
            {
                dal.creatDatabase(sql.Server, "sa", SqlServerFixture.Password);
                dal.CreatTable(db1);
                Form2main m = Form1denglu.main;
                Form1denglu.main = null;
                try
                {
                    dal.chuangjian1048(db1, "denglu");
                }
                finally
                {
                    Form1denglu.main = m;
                }
            }
            jiu = Form1denglu.main;
            Form1denglu.main = new Form2main { SQL = db1, kgdun = "kg", name = "张三", gongsi = "未设置", diqu = "未设置" };
        }

        public void Dispose()
        {
            Form1denglu.main = jiu;
        }

        // Once f is up, picks row hang of its list and presses 确定.
        static void Xuan(Form f, int hang)
        {
            f.Shown += (s, e) =>
            {
                DataGridView grid = f.Controls.OfType<DataGridView>().Single();
                grid.CurrentCell = grid.Rows[hang].Cells[0];
                Anniu(f, "确定").PerformClick();
            };
        }

        static Button Anniu(Control c, string text)
        {
            foreach (Control k in c.Controls)
            {
                if (k is Button && k.Text == text) return (Button)k;
                Button b = Anniu(k, text);
                if (b != null) return b;
            }
            return null;
        }

        void Chengzhong(string liushuihao, string chehao, string wancheng, DateTime shijian)
        {
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO chengzhong(liushuihao,chehao,wancheng,maozhong,pizhong,maozhongshijian,pizhongshijian,riqi)values(@p0,@p1,@p2,30000,12000,@p3,@p4,@p5)", liushuihao, chehao, wancheng, shijian, shijian, shijian);
        }

        [Fact]
        public void Record_lists_hand_back_the_chosen_pending_record()
        {
            Chengzhong("M-1", "鲁M1", "0", DateTime.Today.AddSeconds(90));
            Chengzhong("M-2", "鲁M2", "0", DateTime.Today.AddSeconds(80));
            Chengzhong("M-3", "鲁M3", "0", DateTime.Now.AddDays(-5));
            Chengzhong("M-4", "鲁M4", "1", DateTime.Now);
            Chengzhong("P-1", "鲁P1", "2", DateTime.Now);

            int hangshu = 0;
            string liushui = "";
            var mao = new maozhongjilu("pz", -3, "", "qiye");
            mao.Shown += (s, e) => hangshu = mao.Controls.OfType<DataGridView>().Single().Rows.Count;
            Xuan(mao, 1);
            mao.ShowDialog(null, ref liushui);
            Assert.Equal(2, hangshu);
            Assert.Equal("M-2", liushui);

            string chehao = "";
            var pi = new pizhongjilu("mz", -3, "", "qiye");
            Xuan(pi, 0);
            pi.ShowDialog(null, ref chehao);
            Assert.Equal("鲁P1", chehao);

            string[] pizhong = new string[5];
            var p10 = new Pizhong10("鲁M2", "mz", "0");
            Xuan(p10, 0);
            p10.ShowDialog(null, ref pizhong);
            Assert.Equal(new[] { "12000", "M-2" }, new[] { pizhong[0], pizhong[3] });
        }

        [Fact]
        public void Admin_password_is_checked_against_the_pass_table()
        {
            AccessHelper.ExecuteNonQuery(db1, "UPDATE pass set pass=@p0 where name=@p1", Md5DAL.GetMd516("8888"), "管理员");
            Assert.True(yanzhengmima.Jiancha("8888"));
            Assert.False(yanzhengmima.Jiancha("1234"));
        }

        [Fact]
        public void zhuanzhang_moves_prepaid_money_and_refuses_more_than_the_balance()
        {
            foreach (var d in new[] { Tuple.Create("甲公司", 500.0), Tuple.Create("乙公司", 100.0) })
            {
                AccessHelper.ExecuteNonQuery(db1, "INSERT INTO danwei(danweiname,yukuan)values(@p0,@p1)", d.Item1, d.Item2);
                AccessHelper.ExecuteNonQuery(db1, "INSERT INTO yucunkuan(danwei,yukuan,biaozhi)values(@p0,@p1,'正在执行')", d.Item1, d.Item2);
            }
            Assert.Equal("", zhuanzhang.Zhuan("甲公司", "乙公司", 200));
            Assert.Contains("余额不足", zhuanzhang.Zhuan("甲公司", "乙公司", 1000));
            foreach (var d in new[] { Tuple.Create("甲公司", 300.0), Tuple.Create("乙公司", 300.0) })
            {
                Assert.Equal(d.Item2, Convert.ToDouble(AccessHelper.ExecuteScalar(db1, "select yukuan from danwei where danweiname=@p0", d.Item1)));
                Assert.Equal(d.Item2, Convert.ToDouble(AccessHelper.ExecuteScalar(db1, "select yukuan from yucunkuan where danwei=@p0", d.Item1)));
            }
        }

        [Fact]
        public void Shoudongzhipi_presets_a_tare_under_a_new_preset_serial_then_updates_it()
        {
            int xuhao = Convert.ToInt32(AccessHelper.ExecuteScalar(db1, "select yucunliushui from liushuihao")) + 1;
            string liushui = Shoudongzhipi.Yucun("冀Y123", 15000);
            Assert.Equal(DateTime.Now.ToString("yy-MM-dd") + "预存 " + xuhao.ToString().PadLeft(5, '0'), liushui);
            Assert.Equal(liushui, Shoudongzhipi.Yucun("冀Y123", 15500));
            DataTable dt = AccessHelper.ExecuteDataTable(db1, "select pizhong,liushuihao from chechehao where chehao=@p0", "冀Y123");
            Assert.Single(dt.Rows);
            Assert.Equal(15500.0, Convert.ToDouble(dt.Rows[0]["pizhong"]));

            string chehao = "";
            var diaoyong = new Shoudongzhipi("调用");
            Xuan(diaoyong, 0);
            diaoyong.ShowDialog(null, ref chehao);
            Assert.Equal("冀Y123", chehao);
        }

        [Fact]
        public void Zengjiapinming_adds_a_product_once_and_hands_the_list_to_main()
        {
            Zengjiapinming.Zengjia("石子");
            Zengjiapinming.Zengjia("石子");
            Assert.Equal(1, AccessHelper.ExecuteScalar(db1, "select count(*) from pinming where pinmingname=@p0", "石子"));
            Assert.Equal("pinming", Form1denglu.main.gaibian);
            Assert.Contains("石子", Form1denglu.main.pinmingzu);
            Assert.Equal("", Form1denglu.main.pinmingzu.Last());
        }

        [Fact]
        public void Fenggeshezhi_saves_its_choices_to_the_setting_tables_and_main()
        {
            var f = new Fenggeshezhi();
            f.xuanxiang[0].Checked = true;
            f.xuanxiang[2].Checked = true;
            f.xuanxiang[4].Checked = false;
            f.Baocun();
            Assert.Equal("1", AccessHelper.ExecuteScalar(db1, "select qiyongshurupizhong from Color"));
            Assert.Equal(1, AccessHelper.ExecuteScalar(db1, "select bei44 from Gongsi"));
            Assert.Equal("0", AccessHelper.ExecuteScalar(db1, "select yunxujinebianji from Gongsi"));
            Assert.Equal("1", Form1denglu.main.qiyongshurupizhong);
            Assert.Equal(1, Form1denglu.main.bei44);
        }

        [Fact]
        public void yuzhuangdan_saves_an_order_that_Xianzaixinxi_hands_back()
        {
            var dan = new yuzhuangdan();
            dan.Shown += (s, e) =>
            {
                TextBox[] shuru = dan.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<TextBox>()).ToArray();
                shuru[0].Text = "晋A777";
                shuru[1].Text = "煤";
                shuru[7].Text = "14200";
                Anniu(dan, "保存").PerformClick();
                dan.Close();
            };
            dan.ShowDialog();

            string[] xinxi = new string[3];
            var xian = new Xianzaixinxi();
            Xuan(xian, 0);
            xian.ShowDialog(null, ref xinxi);
            Assert.Equal("晋A777", xinxi[0]);
            Assert.Equal(14200.0, double.Parse(xinxi[1]));
        }
    }
}
