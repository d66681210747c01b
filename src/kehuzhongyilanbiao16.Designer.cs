using System;
using System.Drawing;
using System.Reflection;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    public partial class kehuzhongyilanbiao16
    {
        private void InitializeComponent()
        {
            pageHeader = new PageHeader();
            groupHeader1 = new GroupHeader();
            detail = new Detail();
            groupFooter1 = new GroupFooter();
            pageFooter = new PageFooter();
            label1 = new Label();
            label2 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            textBox17 = new TextBox();
            textBox9 = new TextBox();
            // Columns: row number, row name, 20 product slots, then the ten slots that the
            // constructor fills with the 21st to 27th product and the totals.
            TextBox[] biaotou = { textBox10 = new TextBox(), textBox6 = new TextBox(),
                textBox3 = new TextBox(), textBox5 = new TextBox(), textBox7 = new TextBox(), textBox4 = new TextBox(), textBox1 = new TextBox(),
                textBox21 = new TextBox(), textBox27 = new TextBox(), textBox34 = new TextBox(), textBox42 = new TextBox(), textBox43 = new TextBox(),
                textBox49 = new TextBox(), textBox51 = new TextBox(), textBox48 = new TextBox(), textBox50 = new TextBox(), textBox52 = new TextBox(),
                textBox69 = new TextBox(), textBox53 = new TextBox(), textBox78 = new TextBox(), textBox79 = new TextBox(), textBox80 = new TextBox(),
                textBox81 = new TextBox(), textBox82 = new TextBox(), textBox93 = new TextBox(), textBox94 = new TextBox(), textBox54 = new TextBox(),
                textBox63 = new TextBox(), textBox64 = new TextBox(), textBox2 = new TextBox(), textBox25 = new TextBox(), textBox15 = new TextBox() };
            TextBox[] mingxi = { ID = new TextBox(), textBox14 = new TextBox(),
                textBox11 = new TextBox(), textBox23 = new TextBox(), textBox8 = new TextBox(), textBox19 = new TextBox(), textBox16 = new TextBox(),
                textBox22 = new TextBox(), textBox24 = new TextBox(), textBox28 = new TextBox(), textBox40 = new TextBox(), textBox44 = new TextBox(),
                textBox45 = new TextBox(), textBox55 = new TextBox(), textBox56 = new TextBox(), textBox57 = new TextBox(), textBox70 = new TextBox(),
                textBox71 = new TextBox(), textBox73 = new TextBox(), textBox76 = new TextBox(), textBox26 = new TextBox(), textBox38 = new TextBox(),
                textBox86 = new TextBox(), textBox87 = new TextBox(), textBox95 = new TextBox(), textBox96 = new TextBox(), textBox58 = new TextBox(),
                textBox65 = new TextBox(), textBox66 = new TextBox(), textBox29 = new TextBox(), textBox13 = new TextBox(), textBox18 = new TextBox() };
            TextBox[] xiaoji = { textBox72 = new TextBox(), textBox89 = new TextBox(),
                textBox35 = new TextBox(), textBox12 = new TextBox(), textBox39 = new TextBox(), textBox33 = new TextBox(), textBox36 = new TextBox(),
                textBox37 = new TextBox(), textBox30 = new TextBox(), textBox41 = new TextBox(), textBox46 = new TextBox(), textBox47 = new TextBox(),
                textBox59 = new TextBox(), textBox60 = new TextBox(), textBox61 = new TextBox(), textBox74 = new TextBox(), textBox75 = new TextBox(),
                textBox77 = new TextBox(), textBox83 = new TextBox(), textBox84 = new TextBox(), textBox85 = new TextBox(), textBox88 = new TextBox(),
                textBox91 = new TextBox(), textBox92 = new TextBox(), textBox97 = new TextBox(), textBox98 = new TextBox(), textBox62 = new TextBox(),
                textBox67 = new TextBox(), textBox68 = new TextBox(), textBox32 = new TextBox(), textBox31 = new TextBox(), textBox20 = new TextBox() };
            buju(this, pageHeader, groupHeader1, detail, groupFooter1, pageFooter,
                new[] { label2, label1, label4, label5, label6, label8, label7 }, textBox17, textBox9, biaotou, mingxi, xiaoji, 21, 10.4f);
            // 21 or fewer: the 21st product slot stays empty, then truck count, weight and charge;
            // the slot after them is freight's, and the last five are hidden.
            textBox82.Text = "合计车数";
            textBox87.DataField = textBox92.DataField = "车数";
            textBox93.Text = "合计重量";
            textBox95.DataField = textBox97.DataField = "合计重量";
            textBox94.Text = "合计金额";
            textBox96.DataField = textBox98.DataField = "合计金额";
            foreach (TextBox t in new[] { textBox63, textBox65, textBox67, textBox64, textBox66, textBox68, textBox2, textBox29, textBox32,
                textBox25, textBox13, textBox31, textBox15, textBox18, textBox20 })
            {
                t.Visible = false;
            }
            ReportStart += new EventHandler(kehuzhongyilanbiao16_ReportStart);
            detail.Format += new EventHandler(detail_Format);
            detail.BeforePrint += new EventHandler(detail_BeforePrint);
        }

        /// <summary>
        /// Lays out a customer cross-tab (kehuzhongyilanbiao16, 20) kuan inches wide. The page header
        /// holds the title, the date range with the unit and print date, the query and a row of
        /// headings; a group (groupHeader1, the customer in danwei) holds its rows and its subtotal
        /// row. Each column is one heading (biaotou), one cell (mingxi) and one subtotal (xiaoji):
        /// the row number, the name the rows are summed by (the column named huizongmingcheng),
        /// then the slots, the first pinmingshu bound to the products named in linshipinminzu.
        /// </summary>
        internal static void buju(ActiveReport3 r, PageHeader pageHeader, GroupHeader groupHeader1, Detail detail, GroupFooter groupFooter1,
            PageFooter pageFooter, Label[] taitou, TextBox riqi, TextBox kehu, TextBox[] biaotou, TextBox[] mingxi, TextBox[] xiaoji, int pinmingshu, float kuan)
        {
            r.PrintWidth = kuan;
            // title; 起始日期 start 至 end; 查询条件 query
            float[] x = { 0, 0, 0.8f, 2.6f, 2.9f, 0, 0.8f };
            float[] y = { 0, 0.45f, 0.45f, 0.45f, 0.45f, 0.7f, 0.7f };
            float[] w = { kuan, 0.8f, 1.8f, 0.3f, 1.8f, 0.8f, kuan - 0.8f };
            for (int i = 0; i < taitou.Length; i++)
            {
                taitou[i].Location = new PointF(x[i], y[i]);
                taitou[i].Size = new SizeF(w[i], 0.25f);
                taitou[i].Font = new Font("宋体", 9f);
            }
            taitou[0].Size = new SizeF(kuan, 0.4f);
            taitou[0].Font = new Font("宋体", 16f, FontStyle.Bold);
            taitou[0].Alignment = TextAlignment.Center;
            taitou[1].Text = "起始日期:";
            taitou[3].Text = "至";
            taitou[5].Text = "查询条件:";
            riqi.Location = new PointF(kuan - 4f, 0.45f);
            riqi.Size = new SizeF(4f, 0.25f);
            riqi.Font = new Font("宋体", 9f);
            riqi.Alignment = TextAlignment.Right;
            pageHeader.Height = 1.35f;
            pageHeader.Controls.AddRange(taitou);
            pageHeader.Controls.Add(riqi);
            groupHeader1.DataField = "danwei";
            groupHeader1.Height = 0.25f;
            kehu.DataField = "danwei";
            kehu.Location = new PointF(0, 0);
            kehu.Size = new SizeF(kuan, 0.25f);
            kehu.Font = new Font("宋体", 9f, FontStyle.Bold);
            kehu.VerticalAlignment = VerticalTextAlignment.Middle;
            groupHeader1.Controls.Add(kehu);
            detail.Height = 0.25f;
            groupFooter1.Height = 0.25f;
            pageFooter.Height = 0.25f;
            float lie = (kuan - 0.35f - 0.85f) / (biaotou.Length - 2);
            for (int i = 0; i < biaotou.Length; i++)
            {
                float left = i == 0 ? 0 : i == 1 ? 0.35f : 1.2f + (i - 2) * lie;
                float width = i == 0 ? 0.35f : i == 1 ? 0.85f : lie;
                ge(biaotou[i], left, 0.95f, width, 0.4f, FontStyle.Bold);
                ge(mingxi[i], left, 0, width, 0.25f, FontStyle.Regular);
                ge(xiaoji[i], left, 0, width, 0.25f, FontStyle.Bold);
                if (i >= 2)
                {
                    xiaoji[i].SummaryGroup = "groupHeader1";
                    xiaoji[i].SummaryRunning = SummaryRunning.Group;
                    xiaoji[i].SummaryType = SummaryType.SubTotal;
                }
                if (i >= 2 && i - 2 < pinmingshu && i - 2 < Form1denglu.main.linshipinminzu.Length)
                {
                    mingxi[i].DataField = xiaoji[i].DataField = Form1denglu.main.linshipinminzu[i - 2];
                }
            }
            biaotou[0].Text = "序号";
            mingxi[1].DataField = Form1denglu.main.huizongmingcheng;
            xiaoji[0].Text = "小计";
            xiaoji[1].DataField = "danwei";
            pageHeader.Controls.AddRange(biaotou);
            detail.Controls.AddRange(mingxi);
            groupFooter1.Controls.AddRange(xiaoji);
            r.Sections.Add(pageHeader);
            r.Sections.Add(groupHeader1);
            r.Sections.Add(detail);
            r.Sections.Add(groupFooter1);
            r.Sections.Add(pageFooter);
            // Each section and control is named as its field, as "detail", "groupHeader1" and "ID".
            foreach (FieldInfo f in r.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                object o = f.GetValue(r);
                if (o is ARControl c) c.Name = f.Name;
                if (o is Section s) s.Name = f.Name;
            }
        }

        private static void ge(TextBox t, float x, float y, float kuan, float gao, FontStyle style)
        {
            t.Location = new PointF(x, y);
            t.Size = new SizeF(kuan, gao);
            t.Font = new Font("宋体", 7.5f, style);
            t.Alignment = TextAlignment.Center;
            t.VerticalAlignment = VerticalTextAlignment.Middle;
            t.Border.BottomStyle = t.Border.LeftStyle = t.Border.RightStyle = t.Border.TopStyle = BorderLineStyle.Solid;
        }
    }
}
