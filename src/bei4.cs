namespace JALBELIO
{
    /// <summary>
    /// 备注4选择
    /// </summary>
    public class bei4 : Liebiaoxuanze
    {
        public bei4(string laizi)
            : base(laizi, "bei4", "name", "选择" + Form1denglu.main.bei4name)
        {
        }
    }
}
