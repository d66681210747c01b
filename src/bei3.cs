namespace JALBELIO
{
    /// <summary>
    /// 备注3选择
    /// </summary>
    public class bei3 : Liebiaoxuanze
    {
        public bei3(string laizi)
            : base(laizi, "bei3", "name", "选择" + Form1denglu.main.bei3name)
        {
        }
    }
}
