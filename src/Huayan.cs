/*
 * Loads the huayan rows whose biaoji matches the argument, newest riqi first, into the Jilukuang
 * grid under six headings. When a row is picked, its chehao is handed back through fanhui.
 */
using System.Data;

namespace JALBELIO
{
    /// <summary>
    /// 化验单: 列出标记为 biaoji (如"未过磅")的化验/销售单(huayan), 选中的一条把车号交给调用者
    /// </summary>
    public partial class Huayan : Jilukuang
    {
        public Huayan(string biaoji)
            : base("化验单 " + biaoji)
        {
            // If the query fails, the list stays empty and no message is shown.
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select chehao,liushuihao,danwei,pinming,guige,riqi from huayan where biaoji=@p0 order by riqi desc", biaoji);
                Tianchong(dt, Form1denglu.main.chehaoname, "流水号", Form1denglu.main.danweiname, Form1denglu.main.pinmingname, Form1denglu.main.guigename, "日期");
            }
            catch
            {
            }
        }

        protected override bool Xuanzhong(DataRow row)
        {
            if (row != null)
            {
                // With no row, for example an empty list, fanhui keeps its value, and returning
                // true still closes the window.
                fanhui = row["chehao"].ToString();
            }
            return true;
        }
    }
}
