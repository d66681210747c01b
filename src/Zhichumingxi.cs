using System;
using System.Data;

namespace JALBELIO
{
    /// <summary>
    /// 合同 (客户和批次) 的过磅记录, 标题上是车数和合计
    /// </summary>
    public class Zhichumingxi : Jilukuang
    {
        public Zhichumingxi(string kehu, string pici)
            : base(kehu + " 合同批次 " + pici + " 的过磅记录")
        {
            Form2main m = Form1denglu.main;
            string zhong = m.kgdun == "kg" ? "jingzhong" : "jingzhong/1000 as jingzhong";
            DataTable dt = AccessHelper.ExecuteDataTable(m.SQL, "select liushuihao,chehao,pinming," + zhong + ",danjia,feiyong,riqi from chengzhong where danwei=@p0 and yucunliushui=@p1 and wancheng='1' order by riqi", kehu, pici);
            double jingzhong = 0, feiyong = 0;
            foreach (DataRow r in dt.Rows)
            {
                jingzhong += r["jingzhong"] == DBNull.Value ? 0 : Convert.ToDouble(r["jingzhong"]);
                feiyong += r["feiyong"] == DBNull.Value ? 0 : Convert.ToDouble(r["feiyong"]);
            }
            Text += "：" + dt.Rows.Count + " 车  " + m.jingzhongname + " " + jingzhong + "  金额 " + feiyong;
            Tianchong(dt, "流水号", m.chehaoname, m.pinmingname, m.jingzhongname, "单价", "金额", "日期");
        }
    }
}
