using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Banbenshengji
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private TextBox textBox1;
        private Button button2;
        private Button button4;
        private ProgressBar progressBar1;

        // 升级的来源: 含 "mdb" 时为直接换进来的旧数据库文件, 打开即升级; yucunteshu 为 "777" 时只找回误删的预存皮重
        private string laiyuan;
        private string yucunteshu;
        // 新数据库 (Load 里设为 data\db1.mdb) 与从旧数据库读到的版本号
        private string mainSQL;
        private double banbenhao;

        // 旧数据库: textBox1 里的文件
        private string strDSN1
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + textBox1.Text + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD"; }
        }

        private string liushuiguize
        {
            get { return Form1denglu.main.liushuiguize; }
        }

        public Banbenshengji(string laiyuan, string yucunteshu)
        {
            this.laiyuan = laiyuan;
            this.yucunteshu = yucunteshu;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox4 = new CheckBox();
            checkBox5 = new CheckBox();
            checkBox6 = new CheckBox();
            checkBox7 = new CheckBox();
            checkBox8 = new CheckBox();
            textBox1 = new TextBox();
            button2 = new Button();
            button4 = new Button();
            progressBar1 = new ProgressBar();
            SuspendLayout();
            // 
            // 选项 checkBox1-8 与说明 label1-4: Load 按模式设它们, 它们的文字与选项的作用不在源码中
            // 
            foreach (Control c in new Control[] { label3, label4, checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7, checkBox8 })
            {
                c.Visible = false;
                Fang(this, c, 20, 112, 440);
            }
            Fang(this, new Label { Text = "旧数据库" }, 20, 20, 64);
            Fang(this, textBox1, 86, 16, 270);
            button2.Text = "选择数据库";
            Fang(this, button2, 362, 14, 100);
            button4.Text = "确定";
            Fang(this, button4, 362, 48, 100);
            Fang(this, progressBar1, 20, 84, 442);
            Fang(this, label1, 20, 112, 442);
            Fang(this, label2, 20, 136, 442);
            button2.Click += new EventHandler(button2_Click);
            button4.Click += new EventHandler(button4_Click);
            // 
            // Banbenshengji
            // 
            ClientSize = new Size(482, 168);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "Banbenshengji";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "版本升级";
            Activated += new EventHandler(Banbenshengji_Activated);
            Load += new EventHandler(Banbenshengji_Load);
            ResumeLayout(false);
        }

        /// <summary>
        /// 换进来的旧数据库 (laiyuan) 直接升级: 把它的过磅记录合并进新数据库
        /// </summary>
        private void zhixing()
        {
            button4_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 选择要合并的旧数据库文件
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog xuan = new OpenFileDialog();
            xuan.Filter = "数据库文件|*.mdb";
            if (xuan.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = xuan.FileName;
            }
        }
    }
}
