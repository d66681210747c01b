using System.Data;

namespace JALBELIO
{
    /// <summary>
    /// 磅单列表: laiyuan 为 "jia" 时列出假磅单 (chengzhong3, Jiabangdan 存的副本), 否则列出称重记录
    /// (chengzhong); liushuihao 不为空时只列这一个流水号的
    /// </summary>
    public class Bangdan : Jilukuang
    {
        public Bangdan(string liushuihao, string laiyuan)
            : base(laiyuan == "jia" ? "假磅单" : "磅单")
        {
            string zhong = Form1denglu.main.kgdun == "吨" ? "maozhong/1000 as maozhong,pizhong/1000 as pizhong,jingzhong/1000 as jingzhong" : "maozhong,pizhong,jingzhong";
            string biao = laiyuan == "jia" ? "chengzhong3" : "chengzhong";
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select liushuihao,chehao,pinming,danwei," + zhong + ",riqi,yichangxinxi from " + biao + " where @p0='' or liushuihao=@p0 order by riqi desc", liushuihao);
                Tianchong(dt, "流水号", Form1denglu.main.chehaoname, Form1denglu.main.pinmingname, Form1denglu.main.danweiname, Form1denglu.main.maozhongname, Form1denglu.main.pizhongname, Form1denglu.main.jingzhongname, "日期", "修改记录");
            }
            catch
            {
            }
        }
    }
}
