namespace JALBELIO
{
    /// <summary>
    /// 两台秤都有读数时选择过磅的秤，返回"1号秤"或"2号秤"
    /// </summary>
    public class Chenghao : Anniuxuanze
    {
        public Chenghao(string name)
        {
            fanganniu(new string[] { "1号秤", "2号秤" }, new System.Drawing.Size(140, 70));
            this.Text = name + " 两台秤都有重量，请选择过磅的秤";
            this.ClientSize = new System.Drawing.Size(2 * 146 + 8, 70 + 16);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }
    }
}
