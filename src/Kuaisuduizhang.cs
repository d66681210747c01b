/*
 * Groups one customer's completed chengzhong records by pinming into truck count, net weight and
 * fee total. The figures appear under the main form's column names.
 */
namespace JALBELIO
{
    /// <summary>
    /// 客户分别采购了哪些货物: 已完成的过磅记录按品名的车数、净重和金额
    /// </summary>
    public class Kuaisuduizhang : Jilukuang
    {
        public Kuaisuduizhang(string kehu)
            : base(kehu + " 采购的货物")
        {
            Form2main m = Form1denglu.main;
            // When kgdun is anything but "kg" the summed weight is divided by 1000, e.g. 25000
            // becomes 25.
            string zhong = m.kgdun == "kg" ? "sum(jingzhong)" : "sum(jingzhong)/1000";
            Tianchong(AccessHelper.ExecuteDataTable(m.SQL, "select pinming,count(*) as cheshu," + zhong + " as jingzhong,sum(feiyong) as feiyong from chengzhong where danwei=@p0 and wancheng='1' group by pinming order by pinming", kehu),
                m.pinmingname, "车数", m.jingzhongname, "金额");
        }
    }
}
