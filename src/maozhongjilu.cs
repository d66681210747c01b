using System;
using System.Data;

namespace JALBELIO
{
    /// <summary>
    /// 毛重记录: 列出 tianshu 天(调用者传入 -qichushijian)以来称过毛重、还没有回皮的记录
    /// (chengzhong.wancheng='0'), 选中的一条把流水号交给调用者
    /// </summary>
    public partial class maozhongjilu : Jilukuang
    {
        public maozhongjilu(string maopi, int tianshu, string bangdangeshi, string laizi)
            : base(Form1denglu.main.maozhongname + "记录")
        {
            string zhong = Form1denglu.main.kgdun == "吨" ? "maozhong/1000" : "maozhong";
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select liushuihao,chehao,danwei,pinming," + zhong + " as maozhong,maozhongshijian,maozhongsibang from chengzhong where wancheng='0' and maozhongshijian >= @p0 order by maozhongshijian desc", DateTime.Today.AddDays(tianshu));
                Tianchong(dt, "流水号", Form1denglu.main.chehaoname, Form1denglu.main.danweiname, Form1denglu.main.pinmingname, Form1denglu.main.maozhongname, "时间", "司磅");
            }
            catch
            {
            }
        }

        protected override bool Xuanzhong(DataRow row)
        {
            if (row != null)
            {
                fanhui = row["liushuihao"].ToString();
            }
            return true;
        }
    }
}
