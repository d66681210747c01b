using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 记录已经存在: 不允许重复过磅时列出已有的记录
    /// </summary>
    public partial class Yijingcunzai : Tishikuang
    {
        public Yijingcunzai(string chehao, string jilu, string shijian)
            : base("重复过磅提示", chehao + "\r\n" + jilu + "\r\n" + shijian + "\r\n\r\n请先查询处理以前的过磅记录再过磅!", "确定", "")
        {
            label1.ForeColor = Color.Red;
        }
    }
}
