namespace JALBELIO
{
    /// <summary>
    /// 零担过磅: 称重窗体在 qiyonglingdan 为 "1" 时打开的当日记录窗口
    /// </summary>
    public class Lingdanguobang : Jingzhong
    {
        public Lingdanguobang()
            : base("lingdanguobang")
        {
        }
    }
}
