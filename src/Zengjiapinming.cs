namespace JALBELIO
{
    /// <summary>
    /// 品名选择（带关联规格）：[0] 品名，[1] 规格，[2] 单价，[3] 扣率，[4] 方量系数
    /// </summary>
    public class Zengjiapinming : Liebiaoxuanze
    {
        public Zengjiapinming(string laizi)
            : base(laizi, "pinming", "pinmingname", "选择" + Form1denglu.main.pinmingname, zu => Form1denglu.main.pinmingzu = zu, "guige", "pinmingdanjia", "koulv", "fangxi")
        {
        }
    }
}
