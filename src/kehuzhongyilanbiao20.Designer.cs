using System;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    public partial class kehuzhongyilanbiao20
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
            // Columns: row number, row name, then 43 slots for the products, each bound to its
            // product; the constructor puts truck count, weight and charge after the last one.
            TextBox[] biaotou = { textBox10 = new TextBox(), textBox6 = new TextBox(),
                textBox3 = new TextBox(), textBox5 = new TextBox(), textBox7 = new TextBox(), textBox4 = new TextBox(), textBox1 = new TextBox(),
                textBox21 = new TextBox(), textBox27 = new TextBox(), textBox34 = new TextBox(), textBox42 = new TextBox(), textBox43 = new TextBox(),
                textBox48 = new TextBox(), textBox49 = new TextBox(), textBox54 = new TextBox(), textBox55 = new TextBox(), textBox56 = new TextBox(),
                textBox57 = new TextBox(), textBox58 = new TextBox(), textBox59 = new TextBox(), textBox60 = new TextBox(), textBox61 = new TextBox(),
                textBox62 = new TextBox(), textBox63 = new TextBox(), textBox64 = new TextBox(), textBox65 = new TextBox(), textBox90 = new TextBox(),
                textBox93 = new TextBox(), textBox94 = new TextBox(), textBox95 = new TextBox(), textBox96 = new TextBox(), textBox97 = new TextBox(),
                textBox98 = new TextBox(), textBox99 = new TextBox(), textBox100 = new TextBox(), textBox101 = new TextBox(), textBox102 = new TextBox(),
                textBox103 = new TextBox(), textBox104 = new TextBox(), textBox106 = new TextBox(), textBox107 = new TextBox(), textBox105 = new TextBox(),
                textBox108 = new TextBox(), textBox2 = new TextBox(), textBox25 = new TextBox() };
            TextBox[] mingxi = { ID = new TextBox(), textBox14 = new TextBox(),
                textBox11 = new TextBox(), textBox23 = new TextBox(), textBox8 = new TextBox(), textBox19 = new TextBox(), textBox16 = new TextBox(),
                textBox22 = new TextBox(), textBox24 = new TextBox(), textBox28 = new TextBox(), textBox40 = new TextBox(), textBox44 = new TextBox(),
                textBox45 = new TextBox(), textBox50 = new TextBox(), textBox51 = new TextBox(), textBox12 = new TextBox(), textBox38 = new TextBox(),
                textBox35 = new TextBox(), textBox39 = new TextBox(), textBox33 = new TextBox(), textBox36 = new TextBox(), textBox37 = new TextBox(),
                textBox26 = new TextBox(), textBox30 = new TextBox(), textBox41 = new TextBox(), textBox46 = new TextBox(), textBox47 = new TextBox(),
                textBox52 = new TextBox(), textBox53 = new TextBox(), textBox116 = new TextBox(), textBox117 = new TextBox(), textBox118 = new TextBox(),
                textBox119 = new TextBox(), textBox120 = new TextBox(), textBox121 = new TextBox(), textBox122 = new TextBox(), textBox123 = new TextBox(),
                textBox124 = new TextBox(), textBox125 = new TextBox(), textBox126 = new TextBox(), textBox127 = new TextBox(), textBox128 = new TextBox(),
                textBox129 = new TextBox(), textBox29 = new TextBox(), textBox13 = new TextBox() };
            TextBox[] xiaoji = { textBox115 = new TextBox(), textBox134 = new TextBox(),
                textBox66 = new TextBox(), textBox67 = new TextBox(), textBox68 = new TextBox(), textBox69 = new TextBox(), textBox70 = new TextBox(),
                textBox71 = new TextBox(), textBox72 = new TextBox(), textBox73 = new TextBox(), textBox74 = new TextBox(), textBox75 = new TextBox(),
                textBox76 = new TextBox(), textBox77 = new TextBox(), textBox78 = new TextBox(), textBox79 = new TextBox(), textBox80 = new TextBox(),
                textBox81 = new TextBox(), textBox82 = new TextBox(), textBox83 = new TextBox(), textBox84 = new TextBox(), textBox85 = new TextBox(),
                textBox86 = new TextBox(), textBox87 = new TextBox(), textBox88 = new TextBox(), textBox89 = new TextBox(), textBox91 = new TextBox(),
                textBox92 = new TextBox(), textBox113 = new TextBox(), textBox136 = new TextBox(), textBox137 = new TextBox(), textBox138 = new TextBox(),
                textBox139 = new TextBox(), textBox140 = new TextBox(), textBox141 = new TextBox(), textBox142 = new TextBox(), textBox143 = new TextBox(),
                textBox144 = new TextBox(), textBox145 = new TextBox(), textBox146 = new TextBox(), textBox147 = new TextBox(), textBox148 = new TextBox(),
                textBox149 = new TextBox(), textBox32 = new TextBox(), textBox31 = new TextBox() };
            kehuzhongyilanbiao16.buju(this, pageHeader, groupHeader1, detail, groupFooter1, pageFooter,
                new[] { label2, label1, label4, label5, label6, label8, label7 }, textBox17, textBox9, biaotou, mingxi, xiaoji, 43, 26.7f);
            ReportStart += new EventHandler(kehuzhongyilanbiao20_ReportStart);
            detail.Format += new EventHandler(detail_Format);
            detail.BeforePrint += new EventHandler(detail_BeforePrint);
        }
    }
}
