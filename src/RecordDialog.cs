namespace JALBELIO
{
    /// <summary>
    /// 记录: 一个流水号的称重记录 (空: 全部)
    /// </summary>
    public class RecordDialog : Bangdan
    {
        public RecordDialog(string liushuihao)
            : base(liushuihao, "")
        {
        }
    }
}
