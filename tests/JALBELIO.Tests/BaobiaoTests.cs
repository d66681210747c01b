/*
 * Runs the smart report on db1 in place of the logged-in main window, which Dispose puts back.
 * Three weighings are seeded for today: two complete ones and B-3, which has no tare and wancheng
 * 0. Baobiao saves the column choice, answers the query dialog with its own accept button, and
 * runs the toolbar handler by name. It returns the texts on the viewer's pages. The assertions
 * show B-3 appears in neither the report nor the export.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataDynamics.ActiveReports.Viewer;
using JALBELIO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static JALBELIO.Tests.Tanchuang;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The smart report (Baobiaozhineng): columns chosen in Shezhixianshi, a query set in
    /// Chaxuntiaojian, the report in its viewer and its export to Excel, on the SQL Server stand-in.
    /// </summary>
    public class BaobiaoTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        readonly string db1;
        /// <summary>
        /// The previous main window, kept so Dispose can restore it for other test classes.
        /// </summary>
        readonly Form2main jiu;

        public BaobiaoTests(SqlServerFixture sql)
        {
            db1 = Db1(sql);
            jiu = Form1denglu.main;
            Form1denglu.main = new Form2main { SQL = db1, name = "管理员" };
            Form1denglu.main.jiazai();
            AccessHelper.ExecuteNonQuery(db1, "delete from chengzhong");
            // The trailing space lets a time be appended to form each riqi.
            string jintian = DateTime.Today.ToString("yyyy-MM-dd ");
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,danjia,feiyong,wancheng,riqi)values('B-1','鲁B1','黄沙','甲公司',30000,12000,18000,20,360,'1',@p0)", jintian + "09:00:00");
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,danjia,feiyong,wancheng,riqi)values('B-2','鲁B2','石子','乙公司',25000,10000,15000,30,450,'1',@p0)", jintian + "10:00:00");
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,wancheng,riqi)values('B-3','鲁B3','石子','乙公司',25000,0,0,'0',@p0)", jintian + "11:00:00");
        }

        public void Dispose()
        {
            Form1denglu.main = jiu;
        }

        // Sets the columns, then runs 设置查询条件 with the dialog's own 查询 and returns the report's texts.
        static string[] Baobiao(Baobiaozhineng f, params string[] lie)
        {
            // The order given here is the order the columns take in the report and the export.
            Shezhixianshi.Baocun(lie);
            // The query dialog opened by the toolbar handler is accepted as it opens, so the run
            // does not block.
            using (new Tanchuang().Dang<Chaxuntiaojian>(c => c.AcceptButton.PerformClick()))
            {
                Yun(f, "toolStripButton1_Click");
            }
            return Kong<Viewer>(f, "viewer1").Document.Pages.SelectMany(p => p.Texts).ToArray();
        }

        [Fact]
        public void Report_shows_the_chosen_columns_in_order_and_exports_them_with_a_totals_row()
        {
            Baobiaozhineng f = new Baobiaozhineng();
            string[] texts = Baobiao(f, "chehao", "jingzhong", "liushuihao", "danwei");
            Assert.Equal(new[] { "车号", "净重", "流水号", "单位", "鲁B1", "18000", "B-1", "甲公司", "鲁B2", "15000", "B-2", "乙公司" }, texts);

            string mulu = Path.GetDirectoryName("D:\\地磅软件导出EXCEL\\智能报表查询结果\\x.xls");
            // The folder is emptied first, so Single finds only this run's file.
            Form1denglu.main.DeleteFolder(mulu);
            Yun(f, "toolStripButton5_Click");
            string wenjian = Directory.GetFiles(mulu, "智能明细表*.xls").Single();
            using (FileStream fs = File.OpenRead(wenjian))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Contains("智能明细表", sheet.GetRow(0).GetCell(0).StringCellValue);
                // StartsWith, because the export continues with further columns after the chosen
                // ones, starting with 品名.
                Assert.StartsWith("车号|净重|流水号|单位|品名", string.Join("|", sheet.GetRow(2).Cells.Select(c => c.StringCellValue)));
                Assert.Equal("鲁B1", sheet.GetRow(3).GetCell(0).StringCellValue);
                Assert.Equal(18000, sheet.GetRow(3).GetCell(1).NumericCellValue);
                // Rows 3 and 4 hold B-1 and B-2; row 5 totals 18000 + 15000 = 33000 in bold, and
                // nothing follows it.
                IRow heji = sheet.GetRow(5);
                Assert.Equal("合计: 2 条", heji.GetCell(0).StringCellValue);
                Assert.Equal(33000, heji.GetCell(1).NumericCellValue);
                Assert.True(heji.GetCell(1).CellStyle.GetFont(sheet.Workbook).IsBold);
                Assert.Null(sheet.GetRow(6));
            }
        }

        [Fact]
        public void Report_keeps_prices_from_users_without_fee_rights_and_shows_tonnes_when_set()
        {
            // Without fee rights the danjia and feiyong columns are dropped, and ton mode shows
            // B-1's 18000 kg as 18.
            Form1denglu.main.wuquanbuxian = false;
            Form1denglu.main.kgdun = "吨";
            string[] texts = Baobiao(new Baobiaozhineng(), "liushuihao", "danjia", "feiyong", "jingzhong");
            Assert.Equal(new[] { "流水号", "净重" }, texts.Take(2));
            Assert.Equal(new[] { "B-1", "18" }, texts.Skip(4).Take(2));
            Assert.DoesNotContain("单价", texts);
            Assert.DoesNotContain("金额", texts);
            Assert.DoesNotContain("360", texts);
        }
    }
}
