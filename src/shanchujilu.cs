/*
 * Lists the voided weighing records from table chengzhong (by default those with wancheng='4',
 * newest first) and lets the user restore, permanently delete, preview or print, and export them,
 * twenty rows per page. data() builds the query, binds the full result and sets each column's
 * header, width and visibility by position. It then pages through InitDataSet, LoadData and yiye,
 * which carries those settings onto each page's columns. Restore and delete write to the database,
 * call data() again and refresh the main form through Form1denglu.main. That shared object also
 * supplies every display setting and receives the row list and the selected record's index.
 */
namespace JALBELIO
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class shanchujilu : ImeForm
    {
        /// <summary>
        /// Rebuilds the voided-record list from the database, then shows the first page. Every
        /// column index used below follows the order of the SELECT list, so adding, removing or
        /// reordering a selected column shifts every index after it. All failures are swallowed;
        /// only the finally block always runs.
        /// </summary>
        public void data()
        {
            try
            {
                string str;
                if (Form1denglu.main.kgdun == "kg")
                {
                    // Column order is fixed: 0 liushuihao, 1 zidingliushui, 2 riqi, 3 yunfeidaxie,
                    // 4 jiesuan, and so on up to fujian6 at index 40, 41 columns in all.
                    str = "select liushuihao,zidingliushui,riqi,yunfeidaxie,jiesuan,diqu,gongsi,chehao,pinming,danwei,";
                    str = ((str + "maozhong,pizhong,shizhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,guige,bei1,bei2,danjia,feiyong2,kouhuokuan,feiyong,") + "yunfeidanjia,yunfeijine,erpdouble,zhefangxishu,fangliang,yuanfa,sunhao,zuofeishijian,shangchuan,liuliang,") + "liusunhao,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6 from chengzhong where ";
                }
                else
                {
                    str = "select liushuihao,zidingliushui,riqi,yunfeidaxie,jiesuan,diqu,gongsi,chehao,pinming,danwei,";
                    // Ton mode divides the stored weights and flow weights by 1000 in SQL, so a
                    // stored 25340 shows as 25.34.
                    str = ((str + "maozhong/1000,pizhong/1000,shizhong/1000,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,guige,bei1,bei2,danjia,feiyong2,") + "kouhuokuan,feiyong,yunfeidanjia,yunfeijine,erpdouble,zhefangxishu,fangliang,yuanfa,sunhao,zuofeishijian,shangchuan,") + "liuliang/1000,liusunhao/1000,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6 from chengzhong where ";
                }
                if (Form1denglu.main.wulianxiao == "重量")
                {
                    str = str.Replace("lingkou2,", "lingkou2/1000,");
                }
                if (Form1denglu.main.liushuiguize == "chazhang")
                {
                    // This runs before the suodingmaopi replace. When both settings apply,
                    // zidingliushui is already gone, so the next Replace finds nothing and column
                    // 1 stays tebiewenzi.
                    str = str.Replace("zidingliushui,", "tebiewenzi,");
                }
                if (Form1denglu.main.suodingmaopi == "1")
                {
                    str = str.Replace("zidingliushui,", "jinxiaoliushui,");
                }
                // zonghetiaojian supplies everything after "where", including the ordering.
                str = str + this.zonghetiaojian;
                this.dtInfo = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str);
                // The full table is bound first so that the grid has all 41 columns for the
                // settings below. InitDataSet later swaps in a one-page copy.
                this.dgvInfo.DataSource = this.dtInfo;
                this.dgvInfo.Columns[1].Width = 150;
                this.dgvInfo.Columns[0].Width = 150;
                // Column 1 holds whichever serial the Replace calls above selected. The rules
                // below choose which of columns 0 and 1 is visible.
                if (Form1denglu.main.suodingmaopi == "1")
                {
                    this.dgvInfo.Columns[0].HeaderText = " 流 水 号";
                    this.dgvInfo.Columns[1].HeaderText = "当日累计";
                    this.dgvInfo.Columns[0].Visible = true;
                    this.dgvInfo.Columns[1].Visible = true;
                }
                else
                {
                    this.dgvInfo.Columns[0].HeaderText = "流水号";
                    this.dgvInfo.Columns[1].HeaderText = "  流水号";
                    if (Form1denglu.main.liushuiguize == "ziding")
                    {
                        this.dgvInfo.Columns[0].Visible = false;
                        this.dgvInfo.Columns[1].Visible = true;
                    }
                    else if (Form1denglu.main.liushuiguize == "dangri")
                    {
                        this.dgvInfo.Columns[0].Visible = false;
                        this.dgvInfo.Columns[1].Visible = true;
                    }
                    else
                    {
                        this.dgvInfo.Columns[0].Visible = true;
                        this.dgvInfo.Columns[1].Visible = false;
                    }
                }
                // Checked after the branches above so that under chazhang column 1 is shown and
                // column 0 hidden, even when suodingmaopi is "1".
                if (Form1denglu.main.liushuiguize == "chazhang")
                {
                    this.dgvInfo.Columns[0].Visible = false;
                    this.dgvInfo.Columns[1].Visible = true;
                }
                this.dgvInfo.Columns[2].HeaderText = "日期";
                this.dgvInfo.Columns[2].Width = 140;
                this.dgvInfo.Columns[3].HeaderText = "毛皮磅时";
                this.dgvInfo.Columns[3].Visible = false;
                if (Form1denglu.main.qiyongcaiwujiesuan == "1")
                {
                    this.dgvInfo.Columns[4].HeaderText = "财务结算";
                    this.dgvInfo.Columns[4].Width = 100;
                }
                else
                {
                    this.dgvInfo.Columns[4].Visible = false;
                }
                if (Form1denglu.main.shifoufuwuqi == "1")
                {
                    this.dgvInfo.Columns[5].HeaderText = "地区";
                    this.dgvInfo.Columns[5].Width = 90;
                    this.dgvInfo.Columns[6].HeaderText = "公司简称";
                    this.dgvInfo.Columns[6].Width = 100;
                }
                else
                {
                    this.dgvInfo.Columns[5].Visible = false;
                    this.dgvInfo.Columns[6].Visible = false;
                }
                this.dgvInfo.Columns[7].HeaderText = Form1denglu.main.chehaoname;
                this.dgvInfo.Columns[7].Width = 90;
                this.dgvInfo.Columns[8].HeaderText = Form1denglu.main.pinmingname;
                this.dgvInfo.Columns[8].Width = 110;
                this.dgvInfo.Columns[9].HeaderText = Form1denglu.main.yuandanname;
                this.dgvInfo.Columns[9].Width = 140;
                // Weight column width follows the longest of the three configured names. Any name
                // over 3 characters gives 110, over 2 gives 100, otherwise 90. Names of 4, 2 and 2
                // characters give 110.
                if ((Form1denglu.main.maozhongname.Trim().Length > 3) || ((Form1denglu.main.pizhongname.Trim().Length > 3) || (Form1denglu.main.jingzhongname.Trim().Length > 3)))
                {
                    this.dgvInfo.Columns[10].Width = 110;
                    this.dgvInfo.Columns[11].Width = 110;
                    this.dgvInfo.Columns[12].Width = 110;
                }
                else if ((Form1denglu.main.maozhongname.Trim().Length > 2) || ((Form1denglu.main.pizhongname.Trim().Length > 2) || (Form1denglu.main.jingzhongname.Trim().Length > 2)))
                {
                    this.dgvInfo.Columns[10].Width = 100;
                    this.dgvInfo.Columns[11].Width = 100;
                    this.dgvInfo.Columns[12].Width = 100;
                }
                else
                {
                    this.dgvInfo.Columns[10].Width = 90;
                    this.dgvInfo.Columns[11].Width = 90;
                    this.dgvInfo.Columns[12].Width = 90;
                }
                if (Form1denglu.main.kgdun == "kg")
                {
                    this.dgvInfo.Columns[10].HeaderText = Form1denglu.main.maozhongname + ":kg";
                    this.dgvInfo.Columns[11].HeaderText = Form1denglu.main.pizhongname + ":kg";
                    this.dgvInfo.Columns[12].HeaderText = Form1denglu.main.jingzhongname + ":kg";
                }
                else
                {
                    this.dgvInfo.Columns[10].HeaderText = Form1denglu.main.maozhongname + ":吨";
                    this.dgvInfo.Columns[11].HeaderText = Form1denglu.main.pizhongname + ":吨";
                    this.dgvInfo.Columns[12].HeaderText = Form1denglu.main.jingzhongname + ":吨";
                }
                this.dgvInfo.Columns[13].HeaderText = Form1denglu.main.maozhongsibangname;
                this.dgvInfo.Columns[13].Width = 90;
                this.dgvInfo.Columns[14].HeaderText = Form1denglu.main.pizhongsibangname;
                this.dgvInfo.Columns[14].Width = 90;
                this.dgvInfo.Columns[15].HeaderText = Form1denglu.main.maozhongname + "时间";
                this.dgvInfo.Columns[15].Width = 140;
                this.dgvInfo.Columns[16].HeaderText = Form1denglu.main.pizhongname + "时间";
                this.dgvInfo.Columns[16].Width = 140;
                if (Form1denglu.main.qiyongguige == "1")
                {
                    this.dgvInfo.Columns[0x11].HeaderText = Form1denglu.main.guigename;
                    this.dgvInfo.Columns[0x11].Width = 140;
                }
                else
                {
                    this.dgvInfo.Columns[0x11].Visible = false;
                }
                if (Form1denglu.main.qiyongbei1 == "1")
                {
                    this.dgvInfo.Columns[0x12].HeaderText = Form1denglu.main.bei1name;
                    this.dgvInfo.Columns[0x12].Width = 140;
                }
                else
                {
                    this.dgvInfo.Columns[0x12].Visible = false;
                }
                if (Form1denglu.main.qiyongbei2 == "1")
                {
                    this.dgvInfo.Columns[0x13].HeaderText = Form1denglu.main.bei2name;
                    this.dgvInfo.Columns[0x13].Width = 180;
                }
                else
                {
                    this.dgvInfo.Columns[0x13].Visible = false;
                }
                // Columns 20 to 23 (unit price, fee 2, deduction, weighing fee) show when charging
                // is on or unit price is enabled. With unit price off ("0"), only the weighing fee
                // column 23 remains.
                if ((Form1denglu.main.kaiqishoufei != "0") || (Form1denglu.main.qiyongdanjia == "1"))
                {
                    this.dgvInfo.Columns[20].HeaderText = Form1denglu.main.danjianame;
                    this.dgvInfo.Columns[20].Width = 100;
                    this.dgvInfo.Columns[0x15].HeaderText = Form1denglu.main.danweinamexiao;
                    this.dgvInfo.Columns[0x15].Width = 110;
                    this.dgvInfo.Columns[0x16].HeaderText = Form1denglu.main.koukuanname;
                    this.dgvInfo.Columns[0x16].Width = 110;
                    this.dgvInfo.Columns[0x17].Width = 110;
                    this.dgvInfo.Columns[0x17].HeaderText = Form1denglu.main.bangfeiname + ":元";
                    if (Form1denglu.main.qiyongdanjia == "0")
                    {
                        this.dgvInfo.Columns[20].Visible = false;
                        this.dgvInfo.Columns[0x15].Visible = false;
                        this.dgvInfo.Columns[0x16].Visible = false;
                    }
                }
                else
                {
                    this.dgvInfo.Columns[20].Visible = false;
                    this.dgvInfo.Columns[0x15].Visible = false;
                    this.dgvInfo.Columns[0x16].Visible = false;
                    this.dgvInfo.Columns[0x17].Visible = false;
                }
                // Applied after the charge block so a disabled deduction hides column 22 even when
                // that block showed it.
                if (Form1denglu.main.qiyongkouhuokuan == "0")
                {
                    this.dgvInfo.Columns[0x16].Visible = false;
                }
                if (Form1denglu.main.qiyongyunfei == "1")
                {
                    this.dgvInfo.Columns[0x18].HeaderText = Form1denglu.main.yundanjianame;
                    this.dgvInfo.Columns[0x18].Width = 110;
                    // yunfeinei "1" keeps the freight amount column 25 but hides the per-unit
                    // freight column 24.
                    if (Form1denglu.main.yunfeinei == "1")
                    {
                        this.dgvInfo.Columns[0x18].Visible = false;
                    }
                    this.dgvInfo.Columns[0x19].Width = 110;
                    this.dgvInfo.Columns[0x19].HeaderText = Form1denglu.main.yunfeiname;
                }
                else
                {
                    this.dgvInfo.Columns[0x18].Visible = false;
                    this.dgvInfo.Columns[0x19].Visible = false;
                }
                if (Form1denglu.main.xianshicishu == "1")
                {
                    this.dgvInfo.Columns[0x1a].Width = 100;
                    this.dgvInfo.Columns[0x1a].HeaderText = "打印次数";
                }
                else
                {
                    this.dgvInfo.Columns[0x1a].Visible = false;
                }
                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    this.dgvInfo.Columns[0x1b].HeaderText = Form1denglu.main.fangliangxishuname;
                    this.dgvInfo.Columns[0x1b].Width = 100;
                    this.dgvInfo.Columns[0x1c].HeaderText = Form1denglu.main.fangliangname;
                    this.dgvInfo.Columns[0x1c].Width = 100;
                }
                else
                {
                    this.dgvInfo.Columns[0x1b].Visible = false;
                    this.dgvInfo.Columns[0x1c].Visible = false;
                }
                if (Form1denglu.main.qiyongyuanfa != "0")
                {
                    this.dgvInfo.Columns[0x1d].HeaderText = Form1denglu.main.yuanfaname;
                    this.dgvInfo.Columns[30].HeaderText = Form1denglu.main.sunhaoname;
                }
                else
                {
                    this.dgvInfo.Columns[0x1d].Visible = false;
                    this.dgvInfo.Columns[30].Visible = false;
                }
                // 0x87 is a width of 135 pixels for the void time column 31. 0x69, used below, is
                // 105.
                this.dgvInfo.Columns[0x1f].Width = 0x87;
                this.dgvInfo.Columns[0x1f].HeaderText = "作废时间";
                if (Form1denglu.main.qiyongyuancheng == "1")
                {
                    this.dgvInfo.Columns[0x20].Width = 0x69;
                    this.dgvInfo.Columns[0x20].HeaderText = "远程状态";
                }
                else
                {
                    this.dgvInfo.Columns[0x20].Visible = false;
                }
                // Columns 33 to 40 (flow weight, loss, fujian1 to fujian6) are shown only when
                // qiyongjinhuo is exactly "44". Columns 39 and 40 both get the fu2danwei header.
                if (Form1denglu.main.qiyongjinhuo == "44")
                {
                    this.dgvInfo.Columns[0x21].HeaderText = "流量秤重";
                    this.dgvInfo.Columns[0x22].HeaderText = "杂质";
                    this.dgvInfo.Columns[0x23].HeaderText = Form1denglu.main.fu1name;
                    this.dgvInfo.Columns[0x24].HeaderText = Form1denglu.main.fu2name;
                    this.dgvInfo.Columns[0x25].HeaderText = Form1denglu.main.danweinamexiao;
                    this.dgvInfo.Columns[0x26].HeaderText = Form1denglu.main.kuanmxiao;
                    this.dgvInfo.Columns[0x27].HeaderText = Form1denglu.main.fu2danwei;
                    this.dgvInfo.Columns[40].HeaderText = Form1denglu.main.fu2danwei;
                    this.dgvInfo.Columns[0x21].Width = 0x69;
                    this.dgvInfo.Columns[0x22].Width = 0x69;
                    this.dgvInfo.Columns[0x23].Width = 0x69;
                    this.dgvInfo.Columns[0x24].Width = 0x69;
                    this.dgvInfo.Columns[0x25].Width = 0x69;
                    this.dgvInfo.Columns[0x26].Width = 0x69;
                    this.dgvInfo.Columns[0x27].Width = 0x69;
                    this.dgvInfo.Columns[40].Width = 0x69;
                    this.dgvInfo.Columns[0x21].Visible = true;
                    this.dgvInfo.Columns[0x22].Visible = true;
                    this.dgvInfo.Columns[0x23].Visible = true;
                    this.dgvInfo.Columns[0x24].Visible = true;
                    this.dgvInfo.Columns[0x25].Visible = true;
                    this.dgvInfo.Columns[0x26].Visible = true;
                    this.dgvInfo.Columns[0x27].Visible = true;
                    this.dgvInfo.Columns[40].Visible = true;
                }
                else
                {
                    this.dgvInfo.Columns[0x21].Visible = false;
                    this.dgvInfo.Columns[0x22].Visible = false;
                    this.dgvInfo.Columns[0x23].Visible = false;
                    this.dgvInfo.Columns[0x24].Visible = false;
                    this.dgvInfo.Columns[0x25].Visible = false;
                    this.dgvInfo.Columns[0x26].Visible = false;
                    this.dgvInfo.Columns[0x27].Visible = false;
                    this.dgvInfo.Columns[40].Visible = false;
                }
                // Must run after all column settings above, because yiye copies header, width and
                // visibility onto the page columns by index.
                this.InitDataSet();
                try
                {
                    // lst gets the liushuihao of every row in the full result in query order, not
                    // just the current page. liushuizongshu is the last index, so 0 rows give -1.
                    Form1denglu.main.lst = new string[this.dtInfo.Rows.Count];
                    for (int i = 0; i < this.dtInfo.Rows.Count; i++)
                    {
                        Form1denglu.main.lst[i] = this.dtInfo.Rows[i][0].ToString();
                    }
                    Form1denglu.main.liushuizongshu = this.dtInfo.Rows.Count - 1;
                    this.toolStripLabel11.Text = " 合计已作废:" + this.dtInfo.Rows.Count.ToString() + "条";
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Placed in finally so it runs after paging and even when earlier steps threw. A
                // bei1nei containing "2" hides price columns 20 to 23 for every user whose name is
                // not "管理员", overriding the choices above.
                if (Form1denglu.main.bei1nei.Contains("2") && (Form1denglu.main.name != "管理员"))
                {
                    this.dgvInfo.Columns[20].Visible = false;
                    this.dgvInfo.Columns[0x15].Visible = false;
                    this.dgvInfo.Columns[0x16].Visible = false;
                    this.dgvInfo.Columns[0x17].Visible = false;
                }
            }
        }

        /// <summary>
        /// Draws a 1-based row number in each row header. RowIndex is relative to the bound page,
        /// so every page numbers its rows from 1.
        /// </summary>
        private void dgvInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.ColumnIndex < 0) && (e.RowIndex >= 0))
            {
                // Paints the default header first. The number is then drawn inside a 2-pixel
                // inset, and Handled stops the grid from painting over it.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle cellBounds = e.CellBounds;
                cellBounds.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, cellBounds, e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Restores the selected row by liushuihao from column 0, whether or not that column is
        /// visible. The row gets status '作废后又恢复', the current time as fuyongshijian, and a wancheng
        /// chosen by the first matching test. A serial containing "预存" gives '3'. Gross weight
        /// (column 10) of "0" gives '2'. Tare weight (column 11) of "0" gives '0'. Anything else
        /// gives '1'.
        /// </summary>
        private void huifuhuifu()
        {
            try
            {
                string str;
                if (this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim().Contains("预存"))
                {
                    // Single quotes are doubled so the serial stays inside the SQL string literal.
                    str = "UPDATE chengzhong set zhuangtai='作废后又恢复',wancheng='3',fuyongshijian ='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where liushuihao='" + this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim().Replace("'", "''") + "' ";
                }
                else if (this.dgvInfo[10, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim().Equals("0"))
                {
                    // For example, gross "0" and tare "5000" take this branch and set wancheng
                    // '2'.
                    str = "UPDATE chengzhong set zhuangtai='作废后又恢复',wancheng='2',fuyongshijian ='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where liushuihao='" + this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim().Replace("'", "''") + "' ";
                }
                else if (this.dgvInfo[11, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim().Equals("0"))
                {
                    str = "UPDATE chengzhong set zhuangtai='作废后又恢复',wancheng='0',fuyongshijian ='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where liushuihao='" + this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim().Replace("'", "''") + "' ";
                }
                else
                {
                    str = "UPDATE chengzhong set zhuangtai='作废后又恢复',wancheng='1',fuyongshijian ='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where liushuihao='" + this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim().Replace("'", "''") + "' ";
                }
                // With an empty grid, CurrentCell is null and the code above throws first, so the
                // catch shows the no-selection message.
                if (this.dgvInfo.Rows.Count != 0)
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str);
                }
            }
            catch
            {
                MessageBox.Show("没有选中数据!");
            }
        }

        /// <summary>
        /// Restore button. It asks for confirmation, then restores the row unless prepayments are
        /// enabled, the row has a positive net weight and its customer has prepayment records. On
        /// success it reloads both this list and the main form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvInfo.Rows.Count != 0)
                {
                    string text = "";
                    // Column 1 is the visible serial under ziding and dangri rules (see data()).
                    // It is used only for the dialog caption; the update itself always uses column
                    // 0.
                    if (Form1denglu.main.liushuiguize == "ziding")
                    {
                        text = this.dgvInfo[1, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim();
                    }
                    else if (Form1denglu.main.liushuiguize == "dangri")
                    {
                        text = this.dgvInfo[1, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim();
                    }
                    else
                    {
                        text = this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim();
                    }
                    if (MessageBox.Show("您确定重新使用:车号" + this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim() + "  这条数据吗？", "恢复:" + text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        if ((Form1denglu.main.qiyongyucunkuan == "1") || (Form1denglu.main.qiyongyucundun == "1"))
                        {
                            // Net weight in column 12 must parse as a number. Otherwise the outer
                            // catch reports no selection and nothing is restored.
                            if (double.Parse(this.dgvInfo[12, this.dgvInfo.CurrentCell.RowIndex].Value.ToString()) > 0.0)
                            {
                                string str2 = "0";
                                try
                                {
                                    // Counts prepayment rows for the customer in column 9
                                    // (danwei).
                                    string str3 = "select count(*) from yucunkuan where danwei='" + this.dgvInfo[9, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Replace("'", "''") + "'";
                                    str2 = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, str3).ToString();
                                }
                                catch
                                {
                                }
                                // If the count query failed, str2 stays "0" and the restore goes
                                // ahead.
                                if (double.Parse(str2) > 0.0)
                                {
                                    MessageBox.Show("因为本条数据 的所属客户关联着预存款项，如果恢复作废内容，可能导致统计扣除等不准确！！", "恢复失败！！！不允许恢复！");
                                }
                                else
                                {
                                    // Order matters: update the row first, then reload this list
                                    // (under the default condition the restored row drops out,
                                    // since wancheng is no longer '4'), then refresh the main
                                    // form.
                                    this.huifuhuifu();
                                    this.data();
                                    Form1denglu.main.data();
                                    MessageBox.Show("恢复成功!");
                                }
                            }
                            else
                            {
                                this.huifuhuifu();
                                this.data();
                                Form1denglu.main.data();
                                MessageBox.Show("恢复成功!");
                            }
                        }
                        else
                        {
                            this.huifuhuifu();
                            this.data();
                            Form1denglu.main.data();
                            MessageBox.Show("恢复成功!");
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("没有选中数据!");
            }
        }

        /// <summary>
        /// Pager buttons are matched by their displayed text, so renaming an item stops it from
        /// working.
        /// </summary>
        private void bdnInfo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Text == "关闭")
                {
                    this.Close();
                }
                if (e.ClickedItem.Text == "上一页")
                {
                    // The page number is decremented before the bound check and is not restored
                    // when the check fails.
                    this.pageCurrent--;
                    if (this.pageCurrent <= 0)
                    {
                        MessageBox.Show("已经是第一页，请点击“下一页”查看！");
                    }
                    else
                    {
                        // The start row for page p is pageSize*(p-1). Page 3 with 20 rows per page
                        // starts at row 40.
                        this.nCurrent = this.pageSize * (this.pageCurrent - 1);
                        this.LoadData();
                    }
                }
                if (e.ClickedItem.Text == "下一页")
                {
                    this.pageCurrent++;
                    if (this.pageCurrent > this.pageCount)
                    {
                        MessageBox.Show("已经是最后一页，请点击“上一页”查看！");
                    }
                    else
                    {
                        this.nCurrent = this.pageSize * (this.pageCurrent - 1);
                        this.LoadData();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the selected voided record, then checks whether chengzhong has become empty.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.shanchu1();
                this.jianchehaiyou();
            }
            catch
            {
                MessageBox.Show("没有选中数据!");
            }
        }

        /// <summary>
        /// Runs only when chengzhong has no rows at all, not merely no voided rows. It resets the
        /// counters in gongsi and liushuihao, empties the listed tables, then clears the running
        /// flags and restarts the application. Each step has its own try so one failing statement
        /// does not stop the rest.
        /// </summary>
        private void jianchehaiyou()
        {
            try
            {
                string text = "select count(*) from chengzhong";
                if (int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, text).ToString()) == 0)
                {
                    try
                    {
                        string str2;
                        str2 = "UPDATE gongsi set zuida='0',pici='0',bei22='0',bei55='986'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str2);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string str3;
                        str3 = "delete FROM cheliangxinxi";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str3);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string str4;
                        str4 = "delete FROM chengzhong1";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str4);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string str5;
                        str5 = "delete FROM chengzhong2";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str5);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string str6;
                        str6 = "delete FROM xiaopiao";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str6);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string str7;
                        str7 = "delete FROM denglurizhi";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str7);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string str8;
                        str8 = "UPDATE liushuihao set zuidashi='0',zuida='0',liushuihao='0',liushuihao2='0',yucunliushui= '0',pingzhengbianhao='0',jinliu='0',xiaoliu='0',neiliu='0',jinshi='0',xiaoshi='0',neishi='0'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str8);
                    }
                    catch
                    {
                    }
                    MessageBox.Show("已全部彻底删除! 数据库已无数据 流水号从 00001 开始");
                    try
                    {
                        Form1denglu.main.bRunning = false;
                        Form1denglu.main.bRunning2 = false;
                        Application.Restart();
                    }
                    catch
                    {
                    }
                }
                // Refreshes the main form in every case, including when the table still has rows.
                Form1denglu.main.data();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Preview/print for the selected voided record. It first records the row's absolute
        /// position in the full result in main.liushuixxx.
        /// </summary>
        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvInfo.Rows.Count != 0)
                {
                    try
                    {
                        int num;
                        if (this.txtCurrentPage.Text == "1")
                        {
                            num = this.dgvInfo.CurrentCell.RowIndex;
                        }
                        else
                        {
                            // The 20 must match pageSize. Page 3, grid row 5 gives (3-1)*20+5 =
                            // 45.
                            num = ((int.Parse(this.txtCurrentPage.Text) - 1) * 20) + this.dgvInfo.CurrentCell.RowIndex;
                        }
                        Form1denglu.main.liushuixxx = num;
                    }
                    catch
                    {
                    }
                    this.bdtianchong(this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    // Column 0x12 is 18, the bei1 column. A dispatch preview is used only when
                    // qiyongpaiche is "2" and bei1 is one of the five outbound words.
                    if ((Form1denglu.main.qiyongpaiche == "2") && (((this.dgvInfo[0x12, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() == "出库") || (this.dgvInfo[0x12, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() == "出货")) || ((this.dgvInfo[0x12, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() == "销售") || ((this.dgvInfo[0x12, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() == "发货") || (this.dgvInfo[0x12, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() == "发料")))))
                    {
                        if (Form1denglu.main.qiyongpaichezidingyi == "1")
                        {
                            // qiyongpaichezidingyi "1" picks paichebangdanfile as the template,
                            // otherwise paicheyangshi.
                            Paicheyulan paicheyulan = new Paicheyulan("zhengchang", Form1denglu.main.paichebangdanfile, this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString());
                            paicheyulan.ShowDialog();
                        }
                        else
                        {
                            Paicheyulan paicheyulan2 = new Paicheyulan("zhengchang", Form1denglu.main.paicheyangshi, this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString());
                            paicheyulan2.ShowDialog();
                        }
                    }
                    else if (Form1denglu.main.bangdangeshi.Equals("不使用自定义磅单"))
                    {
                        // Passes the serial, column 26 (erpdouble, headed 打印次数) and column 3
                        // (yunfeidaxie, headed 毛皮磅时) with the "zuofei" mode.
                        yulan.yulan1("zuofei", Form1denglu.main.morenbangdan, this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), this.dgvInfo[0x1a, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), this.dgvInfo[3, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                    }
                    else
                    {
                        yulan.yulan2("zuofei", this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), this.dgvInfo[0x1a, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim(), this.dgvInfo[3, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the index of the first space in sss, or -1 when there is none. A null argument
        /// throws.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

        private void bdtianchong()
        {
        }

        /// <summary>
        /// Full query result from data(). Each page is a separate copy built in yiye.
        /// </summary>
        private DataTable dtInfo = new DataTable();
        /// <summary>
        /// Row source for the second pager (dataGridView1).
        /// </summary>
        private DataTable dtInfo2 = new DataTable();
        // 已作废数据的查询条件 (where 之后的部分), 打开时列出全部作废数据
        private string zonghetiaojian = " wancheng='4' order by riqi desc";
        // 全部数据的查询条件 (含 where), 由 data2 生成, 查询后删除时沿用
        private string comss = "";
        // 本窗口已做过删除前的自动备份
        private bool yijingbeifen;
        /// <summary>
        /// Rows per page; the fixed 20 in toolStripMenuItem12_Click depends on this value.
        /// </summary>
        private int pageSize = 20;
        /// <summary>
        /// Number of pages, set by InitDataSet. It is 0 for an empty result.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// 1-based number of the page shown.
        /// </summary>
        private int pageCurrent;
        /// <summary>
        /// Index in dtInfo of the first row of the next page to load. The pager handlers recompute
        /// it before each LoadData.
        /// </summary>
        private int nCurrent;
        /// <summary>
        /// The same four values for the second pager.
        /// </summary>
        private int pageSize2 = 20;
        private int pageCount2;
        private int pageCurrent2;
        private int nCurrent2;

        /// <summary>
        /// dtInfo 分页 (每页 pageSize 条), 显示第一页
        /// </summary>
        private void InitDataSet()
        {
            // Ceiling division: 45 rows at 20 per page give (45+19)/20 = 3 pages.
            pageCount = (dtInfo.Rows.Count + pageSize - 1) / pageSize;
            pageCurrent = 1;
            nCurrent = 0;
            LoadData();
        }

        /// <summary>
        /// 把 dtInfo 自 nCurrent 起的一页放进 dgvInfo
        /// </summary>
        private void LoadData()
        {
            lblPageCount.Text = pageCount.ToString();
            txtCurrentPage.Text = pageCurrent.ToString();
            // yiye returns the end of the shown range, so after loading page 1 of 45 rows,
            // nCurrent is 20.
            nCurrent = yiye(dgvInfo, dtInfo, nCurrent, pageSize);
        }

        private void InitDataSet2()
        {
            // Same paging as InitDataSet, applied to dtInfo2 and dataGridView1.
            pageCount2 = (dtInfo2.Rows.Count + pageSize2 - 1) / pageSize2;
            pageCurrent2 = 1;
            nCurrent2 = 0;
            LoadData2();
        }

        private void LoadData2()
        {
            toolStripLabel9.Text = pageCount2.ToString();
            toolStripTextBox2.Text = pageCurrent2.ToString();
            nCurrent2 = yiye(dataGridView1, dtInfo2, nCurrent2, pageSize2);
        }

        /// <summary>
        /// 把 quanbu 自第 qishi 行起的一页 (至多 meiye 行) 交给表格, 各列的标题、宽度和显示与换页前相同;
        /// 返回下一页的起始行
        /// </summary>
        private static int yiye(DataGridView biaoge, DataTable quanbu, int qishi, int meiye)
        {
            // Clone copies only the schema, so the page has the same columns in the same order.
            // That is what lets the settings be restored by index.
            DataTable ye = quanbu.Clone();
            // The end is clamped to the row count. Start 40, 20 per page and 45 rows give rows 40
            // to 44 and a return value of 45.
            int jieshu = Math.Min(qishi + meiye, quanbu.Rows.Count);
            for (int i = qishi; i < jieshu; i++)
            {
                ye.ImportRow(quanbu.Rows[i]);
            }
            // Mono 换数据源时重新生成各列, 先记下各列的设置, 换后放回
            DataGridViewColumn[] jiu = new DataGridViewColumn[biaoge.Columns.Count];
            // The column objects are captured before the DataSource change that may replace them.
            biaoge.Columns.CopyTo(jiu, 0);
            biaoge.DataSource = ye;
            // Bounded by both counts in case the new binding produces fewer columns.
            for (int i = 0; i < jiu.Length && i < biaoge.Columns.Count; i++)
            {
                biaoge.Columns[i].HeaderText = jiu[i].HeaderText;
                biaoge.Columns[i].Width = jiu[i].Width;
                biaoge.Columns[i].Visible = jiu[i].Visible;
            }
            return jieshu;
        }

        /// <summary>
        /// 已作废数据导出到 Excel
        /// </summary>
        private void 导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            daochu1();
        }

        /// <summary>
        /// 彻底删除作废列表中选中的一条 (删除前每个窗口自动备份一次数据库); 查账流水时其后的记录重新编号
        /// </summary>
        private void shanchu1()
        {
            // The row index is relative to the page shown. Serial, date and number are all read
            // from that grid row.
            int hang = dgvInfo.CurrentCell.RowIndex;
            string liushui = dgvInfo[0, hang].Value.ToString().Trim();
            if (MessageBox.Show("您确定要彻底删除本条作废数据吗？不可恢复!", "删除:" + liushui, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // A networked client skips the backup. Otherwise the first confirmed delete in
                // each window instance backs up the database. The flag is set before the call, so
                // a failed backup is not retried in this window.
                if (Form1denglu.main.lianwangkehuduan == false && yijingbeifen == false)
                {
                    try
                    {
                        yijingbeifen = true;
                        Form1denglu.main.shujukubeifen("自动", Form1denglu.main.beifenlujing, DateTime.Now.ToString("yyyy.MM.dd 单删"));
                    }
                    catch
                    {
                    }
                }
                // Parameterized by liushuihao, so quotes in the serial need no escaping.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "delete from chengzhong where liushuihao=@p0", liushui);
                if (Form1denglu.main.liushuiguize == "chazhang")
                {
                    // The deleted row's cells are still in the grid here, since data() has not yet
                    // rebound it. Under chazhang, column 1 holds tebiewenzi because of the Replace
                    // in data().
                    zidongpaixu(dgvInfo[2, hang].Value.ToString(), dgvInfo[1, hang].Value.ToString().Trim(), "zuofei");
                }
                // Reloads the list so the deleted row disappears and lst and the paging are
                // rebuilt.
                data();
                MessageBox.Show("本条数据已彻底删除!");
            }
        }

        /// <summary>
        /// 查账流水 (tebiewenzi, 6 位连续编号, 计数在 liushuihao.zuidashi) 删除记录后重排: 从删掉的最早一条的
        /// 日期 riqi 与编号 bianhao 起, 之后的记录按日期依次重新编号, 计数记为最后一个编号
        /// </summary>
        private void zidongpaixu(string riqi, string bianhao, string laiyuan)
        {
            int hao;
            DateTime qishi;
            // A number or date that does not parse leaves every record and the counter unchanged.
            if (!int.TryParse(bianhao, out hao) || !DateTime.TryParse(riqi, out qishi))
            {
                return;
            }
            // Every record dated at or after the deleted one is renumbered, in date order,
            // whatever its wancheng.
            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select liushuihao from chengzhong where riqi >= @p0 order by riqi asc", qishi);
            foreach (DataRow row in dt.Rows)
            {
                // Numbers are zero-padded to six digits. Starting from "000012", the first row
                // gets "000012", the next "000013", and so on.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE chengzhong set tebiewenzi=@p0 where liushuihao=@p1", hao.ToString().PadLeft(6, '0'), row[0].ToString());
                hao++;
            }
            // The counter is set to the last number assigned. With no matching rows it becomes one
            // less than the deleted number, for example 11 for "000012".
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE liushuihao set zuidashi=@p0", (hao - 1).ToString());
        }
    }
}
