using System;
using System.Data;

namespace JALBELIO
{
    /// <summary>
    /// 皮重记录: 列出 tianshu 天(调用者传入 -qichushijian)以来称过皮重、还没有称毛重的记录
    /// (chengzhong.wancheng='2'), 选中的一条把车号交给调用者
    /// </summary>
    public partial class pizhongjilu : Jilukuang
    {
        public pizhongjilu(string maopi, int tianshu, string bangdangeshi, string laizi)
            : base(Form1denglu.main.pizhongname + "记录")
        {
            string zhong = Form1denglu.main.kgdun == "吨" ? "pizhong/1000" : "pizhong";
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select chehao,liushuihao,danwei,pinming," + zhong + " as pizhong,pizhongshijian,pizhongsibang from chengzhong where wancheng='2' and pizhongshijian >= @p0 order by pizhongshijian desc", DateTime.Today.AddDays(tianshu));
                Tianchong(dt, Form1denglu.main.chehaoname, "流水号", Form1denglu.main.danweiname, Form1denglu.main.pinmingname, Form1denglu.main.pizhongname, "时间", "司磅");
            }
            catch
            {
            }
        }

        protected override bool Xuanzhong(DataRow row)
        {
            if (row != null)
            {
                fanhui = row["chehao"].ToString();
            }
            return true;
        }
    }
}
