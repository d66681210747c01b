/*
 * Shows a per-danwei contract summary from yucunkuan, one row per danwei, sorted by danwei.
 */
namespace JALBELIO
{
    /// <summary>
    /// 合同统计: 每个客户的合同数、存入合计和正在执行的合同的余额
    /// </summary>
    public class StatisticsForm : Jilukuang
    {
        public StatisticsForm()
            : base("合同统计")
        {
            // Deposits are summed over every contract, but remaining yukuan and yudun count only
            // where biaozhi is 正在执行, with other rows adding 0; the six headers match the select
            // columns in order.
            Tianchong(AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select danwei,count(*) as hetongshu,sum(bencicunkuan) as cunkuan,sum(case when biaozhi='正在执行' then yukuan else 0 end) as yukuan,"
                + "sum(bencicundun) as cundun,sum(case when biaozhi='正在执行' then yudun else 0 end) as yudun from yucunkuan group by danwei order by danwei"),
                Form1denglu.main.danweiname, "合同数", "存入合计:元", "当前剩余:元", "存入合计:吨", "当前剩余:吨");
        }
    }
}
