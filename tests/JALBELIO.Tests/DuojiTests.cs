/*
 * Tests the remote-server settings dialog. Each test creates its own central database on the
 * fixture's server, resets the site in db1 to unset, and runs with a fresh main window, which
 * Dispose swaps back. Chushihua creates the central tables through the dialog's test button. Tests
 * then set the period on the central '000' row and save through toolStripButton1_Click, checking
 * both databases afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALBELIO;
using Xunit;
using static JALBELIO.Tests.Tanchuang;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The remote-server settings (Duoji) against the SQL Server stand-in, which stands in for the
    /// central server too (database yuancheng on the same stand-in).
    /// </summary>
    public class DuojiTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        readonly SqlServerFixture sql;
        readonly string db1, yuancheng, ku;
        readonly Form2main jiu;

        public DuojiTests(SqlServerFixture sql)
        {
            this.sql = sql;
            db1 = Db1(sql);
            // Eight GUID hex digits after a letter prefix give a unique, unquoted database name.
            ku = "yc" + Guid.NewGuid().ToString("N").Substring(0, 8);
            yuancheng = "server=" + sql.Server + ";uid=sa;pwd=" + SqlServerFixture.Password + ";database=" + ku;
            jiu = Form1denglu.main;
            // each test has its own central database, and this site starts unregistered
            AccessHelper.ExecuteNonQuery(sql.Connection("master"), "CREATE DATABASE " + ku);
            AccessHelper.ExecuteNonQuery(db1, "UPDATE Color set gongsi='未设置',diqu='未设置',quhao='未设置',qiyongyuancheng='0'");
            AccessHelper.ExecuteNonQuery(db1, "UPDATE gongsiliebiao set liushuihao='000',gongsi='未设置',diqu='未设置',quhao='未设置'");
            Form1denglu.main = new Form2main { SQL = db1, name = "管理员" };
            Form1denglu.main.jiazai();
            // fuwiqiip is set to the fixture's server after jiazai has loaded the settings.
            Form1denglu.main.fuwiqiip = sql.Server;
        }

        public void Dispose()
        {
            Form1denglu.main = jiu;
        }

        // The dialog as the menu opens it, filled in as the user does (the own-server fields too).
        Duoji Shezhi(bool zijifuwuqi)
        {
            Duoji f = new Duoji();
            Kong<CheckBox>(f, "checkBox1").Checked = true;
            // Only Chushihua turns checkBox3 on.
            Kong<CheckBox>(f, "checkBox3").Checked = zijifuwuqi;
            Kong<TextBox>(f, "textBox12").Text = ku;
            Kong<TextBox>(f, "textBox13").Text = sql.Server;
            Kong<TextBox>(f, "textBox17").Text = "sa";
            Kong<TextBox>(f, "textBox16").Text = SqlServerFixture.Password;
            Kong<TextBox>(f, "textBox37").Text = "星河示例公司";
            Kong<TextBox>(f, "textBox36").Text = "示例";
            Kong<TextBox>(f, "textBox38").Text = "002";
            return f;
        }

        // The test button sets the central database up when it has no tables yet.
        void Chushihua()
        {
            using (var t = new Tanchuang())
            {
                // The Tanchuang only takes the dialog's messages, so the test button does not
                // block.
                Yun(Shezhi(true), "button13_Click");
            }
            Assert.Single(Form2main.Chaxun(yuancheng, "select * from gongsiliebiao where liushuihao='000'").Rows);
        }

        [Fact]
        public void Saving_registers_the_site_on_the_central_server_once_its_period_is_set()
        {
            Chushihua();
            // A far period end and zongshu 80000 on the '000' row; the assertions show zongshu
            // copied to the new site's row.
            Form2main.Zhixing(yuancheng, "UPDATE gongsiliebiao set weitiaoshijian='2030-12-31',gengxinshijian='2024-01-01',zongshu=80000 where liushuihao='000'");
            // A local customer, which saving tags with the site's diqu and copies to the central
            // danwei table.
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO danwei(danweiname,yukuan) values('甲公司',100)");

            using (var t = new Tanchuang())
            {
                Yun(Shezhi(false), "toolStripButton1_Click");
                Assert.Empty(t.Xiaoxi);
            }
            DataTable zhan = Form2main.Chaxun(yuancheng, "select liushuihao,diqu,quhao,zongshu from gongsiliebiao where gongsi='星河示例公司'");
            Assert.Single(zhan.Rows);
            Assert.Equal(80000.0, Convert.ToDouble(zhan.Rows[0]["zongshu"]));
            string liushuihao = zhan.Rows[0]["liushuihao"].ToString();
            // A 14-character serial, assigned centrally and written back to db1.
            Assert.Equal(14, liushuihao.Length);
            Assert.Equal(liushuihao, AccessHelper.ExecuteScalar(db1, "select liushuihao from gongsiliebiao").ToString());
            DataTable color = AccessHelper.ExecuteDataTable(db1, "select fuwuqi,qiyongyuancheng,gongsi,diqu from Color");
            // Color now holds the central database name, the enabled flag 1, the company and the
            // region.
            Assert.Equal(ku + "|1|星河示例公司|示例", string.Join("|", color.Rows[0].ItemArray));
            Assert.Equal("示例", AccessHelper.ExecuteScalar(db1, "select diqu from danwei where danweiname='甲公司'"));
            Assert.Equal("甲公司", Form2main.Chaxun(yuancheng, "select danweiname from danwei where gongsi='星河示例公司'").Rows[0][0]);
        }

        [Fact]
        public void Renaming_the_site_to_a_name_another_site_holds_on_the_central_server_is_refused()
        {
            Chushihua();
            Form2main.Zhixing(yuancheng, "UPDATE gongsiliebiao set weitiaoshijian='2030-12-31',gengxinshijian='2024-01-01' where liushuihao='000'");
            using (var t = new Tanchuang())
            {
                Yun(Shezhi(false), "toolStripButton1_Click");
            }
            Form2main.Zhixing(yuancheng, "INSERT INTO gongsiliebiao(liushuihao,diqu,quhao,gongsi) values('20200101000000','他地','003','乙公司')");

            // The confirmation dialog is answered by its button; the refusal is the only message
            // recorded.
            using (var t = new Tanchuang().Dang<Xiugaishezhi1>(d => d.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First(b => b.Text == "确定修改").PerformClick()))
            {
                Duoji f = Shezhi(false);
                Kong<TextBox>(f, "textBox37").Text = "乙公司";
                Yun(f, "toolStripButton1_Click");
                Assert.Contains("服务器上已存在【乙公司】", t.Xiaoxi.Single());
            }
            // Neither site was renamed or duplicated.
            Assert.Single(Form2main.Chaxun(yuancheng, "select * from gongsiliebiao where gongsi='乙公司'").Rows);
            Assert.Single(Form2main.Chaxun(yuancheng, "select * from gongsiliebiao where gongsi='星河示例公司'").Rows);
        }

        [Fact]
        public void Saving_is_refused_without_the_sites_names_or_while_the_central_period_starts_at_its_default()
        {
            Chushihua();
            // Both period dates set to the same early value, which saving refuses.
            Form2main.Zhixing(yuancheng, "UPDATE gongsiliebiao set weitiaoshijian='2011-01-01',gengxinshijian='2011-01-01' where liushuihao='000'");
            using (var t = new Tanchuang())
            {
                Duoji f = Shezhi(false);
                // Clearing only one of the three site fields is enough to be refused.
                Kong<TextBox>(f, "textBox38").Text = "";
                Yun(f, "toolStripButton1_Click");
                Assert.Contains("必须一起设置好", t.Xiaoxi.Single());
            }
            using (var t = new Tanchuang())
            {
                Yun(Shezhi(false), "toolStripButton1_Click");
                Assert.Contains("初始化设置 服务器起止日期", t.Xiaoxi.Single());
            }
            // Neither refusal registered the site or enabled remote mode locally.
            Assert.Equal(0, Convert.ToInt32(Form2main.Chaxun(yuancheng, "select count(*) from gongsiliebiao where gongsi='星河示例公司'").Rows[0][0]));
            Assert.Equal("0", AccessHelper.ExecuteScalar(db1, "select qiyongyuancheng from Color"));
        }
    }
}
