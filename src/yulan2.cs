using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    /// <summary>
    /// 小票: prints and previews the small ticket, the built-in slip named xpbangdan or, with
    /// qiyongxiaopiaozidingyi "1", the custom layout 扩展打印自定义\打印一\&lt;xiaopiaozidingyibangdan&gt;.rpx
    /// on the paper xiaopiaoleixing names.
    /// </summary>
    class yulan2
    {
        /// <summary>
        /// 打印小票 of the record in emp.
        /// </summary>
        public static void dayin(string liushuihao, int dayincishu)
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
                if (Form1denglu.main.qiyongxiaopiaozidingyi == "1")
                {
                    ActiveReport3 r = yulan.zidingyi(Application.StartupPath + "\\扩展打印自定义\\打印一\\" + Form1denglu.main.xiaopiaozidingyibangdan + ".rpx", dt);
                    r.Document.Printer.DefaultPageSettings.PaperSize = zhizhang();
                    r.Document.Print(false, false, false);
                }
                else
                {
                    yulan.neizhi(Form1denglu.main.xpbangdan, dt);
                }
                yulan.jicishu(liushuihao, dt);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 预览小票 bangdan of the record in emp.
        /// </summary>
        public static void yulan1(string bangdan, string liushuihao, double dayincishu)
        {
            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
            new MaopiView("xiaopiao", bangdan, dt, liushuihao, dayincishu.ToString(), "").ShowDialog();
        }

        /// <summary>
        /// The ticket paper in hundredths of an inch; "其它尺寸" takes xiaopiaokuan × xiaopiaogao in cm.
        /// </summary>
        private static PaperSize zhizhang()
        {
            PaperSize ps = new PaperSize();
            ps.RawKind = (int)PaperKind.Custom;
            ps.Width = 967;
            ps.Height = 367;
            if (Form1denglu.main.xiaopiaoleixing == "二等分")
            {
                ps.Height = 550;
            }
            else if (Form1denglu.main.xiaopiaoleixing == "四等分")
            {
                ps.Height = 276;
            }
            else if (Form1denglu.main.xiaopiaoleixing == "其它尺寸")
            {
                ps.Width = (int)(double.Parse(Form1denglu.main.xiaopiaokuan) * 0.3937 * 100);
                ps.Height = (int)(double.Parse(Form1denglu.main.xiaopiaogao) * 0.3937 * 100);
            }
            return ps;
        }
    }
}
