namespace JALBELIO
{
    /// <summary>
    /// 假磅单记录: 一个流水号存下的假磅单 (空: 全部)
    /// </summary>
    public class jiajilu : Bangdan
    {
        public jiajilu(string liushuihao)
            : base(liushuihao, "jia")
        {
        }
    }
}
