using System.Drawing;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    /// <summary>
    /// 合同 (预存款) 单据: 打印 emp 中 yucuntianchong 写入的合同 (批次 liushuihao, 本次存入 maozhong,
    /// 存后余额 pizhong, 当前剩余 feiyong, 损益 jingzhong)
    /// </summary>
    public class Yucunkuandan1 : ActiveReport3
    {
        private readonly Detail detail = new Detail();

        public Yucunkuandan1()
            : this(new[] { "合同批次", "liushuihao" }, new[] { "本次存入(元)", "maozhong" }, new[] { "存后余额(元)", "pizhong" },
                  new[] { "当前剩余(元)", "feiyong" }, new[] { "损益(元)", "jingzhong" })
        {
        }

        // 标题、客户、日期, 然后是 lie (说明和 emp 的列) 各一行, 最后是备注和经办人
        protected Yucunkuandan1(params string[][] lie)
        {
            detail.Name = "detail";
            PrintWidth = 7f;
            TextBox biaoti = ge("", "gongsiname", 0, 0, 7f, 0.4f);
            biaoti.Font = new Font("宋体", 16f, FontStyle.Bold);
            biaoti.Alignment = TextAlignment.Center;
            detail.Controls.Add(biaoti);
            var hang = new System.Collections.Generic.List<string[]> { new[] { Form1denglu.main.danweiname.Trim().Length > 0 ? Form1denglu.main.danweiname : "客户", "danwei" }, new[] { "日期", "riqi" } };
            hang.AddRange(lie);
            hang.Add(new[] { "备注", "bei1" });
            hang.Add(new[] { "经办人员", "maozhongsibang" });
            for (int i = 0; i < hang.Count; i++)
            {
                detail.Controls.Add(ge(hang[i][0], "", 0.5f, 0.6f + i * 0.3f, 1.6f, 0.3f));
                detail.Controls.Add(ge("", hang[i][1], 2.1f, 0.6f + i * 0.3f, 4.4f, 0.3f));
            }
            detail.Height = 0.8f + hang.Count * 0.3f;
            Sections.Add(detail);
        }

        private static TextBox ge(string text, string dataField, float x, float y, float kuan, float gao)
        {
            TextBox t = new TextBox();
            t.Text = text;
            t.DataField = dataField;
            t.Location = new PointF(x, y);
            t.Size = new SizeF(kuan, gao);
            t.Font = new Font("宋体", 11f);
            t.VerticalAlignment = VerticalTextAlignment.Middle;
            t.Border.BottomStyle = BorderLineStyle.Solid;
            return t;
        }
    }

    /// <summary>
    /// 合同 (预存吨) 单据: 品名 pinming, 本次存入 yuanfa, 存后余额 lingkou, 当前剩余 bei2 (吨)
    /// </summary>
    public class Yucunkuandan33 : Yucunkuandan1
    {
        public Yucunkuandan33()
            : base(new[] { "合同批次", "liushuihao" }, new[] { Form1denglu.main.pinmingname.Trim().Length > 0 ? Form1denglu.main.pinmingname : "品名", "pinming" },
                  new[] { "本次存入(吨)", "yuanfa" }, new[] { "存后余额(吨)", "lingkou" }, new[] { "当前剩余(吨)", "bei2" })
        {
        }
    }
}
