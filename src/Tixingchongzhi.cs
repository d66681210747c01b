/*
 * Fills a list with contracts still marked 正在执行 whose remaining money or tonnage is under a fifth
 * of the balance after deposit. Chaxun builds the condition from whichever deposit kinds are
 * enabled.
 */
using System.Data;

namespace JALBELIO
{
    /// <summary>
    /// 正在执行的合同中余额不足合同数 (存后余额) 20% 的客户
    /// </summary>
    public class Tixingchongzhi : Jilukuang
    {
        public Tixingchongzhi()
            : base("合同余额不足20%的客户")
        {
            Form2main m = Form1denglu.main;
            Tianchong(Chaxun(), m.danweiname, m.pinmingname, "合同批次", "存后余额:元", "当前剩余:元", "存后余额:吨", "当前剩余:吨", "合同日期");
        }

        internal static DataTable Chaxun()
        {
            Form2main m = Form1denglu.main;
            string tiaojian = "";
            if (m.qiyongyucunkuan == "1")
            {
                tiaojian = "yukuan < shangciyue*0.2";
            }
            if (m.qiyongyucundun == "1")
            {
                // When both kinds are enabled their conditions are joined with or. With neither,
                // "1=0" makes the query return no rows.
                tiaojian += (tiaojian.Length > 0 ? " or " : "") + "yudun < shangciyudun*0.2";
            }
            return AccessHelper.ExecuteDataTable(m.SQL, "select danwei,pinming,yucunliushui,shangciyue,yukuan,shangciyudun,yudun,cunkuanriqi from yucunkuan where biaozhi='正在执行' and ("
                + (tiaojian.Length > 0 ? tiaojian : "1=0") + ") order by danwei");
        }
    }
}
