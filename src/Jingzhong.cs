/*
 * Shows the day's completed weighing records (wancheng '1' in chengzhong) in a paged grid and
 * offers voiding, editing, reprinting, photo and video lookup, and a summary report for the
 * selected record. Jingzhong_Load builds the SELECT into tableName from settings on
 * Form1denglu.main. data() then runs it with the filter in tiaojian, sets up the grid columns by
 * position and hands the table to InitDataSet, which slices it into 20-row pages through LoadData.
 * Actions read the current row by column index, so the SELECT column order and the index-based
 * code in data(), zuofeishuju, yulanl and the other handlers must change together. Voids and edits
 * write to the database, then call data() and Form1denglu.main.data() to refresh; previews first
 * call tianchong, which copies the record into t and into the emp table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
	/// <summary>
	/// The form is opened with a source tag (laizi) and reads its settings from the shared
	/// Form1denglu.main object. It keeps the full query result in dtInfo and binds only one page of
	/// it at a time.
	/// </summary>
	public class Jingzhong : ImeForm
	{
		/// <summary>
		/// SELECT statement built once in Jingzhong_Load and ending in the day's WHERE condition.
		/// data() appends tiaojian to it, so it must stay a complete query that accepts further "
		/// and ..." clauses.
		/// </summary>
		private string tableName = "";

		/// <summary>
		/// Extra WHERE fragment starting with " and", set by the car-number search and the
		/// reserve-data menu. Handlers that edit or void records reset it to "" before reloading,
		/// which drops any active search.
		/// </summary>
		private string tiaojian = "";

		/// <summary>
		/// Full result of the last query. The grid shows only a slice of it, and both the paging
		/// and the lst array on Form1denglu.main are built from this table, not from the visible
		/// page.
		/// </summary>
		private DataTable dtInfo = new DataTable();

		private string bangdangeshis = Form1denglu.main.bangdangeshi;

		/// <summary>
		/// One-shot flag. toolStripMenuItem1_Click sets it, and data() reads it to change the title
		/// and clears it, so later reloads run without it.
		/// </summary>
		private bool baoliu;

		/// <summary>
		/// Record copy filled by tianchong before each preview or print. A new instance replaces it
		/// on every call, so no field carries over from one record to the next.
		/// </summary>
		private ReportInfo t = new ReportInfo();

		/// <summary>
		/// Source tag passed to the constructor. Jingzhong_Load maps "qiye", "biaozhun" and any
		/// other value to one of three open-form flags on Form1denglu.main.
		/// </summary>
		private string laizi;

		/// <summary>
		/// Rows per page, set to 20 in InitDataSet. The row-offset arithmetic in
		/// 查询ToolStripMenuItem_Click, yulanl and paichedayin uses a literal 20, so both must change
		/// together.
		/// </summary>
		private int pageSize;

		private int nMax;

		/// <summary>
		/// Number of pages, rounded up in InitDataSet.
		/// </summary>
		private int pageCount;

		/// <summary>
		/// Page number starting at 1, shown in txtCurrentPage.
		/// </summary>
		private int pageCurrent;

		/// <summary>
		/// Zero-based index into dtInfo of the next row LoadData imports. LoadData moves it past
		/// each row it copies, and the paging handlers set it to the first row of the page before
		/// each load.
		/// </summary>
		private int nCurrent;

		private IContainer components = null;

		private DataGridView dgvInfo;

		private Button button1;

		private Button button2;

		private BindingNavigator bdnInfo;

		private ToolStripLabel bindingNavigatorCountItem;

		private ToolStripButton bindingNavigatorMoveFirstItem;

		private ToolStripButton bindingNavigatorMovePreviousItem;

		private ToolStripSeparator bindingNavigatorSeparator;

		private ToolStripTextBox bindingNavigatorPositionItem;

		private ToolStripSeparator bindingNavigatorSeparator1;

		private ToolStripButton bindingNavigatorMoveNextItem;

		private ToolStripButton bindingNavigatorMoveLastItem;

		private ToolStripSeparator bindingNavigatorSeparator2;

		private BindingSource bdsInfo;

		private ToolStripLabel toolStripLabel1;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripTextBox txtCurrentPage;

		private ToolStripLabel toolStripLabel2;

		private ToolStripLabel lblPageCount;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripLabel toolStripLabel3;

		private Button button3;

		private Button button4;

		private ContextMenuStrip contextMenuStrip4;

		private ToolStripMenuItem 查询ToolStripMenuItem;

		private ToolStripMenuItem toolStripMenuItem12;

		private ToolStripMenuItem 删除ToolStripMenuItem;

		private ToolStripMenuItem 修改磅单ToolStripMenuItem;

		private ToolStripMenuItem toolStripMenuItem4;

		private ToolStripMenuItem toolStripMenuItem1;

		private Button button5;

		private Button button6;

		private ToolStripMenuItem 字体颜色ToolStripMenuItem;

		private ToolStripMenuItem toolStripMenuItem6;

		private ToolStripMenuItem toolStripMenuItem18;

		private ToolStripMenuItem toolStripMenuItem15;

		private ToolStripLabel toolStripLabel7;

		private ToolStripTextBox toolStripTextBox3;

		private ToolStripButton toolStripButton7;

		/// <summary>
		/// Resets paging to the first page of the current dtInfo and loads that page. The page
		/// count is rounded up: 45 rows give 45 / 20 = 2, plus 1 for the remainder of 5, so 3
		/// pages; 40 rows give exactly 2.
		/// </summary>
		private void InitDataSet()
		{
			this.pageSize = 20;
			this.nMax = this.dtInfo.Rows.Count;
			this.pageCount = this.nMax / this.pageSize;
			if (this.nMax % this.pageSize > 0)
			{
				this.pageCount++;
			}
			// Returning to page 1 with nCurrent 0 on every reload means a search or refresh lands
			// on the first page, even when another page was open.
			this.pageCurrent = 1;
			this.nCurrent = 0;
			this.LoadData();
		}

		/// <summary>
		/// Copies the rows of the current page into a new table with dtInfo's schema (Clone copies
		/// the columns, not the rows) and rebinds the navigator and grid to it. Rows run from
		/// nCurrent up to pageSize × pageCurrent, or up to nMax on the last page so a short final
		/// page stops at the end. For 45 rows, page 3 imports indexes 40 to 44.
		/// </summary>
		private void LoadData()
		{
			DataTable dataTable = this.dtInfo.Clone();
			int num2, num;
			if (this.pageCurrent == this.pageCount)
			{
				num = this.nMax;
			}
			else
			{
				num = this.pageSize * this.pageCurrent;
			}
			num2 = this.nCurrent;
			// The labels are refreshed before the copy, so the page numbers match the page about
			// to appear.
			this.lblPageCount.Text = this.pageCount.ToString();
			this.txtCurrentPage.Text = Convert.ToString(this.pageCurrent);
			for (int i = num2; i < num; i++)
			{
				dataTable.ImportRow(this.dtInfo.Rows[i]);
				this.nCurrent++;
			}
			// The binding source, navigator and grid all point at the page table, so the
			// navigator's built-in move buttons step through the current page's rows only.
			this.bdsInfo.DataSource = dataTable;
			this.bdnInfo.BindingSource = this.bdsInfo;
			this.dgvInfo.DataSource = this.bdsInfo;
		}

		/// <summary>
		/// Only stores laizi and builds the controls; all data loading happens later, in
		/// Jingzhong_Load.
		/// </summary>
		public Jingzhong(string laizi)
		{
			this.laizi = laizi;
			this.InitializeComponent();
		}

		/// <summary>
		/// Opens the day's summary report. It runs its own query on chengzhong with a fixed column
		/// list rather than using dtInfo, so the report ignores both the search filter and the
		/// page. In ton mode the three weights are divided by 1000 in SQL and aliased back to their
		/// own names, so the report sees the same column names in both modes. The empty check looks
		/// at the visible grid only, and any failure is swallowed without a message.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.dgvInfo.Rows.Count != 0)
				{
					string sql = "";
					if (Form1denglu.main.kgdun == "kg")
					{
						sql = "select chehao,pinming,danwei,maozhong,pizhong,jingzhong,feiyong,riqi from chengzhong where " + Form1denglu.main.dangriziduan + " and wancheng='1' ";
					}
					else
					{
						sql = "select chehao,pinming,danwei,maozhong/1000 as maozhong,pizhong/1000 as pizhong,jingzhong/1000 as jingzhong,feiyong,riqi from chengzhong where " + Form1denglu.main.dangriziduan + " and wancheng='1' ";
					}
					DataTable dsSource = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
					MaopiHuizong maopiHuizong = new MaopiHuizong("Dangrijingzhonghuizong", dsSource, "");
					maopiHuizong.ShowDialog();
				}
				else
				{
					MessageBox.Show("没有内容可以打印!");
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reloads dtInfo from tableName plus tiaojian, sets the header, width and visibility of
		/// each grid column by fixed index from the settings on Form1denglu.main, then pages the
		/// table. The indexes follow the SELECT list from Jingzhong_Load: 0 liushuihao, 1 the
		/// second serial column, 2 riqi, 4 jiesuan, 5 chehao, 6 pinming, 7 danwei, 8–10 the three
		/// weights, 14 feiyong, 18 shizhong, 28 erpdouble, 37 yucunliushui, 41–46 fujian1–6.
		/// </summary>
		public void data()
		{
			try
			{
				try
				{
					// An exception from the query or from the column setup lands in the inner
					// catch and returns without reaching InitDataSet; the finally block still
					// runs.
					this.dtInfo = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, this.tableName + this.tiaojian);
					// The full table is bound first so that all columns exist while headers and
					// widths are set. InitDataSet then rebinds the grid to the current page only.
					// Mono rebuilds generated columns at each rebinding (headers, widths and hiding
					// are lost on every page), so the columns are declared once from the table.
					if (this.dgvInfo.Columns.Count == 0)
					{
						// AutoGenerateColumns is turned off before the columns are added, so later
						// DataSource assignments bind to these columns by DataPropertyName instead
						// of adding their own. Because the columns are created only on the first
						// call, every later query must return the same column names.
						this.dgvInfo.AutoGenerateColumns = false;
						foreach (DataColumn lie in this.dtInfo.Columns)
						{
							this.dgvInfo.Columns.Add(new DataGridViewTextBoxColumn { Name = lie.ColumnName, DataPropertyName = lie.ColumnName, HeaderText = lie.ColumnName });
						}
					}
					this.dgvInfo.DataSource = this.dtInfo;
					// Columns 0 and 1 both hold serial numbers, and suodingmaopi and liushuiguize
					// below decide which one shows. In suodingmaopi mode column 1 carries
					// jinxiaoliushui, because Jingzhong_Load swapped that column into the query.
					this.dgvInfo.Columns[0].Width = 170;
					this.dgvInfo.Columns[1].Width = 170;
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
						// "ziding" and "dangri" show column 1 only. "chazhang" also shows column 1
						// (tebiewenzi in that mode) at width 100. Any other rule, such as "riqi",
						// shows column 0 only.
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
						else if (Form1denglu.main.liushuiguize == "chazhang")
						{
							this.dgvInfo.Columns[0].Visible = false;
							this.dgvInfo.Columns[1].Width = 100;
							this.dgvInfo.Columns[1].Visible = true;
						}
						else
						{
							this.dgvInfo.Columns[0].Visible = true;
							this.dgvInfo.Columns[1].Visible = false;
						}
					}
					this.dgvInfo.Columns[2].HeaderText = "日期";
					this.dgvInfo.Columns[2].Width = 140;
					this.dgvInfo.Columns[3].HeaderText = "毛皮磅时";
					this.dgvInfo.Columns[3].Width = 90;
					// Column 3 stays hidden but is still read: yulanl passes it to the preview,
					// and toolStripMenuItem6_Click parses weighing timestamps out of it.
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
					this.dgvInfo.Columns[5].HeaderText = Form1denglu.main.chehaoname.Trim().Replace(":", "");
					this.dgvInfo.Columns[5].Width = 110;
					this.dgvInfo.Columns[6].HeaderText = Form1denglu.main.pinmingname.Trim().Replace(":", "");
					this.dgvInfo.Columns[6].Width = 130;
					this.dgvInfo.Columns[7].HeaderText = Form1denglu.main.danweiname.Trim().Replace(":", "");
					this.dgvInfo.Columns[7].Width = 140;
					// Width follows the longest of the three trimmed weight names. Any name over 3
					// characters gives all three columns 120; otherwise any name over 2 gives 110,
					// and shorter names give 100. For example, a three-character name with none
					// longer gives 110.
					if (Form1denglu.main.maozhongname.Trim().Length > 3 || Form1denglu.main.pizhongname.Trim().Length > 3 || Form1denglu.main.jingzhongname.Trim().Length > 3)
					{
						this.dgvInfo.Columns[8].Width = 120;
						this.dgvInfo.Columns[9].Width = 120;
						this.dgvInfo.Columns[10].Width = 120;
					}
					else if (Form1denglu.main.maozhongname.Trim().Length > 2 || Form1denglu.main.pizhongname.Trim().Length > 2 || Form1denglu.main.jingzhongname.Trim().Length > 2)
					{
						this.dgvInfo.Columns[8].Width = 110;
						this.dgvInfo.Columns[9].Width = 110;
						this.dgvInfo.Columns[10].Width = 110;
					}
					else
					{
						this.dgvInfo.Columns[8].Width = 100;
						this.dgvInfo.Columns[9].Width = 100;
						this.dgvInfo.Columns[10].Width = 100;
					}
					// The unit suffix in the header matches the query, where ton mode has already
					// divided the weights by 1000 in Jingzhong_Load.
					if (Form1denglu.main.kgdun == "kg")
					{
						this.dgvInfo.Columns[8].HeaderText = Form1denglu.main.maozhongname.Trim().Replace(":", "") + ":kg";
						this.dgvInfo.Columns[9].HeaderText = Form1denglu.main.pizhongname.Trim().Replace(":", "") + ":kg";
						this.dgvInfo.Columns[10].HeaderText = Form1denglu.main.jingzhongname.Trim().Replace(":", "") + ":kg";
					}
					else
					{
						this.dgvInfo.Columns[8].HeaderText = Form1denglu.main.maozhongname.Trim().Replace(":", "") + ":吨";
						this.dgvInfo.Columns[9].HeaderText = Form1denglu.main.pizhongname.Trim().Replace(":", "") + ":吨";
						this.dgvInfo.Columns[10].HeaderText = Form1denglu.main.jingzhongname.Trim().Replace(":", "") + ":吨";
					}
					// The price, receivable, deduction and fee columns (11–14) appear when fees
					// are on (kaiqishoufei not "0") or unit prices are on (qiyongdanjia "1"). With
					// fees on but prices off, columns 11 and 12 are hidden again. Column 13 is
					// hidden separately below when qiyongkouhuokuan is "0".
					if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
					{
						this.dgvInfo.Columns[11].Width = 105;
						this.dgvInfo.Columns[11].HeaderText = Form1denglu.main.danjianame;
						this.dgvInfo.Columns[12].Width = 105;
						this.dgvInfo.Columns[12].HeaderText = Form1denglu.main.danweinamexiao;
						this.dgvInfo.Columns[13].HeaderText = Form1denglu.main.koukuanname;
						this.dgvInfo.Columns[13].Width = 105;
						this.dgvInfo.Columns[14].HeaderText = Form1denglu.main.bangfeiname + ":元";
						this.dgvInfo.Columns[14].Width = 125;
						if (Form1denglu.main.qiyongdanjia == "0")
						{
							this.dgvInfo.Columns[11].Visible = false;
							this.dgvInfo.Columns[12].Visible = false;
						}
					}
					else
					{
						this.dgvInfo.Columns[11].Visible = false;
						this.dgvInfo.Columns[12].Visible = false;
						this.dgvInfo.Columns[13].Visible = false;
						this.dgvInfo.Columns[14].Visible = false;
					}
					if (Form1denglu.main.qiyongkouhuokuan == "0")
					{
						this.dgvInfo.Columns[13].Visible = false;
					}
					// The deduction columns are 15 lingkou, 17 shijikouliang and 18 shizhong; the
					// shizhong header carries the weight unit.
					if (Form1denglu.main.qiyonglingkou == "1")
					{
						this.dgvInfo.Columns[15].HeaderText = Form1denglu.main.kouliangname.Trim().Replace(":", "");
						this.dgvInfo.Columns[17].HeaderText = "扣量总和";
						if (Form1denglu.main.kgdun == "kg")
						{
							this.dgvInfo.Columns[18].HeaderText = Form1denglu.main.shizhongname.Trim().Replace(":", "") + ":kg";
						}
						else
						{
							this.dgvInfo.Columns[18].HeaderText = Form1denglu.main.shizhongname.Trim().Replace(":", "") + ":吨";
						}
					}
					else
					{
						this.dgvInfo.Columns[15].Visible = false;
						this.dgvInfo.Columns[17].Visible = false;
						this.dgvInfo.Columns[18].Visible = false;
					}
					// Column 16 (lingkou2) is headed with the unit text when the second deduction
					// counts weight (wulianxiao "重量"), otherwise with "%". This matches
					// Jingzhong_Load, which divides lingkou2 by 1000 only in that weight case and
					// in ton mode.
					if (Form1denglu.main.qiyongkou2 == "1")
					{
						if (Form1denglu.main.wulianxiao == "重量")
						{
							this.dgvInfo.Columns[16].HeaderText = Form1denglu.main.lingkou2name + Form1denglu.main.kgdun;
						}
						else
						{
							this.dgvInfo.Columns[16].HeaderText = Form1denglu.main.lingkou2name + "%";
						}
						this.dgvInfo.Columns[16].Width = 115;
					}
					else
					{
						this.dgvInfo.Columns[16].Visible = false;
					}
					this.dgvInfo.Columns[18].Width = 120;
					if (Form1denglu.main.qiyongguige == "1")
					{
						this.dgvInfo.Columns[19].HeaderText = Form1denglu.main.guigename;
						this.dgvInfo.Columns[19].Width = 120;
					}
					else
					{
						this.dgvInfo.Columns[19].Visible = false;
					}
					if (Form1denglu.main.qiyongbei1 == "1")
					{
						this.dgvInfo.Columns[20].HeaderText = Form1denglu.main.bei1name;
						this.dgvInfo.Columns[20].Width = 120;
					}
					else
					{
						this.dgvInfo.Columns[20].Visible = false;
					}
					if (Form1denglu.main.qiyongbei2 == "1")
					{
						this.dgvInfo.Columns[21].HeaderText = Form1denglu.main.bei2name;
						this.dgvInfo.Columns[21].Width = 120;
					}
					else
					{
						this.dgvInfo.Columns[21].Visible = false;
					}
					// This check runs after the bei2 block, so with bei6jin "11" and tebie6 "0",
					// column 21 ends hidden even when qiyongbei2 is "1".
					if (Form1denglu.main.bei6jin == "11" && Form1denglu.main.tebie6 == "0")
					{
						this.dgvInfo.Columns[21].Visible = false;
					}
					if (Form1denglu.main.qiyongbei3 == "1")
					{
						this.dgvInfo.Columns[22].HeaderText = Form1denglu.main.bei3name;
						this.dgvInfo.Columns[22].Width = 120;
					}
					else
					{
						this.dgvInfo.Columns[22].Visible = false;
					}
					if (Form1denglu.main.qiyongbei4 == "1")
					{
						this.dgvInfo.Columns[23].HeaderText = Form1denglu.main.bei4name;
						this.dgvInfo.Columns[23].Width = 120;
					}
					else
					{
						this.dgvInfo.Columns[23].Visible = false;
					}
					// With freight on, Jingzhong_Load swapped the two sibang columns for
					// yunfeidanjia and yunfeijine, so 24 and 25 hold freight price and amount.
					// Inside this branch the inner test is true, so column 24 ends hidden and only
					// 25 shows. Without freight, 24 and 25 hold the gross and tare operators.
					if (Form1denglu.main.qiyongyunfei == "1")
					{
						this.dgvInfo.Columns[24].HeaderText = Form1denglu.main.yundanjianame;
						this.dgvInfo.Columns[24].Width = 110;
						if (Form1denglu.main.qiyongyunfei == "1")
						{
							this.dgvInfo.Columns[24].Visible = false;
						}
						this.dgvInfo.Columns[25].HeaderText = Form1denglu.main.yunfeiname;
						this.dgvInfo.Columns[25].Width = 110;
					}
					else
					{
						this.dgvInfo.Columns[24].HeaderText = Form1denglu.main.maozhongname + "司磅";
						this.dgvInfo.Columns[24].Width = 110;
						this.dgvInfo.Columns[25].HeaderText = Form1denglu.main.pizhongname + "司磅";
						this.dgvInfo.Columns[25].Width = 110;
					}
					this.dgvInfo.Columns[26].HeaderText = Form1denglu.main.maozhongname + "时间";
					this.dgvInfo.Columns[26].Width = 130;
					this.dgvInfo.Columns[27].HeaderText = Form1denglu.main.pizhongname + "时间";
					this.dgvInfo.Columns[27].Width = 130;
					if (Form1denglu.main.xianshicishu == "1")
					{
						this.dgvInfo.Columns[28].HeaderText = "打印次数";
						this.dgvInfo.Columns[28].Width = 105;
					}
					else
					{
						this.dgvInfo.Columns[28].Visible = false;
					}
					if (Form1denglu.main.qiyongfangliang == "1")
					{
						this.dgvInfo.Columns[29].HeaderText = Form1denglu.main.fangliangxishuname;
						this.dgvInfo.Columns[29].Width = 105;
						this.dgvInfo.Columns[30].HeaderText = Form1denglu.main.fangliangname;
						this.dgvInfo.Columns[30].Width = 105;
					}
					else
					{
						this.dgvInfo.Columns[29].Visible = false;
						this.dgvInfo.Columns[30].Visible = false;
					}
					// Running totals: column 31 leijicheci shows whenever this mode is on, 32
					// leijifang only when volume is enabled, 33 leijizhong, and 34 leijijine only
					// when prices or fees are on.
					if (Form1denglu.main.qiyongtongji == "1")
					{
						this.dgvInfo.Columns[31].HeaderText = "当日累计";
						this.dgvInfo.Columns[31].Width = 105;
						if (Form1denglu.main.qiyongfangliang == "1")
						{
							this.dgvInfo.Columns[32].HeaderText = "累计方数";
							this.dgvInfo.Columns[32].Width = 105;
						}
						else
						{
							this.dgvInfo.Columns[32].Visible = false;
						}
						this.dgvInfo.Columns[33].HeaderText = "累计重量";
						this.dgvInfo.Columns[33].Width = 105;
						if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
						{
							this.dgvInfo.Columns[34].HeaderText = "累计金额";
							this.dgvInfo.Columns[34].Width = 105;
						}
						else
						{
							this.dgvInfo.Columns[34].Visible = false;
						}
					}
					else
					{
						this.dgvInfo.Columns[31].Visible = false;
						this.dgvInfo.Columns[32].Visible = false;
						this.dgvInfo.Columns[33].Visible = false;
						this.dgvInfo.Columns[34].Visible = false;
					}
					if (Form1denglu.main.qiyongyuanfa != "0")
					{
						this.dgvInfo.Columns[35].HeaderText = Form1denglu.main.yuanfaname;
						this.dgvInfo.Columns[36].HeaderText = Form1denglu.main.sunhaoname;
					}
					else
					{
						this.dgvInfo.Columns[35].Visible = false;
						this.dgvInfo.Columns[36].Visible = false;
					}
					// Column 37 (yucunliushui) is hidden in every mode, but zuofeishuju compares
					// it with the prepaid batch in yucunkuan.
					this.dgvInfo.Columns[37].Visible = false;
					if (Form1denglu.main.qiyongyuancheng == "1")
					{
						this.dgvInfo.Columns[38].HeaderText = "远程联网";
						this.dgvInfo.Columns[38].Width = 120;
					}
					else
					{
						this.dgvInfo.Columns[38].Visible = false;
					}
					// qiyongjinhuo "44" shows the eight columns 39–46 (liuliang, liusunhao,
					// fujian1–6); every other value hides them.
					if (Form1denglu.main.qiyongjinhuo == "44")
					{
						this.dgvInfo.Columns[39].HeaderText = "流量秤重";
						this.dgvInfo.Columns[40].HeaderText = "杂质";
						this.dgvInfo.Columns[41].HeaderText = Form1denglu.main.fu1name;
						this.dgvInfo.Columns[42].HeaderText = Form1denglu.main.fu2name;
						this.dgvInfo.Columns[43].HeaderText = Form1denglu.main.danweinamexiao;
						this.dgvInfo.Columns[44].HeaderText = Form1denglu.main.kuanmxiao;
						this.dgvInfo.Columns[45].HeaderText = Form1denglu.main.fu2danwei;
						this.dgvInfo.Columns[46].HeaderText = Form1denglu.main.fu2danwei;
						this.dgvInfo.Columns[39].Width = 105;
						this.dgvInfo.Columns[40].Width = 105;
						this.dgvInfo.Columns[41].Width = 105;
						this.dgvInfo.Columns[42].Width = 105;
						this.dgvInfo.Columns[43].Width = 105;
						this.dgvInfo.Columns[44].Width = 105;
						this.dgvInfo.Columns[45].Width = 105;
						this.dgvInfo.Columns[46].Width = 105;
						this.dgvInfo.Columns[39].Visible = true;
						this.dgvInfo.Columns[40].Visible = true;
						this.dgvInfo.Columns[41].Visible = true;
						this.dgvInfo.Columns[42].Visible = true;
						this.dgvInfo.Columns[43].Visible = true;
						this.dgvInfo.Columns[44].Visible = true;
						this.dgvInfo.Columns[45].Visible = true;
						this.dgvInfo.Columns[46].Visible = true;
					}
					else
					{
						this.dgvInfo.Columns[39].Visible = false;
						this.dgvInfo.Columns[40].Visible = false;
						this.dgvInfo.Columns[41].Visible = false;
						this.dgvInfo.Columns[42].Visible = false;
						this.dgvInfo.Columns[43].Visible = false;
						this.dgvInfo.Columns[44].Visible = false;
						this.dgvInfo.Columns[45].Visible = false;
						this.dgvInfo.Columns[46].Visible = false;
					}
					// The reserve-data title is set only when rows came back. The flag is cleared
					// right after, so only this one load sees it; later loads do not reset the
					// title.
					if (this.baoliu && this.dgvInfo.Rows.Count != 0)
					{
						this.Text = "当日连续重复称毛重或皮重时：未除皮或未过毛重的保留数据!（不再调用的保留数据）";
					}
					this.baoliu = false;
					// Paging happens after all column setup; InitDataSet rebinds the grid to the
					// first page.
					this.InitDataSet();
					try
					{
						// lst receives the column-0 serial of every row in dtInfo, in query order
						// and across all pages. liushuizongshu receives the last index, which is
						// count − 1, so −1 with no rows. Failures here are ignored and do not stop
						// the method.
						Form1denglu.main.lst = new string[this.dtInfo.Rows.Count];
						for (int i = 0; i < this.dtInfo.Rows.Count; i++)
						{
							Form1denglu.main.lst[i] = this.dtInfo.Rows[i][0].ToString();
						}
						Form1denglu.main.liushuizongshu = this.dtInfo.Rows.Count - 1;
					}
					catch
					{
					}
					return;
				}
				catch
				{
					return;
				}
			}
			finally
			{
				// Runs on every exit, including after a failed query. For a user other than "管理员"
				// whose bei1nei contains "2", the amount columns 11–14 and 34 are hidden,
				// overriding the settings above.
				if (Form1denglu.main.bei1nei.Contains("2") && Form1denglu.main.name != "管理员")
				{
					this.dgvInfo.Columns[11].Visible = false;
					this.dgvInfo.Columns[12].Visible = false;
					this.dgvInfo.Columns[13].Visible = false;
					this.dgvInfo.Columns[14].Visible = false;
					this.dgvInfo.Columns[34].Visible = false;
				}
			}
		}

		/// <summary>
		/// Draws a row number in each row header (column index −1, real row index). The default
		/// painting runs first so background and borders stay, then the text goes into the cell
		/// rectangle shrunk by 2 pixels on each side, right-aligned. The number is the grid row
		/// index plus 1, so numbering restarts at 1 on every page.
		/// </summary>
		private void dgvInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex < 0 && e.RowIndex >= 0)
			{
				e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
				Rectangle rectangle = e.CellBounds;
				rectangle.Inflate(-2, -2);
				TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, rectangle, e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Paging is driven by item text, matching the labels "上一页" and "下一页" set in
		/// InitializeComponent, so renaming those labels breaks navigation. Stepping back from page
		/// 1 restores 1 and shows a message without reloading; stepping past pageCount does the
		/// same at the end. Otherwise nCurrent is set to the first row of the new page (page 2 →
		/// 20) and LoadData fetches it.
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
					this.pageCurrent--;
					if (this.pageCurrent <= 0)
					{
						this.pageCurrent = 1;
						MessageBox.Show("已经是第一页，请点击“下一页”查看！");
						return;
					}
					else
					{
						this.nCurrent = this.pageSize * (this.pageCurrent - 1);
						this.LoadData();
					}
				}
				if (e.ClickedItem.Text == "下一页")
				{
					this.pageCurrent++;
					if (this.pageCurrent > this.pageCount)
					{
						this.pageCurrent = this.pageCount;
						MessageBox.Show("已经是最后一页，请点击“上一页”查看！");
						return;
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

		private void button3_Click(object sender, EventArgs e)
		{
			this.yulanl();
		}

		/// <summary>
		/// Returns the position of the first space in sss, or −1 when there is none. Callers use it
		/// to split serial numbers: for "AB 0012" it returns 2, Substring(2) gives " 0012" with the
		/// leading space, and Substring(0, 2) gives "AB". A serial without a space makes those
		/// Substring calls throw, and the surrounding catch blocks absorb the exception.
		/// </summary>
		public int kongge(string sss)
		{
			return sss.IndexOf(" ");
		}

		/// <summary>
		/// Makes a value usable inside a single-quoted SQL literal by doubling each quote, so a'b
		/// becomes a''b; null becomes an empty string. It does not add the surrounding quotes;
		/// callers write those.
		/// </summary>
		private static string SqlLiteral(object value)
		{
			return value == null ? "" : value.ToString().Replace("'", "''");
		}

		/// <summary>
		/// Applies visibility and captions from the settings, builds tableName, deletes old
		/// cheliangxinxi rows, marks the form as open on Form1denglu.main, and then calls data().
		/// tableName must be complete before data() runs, and the column order chosen here fixes
		/// every column index used elsewhere in the form.
		/// </summary>
		private void Jingzhong_Load(object sender, EventArgs e)
		{
			if (Form1denglu.main.chongfu == "2")
			{
				this.toolStripMenuItem1.Visible = true;
			}
			else
			{
				this.toolStripMenuItem1.Visible = false;
			}
			try
			{
				base.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
			}
			catch
			{
			}
			if (Form1denglu.main.qiyongxp == "1")
			{
				this.toolStripMenuItem15.Text = Form1denglu.main.yuzhuangdan;
				this.toolStripMenuItem15.ToolTipText = "预览" + Form1denglu.main.yuzhuangdan;
				this.toolStripMenuItem15.Visible = true;
			}
			else
			{
				this.toolStripMenuItem15.Visible = false;
			}
			if (!(Form1denglu.main.qiyongyingpan != "1") && (Form1denglu.main.bei5xiao == "0" || Form1denglu.main.bei5xiao == "1" || Form1denglu.main.bei5xiao == "2"))
			{
				this.toolStripMenuItem6.Visible = true;
			}
			else
			{
				this.toolStripMenuItem6.Visible = false;
			}
			if (Form1denglu.main.qiyongpaiche == "1")
			{
				this.button6.Location = this.button2.Location;
				this.button6.Text = Form1denglu.main.anniuming;
				this.button6.Visible = true;
				this.button3.Text = Form1denglu.main.morenanniu;
				this.toolStripMenuItem12.Text = Form1denglu.main.morenanniu;
				this.toolStripMenuItem18.Text = Form1denglu.main.anniuming;
				this.toolStripMenuItem18.Visible = true;
				this.toolStripMenuItem12.ToolTipText = "预览" + Form1denglu.main.morenanniu;
			}
			else
			{
				this.toolStripMenuItem18.Visible = false;
				this.button6.Visible = false;
			}
			// The column list is assembled in pieces. kg mode reads raw values; ton mode divides
			// the weights and the running weight totals by 1000 in SQL. When gongshikouzhong is
			// "%", lingkou is a percentage and stays undivided; otherwise it is treated as a
			// weight and divided.
			this.tableName = "select distinct liushuihao,zidingliushui,riqi,yunfeidaxie,jiesuan,chehao,pinming,danwei,";
			if (Form1denglu.main.kgdun == "kg")
			{
				this.tableName += "maozhong,pizhong,jingzhong,danjia,feiyong2,kouhuokuan,feiyong,lingkou,lingkou2,shijikouliang,shizhong,guige,bei1,bei2,bei3,bei4,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,erpdouble,zhefangxishu,fangliang,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,shangchuan,liuliang,liusunhao";
			}
			else if (Form1denglu.main.gongshikouzhong.Trim() == "%")
			{
				this.tableName += "maozhong/1000,pizhong/1000,jingzhong/1000,danjia,feiyong2,kouhuokuan,feiyong,lingkou,lingkou2,shijikouliang/1000,shizhong/1000,guige,bei1,bei2,bei3,bei4,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,erpdouble,zhefangxishu,fangliang,leijicheci,leijifang,leijizhong/1000,leijijine,yuanfa/1000,sunhao/1000,yucunliushui,shangchuan,liuliang/1000,liusunhao/1000";
			}
			else
			{
				this.tableName += "maozhong/1000,pizhong/1000,jingzhong/1000,danjia,feiyong2,kouhuokuan,feiyong,lingkou/1000,lingkou2,shijikouliang/1000,shizhong/1000,guige,bei1,bei2,bei3,bei4,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,erpdouble,zhefangxishu,fangliang,leijicheci,leijifang,leijizhong/1000,leijijine,yuanfa/1000,sunhao/1000,yucunliushui,shangchuan,liuliang/1000,liusunhao/1000";
			}
			// lingkou2 is divided only in ton mode when the second deduction is a weight; in every
			// other case it stays as entered.
			if (Form1denglu.main.kgdun != "kg" && Form1denglu.main.wulianxiao == "重量")
			{
				this.tableName = this.tableName.Replace("lingkou2,", "lingkou2/1000,");
			}
			this.tableName += ",fujian1,fujian2,fujian3,fujian4,fujian5,fujian6";
			// dangriziduan supplies the day's condition as raw SQL. wancheng '1' limits the rows
			// to completed weighings, and the void UPDATEs elsewhere move records out of this set
			// by writing '4'.
			this.tableName = this.tableName + " from chengzhong where " + Form1denglu.main.dangriziduan + " and wancheng = '1' ";
			if (this.baoliu)
			{
				this.tableName += " and jingzhong <= 0";
			}
			// These Replace calls swap one column for another in place, so the column count and
			// every index used in data() stay the same.
			if (Form1denglu.main.suodingmaopi == "1")
			{
				this.tableName = this.tableName.Replace("zidingliushui,", "jinxiaoliushui,");
			}
			else if (Form1denglu.main.liushuiguize == "chazhang")
			{
				this.tableName = this.tableName.Replace("zidingliushui,", "tebiewenzi,");
			}
			if (Form1denglu.main.qiyongyunfei == "1")
			{
				this.tableName = this.tableName.Replace("maozhongsibang,pizhongsibang,", "yunfeidanjia,yunfeijine,");
			}
			try
			{
				string sql;
				// Rows in cheliangxinxi older than 180 days are deleted every time the form loads.
				// Jet (Access) needs dates between # signs while other providers take a quoted
				// string; both are formatted yyyy-MM-dd. Any error is ignored.
				if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
				{
					sql = "delete  FROM cheliangxinxi where xinxishijian  <= #" + DateTime.Now.AddDays(-180.0).ToString("yyyy-MM-dd") + "# ";
				}
				else
				{
					sql = "delete  FROM cheliangxinxi where xinxishijian  <= '" + DateTime.Now.AddDays(-180.0).ToString("yyyy-MM-dd") + "' ";
				}
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
			}
			catch
			{
			}
			// The flag set here is cleared in Jingzhong_FormClosing, which resets all three flags
			// regardless of which one was set.
			if (this.laizi == "qiye")
			{
				Form1denglu.main.qiyebanflgjingzhong = true;
			}
			else if (this.laizi == "biaozhun")
			{
				Form1denglu.main.maopizflgjingzhong = true;
			}
			else
			{
				Form1denglu.main.Shougongluflgjingzhong = true;
			}
			this.Text = "当日" + Form1denglu.main.jingzhongname.Trim().Replace(":", "");
			// The edit entry points appear when beifen or xiugaizhong is "1". The void entry
			// points need shanchu "1", and the bulk-void item is hidden again under remote
			// networking or prepaid modes; 字体颜色ToolStripMenuItem_Click also refuses the prepaid
			// modes.
			if (Form1denglu.main.beifen == "1" || Form1denglu.main.xiugaizhong == "1")
			{
				this.修改磅单ToolStripMenuItem.Visible = true;
				this.button5.Visible = true;
			}
			else
			{
				this.button5.Visible = false;
				this.修改磅单ToolStripMenuItem.Visible = false;
			}
			if (Form1denglu.main.shanchu == "1")
			{
				this.字体颜色ToolStripMenuItem.Visible = true;
				this.button1.Visible = true;
				this.删除ToolStripMenuItem.Visible = true;
			}
			else
			{
				this.删除ToolStripMenuItem.Visible = false;
				this.button1.Visible = false;
				this.字体颜色ToolStripMenuItem.Visible = false;
			}
			if (Form1denglu.main.qiyongyuancheng == "1")
			{
				this.字体颜色ToolStripMenuItem.Visible = false;
			}
			if (Form1denglu.main.shipin == "1")
			{
				this.查询ToolStripMenuItem.Visible = true;
			}
			else
			{
				this.查询ToolStripMenuItem.Visible = false;
			}
			if (Form1denglu.main.qiyongyucundun == "1" || Form1denglu.main.qiyongyucunkuan == "1")
			{
				this.字体颜色ToolStripMenuItem.Visible = false;
			}
			// data() runs before the print-permission check, so the grid is filled even when
			// button3 ends up hidden.
			this.data();
			if (Form1denglu.main.dayinquan == "1")
			{
				this.button3.Visible = true;
				return;
			}
			else
			{
				this.button3.Visible = false;
				return;
			}
		}

		private void button4_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.zuofeishuju();
		}

		/// <summary>
		/// Voids a single record. Without a prepaid mode (qiyongyucunkuan or qiyongyucundun "1") it
		/// hands over to zuofei. In prepaid mode, a settled record (column 4 containing "已") goes
		/// through zuofei with a warning that nothing is refunded, and so does a record with
		/// shizhong (column 18) ≤ 0 or a unit with no yucunkuan rows. Only an unsettled record with
		/// positive shizhong for a unit that has prepaid rows gets money or tonnage refunded into
		/// yucunkuan here.
		/// </summary>
		private void zuofeishuju()
		{
			try
			{
				if (this.dgvInfo.Rows.Count != 0)
				{
					// These flags on main are set on entry, whether or not the void is later
					// confirmed.
					Form1denglu.main.pibaocun = true;
					Form1denglu.main.maobaocun = true;
					if (Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1")
					{
						if (this.dgvInfo[4, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Contains("已"))
						{
							this.zuofei("作废！" + this.dgvInfo[4, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() + " 数据！款项不能退回原客户！");
						}
						else if (double.Parse(this.dgvInfo[18, this.dgvInfo.CurrentCell.RowIndex].Value.ToString()) > 0.0)
						{
							string s = "0";
							try
							{
								// If the count query fails, s stays "0" and the record is voided
								// without a refund.
								string sql = "select count(*) from yucunkuan where danwei='" + SqlLiteral(this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value) + "'";
								s = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql).ToString();
							}
							catch
							{
							}
							if (double.Parse(s) > 0.0)
							{
								double num = 0.0;
								double num2 = 0.0;
								string text = "0";
								try
								{
									string sql2 = "select yukuan,yudun,yucunliushui from yucunkuan where danwei ='" + SqlLiteral(this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value) + "' and biaozhi='正在执行' ";
									if (Form1denglu.main.qiyongyucundun == "1")
									{
										sql2 = sql2 + " and pinming = '" + SqlLiteral(this.dgvInfo[6, this.dgvInfo.CurrentCell.RowIndex].Value) + "'";
									}
									DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql2);
									// The loop keeps the values of the last active row returned
									// for the unit (and, in tonnage mode, for the product). When
									// several active rows match, only the last one is used.
									foreach (DataRow dataRow in dataTable.Rows)
									{
										num = double.Parse(dataRow[0].ToString());
										num2 = double.Parse(dataRow[1].ToString());
										text = dataRow["yucunliushui"].ToString();
									}
								}
								catch
								{
								}
								// A refund is allowed only when the record belongs to the active
								// prepaid batch, that is, when its column 37 equals yucunliushui
								// of that row. If the lookup failed, text is still "0" and the
								// comparison is made against that value.
								if (!(text == this.dgvInfo[37, this.dgvInfo.CurrentCell.RowIndex].Value.ToString()))
								{
									MessageBox.Show("本单据所属 存储批次：" + this.dgvInfo[37, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() + "已结帐，且又存入了新款项，如不计后果 坚持要作废请按如下操作：管理员登陆软件--其它选项--删除数据 --2 查询后彻底删除数据", "作废失败！严重警告！作废此单据会引发统计混乱！后果很严重！");
								}
								else
								{
									// num3 adds this record's fee (column 14) to the balance: a
									// balance of 500 and a fee of 30 give 530. num4 adds shizhong
									// (column 18) to the remaining tons, converting kg first: 12.5
									// tons plus 8000 kg gives 20.5.
									double num3 = num + double.Parse(this.dgvInfo[14, this.dgvInfo.CurrentCell.RowIndex].Value.ToString());
									double num4 = 0.0;
									if (Form1denglu.main.kgdun == "kg")
									{
										num4 = num2 + double.Parse(this.dgvInfo[18, this.dgvInfo.CurrentCell.RowIndex].Value.ToString()) / 1000.0;
									}
									else
									{
										num4 = num2 + double.Parse(this.dgvInfo[18, this.dgvInfo.CurrentCell.RowIndex].Value.ToString());
									}
									string caption = "";
									string text2 = "";
									if (Form1denglu.main.qiyongyucunkuan == "1")
									{
										caption = "作废后将把本次收费返还到客户余款中! 作废后客户余款为:" + num3 + "元  您确定要作废么?";
										text2 = this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() + " 本次收费:" + this.dgvInfo[14, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() + "元 当前余款:" + num.ToString() + "元";
									}
									else if (Form1denglu.main.qiyongyucundun == "1")
									{
										if (Form1denglu.main.kgdun == "kg")
										{
											// Formatting with f2 and then removing ".00" prints
											// whole numbers without decimals: 20.0 shows "20", but
											// 20.5 shows "20.50".
											caption = "作废后将把本次重量返还到客户存储中! 作废后 客户将剩余:" + num4.ToString("f2").Replace(".00", "") + "吨  您确定要作废么?";
											text2 = string.Concat(new object[]
											{
												this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(),
												" 本次扣除:",
												double.Parse(this.dgvInfo[18, this.dgvInfo.CurrentCell.RowIndex].Value.ToString()) / 1000.0,
												"吨 当前余吨:",
												num2.ToString(),
												"吨"
											});
										}
										else
										{
											caption = "作废后将把本次重量返还到客户存储中! 作废后 客户将剩余:" + num4.ToString("f2").Replace(".00", "") + "吨  您确定要作废么?";
											text2 = this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() + " 本次扣除:" + this.dgvInfo[18, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() + "吨 当前余吨:" + num2.ToString() + "吨";
										}
									}
									try
									{
										if (MessageBox.Show(caption, " 一旦作废！将不允许再恢复！ " + text2, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
										{
											// The void sets the status text, sets wancheng to '4'
											// so the day's query no longer returns the row, and
											// stamps the time. The record is matched by column 0.
											string sql3 = "UPDATE chengzhong set zhuangtai='已作废',wancheng='4',zuofeishijian ='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
											string uploadState = "";
											try
											{
												// With remote networking, the upload state is read
												// first. If it contains "已上传", the record is also
												// marked as voided after upload. Later, only a
												// trimmed value exactly equal to "已上传" triggers
												// shangchuangaifeicun to report the change.
												if (Form1denglu.main.qiyongyuancheng == "1")
												{
													string sql4 = "select shangchuan from chengzhong where liushuihao='" + SqlLiteral(this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim()) + "' ";
													DataTable dataTable2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql4);
													foreach (DataRow dataRow2 in dataTable2.Rows)
													{
														uploadState = dataRow2["shangchuan"].ToString();
													}
												}
											}
											catch
											{
											}
											if (uploadState.Contains("已上传"))
											{
												sql3 += ",shangchuan='已上传又作废' ";
											}
											sql3 = sql3 + " where liushuihao='" + SqlLiteral(this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim()) + "' ";
											AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
											string sql5 = "";
											string sql6 = "";
											// In money mode, both yucunkuan and danwei get the new
											// balance. In tonnage mode, only the active yucunkuan
											// row of this batch (yucunliushui = text) is updated.
											// The record UPDATE has already run, so a failure here
											// leaves the record voided without the refund.
											if (Form1denglu.main.qiyongyucunkuan == "1")
											{
												sql5 = string.Concat(new object[]
												{
													"UPDATE yucunkuan set yukuan = '",
													num3,
													"' where danwei='",
													SqlLiteral(this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value),
													"'and biaozhi= '正在执行'"
												});
												sql6 = string.Concat(new object[]
												{
													"UPDATE danwei set yukuan = '",
													num3,
													"' where danweiname='",
													SqlLiteral(this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value),
													"'"
												});
												AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql5);
												AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql6);
											}
											else if (Form1denglu.main.qiyongyucundun == "1")
											{
												sql5 = "UPDATE yucunkuan set yudun = '" + num4.ToString("f2").Replace(".00", "") + "' where danwei='" + SqlLiteral(this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value) + "'and biaozhi= '正在执行' and yucunliushui='" + SqlLiteral(text) + "'";
												AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql5);
											}
											if (Form1denglu.main.qiyongyucunkuan == "1")
											{
												MessageBox.Show(string.Concat(new object[]
												{
													"本次过磅扣除收费返到客户余款中! ",
													this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(),
													" 余款:",
													num3,
													"元"
												}), "作废成功!");
											}
											else if (Form1denglu.main.qiyongyucundun == "1")
											{
												MessageBox.Show(string.Concat(new string[]
												{
													"本次过磅扣除重新返还到客户存储中! ",
													this.dgvInfo[7, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(),
													" 剩余:",
													this.dgvInfo[6, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(),
													" ",
													num4.ToString("f2").Replace(".00", ""),
													"吨"
												}), "作废成功!");
											}
											// tiaojian is cleared before reloading, so any
											// car-number or reserve-data filter is dropped.
											// main.data() refreshes the main window, and
											// gaibiancunkuan is set there after the balances
											// change.
											this.tiaojian = "";
											this.data();
											Form1denglu.main.data();
											Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
											if (uploadState.Trim() == "已上传")
											{
												Form1denglu.main.feibiaozhi = true;
												Form1denglu.main.shangchuangaifeicun();
											}
										}
									}
									catch
									{
									}
								}
							}
							else
							{
								this.zuofei("");
							}
						}
						else
						{
							this.zuofei("");
						}
					}
					else
					{
						this.zuofei("");
					}
				}
				else
				{
					MessageBox.Show("没有内容了!");
				}
			}
			catch
			{
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.zuofeishuju();
		}

		/// <summary>
		/// Plain void with a confirmation prompt. An empty qingkuang gets the default caption. In
		/// "chazhang" mode the prompt shows column 1, but the lookup and the update always match
		/// column 0 (liushuihao).
		/// </summary>
		private void zuofei(string qingkuang)
		{
			// youcaozuo is set before the prompt, so it stays set even when the user answers No.
			Form1denglu.main.youcaozuo = true;
			if (qingkuang.Length == 0)
			{
				qingkuang = "管理员可以彻底删除或恢复本记录";
			}
			string serialNo = this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim();
			if (Form1denglu.main.liushuiguize == "chazhang")
			{
				serialNo = this.dgvInfo[1, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim();
			}
			if (MessageBox.Show("您确定要作废" + serialNo + "吗？", qingkuang, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				try
				{
					if (this.dgvInfo.Rows.Count != 0)
					{
						string sql = "UPDATE chengzhong set zhuangtai='已作废',wancheng='4',zuofeishijian ='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
						string uploadState = "";
						try
						{
							if (Form1denglu.main.qiyongyuancheng == "1")
							{
								string sql2 = "select shangchuan from chengzhong where liushuihao='" + SqlLiteral(this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim()) + "' ";
								DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql2);
								foreach (DataRow dataRow in dataTable.Rows)
								{
									uploadState = dataRow["shangchuan"].ToString();
								}
							}
						}
						catch
						{
						}
						if (uploadState.Contains("已上传"))
						{
							sql += ",shangchuan='已上传又作废' ";
						}
						sql = sql + " where liushuihao='" + SqlLiteral(this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim()) + "' ";
						AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
						if (this.dgvInfo.RowCount == 1)
						{
							this.dgvInfo.Rows.RemoveAt(0);
						}
						this.data();
						Form1denglu.main.data();
						MessageBox.Show("作废成功!");
						if (uploadState.Trim() == "已上传")
						{
							Form1denglu.main.feibiaozhi = true;
							Form1denglu.main.shangchuangaifeicun();
						}
					}
				}
				catch
				{
				}
			}
		}

		private void 修改磅单ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.xiugai();
		}

		/// <summary>
		/// Asks for confirmation using the car number (column 5), then opens the edit dialog for
		/// the serial in column 0: BalanceEditForm when qiyongjinhuo is "44", WeighRecordEditForm
		/// otherwise. After the dialog closes, whatever its result, the filter is cleared and the
		/// grid is reloaded.
		/// </summary>
		private void xiugai()
		{
			try
			{
				if (this.dgvInfo.Rows.Count != 0 && MessageBox.Show("您确定要修改" + this.dgvInfo[5, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() + "这条记录吗？", "修改磅单记录", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					if (Form1denglu.main.qiyongjinhuo == "44")
					{
						BalanceEditForm balanceEditForm = new BalanceEditForm(this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
						balanceEditForm.ShowDialog();
						this.tiaojian = "";
						this.data();
					}
					else
					{
						WeighRecordEditForm weighRecordEditForm = new WeighRecordEditForm(this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim());
						weighRecordEditForm.ShowDialog();
						this.tiaojian = "";
						this.data();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Stores the row's position within dtInfo and its serial on main, then opens a photo
		/// viewer with "jingzhong". The position is the page offset plus the grid row: page 3, row
		/// 4 gives (3 − 1) × 20 + 4 = 44. lushu "3" or "4" selects zhuapai; any other value selects
		/// Zhuapaiyilu.
		/// </summary>
		private void 查询ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				int liushuixxx;
				if (this.txtCurrentPage.Text == "1")
				{
					liushuixxx = this.dgvInfo.CurrentCell.RowIndex;
				}
				else
				{
					// The page-"1" branch above gives the same result as this formula with page 1.
					liushuixxx = (int.Parse(this.txtCurrentPage.Text) - 1) * 20 + this.dgvInfo.CurrentCell.RowIndex;
				}
				Form1denglu.main.liushuixxx = liushuixxx;
				Form1denglu.main.dangqianliushui = this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString();
				if (Form1denglu.main.lushu == "3" || Form1denglu.main.lushu == "4")
				{
					new zhuapai("jingzhong", Form1denglu.main.dangqianliushui).ShowDialog();
				}
				else
				{
					new Zhuapaiyilu("jingzhong", Form1denglu.main.dangqianliushui).ShowDialog();
				}
			}
			catch
			{
			}
		}

		private void toolStripMenuItem12_Click(object sender, EventArgs e)
		{
			this.yulanl();
		}

		/// <summary>
		/// Loads the full chengzhong row for the selected serial, fills t with display-ready
		/// strings and writes them into the emp table on strDSNbendi. Because this query reads raw
		/// columns, ton mode divides the weights, deductions and totals by 1000 here, mirroring the
		/// grid. Errors while reading are shown in a message box, and the emp write still runs with
		/// whatever t holds.
		/// </summary>
		private void tianchong()
		{
			try
			{
				this.t = new ReportInfo();
				string sql = "select * from chengzhong where liushuihao='" + SqlLiteral(this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim()) + "' ";
				try
				{
					foreach (DataRow dataRow in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql).Rows)
					{
						this.t.liushuihao = dataRow["liushuihao"].ToString();
						// With liushuiyangshi "0", the text before the first space is dropped and
						// "No:" goes to noduan; other styles keep the full serial and put "No:" in
						// nochang.
						if (Form1denglu.main.liushuiyangshi == "0")
						{
							this.t.liushuihao = this.t.liushuihao.Substring(this.kongge(this.t.liushuihao));
							this.t.noduan = "No:";
							this.t.nochang = "";
						}
						else
						{
							this.t.noduan = "";
							this.t.nochang = "No:";
						}
						this.t.chehao = dataRow["chehao"].ToString();
						this.t.pinming = dataRow["pinming"].ToString();
						this.t.danwei = dataRow["danwei"].ToString();
						if (Form1denglu.main.kgdun == "kg")
						{
							this.t.maozhong = dataRow["maozhong"].ToString();
							this.t.pizhong = dataRow["pizhong"].ToString();
							this.t.jingzhong = dataRow["jingzhong"].ToString();
						}
						else
						{
							this.t.maozhong = (double.Parse(dataRow["maozhong"].ToString()) / 1000.0).ToString();
							this.t.pizhong = (double.Parse(dataRow["pizhong"].ToString()) / 1000.0).ToString();
							this.t.jingzhong = (double.Parse(dataRow["jingzhong"].ToString()) / 1000.0).ToString();
						}
						this.t.mzsb = dataRow["maozhongsibang"].ToString();
						this.t.pzsb = dataRow["pizhongsibang"].ToString();
						this.t.mzsj = DateTime.Parse(dataRow["maozhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
						this.t.pzsj = DateTime.Parse(dataRow["pizhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
						this.t.riqi = DateTime.Parse(dataRow["riqi"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
						this.t.zhefangxishu = dataRow["zhefangxishu"].ToString();
						this.t.fangliang = dataRow["fangliang"].ToString();
						this.t.jine = dataRow["feiyong"].ToString();
						this.t.wancheng = dataRow["wancheng"].ToString();
						this.t.zhongliang = dataRow["zhongliang"].ToString();
						this.t.lingkoupinming = dataRow["lingkoupinming"].ToString();
						if (Form1denglu.main.kgdun == "kg")
						{
							this.t.shijikouliang = dataRow["shijikouliang"].ToString();
							this.t.shurukouliang = dataRow["lingkou"].ToString();
							this.t.lingkou2 = dataRow["lingkou2"].ToString();
							this.t.shizhong = dataRow["shizhong"].ToString();
						}
						else
						{
							this.t.shijikouliang = (double.Parse(dataRow["shijikouliang"].ToString()) / 1000.0).ToString();
							// lingkou is divided by 1000 only when gongshikouzhong is "相加";
							// otherwise it is copied as stored.
							if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
							{
								this.t.shurukouliang = (double.Parse(dataRow["lingkou"].ToString()) / 1000.0).ToString();
							}
							else
							{
								this.t.shurukouliang = dataRow["lingkou"].ToString();
							}
							if (Form1denglu.main.wulianxiao == "重量")
							{
								this.t.lingkou2 = (double.Parse(dataRow["lingkou2"].ToString()) / 1000.0).ToString();
							}
							else
							{
								this.t.lingkou2 = dataRow["lingkou2"].ToString();
							}
							this.t.shizhong = (double.Parse(dataRow["shizhong"].ToString()) / 1000.0).ToString();
						}
						this.t.danjia = dataRow["danjia"].ToString();
						this.t.bei1 = dataRow["bei1"].ToString();
						this.t.yingshoujine = dataRow["feiyong2"].ToString();
						this.t.bei2 = dataRow["bei2"].ToString();
						this.t.guige = dataRow["guige"].ToString();
						this.t.jinedaxie = dataRow["jinedaxie"].ToString();
						this.t.qitafei = dataRow["qitafei"].ToString();
						// The print count is erpdouble plus one, so a stored 2 gives "3". A value
						// that does not parse sets both fields to "1".
						try
						{
							this.t.dayincici = dataRow["erpdouble"].ToString();
							this.t.dayincishu = (double.Parse(this.t.dayincici) + 1.0).ToString();
						}
						catch
						{
							this.t.dayincici = "1";
							this.t.dayincishu = "1";
						}
						this.t.leijicheci = dataRow["leijicheci"].ToString();
						this.t.leijifang = dataRow["leijifang"].ToString();
						if (Form1denglu.main.kgdun == "kg")
						{
							this.t.leijizhong = dataRow["leijizhong"].ToString();
						}
						else
						{
							this.t.leijizhong = (Convert.ToDouble(dataRow["leijizhong"]) / 1000.0).ToString();
						}
						this.t.leijijine = dataRow["leijijine"].ToString();
						if (Form1denglu.main.kgdun == "kg")
						{
							this.t.yuanfa = dataRow["yuanfa"].ToString();
							this.t.sunhao = dataRow["sunhao"].ToString();
							this.t.liuliang = dataRow["liuliang"].ToString();
							this.t.liusunhao = dataRow["liusunhao"].ToString();
						}
						else
						{
							this.t.yuanfa = (double.Parse(dataRow["yuanfa"].ToString()) / 1000.0).ToString();
							this.t.sunhao = (double.Parse(dataRow["sunhao"].ToString()) / 1000.0).ToString();
							this.t.liuliang = (Convert.ToDouble(dataRow["liuliang"]) / 1000.0).ToString();
							this.t.liusunhao = (Convert.ToDouble(dataRow["liusunhao"]) / 1000.0).ToString();
						}
						this.t.bei3 = dataRow["bei3"].ToString();
						this.t.bei4 = dataRow["bei4"].ToString();
						this.t.bei5 = dataRow["bei5"].ToString();
						this.t.yichangxinxi = dataRow["yichangxinxi"].ToString();
						this.t.diqu = dataRow["diqu"].ToString();
						this.t.quhao = dataRow["quhao"].ToString();
						this.t.gongsi = dataRow["gongsi"].ToString();
						this.t.zidingliushui = dataRow["zidingliushui"].ToString();
						this.t.leixing = dataRow["leixing"].ToString();
						this.t.bei6 = dataRow["bei6"].ToString();
						this.t.bei7 = dataRow["bei7"].ToString();
						this.t.jiesuan = dataRow["jiesuan"].ToString();
						this.t.jiesuanriqi = dataRow["jiesuanriqi"].ToString();
						this.t.jiesuanbeizhu = dataRow["jiesuanbeizhu"].ToString();
						this.t.jinxiaoliushui = dataRow["jinxiaoliushui"].ToString();
						this.t.hetongyue = dataRow["shuifenkouzhong"].ToString();
						this.t.yunfeidanjia = dataRow["yunfeidanjia"].ToString();
						this.t.yingjieyunfei = dataRow["yingjieyunfei"].ToString();
						this.t.yunfeijine = dataRow["yunfeijine"].ToString();
						this.t.kouyunfei = dataRow["kouyunfei"].ToString();
						this.t.kouhuokuan = dataRow["kouhuokuan"].ToString();
						this.t.shijiliushui = dataRow["shijiliushui"].ToString();
						// A "0" in qitafei, fujian1–6, liuliang or liusunhao is replaced by a
						// single space so zero values print blank. The match is on the exact text,
						// so "0.0" stays.
						try
						{
							if (this.t.qitafei == "0")
							{
								this.t.qitafei = " ";
							}
							this.t.fujian1 = dataRow["fujian1"].ToString();
							this.t.fujian2 = dataRow["fujian2"].ToString();
							this.t.fujian3 = dataRow["fujian3"].ToString();
							this.t.fujian4 = dataRow["fujian4"].ToString();
							this.t.fujian5 = dataRow["fujian5"].ToString();
							this.t.fujian6 = dataRow["fujian6"].ToString();
							if (this.t.fujian1 == "0")
							{
								this.t.fujian1 = " ";
							}
							if (this.t.fujian2 == "0")
							{
								this.t.fujian2 = " ";
							}
							if (this.t.fujian3 == "0")
							{
								this.t.fujian3 = " ";
							}
							if (this.t.fujian4 == "0")
							{
								this.t.fujian4 = " ";
							}
							if (this.t.fujian5 == "0")
							{
								this.t.fujian5 = " ";
							}
							if (this.t.fujian6 == "0")
							{
								this.t.fujian6 = " ";
							}
							if (this.t.liuliang == "0")
							{
								this.t.liuliang = " ";
							}
							if (this.t.liusunhao == "0")
							{
								this.t.liusunhao = " ";
							}
						}
						catch
						{
						}
						this.t.fajian1 = dataRow["fajian1"].ToString();
						this.t.fajian2 = dataRow["fajian2"].ToString();
						this.t.fajian3 = dataRow["fajian3"].ToString();
						this.t.fajian4 = dataRow["fajian4"].ToString();
						this.t.beiyongjine = dataRow["beiyongjine"].ToString();
						this.t.tebieshu1 = dataRow["tebieshu1"].ToString();
						this.t.tebieshu2 = dataRow["tebieshu2"].ToString();
						this.t.baoguanyijian = dataRow["baoguanyijian"].ToString();
						this.t.fuhe = dataRow["fuhe"].ToString();
						this.t.cangguan = dataRow["cangguan"].ToString();
						this.t.zhuangxiefei = dataRow["zhuangxiefei"].ToString();
						try
						{
							// With beiyongX4 "1", records whose leixing is not "√" print with
							// their amounts zeroed. Otherwise, records tied to a prepaid batch
							// (yucunliushui longer than 2 characters) print without price or
							// amount when erhao is "44".
							if (Form1denglu.main.beiyongX4 == "1" && this.t.leixing != "√")
							{
								this.t.yingshoujine = "0";
								this.t.danjia = "0";
								this.t.jine = "0";
								this.t.jinedaxie = " ";
							}
							else if (dataRow["yucunliushui"].ToString().Length > 2 && Form1denglu.main.erhao == "44")
							{
								this.t.danjia = "0";
								this.t.jine = "0";
								this.t.jinedaxie = " ";
							}
							this.t.tiaoma = dataRow["tiaoma"].ToString();
							// A missing barcode ("0") is generated from the prefix, today's date
							// as yyMMdd, the suffix, and the part of the serial after the first
							// space with " 0" removed. A serial "AB 0012" contributes "012".
							if (Form1denglu.main.qiyongtiaoma == "1" && this.t.tiaoma == "0")
							{
								string str = this.t.liushuihao.Substring(this.kongge(this.t.liushuihao));
								str = str.Replace(" 0", "");
								this.t.tiaoma = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + str.Trim();
							}
						}
						catch
						{
						}
						// In suodingmaopi mode the printed serial becomes a running count. For
						// leijicheci 7, style "1" gives the first 10 characters of riqi plus "
						// 0007", style "3" gives the stored serial without '-' and " 00" plus "
						// #007", and other styles give "0007". Records outside the counted set get
						// dashes in the same layout.
						if (Form1denglu.main.suodingmaopi == "1")
						{
							if (this.t.wancheng == "1" || (this.t.wancheng == "2" && Form1denglu.main.tongjifangshi == "pinming" && Form1denglu.main.qiyongtongji == "1"))
							{
								if (Form1denglu.main.liushuiyangshi == "1")
								{
									this.t.liushuihao = this.t.riqi.Substring(0, 10) + " " + this.t.leijicheci.ToString().PadLeft(4, '0');
								}
								else if (Form1denglu.main.liushuiyangshi == "3")
								{
									this.t.liushuihao = dataRow["liushuihao"].ToString().Replace("-", "").Replace(" 00", "") + " #" + this.t.leijicheci.ToString().PadLeft(3, '0');
								}
								else
								{
									this.t.liushuihao = this.t.leijicheci.ToString().PadLeft(4, '0');
								}
							}
							else if (Form1denglu.main.liushuiyangshi == "1")
							{
								this.t.liushuihao = this.t.riqi.Substring(0, 10) + " ----";
							}
							else if (Form1denglu.main.liushuiyangshi == "3")
							{
								this.t.liushuihao = dataRow["liushuihao"].ToString().Replace("-", "").Replace(" 00", "") + " #---";
							}
							else
							{
								this.t.liushuihao = "----";
							}
						}
						else
						{
							// Outside suodingmaopi mode, every rule except "riqi" prints
							// zidingliushui, and "chazhang" replaces it with tebiewenzi.
							if (Form1denglu.main.liushuiguize != "riqi")
							{
								this.t.liushuihao = this.t.zidingliushui;
								if (Form1denglu.main.liushuiyangshi == "0")
								{
									this.t.liushuihao = this.t.liushuihao.Substring(this.kongge(this.t.liushuihao));
								}
							}
							if (Form1denglu.main.liushuiguize == "chazhang")
							{
								this.t.liushuihao = dataRow["tebiewenzi"].ToString();
							}
						}
						// taoda receives the completion state. Only completed records (wancheng
						// "1") get daxie, taken from jingzhong when both deductions are off and
						// from shizhong when either is enabled.
						Form1denglu.main.taoda = this.t.wancheng;
						if (this.t.wancheng == "1")
						{
							if (Form1denglu.main.qiyonglingkou == "0" && Form1denglu.main.qiyongkou2 == "0")
							{
								this.t.daxie = Daxie.daxie(double.Parse(this.t.jingzhong));
							}
							else
							{
								this.t.daxie = Daxie.daxie(double.Parse(this.t.shizhong));
							}
						}
						// The later of the two weighing times is taken as exit and the earlier as
						// entry: gross at 10:05 and tare at 09:40 give entry 09:40 and exit 10:05.
						// Unparsable times leave both fields unset.
						try
						{
							DateTime dateTime = DateTime.Parse(this.t.mzsj);
							DateTime dateTime2 = DateTime.Parse(this.t.pzsj);
							if (dateTime > dateTime2)
							{
								this.t.chuchangshijian = this.t.mzsj;
								this.t.ruchangshijian = this.t.pzsj;
							}
							else
							{
								this.t.chuchangshijian = this.t.pzsj;
								this.t.ruchangshijian = this.t.mzsj;
							}
						}
						catch
						{
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				// A second blanking pass covers the remaining numeric fields, again matching the
				// exact text "0". In ton mode a zero weight converts to "0" and is blanked too.
				// Blanking jine or jingzhong also blanks their written-out forms.
				try
				{
					if (this.t.yunfeidanjia == "0")
					{
						this.t.yunfeidanjia = " ";
					}
					if (this.t.zhefangxishu == "0")
					{
						this.t.zhefangxishu = " ";
					}
					if (this.t.yunfeijine == "0")
					{
						this.t.yunfeijine = " ";
						this.t.yunfeidaxie = " ";
					}
					else
					{
						this.t.yunfeidaxie = JinDaxie.ConvertSum(this.t.yunfeijine);
					}
					// With erliannei "11" and freight enabled, yunfeidaxie is rebuilt from qitafei
					// instead of yunfeijine.
					if (Form1denglu.main.erliannei == "11" && Form1denglu.main.qiyongyunfei != "0")
					{
						this.t.yunfeidaxie = JinDaxie.ConvertSum(this.t.qitafei);
					}
					if (this.t.yuanfa == "0")
					{
						this.t.yuanfa = " ";
					}
					if (this.t.sunhao == "0")
					{
						this.t.sunhao = " ";
					}
					if (this.t.danjia == "0")
					{
						this.t.danjia = " ";
					}
					if (this.t.jine == "0")
					{
						this.t.jine = " ";
						this.t.jinedaxie = " ";
					}
					if (this.t.maozhong == "0")
					{
						this.t.maozhong = " ";
					}
					if (this.t.pizhong == "0")
					{
						this.t.pizhong = " ";
					}
					if (this.t.jingzhong == "0")
					{
						this.t.jingzhong = " ";
						this.t.daxie = " ";
					}
					if (this.t.shizhong == "0")
					{
						this.t.shizhong = " ";
					}
					if (this.t.shijikouliang == "0")
					{
						this.t.shijikouliang = " ";
					}
					if (this.t.lingkou2 == "0")
					{
						this.t.lingkou2 = " ";
					}
					if (this.t.shurukouliang == "0")
					{
						this.t.shurukouliang = " ";
					}
					if (this.t.kouhuokuan == "0")
					{
						this.t.kouhuokuan = " ";
					}
					if (this.t.shurukouliang == "0")
					{
						this.t.shurukouliang = " ";
					}
					if (this.t.shijikouliang == "0")
					{
						this.t.shijikouliang = " ";
					}
					if (this.t.fangliang == "0")
					{
						this.t.fangliang = " ";
					}
					if (this.t.yingshoujine == "0")
					{
						this.t.yingshoujine = " ";
					}
					if (this.t.yingjieyunfei == "0")
					{
						this.t.yingjieyunfei = " ";
					}
					if (this.t.kouyunfei == "0")
					{
						this.t.kouyunfei = " ";
					}
					if (this.t.fajian1 == "0")
					{
						this.t.fajian1 = " ";
					}
					if (this.t.fajian2 == "0")
					{
						this.t.fajian2 = " ";
					}
					if (this.t.hetongyue == "0")
					{
						this.t.hetongyue = " ";
					}
					if (this.t.zhuangxiefei == "0")
					{
						this.t.zhuangxiefei = " ";
					}
				}
				catch
				{
				}
				try
				{
					// The UPDATE has no WHERE clause, so every row of emp receives these values,
					// together with captions and labels taken from Form1denglu.main. Each value
					// passes through SqlLiteral, and the current time goes into fuyongshijian.
					string sql2 = "UPDATE emp set zhuangxiefei='" + SqlLiteral(this.t.zhuangxiefei) + "',fuyongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',qitafei='" + SqlLiteral(this.t.qitafei) + "',liuliang='" + SqlLiteral(this.t.liuliang) + "',liusunhao ='" + SqlLiteral(this.t.liusunhao) + "',beiyongjine='" + SqlLiteral(this.t.beiyongjine) + "',tebieshu1='" + SqlLiteral(this.t.tebieshu1) + "',tebieshu2='" + SqlLiteral(this.t.tebieshu2) + "',rengongname='" + SqlLiteral(Form1denglu.main.rengongname) + "',fuhe='" + SqlLiteral(this.t.fuhe) + "',cangguan='" + SqlLiteral(this.t.cangguan) + "',noduan='" + SqlLiteral(this.t.noduan) + "',nochang = '" + SqlLiteral(this.t.nochang) + "',lingkou2='" + SqlLiteral(this.t.lingkou2) + "',ruchangshijian='" + SqlLiteral(this.t.ruchangshijian) + "',chuchangshijian='" + SqlLiteral(this.t.chuchangshijian) + "',jinedaxie='" + SqlLiteral(this.t.jinedaxie) + "',chehao='" + SqlLiteral(this.t.chehao) + "',danwei='" + SqlLiteral(this.t.danwei) + "',pizhong='" + SqlLiteral(this.t.pizhong) + "',pizhongsibang='" + SqlLiteral(this.t.pzsb) + "',pizhongshijian='" + SqlLiteral(this.t.pzsj) + "',riqi='" + SqlLiteral(this.t.riqi) + "',pinming='" + SqlLiteral(this.t.pinming) + "',liushuihao='" + SqlLiteral(this.t.liushuihao) + "',daxie='" + SqlLiteral(this.t.daxie) + "',maozhong= '" + SqlLiteral(this.t.maozhong) + "',maozhongshijian='" + SqlLiteral(this.t.mzsj) + "',maozhongsibang='" + SqlLiteral(this.t.mzsb) + "',jingzhong='" + SqlLiteral(this.t.jingzhong) + "',shizhong='" + SqlLiteral(this.t.shizhong) + "',feiyong='" + SqlLiteral(this.t.jine) + "', feiyong2='" + SqlLiteral(this.t.yingshoujine) + "',danjia='" + SqlLiteral(this.t.danjia) + "',bei1='" + SqlLiteral(this.t.bei1) + "',bei2='" + SqlLiteral(this.t.bei2) + "',guige='" + SqlLiteral(this.t.guige) + "',lingkou='" + SqlLiteral(this.t.shurukouliang) + "',shijikouliang='" + SqlLiteral(this.t.shijikouliang) + "',lingkoupinming='" + SqlLiteral(this.t.lingkoupinming) + "',";
					// A car number containing "牛" forces the guige caption to "数量".
					if (this.t.chehao.Contains("牛"))
					{
						sql2 += "guigename = '数量',";
					}
					else
					{
						sql2 = sql2 + "guigename='" + SqlLiteral(Form1denglu.main.guigename) + "',";
					}
					sql2 = sql2 + "bangfeiname='" + SqlLiteral(Form1denglu.main.bangfeiname) + "',danweiname='" + SqlLiteral(Form1denglu.main.danweiname) + "',dianhua='" + SqlLiteral(Form1denglu.main.dianhua) + "',dibuwenzi='" + SqlLiteral(Form1denglu.main.dibuwenzi) + "',jianbang='" + SqlLiteral(Form1denglu.main.jianbang) + "',baoguan='" + SqlLiteral(Form1denglu.main.baoguan) + "',siji='" + SqlLiteral(Form1denglu.main.siji) + "',yilian='" + SqlLiteral(Form1denglu.main.yilian) + "',erlian='" + SqlLiteral(Form1denglu.main.erlian) + "',sanlian='" + SqlLiteral(Form1denglu.main.sanlian) + "',silian='" + SqlLiteral(Form1denglu.main.silian) + "',wulian='" + SqlLiteral(Form1denglu.main.wulian) + "',";
					sql2 = sql2 + "fujian1='" + SqlLiteral(this.t.fujian1) + "',fujian2='" + SqlLiteral(this.t.fujian2) + "', fujian3='" + SqlLiteral(this.t.fujian3) + "',fujian4='" + SqlLiteral(this.t.fujian4) + "',fujian5='" + SqlLiteral(this.t.fujian5) + "',fujian6='" + SqlLiteral(this.t.fujian6) + "',fajian1='" + SqlLiteral(this.t.fajian1) + "',fajian2='" + SqlLiteral(this.t.fajian2) + "',fajian3='" + SqlLiteral(this.t.fajian3) + "',fajian4='" + SqlLiteral(this.t.fajian4) + "',baoguanyijian='" + SqlLiteral(this.t.baoguanyijian) + "',";
					sql2 = sql2 + "shijiliushui='" + SqlLiteral(this.t.shijiliushui) + "',jinxiaoliushui = '" + SqlLiteral(this.t.jinxiaoliushui) + "',";
					sql2 = sql2 + "bei3 = '" + SqlLiteral(this.t.bei3) + "',bei4 = '" + SqlLiteral(this.t.bei4) + "',bei5 = '" + SqlLiteral(this.t.bei5) + "',hetongyue='" + SqlLiteral(this.t.hetongyue) + "',jiesuanriqi='" + SqlLiteral(this.t.jiesuanriqi) + "',jiesuanbeizhu='" + SqlLiteral(this.t.jiesuanbeizhu) + "',jiesuan='" + SqlLiteral(this.t.jiesuan) + "',leixing='" + SqlLiteral(this.t.leixing) + "',yunfeidanjia='" + SqlLiteral(this.t.yunfeidanjia) + "',yunfeidaxie='" + SqlLiteral(this.t.yunfeidaxie) + "',kouhuokuan= '" + SqlLiteral(this.t.kouhuokuan) + "',kouyunfei = '" + SqlLiteral(this.t.kouyunfei) + "',yunfeijine = '" + SqlLiteral(this.t.yunfeijine) + "',yingjieyunfei = '" + SqlLiteral(this.t.yingjieyunfei) + "',bei6 = '" + SqlLiteral(this.t.bei6) + "',bei7 = '" + SqlLiteral(this.t.bei7) + "',";
					sql2 = sql2 + "diqu = '" + SqlLiteral(this.t.diqu) + "',quhao = '" + SqlLiteral(this.t.quhao) + "', gongsi= '" + SqlLiteral(this.t.gongsi) + "',yichangxinxi = '" + SqlLiteral(this.t.yichangxinxi) + "',yuanfa = '" + SqlLiteral(this.t.yuanfa) + "',sunhao = '" + SqlLiteral(this.t.sunhao) + "',leijicheci ='" + SqlLiteral(this.t.leijicheci) + "', leijifang ='" + SqlLiteral(this.t.leijifang) + "',leijizhong ='" + SqlLiteral(this.t.leijizhong) + "',leijijine ='" + SqlLiteral(this.t.leijijine) + "',zhefangxishu='" + SqlLiteral(this.t.zhefangxishu) + "',fangliang='" + SqlLiteral(this.t.fangliang) + "',dayincishu='" + SqlLiteral(this.t.dayincishu) + "',";
					sql2 = sql2 + "tiaoma='" + SqlLiteral(this.t.tiaoma) + "',kgdun = '" + SqlLiteral(Form1denglu.main.kgdun) + "'";
					AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sql2);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shows a reprint preview of the selected record. It stores the absolute row position,
		/// fills emp through tianchong, flags settled records, and sets a4lujing to the photo
		/// folder; for serial "AB 0012" the path ends in \zhuapai\AB\AB 0012. Otherwise the
		/// standard template or the custom layout is previewed with the serial, the print count
		/// (column 28) and column 3.
		/// </summary>
		private void yulanl()
		{
			try
			{
				if (this.dgvInfo.Rows.Count != 0)
				{
					try
					{
						int liushuixxx;
						if (this.txtCurrentPage.Text == "1")
						{
							liushuixxx = this.dgvInfo.CurrentCell.RowIndex;
						}
						else
						{
							// Same page offset as in 查询ToolStripMenuItem_Click; a failure here
							// leaves the previous value on main and the preview continues.
							liushuixxx = (int.Parse(this.txtCurrentPage.Text) - 1) * 20 + this.dgvInfo.CurrentCell.RowIndex;
						}
						Form1denglu.main.liushuixxx = liushuixxx;
					}
					catch
					{
					}
					this.tianchong();
					// Column 4 (jiesuan) containing "已" marks a settled record and sets
					// main.jiesuandayin to true; any other value sets it to false.
					if (this.dgvInfo[4, this.dgvInfo.CurrentCell.RowIndex].Value.ToString().Contains("已"))
					{
						Form1denglu.main.jiesuandayin = true;
					}
					else
					{
						Form1denglu.main.jiesuandayin = false;
					}
					Form1denglu.main.dangqianliushui = this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString();
					Form1denglu.main.a4lujing = string.Concat(new string[]
					{
						Form1denglu.main.tupianduanfile,
						"\\zhuapai\\",
						Form1denglu.main.dangqianliushui.Substring(0, this.kongge(Form1denglu.main.dangqianliushui)),
						"\\",
						Form1denglu.main.dangqianliushui
					});
					// In dispatch mode "2", outbound records (bei1 in column 20 equal to "出库",
					// "出货", "销售", "发货" or "发料") open Paicheyulan instead. paichezidingyi "1"
					// selects the custom dispatch file, otherwise the configured dispatch style.
					// Both paths return, so the normal preview does not also open.
					if (Form1denglu.main.qiyongpaiche == "2")
					{
						if (this.dgvInfo[20, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() == "出库" || this.dgvInfo[20, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() == "出货" || this.dgvInfo[20, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() == "销售" || this.dgvInfo[20, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() == "发货" || this.dgvInfo[20, this.dgvInfo.CurrentCell.RowIndex].Value.ToString() == "发料")
						{
							if (Form1denglu.main.qiyongpaichezidingyi == "1")
							{
								new Paicheyulan("zhengchang", Form1denglu.main.paichebangdanfile, Form1denglu.main.dangqianliushui).ShowDialog();
								return;
							}
							new Paicheyulan("zhengchang", Form1denglu.main.paicheyangshi, Form1denglu.main.dangqianliushui).ShowDialog();
							return;
						}
					}
					if (Form1denglu.main.bangdangeshi == "不使用自定义磅单")
					{
						yulan.yulan1("yulan", Form1denglu.main.morenbangdan, this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(), this.dgvInfo[28, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(), this.dgvInfo[3, this.dgvInfo.CurrentCell.RowIndex].Value.ToString());
						return;
					}
					yulan.yulan2("yulan", this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(), this.dgvInfo[28, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(), this.dgvInfo[3, this.dgvInfo.CurrentCell.RowIndex].Value.ToString());
				}
			}
			catch
			{
			}
		}

		private void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clears every open-form flag, not only the one this instance set in Jingzhong_Load.
		/// </summary>
		private void Jingzhong_FormClosing(object sender, FormClosingEventArgs e)
		{
			Form1denglu.main.maopizflgjingzhong = false;
			Form1denglu.main.Shougongluflgjingzhong = false;
			Form1denglu.main.qiyebanflgjingzhong = false;
		}

		/// <summary>
		/// Shows only the day's records without net weight (jingzhong &lt;= 0), under the explanatory
		/// title that baoliu sets for the next data() call.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.baoliu = true;
			this.tiaojian = " and jingzhong <= 0";
			this.data();
		}

		private void button5_Click(object sender, EventArgs e)
		{
			this.xiugai();
		}

		private void button6_Click(object sender, EventArgs e)
		{
			this.paichedayin();
		}

		/// <summary>
		/// Prepares the record the same way as yulanl (absolute row position, tianchong, current
		/// serial), then opens Paicheyulan only when qiyongpaiche is "1". In any other mode nothing
		/// is shown once emp has been written.
		/// </summary>
		private void paichedayin()
		{
			try
			{
				if (this.dgvInfo.Rows.Count != 0)
				{
					try
					{
						int liushuixxx;
						if (this.txtCurrentPage.Text == "1")
						{
							liushuixxx = this.dgvInfo.CurrentCell.RowIndex;
						}
						else
						{
							liushuixxx = (int.Parse(this.txtCurrentPage.Text) - 1) * 20 + this.dgvInfo.CurrentCell.RowIndex;
						}
						Form1denglu.main.liushuixxx = liushuixxx;
					}
					catch
					{
					}
					this.tianchong();
					Form1denglu.main.dangqianliushui = this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString();
					if (Form1denglu.main.qiyongpaiche == "1")
					{
						if (Form1denglu.main.qiyongpaichezidingyi == "1")
						{
							new Paicheyulan("zhengchang", Form1denglu.main.paichebangdanfile, Form1denglu.main.dangqianliushui).ShowDialog();
						}
						else
						{
							new Paicheyulan("zhengchang", Form1denglu.main.paicheyangshi, Form1denglu.main.dangqianliushui).ShowDialog();
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Voids every completed record of the day at once and is refused in the prepaid modes.
		/// Zuofeiyanzheng returns its verdict through the ref string, and only "1" proceeds. The
		/// UPDATE sets only wancheng to '4', without the status text or void time that a single
		/// void writes, and it ignores the current filter and page.
		/// </summary>
		private void 字体颜色ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.dgvInfo.Rows.Count != 0)
			{
				if (Form1denglu.main.qiyongyucundun == "1" || Form1denglu.main.qiyongyucunkuan == "1")
				{
					MessageBox.Show("启用了预存款合同状态下只允许单条作废！");
					return;
				}
				string text = "";
				new Zuofeiyanzheng("quanbuzuofei").ShowDialog(this, ref text);
				if (text == "1")
				{
					try
					{
						string sql = "UPDATE chengzhong set wancheng = '4' where " + Form1denglu.main.dangriziduan + " and wancheng='1'";
						AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
						this.tiaojian = "";
						this.data();
						Form1denglu.main.data();
						MessageBox.Show("作废成功！");
						return;
					}
					catch
					{
						return;
					}
				}
			}
			else
			{
				MessageBox.Show("没有数据可以作废！");
			}
		}

		/// <summary>
		/// Each time the form gains focus, the virtual screen size is compared with Form2main.kuan
		/// and gao. Any difference clears both running flags and exits the application.
		/// </summary>
		private void Jingzhong_Activated(object sender, EventArgs e)
		{
			try
			{
				Rectangle virtualScreen = SystemInformation.VirtualScreen;
				int width = virtualScreen.Width;
				int height = virtualScreen.Height;
				if (width != Form2main.kuan || height != Form2main.gao)
				{
					Form1denglu.main.bRunning = false;
					Form1denglu.main.bRunning2 = false;
					Application.Exit();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds video playback windows for the selected record, each running from two minutes
		/// before to three minutes after a weighing, with captions for gross and tare. Column 3 may
		/// hold marker text with timestamps. When it does not, and for any weighing still without a
		/// start, the saved times in columns 26 and 27 are used. A weighing with weight 0 gets no
		/// window and passes empty strings.
		/// </summary>
		private void toolStripMenuItem6_Click(object sender, EventArgs e)
		{
			try
			{
				string text = this.dgvInfo[3, this.dgvInfo.CurrentCell.RowIndex].Value.ToString();
				double num = double.Parse(this.dgvInfo[8, this.dgvInfo.CurrentCell.RowIndex].Value.ToString());
				double num2 = double.Parse(this.dgvInfo[9, this.dgvInfo.CurrentCell.RowIndex].Value.ToString());
				string s = this.dgvInfo[26, this.dgvInfo.CurrentCell.RowIndex].Value.ToString();
				string s2 = this.dgvInfo[27, this.dgvInfo.CurrentCell.RowIndex].Value.ToString();
				string text2 = string.Concat(new string[]
				{
					"流水号:",
					this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(),
					" ",
					Form1denglu.main.chehaoname,
					":",
					this.dgvInfo[5, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(),
					" ",
					Form1denglu.main.maozhongname,
					":",
					num.ToString(),
					"  保存时间:",
					s
				});
				string text3 = string.Concat(new string[]
				{
					"流水号:",
					this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(),
					" ",
					Form1denglu.main.chehaoname,
					":",
					this.dgvInfo[5, this.dgvInfo.CurrentCell.RowIndex].Value.ToString(),
					" ",
					Form1denglu.main.pizhongname,
					":",
					num2.ToString(),
					"  保存时间:",
					s2
				});
				string luxiang_shangbang = "";
				string luxiang_xiabang = "";
				// When column 3 is empty or holds only "零", the saved times in columns 26 and 27
				// are used, from 2 minutes before to 3 minutes after each.
				if (text.Replace("零", "").Trim().Length <= 0)
				{
					if (num > 0.0)
					{
						luxiang_shangbang = DateTime.Parse(s).AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
						s = DateTime.Parse(s).AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
					}
					if (num2 > 0.0)
					{
						luxiang_xiabang = DateTime.Parse(s2).AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
						s2 = DateTime.Parse(s2).AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
					}
				}
				else if (text.Contains("重"))
				{
					// A 42-character text fits two entries, each a 2-character marker plus a
					// 19-character yyyy-MM-dd HH:mm:ss stamp; 21 characters fit one entry. The
					// start comes from the stamp and the end from the saved time: stamp 10:00:00
					// with saved 10:04:00 gives 09:58:00 to 10:07:00. When the start is later than
					// the saved time (stamp 10:10:00), a warning is shown and the end stays at the
					// saved time without the 3 minutes.
					if (text.Trim().Length == 42)
					{
						try
						{
							DateTime grossOnTime = DateTime.Parse(text.Substring(text.IndexOf("毛重") + 2, 19));
							luxiang_shangbang = grossOnTime.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
							try
							{
								DateTime dateTime = DateTime.Parse(s);
								if (grossOnTime.AddMinutes(-2.0) > dateTime)
								{
									MessageBox.Show("注意" + Form1denglu.main.maozhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
								}
								else
								{
									s = dateTime.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
								}
							}
							catch
							{
							}
							DateTime tareOnTime = DateTime.Parse(text.Substring(text.IndexOf("皮重") + 2, 19));
							luxiang_xiabang = tareOnTime.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
							try
							{
								DateTime dateTime2 = DateTime.Parse(s2);
								if (tareOnTime.AddMinutes(-2.0) > dateTime2)
								{
									MessageBox.Show("注意" + Form1denglu.main.pizhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
								}
								else
								{
									s2 = dateTime2.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
								}
							}
							catch
							{
							}
						}
						catch
						{
						}
					}
					else if (text.Trim().Length == 21)
					{
						try
						{
							if (text.Contains("毛重"))
							{
								DateTime grossOnTime = DateTime.Parse(text.Substring(text.IndexOf("毛重") + 2, 19));
								luxiang_shangbang = grossOnTime.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
								try
								{
									DateTime dateTime3 = DateTime.Parse(s);
									if (grossOnTime.AddMinutes(-2.0) > dateTime3)
									{
										MessageBox.Show("注意" + Form1denglu.main.maozhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
									}
									else
									{
										s = dateTime3.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
									}
								}
								catch
								{
								}
							}
							else if (text.Contains("皮重"))
							{
								DateTime tareOnTime = DateTime.Parse(text.Substring(text.IndexOf("皮重") + 2, 19));
								luxiang_xiabang = tareOnTime.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
								try
								{
									DateTime dateTime4 = DateTime.Parse(s2);
									if (tareOnTime.AddMinutes(-2.0) > dateTime4)
									{
										MessageBox.Show("注意" + Form1denglu.main.pizhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
									}
									else
									{
										s2 = dateTime4.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
									}
								}
								catch
								{
								}
							}
						}
						catch
						{
						}
					}
				}
				// Fallback for a weighed side that column 3 gave no start, for example because its
				// stamp did not parse. s and s2 were moved by 3 minutes above only when a start
				// was found there, so no value is shifted twice.
				if (luxiang_shangbang.Length == 0 && num > 0.0)
				{
					DateTime dateTime5 = DateTime.Parse(s);
					luxiang_shangbang = dateTime5.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
					s = dateTime5.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
				}
				if (luxiang_xiabang.Length == 0 && num2 > 0.0)
				{
					DateTime dateTime6 = DateTime.Parse(s2);
					luxiang_xiabang = dateTime6.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
					s2 = dateTime6.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
				}
				Luxianghuifanghk luxianghuifanghk = new Luxianghuifanghk(luxiang_shangbang, luxiang_xiabang, s, s2, "zhujiemian", text2, text3);
				luxianghuifanghk.ShowDialog();
			}
			catch
			{
			}
		}

		private void toolStripMenuItem18_Click(object sender, EventArgs e)
		{
			this.paichedayin();
		}

		/// <summary>
		/// Previews the receipt for the selected serial. Unlike the other previews, it stores only
		/// the grid row index, without the page offset. bei66 999 requires a tare weight above 0
		/// (column 9), 888 requires a gross weight above 0 (column 8), and other values preview
		/// unconditionally.
		/// </summary>
		private void toolStripMenuItem15_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.dgvInfo.Rows.Count != 0)
				{
					try
					{
						Form1denglu.main.liushuixxx = this.dgvInfo.CurrentCell.RowIndex;
					}
					catch
					{
					}
					this.tianchong();
					Form1denglu.main.dangqianliushui = this.dgvInfo[0, this.dgvInfo.CurrentCell.RowIndex].Value.ToString();
					if (Form1denglu.main.bei66 == 999)
					{
						if (double.Parse(this.dgvInfo[9, this.dgvInfo.CurrentCell.RowIndex].Value.ToString()) > 0.0)
						{
							yulan2.yulan1(Form1denglu.main.xpbangdan, Form1denglu.main.dangqianliushui, 0.0);
						}
						else
						{
							MessageBox.Show("皮重为0无法预览小票:" + Form1denglu.main.yuzhuangdan);
						}
					}
					else if (Form1denglu.main.bei66 == 888)
					{
						if (double.Parse(this.dgvInfo[8, this.dgvInfo.CurrentCell.RowIndex].Value.ToString()) > 0.0)
						{
							yulan2.yulan1(Form1denglu.main.xpbangdan, Form1denglu.main.dangqianliushui, 0.0);
						}
						else
						{
							MessageBox.Show("毛重为0无法预览小票:" + Form1denglu.main.yuzhuangdan);
						}
					}
					else
					{
						yulan2.yulan1(Form1denglu.main.xpbangdan, Form1denglu.main.dangqianliushui, 0.0);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The search text, with its quotes doubled, becomes a LIKE '%…%' filter that matches the
		/// text at any position in chehao, and data() then reloads from page 1.
		/// </summary>
		private void toolStripButton7_Click(object sender, EventArgs e)
		{
			try
			{
				this.tiaojian = "  and chehao like '%" + this.toolStripTextBox3.Text.Replace("'", "''") + "%' ";
				this.data();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs the same car-number search when Enter is pressed in the box.
		/// </summary>
		private void toolStripTextBox3_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					this.tiaojian = "  and chehao like '%" + this.toolStripTextBox3.Text.Replace("'", "''") + "%' ";
					this.data();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Disposes the designer components along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup. The grid is read-only, with single full-row selection and no new-row
		/// line, so CurrentCell.RowIndex names the one selected record. The text of the paging
		/// labels is what bdnInfo_ItemClicked matches. Load, Activated and FormClosing are wired
		/// here, and the car-number box uppercases its input and accepts at most 12 characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Jingzhong));
			this.dgvInfo = new DataGridView();
			this.contextMenuStrip4 = new ContextMenuStrip(this.components);
			this.查询ToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem6 = new ToolStripMenuItem();
			this.toolStripMenuItem12 = new ToolStripMenuItem();
			this.toolStripMenuItem18 = new ToolStripMenuItem();
			this.toolStripMenuItem15 = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.删除ToolStripMenuItem = new ToolStripMenuItem();
			this.修改磅单ToolStripMenuItem = new ToolStripMenuItem();
			this.字体颜色ToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem4 = new ToolStripMenuItem();
			this.button1 = new Button();
			this.button2 = new Button();
			this.bdnInfo = new BindingNavigator(this.components);
			this.bindingNavigatorCountItem = new ToolStripLabel();
			this.bindingNavigatorMoveFirstItem = new ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new ToolStripButton();
			this.bindingNavigatorSeparator = new ToolStripSeparator();
			this.bindingNavigatorPositionItem = new ToolStripTextBox();
			this.bindingNavigatorSeparator1 = new ToolStripSeparator();
			this.bindingNavigatorMoveNextItem = new ToolStripButton();
			this.bindingNavigatorMoveLastItem = new ToolStripButton();
			this.bindingNavigatorSeparator2 = new ToolStripSeparator();
			this.toolStripLabel1 = new ToolStripLabel();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.txtCurrentPage = new ToolStripTextBox();
			this.toolStripLabel2 = new ToolStripLabel();
			this.lblPageCount = new ToolStripLabel();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripLabel3 = new ToolStripLabel();
			this.toolStripLabel7 = new ToolStripLabel();
			this.toolStripTextBox3 = new ToolStripTextBox();
			this.toolStripButton7 = new ToolStripButton();
			this.button3 = new Button();
			this.bdsInfo = new BindingSource(this.components);
			this.button4 = new Button();
			this.button5 = new Button();
			this.button6 = new Button();
			((ISupportInitialize)this.dgvInfo).BeginInit();
			this.contextMenuStrip4.SuspendLayout();
			((ISupportInitialize)this.bdnInfo).BeginInit();
			this.bdnInfo.SuspendLayout();
			((ISupportInitialize)this.bdsInfo).BeginInit();
			base.SuspendLayout();
			this.dgvInfo.AllowUserToAddRows = false;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.dgvInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.dgvInfo.BackgroundColor = Color.White;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgvInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvInfo.ContextMenuStrip = this.contextMenuStrip4;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.dgvInfo.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvInfo.Location = new Point(5, 36);
			this.dgvInfo.MultiSelect = false;
			this.dgvInfo.Name = "dgvInfo";
			this.dgvInfo.ReadOnly = true;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = SystemColors.Control;
			dataGridViewCellStyle4.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.dgvInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.dgvInfo.RowsDefaultCellStyle = dataGridViewCellStyle5;
			// 25: Mono draws no text in a row too low for the 12pt font
			this.dgvInfo.RowTemplate.Height = 25;
			this.dgvInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvInfo.Size = new Size(969, 526);
			this.dgvInfo.TabIndex = 0;
			this.dgvInfo.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvInfo_CellPainting);
			this.contextMenuStrip4.Items.AddRange(new ToolStripItem[]
			{
				this.查询ToolStripMenuItem,
				this.toolStripMenuItem6,
				this.toolStripMenuItem12,
				this.toolStripMenuItem18,
				this.toolStripMenuItem15,
				this.toolStripMenuItem1,
				this.删除ToolStripMenuItem,
				this.修改磅单ToolStripMenuItem,
				this.字体颜色ToolStripMenuItem,
				this.toolStripMenuItem4
			});
			this.contextMenuStrip4.Name = "contextMenuStrip4";
			this.contextMenuStrip4.Size = new Size(150, 384);
			this.查询ToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.查询ToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("查询ToolStripMenuItem.Image");
			this.查询ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.查询ToolStripMenuItem.Name = "查询ToolStripMenuItem";
			this.查询ToolStripMenuItem.Size = new Size(149, 38);
			this.查询ToolStripMenuItem.Text = "过磅抓图";
			this.查询ToolStripMenuItem.ToolTipText = "显示本条数据　对应的过磅抓拍图片";
			this.查询ToolStripMenuItem.Click += new EventHandler(this.查询ToolStripMenuItem_Click);
			this.toolStripMenuItem6.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.toolStripMenuItem6.Image = (Image)componentResourceManager.GetObject("toolStripMenuItem6.Image");
			this.toolStripMenuItem6.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new Size(149, 38);
			this.toolStripMenuItem6.Text = "录像回放";
			this.toolStripMenuItem6.ToolTipText = "查看选中过磅数据的现场录像回放";
			this.toolStripMenuItem6.Visible = false;
			this.toolStripMenuItem6.Click += new EventHandler(this.toolStripMenuItem6_Click);
			this.toolStripMenuItem12.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.toolStripMenuItem12.Image = (Image)componentResourceManager.GetObject("toolStripMenuItem12.Image");
			this.toolStripMenuItem12.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new Size(149, 38);
			this.toolStripMenuItem12.Text = "预览磅单";
			this.toolStripMenuItem12.ToolTipText = "预览磅单　";
			this.toolStripMenuItem12.Click += new EventHandler(this.toolStripMenuItem12_Click);
			this.toolStripMenuItem18.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.toolStripMenuItem18.Image = (Image)componentResourceManager.GetObject("toolStripMenuItem18.Image");
			this.toolStripMenuItem18.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripMenuItem18.Name = "toolStripMenuItem18";
			this.toolStripMenuItem18.Size = new Size(149, 38);
			this.toolStripMenuItem18.Text = "打印二";
			this.toolStripMenuItem18.Click += new EventHandler(this.toolStripMenuItem18_Click);
			this.toolStripMenuItem15.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.toolStripMenuItem15.Image = (Image)componentResourceManager.GetObject("toolStripMenuItem15.Image");
			this.toolStripMenuItem15.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Size = new Size(149, 38);
			this.toolStripMenuItem15.Text = "预览小票";
			this.toolStripMenuItem15.ToolTipText = "预览该流水号所对应的小票或扩展打印派车票";
			this.toolStripMenuItem15.Click += new EventHandler(this.toolStripMenuItem15_Click);
			this.toolStripMenuItem1.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.toolStripMenuItem1.Image = (Image)componentResourceManager.GetObject("toolStripMenuItem1.Image");
			this.toolStripMenuItem1.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(149, 38);
			this.toolStripMenuItem1.Text = "保留数据";
			this.toolStripMenuItem1.ToolTipText = "当日连续重复称毛重或皮重时：未除皮或未过毛重的保留数据!（不再调用的保留数据）";
			this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
			this.删除ToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.删除ToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("删除ToolStripMenuItem.Image");
			this.删除ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
			this.删除ToolStripMenuItem.Size = new Size(149, 38);
			this.删除ToolStripMenuItem.Text = "磅单作废";
			this.删除ToolStripMenuItem.ToolTipText = "作废选中的记录 管理员可以在主界面[删除记录]中永久删除!";
			this.删除ToolStripMenuItem.Click += new EventHandler(this.删除ToolStripMenuItem_Click);
			this.修改磅单ToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.修改磅单ToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("修改磅单ToolStripMenuItem.Image");
			this.修改磅单ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.修改磅单ToolStripMenuItem.Name = "修改磅单ToolStripMenuItem";
			this.修改磅单ToolStripMenuItem.Size = new Size(149, 38);
			this.修改磅单ToolStripMenuItem.Text = "修改磅单";
			this.修改磅单ToolStripMenuItem.ToolTipText = "修改本条数据";
			this.修改磅单ToolStripMenuItem.Click += new EventHandler(this.修改磅单ToolStripMenuItem_Click);
			this.字体颜色ToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.字体颜色ToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("字体颜色ToolStripMenuItem.Image");
			this.字体颜色ToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.字体颜色ToolStripMenuItem.Name = "字体颜色ToolStripMenuItem";
			this.字体颜色ToolStripMenuItem.Size = new Size(149, 38);
			this.字体颜色ToolStripMenuItem.Text = "全部作废";
			this.字体颜色ToolStripMenuItem.ToolTipText = "将当日的净重数据全部作废";
			this.字体颜色ToolStripMenuItem.Visible = false;
			this.字体颜色ToolStripMenuItem.Click += new EventHandler(this.字体颜色ToolStripMenuItem_Click);
			this.toolStripMenuItem4.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.toolStripMenuItem4.Image = (Image)componentResourceManager.GetObject("toolStripMenuItem4.Image");
			this.toolStripMenuItem4.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new Size(149, 38);
			this.toolStripMenuItem4.Text = "关闭窗口";
			this.toolStripMenuItem4.ToolTipText = "删除全部已经作废的数据!";
			this.toolStripMenuItem4.Click += new EventHandler(this.toolStripMenuItem4_Click);
			this.button1.BackColor = Color.AliceBlue;
			this.button1.FlatStyle = FlatStyle.Popup;
			this.button1.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button1.Location = new Point(491, 580);
			this.button1.Name = "button1";
			this.button1.Size = new Size(102, 41);
			this.button1.TabIndex = 1;
			this.button1.Text = "作 废";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.BackColor = Color.AliceBlue;
			this.button2.FlatStyle = FlatStyle.Popup;
			this.button2.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button2.Location = new Point(743, 580);
			this.button2.Name = "button2";
			this.button2.Size = new Size(102, 41);
			this.button2.TabIndex = 2;
			this.button2.Text = "报表预览";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.bdnInfo.AddNewItem = null;
			this.bdnInfo.CountItem = this.bindingNavigatorCountItem;
			this.bdnInfo.DeleteItem = null;
			this.bdnInfo.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.bdnInfo.Items.AddRange(new ToolStripItem[]
			{
				this.bindingNavigatorMoveFirstItem,
				this.bindingNavigatorMovePreviousItem,
				this.bindingNavigatorSeparator,
				this.bindingNavigatorPositionItem,
				this.bindingNavigatorCountItem,
				this.bindingNavigatorSeparator1,
				this.bindingNavigatorMoveNextItem,
				this.bindingNavigatorMoveLastItem,
				this.bindingNavigatorSeparator2,
				this.toolStripLabel1,
				this.toolStripSeparator1,
				this.txtCurrentPage,
				this.toolStripLabel2,
				this.lblPageCount,
				this.toolStripSeparator2,
				this.toolStripLabel3,
				this.toolStripLabel7,
				this.toolStripTextBox3,
				this.toolStripButton7
			});
			this.bdnInfo.Location = new Point(0, 0);
			this.bdnInfo.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
			this.bdnInfo.MoveLastItem = this.bindingNavigatorMoveLastItem;
			this.bdnInfo.MoveNextItem = this.bindingNavigatorMoveNextItem;
			this.bdnInfo.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
			this.bdnInfo.Name = "bdnInfo";
			this.bdnInfo.PositionItem = this.bindingNavigatorPositionItem;
			this.bdnInfo.Size = new Size(978, 33);
			this.bdnInfo.TabIndex = 4;
			this.bdnInfo.Text = "bindingNavigator1";
			this.bdnInfo.ItemClicked += new ToolStripItemClickedEventHandler(this.bdnInfo_ItemClicked);
			this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
			this.bindingNavigatorCountItem.Size = new Size(48, 30);
			this.bindingNavigatorCountItem.Text = "/ {0}";
			this.bindingNavigatorCountItem.ToolTipText = "总项数";
			this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveFirstItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMoveFirstItem.Image");
			this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveFirstItem.Size = new Size(23, 30);
			this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
			this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMovePreviousItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMovePreviousItem.Image");
			this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMovePreviousItem.Size = new Size(23, 30);
			this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
			this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
			this.bindingNavigatorSeparator.Size = new Size(6, 33);
			this.bindingNavigatorPositionItem.AccessibleName = "位置";
			this.bindingNavigatorPositionItem.AutoSize = false;
			this.bindingNavigatorPositionItem.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			this.bindingNavigatorPositionItem.Size = new Size(50, 26);
			this.bindingNavigatorPositionItem.Text = "0";
			this.bindingNavigatorPositionItem.ToolTipText = "当前位置";
			this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
			this.bindingNavigatorSeparator1.Size = new Size(6, 33);
			this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveNextItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMoveNextItem.Image");
			this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveNextItem.Size = new Size(23, 30);
			this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
			this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveLastItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMoveLastItem.Image");
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveLastItem.Size = new Size(23, 30);
			this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
			this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
			this.bindingNavigatorSeparator2.Size = new Size(6, 33);
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new Size(56, 30);
			this.toolStripLabel1.Text = "上一页";
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 33);
			this.txtCurrentPage.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtCurrentPage.Name = "txtCurrentPage";
			this.txtCurrentPage.ReadOnly = true;
			this.txtCurrentPage.Size = new Size(50, 33);
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new Size(16, 30);
			this.toolStripLabel2.Text = "/";
			this.lblPageCount.Name = "lblPageCount";
			this.lblPageCount.Size = new Size(16, 30);
			this.lblPageCount.Text = "0";
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 33);
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new Size(56, 30);
			this.toolStripLabel3.Text = "下一页";
			this.toolStripLabel7.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.toolStripLabel7.Name = "toolStripLabel7";
			this.toolStripLabel7.Size = new Size(99, 30);
			this.toolStripLabel7.Text = "   查询车号:";
			this.toolStripTextBox3.BackColor = Color.Beige;
			this.toolStripTextBox3.CharacterCasing = CharacterCasing.Upper;
			this.toolStripTextBox3.Font = new Font("黑体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.toolStripTextBox3.MaxLength = 12;
			this.toolStripTextBox3.Name = "toolStripTextBox3";
			this.toolStripTextBox3.Size = new Size(100, 33);
			this.toolStripTextBox3.KeyDown += new KeyEventHandler(this.toolStripTextBox3_KeyDown);
			this.toolStripButton7.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton7.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.toolStripButton7.Image = (Image)componentResourceManager.GetObject("toolStripButton7.Image");
			this.toolStripButton7.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripButton7.ImageTransparentColor = Color.Magenta;
			this.toolStripButton7.Name = "toolStripButton7";
			this.toolStripButton7.Size = new Size(30, 30);
			this.toolStripButton7.ToolTipText = "可模糊查找输入的车号信息";
			this.toolStripButton7.Click += new EventHandler(this.toolStripButton7_Click);
			this.button3.BackColor = Color.AliceBlue;
			this.button3.FlatStyle = FlatStyle.Popup;
			this.button3.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button3.Location = new Point(617, 580);
			this.button3.Name = "button3";
			this.button3.Size = new Size(102, 41);
			this.button3.TabIndex = 7;
			this.button3.Text = "补充打印";
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new EventHandler(this.button3_Click);
			this.button4.BackColor = Color.AliceBlue;
			this.button4.FlatStyle = FlatStyle.Popup;
			this.button4.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button4.Location = new Point(869, 580);
			this.button4.Name = "button4";
			this.button4.Size = new Size(102, 41);
			this.button4.TabIndex = 8;
			this.button4.Text = "关 闭";
			this.button4.UseVisualStyleBackColor = false;
			this.button4.Click += new EventHandler(this.button4_Click);
			this.button5.BackColor = Color.AliceBlue;
			this.button5.FlatStyle = FlatStyle.Popup;
			this.button5.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button5.Location = new Point(358, 580);
			this.button5.Name = "button5";
			this.button5.Size = new Size(102, 41);
			this.button5.TabIndex = 9;
			this.button5.Text = "修 改";
			this.button5.UseVisualStyleBackColor = false;
			this.button5.Click += new EventHandler(this.button5_Click);
			this.button6.BackColor = Color.AliceBlue;
			this.button6.FlatStyle = FlatStyle.Popup;
			this.button6.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button6.Location = new Point(229, 580);
			this.button6.Name = "button6";
			this.button6.Size = new Size(102, 41);
			this.button6.TabIndex = 10;
			this.button6.Text = "补充打印";
			this.button6.UseVisualStyleBackColor = false;
			this.button6.Click += new EventHandler(this.button6_Click);
			this.AutoScaleMode = AutoScaleMode.Inherit;
			base.ClientSize = new Size(978, 642);
			base.Controls.Add(this.button6);
			base.Controls.Add(this.button5);
			base.Controls.Add(this.button4);
			base.Controls.Add(this.bdnInfo);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.dgvInfo);
			base.Controls.Add(this.button3);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Jingzhong";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "当日净重";
			base.Load += new EventHandler(this.Jingzhong_Load);
			base.Activated += new EventHandler(this.Jingzhong_Activated);
			base.FormClosing += new FormClosingEventHandler(this.Jingzhong_FormClosing);
			((ISupportInitialize)this.dgvInfo).EndInit();
			this.contextMenuStrip4.ResumeLayout(false);
			((ISupportInitialize)this.bdnInfo).EndInit();
			this.bdnInfo.ResumeLayout(false);
			this.bdnInfo.PerformLayout();
			((ISupportInitialize)this.bdsInfo).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
