namespace JALBELIO
{
    /// <summary>
    /// 重复过磅: 列出本车未完成的记录(车号,单位,流水号,重量,日期,司磅,品名), 继续过磅返回 "继续过磅", 取消返回空串
    /// </summary>
    public partial class Chongfuguobang : Tishikuang
    {
        public Chongfuguobang(string[] jilu, string mingcheng)
            : base("重复过磅提示", "本车已有未完成的" + mingcheng + "记录:\r\n车号: " + jilu[0] + "\r\n单位: " + jilu[1] + "\r\n流水号: " + jilu[2] + "\r\n" + mingcheng + ": " + jilu[3] + "\r\n日期: " + jilu[4] + "\r\n司磅: " + jilu[5] + "\r\n品名: " + jilu[6] + "\r\n\r\n是否继续过磅?", "取消", "", "继续过磅", "继续过磅")
        {
        }
    }
}
