using System;
using System.Data;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace JALBELIO
{
    /// <summary>
    /// 智能报表 (Baobiaozhineng): a table of the first lieshu columns of its DataTable, headed by the
    /// column names (the chosen fields' Chinese names), on landscape A4.
    /// </summary>
    public class ReportLayout : ActiveReport3
    {
        private readonly int lieshu;
        private PageHeader pageHeader = new PageHeader();
        private Detail detail = new Detail();

        public ReportLayout(int lieshu)
        {
            this.lieshu = lieshu;
            pageHeader.Name = "pageHeader";
            pageHeader.Height = 0.3f;
            detail.Name = "detail";
            detail.Height = 0.25f;
            PageSettings.Orientation = PageOrientation.Landscape;
            PageSettings.Margins.Left = 0.4f;
            PageSettings.Margins.Top = 0.4f;
            PageSettings.Margins.Bottom = 0.4f;
            PrintWidth = 11.69f - 0.8f;
            Sections.Add(pageHeader);
            Sections.Add(detail);
            ReportStart += new EventHandler(ReportLayout_ReportStart);
        }

        private void ReportLayout_ReportStart(object sender, EventArgs e)
        {
            DataTable dt = DataSource as DataTable;
            if (dt == null || pageHeader.Controls.Count > 0)
            {
                return;
            }
            int n = Math.Min(lieshu, dt.Columns.Count);
            float kuan = PrintWidth / Math.Max(n, 1);
            for (int i = 0; i < n; i++)
            {
                string name = dt.Columns[i].ColumnName;
                pageHeader.Controls.Add(ge(name, "", i * kuan, kuan, pageHeader.Height, FontStyle.Bold));
                detail.Controls.Add(ge("", name, i * kuan, kuan, detail.Height, FontStyle.Regular));
            }
        }

        private static TextBox ge(string text, string dataField, float x, float kuan, float gao, FontStyle style)
        {
            TextBox t = new TextBox();
            t.Text = text;
            t.DataField = dataField;
            t.Location = new PointF(x, 0);
            t.Size = new SizeF(kuan, gao);
            t.Font = new Font("宋体", 10f, style);
            t.Alignment = TextAlignment.Center;
            t.VerticalAlignment = VerticalTextAlignment.Middle;
            t.Border.BottomStyle = t.Border.LeftStyle = t.Border.RightStyle = t.Border.TopStyle = BorderLineStyle.Solid;
            return t;
        }
    }

    public class ReportLayout4 : ReportLayout { public ReportLayout4() : base(4) { } }
    public class ReportLayout5 : ReportLayout { public ReportLayout5() : base(5) { } }
    public class ReportLayout6 : ReportLayout { public ReportLayout6() : base(6) { } }
    public class ReportLayout7 : ReportLayout { public ReportLayout7() : base(7) { } }
    public class ReportLayout8 : ReportLayout { public ReportLayout8() : base(8) { } }
    public class ReportLayout9 : ReportLayout { public ReportLayout9() : base(9) { } }
    public class ReportLayout10 : ReportLayout { public ReportLayout10() : base(10) { } }
    public class ReportLayout11 : ReportLayout { public ReportLayout11() : base(11) { } }
    public class ReportLayout12 : ReportLayout { public ReportLayout12() : base(12) { } }
    public class ReportLayout13 : ReportLayout { public ReportLayout13() : base(13) { } }
}
