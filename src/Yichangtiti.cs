namespace JALBELIO
{
    /// <summary>
    /// 控制箱异常: 继续过磅返回 "1", 取消(或关窗)返回 "0"
    /// </summary>
    public partial class Yichangtiti : Tishikuang
    {
        public Yichangtiti()
            : base("控制箱异常", "控制箱没有开启或没有应答!\r\n是否继续过磅? 本次过磅将记为异常。", "取消", "0", "继续过磅", "1")
        {
            fanhui = "0";
        }
    }
}
