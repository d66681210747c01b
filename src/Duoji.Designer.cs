using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 多机联网 (远程服务器) 设置: 本机在远程服务器上的名称、服务器登录、上传方式和远程图片服务器
    /// </summary>
    public partial class Duoji : ImeForm
    {
        // 上传配置时的进度
        private int chuanjindu;
        // 测试连接时读到的地区
        private string[] diquzu = new string[100];
        // F10/F11/F12 按下的次数
        private int xxxx;

        public Duoji()
        {
            InitializeComponent();
            Form2main m = Form1denglu.main;
            textBox12.Text = m.fuwuqi;
            textBox13.Text = m.fuwiqiip;
            textBox16.Text = m.fuwumima;
            textBox17.Text = m.bangdanlujing;
            textBox36.Text = m.diqu;
            textBox37.Text = m.gongsi;
            textBox38.Text = m.quhao;
            checkBox1.Checked = m.qiyongyuancheng == "1";
            radioButton1.Checked = m.shangchuanmoshi == "0";
            radioButton2.Checked = !radioButton1.Checked;
            checkBox4.Checked = m.koujianei == "11";
            checkBox5.Checked = m.liushuiysxiao == "11";
            checkBox6.Checked = m.liushuiysxiao == "22";
            checkBox2.Checked = !checkBox5.Checked && !checkBox6.Checked;
            textBox24.Text = m.zongtiaoshu.ToString();
            textBox25.Text = m.tupianweishi;
            textBox23.Text = m.shujukudaoqi;
            // 本机的流水号和图片服务器账号在本地的 gongsiliebiao
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(m.SQL, "select top 1 liushuihao,ftpServerIP,ftpUser,ftpPassword,ftpwwwcom from gongsiliebiao");
                if (dt.Rows.Count > 0)
                {
                    textBox19.Text = dt.Rows[0]["liushuihao"].ToString();
                    textBox22.Text = dt.Rows[0]["ftpServerIP"].ToString();
                    textBox20.Text = dt.Rows[0]["ftpUser"].ToString();
                    textBox21.Text = dt.Rows[0]["ftpPassword"].ToString();
                    textBox26.Text = dt.Rows[0]["ftpwwwcom"].ToString();
                }
            }
            catch
            {
            }
        }

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 关闭窗口ToolStripMenuItem;
        private ToolTip toolTip1;
        private GroupBox groupBox1, groupBox2, groupBox3, groupBox4, groupBox5, groupBox6;
        private TextBox textBox12, textBox13, textBox16, textBox17, textBox18, textBox19, textBox20, textBox21, textBox22,
            textBox23, textBox24, textBox25, textBox26, textBox36, textBox37, textBox38;
        private CheckBox checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6;
        private RadioButton radioButton1, radioButton2;
        private Label label6, label10, label13, label14, label15, label23, label24, label25, label30, label86;
        private Button button2, button13, button14, button15, button16, button19;
        private TreeView treeView1;
        private ProgressBar progressBar1;

        // 标签和它后面的输入框放在 parent 的第 hang 行
        private Label Hang(Control parent, int hang, string wenzi, Control kuang)
        {
            Label label = new Label { Text = wenzi, Location = new Point(12, 26 + hang * 30), Size = new Size(96, 22), TextAlign = ContentAlignment.MiddleRight };
            kuang.Location = new Point(112, 24 + hang * 30);
            kuang.Width = 190;
            parent.Controls.Add(label);
            parent.Controls.Add(kuang);
            return label;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolStrip1 = new ToolStrip();
            toolStripButton1 = new ToolStripButton("保存设置");
            contextMenuStrip1 = new ContextMenuStrip(components);
            关闭窗口ToolStripMenuItem = new ToolStripMenuItem("关闭窗口");
            toolTip1 = new ToolTip(components);
            textBox12 = new TextBox(); textBox13 = new TextBox(); textBox16 = new TextBox(); textBox17 = new TextBox();
            textBox18 = new TextBox(); textBox19 = new TextBox(); textBox20 = new TextBox(); textBox21 = new TextBox();
            textBox22 = new TextBox(); textBox23 = new TextBox(); textBox24 = new TextBox(); textBox25 = new TextBox();
            textBox26 = new TextBox(); textBox36 = new TextBox(); textBox37 = new TextBox(); textBox38 = new TextBox();
            groupBox1 = new GroupBox { Text = "本机在远程服务器上的名称", Location = new Point(12, 40), Size = new Size(320, 130) };
            groupBox3 = new GroupBox { Text = "远程服务器", Location = new Point(12, 176), Size = new Size(320, 250) };
            groupBox4 = new GroupBox { Text = "上传", Location = new Point(344, 40), Size = new Size(320, 130) };
            groupBox5 = new GroupBox { Text = "远程图片服务器", Location = new Point(344, 176), Size = new Size(320, 176) };
            groupBox6 = new GroupBox { Text = "服务器限额", Location = new Point(344, 358), Size = new Size(320, 130) };
            groupBox2 = new GroupBox { Text = "流水号", Location = new Point(12, 432), Size = new Size(320, 90), Visible = false };

            Hang(groupBox1, 0, "公司简称", textBox37);
            Hang(groupBox1, 1, "地区(分组)", textBox36);
            Hang(groupBox1, 2, "编码", textBox38);
            textBox37.MouseHover += new EventHandler(textBox37_MouseHover);
            textBox36.MouseHover += new EventHandler(textBox36_MouseHover);
            textBox38.MouseHover += new EventHandler(textBox38_MouseHover);

            checkBox1 = new CheckBox { Text = "启用远程联网", Location = new Point(12, 22), AutoSize = true };
            groupBox3.Controls.Add(checkBox1);
            Hang(groupBox3, 1, "数据库名", textBox12);
            textBox12.TextChanged += new EventHandler(textBox12_TextChanged);
            checkBox3 = new CheckBox { Text = "使用自己的服务器", Location = new Point(12, 82), AutoSize = true };
            checkBox3.CheckedChanged += new EventHandler(checkBox3_CheckedChanged);
            groupBox3.Controls.Add(checkBox3);
            label10 = Hang(groupBox3, 3, "服务器地址", textBox13);
            label13 = Hang(groupBox3, 4, "登录名", textBox17);
            label6 = Hang(groupBox3, 5, "密码", textBox16);
            textBox16.PasswordChar = '*';
            foreach (Control c in new Control[] { label10, textBox13, label13, textBox17, label6, textBox16 })
            {
                c.Visible = false;
            }
            button13 = new Button { Text = "测试连接", Location = new Point(112, 206), Size = new Size(90, 30) };
            button13.Click += new EventHandler(button13_Click);
            button14 = new Button { Text = "初始化数据库", Location = new Point(208, 206), Size = new Size(100, 30), Visible = false };
            button14.Click += new EventHandler(button14_Click);
            label86 = new Label { Text = "帮助", Location = new Point(12, 212), AutoSize = true, ForeColor = Color.Blue, Cursor = Cursors.Hand };
            label86.Click += new EventHandler(label86_Click);
            groupBox3.Controls.AddRange(new Control[] { button13, button14, label86 });

            radioButton1 = new RadioButton { Text = "过磅后立即上传", Location = new Point(12, 22), AutoSize = true };
            radioButton2 = new RadioButton { Text = "不立即上传", Location = new Point(160, 22), AutoSize = true };
            checkBox2 = new CheckBox { Text = "联网方式 0", Location = new Point(12, 56), AutoSize = true };
            checkBox5 = new CheckBox { Text = "联网方式 11", Location = new Point(12, 84), AutoSize = true };
            checkBox6 = new CheckBox { Text = "联网方式 22", Location = new Point(160, 84), AutoSize = true };
            groupBox4.Controls.AddRange(new Control[] { radioButton1, radioButton2, checkBox2, checkBox5, checkBox6 });

            checkBox4 = new CheckBox { Text = "启用远程图片", Location = new Point(12, 22), AutoSize = true };
            groupBox5.Controls.Add(checkBox4);
            Hang(groupBox5, 1, "服务器地址", textBox22);
            Hang(groupBox5, 2, "用户", textBox20);
            Hang(groupBox5, 3, "密码", textBox21);
            Hang(groupBox5, 4, "网址", textBox26);

            label23 = Hang(groupBox6, 0, "起始日期", textBox23);
            label24 = Hang(groupBox6, 1, "总条数", textBox24);
            label25 = Hang(groupBox6, 2, "截止日期", textBox25);
            button19 = new Button { Text = "确定", Location = new Point(230, 96), Size = new Size(72, 28), Visible = false };
            groupBox6.Controls.Add(button19);
            foreach (Control c in new Control[] { label23, label24, label25, textBox23, textBox24, textBox25 })
            {
                c.Visible = false;
            }
            foreach (TextBox t in new[] { textBox23, textBox24, textBox25 })
            {
                t.ReadOnly = true;
            }

            label14 = Hang(groupBox2, 0, "服务器流水号", textBox18);
            label15 = Hang(groupBox2, 1, "本机流水号", textBox19);
            label30 = new Label { Location = new Point(12, 440), AutoSize = true };

            button2 = new Button { Text = "button2", Location = new Point(344, 494), Size = new Size(72, 28), Visible = false };
            button15 = new Button { Text = "button15", Location = new Point(424, 494), Size = new Size(72, 28), Visible = false };
            button16 = new Button { Text = "button16", Location = new Point(504, 494), Size = new Size(72, 28), Visible = false };
            treeView1 = new TreeView { Location = new Point(676, 48), Size = new Size(180, 470), Visible = false };
            progressBar1 = new ProgressBar { Location = new Point(12, 530), Size = new Size(844, 20), Visible = false };

            toolStrip1.Items.Add(toolStripButton1);
            toolStripButton1.Click += new EventHandler(toolStripButton1_Click);
            contextMenuStrip1.Items.Add(关闭窗口ToolStripMenuItem);
            关闭窗口ToolStripMenuItem.Click += new EventHandler(关闭窗口ToolStripMenuItem_Click);

            Controls.AddRange(new Control[] { groupBox1, groupBox2, groupBox3, groupBox4, groupBox5, groupBox6, label30, button2, button15, button16, treeView1, progressBar1, toolStrip1 });
            ClientSize = new Size(870, 560);
            ContextMenuStrip = contextMenuStrip1;
            Font = new Font("宋体", 10.5F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Duoji";
            StartPosition = FormStartPosition.CenterParent;
            Text = "多机联网设置";
            KeyDown += new KeyEventHandler(Duoji_KeyDown);
        }
    }
}
