using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The picker dialogs against the SQL Server stand-in: each dialog is shown, and once shown is
    /// driven through its own code (filter, pick, add, delete, button click).
    /// </summary>
    public class PickerTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        readonly string db1;
        readonly Form2main jiu;
        Exception cuowu;

        public PickerTests(SqlServerFixture sql)
        {
            db1 = sql.Connection("db1");
            var dal = new shujukuDAL();
            if (!dal.Judgedb1(sql.Server, "sa", SqlServerFixture.Password))
            {
                dal.creatDatabase(sql.Server, "sa", SqlServerFixture.Password);
                dal.CreatTable(db1);
                dal.kahaotiaomaziduan(db1);
            }
            jiu = Form1denglu.main;
            Form1denglu.main = new Form2main { SQL = db1, name = "张三" };
        }

        // Runs zuo once the dialog is up; an exception there closes the dialog and fails the test.
        T Xianshi<T>(T f, Action<T> zuo) where T : Form
        {
            f.Shown += (s, e) =>
            {
                try
                {
                    zuo(f);
                }
                catch (Exception ex)
                {
                    cuowu = ex;
                    f.Close();
                }
            };
            return f;
        }

        public void Dispose()
        {
            Form1denglu.main = jiu;
            if (cuowu != null) throw cuowu;
        }

        static Control Zhao(Control c, Func<Control, bool> tiaojian)
        {
            foreach (Control z in c.Controls)
            {
                if (tiaojian(z)) return z;
                Control d = Zhao(z, tiaojian);
                if (d != null) return d;
            }
            return null;
        }

        [Fact]
        public void Danwei_lists_its_table_filters_by_name_or_mnemonic_and_fills_the_callers_array()
        {
            AccessHelper.ExecuteNonQuery(db1, "delete from danwei");
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO danwei(danweiname,zhujifu,liushui,guige,bei1,pin1,dan1,yukuan,yudun) values('甲公司','jgs','00001','大号','东门','黄沙',35,0,0)");
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO danwei(danweiname,zhujifu,liushui,guige,bei1,pin1,dan1,yukuan,yudun) values('乙公司','ygs','00002','_','西门','石子',42.5,1200,30)");

            int hangshu = -1;
            string[] s = new string[27];
            Xianshi(new Danwei("mmmmmmmm"), f =>
            {
                hangshu = ((DataGridView)Zhao(f, c => c is DataGridView)).Rows.Count;
                f.shaixuan("yg");
                f.xuanding();
            }).ShowDialog(null, ref s);

            Assert.Equal(2, hangshu);
            Assert.Equal("乙公司", s[0]);
            Assert.Equal("00002", s[1]);
            Assert.Equal("_", s[2]);
            Assert.Equal("西门", s[3]);
            Assert.Equal("石子", s[10]);
            Assert.Equal(42.5, double.Parse(s[11]));
            Assert.Equal(1200, double.Parse(s[22]));
            Assert.Equal(30, double.Parse(s[23]));
            Assert.Null(s[24]);

            // bei555 hands on the buy/sell prices and the tare limits of bei5.
            AccessHelper.ExecuteNonQuery(db1, "delete from bei5");
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO bei5(name,danjia,danjia2,maijinpizhong,teshudanjia2) values('青菜',1.5,2,15,1.8)");
            string[] bei5 = new string[15];
            Xianshi(new bei555("mmmmmmmm"), f => f.xuanding()).ShowDialog(null, ref bei5);
            Assert.Equal(new[] { "青菜", "1.5", "2", "0", "0", "15", "0", "0", "1.8" }, bei5.Take(9));

            // Closed without a pick: the caller's value stays as it was.
            string[] guige = new string[5];
            Xianshi(new Guige("mmmmmmmm"), f => f.Close()).ShowDialog(null, ref guige);
            Assert.Null(guige[0]);
        }

        [Fact]
        public void Adding_and_deleting_an_entry_write_the_table_and_tell_the_forms_through_gaibian()
        {
            AccessHelper.ExecuteNonQuery(db1, "delete from bei2");
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO bei2(bei2name) values('一车间')");
            Form1denglu.main.gaibian = "31bei2";

            string s = "";
            Xianshi(new Bei2("mmmmmmmm"), f =>
            {
                f.zengjia("二车间");
                f.shaixuan("二");
                f.xuanding();
            }).ShowDialog(null, ref s);
            Assert.Equal("二车间", s);
            Assert.Equal(2, Convert.ToInt32(AccessHelper.ExecuteScalar(db1, "select count(*) from bei2")));
            Assert.Equal("bei2", Form1denglu.main.gaibian);
            Assert.Equal(new[] { "一车间", "二车间", "" }, Form1denglu.main.bei2zu);

            Form1denglu.main.gaibian = "31bei2";
            bool keyizengshan = true;
            Xianshi(new Bei2(""), f =>
            {
                keyizengshan = Zhao(f, c => c.Text == "添加").Visible || Zhao(f, c => c.Text == "删除").Visible;
                f.Close();
            }).ShowDialog();
            Assert.False(keyizengshan);

            Xianshi(new Bei2(Form1denglu.main.name), f =>
            {
                DataTable dt = AccessHelper.ExecuteDataTable(db1, "select * from bei2 where bei2name='一车间'");
                f.shanchu(dt.Rows[0]);
                f.Close();
            }).ShowDialog();
            Assert.Equal("二车间", AccessHelper.ExecuteScalar(db1, "select bei2name from bei2"));
            Assert.Equal("bei2", Form1denglu.main.gaibian);
            Assert.Equal(new[] { "二车间", "" }, Form1denglu.main.bei2zu);
        }

        [Fact]
        public void chehao_writes_the_provinces_into_an_empty_table_returns_the_clicked_cell_and_edits_a_cell()
        {
            AccessHelper.ExecuteNonQuery(db1, "delete from chehao");
            string s = "";
            Xianshi(new chehao(), f => ((Button)Zhao(f, c => c.Text == "鲁")).PerformClick()).ShowDialog(null, ref s);
            Assert.Equal("鲁", s);
            Assert.Equal("京", AccessHelper.ExecuteScalar(db1, "select c0 from chehao"));
            Assert.Equal("澳", AccessHelper.ExecuteScalar(db1, "select c36 from chehao"));

            Xianshi(new chehao(), f =>
            {
                ((CheckBox)Zhao(f, c => c is CheckBox)).Checked = true;
                Zhao(f, c => c is TextBox).Text = "鲁A";
                ((Button)Zhao(f, c => c.Text == "鲁")).PerformClick();
                f.Close();
            }).ShowDialog();
            Assert.Equal("鲁A", AccessHelper.ExecuteScalar(db1, "select c11 from chehao"));
            Assert.Equal(1, Convert.ToInt32(AccessHelper.ExecuteScalar(db1, "select count(*) from chehao")));

            s = "";
            Xianshi(new chehao(), f => ((Button)Zhao(f, c => c.Text == "鲁A")).PerformClick()).ShowDialog(null, ref s);
            Assert.Equal("鲁A", s);
        }
    }
}
