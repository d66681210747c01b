namespace JALBELIO
{
    /// <summary>
    /// 录像回放 (大华硬盘录像机) 的替身窗口: 同 Luxianghuifanghk, 不放录像, 只列出录像机、通道与时段
    /// </summary>
    public class LuxianghuifangDh : Luxianghuifanghk
    {
        public LuxianghuifangDh(string maokaishi, string pikaishi, string maojieshu, string pijieshu, string laizi, string maoxinxi, string pixinxi)
            : base(maokaishi, pikaishi, maojieshu, pijieshu, laizi, maoxinxi, pixinxi)
        {
        }
    }
}
