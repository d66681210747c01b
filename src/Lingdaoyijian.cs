/*
 * Asks for a leader's opinion when the prepaid balance is short, building the prompt from the
 * plate, unit, this charge, balance and difference.
 */
namespace JALBELIO
{
    /// <summary>
    /// 领导意见: 预存余额不足时由领导填写意见才能保存。确定返回填写的意见, 取消(或关窗)返回空串;
    /// 调用者把两个字以上的意见当作同意。
    /// </summary>
    public partial class Lingdaoyijian : Tishikuang
    {
        public Lingdaoyijian(string chehao, string danwei, string benci, string yue, string chae)
            : base("领导意见", "车号: " + chehao + "  " + Form1denglu.main.danweiname + ": " + danwei + "\r\n本次: " + benci + "  余额: " + yue + "  差额: " + chae + "\r\n\r\n余额不足! 请填写领导意见:", "取消", "", "确定", "1")
        {
            Shuru(false);
        }

        protected override void Queren(string zhi)
        {
            // Confirm's button value "1" is replaced by the trimmed opinion text, so the caller
            // receives the words, not the button value.
            base.Queren(zhi == "1" ? textBox1.Text.Trim() : zhi);
        }
    }
}
