using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        /// <summary>
        /// 窗体、重量大字、标题、大写重量的字体: 各窗口共用 (Mono 的 libgdiplus 在终结线程里释放字体时会与界面线程冲突)
        /// </summary>
        private static readonly Font[] zitizu = { new Font("宋体", 10.5F), new Font("宋体", 14F, FontStyle.Bold), new Font("宋体", 12F, FontStyle.Bold), new Font("宋体", 9F) };

        /// <summary>
        /// 把控件放到容器上的给定位置, 有文字时一并设上
        /// </summary>
        private static T fang<T>(Control rongqi, T kongjian, int x, int y, int kuan, int gao, string wenzi = null) where T : Control
        {
            kongjian.Bounds = new Rectangle(x, y, kuan, gao);
            if (wenzi != null)
            {
                kongjian.Text = wenzi;
            }
            rongqi.Controls.Add(kongjian);
            return kongjian;
        }

        /// <summary>
        /// 栏目名称框: 只读的文本框, 文字由载入时的设置填入
        /// </summary>
        private TextBox lanmu(int x, int y, int kuan = 74, string wenzi = null)
        {
            return fang(this, new TextBox { ReadOnly = true, TabStop = false, TextAlign = HorizontalAlignment.Right }, x, y, kuan, 24, wenzi);
        }

        /// <summary>
        /// 窗体的控件: 上方一条 (单号、标题、日期), 左栏车号与各项目, 中栏重量与金额, 右栏运费与其他费用, 下方按钮
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Font = zitizu[0];
            Font da = zitizu[1];
            // 行的纵坐标: 每行 31
            int[] h = new int[16];
            for (int i = 0; i < h.Length; i++)
            {
                h[i] = 63 + 31 * i;
            }

            // 上方: 单号、标题、勾选项、日期、余额与累计车次
            panel1 = fang(this, new Panel(), 0, 0, 816, 60);
            label28 = fang(panel1, new Label(), 10, 21, 44, 20, "单号:");
            serialNumberLabel = fang(panel1, new Label(), 56, 21, 152, 20, "");
            zidingliushui = fang(panel1, new Label(), 56, 21, 152, 20, "");
            chazhangliushui = fang(panel1, new Label(), 56, 21, 152, 20, "");
            jinxiaoneil = fang(panel1, new Label(), 56, 21, 152, 20, "");
            label2 = fang(panel1, new Label { Font = zitizu[2] }, 210, 19, 170, 22, "过磅单");
            checkBox1 = fang(panel1, new CheckBox { Visible = false }, 384, 4, 150, 20, "预存皮重");
            checkBox2 = fang(panel1, new CheckBox { Visible = false }, 384, 24, 150, 20, "作为下次皮重");
            nianl = fang(panel1, new Label { TextAlign = ContentAlignment.TopRight }, 600, 21, 40, 20);
            label16 = fang(panel1, new Label(), 640, 21, 18, 20, "年");
            MonthLabel = fang(panel1, new Label { TextAlign = ContentAlignment.TopRight }, 658, 21, 24, 20);
            label18 = fang(panel1, new Label(), 682, 21, 18, 20, "月");
            DayLabel = fang(panel1, new Label { TextAlign = ContentAlignment.TopRight }, 700, 21, 24, 20);
            label20 = fang(panel1, new Label(), 724, 21, 18, 20, "日");
            label41 = fang(panel1, new Label(), 10, 42, 196, 18, "");
            label37 = fang(panel1, new Label(), 314, 42, 272, 18, "");
            label42 = fang(panel1, new Label(), 594, 42, 212, 18, "");

            // 左栏: 车号、秤号、卡号, 品名、单位、规格、备注1-7, 扣重
            textBox24 = lanmu(10, h[0], 74, "车号");
            chehaoBox = fang(this, new ComboBox(), 88, h[0], 50, 24);
            textBox3 = fang(this, new TextBox(), 140, h[0], 134, 24);
            button23 = fang(this, new Button(), 278, h[0], 28, 24, "卡");
            textBox10 = fang(this, new TextBox(), 10, h[1], 74, 24);
            CardNumberLabel = fang(this, new Label(), 88, h[1] + 3, 110, 20, "");
            label25 = fang(this, new Label { Visible = false, Font = zitizu[3] }, 200, h[1] + 7, 106, 24, "");
            textBox17 = lanmu(10, h[2], 74, "品名");
            comboBox2 = fang(this, new ComboBox(), 88, h[2], 186, 24);
            button10 = fang(this, new Button(), 278, h[2], 28, 24, "…");
            textBox18 = lanmu(10, h[3], 74, "单位");
            comboBox3 = fang(this, new ComboBox(), 88, h[3], 186, 24);
            button11 = fang(this, new Button(), 278, h[3], 28, 24, "…");
            textBox19 = lanmu(10, h[4], 74, "规格");
            comboBox4 = fang(this, new ComboBox(), 88, h[4], 186, 24);
            button12 = fang(this, new Button(), 278, h[4], 28, 24, "…");
            textBox20 = lanmu(10, h[5], 74, "备注1");
            comboBox5 = fang(this, new ComboBox(), 88, h[5], 186, 24);
            button13 = fang(this, new Button(), 278, h[5], 28, 24, "…");
            textBox21 = lanmu(10, h[6], 74, "备注2");
            comboBox6 = fang(this, new ComboBox(), 88, h[6], 186, 24);
            button14 = fang(this, new Button(), 278, h[6], 28, 24, "…");
            textBox31 = lanmu(10, h[7], 74, "备注3");
            comboBox7 = fang(this, new ComboBox(), 88, h[7], 186, 24);
            button16 = fang(this, new Button(), 278, h[7], 28, 24, "…");
            textBox32 = lanmu(10, h[8], 74, "备注4");
            comboBox8 = fang(this, new ComboBox(), 88, h[8], 186, 24);
            button17 = fang(this, new Button(), 278, h[8], 28, 24, "…");
            textBox33 = lanmu(10, h[9], 74, "备注5");
            comboBox9 = fang(this, new ComboBox(), 88, h[9], 186, 24);
            button18 = fang(this, new Button(), 278, h[9], 28, 24, "…");
            textBox34 = lanmu(10, h[10], 74, "备注6");
            comboBox11 = fang(this, new ComboBox(), 88, h[10], 186, 24);
            button19 = fang(this, new Button(), 278, h[10], 28, 24, "…");
            textBox35 = lanmu(10, h[11], 74, "备注7");
            comboBox12 = fang(this, new ComboBox(), 88, h[11], 186, 24);
            button20 = fang(this, new Button(), 278, h[11], 28, 24, "…");
            textBox30 = lanmu(10, h[12], 74, "扣重");
            textBox5 = fang(this, new TextBox(), 88, h[12], 80, 24);
            label34 = fang(this, new Label(), 170, h[12] + 3, 30, 20, "%");
            comboBox1 = fang(this, new ComboBox(), 202, h[12], 104, 24);
            textBox27 = lanmu(10, h[13], 74, "扣重2");
            textBox2 = fang(this, new TextBox(), 88, h[13], 80, 24);
            label49 = fang(this, new Label(), 170, h[13] + 3, 30, 20, "kg");
            label8 = fang(this, new Label { Visible = false }, 10, h[14] + 3, 296, 20, "");

            // 中栏: 毛重、皮重、净重、实重 (大字), 单价、金额、原发、损耗、方量, 合计, 司磅与时间
            textBox13 = lanmu(314, h[0] + 1, 74, "毛重");
            textBox8 = fang(this, new TextBox { Font = da }, 392, h[0], 150, 28);
            label21 = fang(this, new Label { Font = da, BorderStyle = BorderStyle.Fixed3D }, 392, h[0], 150, 28, "");
            label12 = fang(this, new Label(), 546, h[0] + 4, 36, 20, "kg");
            label33 = fang(this, new Label { Visible = false }, 584, h[0] + 4, 10, 20, "");
            textBox14 = lanmu(314, h[1] + 1, 74, "皮重");
            textBox1 = fang(this, new TextBox { Font = da }, 392, h[1], 150, 28);
            label22 = fang(this, new Label { Font = da, BorderStyle = BorderStyle.Fixed3D }, 392, h[1], 150, 28, "");
            label13 = fang(this, new Label(), 546, h[1] + 4, 36, 20, "kg");
            label36 = fang(this, new Label { Visible = false }, 584, h[1] + 4, 10, 20, "");
            textBox15 = lanmu(314, h[2] + 1, 74, "净重");
            label23 = fang(this, new Label { Font = da, BorderStyle = BorderStyle.Fixed3D }, 392, h[2], 150, 28, "");
            label14 = fang(this, new Label(), 546, h[2] + 4, 36, 20, "kg");
            textBox16 = lanmu(314, h[3] + 1, 74, "实重");
            label38 = fang(this, new Label { Font = da, BorderStyle = BorderStyle.Fixed3D }, 392, h[3], 150, 28, "");
            label30 = fang(this, new Label(), 546, h[3] + 4, 36, 20, "kg");
            textBox22 = lanmu(314, h[4], 74, "单价");
            textBox4 = fang(this, new TextBox(), 392, h[4], 150, 24);
            label35 = fang(this, new Label(), 546, h[4] + 3, 36, 20, "元");
            textBox23 = lanmu(314, h[5], 74, "金额");
            textBox9 = fang(this, new TextBox(), 392, h[5], 150, 24);
            label43 = fang(this, new Label(), 546, h[5] + 3, 36, 20, "元");
            textBox25 = lanmu(314, h[6], 74, "原发");
            textBox6 = fang(this, new TextBox(), 392, h[6], 150, 24);
            label51 = fang(this, new Label(), 546, h[6] + 3, 36, 20, "kg");
            textBox26 = lanmu(314, h[7], 74, "损耗");
            textBox7 = fang(this, new TextBox(), 392, h[7], 150, 24);
            label52 = fang(this, new Label(), 546, h[7] + 3, 36, 20, "kg");
            textBox28 = lanmu(314, h[8], 74, "折方系数");
            textBox11 = fang(this, new TextBox(), 392, h[8], 150, 24);
            textBox29 = lanmu(314, h[9], 74, "方量");
            textBox12 = fang(this, new TextBox(), 392, h[9], 150, 24);
            label48 = fang(this, new Label(), 546, h[9] + 3, 36, 20, "方");
            textBox44 = lanmu(314, h[10], 74, "合计");
            textBox46 = fang(this, new TextBox(), 392, h[10], 150, 24);
            label46 = fang(this, new Label(), 546, h[10] + 3, 36, 20, "元");
            label3 = fang(this, new Label(), 314, h[11] + 3, 74, 20, "毛重司磅");
            maozhongsibangl = fang(this, new Label(), 392, h[11] + 3, 60, 20, "");
            maozhongshijianl = fang(this, new Label(), 454, h[11] + 3, 140, 20, "");
            label4 = fang(this, new Label(), 314, h[12] + 3, 74, 20, "皮重司磅");
            pizhongsibangl = fang(this, new Label(), 392, h[12] + 3, 60, 20, "");
            pizhongshijianl = fang(this, new Label(), 454, h[12] + 3, 140, 20, "");
            checkBox3 = fang(this, new CheckBox { Visible = false }, 314, h[12], 272, 24, "同时存为下次皮重");
            label27 = fang(this, new Label(), 314, h[13] + 3, 74, 20, "上次毛重:");
            label29 = fang(this, new Label(), 392, h[13] + 3, 80, 20, "");
            label32 = fang(this, new Label(), 314, h[14] + 3, 74, 20, "上次时间:");
            label31 = fang(this, new Label(), 392, h[14] + 3, 194, 20, "");

            // 右栏: 运费、扣运费、应结运费、扣货款, 扣重3/4, 单价2/3 与其金额, 编号、单号查询、身份证照片
            textBox36 = lanmu(594, h[0], 84, "运费单价");
            textBox37 = fang(this, new TextBox(), 682, h[0], 90, 24);
            label1 = fang(this, new Label(), 776, h[0] + 3, 30, 20, "元");
            textBox38 = lanmu(594, h[1], 84, "运费");
            textBox39 = fang(this, new TextBox(), 682, h[1], 90, 24);
            label5 = fang(this, new Label(), 776, h[1] + 3, 30, 20, "元");
            textBox40 = lanmu(594, h[2], 84, "扣运费");
            textBox41 = fang(this, new TextBox(), 682, h[2], 90, 24);
            label6 = fang(this, new Label(), 776, h[2] + 3, 30, 20, "元");
            textBox45 = lanmu(594, h[3], 84, "应结运费");
            textBox48 = fang(this, new TextBox(), 682, h[3], 90, 24);
            label24 = fang(this, new Label(), 776, h[3] + 3, 30, 20, "元");
            textBox42 = lanmu(594, h[4], 84, "扣货款");
            textBox43 = fang(this, new TextBox(), 682, h[4], 90, 24);
            label7 = fang(this, new Label(), 776, h[4] + 3, 30, 20, "元");
            textBox50 = lanmu(594, h[5], 84, "实付金额");
            textBox51 = fang(this, new TextBox(), 682, h[5], 90, 24);
            label10 = fang(this, new Label(), 776, h[5] + 3, 30, 20, "元");
            textBox52 = lanmu(594, h[6], 84, "扣重3");
            textBox53 = fang(this, new TextBox(), 682, h[6], 90, 24);
            label47 = fang(this, new Label(), 776, h[6] + 3, 30, 20, "");
            textBox54 = lanmu(594, h[7], 84, "扣重4");
            textBox55 = fang(this, new TextBox(), 682, h[7], 90, 24);
            label50 = fang(this, new Label(), 776, h[7] + 3, 30, 20, "");
            textBox57 = lanmu(594, h[8], 84, "单价2");
            textBox59 = fang(this, new TextBox(), 682, h[8], 90, 24);
            textBox56 = lanmu(594, h[9], 84, "金额2");
            textBox58 = fang(this, new TextBox(), 682, h[9], 90, 24);
            label53 = fang(this, new Label(), 776, h[9] + 3, 30, 20, "元");
            textBox61 = lanmu(594, h[10], 84, "单价3");
            textBox63 = fang(this, new TextBox(), 682, h[10], 90, 24);
            textBox60 = lanmu(594, h[11], 84, "金额3");
            textBox62 = fang(this, new TextBox(), 682, h[11], 90, 24);
            label54 = fang(this, new Label(), 776, h[11] + 3, 30, 20, "元");
            label59 = fang(this, new Label(), 594, h[12] + 3, 84, 20, "单号查询");
            textBox49 = fang(this, new TextBox(), 682, h[12], 124, 24);
            textBox47 = fang(this, new TextBox { Visible = false }, 594, h[13], 84, 24);
            pictureBox3 = fang(this, new PictureBox { Visible = false, BorderStyle = BorderStyle.FixedSingle }, 682, h[13], 24, 24);
            pictureBox2 = fang(this, new PictureBox { Visible = false, SizeMode = PictureBoxSizeMode.Zoom }, 730, h[13], 76, 54);

            // 下方按钮
            button4 = fang(this, new Button(), 10, 522, 80, 34, "确 定");
            button5 = fang(this, new Button(), 94, 522, 80, 34, "保 存");
            button6 = fang(this, new Button(), 178, 522, 80, 34, "打 印");
            button7 = fang(this, new Button(), 262, 522, 80, 34, "清 除");
            button8 = fang(this, new Button(), 346, 522, 80, 34, "切 换");
            button1 = fang(this, new Button(), 430, 522, 90, 34, "毛重记录");
            button2 = fang(this, new Button(), 524, 522, 90, 34, "待磅车辆");
            button3 = fang(this, new Button(), 618, 522, 90, 34, "当日净重");
            button15 = fang(this, new Button(), 712, 522, 94, 34, "调用皮重");
            pictureBox1 = fang(this, new PictureBox { BackColor = Color.SteelBlue }, 10, 564, 30, 30);
            button9 = fang(this, new Button { Visible = false }, 44, 562, 90, 34, "预装单");
            button21 = fang(this, new Button { Visible = false }, 138, 562, 100, 34, "取车头重");
            button22 = fang(this, new Button { Visible = false }, 242, 562, 100, 34, "取车尾重");
            button24 = fang(this, new Button { Visible = false }, 346, 562, 130, 34, "复磅历史皮重");

            // 不显示的: 打印与保存时转存的值
            panel4 = fang(this, new Panel { Visible = false }, 480, 562, 100, 34);
            label9 = fang(panel4, new Label(), 0, 0, 50, 17, "");
            label26 = fang(panel4, new Label(), 50, 0, 50, 17, "");
            label39 = fang(panel4, new Label(), 0, 17, 25, 17, "0");
            label40 = fang(panel4, new Label(), 25, 17, 25, 17, "0");
            label44 = fang(panel4, new Label(), 50, 17, 25, 17, "");
            label45 = fang(panel4, new Label(), 75, 17, 25, 17, "0");
            comboBox10 = fang(this, new ComboBox { Visible = false }, 590, 568, 60, 24);

            // 右键菜单与喊话菜单
            清除内容ToolStripMenuItem = new ToolStripMenuItem("清除内容");
            字体颜色ToolStripMenuItem = new ToolStripMenuItem("字体颜色");
            toolStripMenuItem1 = new ToolStripMenuItem("计算器");
            toolStripMenuItem2 = new ToolStripMenuItem("风格设置");
            toolStripMenuItem3 = new ToolStripMenuItem("预装单") { Visible = false };
            toolStripMenuItem4 = new ToolStripMenuItem("超限信息") { Visible = false };
            toolStripMenuItem5 = new ToolStripMenuItem("转账");
            关闭窗口ToolStripMenuItem = new ToolStripMenuItem("关闭窗口");
            contextMenuStrip1 = new ContextMenuStrip(components);
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { 清除内容ToolStripMenuItem, 字体颜色ToolStripMenuItem, toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5, 关闭窗口ToolStripMenuItem });
            请上磅ToolStripMenuItem = new ToolStripMenuItem("请上磅");
            请下磅ToolStripMenuItem = new ToolStripMenuItem("请下磅");
            响铃提醒ToolStripMenuItem = new ToolStripMenuItem("响铃提醒");
            违章停车ToolStripMenuItem = new ToolStripMenuItem("违章停车");
            司机下车ToolStripMenuItem = new ToolStripMenuItem("司机下车");
            干扰过磅ToolStripMenuItem = new ToolStripMenuItem("干扰过磅");
            停车熄火ToolStripMenuItem = new ToolStripMenuItem("停车熄火");
            请到磅房ToolStripMenuItem = new ToolStripMenuItem("请到磅房");
            自制喊话ToolStripMenuItem = new ToolStripMenuItem("自制喊话");
            重新上磅ToolStripMenuItem = new ToolStripMenuItem("重新上磅");
            contextMenuStrip2 = new ContextMenuStrip(components);
            contextMenuStrip2.Items.AddRange(new ToolStripItem[] { 请上磅ToolStripMenuItem, 请下磅ToolStripMenuItem, 响铃提醒ToolStripMenuItem, 违章停车ToolStripMenuItem, 司机下车ToolStripMenuItem, 干扰过磅ToolStripMenuItem, 停车熄火ToolStripMenuItem, 请到磅房ToolStripMenuItem, 自制喊话ToolStripMenuItem, 重新上磅ToolStripMenuItem });
            colorDialog1 = new ColorDialog();
            toolTip1 = new ToolTip(components);
            toolTip2 = new ToolTip(components);
            toolTip3 = new ToolTip(components);
            toolTip4 = new ToolTip(components);
            toolTip5 = new ToolTip(components);
            toolTip6 = new ToolTip(components);
            toolTip7 = new ToolTip(components);

            ClientSize = new Size(816, 600);
            ContextMenuStrip = contextMenuStrip1;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "Ellanor123";

            // 事件
            FormClosing += Ellanor_FormClosing;
            button10.Click += button10_Click;
            button11.Click += button11_Click_1;
            button12.Click += button12_Click;
            button13.Click += button13_Click;
            button14.Click += button14_Click;
            button15.Click += button15_Click;
            button16.Click += button16_Click;
            button17.Click += button17_Click;
            button18.Click += button18_Click;
            button19.Click += button19_Click;
            button1.Click += button1_Click;
            button20.Click += button20_Click;
            button21.Click += button21_Click;
            button22.Click += button22_Click;
            button23.Click += button23_Click;
            button24.Click += button24_Click;
            button2.Click += button2_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            button4.KeyDown += button4_KeyDown;
            button4.KeyUp += button4_KeyUp;
            button5.Click += button5_Click;
            button5.KeyDown += button5_KeyDown;
            button6.Click += button6_Click;
            button6.MouseClick += button6_MouseClick;
            button7.Click += button7_Click;
            button8.Click += button8_Click;
            button9.Click += button9_Click_2;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            checkBox2.CheckedChanged += checkBox2_CheckedChanged;
            checkBox2.MouseHover += checkBox2_MouseHover;
            checkBox3.CheckedChanged += checkBox3_CheckedChanged;
            comboBox11.KeyDown += comboBox11_KeyDown;
            comboBox11.MouseClick += comboBox11_MouseClick;
            comboBox12.KeyDown += comboBox12_KeyDown;
            comboBox12.MouseClick += comboBox12_MouseClick;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            comboBox2.KeyDown += comboBox2_KeyDown;
            comboBox2.KeyUp += comboBox2_KeyUp;
            chehaoBox.MouseClick += comboBox2_MouseClick;
            comboBox2.MouseClick += comboBox2_MouseClick_1;
            comboBox2.SelectionChangeCommitted += comboBox2_SelectionChangeCommitted;
            comboBox2.TextChanged += comboBox2_TextChanged;
            comboBox3.KeyDown += comboBox3_KeyDown;
            comboBox3.MouseClick += comboBox3_MouseClick;
            comboBox3.SelectionChangeCommitted += comboBox3_SelectionChangeCommitted;
            comboBox3.TextChanged += comboBox3_TextChanged;
            comboBox4.KeyDown += comboBox4_KeyDown;
            comboBox4.MouseClick += comboBox4_MouseClick;
            comboBox4.SelectionChangeCommitted += comboBox4_SelectionChangeCommitted;
            comboBox4.TextChanged += comboBox4_TextChanged;
            comboBox5.KeyDown += comboBox5_KeyDown;
            comboBox5.MouseClick += comboBox5_MouseClick;
            comboBox5.TextChanged += comboBox5_TextChanged;
            comboBox6.KeyDown += comboBox6_KeyDown;
            comboBox6.MouseClick += comboBox6_MouseClick;
            comboBox7.KeyDown += comboBox7_KeyDown;
            comboBox8.KeyDown += comboBox8_KeyDown;
            comboBox9.KeyDown += comboBox9_KeyDown;
            comboBox9.TextChanged += comboBox9_TextChanged;
            label23.TextChanged += label23_TextChanged;
            label33.MouseHover += label33_MouseHover;
            label36.MouseHover += label36_MouseHover;
            Activated += maopizhong_Activated;
            FormClosed += maopizhong_FormClosed;
            KeyDown += maopizhong_KeyDown;
            Load += maopizhong_Load;
            pictureBox1.MouseHover += pictureBox1_MouseHover;
            pictureBox2.DoubleClick += pictureBox2_DoubleClick;
            pictureBox2.MouseHover += pictureBox2_MouseHover;
            textBox11.KeyDown += textBox11_KeyDown;
            textBox11.MouseClick += textBox11_MouseClick;
            textBox12.MouseClick += textBox12_MouseClick;
            textBox12.TextChanged += textBox12_TextChanged;
            textBox1.KeyDown += textBox1_KeyDown;
            textBox1.MouseClick += textBox1_MouseClick;
            textBox1.TextChanged += textBox1_TextChanged;
            textBox22.MouseHover += textBox22_MouseHover;
            textBox28.MouseHover += textBox28_MouseHover;
            textBox2.KeyDown += textBox2_KeyDown;
            textBox2.KeyUp += textBox2_KeyUp;
            textBox2.MouseClick += textBox2_MouseClick;
            textBox2.TextChanged += textBox2_TextChanged;
            textBox37.KeyDown += textBox37_KeyDown;
            textBox37.TextChanged += textBox37_TextChanged;
            textBox39.MouseClick += textBox39_MouseClick;
            textBox39.TextChanged += textBox39_TextChanged;
            textBox3.KeyDown += textBox3_KeyDown;
            textBox3.KeyUp += textBox3_KeyUp;
            textBox3.MouseDoubleClick += textBox3_MouseDoubleClick;
            textBox41.KeyPress += textBox41_KeyPress;
            textBox41.KeyUp += textBox41_KeyUp;
            textBox41.TextChanged += textBox41_TextChanged;
            textBox43.KeyDown += textBox43_KeyDown;
            textBox43.KeyUp += textBox43_KeyUp;
            textBox43.MouseClick += textBox43_MouseClick;
            textBox46.KeyDown += textBox46_KeyDown;
            textBox46.KeyPress += textBox46_KeyPress;
            textBox46.MouseClick += textBox46_MouseClick;
            textBox47.KeyDown += textBox47_KeyDown;
            textBox48.TextChanged += textBox48_TextChanged;
            textBox49.KeyDown += textBox49_KeyDown;
            textBox49.KeyUp += textBox49_KeyUp;
            textBox4.KeyDown += textBox4_KeyDown;
            textBox4.KeyUp += textBox4_KeyUp;
            textBox4.MouseClick += textBox4_MouseClick;
            textBox4.TextChanged += textBox4_TextChanged;
            textBox53.KeyPress += textBox53_KeyPress;
            textBox53.KeyUp += textBox53_KeyUp;
            textBox53.MouseClick += textBox53_MouseClick;
            textBox53.TextChanged += textBox53_TextChanged;
            textBox55.KeyPress += textBox55_KeyPress;
            textBox55.KeyUp += textBox55_KeyUp;
            textBox55.MouseClick += textBox55_MouseClick;
            textBox55.TextChanged += textBox55_TextChanged;
            textBox59.KeyDown += textBox59_KeyDown;
            textBox59.KeyPress += textBox59_KeyPress;
            textBox59.KeyUp += textBox59_KeyUp;
            textBox59.MouseClick += textBox59_MouseClick;
            textBox59.TextChanged += textBox59_TextChanged;
            textBox5.KeyUp += textBox5_KeyUp;
            textBox5.MouseClick += textBox5_MouseClick;
            textBox5.TextChanged += textBox5_TextChanged;
            textBox63.KeyDown += textBox63_KeyDown;
            textBox63.KeyPress += textBox63_KeyPress;
            textBox63.KeyUp += textBox63_KeyUp;
            textBox63.MouseClick += textBox63_MouseClick;
            textBox6.KeyDown += textBox6_KeyDown;
            textBox6.MouseClick += textBox6_MouseClick;
            textBox6.TextChanged += textBox6_TextChanged;
            textBox7.KeyUp += textBox7_KeyUp;
            textBox7.MouseClick += textBox7_MouseClick;
            textBox8.KeyPress += textBox8_KeyPress;
            textBox8.TextChanged += textBox8_TextChanged;
            textBox9.KeyDown += textBox9_KeyDown;
            textBox9.MouseClick += textBox9_MouseClick;
            textBox9.TextChanged += textBox9_TextChanged;
            toolStripMenuItem1.Click += toolStripMenuItem1_Click;
            toolStripMenuItem2.Click += toolStripMenuItem2_Click;
            toolStripMenuItem3.Click += toolStripMenuItem3_Click;
            toolStripMenuItem4.Click += toolStripMenuItem4_Click;
            toolStripMenuItem5.Click += toolStripMenuItem5_Click;
            停车熄火ToolStripMenuItem.Click += 停车熄火ToolStripMenuItem_Click;
            关闭窗口ToolStripMenuItem.Click += 关闭窗口ToolStripMenuItem_Click;
            司机下车ToolStripMenuItem.Click += 司机下车ToolStripMenuItem_Click;
            响铃提醒ToolStripMenuItem.Click += 响铃提醒ToolStripMenuItem_Click;
            字体颜色ToolStripMenuItem.Click += 字体颜色ToolStripMenuItem_Click;
            干扰过磅ToolStripMenuItem.Click += 干扰过磅ToolStripMenuItem_Click;
            清除内容ToolStripMenuItem.Click += 清除内容ToolStripMenuItem_Click;
            自制喊话ToolStripMenuItem.Click += 自制喊话ToolStripMenuItem_Click;
            请上磅ToolStripMenuItem.Click += 请上磅ToolStripMenuItem_Click;
            请下磅ToolStripMenuItem.Click += 请下磅ToolStripMenuItem_Click;
            请到磅房ToolStripMenuItem.Click += 请到磅房ToolStripMenuItem_Click;
            违章停车ToolStripMenuItem.Click += 违章停车ToolStripMenuItem_Click;
            重新上磅ToolStripMenuItem.Click += 重新上磅ToolStripMenuItem_Click;
        }
    }
}
