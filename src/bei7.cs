namespace JALBELIO
{
    /// <summary>
    /// 备注7选择
    /// </summary>
    public class bei7 : Liebiaoxuanze
    {
        public bei7(string laizi)
            : base(laizi, "bei7", "bei7name", "选择" + Form1denglu.main.bei7name)
        {
        }
    }
}
