namespace JALBELIO
{
    /// <summary>
    /// 零担收费: 称重窗体在 qiyonglingdan 不是 "0"、"1" 时打开的当日记录窗口, laizi 为打开它的地方 ("guobang")
    /// </summary>
    public class lingdanshoufei2 : Jingzhong
    {
        public lingdanshoufei2(string laizi)
            : base(laizi)
        {
        }
    }
}
