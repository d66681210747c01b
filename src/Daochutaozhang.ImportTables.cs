/*
 * Copies reference tables from a source database, reached through the connection string lianjie,
 * into the database named by Form1denglu.main.SQL, with one method per table. Each method reads
 * every source row, runs a count(*) against the target for the row's key value, and then builds
 * either an UPDATE of the other columns or an INSERT of the whole row as literal SQL text. The bei
 * and pinming methods share the form-level counter daorujindu, which drives progressBar2, so the
 * order in which they are called decides how far the bar has moved. The chechehao import keeps its
 * own counter and sets the bar's maximum from a row count it takes first. When the target
 * connection string does not name the Jet 4.0 provider, updatebei1, updatepinming and
 * updatechechehao queue their statements and pass them to ExecuteSqlTran in batches instead of
 * running each one at once.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Daochutaozhang : ImeForm
    {

       /// <summary>
       /// Upserts the bei7 reference list from the source connection lianjie into the current
       /// database, keyed on bei7name. Errors are shown in a message box, as most of the
       /// sibling methods do.
       /// </summary>
       private void updatebei7(string lianjie)
        {
            try
            {
                // label33 names the table being imported, using the display name held on
                // Form1denglu.main, so the user can see which step is running.
                label33.Text = "正在导入  " + Form1denglu.main.bei7name + " ...";
                // The order of this select list matters: the INSERT below reads dr[0] to dr[6] by
                // position, so this list and the INSERT column list must stay in the same order.
                string sql = "select bei7name,bei7leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei7";
                 
                 
                // The whole source table is loaded into memory at once, and the target is then
                // queried once for each row.
                DataTable dt11 = AccessHelper.ExecuteDataTable(lianjie, sql);
                string panduan;
                int shuliangpanduan;
                string sqlbei7;
                foreach (DataRow dr in dt11.Rows)
                {
                    // The key lookup runs against the target, not the source. If the count is 2 or
                    // more, the target already holds duplicates, and the UPDATE then rewrites all
                    // of them.
                    panduan = "select count(*) from bei7 where bei7name='" + zhuanyi(dr["bei7name"]) + "'";
                    shuliangpanduan = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, panduan));
                    sqlbei7 = "";
                    if (shuliangpanduan > 0)
                    {
                        // The timestamp is written as yyyy-MM-dd HH:mm:ss text. A null
                        // gengxinshijian throws, and the catch below shows the error and
                        // abandons the rest of bei7.
                        sqlbei7 = "update bei7 set bei7leibie='" + zhuanyi(dr["bei7leibie"]) + "',zhujifu='" + zhuanyi(dr["zhujifu"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + zhuanyi(dr["gongsi"]) + "',bianhao='" + zhuanyi(dr["bianhao"]) + "',diqu='" + zhuanyi(dr["diqu"]) + "',jinchuleibie='" + zhuanyi(dr["jinchuleibie"]) + "' where bei7name='" + zhuanyi(dr["bei7name"]) + "'";
                    }
                    else
                    {
                        // Positional reads follow the select list, so dr[0] is bei7name and dr[3]
                        // is gengxinshijian. If a key appears twice in the source, it is inserted
                        // the first time and updated the second time, because this statement runs
                        // before the next row's count.
                        sqlbei7 = "INSERT INTO bei7(bei7name,bei7leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    }
                    // Each statement runs on its own with no transaction, so rows written before
                    // an exception stay written.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlbei7);

                    //进度条
                    try
                    {
                        // daorujindu is not reset here, so it keeps counting from wherever the
                        // previous table import left it.
                        daorujindu++;
                        // ProgressBar.Value throws ArgumentOutOfRangeException once the count goes
                        // past Maximum. The empty catch swallows that, so the import carries on
                        // and the bar stays at its last accepted value.
                        progressBar2.Value = daorujindu;
                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the loop for this table. The message box shows the full
                // exception text, and the method then returns normally, so the caller gets no sign
                // that the import stopped part way.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Performs the same upsert as updatebei7, but for bei6 keyed on bei6name, and it is
        /// public. After its loop it may also widen the progress bar's range.
        /// </summary>
        public void updatebei6(string lianjie)
        {
            try
            {
                label33.Text = "正在导入  " + Form1denglu.main.bei6name + " ...";
                string sql = "select bei6name,bei6leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei6";
                 
                 
                // A source without a bei6 table, or without one of the listed columns, makes this
                // call throw, and the catch at the end then reports it.
                DataTable dt11 = AccessHelper.ExecuteDataTable(lianjie, sql);
                string panduan;
                int shuliangpanduan;
                string sqlbei6;
                foreach (DataRow dr in dt11.Rows)
                {
                    // The count decides UPDATE or INSERT. Only the bei6name value is compared, so
                    // other columns play no part in matching.
                    panduan = "select count(*) from bei6 where bei6name='" + zhuanyi(dr["bei6name"]) + "'";
                    shuliangpanduan = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, panduan));
                    sqlbei6 = "";
                    if (shuliangpanduan > 0)
                    {
                        // Every column except bei6name is overwritten with the source value, and
                        // the key itself never changes. A DBNull in gengxinshijian makes
                        // Convert.ToDateTime throw InvalidCastException here.
                        sqlbei6 = "update bei6 set bei6leibie='" + zhuanyi(dr["bei6leibie"]) + "',zhujifu='" + zhuanyi(dr["zhujifu"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + zhuanyi(dr["gongsi"]) + "',bianhao='" + zhuanyi(dr["bianhao"]) + "',diqu='" + zhuanyi(dr["diqu"]) + "',jinchuleibie='" + zhuanyi(dr["jinchuleibie"]) + "' where bei6name='" + zhuanyi(dr["bei6name"]) + "'";
                    }
                    else
                    {
                        // The INSERT reads the first seven values by position and jinchuleibie by
                        // name, and the select order makes both refer to the intended columns.
                        sqlbei6 = "INSERT INTO bei6(bei6name,bei6leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    }
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlbei6);

                    //进度条
                    try
                    {
                        daorujindu++;
                        progressBar2.Value = daorujindu;
                    }
                    catch
                    {

                    }
                }
                // Worked example: if daorujindu has reached 4600 after this table, Maximum becomes
                // 8800, which gives later tables room to advance the bar. At 4500 or below, the
                // current Maximum is kept.
                if (daorujindu > 4500)
                {
                    progressBar2.Maximum = 8800;
                }

            }
            catch (Exception ex)
            {
                // On error the threshold check above is skipped, so the bar's range stays as it
                // was.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Performs the upsert for bei5, keyed on a column named name rather than a bei-prefixed
        /// one. The statement text is held in a local named sqlbei4, which has no link to the bei4
        /// table.
        /// </summary>
        private void updatebei5(string lianjie)
        {

            try
            {
                label33.Text = "正在导入  " + Form1denglu.main.bei5name + " ...";
                // This list is read by position in the INSERT, so its order must match the INSERT
                // column list.
                string sql = "select name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei5";
                 
                 
                DataTable dt11 = AccessHelper.ExecuteDataTable(lianjie, sql);
                string panduan;
                int shuliangpanduan;
                string sqlbei4;
                foreach (DataRow dr in dt11.Rows)
                {
                    // The lookup matches on name in the target's bei5 table only.
                    panduan = "select count(*) from bei5 where name='" + zhuanyi(dr["name"]) + "'";
                    shuliangpanduan = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, panduan));
                    sqlbei4 = "";
                    if (shuliangpanduan > 0)
                    {
                        sqlbei4 = "update bei5 set leibie='" + zhuanyi(dr["leibie"]) + "',zhujifu='" + zhuanyi(dr["zhujifu"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + zhuanyi(dr["gongsi"]) + "',bianhao='" + zhuanyi(dr["bianhao"]) + "',diqu='" + zhuanyi(dr["diqu"]) + "',jinchuleibie='" + zhuanyi(dr["jinchuleibie"]) + "' where name='" + zhuanyi(dr["name"]) + "'";
                    }
                    else
                    {
                        // New rows take all eight columns from the source row as they are, with
                        // gengxinshijian rewritten as yyyy-MM-dd HH:mm:ss text.
                        sqlbei4 = "INSERT INTO bei5(name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    }
                    // This runs right away on every target, with no Jet check and no batching,
                    // unlike updatebei1.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlbei4);
                    //进度条
                    try
                    {
                        daorujindu++;
                        progressBar2.Value = daorujindu;
                    }
                    catch
                    {

                    }
                }
                // Worked example: a running count of 3400 after this table sets Maximum to 9700.
                // Any count of 3300 or below leaves the range unchanged.
                if (daorujindu > 3300)
                {
                    progressBar2.Maximum = 9700;
                }
            }
            catch (Exception ex)
            {
                // Rows processed before the failure are already in the target, because each
                // statement was executed on its own.
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Upsert for bei4, keyed on name. Errors are shown in a message box.
        /// </summary>
        private void updatebei4(string lianjie)
        {
            // The whole import for bei4 sits inside one try, so the first bad row ends it.
            try
            {
                label33.Text = "正在导入  " + Form1denglu.main.bei4name + " .....";
                // The select order is relied on by the positional reads dr[0] to dr[6] in the
                // INSERT below.
                string sql = "select name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei4";
                 
                 
                DataTable dt11 = AccessHelper.ExecuteDataTable(lianjie, sql);
                string panduan;
                int shuliangpanduan;
                string sqlbei4;
                foreach (DataRow dr in dt11.Rows)
                {
                    // A name with zero matches in the target leads to an INSERT, and one or more
                    // matches lead to an UPDATE of all of them.
                    panduan = "select count(*) from bei4 where name='" + zhuanyi(dr["name"]) + "'";
                    shuliangpanduan = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, panduan));
                    sqlbei4 = "";
                    if (shuliangpanduan > 0)
                    {
                        sqlbei4 = "update bei4 set leibie='" + zhuanyi(dr["leibie"]) + "',zhujifu='" + zhuanyi(dr["zhujifu"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + zhuanyi(dr["gongsi"]) + "',bianhao='" + zhuanyi(dr["bianhao"]) + "',diqu='" + zhuanyi(dr["diqu"]) + "',jinchuleibie='" + zhuanyi(dr["jinchuleibie"]) + "' where name='" + zhuanyi(dr["name"]) + "'";
                    }
                    else
                    {
                        sqlbei4 = "INSERT INTO bei4(name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    }
                    // Each statement is executed at once against Form1denglu.main.SQL, whatever
                    // provider that string names.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlbei4);
                    //进度条
                    try
                    {
                        // The shared counter still advances even when setting Value fails, so
                        // later tables start from the true running total.
                        daorujindu++;
                        progressBar2.Value = daorujindu;
                    }
                    catch
                    {

                    }
                }
                // Worked example: a count of 3200 here raises Maximum to 9500. A count of 3100
                // exactly is not enough, because the test is strictly greater than.
                if (daorujindu > 3100)
                {
                    progressBar2.Maximum = 9500;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Performs the upsert for bei3 keyed on name, in the same shape as updatebei4 and
        /// updatebei5, with a different threshold for widening the bar.
        /// </summary>
        private void updatebei3(string lianjie)
        {
            try
            {
                label33.Text = "正在导入  " + Form1denglu.main.bei3name + " ....";
                //更新表格3
                string sql = "select name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei3";
                 
                 
                // Rows come from the source connection lianjie, and all writes go to
                // Form1denglu.main.SQL.
                DataTable dt11 = AccessHelper.ExecuteDataTable(lianjie, sql);

                string panduan;
                int shuliangpanduan;
                string sqlbei3;
                foreach (DataRow dr in dt11.Rows)
                {
                    // The key test is against the target's bei3.name column.
                    panduan = "select count(*) from bei3 where name='" + zhuanyi(dr["name"]) + "'";
                    shuliangpanduan = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, panduan));
                    sqlbei3 = "";
                    if (shuliangpanduan > 0)
                    {
                        sqlbei3 = "update bei3 set leibie='" + zhuanyi(dr["leibie"]) + "',zhujifu='" + zhuanyi(dr["zhujifu"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + zhuanyi(dr["gongsi"]) + "',bianhao='" + zhuanyi(dr["bianhao"]) + "',diqu='" + zhuanyi(dr["diqu"]) + "',jinchuleibie='" + zhuanyi(dr["jinchuleibie"]) + "' where name='" + zhuanyi(dr["name"]) + "'";
                    }
                    else
                    {
                        // dr[3] is gengxinshijian, and Convert.ToDateTime throws on DBNull, which
                        // ends this table's import through the outer catch.
                        sqlbei3 = "INSERT INTO bei3(name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    }
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlbei3);
                    //进度条
                    try
                    {
                        daorujindu++;
                        progressBar2.Value = daorujindu;
                    }
                    catch
                    {

                    }
                }
                // Worked example: a running count of 3001 sets Maximum to 9000, while 3000 leaves
                // the range unchanged.
                if (daorujindu > 3000)
                {
                    progressBar2.Maximum = 9000;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Performs the upsert for bei2, keyed on bei2name, with the same one-statement-per-row
        /// execution as bei3 to bei7.
        /// </summary>
        private void updatebei2(string lianjie)
        {

            try
            {
                label33.Text = "正在导入  " + Form1denglu.main.bei2name + " ....";

                // The column names carry the bei2 prefix, unlike bei1, bei3, bei4 and bei5, so the
                // key lookup and UPDATE must use bei2name and bei2leibie.
                string sql = "select bei2name,bei2leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei2";
                 
                DataTable dt11 = AccessHelper.ExecuteDataTable(lianjie, sql);
                string panduan;
                int shuliangpanduan;
                string sqlbei2;
                foreach (DataRow dr in dt11.Rows)
                {
                    // The lookup matches bei2name in the target only.
                    panduan = "select count(*) from bei2 where bei2name='" + zhuanyi(dr["bei2name"]) + "'";
                    shuliangpanduan = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, panduan));
                    sqlbei2 = "";
                    if (shuliangpanduan > 0)
                    {
                        sqlbei2 = "update bei2 set bei2leibie='" + zhuanyi(dr["bei2leibie"]) + "',zhujifu='" + zhuanyi(dr["zhujifu"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + zhuanyi(dr["gongsi"]) + "',bianhao='" + zhuanyi(dr["bianhao"]) + "',diqu='" + zhuanyi(dr["diqu"]) + "',jinchuleibie='" + zhuanyi(dr["jinchuleibie"]) + "' where bei2name='" + zhuanyi(dr["bei2name"]) + "'";
                    }
                    else
                    {
                        // Positions 0 to 6 follow the select list above, and jinchuleibie is read
                        // by name.
                        sqlbei2 = "INSERT INTO bei2(bei2name,bei2leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    }
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlbei2);
                    //进度条
                    try
                    {
                        daorujindu++;
                        progressBar2.Value = daorujindu;
                    }
                    catch
                    {

                    }
                }
                // Worked example: once the running count passes 2500, for instance at 2600,
                // Maximum becomes 9000.
                if (daorujindu > 2500)
                {
                    progressBar2.Maximum = 9000;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Performs the upsert for bei1 keyed on name, with a second write path. When the target
        /// connection string lacks the Jet 4.0 provider text, statements are queued in the shared
        /// list sqlstringyucunkuan and sent through ExecuteSqlTran in batches.
        /// </summary>
        private void updatebei1(string lianjie)
        {
            try
            {
                label33.Text = "正在导入  " + Form1denglu.main.bei1name + " ...";
                string sql = "select name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei1";
                 
                 
                DataTable dt11 = AccessHelper.ExecuteDataTable(lianjie, sql);
                string panduan;
                int shuliangpanduan;
                string sqlbei1;
                foreach (DataRow dr in dt11.Rows)
                {
                    panduan = "select count(*) from bei1 where name='" + zhuanyi(dr["name"]) + "'";
                    shuliangpanduan = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, panduan));
                    sqlbei1 = "";
                    if (shuliangpanduan > 0)
                    {
                        sqlbei1 = "update bei1 set leibie='" + zhuanyi(dr["leibie"]) + "',zhujifu='" + zhuanyi(dr["zhujifu"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + zhuanyi(dr["gongsi"]) + "',bianhao='" + zhuanyi(dr["bianhao"]) + "',diqu='" + zhuanyi(dr["diqu"]) + "',jinchuleibie='" + zhuanyi(dr["jinchuleibie"]) + "' where name='" + zhuanyi(dr["name"]) + "'";
                    }
                    else
                    {
                        // The last value here comes from dr[7] rather than by name, and the select
                        // order makes that jinchuleibie.
                        sqlbei1 = "INSERT INTO bei1(name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr[7]) + "')";
                    }
                    // This is an ordinal, case-sensitive substring test on the connection string,
                    // so only that exact provider text selects the direct path.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlbei1);
                        daorujindu++;
                    }
                    else
                    {

                        // Queued statements have not run yet, so the count(*) for a later source
                        // row with the same name still finds no match. On this path, a duplicate
                        // source key therefore produces two queued INSERTs.
                        sqlstringyucunkuan.Add(sqlbei1);
                        daorujindu++;
                        // The list is flushed once it holds 301 statements (Count > 300) and is
                        // then emptied. Statements still below that size when the loop ends stay
                        // in sqlstringyucunkuan after this method returns, along with anything
                        // updatepinming adds.
                        if (sqlstringyucunkuan.Count > 300)
                        {
                            // If ExecuteSqlTran throws, Clear is skipped and the outer catch
                            // reports the error, so the batch stays in the list.
                            ExecuteSqlTran(sqlstringyucunkuan, Form1denglu.main.SQL);
                            sqlstringyucunkuan.Clear();

                        }
                    }
                    try
                    {
                        // label34 shows the running total of daorujindu, not a per-table count.
                        label34.Text = daorujindu.ToString();
                        progressBar2.Value = daorujindu;
                    }
                    catch
                    {

                    }
                }
                // Worked example: a count of 3600 after bei1 sets Maximum to 9500, and 3500 or
                // below keeps it.
                if (daorujindu > 3500)
                {
                    progressBar2.Maximum = 9500;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Performs the upsert for pinming keyed on pinmingname across fifteen columns. It uses the
        /// same direct or queued split as updatebei1 and the same shared list, and it does not
        /// widen the progress bar afterwards.
        /// </summary>
        private void updatepinming(string lianjie)
        {



            try
            {

                label33.Text = "正在导入  " + Form1denglu.main.pinmingname + " ...";

                // Indices 0 to 13 of this list are read by position in the INSERT. gengxinshijian,
                // at index 14, is read by name.
                string sql = "select leibie,pinmingname,pinmingleibie,pinmingdanjia,fangxi,koulv,zhujifu,guige,gongsi,bianhao,diqu,danzhong,danjia2,danjia3,gengxinshijian from pinming";
                 
                 
                DataTable dt11 = AccessHelper.ExecuteDataTable(lianjie, sql);
                string panduan, sqlpinming;
                int shuliangpanduan;
                foreach (DataRow dr in dt11.Rows)
                {

                    // The lookup compares only pinmingname in the target.
                    panduan = "select count(*) from pinming where pinmingname='" + zhuanyi(dr["pinmingname"]) + "'";
                    sqlpinming = "";
                    shuliangpanduan = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, panduan));
                    if (shuliangpanduan > 0)
                    {
                        sqlpinming = "update pinming set pinmingleibie='" + zhuanyi(dr["pinmingleibie"]) + "',pinmingdanjia='" + Convert.ToDouble(dr["pinmingdanjia"]) + "',koulv='" + Convert.ToDouble(dr["koulv"]) + "',fangxi='" + Convert.ToDouble(dr["fangxi"]) + "',zhujifu='" + zhuanyi(dr["zhujifu"]) + "',guige='" + zhuanyi(dr["guige"]) + "',danjia2='" + Convert.ToDouble(dr["danjia2"]) + "',danjia3='" + Convert.ToDouble(dr["danjia3"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + zhuanyi(dr["gongsi"]) + "',bianhao='" + zhuanyi(dr["bianhao"]) + "',leibie='" + zhuanyi(dr["leibie"]) + "',danzhong='" + Convert.ToDouble(dr["danzhong"]) + "',diqu='" + zhuanyi(dr["diqu"]) + "' where pinmingname='" + zhuanyi(dr["pinmingname"]) + "'";
                    }
                    else
                    {
                        sqlpinming = "INSERT INTO pinming(leibie,pinmingname,pinmingleibie,pinmingdanjia,fangxi,koulv,zhujifu,guige,gongsi,bianhao,diqu,danzhong,danjia2,danjia3,gengxinshijian)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + zhuanyi(dr[3]) + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr[7]) + "','" + zhuanyi(dr[8]) + "','" + zhuanyi(dr[9]) + "','" + zhuanyi(dr[10]) + "','" + zhuanyi(dr[11]) + "','" + zhuanyi(dr[12]) + "','" + zhuanyi(dr[13]) + "','" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    }

                    // Only a Jet 4.0 target runs each statement at once, and every other provider
                    // goes through the queue below.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlpinming);

                        daorujindu++;
                    }
                    else
                    {

                        
                        // sqlstringyucunkuan is the same list updatebei1 fills, so statements left
                        // over from bei1 are sent in pinming's first batch.
                        sqlstringyucunkuan.Add(sqlpinming);
                        daorujindu++;
                        // The batch boundary is the 301st queued statement, the same threshold as
                        // updatebei1.
                        if (sqlstringyucunkuan.Count > 300)
                        {
                            ExecuteSqlTran(sqlstringyucunkuan, Form1denglu.main.SQL);
                            sqlstringyucunkuan.Clear();

                        }
                    }
                    try
                    {
                        // Both label and bar follow the shared daorujindu, and the catch covers a
                        // Value beyond Maximum.
                        label34.Text = daorujindu.ToString();
                        progressBar2.Value = daorujindu;
                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here leaves any queued pinming statements in the shared list.
                MessageBox.Show(ex.ToString());
            }
        }



        /// <summary>
        /// Upserts vehicle tare records from the source database, given by lianjie, into the
        /// current database, matching on chehao. The total is counted first so that the progress
        /// bar and the final flush of the buffered batch can use it. Errors in the import are shown in a message box.
        /// </summary>
        public void updatechechehao(string lianjie)
        {
            // The outer try covers the whole import, and the inner try below covers only the row
            // count.
            try
            {
                // shuliangjishu counts rows handled in this method and shuliangzhongshu holds the
                // source total. Neither one touches daorujindu.
                int shuliangjishu = 0, shuliangzhongshu = 0;

                // The count is read in its own try, so a failed count sets the total to 0 instead
                // of ending the import.
                try
                {
                    string chaxunshuliang1 = "select count(*) as tiaoshu from chechehao";

                    DataTable dt11 = AccessHelper.ExecuteDataTable(lianjie, chaxunshuliang1);
                    // The count query returns a single row, so this loop runs once and stores its
                    // tiaoshu value.
                    foreach (DataRow dr in dt11.Rows)
                    {
                        shuliangzhongshu = Convert.ToInt32(dr["tiaoshu"]);
                    }
                }
                catch
                {

                    shuliangzhongshu = 0;
                }

                // A count that failed leaves Maximum at 0, and every later Value assignment then
                // fails silently in the catch below.
                progressBar2.Maximum = shuliangzhongshu;

                //更新车牌号
                        string sql = "select * from chechehao";
                         
                         
                        // All columns are loaded, and each one is read by name below. A named
                        // column missing from the source makes the DataRow indexer throw
                        // ArgumentException.
                        DataTable dt = AccessHelper.ExecuteDataTable(lianjie, sql);
                        string panduan, sqlcar;
                        int shuliangpanduan;
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The target is matched on chehao alone.
                            panduan = "select count(*) from chechehao where chehao='" + zhuanyi(dr["chehao"]) + "'";
                            
                            shuliangpanduan = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, panduan));
                            sqlcar = "";
                            if (shuliangpanduan > 0)
                            {
                                // The UPDATE sets every listed column except chehao and builds the
                                // statement in several appended pieces.
                                sqlcar = "update chechehao set name='" + zhuanyi(dr["name"]) + "',leibie='" + zhuanyi(dr["leibie"]) + "',beizhu='" + zhuanyi(dr["beizhu"]) + "',";
                                sqlcar = sqlcar + "bianhao='" + zhuanyi(dr["bianhao"]) + "',gongsi='" + zhuanyi(dr["gongsi"]) + "',diqu='" + zhuanyi(dr["diqu"]) + "',zhujifu='" + zhuanyi(dr["zhujifu"]) + "',";
                                sqlcar = sqlcar + "liushuihao='" + zhuanyi(dr["liushuihao"]) + "',kahaoepc='" + zhuanyi(dr["kahaoepc"]) + "',kahaopid='" + zhuanyi(dr["kahaopid"]) + "',pizhong='" + Convert.ToDouble(dr["pizhong"]) + "',";
                                sqlcar = sqlcar + "danjia='" + Convert.ToDouble(dr["danjia"]) + "',yunfeidanjia='" + Convert.ToDouble(dr["yunfeidanjia"]) + "',zhefangxishu='" + Convert.ToDouble(dr["zhefangxishu"]) + "',kou1='" + Convert.ToDouble(dr["kou1"]) + "',";
                                sqlcar = sqlcar + "kou2='" + Convert.ToDouble(dr["kou2"]) + "',maozhongshangxian='" + Convert.ToDouble(dr["maozhongshangxian"]) + "',jingzhongshangxian='" + zhuanyi(dr["jingzhongshangxian"]) + "',beiyong11='" + Convert.ToDouble(dr["beiyong11"]) + "',";
                                sqlcar = sqlcar + "beiyong22='" + Convert.ToDouble(dr["beiyong22"]) + "',beiyong33='" + Convert.ToDouble(dr["beiyong33"]) + "',pinming='" + zhuanyi(dr["pinming"]) + "',danwei='" + zhuanyi(dr["danwei"]) + "',guige='" + zhuanyi(dr["guige"])+"',";
                                sqlcar = sqlcar + "bei1='" + zhuanyi(dr["bei1"]) + "',bei2='" + zhuanyi(dr["bei2"]) + "',bei3='" + zhuanyi(dr["bei3"]) + "',bei4='" + zhuanyi(dr["bei4"]) + "',bei5='" + zhuanyi(dr["bei5"]) + "',bei6='" + zhuanyi(dr["bei6"]) + "',bei7='" + zhuanyi(dr["bei7"]) + "',";
                                // pizhongshijian is reformatted as yyyy-MM-dd HH:mm:ss so both
                                // Access and SQL Server read the same literal. A plate with no
                                // tare time goes in as NULL.
                                sqlcar = sqlcar + "pizhongshijian=" + SqlRiqi(dr["pizhongshijian"]) + ",pizhongsibang='" + zhuanyi(dr["pizhongsibang"]) + "',beiyong44='" + zhuanyi(dr["beiyong44"]) + "',beiyong55='" + zhuanyi(dr["beiyong55"]) + "',zhenghao='" + zhuanyi(dr["zhenghao"]) + "',kahao='" + zhuanyi(dr["kahao"]) + "'";
                                // The where clause uses the same chehao value as the lookup, so
                                // every target row with that plate is rewritten.
                                sqlcar = sqlcar + " where chehao='" + zhuanyi(dr["chehao"]) + "'";
                            }
                            else
                            {
                                // The INSERT column list ends at zhenghao, and kahao, which the
                                // UPDATE sets, is not part of it.
                                sqlcar = "INSERT INTO chechehao(name,chehao,leibie,beizhu,bianhao,gongsi,diqu,zhujifu,liushuihao,kahaoepc,kahaopid,pizhong,danjia,yunfeidanjia,zhefangxishu,kou1,kou2,maozhongshangxian,jingzhongshangxian,beiyong11,beiyong22,beiyong33,pinming,danwei,guige,bei1,bei2,bei3,bei4,bei5,bei6,bei7,pizhongshijian,pizhongsibang,beiyong44,beiyong55,zhenghao)values('" + zhuanyi(dr["name"]) + "','" + zhuanyi(dr["chehao"]) + "','" + zhuanyi(dr["leibie"]) + "','" + zhuanyi(dr["beizhu"]) + "','" + zhuanyi(dr["bianhao"]) + "','" + zhuanyi(dr["gongsi"]) + "','" + zhuanyi(dr["diqu"]) + "','" + zhuanyi(dr["zhujifu"]) + "',";
                                sqlcar = sqlcar + "'"+ zhuanyi(dr["liushuihao"]) + "',";
                                sqlcar = sqlcar + "'"+ zhuanyi(dr["kahaoepc"]) + "',";
                                sqlcar = sqlcar + "'"+ zhuanyi(dr["kahaopid"]) + "',";
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["pizhong"]) + "',";
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["danjia"]) + "',";
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["yunfeidanjia"]) + "',";
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["zhefangxishu"]) + "',";
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["kou1"]) + "',";
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["kou2"]) + "',";
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["maozhongshangxian"]) + "',";
                            
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["jingzhongshangxian"]) + "',";
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["beiyong11"]) + "',";
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["beiyong22"]) + "',";
                                sqlcar = sqlcar + "'"+ Convert.ToDouble(dr["beiyong33"]) + "',";
                                sqlcar = sqlcar + "'"+ zhuanyi(dr["pinming"]) + "',";
                                sqlcar = sqlcar + "'"+ zhuanyi(dr["danwei"]) + "',";
                                sqlcar = sqlcar + "'"+ zhuanyi(dr["guige"]) + "',";
                                sqlcar = sqlcar + "'"+ zhuanyi(dr["bei1"]) + "',";
                                sqlcar = sqlcar + "'"+ zhuanyi(dr["bei2"]) + "',";
                                sqlcar = sqlcar + "'"+ zhuanyi(dr["bei3"]) + "',";
                                sqlcar = sqlcar + "'"+ zhuanyi(dr["bei4"]) + "',";
                                sqlcar = sqlcar + "'" + zhuanyi(dr["bei5"]) + "',";
                                sqlcar = sqlcar + "'" + zhuanyi(dr["bei6"]) + "',";
                                sqlcar = sqlcar + "'" + zhuanyi(dr["bei7"]) + "',";
                                // The result of SqlRiqi is joined without surrounding quotes, so
                                // it must supply its own quoting or the NULL keyword.
                                sqlcar = sqlcar + SqlRiqi(dr["pizhongshijian"]) + ",";
                                sqlcar = sqlcar + "'" + zhuanyi(dr["pizhongsibang"]) + "',";
                                sqlcar = sqlcar + "'" + zhuanyi(dr["beiyong44"]) + "',";
                                sqlcar = sqlcar + "'" + zhuanyi(dr["beiyong55"]) + "',";
                                sqlcar = sqlcar + "'" + zhuanyi(dr["zhenghao"]) + "'";
                                sqlcar += ")";
                            }
                            // Only a Jet 4.0 target executes each statement at once, and other
                            // providers queue into sqlstringchechehao.
                            if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                            {
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlcar);

                                shuliangjishu++;
                            }
                            else
                            {

                                
                                sqlstringchechehao.Add(sqlcar);
                                shuliangjishu++;
                                // The list is flushed at its 501st statement, so batches here are
                                // larger than the 301 used for bei1 and pinming.
                                if (sqlstringchechehao.Count > 500)
                                {
                                    ExecuteSqlTran(sqlstringchechehao, Form1denglu.main.SQL);
                                    sqlstringchechehao.Clear();

                                }
                                // The final flush happens when the running count equals the total
                                // taken at the start. For example, with 1203 rows, batches go out
                                // at 501 and 1002, and this branch sends the last 201. With
                                // exactly 501 rows, the flush above empties the list first, and
                                // ExecuteSqlTran is then called with an empty list. If the count
                                // failed and the total is 0, or the source changes between count
                                // and select, the two never meet and the remainder stays in the
                                // list.
                                if (shuliangjishu == shuliangzhongshu)
                                {
                                    ExecuteSqlTran(sqlstringchechehao, Form1denglu.main.SQL);
                                    sqlstringchechehao.Clear();
                                
                                }
                            }
                            //进度条
                            try
                            {
                                // label34 shows the rows still to go, which is the start total
                                // minus the rows handled so far.
                                label34.Text = "剩余:" + (shuliangzhongshu - shuliangjishu).ToString();
                                // label33 is rewritten on every row, replacing the table name
                                // shown by the bei and pinming methods.
                                label33.Text = "正在导入预存皮重 ....";
                                // The bar here tracks shuliangjishu against the Maximum set from
                                // the row count, not daorujindu.
                                progressBar2.Value = shuliangjishu;
                            }
                            catch
                            {

                            }

                        }

                 
            }
            catch (Exception ex)
            {
                // Any exception, including one from a batch flush, is shown here. Statements still
                // queued stay in sqlstringchechehao.
                MessageBox.Show(ex.ToString());
            }
        }







    }
}
