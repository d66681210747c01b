namespace JALBELIO
{
    /// <summary>
    /// 过磅抓图 (一、二路摄像机): 与 zhuapai 相同, 每排只有 lushu 张 (1 或 2)
    /// </summary>
    public class Zhuapaiyilu : zhuapai
    {
        public Zhuapaiyilu(string laizi, string liushuihao)
            : base(laizi, liushuihao, Form1denglu.main.lushu.Trim() == "2" ? 2 : 1)
        {
        }
    }
}
