/*
 * The login window reads server, user and password from a text file beside the program, connects,
 * and creates db1 and its tables when they are absent. It then lists the operators from the pass
 * table. A successful login checks the password hash, logs the login, builds the shared static
 * main form and hides this window until main closes. Saving the connection settings rewrites the
 * file and reconnects.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 登录窗体
    /// </summary>
    public partial class Form1denglu : ImeForm
    {
        /// <summary>
        /// Null until denglu succeeds; other forms such as Fenggeshezhi read their settings through
        /// it.
        /// </summary>
        public static Form2main main;
        // 数据库连接的设置文件 (程序目录下): 服务器、用户名、密码各占一行
        internal static string shezhiwenjian = Path.Combine(Application.StartupPath, "shujuku.txt");
        /// <summary>
        /// These defaults apply only when the settings file does not exist.
        /// </summary>
        internal string fuwuqi = "127.0.0.1";
        internal string yonghu = "sa";
        internal string mima = "";

        private ComboBox comboBox1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private Button button1;
        private Button button2;
        private Button button3;
        private Label label5;

        public Form1denglu()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            comboBox1 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            textBox1 = new TextBox { PasswordChar = '*' };
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            textBox4 = new TextBox { PasswordChar = '*' };
            button1 = new Button { Text = "登录" };
            button2 = new Button { Text = "退出" };
            button3 = new Button { Text = "保存并连接" };
            label5 = new Label { AutoSize = false };
            GroupBox groupBox1 = new GroupBox { Text = "数据库设置", Left = 20, Top = 110, Width = 340, Height = 150 };
            string[] biaoti = { "操作员", "密码", "服务器", "用户名", "密码" };
            Control[] kongjian = { comboBox1, textBox1, textBox2, textBox3, textBox4 };
            for (int i = 0; i < kongjian.Length; i++)
            {
                Control rongqi = i < 2 ? (Control)this : groupBox1;
                int y = i < 2 ? 20 + i * 35 : 25 + (i - 2) * 32;
                rongqi.Controls.Add(new Label { Text = biaoti[i], Left = 15, Top = y + 3, Width = 60 });
                kongjian[i].SetBounds(85, y, 160, 24);
                rongqi.Controls.Add(kongjian[i]);
            }
            button1.SetBounds(260, 18, 90, 28);
            button2.SetBounds(260, 53, 90, 28);
            button3.SetBounds(85, 117, 160, 26);
            label5.SetBounds(20, 265, 340, 40);
            groupBox1.Controls.Add(button3);
            Controls.AddRange(new Control[] { button1, button2, groupBox1, label5 });
            button1.Click += button1_Click;
            button2.Click += button2_Click;
            button3.Click += button3_Click;
            AcceptButton = button1;
            ClientSize = new System.Drawing.Size(380, 310);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "Form1denglu";
            Text = "地磅称重系统 登录";
            Load += Form1denglu_Load;
        }

        private void Form1denglu_Load(object sender, EventArgs e)
        {
            if (File.Exists(shezhiwenjian))
            {
                string[] hang = File.ReadAllLines(shezhiwenjian);
                // A file with fewer lines leaves the missing values empty rather than using the
                // defaults.
                fuwuqi = hang.Length > 0 ? hang[0] : "";
                yonghu = hang.Length > 1 ? hang[1] : "";
                mima = hang.Length > 2 ? hang[2] : "";
            }
            textBox2.Text = fuwuqi;
            textBox3.Text = yonghu;
            textBox4.Text = mima;
            lianjieshujuku();
        }

        internal string SQL
        {
            get { return "Data Source=" + fuwuqi + ";Initial Catalog=db1;User Id=" + yonghu + ";Password=" + mima; }
        }

        /// <summary>
        /// 连接数据库: 缺少 db1 或它的表时建立 (新表写入初始数据), 再列出 pass 表的操作员
        /// </summary>
        internal void lianjie()
        {
            shujukuDAL dal = new shujukuDAL();
            // The database has to exist before the table check, because SQL names Initial Catalog
            // db1.
            if (!dal.Judgedb1(fuwuqi, yonghu, mima))
            {
                dal.creatDatabase(fuwuqi, yonghu, mima);
            }
            if (!dal.wanzhengyanzheng(SQL))
            {
                dal.CreatTable(SQL);
                // Seed data is written only right after the tables are created, so existing data
                // is never re-seeded.
                dal.chuangjian1048(SQL, "");
                dal.kahaotiaomaziduan(SQL);
            }
            comboBox1.Items.Clear();
            foreach (DataRow r in AccessHelper.ExecuteDataTable(SQL, "select name from pass order by ID").Rows)
            {
                comboBox1.Items.Add(r[0].ToString());
            }
            // An empty pass table leaves no selection, so login is tried with an empty name.
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
        }

        private void lianjieshujuku()
        {
            try
            {
                // Failures are caught here and shown in label5, so loading the form never throws.
                lianjie();
                label5.Text = "已连接数据库 " + fuwuqi;
            }
            catch (Exception ex)
            {
                label5.Text = "连接数据库失败：" + ex.Message;
            }
        }

        /// <summary>
        /// 核对操作员的密码; 正确时记下登录, 建立主窗体 (Form1denglu.main) 并读取设置
        /// </summary>
        internal bool denglu(string name, string mimawen)
        {
            DataTable dt = Form2main.Chaxun(SQL, "select pass from pass where name=@p0", name);
            // An unknown operator and a wrong password both return false, so the caller shows the
            // same message for either case.
            if (dt.Rows.Count == 0 || !Md5DAL.Judge(Md5DAL.GetMd516(mimawen), dt.Rows[0][0].ToString()))
            {
                return false;
            }
            // The login is recorded before the main form is built, so it stays recorded even if
            // jiazai then fails.
            Form2main.Zhixing(SQL, "insert into denglurizhi(name,dengluriqi) values(@p0,getdate())", name);
            main = new Form2main();
            // SQL and name must be set before jiazai, which loads the settings through them.
            main.SQL = SQL;
            main.name = name;
            main.jiazai();
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!denglu(comboBox1.Text, textBox1.Text))
                {
                    MessageBox.Show("密码错误，请重新输入！", "登录失败");
                    textBox1.SelectAll();
                    textBox1.Focus();
                    return;
                }
                Hide();
                // Closing main also closes this hidden login form.
                main.FormClosed += (s, a) => Close();
                main.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "登录失败");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            fuwuqi = textBox2.Text.Trim();
            yonghu = textBox3.Text.Trim();
            // The password is kept untrimmed, unlike the server and user name.
            mima = textBox4.Text;
            // The file is saved before connecting, so settings that fail to connect are still
            // kept.
            File.WriteAllLines(shezhiwenjian, new[] { fuwuqi, yonghu, mima });
            lianjieshujuku();
        }
    }
}
