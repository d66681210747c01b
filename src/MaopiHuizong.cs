using System.Data;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    /// <summary>
    /// 汇总预览: shows a summary table (daily net weights, the daily reports, the deposit balances)
    /// as a report, and prints it. A customer-by-product table (columns 车数, 合计重量, 合计金额)
    /// is shown as kehuzhongyilanbiao16, or 20 when its products are more than 16 holds; any other
    /// table is shown plainly, one column for each of its columns.
    /// </summary>
    public class MaopiHuizong : MaopiView
    {
        protected string fujia;

        public MaopiHuizong(string leixing, DataTable dt, string fujia)
            : base("huizong", "", dt, "", "", leixing)
        {
            this.fujia = fujia;
            Text = "报表预览";
        }

        protected override ActiveReport3 baobiao()
        {
            ActiveReport3 r;
            if (dt.Columns.Contains("车数") && dt.Columns.Contains("合计重量") && dt.Columns.Contains("合计金额"))
            {
                r = Form1denglu.main.pinmingzukuan > 28 ? (ActiveReport3)new kehuzhongyilanbiao20() : new kehuzhongyilanbiao16();
            }
            else
            {
                r = new ReportLayout(dt.Columns.Count);
            }
            r.DataSource = dt;
            r.Run(true);
            return r;
        }

        protected override void dayin()
        {
            rpt.Document.Print(false, false, false);
        }
    }
}
