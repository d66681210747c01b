using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 合同日报的日期范围: 该范围内开出的合同 (批次号不为 0) 交给 ribaobiaoDAL 做日报 (按吨时分品名)
    /// </summary>
    public class ribaobiaotiaojan : Yucunkuanchaxun
    {
        private readonly string laiyuan;

        public ribaobiaotiaojan(string laiyuan)
        {
            this.laiyuan = laiyuan;
            dateTimePicker1.Value = DateTime.Today;
            Text = "合同日报";
        }

        protected override void Chaxun(DateTime kaishi, DateTime jieshu)
        {
            string sql = Form1denglu.main.qiyongyucundun == "1"
                ? "select pinming,danwei,yucunliushui as shijiliushui,bencicundun as yuekaipiao from yucunkuan"
                : "select danwei,yucunliushui as shijiliushui,bencicunkuan as yuefeiyong from yucunkuan";
            sql += " where cunkuanriqi between '" + kaishi.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + jieshu.ToString("yyyy-MM-dd HH:mm:ss") + "' and yucunliushui <> '0'";
            Close();
            new ribaobiaoDAL().zhixingbaobiao(sql, kaishi, jieshu);
        }
    }
}
