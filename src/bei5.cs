namespace JALBELIO
{
    /// <summary>
    /// 备注5选择：[0] 名称
    /// </summary>
    public class bei5 : Liebiaoxuanze
    {
        public bei5(string laizi)
            : base(laizi, "bei5", "name", "选择" + Form1denglu.main.bei5name)
        {
        }
    }
}
