using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 时间差异提示: 电脑日期与上次保存数据的日期相差 tianshu 天
    /// </summary>
    public partial class Shijianchayi : Tishikuang
    {
        public Shijianchayi(int tianshu)
            : base("时间差异提示", tianshu < 0 ? "电脑日期比上次保存数据的日期早 " + (-tianshu) + " 天!\r\n电脑日期不正常, 不允许过磅!\r\n请先把电脑日期改为正常!" : "电脑日期比上次保存数据的日期晚 " + tianshu + " 天!\r\n请确认电脑日期是否正确!", "确定", "")
        {
            label1.ForeColor = Color.Red;
        }
    }
}
