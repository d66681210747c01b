namespace JALBELIO
{
    /// <summary>
    /// 规格选择：[0] 规格，[1] 车型金额，[2] 单价，[3] 运费金额
    /// </summary>
    public class Guige : Liebiaoxuanze
    {
        public Guige(string laizi)
            : base(laizi, "guige", "name", "选择" + Form1denglu.main.guigename, "jine", "danjia", "yunfeijine")
        {
        }
    }
}
