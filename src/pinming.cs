namespace JALBELIO
{
    /// <summary>
    /// 品名选择：[0] 品名，[1] 单价，[2] 方量系数，[3] 扣率
    /// </summary>
    public class pinming : Liebiaoxuanze
    {
        public pinming(string laizi)
            : base(laizi, "pinming", "pinmingname", "选择" + Form1denglu.main.pinmingname, "pinmingdanjia", "fangxi", "koulv")
        {
        }
    }
}
