/*
 * Reads the counter row from liushuihao and advances its counters. It counts today's weighing
 * records to get the next voucher number. It then fills the form's serial labels, writes the
 * advanced values back, and builds a barcode string when barcodes are enabled. Connection, date
 * and prefix settings are shared through Form1denglu.main.
 */
namespace JALBELIO {
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class WeighingForm : ImeForm {

        /// <summary>
        /// 当日最大记录，生成流水号
        /// </summary>
        private void dangrileijiliu() {
            // Both stay 0 when liushuihao returns no rows, and those zeros then reach the labels
            // and the update. A failed read ends the method.
            int num = 0;
            int num2 = 0;
            try {
                string sql = "select zuida,jinliu,xiaoliu,neiliu,pingzhengbianhao,xitongshijian,zuidashi from liushuihao";
                System.Data.DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                // If several rows come back, each pass overwrites num and num2, so the last row's
                // values are the ones used.
                foreach (DataRow row in table.Rows) {
                    // The stored zuida plus one becomes the next serial; e.g. 41 gives 42, later
                    // shown as "000042".
                    num = int.Parse(row[0].ToString()) + 1;
                    int num3 = int.Parse(row[1].ToString());
                    int num4 = int.Parse(row[2].ToString());
                    int num5 = int.Parse(row[3].ToString());
                    int num6 = int.Parse(row[4].ToString());
                    // This value is replaced further down with today's date before it is written
                    // back.
                    Form1denglu.main.dangrishi = row[5].ToString().Trim();
                    num2 = int.Parse(row[6].ToString()) + 1;
                    this.chazhangliushui.Text = num2.ToString().PadLeft(6, '0');
                }
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
                return;
            }
            
            {
                int num7 = 0;
                {
                    string sql2;
                    try
                    {
                        // Form1denglu.main.dangriziduan supplies the whole condition text, so the
                        // count covers whatever that condition selects.
                        sql2 = "select count(*) from chengzhong where " + Form1denglu.main.dangriziduan + "";
                        num7 = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql2).ToString());
                    }
                    catch
                    {
                        // Any failure of the count query is treated as zero records.
                        num7 = 0;
                    }
                    // The next voucher number is count plus one; e.g. 7 matching records give 8,
                    // shown as "0008".
                    num7++;
                    Form1denglu.main.dangrishi = System.DateTime.Now.ToString("yyyy-MM-dd");
                    
                    {
                        string sql3;
                        try
                        {
                            this.SerialNumberLabel.Text = (System.DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + num.ToString().PadLeft(6, '0'));
                            // With no WHERE clause, every row of liushuihao receives the advanced
                            // counters for the next call.
                            sql3 = "UPDATE liushuihao set zuida='" + num + "',zuidashi='" + num2 + "',pingzhengbianhao='" + num7 + "',xitongshijian='" + Form1denglu.main.dangrishi.Trim() + "'";
                            this.zidingliushui.Text = Form1denglu.main.dangrishi + " " + num7.ToString().PadLeft(4, '0');
                            // The labels are set before the update runs, so they keep the new
                            // values even if the write fails.
                            this.jinxiaoneil.Text = this.SerialNumberLabel.Text;                            
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show(ee.Message);
                        }



                        try
                        {
                            // The barcode is the trimmed prefix, yyMMdd date and trimmed suffix,
                            // followed by num padded to six digits.
                            if (Form1denglu.main.qiyongtiaoma == "1")
                            {
                                this.tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + num.ToString().PadLeft(6, '0');
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
    }
}
