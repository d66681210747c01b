/*
 * Deletes rows from the chengzhong table through this form in several ways: bulk removal of rows
 * with wancheng '4', purges of rows dated more than 31, 93, 186, 279 or 365 days before now, a
 * full wipe that also clears related tables, resets counters and restarts the application, and
 * deletion of the selected dataGridView1 row. Each delete path first tries an automatic backup at
 * most once, guarded by the yijingbeifen field, and builds SQL with Jet '#' date delimiters or
 * quoted dates depending on the connection string. Most paths then reload grids through data(),
 * data2() and jianchehaiyou(), and they read and set flags on Form1denglu.main. Most database
 * failures end in empty catch blocks, so they surface only as a missing final message.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace JALBELIO
{
	public partial class shanchujilu : ImeForm
	{
        /// <summary>
        /// Runs on every activation: it sets the Hangul IME mode on the form's text boxes, then
        /// checks the screen size against the values held on Form2main. If the size differs, it
        /// clears both running flags on main and exits the application.
        /// </summary>
        private void shanchujilu_Activated(object sender, EventArgs e)
        {
            textBox13.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox4.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox6.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox7.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox8.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox9.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox10.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox11.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            try
            {

                // VirtualScreen spans all monitors, so attaching, removing or resizing any display
                // changes these values and triggers the exit below.
                int kuan = SystemInformation.VirtualScreen.Width;
                int gao = SystemInformation.VirtualScreen.Height;

                if (kuan != Form2main.kuan || gao != Form2main.gao)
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
        /// Permanently deletes every row with wancheng '4' when dgvInfo has rows. Under the
        /// "chazhang" rule it reads the earliest such row before deleting and passes that row's
        /// riqi and tebiewenzi to zidongpaixu afterwards. It then trims or reloads the grid and
        /// reports through a message box.
        /// </summary>
        private void chedishanchuchu()
        {

            try
            {
                // An empty dgvInfo skips everything, including the backup and the delete, and
                // shows no message.
                if (dgvInfo.Rows.Count != 0)
                {
                    string riqichongzu = "";
                    string pingzhengbianhaochongzu = "";
                    // The flag is set before the backup call, so a backup that throws is not
                    // retried while yijingbeifen stays true; client mode (lianwangkehuduan true)
                    // never backs up here.
                    if (Form1denglu.main.lianwangkehuduan == false && yijingbeifen == false)
                    {
                        try
                        {
                            yijingbeifen = true;

                            Form1denglu.main.shujukubeifen("自动", Form1denglu.main.beifenlujing, DateTime.Now.ToString("yyyy.MM.dd 废删"));
                        }
                        catch
                        {
                        }
                    }
                    // Marked before the delete runs, so the flag is set even if the delete later
                    // throws into the outer catch.
                    Form1denglu.main.youcaozuo = true;
                    // This query must run before the delete below, because afterwards the wancheng
                    // '4' rows it reads no longer exist.
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        try
                        {
                            // "top 1 … order by riqi asc" returns at most the oldest row, so the
                            // loop assigns once; with no matching row both values stay empty
                            // strings and are passed on as such.
                            string chashu = "select top 1 riqi,tebiewenzi";
                            chashu += " from chengzhong where wancheng='4' ";
                            chashu += " order by riqi asc";

                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chashu);

                            foreach (DataRow dtrow in dt.Rows)
                            {
                                riqichongzu = dtrow[0].ToString();
                                pingzhengbianhaochongzu = dtrow[1].ToString();
                            }


                        }
                        catch
                        {

                        }
                    }
                    // Without suodingmaopi "1", this deletes every wancheng '4' row regardless of
                    // date.
                    string sqlCount = @"delete FROM chengzhong where wancheng = '4' ";

                    // SQL gives AND precedence over OR, so the extended condition deletes wancheng
                    // '4' rows that have riqi at or before today's midnight, or that have
                    // jingzhong <= 0. A row stamped later today with positive jingzhong therefore
                    // survives, which matches the "except today's" message shown further down.
                    if (Form1denglu.main.suodingmaopi == "1")
                    {
                        // Jet/Access SQL needs '#' around date literals, while other providers
                        // take quoted strings; the branch is chosen by matching the provider text
                        // in the connection string.
                        if (Form1denglu.main.SQL.Contains(@"Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            sqlCount = sqlCount + " and riqi <= #" + DateTime.Now.ToString("yyyy-MM-dd") + @"# or jingzhong <= 0 and wancheng = '4'";
                        }
                        else
                        {
                            sqlCount = sqlCount + " and riqi <= '" + DateTime.Now.ToString("yyyy-MM-dd") + @"' or jingzhong <= 0 and wancheng = '4'";
                        }
                    }
                    // Any failure here jumps to the outer catch, so no reordering, grid update or
                    // message follows.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlCount);

                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        try
                        {
                            // Receives the oldest deleted row's riqi and tebiewenzi read earlier,
                            // or empty strings when none was found, together with the mode
                            // "zuofei".
                            zidongpaixu(riqichongzu, pingzhengbianhaochongzu, "zuofei");
                        }
                        catch
                        {

                        }
                    }


                    // When dgvInfo holds a single row before data() runs, that row is removed
                    // unless suodingmaopi is "1", column 12 is not "0", and column 2 contains
                    // today's date. Those are the conditions under which the SQL above keeps the
                    // row.
                    if (dgvInfo.RowCount == 1)
                    {
                        if (Form1denglu.main.suodingmaopi == "0")
                        {
                            dgvInfo.Rows.RemoveAt(0);
                        }
                        else
                        {
                            if (Form1denglu.main.suodingmaopi == "1")
                            {
                                if (dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString().Trim() != "0")
                                {
                                    // The check is a substring test: a cell holding a yyyy-MM-dd
                                    // date contains the yy-MM-dd text of the same day, because
                                    // that text is its suffix.
                                    if (!dgvInfo[2, dgvInfo.CurrentCell.RowIndex].Value.ToString().Contains(DateTime.Now.ToString("yy-MM-dd")))
                                    {
                                        dgvInfo.Rows.RemoveAt(0);
                                    }
                                }
                                else
                                {
                                    dgvInfo.Rows.RemoveAt(0);
                                }
                            }
                            else
                            {
                                dgvInfo.Rows.RemoveAt(0);
                            }
                        }
                    }
                    // Reloads after the delete; the message then differs depending on whether
                    // today's rows may have been kept.
                    data();
                    if (Form1denglu.main.suodingmaopi == "1")
                    {
                        MessageBox.Show("除去当日净重作废数据外！已全部彻底删除!");
                    }
                    else
                    {
                        MessageBox.Show("作废数据已全部彻底删除!");
                    }
                    jianchehaiyou();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Menu handler for bulk deletion of voided rows. When qiyongyucunkuan is "1" and the
        /// yucunkuan table has any row, it refuses and asks for single-row deletion instead.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("您确定要彻底删除全部的已作废数据吗？", "彻底删除已作废数据", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    string yushu = "0";
                    try
                    {
                        string chashu = @"select count(*) from yucunkuan";
                        // If the count query throws, yushu stays "0" and the bulk delete proceeds
                        // as if the table were empty.
                        yushu = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, chashu).ToString();

                    }
                    catch
                    {

                    }
                    if (double.Parse(yushu) > 0)
                    {
                        MessageBox.Show("因为启用了预存款项! 为防止数据出错!请单条删除!", "不允许全部删除!!!!!");
                    }
                    else
                    {
                        chedishanchuchu();
                    }
                    // Ends the handler so that chedishanchuchu below is not run a second time for
                    // the same click.
                    return;

                }
                chedishanchuchu();
            }
        }
        /// <summary>
        /// Clears the flag on main when the form closes; no other step is taken here.
        /// </summary>
        private void shanchujilu_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form1denglu.main.shanchujiflg = false;
        }
        /// <summary>
        /// Public entry that reloads both grids, first data() and then data2().
        /// </summary>
        public void runshanchu()
        {
            data();
            data2();

        }
        private void button11_MouseHover(object sender, EventArgs e)
        {
            // The label shows the cutoff date now minus 93 days. Round-tripping DateTime.Now
            // through ToString and Parse drops the fractional seconds, and the same expression
            // appears in each hover and click handler with its own day count.
            label2.Text = "您将删除：" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-93).ToString("yyyy年MM月dd日") + "以前的所有数据？？";
        }

        private void button12_MouseHover(object sender, EventArgs e)
        {
            label2.Text = "您将删除：" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-31).ToString("yyyy年MM月dd日") + "以前的所有数据？？";
        }

        private void groupBox1_MouseHover(object sender, EventArgs e)
        {
            label2.Text = "目前数据总数：" + Form1denglu.main.bangdankg + "条";
        }

        private void button9_MouseHover(object sender, EventArgs e)
        {
            label2.Text = "您将删除所有数据？" + Form1denglu.main.pinmingname + "等信息　" + "会保留！　流水号清零！";
        }

        private void button10_MouseHover(object sender, EventArgs e)
        {
            label2.Text = "您将删除：" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-365).ToString("yyyy年MM月dd日") + "以前的所有数据？？";
        }

        private void button4_MouseHover(object sender, EventArgs e)
        {
            label2.Text = "您将删除：" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-279).ToString("yyyy年MM月dd日") + "以前的所有数据？？";
        }

        private void button7_MouseHover(object sender, EventArgs e)
        {
            label2.Text = "您将删除：" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-186).ToString("yyyy年MM月dd日") + "以前的所有数据？？";
        }

        /// <summary>
        /// Purges chengzhong rows dated between a fixed lower bound and now minus 365 days, with
        /// two confirmations and a row count shown between them. This handler tests the limit in a
        /// different order from the other purge handlers: when morenfenbianlv is 1024 any count is
        /// allowed; otherwise it is allowed only up to 198 rows.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            string biaozhi = "";
            if (checkBox5.Checked == true)
            {
                biaozhi = "除预存皮重外";
            }
            if (MessageBox.Show("您确定要彻底删除" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-365).ToString("yyyy年MM月dd日") + "以前的所有数据？？" + biaozhi, "彻底删除！不可恢复！慎重！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                string sql1 = "delete from chengzhong ";
                string sql2 = "";

                if (Form1denglu.main.SQL.Contains(@"Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    // The cutoff includes its time of day, so a row exactly 365 days old down to
                    // the second is included by <=.
                    sql2 = " where riqi  >= #2001-01-01 00:00:00# and riqi <=#" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-365).ToString("yyyy-MM-dd HH:mm:ss") + "# ";
                }
                else
                {
                    sql2 = " where riqi  >= '2001-01-01 00:00:00' and riqi <='" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-365).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                }

                // With checkBox5 checked, rows with wancheng '3' are excluded both from the count
                // and from the delete, because both statements share sql2.
                if (checkBox5.Checked == true)
                {
                    sql2 += " and wancheng <> '3' ";
                }

                // A failing count leaves liangguo at 0, which passes the 198 limit below and shows
                // "0" in the second confirmation.
                double liangguo = 0;
                try
                {
                    string zongsql = "select count(*) from chengzhong " + sql2;

                    string zonge = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, zongsql).ToString();
                    liangguo = double.Parse(zonge);
                }
                catch
                {
                }

                // Example: with morenfenbianlv 800 and 250 matching rows, 250 > 198 shows the
                // refusal message and nothing is deleted; with 150 rows the second confirmation
                // appears.
                if (Form1denglu.main.morenfenbianlv == 1024)
                {
                    if (MessageBox.Show("再次确认要彻底删除1年以前的所有数据？合计：[ " + liangguo.ToString() + @" ]条 " + biaozhi, "彻底删除！再次确认！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        shanchu(sql1 + sql2);
                    }
                }
                else
                {
                    if (liangguo <= 198)
                    {
                        if (MessageBox.Show("再次确认要彻底删除1年以前的所有数据？合计：[ " + liangguo.ToString() + @" ]条 " + biaozhi, "彻底删除！再次确认！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            shanchu(sql1 + sql2);
                        }
                    }
                    else
                    {
                        MessageBox.Show("您不是正版用户！所以不能一次批量删除这么多数据！", "删除失败！");
                    }
                }
                // Runs after the first confirmation, whether the delete ran, was refused or was
                // declined, and it sets shuliangy to '0' on every jinchuhuo row.
                xiaoshuliangy();

            }
        }

        /// <summary>
        /// Same flow as the 365-day purge with a 93-day cutoff; here the refusal condition is
        /// written as a single test instead of nested branches.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {

            string biaozhi = "";
            if (checkBox5.Checked == true)
            {
                biaozhi = "除预存皮重外";
            }
            if (MessageBox.Show("您确定要彻底删除" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-93).ToString("yyyy年MM月dd日") + "以前的所有数据？？" + biaozhi, "彻底删除！不可恢复！慎重！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                string sql1 = "delete from chengzhong ";
                string sql2 = "";

                if (Form1denglu.main.SQL.Contains(@"Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    sql2 = " where riqi  >= #2001-01-01 00:00:00# and riqi <=#" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-93).ToString("yyyy-MM-dd HH:mm:ss") + "# ";
                }
                else
                {
                    sql2 = " where riqi  >= '2001-01-01 00:00:00' and riqi <='" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-93).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                }

                if (checkBox5.Checked == true)
                {
                    sql2 += " and wancheng <> '3' ";
                }
                double liangguo = 0;
                try
                {
                    string zongsql = "select count(*) from chengzhong " + sql2;

                    string zonge = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, zongsql).ToString();
                    liangguo = double.Parse(zonge);
                }
                catch
                {
                }

                // Refuses only when both hold: more than 198 rows and morenfenbianlv not 1024.
                // Example: 199 rows with morenfenbianlv 1024 goes on to the second confirmation.
                if (liangguo > 198 && Form1denglu.main.morenfenbianlv != 1024)
                {
                    MessageBox.Show("您不是正版用户！所以不能一次批量删除这么多数据！", "删除失败！");
                }
                else
                {
                    if (MessageBox.Show("再次确认要彻底删除3个月以前的所有数据？合计：[ " + liangguo.ToString() + @" ]条 " + biaozhi, "彻底删除！再次确认！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        shanchu(sql1 + sql2);
                    }
                }
                xiaoshuliangy();
            }
        }
        /// <summary>
        /// Shared executor for the age-based purges: it tries the once-only backup, runs the given
        /// delete statement, reloads this form's grids, raises two flags on main, reloads main's
        /// data and reports completion.
        /// </summary>
        private void shanchu(string sql1)
        {
            try
            {
                // The backup is labeled with the current date and "批删", and its failure is ignored
                // so the delete still runs.
                if (Form1denglu.main.lianwangkehuduan == false && yijingbeifen == false)
                {
                    try
                    {
                        yijingbeifen = true;

                        Form1denglu.main.shujukubeifen("自动", Form1denglu.main.beifenlujing, DateTime.Now.ToString("yyyy.MM.dd 批删"));
                    }
                    catch
                    {
                    }
                }


                // If this throws, control jumps to the catch below: the grids are not reloaded,
                // main's flags are not set and no completion message is shown.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                data2();
                jianchehaiyou();

                // These flags are set only after a successful delete and reload; zuofei sets the
                // same two flags before its delete.
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.maobaocun = true;
                Form1denglu.main.data();
                MessageBox.Show("删除完毕！");

            }
            catch
            {
            }
        }
        /// <summary>
        /// Same flow as the other purges with a 31-day cutoff.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            string biaozhi = "";
            if (checkBox5.Checked == true)
            {
                biaozhi = "除预存皮重外";
            }
            if (MessageBox.Show("您确定要彻底删除" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-31).ToString("yyyy年MM月dd日") + "以前的所有数据？？" + biaozhi, "彻底删除！不可恢复！慎重！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                string sql1 = "delete from chengzhong ";
                string sql2 = "";

                if (Form1denglu.main.SQL.Contains(@"Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    sql2 = " where riqi >= #2001-01-01 00:00:00# and riqi <=#" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-31).ToString("yyyy-MM-dd HH:mm:ss") + "# ";
                }
                else
                {
                    sql2 = " where riqi >= '2001-01-01 00:00:00' and riqi <='" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-31).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                }

                if (checkBox5.Checked == true)
                {
                    sql2 += " and wancheng <> '3' ";
                }
                double liangguo = 0;
                try
                {
                    string zongsql = "select count(*) from chengzhong " + sql2;

                    string zonge = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, zongsql).ToString();
                    liangguo = double.Parse(zonge);
                }
                catch
                {
                }

                if (liangguo > 198 && Form1denglu.main.morenfenbianlv != 1024)
                {
                    MessageBox.Show("您不是正版用户！所以不能一次批量删除这么多数据！", "删除失败！");
                }
                else
                {
                    if (MessageBox.Show("再次确认要彻底删除1个月以前的所有数据？合计：[ " + liangguo.ToString() + @" ]条 " + biaozhi, "彻底删除！再次确认！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        shanchu(sql1 + sql2);
                    }
                }

                xiaoshuliangy();
            }
        }

        /// <summary>
        /// Wipes chengzhong, leaving only wancheng '3' rows when checkBox5 is checked. It also
        /// clears related tables and resets counters in gongsi, jinchuhuo and liushuihao, then
        /// restarts the application. With checkBox7 checked, the yucunkuan rows, the danwei
        /// balances and yucunliushui are kept.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            string biaozhi = "";
            if (checkBox5.Checked == true)
            {
                biaozhi = "预存皮重保留";
            }
            // Only extends the confirmation text; what is actually kept is decided by checkBox5
            // and checkBox7 further down.
            if (Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1")
            {
                biaozhi += ",预存款记录和客户余款保留";
            }
            if (MessageBox.Show("您确定要彻底删除以前的所有数据？流水号归零？" + biaozhi, "彻底删除！不可恢复！慎重！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // The backup is attempted before the count and the second confirmation, so it runs
                // even when the wipe is then refused or declined.
                if (Form1denglu.main.lianwangkehuduan == false && yijingbeifen == false)
                {
                    try
                    {
                        yijingbeifen = true;

                        Form1denglu.main.shujukubeifen("自动", Form1denglu.main.beifenlujing, DateTime.Now.ToString("yyyy.MM.dd 归零"));
                    }
                    catch
                    {
                    }
                }

                string sql1 = "delete from chengzhong ";
                string sql2 = "";

                // Without checkBox5 there is no WHERE clause, so both the count and the delete
                // cover the whole table.
                if (checkBox5.Checked == true)
                {
                    sql2 += " where wancheng <> '3' ";
                }

                double liangguo = 0;
                try
                {
                    string zongsql = "select count(*) from chengzhong " + sql2;

                    string zonge = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, zongsql).ToString();
                    liangguo = double.Parse(zonge);
                }
                catch
                {
                }
                // The same 198-row limit as the purges, but it returns at once and skips the
                // jinchuhuo reset the purge handlers run after refusing.
                if (liangguo > 198 && Form1denglu.main.morenfenbianlv != 1024)
                {
                    MessageBox.Show("您不是正版用户！所以不能一次批量删除这么多数据！", "删除失败！");
                    return;
                }

                if (MessageBox.Show("再次确认要彻底删除以前的所有数据？合计：[ " + liangguo.ToString() + @" ]条 " + biaozhi, "彻底删除！再次确认！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {

                    // None of the statements from here to the liushuihao update has its own try
                    // except the jiquanxiaoxi and yuzhuang deletes. This handler has no outer
                    // catch, so an exception stops the remaining steps and the restart and leaves
                    // the handler.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1 + sql2);

                    // Besides zeroing shuliangy, this also sets bdangaojin to '1' on every
                    // jinchuhuo row, which the plain xiaoshuliangy does not do.
                    string sql4 = "UPDATE jinchuhuo set shuliangy = '0',bdangaojin='1'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql4);

                    // With checkBox7 unchecked, yucunliushui in gongsi is set to '1', while the
                    // liushuihao update further down sets its own yucunliushui to '0'.
                    string sql2_2 = "UPDATE gongsi set zuida='0',pici='0',bei22='0',bei55='986'";
                    if (checkBox7.Checked == false)
                    {
                        sql2_2 += ",yucunliushui='1'";
                    }
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2_2);


                    string sqlCar = @"delete FROM cheliangxinxi";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlCar);

                    // These two deletes are wrapped so that a failure here, such as a missing
                    // table, does not stop the rest of the wipe.
                    try
                    {
                        string sqldrive = @"delete FROM jiquanxiaoxi";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqldrive);
                    }
                    catch
                    {
                    }

                    try
                    {
                        string zuzhijiagou = @"delete FROM yuzhuang";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, zuzhijiagou);
                    }
                    catch
                    {
                    }

                    // checkBox7 unchecked clears all yucunkuan rows and zeroes yukuan, yudun and
                    // liushui on every danwei row; checked leaves both tables untouched.
                    if (checkBox7.Checked == false)
                    {
                        string yucunkuan = @"delete FROM yucunkuan";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan);

                        string danweiyutun = @"UPDATE danwei set yukuan='0',yudun='0',liushui='0'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, danweiyutun);
                    }

                    string sql5 = "delete FROM chengzhong1";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql5);

                    string sql6 = "delete FROM chengzhong2";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql6);

                    string sql7 = "delete FROM xiaopiao";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql7);

                    string sql8 = "delete FROM denglurizhi";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql8);

                    string sql9 = "";
                    // The counter reset leaves yucunliushui untouched when checkBox7 is checked
                    // and zeroes it otherwise.
                    if (checkBox7.Checked == true)
                    {
                        sql9 += "UPDATE  liushuihao set zuida='0',liushuihao='0',liushuihao2='0',pingzhengbianhao='0',jinliu='0',xiaoliu='0',neiliu='0',jinshi='0',xiaoshi='0',neishi='0'";
                    }
                    else
                    {
                        sql9 += "UPDATE  liushuihao set zuida='0',liushuihao='0',liushuihao2='0',yucunliushui= '0',pingzhengbianhao='0',jinliu='0',xiaoliu='0',neiliu='0',jinshi='0',xiaoshi='0',neishi='0'";
                    }
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql9);

                    if (checkBox5.Checked == true)
                    {
                        MessageBox.Show("已全部彻底删除! 预存皮重被保留！ 流水号从 00001 开始");
                    }
                    else
                    {
                        MessageBox.Show("已全部彻底删除!  流水号从 00001 开始");
                    }
                    // Both running flags on main are cleared before Application.Restart; any
                    // exception from the restart is ignored.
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
            }
        }

        /// <summary>
        /// Same flow as the other purges with a 279-day cutoff.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            string biaozhi = "";
            if (checkBox5.Checked == true)
            {
                biaozhi = "除预存皮重外";
            }
            if (MessageBox.Show("您确定要彻底删除" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-279).ToString("yyyy年MM月dd日") + "以前的所有数据？？" + biaozhi, "彻底删除！不可恢复！慎重！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                string sql1 = "delete from chengzhong ";
                string sql2 = "";

                if (Form1denglu.main.SQL.Contains(@"Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    sql2 = " where riqi  >= #2001-01-01 00:00:00# and riqi <=#" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-279).ToString("yyyy-MM-dd HH:mm:ss") + "# ";
                }
                else
                {
                    sql2 = " where riqi  >= '2001-01-01 00:00:00' and riqi <='" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-279).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                }

                if (checkBox5.Checked == true)
                {
                    sql2 += " and wancheng <> '3' ";
                }
                double liangguo = 0;
                try
                {
                    string zongsql = "select count(*) from chengzhong " + sql2;

                    string zonge = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, zongsql).ToString();
                    liangguo = double.Parse(zonge);
                }
                catch
                {
                }

                if (liangguo > 198 && Form1denglu.main.morenfenbianlv != 1024)
                {
                    MessageBox.Show("您不是正版用户！所以不能一次批量删除这么多数据！", "删除失败！");
                }
                else
                {
                    if (MessageBox.Show("再次确认要彻底删除9个月前的所有数据？合计：[ " + liangguo.ToString() + @" ]条 " + biaozhi, "彻底删除！再次确认！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        shanchu(sql1 + sql2);
                    }
                }
                xiaoshuliangy();
            }
        }
        /// <summary>
        /// Zeroes shuliangy on every jinchuhuo row. It has no try block, so a failure propagates
        /// into the calling click handler after its delete has already run or been skipped.
        /// </summary>
        private void xiaoshuliangy()
        {
            string sql4 = "UPDATE jinchuhuo set shuliangy = '0'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql4);
        }
        /// <summary>
        /// Same flow as the other purges with a 186-day cutoff.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            string biaozhi = "";
            if (checkBox5.Checked == true)
            {
                biaozhi = "除预存皮重外";
            }
            if (MessageBox.Show("您确定要彻底删除" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-186).ToString("yyyy年MM月dd日") + "以前的所有数据？？" + biaozhi, "彻底删除！不可恢复！慎重！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                string sql1 = "delete from chengzhong ";
                string sql2 = "";

                if (Form1denglu.main.SQL.Contains(@"Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    sql2 = " where riqi  >= #2001-01-01 00:00:00# and riqi <=#" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-186).ToString("yyyy-MM-dd HH:mm:ss") + "# ";
                }
                else
                {
                    sql2 = " where riqi  >= '2001-01-01 00:00:00' and riqi <='" + DateTime.Parse(DateTime.Now.ToString()).AddDays(-186).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                }

                if (checkBox5.Checked == true)
                {
                    sql2 += " and wancheng <> '3' ";
                }
                double liangguo = 0;
                try
                {
                    string zongsql = "select count(*) from chengzhong " + sql2;

                    string zonge = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, zongsql).ToString();
                    liangguo = double.Parse(zonge);
                }
                catch
                {
                }

                if (liangguo > 198 && Form1denglu.main.morenfenbianlv != 1024)
                {
                    MessageBox.Show("您不是正版用户！所以不能一次批量删除这么多数据！", "删除失败！");
                }
                else
                {
                    if (MessageBox.Show("再次确认要彻底删除6个月前的所有数据？合计：[ " + liangguo.ToString() + @" ]条 " + biaozhi, "彻底删除！再次确认！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        shanchu(sql1 + sql2);
                    }
                }
                xiaoshuliangy();

            }
        }

        /// <summary>
        /// Opens a Guige picker on double-click and copies the first returned entry into textBox9,
        /// then puts the caret at the end; the second array slot is ignored. Any exception,
        /// including one from the dialog, is swallowed and leaves the text unchanged.
        /// </summary>
        private void textBox9_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string[] haha = new string[2];
                Guige newguige;
                newguige = new Guige("");
                // The array is passed by ref, so the dialog can fill it or replace it; only index
                // 0 is read afterwards.
                newguige.ShowDialog(this, ref haha);

                textBox9.Text = haha[0];

                textBox9.Focus();

                textBox9.SelectionStart = textBox9.Text.Length;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern with the Danwei picker and a three-slot array, of which only index 0
        /// reaches textBox8.
        /// </summary>
        private void textBox8_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string[] haha = new string[3];
                Danwei newdanwei;
                newdanwei = new Danwei("");
                newdanwei.ShowDialog(this, ref haha);

                textBox8.Text = haha[0];

                textBox8.Focus();

                textBox8.SelectionStart = textBox8.Text.Length;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern with the pinming picker filling textBox7.
        /// </summary>
        private void textBox7_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string[] haha = new string[2];
                pinming newpinming;
                newpinming = new pinming("");
                newpinming.ShowDialog(this, ref haha);

                textBox7.Text = haha[0];

                textBox7.Focus();

                textBox7.SelectionStart = textBox7.Text.Length;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The bei1 and Bei2 pickers return a single string by ref instead of an array and fill
        /// textBox10 and textBox11.
        /// </summary>
        private void textBox10_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string haha = "";

                bei1 newbei1;
                newbei1 = new bei1("");
                newbei1.ShowDialog(this, ref haha);

                textBox10.Text = haha;

                textBox10.Focus();

                textBox10.SelectionStart = textBox10.Text.Length;
            }
            catch
            {
            }
        }

        private void textBox11_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string haha = "";

                Bei2 newbei2;
                newbei2 = new Bei2("");
                newbei2.ShowDialog(this, ref haha);

                textBox11.Text = haha;

                textBox11.Focus();

                textBox11.SelectionStart = textBox11.Text.Length;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Menu handler for deleting the selected dataGridView1 row. When suodingmaopi is "1" it
        /// refuses rows dated today whose column 13 is not "0"; all other rows go to shanchu2222.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.Rows.Count != 0)
                {


                    // dataGridView1 tests column 13 here, whereas dgvInfo in chedishanchuchu tests
                    // column 12 for the same rule.
                    if (Form1denglu.main.suodingmaopi == "1" && dataGridView1[13, dataGridView1.CurrentCell.RowIndex].Value.ToString().Trim() != "0")
                    {
                        // Column 2 is converted to a date and printed as yyyy-MM-dd before the
                        // yy-MM-dd substring test, so the test does not depend on how the cell
                        // text was formatted. A value that cannot be converted throws into the
                        // empty catch and deletes nothing.
                        if (Convert.ToDateTime(dataGridView1[2, dataGridView1.CurrentCell.RowIndex].Value).ToString("yyyy-MM-dd").Contains(DateTime.Now.ToString("yy-MM-dd")))
                        {
                            MessageBox.Show("因为启用了当日累计编码流水，所以不允许删除当日净重数据！可隔日后再删除！", "删除失败！");
                        }
                        else
                        {
                            shanchu2222();
                        }
                    }
                    else
                    {
                        shanchu2222();
                    }
                }
                else
                {
                    // Shown only for an empty grid; with rows but no current cell,
                    // CurrentCell.RowIndex throws and is silently caught.
                    MessageBox.Show("没有内容了!");
                }
            }
            catch
            {


            }
        }




        /// <summary>
        /// Chooses the confirmation caption for the selected row and calls zuofei when the user
        /// confirms. For the "ziding", "dangri" and "chazhang" rules the caption uses column 1; for
        /// any other rule it uses column 0.
        /// </summary>
        private void shanchu2222()
        {
            string mingcheng = "";
            if (Form1denglu.main.liushuiguize == "ziding")
            {
                mingcheng = dataGridView1[1, dataGridView1.CurrentCell.RowIndex].Value.ToString();
            }
            else
            {
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    mingcheng = dataGridView1[1, dataGridView1.CurrentCell.RowIndex].Value.ToString();
                }
                else
                {
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        mingcheng = dataGridView1[1, dataGridView1.CurrentCell.RowIndex].Value.ToString();
                    }
                    else
                    {
                        mingcheng = dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString();
                    }
                }
            }
            // With both qiyongyucunkuan and qiyongyucundun "0", the plain caption is used.
            // Otherwise column 4 and a refund warning appear, unless qiyongyuancheng is not "0"
            // and the rule is "chazhang" or "dangri". Every branch ends in the same zuofei call.
            if (Form1denglu.main.qiyongyucunkuan == "0" && Form1denglu.main.qiyongyucundun == "0")
            {
                if (MessageBox.Show("您确定要彻底删除本条数据吗？", "删除:" + mingcheng, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    zuofei();
                }
            }
            else
            {
                if (Form1denglu.main.qiyongyuancheng == "0")
                {
                    if (MessageBox.Show("您确定要彻底删除本条数据吗？", "删除:" + dataGridView1[4, dataGridView1.CurrentCell.RowIndex].Value.ToString() + " 数据！款项不能退回原客户！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        zuofei();
                    }
                }
                else
                {
                    if (Form1denglu.main.liushuiguize == "chazhang" || Form1denglu.main.liushuiguize == "dangri")
                    {
                        if (MessageBox.Show("您确定要彻底删除本条数据吗？", "删除:" + mingcheng, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            zuofei();
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("您确定要彻底删除本条数据吗？", "删除:" + dataGridView1[4, dataGridView1.CurrentCell.RowIndex].Value.ToString() + " 数据！款项不能退回原客户！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            zuofei();
                        }
                    }
                }

            }

        }
        /// <summary>
        /// Deletes the selected dataGridView1 row's record from chengzhong by matching column 0
        /// against liushuihao, after raising three flags on main and trying the once-only backup.
        /// </summary>
        private void zuofei()
        {


            // These flags are set even when the grid turns out to be empty and nothing is deleted.
            Form1denglu.main.pibaocun = true;
            Form1denglu.main.maobaocun = true;
            Form1denglu.main.youcaozuo = true;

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


            string sqlpd;

            if (dataGridView1.Rows.Count != 0)
            {
                // Single quotes in the key are doubled, so a value like a'b becomes 'a''b' inside
                // the SQL literal.
                sqlpd = "delete from chengzhong where liushuihao = '" + dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString().Replace("'", "''") + "'";

                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlpd);
                // The grid still shows the deleted row at this point because data2() has not run
                // yet, so its riqi (column 2) and column 1 can still be read and passed to
                // zidongpaixu in "chaxun" mode.
                if (Form1denglu.main.liushuiguize == "chazhang")
                {
                    zidongpaixu(dataGridView1[2, dataGridView1.CurrentCell.RowIndex].Value.ToString().Trim(), dataGridView1[1, dataGridView1.CurrentCell.RowIndex].Value.ToString().Trim(), "chaxun");
                }

                // A single remaining row is removed from the grid directly before data2() reloads
                // it.
                if (dataGridView1.RowCount == 1)
                {
                    dataGridView1.Rows.RemoveAt(0);
                }
                // This method has no try block, so a failed delete propagates to the menu
                // handler's empty catch and skips the reload and the message.
                data2();
                MessageBox.Show("本条数据已彻底删除!");
                jianchehaiyou();
            }

        }
    }
}
