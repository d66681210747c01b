/*
 * Password prompt built on Tishikuang with its input box shown. Button value "1" confirms and "0"
 * cancels. A wrong password keeps the dialog open with the box cleared.
 */
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 验证密码: 输入管理员密码, 正确时以 DialogResult.OK 关闭
    /// </summary>
    public partial class yanzhengmima : Tishikuang
    {
        public yanzhengmima()
            : base("验证密码", "请输入管理员密码:", "取消", "0", "确定", "1")
        {
            Shuru(true);
        }

        protected override void Queren(string zhi)
        {
            // Only the confirm path is checked; cancel closes without looking at the text.
            if (zhi == "1" && !Jiancha(textBox1.Text))
            {
                MessageBox.Show("密码错误!", "提示");
                textBox1.Text = "";
                return;
            }
            // Callers can test for DialogResult.OK. Every other way out, including cancel, yields
            // Cancel.
            DialogResult = zhi == "1" ? DialogResult.OK : DialogResult.Cancel;
            base.Queren(zhi);
        }

        /// <summary>
        /// 与 pass 表里管理员的密码比对 (存的是 Md5DAL.GetMd516 的值, 与登录相同)
        /// </summary>
        internal static bool Jiancha(string mima)
        {
            try
            {
                // The stored pass of user 管理员 is compared with GetMd516 of the input through
                // Md5DAL.Judge. A missing row, a database error or a mismatch all return false.
                object pass = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select pass from pass where name=@p0", "管理员");
                return pass != null && Md5DAL.Judge(Md5DAL.GetMd516(mima), pass.ToString());
            }
            catch
            {
                return false;
            }
        }
    }
}
