/*
 * Lists, as text in one label that fills the window, the recorder, channels and time spans a
 * playback would cover. The constructor passes its time and caption arguments to Neirong, which
 * reads the recorder address, channel numbers and channel count from Form1denglu.main.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 录像回放 (海康硬盘录像机) 的替身窗口: 硬盘录像机是一台设备, 这里不放录像, 只列出会回放的
    /// 录像机 (yingpanip)、通道 (tongdao1..lushu) 与每次过磅的时段 (上磅前 2 分钟到保存后 3 分钟)。
    /// 开始时间为空的一边 (该边重量为 0) 没有录像
    /// </summary>
    public partial class Luxianghuifanghk : ImeForm
    {
        public Luxianghuifanghk(string maokaishi, string pikaishi, string maojieshu, string pijieshu, string laizi, string maoxinxi, string pixinxi)
        {
            InitializeComponent();
            Text = "录像回放";
            label1.Text = Neirong(maokaishi, pikaishi, maojieshu, pijieshu, maoxinxi, pixinxi);
        }

        /// <summary>
        /// 要回放的录像: 录像机、各通道、毛重与皮重的时段
        /// </summary>
        internal static string Neirong(string maokaishi, string pikaishi, string maojieshu, string pijieshu, string maoxinxi, string pixinxi)
        {
            int[] tongdao = { Form1denglu.main.tongdao1, Form1denglu.main.tongdao2, Form1denglu.main.tongdao3, Form1denglu.main.tongdao4 };
            int lushu;
            // A non-numeric lushu leaves 0 here, which the loop bound below raises to 1.
            int.TryParse(Form1denglu.main.lushu, out lushu);
            string s = "(替身窗口: 硬盘录像机是设备, 此处不播放录像)\r\n\r\n录像机: " + Form1denglu.main.yingpanip + "\r\n通道:";
            // The channel count is lushu clamped to 1..4, which also keeps i inside the four-entry
            // array; e.g. lushu 6 lists four channels and lushu 0 lists only tongdao1.
            for (int i = 0; i < Math.Min(Math.Max(lushu, 1), 4); i++)
            {
                s += " " + tongdao[i];
            }
            // An empty start time prints 无录像 in place of a range, and the end time is then
            // ignored.
            s += "\r\n\r\n" + maoxinxi + "\r\n" + (maokaishi.Length > 0 ? "回放 " + maokaishi + " 至 " + maojieshu : "无录像");
            s += "\r\n\r\n" + pixinxi + "\r\n" + (pikaishi.Length > 0 ? "回放 " + pikaishi + " 至 " + pijieshu : "无录像");
            return s;
        }

        internal Label label1;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            this.label1.Dock = DockStyle.Fill;
            this.label1.Padding = new Padding(10);
            this.Controls.Add(this.label1);
            this.ClientSize = new Size(640, 300);
            this.Font = new Font("宋体", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
