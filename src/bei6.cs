namespace JALBELIO
{
    /// <summary>
    /// 备注6选择
    /// </summary>
    public class bei6 : Liebiaoxuanze
    {
        public bei6(string laizi)
            : base(laizi, "bei6", "bei6name", "选择" + Form1denglu.main.bei6name)
        {
        }
    }
}
