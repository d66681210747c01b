/*
 * Picker dialog with 36 buttons, letters A to Z then digits 0 to 9.
 */
namespace JALBELIO
{
    /// <summary>
    /// 车号字母、数字选择，返回所点的一个字符
    /// </summary>
    public class shuzimu : Anniuxuanze
    {
        public shuzimu()
        {
            string[] wenzi = new string[36];
            for (int i = 0; i < 26; i++)
            {
                wenzi[i] = ((char)('A' + i)).ToString();
            }
            for (int i = 0; i < 10; i++)
            {
                wenzi[26 + i] = i.ToString();
            }
            fanganniu(wenzi, new System.Drawing.Size(44, 40));
            this.Text = "字母数字";
            // The grid is 10 cells by 4 at 50 by 46 pixels, plus an 8-pixel margin, giving 508 by
            // 192.
            this.ClientSize = new System.Drawing.Size(10 * 50 + 8, 4 * 46 + 8);
        }
    }
}
