using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Daochutaozhang
    {
        private TabControl tabControl1;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker4;
        private CheckBox checkBox1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button22;
        private Button button23;
        private Button button28;
        private Button button29;
        private Label lab_count;
        private Label lab_shizhong;
        private Label lab_feiyong;
        private Label lab_daorucount;
        private Label lab_motiaotime;
        private Label lab_shoutiaotime;
        private Label lab_daochutime;
        private Label lab_daochuren;
        private Label label10;
        private Label label12;
        private Label label18;
        private Label label19;
        private Label label23;
        private Label label31;

        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            TabPage daochuye = new TabPage("导出套账");
            TabPage daoruye = new TabPage("导入套账");
            TabPage qitaye = new TabPage("其它");
            dateTimePicker1 = new DateTimePicker();
            dateTimePicker2 = new DateTimePicker();
            dateTimePicker3 = new DateTimePicker();
            dateTimePicker4 = new DateTimePicker();
            checkBox1 = new CheckBox();
            button2 = new Button();
            button3 = new Button();
            button4 = new Button();
            button5 = new Button();
            button22 = new Button();
            button23 = new Button();
            button28 = new Button();
            button29 = new Button();
            lab_count = new Label();
            lab_shizhong = new Label();
            lab_feiyong = new Label();
            lab_daorucount = new Label();
            lab_motiaotime = new Label();
            lab_shoutiaotime = new Label();
            lab_daochutime = new Label();
            lab_daochuren = new Label();
            label10 = new Label();
            label12 = new Label();
            label18 = new Label();
            label19 = new Label();
            label23 = new Label();
            label29 = new Label();
            label31 = new Label();
            label33 = new Label();
            label34 = new Label();
            progressBar1 = new ProgressBar();
            progressBar2 = new ProgressBar();
            textBox1 = new TextBox();
            SuspendLayout();
            // 
            // 导出: 时间范围 (日期 1/2, 时刻 3/4), 范围内的条数、实重、费用, 车辆档案数
            // 
            foreach (DateTimePicker p in new[] { dateTimePicker1, dateTimePicker2 })
            {
                p.Format = DateTimePickerFormat.Custom;
                p.CustomFormat = "yyyy-MM-dd";
            }
            foreach (DateTimePicker p in new[] { dateTimePicker3, dateTimePicker4 })
            {
                p.Format = DateTimePickerFormat.Custom;
                p.CustomFormat = "HH:mm:ss";
                p.ShowUpDown = true;
            }
            Fang(daochuye, new Label { Text = "起始时间" }, 20, 24, 70);
            Fang(daochuye, dateTimePicker1, 92, 20, 110);
            Fang(daochuye, dateTimePicker3, 206, 20, 90);
            Fang(daochuye, new Label { Text = "结束时间" }, 20, 58, 70);
            Fang(daochuye, dateTimePicker2, 92, 54, 110);
            Fang(daochuye, dateTimePicker4, 206, 54, 90);
            // button29/button28: Load 里按导出方式上色, 它们的单击处理不在源码中
            button29.Visible = false;
            button28.Visible = false;
            Fang(daochuye, button29, 320, 18, 80);
            Fang(daochuye, button28, 320, 52, 80);
            Fang(daochuye, label10, 92, 88, 160);
            Fang(daochuye, new Label { Text = "至" }, 254, 88, 20);
            Fang(daochuye, label18, 276, 88, 160);
            Fang(daochuye, new Label { Text = "过磅记录" }, 20, 118, 70);
            Fang(daochuye, lab_count, 92, 118, 120);
            Fang(daochuye, new Label { Text = "实重合计" }, 20, 144, 70);
            Fang(daochuye, lab_shizhong, 92, 144, 120);
            label12.Text = "费用合计";
            Fang(daochuye, label12, 20, 170, 70);
            Fang(daochuye, lab_feiyong, 92, 170, 120);
            Fang(daochuye, new Label { Text = "车辆档案" }, 20, 196, 70);
            Fang(daochuye, label31, 92, 196, 120);
            checkBox1.Text = "同时导出车辆档案";
            Fang(daochuye, checkBox1, 230, 194, 160);
            button3.Text = "导出套账";
            Fang(daochuye, button3, 20, 228, 120);
            // button23: 导出时与 button3 一同停用, 它的单击处理不在源码中
            button23.Visible = false;
            Fang(daochuye, button23, 150, 228, 120);
            progressBar1.Visible = false;
            Fang(daochuye, progressBar1, 20, 266, 440);
            Fang(daochuye, label29, 20, 294, 440);
            label19.ForeColor = Color.Blue;
            Fang(daochuye, label19, 20, 318, 440);
            button3.Click += new EventHandler(button3_Click);
            dateTimePicker1.ValueChanged += new EventHandler(dateTimePicker1_ValueChanged);
            dateTimePicker2.ValueChanged += new EventHandler(dateTimePicker1_ValueChanged);
            dateTimePicker3.ValueChanged += new EventHandler(dateTimePicker1_ValueChanged);
            dateTimePicker4.ValueChanged += new EventHandler(dateTimePicker1_ValueChanged);
            // 
            // 导入: 选择套账文件, 文件里的条数、首末条时间、导出时间与导出人
            // 
            textBox1.ReadOnly = true;
            Fang(daoruye, textBox1, 20, 20, 320);
            button4.Text = "选择套账文件";
            Fang(daoruye, button4, 346, 18, 110);
            label23.ForeColor = Color.Red;
            label23.Height = 40;
            Fang(daoruye, label23, 20, 50, 440);
            Fang(daoruye, new Label { Text = "记录条数" }, 20, 96, 70);
            Fang(daoruye, lab_daorucount, 92, 96, 200);
            Fang(daoruye, new Label { Text = "首条时间" }, 20, 122, 70);
            Fang(daoruye, lab_shoutiaotime, 92, 122, 200);
            Fang(daoruye, new Label { Text = "末条时间" }, 20, 148, 70);
            Fang(daoruye, lab_motiaotime, 92, 148, 200);
            Fang(daoruye, new Label { Text = "导出时间" }, 20, 174, 70);
            Fang(daoruye, lab_daochutime, 92, 174, 200);
            Fang(daoruye, new Label { Text = "导出人" }, 20, 200, 70);
            Fang(daoruye, lab_daochuren, 92, 200, 200);
            button5.Text = "导入数据";
            button5.Enabled = false;
            Fang(daoruye, button5, 20, 228, 120);
            // button22: 与 button5 一同随所选文件启用, 它的单击处理不在源码中
            button22.Visible = false;
            button22.Enabled = false;
            Fang(daoruye, button22, 150, 228, 120);
            progressBar2.Visible = false;
            Fang(daoruye, progressBar2, 20, 266, 440);
            Fang(daoruye, label33, 20, 294, 300);
            Fang(daoruye, label34, 330, 294, 130);
            button4.Click += new EventHandler(button4_Click);
            button5.Click += new EventHandler(button5_Click);
            // 
            // tabControl1: Load 按用户去掉页 (联网端与 crm 只留导出页, 查询点只留导入页); 第三页的内容不在源码中
            // 
            tabControl1.TabPages.AddRange(new TabPage[] { daochuye, daoruye, qitaye });
            tabControl1.Location = new Point(8, 8);
            tabControl1.Size = new Size(484, 380);
            button2.Text = "关闭";
            button2.Location = new Point(392, 394);
            button2.Width = 100;
            button2.Click += new EventHandler(button2_Click);
            // 
            // Daochutaozhang
            // 
            ClientSize = new Size(500, 428);
            Controls.Add(tabControl1);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "Daochutaozhang";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "导出/导入套账";
            Load += new EventHandler(Dochutaozhang_Load);
            ResumeLayout(false);
        }
    }
}
