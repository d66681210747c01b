using System.Data;

namespace JALBELIO
{
    /// <summary>
    /// 预装车辆: 列出还没有过磅的预装单(yuzhuang.beiyong3=0), 选中的一条交给调用者
    /// {车号, 皮重, 流水号}
    /// </summary>
    public partial class Xianzaixinxi : Jilukuang
    {
        public Xianzaixinxi()
            : base("预装车辆")
        {
            fanhuizu = new string[] { "", "", "" };
            string zhong = Form1denglu.main.kgdun == "吨" ? "pizhong/1000" : "pizhong";
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select chehao," + zhong + " as pizhong,liushuihao,danwei,pinming,riqi from yuzhuang where beiyong3=0 order by riqi desc");
                Tianchong(dt, Form1denglu.main.chehaoname, Form1denglu.main.pizhongname, "流水号", Form1denglu.main.danweiname, Form1denglu.main.pinmingname, "日期");
            }
            catch
            {
            }
        }

        protected override bool Xuanzhong(DataRow row)
        {
            if (row != null)
            {
                fanhuizu = new string[] { row["chehao"].ToString(), row["pizhong"].ToString(), row["liushuihao"].ToString() };
            }
            return true;
        }
    }
}
