/*
 * Builds the main window and holds the program-wide settings and shared database helpers that the
 * weighing forms use. The constructor builds a menu whose 窗口 entries come from chuangtiliebiao,
 * plus a grid of today's records. jiazai copies settings rows into same-named fields by
 * reflection, then derives the LED port lists, the remote connection string, the picture folder,
 * the name lists and the plate autocomplete. The other members count and list chengzhong records,
 * test and use the remote server, and run parameterized SQL Server queries through Chaxun and
 * Zhixing. Parameters are named @p0, @p1 and so on in argument order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class Form2main : ImeForm
    {
        // 启动时的屏幕尺寸
        public static int kuan = SystemInformation.VirtualScreen.Width;
        /// <summary>
        /// Read once when the class initializes; a later change of screen is not reflected.
        /// </summary>
        public static int gao = SystemInformation.VirtualScreen.Height;
        /// <summary>
        /// These are static, so tianziduan never fills them from the settings tables.
        /// </summary>
        public static string ftpServerIP = "";
        public static string ftpUser = "";
        public static string ftpPassword = "";

        // 主界面菜单打开的窗体: 每个窗体一行 (菜单文字, 建立窗体)
        static readonly (string wenzi, Func<Form> jianli)[] chuangtiliebiao =
        {
            ("毛重过磅 (WeighingForm)", () => new WeighingForm(Form1denglu.main.name, "mz", Form1denglu.main.chengzhongse("mz"), Form1denglu.main.chengzhongse("pz"), Form1denglu.main.bangdangeshi, Form1denglu.main.xianzhishijian, Form1denglu.main.qichushijian, Form1denglu.main.zidongbaocun, Form1denglu.main.beijingshezhi, "")),
            ("皮重过磅 (WeighingForm)", () => new WeighingForm(Form1denglu.main.name, "pz", Form1denglu.main.chengzhongse("mz"), Form1denglu.main.chengzhongse("pz"), Form1denglu.main.bangdangeshi, Form1denglu.main.xianzhishijian, Form1denglu.main.qichushijian, Form1denglu.main.zidongbaocun, Form1denglu.main.beijingshezhi, "")),
            ("毛重过磅 (Ellanor)", () => new Ellanor(Form1denglu.main.name, "mz", Form1denglu.main.chengzhongse("mz"), Form1denglu.main.chengzhongse("pz"), Form1denglu.main.bangdangeshi, Form1denglu.main.xianzhishijian, Form1denglu.main.qichushijian, Form1denglu.main.zidongbaocun, Form1denglu.main.beijingshezhi, "")),
            ("皮重过磅 (Ellanor)", () => new Ellanor(Form1denglu.main.name, "pz", Form1denglu.main.chengzhongse("mz"), Form1denglu.main.chengzhongse("pz"), Form1denglu.main.bangdangeshi, Form1denglu.main.xianzhishijian, Form1denglu.main.qichushijian, Form1denglu.main.zidongbaocun, Form1denglu.main.beijingshezhi, "")),
            ("毛重过磅 (Ellanor123)", () => new Ellanor123(Form1denglu.main.name, "mz", Form1denglu.main.chengzhongse("mz"), Form1denglu.main.chengzhongse("pz"), Form1denglu.main.bangdangeshi, Form1denglu.main.xianzhishijian, Form1denglu.main.qichushijian, Form1denglu.main.zidongbaocun, Form1denglu.main.beijingshezhi, "")),
            ("皮重过磅 (Ellanor123)", () => new Ellanor123(Form1denglu.main.name, "pz", Form1denglu.main.chengzhongse("mz"), Form1denglu.main.chengzhongse("pz"), Form1denglu.main.bangdangeshi, Form1denglu.main.xianzhishijian, Form1denglu.main.qichushijian, Form1denglu.main.zidongbaocun, Form1denglu.main.beijingshezhi, "")),
            ("毛重过磅 (AAzhongji)", () => new AAzhongji(Form1denglu.main.name, "mz", Form1denglu.main.chengzhongse("mz"), Form1denglu.main.chengzhongse("pz"), Form1denglu.main.bangdangeshi, Form1denglu.main.xianzhishijian, Form1denglu.main.qichushijian, Form1denglu.main.zidongbaocun, Form1denglu.main.beijingshezhi, Form1denglu.main.morenbangdan, "")),
            ("皮重过磅 (AAzhongji)", () => new AAzhongji(Form1denglu.main.name, "pz", Form1denglu.main.chengzhongse("mz"), Form1denglu.main.chengzhongse("pz"), Form1denglu.main.bangdangeshi, Form1denglu.main.xianzhishijian, Form1denglu.main.qichushijian, Form1denglu.main.zidongbaocun, Form1denglu.main.beijingshezhi, Form1denglu.main.morenbangdan, "")),
            ("当日记录", () => new Jingzhong("qiye")),
            ("手工录单", () => new Shougongludan()),
            ("粮食手工录单", () => new AAliangshishougong()),
            ("假磅单", () => new Jiabangdan(Form1denglu.main.dataGridView1.CurrentRow?.Cells[0].Value?.ToString() ?? "")),
            ("记录删除", () => { var f = new shanchujilu(); f.Load += (s, e) => f.runshanchu(); return f; }),
            ("合同客户管理", () => Form1denglu.main.yu = new Yucunkuan()),
            ("智能报表", () => new Baobiaozhineng()),
            ("导出导入套账", () => new Daochutaozhang()),
            ("多机联网设置", () => new Duoji()),
            ("版本升级", () => new Banbenshengji("", "")),
        };

        /// <summary>
        /// 过磅窗体的底色: "mz" 取 Color 表的 maozhongR/G/B, "pz" 取 pizhongR/G/B; 未设时为窗体的默认底色
        /// </summary>
        internal System.Drawing.Color chengzhongse(string maopi)
        {
            string[] rgb = maopi == "mz" ? new[] { maozhongR, maozhongG, maozhongB } : new[] { pizhongR, pizhongG, pizhongB };
            int r, g, b;
            // All three values must parse, or the system control colour is used. FromArgb needs
            // each value in 0-255.
            if (int.TryParse(rgb[0], out r) && int.TryParse(rgb[1], out g) && int.TryParse(rgb[2], out b))
            {
                return System.Drawing.Color.FromArgb(r, g, b);
            }
            return System.Drawing.SystemColors.Control;
        }

        private MenuStrip menuStrip1;
        private ToolStripMenuItem xitongMenu;
        private ToolStripMenuItem chuangtiMenu;
        private DataGridView dataGridView1;
        private Label label1;
        // 上网检测的结果: 空为能连上远程服务器
        private string shangwangxinxi = "";

        public Form2main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each menu entry calls its own factory, so every click creates a new form and shows it
        /// modally, owned by this window. The menu is added last so it docks first at the top, then
        /// the label, and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            menuStrip1 = new MenuStrip();
            xitongMenu = new ToolStripMenuItem("系统");
            chuangtiMenu = new ToolStripMenuItem("窗口");
            dataGridView1 = new DataGridView();
            label1 = new Label();
            xitongMenu.DropDownItems.Add("刷新", null, (s, e) => data());
            xitongMenu.DropDownItems.Add("退出", null, (s, e) => Close());
            foreach (var x in chuangtiliebiao)
            {
                var jianli = x.jianli;
                chuangtiMenu.DropDownItems.Add(x.wenzi, null, (s, e) => jianli().ShowDialog(this));
            }
            chuangtiMenu.Visible = chuangtiliebiao.Length > 0;
            menuStrip1.Items.AddRange(new ToolStripItem[] { xitongMenu, chuangtiMenu });
            label1.Dock = DockStyle.Top;
            label1.Height = 24;
            label1.Text = "当日记录";
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            ClientSize = new System.Drawing.Size(1000, 600);
            Controls.Add(dataGridView1);
            Controls.Add(label1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            Name = "Form2main";
            Text = "地磅称重系统";
            Load += Form2main_Load;
        }

        private void Form2main_Load(object sender, EventArgs e)
        {
            // The title uses gongsiname and name as they stand when the form loads, and then
            // today's grid is loaded.
            Text = gongsiname + " 地磅称重系统  操作员：" + name;
            data();
        }

        /// <summary>
        /// 窗体载入时读取设置: 与 qita、Gongsi、jinchuhuo、Color、zhineng 及登录者的 pass 行列名相同的字段
        /// (同名的列以后读的表为准), 再准备运行时状态
        /// </summary>
        internal void jiazai()
        {
            foreach (string biao in new[] { "qita", "Gongsi", "jinchuhuo", "Color", "zhineng" })
            {
                // Only the first row of each table is read. A column name shared by several tables
                // ends up with the value from the last table read.
                tianziduan(Chaxun(SQL, "select top 1 * from [" + biao + "]"));
            }
            // The logged-in user's pass row is applied last, so its columns override any
            // same-named setting.
            DataTable yonghu = Chaxun(SQL, "select top 1 * from pass where name=@p0", name);
            tianziduan(yonghu);
            // 有收费权 (pass.shoufei) 的操作员才看得到单价、金额
            wuquanbuxian = yonghu.Rows.Count > 0 && yonghu.Rows[0]["shoufei"].ToString() == "1";
            strDSNbendi = SQL;
            // LED 主机(主、副)的设置: jinchuhuo.guigenamenei / guigenamexiao 以 ^ 分隔, 各窗体见其含 ^ 才送 LED
            string[] led1 = guigenamenei.Split('^'), led2 = guigenamexiao.Split('^');
            // Copies only as many parts as the array holds. Extra parts are dropped, and slots
            // without a part keep their earlier values.
            Array.Copy(led1, Ledneirong1, Math.Min(led1.Length, Ledneirong1.Length));
            Array.Copy(led2, Ledneirong2, Math.Min(led2.Length, Ledneirong2.Length));
            FuwuqiSql = "server=" + fuwiqiip + ";uid=" + bangdanlujing + ";pwd=" + fuwumima + ";database=" + fuwuqi;
            try
            {
                // If the server check throws, lianwangkehuduan keeps its previous value.
                lianwangkehuduan = !new shujukuDAL().shifoufuwuqi(SQL);
            }
            catch
            {
            }
            bangdantujing = Application.StartupPath;
            // Path.Combine puts a relative tupianlujing under the program folder. An absolute
            // tupianlujing replaces the program folder.
            tupianduanfile = Path.Combine(Application.StartupPath, tupianlujing);
            // Name lists are built first. Then the current province is set before the tare
            // (wancheng 2) and gross (wancheng 0) plate lists, which filter by it.
            zhixingshuzu();
            dangqianshengfen = chehaoshengfen;
            tianpizh(dangqianshengfen);
            tianmaozh();
        }

        // 一行设置填入同名字段; 数字字段由文字列转换, 空值不填
        private void tianziduan(DataTable dt)
        {
            // With no row, no field changes.
            if (dt.Rows.Count == 0)
            {
                return;
            }
            foreach (DataColumn lie in dt.Columns)
            {
                // Only public fields match the column names. A column with no such field, a static
                // field or a database null is skipped.
                FieldInfo f = GetType().GetField(lie.ColumnName);
                object zhi = dt.Rows[0][lie];
                if (f == null || f.IsStatic || zhi is DBNull)
                {
                    continue;
                }
                if (f.FieldType == typeof(string))
                {
                    // String fields take the value's text, so a numeric column holding 5 gives
                    // "5".
                    f.SetValue(this, zhi.ToString());
                }
                else if (zhi.ToString().Trim().Length > 0 && (f.FieldType == typeof(int) || f.FieldType == typeof(double) || f.FieldType == typeof(DateTime)))
                {
                    f.SetValue(this, Convert.ChangeType(zhi, f.FieldType));
                }
            }
        }

        /// <summary>
        /// 当日记录的条件 (chengzhong.riqi 在今天之内)
        /// </summary>
        public string dangriziduan
        {
            get
            {
                string jintian = DateTime.Now.ToString("yyyy-MM-dd");
                // Spans the current day from 00:00:00 to 23:59:59 as text in yyyy-MM-dd form,
                // compared by the database.
                return "riqi between '" + jintian + " 00:00:00' and '" + jintian + " 23:59:59'";
            }
        }

        /// <summary>
        /// 重新载入主窗体的当日记录
        /// </summary>
        public void data()
        {
            // With kgdun other than "kg", weights are divided by 1000 in SQL. The aliases keep the
            // same column names, so the headers below still line up.
            string zhong = kgdun == "kg" ? "maozhong,pizhong,jingzhong" : "maozhong/1000 as maozhong,pizhong/1000 as pizhong,jingzhong/1000 as jingzhong";
            // Records with wancheng '4' are left out, and the newest come first.
            dataGridView1.DataSource = Chaxun(SQL, "select liushuihao," + "chehao,pinming,danwei," + zhong + ",riqi from chengzhong where " + dangriziduan + " and wancheng<>'4' order by riqi desc");
            string[] biaoti = { "流水号", chehaoname, pinmingname, danweiname, maozhongname, pizhongname, jingzhongname, "日期" };
            for (int i = 0; i < biaoti.Length; i++)
            {
                // Headers follow the select order. Configured names lose surrounding spaces and
                // colons, so "车号:" shows as "车号".
                dataGridView1.Columns[i].HeaderText = biaoti[i].Trim().Replace(":", "");
            }
            // Since AllowUserToAddRows is false, Rows.Count equals the number of records.
            label1.Text = "当日记录：" + dataGridView1.Rows.Count + " 条";
        }

        /// <summary>
        /// 当前值班的流水: 登录者最近一次登录记录 (denglurizhi) 的编号
        /// </summary>
        public string getzhibanliushui()
        {
            DataTable dt = Chaxun(SQL, "select top 1 ID from denglurizhi where name=@p0 order by ID desc", name);
            // The highest ID wins. "0" is returned when the user has no login record.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "0";
        }

        /// <summary>
        /// 称重记录的总条数
        /// </summary>
        public int getshuliang()
        {
            return Convert.ToInt32(AccessHelper.ExecuteScalar(SQL, "select count(*) from chengzhong"));
        }

        /// <summary>
        /// 待称毛重的车辆数 (已存皮重, wancheng='2')
        /// </summary>
        public int daibangmaozhong()
        {
            return Convert.ToInt32(AccessHelper.ExecuteScalar(SQL, "select count(*) from chengzhong where wancheng='2'"));
        }

        /// <summary>
        /// 待称皮重的车辆数 (已存毛重, wancheng='0')
        /// </summary>
        public int daibangpizhong()
        {
            return Convert.ToInt32(AccessHelper.ExecuteScalar(SQL, "select count(*) from chengzhong where wancheng='0'"));
        }

        /// <summary>
        /// 车牌省份为 shengfen 的已存皮重车辆, 车号去掉省份后填入 pizhs
        /// </summary>
        public void tianpizh(string shengfen)
        {
            // wancheng "2" selects the vehicles whose tare is stored.
            tianchehao(pizhs, "2", shengfen);
        }

        /// <summary>
        /// 当前省份的已存毛重车辆填入 maozhs
        /// </summary>
        public void tianmaozh()
        {
            tianchehao(maozhs, "0", dangqianshengfen);
        }

        private void tianchehao(AutoCompleteStringCollection liebiao, string wancheng, string shengfen)
        {
            liebiao.Clear();
            foreach (DataRow r in Chaxun(SQL, "select chehao from chengzhong where wancheng=@p0", wancheng).Rows)
            {
                string chehao = r[0].ToString().Trim();
                if (chehao.StartsWith(shengfen))
                {
                    // Plates are trimmed, and only those starting with the province prefix are
                    // added, without it. With shengfen "X", "XA12345" adds "A12345". An empty
                    // shengfen adds every plate whole.
                    liebiao.Add(chehao.Substring(shengfen.Length));
                }
            }
        }

        /// <summary>
        /// 下拉与自动完成用的名称: 品名、单位、规格、备注一至七
        /// </summary>
        public void zhixingshuzu()
        {
            pinmingzu = mingchengzu("pinming", "pinmingname", pinmings);
            tiandanwei();
            guigezu = mingchengzu("guige", "name", guiges);
            bei1zu = mingchengzu("bei1", "name", bei1s);
            bei2zu = mingchengzu("bei2", "bei2name", bei2s);
            bei3zu = mingchengzu("bei3", "name", bei3s);
            bei4zu = mingchengzu("bei4", "name", bei4s);
            bei5zu = mingchengzu("bei5", "name", bei5s);
            bei6zu = mingchengzu("bei6", "bei6name", bei6s);
            bei7zu = mingchengzu("bei7", "bei7name", bei7s);
            // With a null list, only the array is returned. The leibie argument limits rows to
            // that jinchuleibie.
            bei1zujin = mingchengzu("bei1", "name", null, "进货");
            bei1zunei = mingchengzu("bei1", "name", null, "内倒");
            bei1zuxiao = mingchengzu("bei1", "name", null, "销售");
            bei3zujin = mingchengzu("bei3", "name", null, "进货");
            bei3zunei = mingchengzu("bei3", "name", null, "内倒");
            bei3zuxiao = mingchengzu("bei3", "name", null, "销售");
            bei4zujin = mingchengzu("bei4", "name", null, "进货");
            bei4zunei = mingchengzu("bei4", "name", null, "内倒");
            bei4zuxiao = mingchengzu("bei4", "name", null, "销售");
            // 智能报表的显示列 (Color.zhinengziduannames, 以逗号结尾, 末项为空)
            jinzu = zhinengziduannames.Split(',');
        }

        /// <summary>
        /// 单位名称填入 danweizu 与 danweis
        /// </summary>
        public void tiandanwei()
        {
            danweizu = mingchengzu("danwei", "danweiname", danweis);
        }

        // 表中的名称 (jinchuleibie 为 leibie 的行), 数组末尾留一个空项: 调用处的循环到 Length - 1 为止
        private string[] mingchengzu(string biao, string lie, AutoCompleteStringCollection liebiao, string leibie = null)
        {
            // Rows are sorted by ID. The table and column names are placed into the SQL text, and
            // only the category is passed as a parameter.
            DataTable dt = leibie == null ? Chaxun(SQL, "select " + lie + " from " + biao + " order by ID")
                : Chaxun(SQL, "select " + lie + " from " + biao + " where jinchuleibie=@p0 order by ID", leibie);
            // Three rows give a length of 4, with zu[3] = "". The autocomplete list receives that
            // empty item too.
            string[] zu = new string[dt.Rows.Count + 1];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                zu[i] = dt.Rows[i][0].ToString().Trim();
            }
            zu[dt.Rows.Count] = "";
            if (liebiao != null)
            {
                liebiao.Clear();
                liebiao.AddRange(zu);
            }
            return zu;
        }

        /// <summary>
        /// 品名、单位、规格、备注一的次序有重复时恢复为 1、2、3、4 并保存
        /// </summary>
        public void chongxinpaixu()
        {
            pinmingcixu = "1";
            danweicixu = "2";
            guigecixu = "3";
            bei1cixu = "4";
            // The UPDATE has no WHERE, so it sets these four columns on every Color row.
            Zhixing(SQL, "UPDATE Color set pinmingcixu=@p0,danweicixu=@p1,guigecixu=@p2,bei1cixu=@p3", pinmingcixu, danweicixu, guigecixu, bei1cixu);
        }

        /// <summary>
        /// 称重窗体关闭后, 主窗体重新显示当日记录
        /// </summary>
        public void kognzhongse()
        {
            data();
        }

        /// <summary>
        /// 合同款修改后刷新主窗体 (主窗体没有余额栏, 重新载入当日记录)
        /// </summary>
        public void tianqiankuan()
        {
            data();
        }

        /// <summary>
        /// 称重窗体载入时只需做一次; 记下已做过
        /// </summary>
        public void genggaiwancheng()
        {
            // shifouwanchenggai is only set to true here, never cleared.
            shifouwanchenggai = true;
        }

        /// <summary>
        /// 暂停键与小键盘 * 键: 调用处看不出要做的事, 这里不做
        /// </summary>
        public void zidognshuzi()
        {
        }

        /// <summary>
        /// 称重窗体转为称毛重
        /// </summary>
        public void zhuanzhong()
        {
            maopibangfei = "mao";
        }

        /// <summary>
        /// 称重窗体转为称皮重
        /// </summary>
        public void zhuankong()
        {
            maopibangfei = "pi";
        }

        /// <summary>
        /// 返回字符串中第一个空格的位置
        /// </summary>
        public int kongge(string sss)
        {
            // Returns -1 when there is no space.
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// 返回字符串中第一个小数点的位置
        /// </summary>
        public int konggedian(string sss)
        {
            // Returns -1 when there is no dot.
            return sss.IndexOf(".");
        }

        /// <summary>
        /// 删除文件夹及其内容
        /// </summary>
        public void DeleteFolder(string lujing)
        {
            if (Directory.Exists(lujing))
            {
                // Deletes recursively. A missing folder is a no-op.
                Directory.Delete(lujing, true);
            }
        }

        /// <summary>
        /// 备份数据库到 lujing (相对路径在程序目录下) 里的 "leixing + mingcheng.bak"
        /// </summary>
        public void shujukubeifen(string leixing, string lujing, string mingcheng)
        {
            string mulu = Path.Combine(Application.StartupPath, lujing);
            Directory.CreateDirectory(mulu);
            // An absolute lujing replaces the program folder. The target name is leixing followed
            // by mingcheng, exactly as passed.
            new shujukuDAL().BenFenDatabase(SQL, Path.Combine(mulu, leixing + mingcheng));
        }

        /// <summary>
        /// 记下可以上网 (连上了远程服务器)
        /// </summary>
        public void yinengshangwang()
        {
            shangwangxinxi = "";
        }

        /// <summary>
        /// 测试能否连上远程服务器 fuwiqiip (主机或 "主机,端口"), 结果由 shifoukeshangwang 返回
        /// </summary>
        public void pintong()
        {
            string[] dizhi = fuwiqiip.Split(',');
            try
            {
                using (TcpClient tc = new TcpClient())
                {
                    // The port defaults to 1433 when fuwiqiip has no comma part; "host,2433" uses
                    // 2433. A connect that doesn't finish within 3 s stores 连接超时.
                    shangwangxinxi = tc.ConnectAsync(dizhi[0].Trim(), dizhi.Length > 1 ? int.Parse(dizhi[1]) : 1433).Wait(3000) ? "" : "连接超时";
                }
            }
            catch (Exception ex)
            {
                // Refused connections, unknown hosts and a non-numeric port all end here, storing
                // the innermost exception's message.
                shangwangxinxi = ex.GetBaseException().Message;
            }
        }

        /// <summary>
        /// 空字符串为能上网, 否则为不能上网的原因
        /// </summary>
        public string shifoukeshangwang()
        {
            return shangwangxinxi;
        }

        /// <summary>
        /// 上传到远程服务器 (FuwuqiSql): zhichuankehu 为 "zhichuanyucunkuan" 时只传本公司本地区的预存款,
        /// 否则传未上传的已完成记录并记为已上传
        /// </summary>
        public void shangchuanshuju()
        {
            // Remote uploading happens only when qiyongyuancheng is "1".
            if (qiyongyuancheng != "1")
            {
                return;
            }
            if (zhichuankehu == "zhichuanyucunkuan")
            {
                // Prepaid rows are sent without a prior delete, so each call inserts them again.
                fasong("yucunkuan", Chaxun(SQL, "select * from yucunkuan where gongsi=@p0 and diqu=@p1", gongsi, diqu), false);
            }
            else
            {
                // Only completed records (wancheng '1') still marked 未上传 are sent.
                fasong("chengzhong", Chaxun(SQL, "select * from chengzhong where shangchuan='未上传' and wancheng='1'"), false);
            }
        }

        /// <summary>
        /// 已上传后又改过或作废的记录重新上传 (替换远程的同一流水号) 并记为已上传
        /// </summary>
        public void shangchuangaifeicun()
        {
            if (qiyongyuancheng != "1")
            {
                return;
            }
            fasong("chengzhong", Chaxun(SQL, "select * from chengzhong where shangchuan in ('已上传又改过','已上传又作废')"), true);
            // The change and void flags are cleared only after every row was sent, because an
            // exception skips these lines.
            gaibiaozhi = false;
            feibiaozhi = false;
        }

        // 把行写入远程的同名表 (两边都有的列); chengzhong 的行写完后本地记为已上传
        internal void fasong(string biao, DataTable dt, bool tihuan)
        {
            // top 0 fetches only the remote columns. Only columns present on both sides are sent,
            // and ID and 编号 are always left out.
            DataTable yuancheng = Chaxun(FuwuqiSql, "select top 0 * from " + biao);
            foreach (DataRow r in dt.Rows)
            {
                string lie = "", zhi = "";
                var canshu = new System.Collections.Generic.List<object>();
                foreach (DataColumn c in dt.Columns)
                {
                    if (yuancheng.Columns.Contains(c.ColumnName) && c.ColumnName != "ID" && c.ColumnName != "编号")
                    {
                        lie += (lie.Length > 0 ? "," : "") + "[" + c.ColumnName + "]";
                        zhi += (zhi.Length > 0 ? "," : "") + "@p" + canshu.Count;
                        // shangchuan is always sent as 已上传, whatever its local value.
                        canshu.Add(c.ColumnName == "shangchuan" ? "已上传" : r[c]);
                    }
                }
                if (tihuan)
                {
                    // Replacing deletes by liushuihao, gongsi and diqu, so the local table must
                    // have those columns.
                    Zhixing(FuwuqiSql, "delete from " + biao + " where liushuihao=@p0 and gongsi=@p1 and diqu=@p2", r["liushuihao"], r["gongsi"], r["diqu"]);
                }
                Zhixing(FuwuqiSql, "insert into " + biao + "(" + lie + ") values(" + zhi + ")", canshu.ToArray());
                if (biao == "chengzhong")
                {
                    // Each local row is marked by ID right after its insert. If an error stops the
                    // loop, earlier rows stay marked and the rest wait for the next upload.
                    Zhixing(SQL, "update chengzhong set shangchuan='已上传',shangchuanshijian=getdate() where ID=@p0", r["ID"]);
                }
            }
        }

        /// <summary>
        /// 带参数 (@p0, @p1 …) 的查询
        /// </summary>
        internal static DataTable Chaxun(string lianjie, string sql, params object[] canshu)
        {
            using (SqlConnection conn = new SqlConnection(lianjie))
            using (SqlCommand cmd = mingling(conn, sql, canshu))
            {
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself.
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 带参数 (@p0, @p1 …) 的执行语句
        /// </summary>
        internal static int Zhixing(string lianjie, string sql, params object[] canshu)
        {
            using (SqlConnection conn = new SqlConnection(lianjie))
            using (SqlCommand cmd = mingling(conn, sql, canshu))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        private static SqlCommand mingling(SqlConnection conn, string sql, object[] canshu)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            for (int i = 0; i < canshu.Length; i++)
            {
                // A null argument becomes DBNull.Value so it is sent as SQL NULL. Argument i is
                // bound to @pi.
                cmd.Parameters.AddWithValue("@p" + i, canshu[i] ?? DBNull.Value);
            }
            return cmd;
        }
    }
}
