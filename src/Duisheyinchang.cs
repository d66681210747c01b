/*
 * Warns, with a single confirm button, that the vehicle is not fully on the scale and the beam is
 * blocked.
 */
using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 对射异常: 车辆没有停到位, 对射被遮挡
    /// </summary>
    public partial class Duisheyinchang : Tishikuang
    {
        public Duisheyinchang()
            : base("对射异常", "车辆没有完全上磅, 对射被遮挡!\r\n请司机注意停车位置!", "确定", "")
        {
            // Turns label1 red after the base constructor has built the prompt.
            label1.ForeColor = Color.Red;
        }
    }
}
