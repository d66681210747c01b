namespace JALBELIO
{
    /// <summary>
    /// 备注2选择
    /// </summary>
    public class Bei2 : Liebiaoxuanze
    {
        public Bei2(string laizi)
            : base(laizi, "bei2", "bei2name", "选择" + Form1denglu.main.bei2name)
        {
        }
    }
}
