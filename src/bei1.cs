namespace JALBELIO
{
    /// <summary>
    /// 备注1选择
    /// </summary>
    public class bei1 : Liebiaoxuanze
    {
        public bei1(string laizi)
            : base(laizi, "bei1", "name", "选择" + Form1denglu.main.bei1name)
        {
        }
    }
}
