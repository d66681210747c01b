using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 客户的全部合同; 有合同管理权时可删除录入错误的合同 (查询点 sanhao "99" 不可)
    /// </summary>
    public class Cunkuanmingxi : Jilukuang
    {
        private readonly string kehu;

        public Cunkuanmingxi(string kehu)
            : base(kehu + " 的全部合同")
        {
            this.kehu = kehu;
            Form2main m = Form1denglu.main;
            shuangjixuanzhong = false;
            button1.Text = "删除合同";
            button1.Enabled = m.sanhao != "99" && (m.name == "管理员" || m.hetongguanli == "1");
            ClientSize = new System.Drawing.Size(1000, 420);
            tianchong();
        }

        private void tianchong()
        {
            Tianchong(AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select yucunliushui,cunkuanriqi,pinming,bencicunkuan,shangciyue,yukuan,bencicundun,shangciyudun,yudun,biaozhi,beizhu,caozuoyuan from yucunkuan where danwei=@p0 order by cunkuanriqi desc", kehu),
                "合同批次", "合同日期", Form1denglu.main.pinmingname, "存入:元", "存后余额:元", "当前剩余:元", "存入:吨", "存后余额:吨", "当前剩余:吨", "状态", "备注", "经办人员");
        }

        /// <summary>
        /// 删去客户的一个合同批次
        /// </summary>
        internal static void Shanchu(string kehu, string pici)
        {
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "DELETE FROM yucunkuan where danwei=@p0 and yucunliushui=@p1", kehu, pici);
        }

        protected override bool Xuanzhong(DataRow row)
        {
            if (row == null)
            {
                return false;
            }
            string pici = row["yucunliushui"].ToString();
            if (MessageBox.Show("彻底删除合同批次 " + pici + " 吗？删除正在执行的合同后，过磅数据将无法再关联到该批次号！", "删除合同", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Shanchu(kehu, pici);
                tianchong();
                if (Form1denglu.main.yu != null)
                {
                    Form1denglu.main.yu.data();
                }
            }
            return false;
        }
    }
}
