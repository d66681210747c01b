/*
 * Looks up a vehicle by plate once the typed plate is long enough, and fills the weighing form
 * from several tables. shuruchehao clears the form with qingchu, unlocks the entry controls, then
 * branches on maopi. The "mz" branch reads chaoxianxinxi, huayan, yuzhuang, the chengzhong record
 * with wancheng '2', the chechehao registry and the latest chengzhong row; "pz" reads
 * chaoxianxinxi, huayan, the latest chengzhong row, the record with wancheng '0' and the registry.
 * Most sources fill a list or box only while it is empty, so query order decides which source wins
 * each field. Settings come from the shared Form1denglu.main object; each branch ends by
 * re-deciding which controls are editable and calling jiancepinpin, chexingjiance, chakehuguanlian
 * and CheckCustomerUnitPrice, and jianchayudun runs after both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Media;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Linq;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, so O'Brien
        /// becomes O''Brien. A null value becomes an empty string, which then matches rows whose
        /// column is ''. Only single quotes are handled, so the result is valid only inside
        /// single-quoted literals.
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Replace scans the text once, so two adjacent quotes become four and each pair reads
            // back as one quote inside the literal. Every plate and card value that shuruchehao
            // places between quotes goes through here, while the date bounds and dangriziduan are
            // concatenated without it.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 输入车号触发的方法
        /// </summary>
        public void shuruchehao()
        {
            // This is textBox3.Text.Length, turned into text and parsed back. textBox3 is not
            // trimmed here, so spaces count toward the minimum length.
            String num = this.textBox3.Text.Length.ToString();
            // The lookup runs only when the typed text has at least chehaozuishao characters. With
            // a minimum of 3, "12" takes the else branch at the end and only clears the form,
            // while "123" runs the full lookup. Each call with a long enough text starts again
            // from a cleared form, so calling it twice for the same plate repeats every query.
            if (int.Parse(num) >= Form1denglu.main.chehaozuishao)
            {
                // The form is cleared before any lookup, because later steps fill fields only when
                // they are empty. Values left over from the previous plate would otherwise block
                // the new ones.
                qingchu();
                // The comboBox1 default is chosen only when qiyonglingkou is "1" and the deduction
                // formula is exactly "相乘". With "相加" or any other text, comboBox1 starts as
                // qingchu left it. A pending chengzhong record read later replaces comboBox1 from
                // lingkoupinming in either branch.
                if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相乘")
                {
                    try
                    {
                        // Items[0] throws on an empty list. The catch then leaves comboBox1 blank.
                        if (this.comboBox1.Text.Trim().Length == 0)
                        {
                            // Only a blank comboBox1 receives the first item's text, and any text
                            // already present is kept.
                            this.comboBox1.Text = this.comboBox1.Items[0].ToString();
                        }
                    }
                    catch { }
                } 

                // button17 is highlighted and enabled only when both settings match. Nothing in
                // this method disables it again.
                if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
                {
                    // The highlight needs qiyongyucundun "1" together with qiyongneidao exactly
                    // "22". The qiyongneidao values "33", "44" and "55", which the photo steps
                    // test, do not light it.
                    this.button17.BackColor = Color.FromArgb(255, 105, 180);
                    this.button17.Enabled = true;
                }

          
                // All entry fields are unlocked before the lookups. The price, deduction and
                // textBox11 states are decided again near the end of each branch, from
                // xiugaidanjia and canshu.
                this.comboBox8.Enabled = true;
                // button21 and button22 are enabled and given the same fixed foreground colour on
                // every lookup, whichever branch follows. Nothing later in the method changes
                // them.
                button21.Enabled = true;
                button22.Enabled = true;   
                button21.ForeColor = Color.FromArgb(105, 105, 105);
                button22.ForeColor = Color.FromArgb(105, 105, 105); 
                // ReadOnly is cleared on every text box the lookups may write, so an operator can
                // edit whatever is filled in. textBox2 is not in this group, and its Enabled flag
                // is set only in the enabling block at the end of each branch.
                textBox6.ReadOnly = false;
                textBox7.ReadOnly = false;
                textBox1.ReadOnly = false;
                textBox8.ReadOnly = false;
                textBox4.ReadOnly = false;
                textBox12.ReadOnly = false;
                textBox11.ReadOnly = false;
                textBox9.ReadOnly = false;

                // textBox5 holds the deduction that huayan kou1 or chengzhong lingkou fills in.
                // Clearing ReadOnly here does not make it usable by itself, because its Enabled
                // state follows canshu, both here and at the end.
                textBox5.ReadOnly = false; 
            
                // textBox6 and textBox7 are enabled without any setting. Unlike textBox4, textBox5
                // and textBox11, nothing later in this method disables them.
                textBox6.Enabled = true;
                textBox7.Enabled = true;
                // textBox5 is enabled here only when canshu is "1". Its final state is set again
                // after the lookups.
                if (Form1denglu.main.canshu == "1")
                {
                    this.textBox5.Enabled = true;
                }
                // comboBox1 is enabled whatever the formula mode, even when no default item was
                // chosen for it.
                comboBox1.Enabled = true;

                // The three labels get the same background on every lookup. No step in this method
                // changes it afterwards, so it never depends on what is found.
                label21.BackColor = System.Drawing.Color.PaleGreen;
                label22.BackColor = System.Drawing.Color.PaleGreen;
                label23.BackColor = System.Drawing.Color.PaleGreen;

                // Queries built from chehao.Trim() keep any space between the two parts. Those
                // built from chehaoBox.Text.Trim() + textBox3.Text.Trim() drop it. With chehaoBox
                // "X" and textBox3 " 12", the first key is "X 12" and the second is "X12".
                string chehao = this.chehaoBox.Text.Trim() + this.textBox3.Text;//车号

                // button4 is enabled and highlighted and button6's background is cleared before
                // the branch on maopi. This pair therefore changes even when maopi is neither "mz"
                // nor "pz".
                button4.Enabled = true;
                button4.BackColor = Color.PaleGreen;
                button6.BackColor = Color.Transparent;
                // The "mz" branch queries huayan, yuzhuang, the chengzhong record with wancheng
                // '2', chechehao and then the latest chengzhong row, in that order. Because of the
                // fill-if-empty rule, that order decides which source supplies each field. A maopi
                // value other than "mz" or "pz" skips both branches and only the common enabling
                // above and below runs.
                if (maopi == "mz")//毛重界面
                {
                    // textBox8 is enabled at the start of the "mz" branch and again in its
                    // enabling block, so it ends enabled even when that block's try stops early.
                    this.textBox8.Enabled = true;
                    // In this branch any qiyongchaoxian value other than "0" loads the limit. The
                    // "pz" branch loads it only for "3".
                    if (Form1denglu.main.qiyongchaoxian != "0")
                    {
                        try
                        {
                            // Any failure to get a number parses nothing and throws. The catch
                            // then leaves chaoxianzhong as it was, including the value from a
                            // previous plate.
                            string sqlc = "select shangxian from chaoxianxinxi where chehao= '" + SqlQuote(this.chehaoBox.Text.Trim() + textBox3.Text.Trim()) + "'"; ;
                            // kgdun is compared with "kg" exactly, here and throughout the method,
                            // so any other value, such as "KG" or "kg" with a trailing space,
                            // takes the tonne path.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // In kg mode the stored shangxian is scaled by 1000, so 49 becomes
                                // 49000.
                                chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlc).ToString()) * 1000;
                            }
                            else
                            {
                                chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlc).ToString());
                            }
                        }
                        catch { }
                    }
                    //搜索销售
                    if (Form1denglu.main.qiyongxiaoshou != "0")
                    {
                        // sql starts empty and is replaced by one of the two forms below, chosen
                        // from the connection string alone.
                        string sql = "";
                        // DateTime.Now is read once, so the lower bound is exactly two days before
                        // the upper one. With now at 10:00, rows dated from 10:00 two days ago up
                        // to 10:00 now match.
                        DateTime dateTime = DateTime.Now;
                        // Jet needs #...# date literals, while other providers get quoted strings.
                        // Both windows run from 48 hours before now up to now. The DateTime values
                        // are concatenated with the current culture's format, so the database must
                        // accept that format.
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            // The Jet form is chosen when the connection string contains that
                            // provider name with exactly this casing, because Contains compares
                            // ordinally.
                            sql = "select * from huayan where chehao='" + SqlQuote(this.chehaoBox.Text.Trim() + textBox3.Text.Trim()) + "' and biaoji='未过磅' and riqi between #" + dateTime.AddDays(-2) + "# and #" + dateTime + "#";
                        }
                        else
                        {
                            // Only the date quoting differs from the Jet form. The plate key, the
                            // biaoji value and the columns are the same.
                            sql = "select * from huayan where chehao='" + SqlQuote(this.chehaoBox.Text.Trim() + textBox3.Text.Trim()) + "' and biaoji='未过磅' and riqi between '" + dateTime.AddDays(-2) + "' and '" + dateTime + "'";
                        }
                        try
                        {
                            // A query error is caught below and leaves every field as the clearing
                            // step left it. The later sources then fill the form alone.
                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                            // huayan values overwrite the lists and fields without the empty check
                            // used by the later sources. If several rows match, the last row read
                            // wins.
                            foreach (DataRow row in dt.Rows)
                            {
                                // comboBox2 and the other lists are set through Text here, not
                                // through the remove-and-add pattern used by later sources, so
                                // huayan never adds items to their lists.
                                this.comboBox2.Text = row["pinming"].ToString();
                                // A non-empty huayanlishui later stops the "last weighing" step
                                // from copying the remembered price and lists.
                                huayanlishui = row["liushuihao"].ToString();//化验流水号
                                // label2 shows the huayan serial number and is moved to a fixed
                                // position each time a row is read.
                                label2.Text = huayanlishui;
                                label2.Location = new Point(176, 12);
                                this.comboBox3.Text = row["danwei"].ToString();
                                this.comboBox4.Text = row["guige"].ToString();
                                this.comboBox5.Text = row["bei1"].ToString();
                                this.comboBox6.Text = row["bei2"].ToString();
                                this.comboBox7.Text = row["bei3"].ToString();
                                // kou1 is divided by 1000 only in "相加" mode outside kg. 500 shows
                                // as 0.5 there. In every other combination it is shown as stored.
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        this.textBox5.Text = Convert.ToString(row["kou1"]);
                                    }
                                    else
                                    {
                                        this.textBox5.Text = Convert.ToString(Convert.ToDouble(row["kou1"]) / 1000d);
                                    }
                                }
                                else
                                {
                                    this.textBox5.Text = Convert.ToString(row["kou1"]);
                                }
                                // The price is written last, after the deduction, so with several
                                // rows it ends as the last row's danjia. Convert.ToString of a
                                // DBNull gives empty text, which the goods check near the end
                                // treats as no price.
                                this.textBox4.Text = Convert.ToString(row["danjia"]);
                            }
                        }
                        catch { }
                    }
                    //上次数据
                    if (Form1denglu.main.qiyongxp == "2")
                    {
                        // A failure anywhere in this yuzhuang lookup is swallowed, and the
                        // chengzhong lookup below still runs with whatever was filled.
                        try
                        {
                            // This reads yuzhuang rows for the plate with beiyong3 = 0. Each of
                            // its fields is used only where huayan left the matching list empty.
                            string sqlqp = "select pinming,danwei,guige,bei1,bei2,bei3,pizhong,riqi,name from yuzhuang ";
                            // beiyong3 is compared with a bare 0, not a quoted string. The key is
                            // chehao with any inner space kept.
                            sqlqp = sqlqp + " where chehao ='" + SqlQuote(chehao.Trim()) + "' and beiyong3 = 0";
                            DataTable dtqp = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlqp);
                            // With several yuzhuang rows, the first row that finds a list empty
                            // fills it. An empty value assigned through the plain-text path keeps
                            // the list blank, so a later row can still fill it.
                            foreach (DataRow row in dtqp.Rows)
                            {
                                // This check and those below use the trimmed list text, so a list
                                // holding only spaces counts as empty and is overwritten.
                                if (this.comboBox2.Text.Trim().Length == 0)
                                {
                                    // The remove-and-add path needs pinmingxiala "1" and a
                                    // non-empty value. Otherwise the text is assigned directly,
                                    // and it need not be one of the list's items.
                                    if (Form1denglu.main.pinmingxiala == "1" && row["pinming"].ToString().Length > 0)
                                    {
                                        // Removing the item and then adding it keeps it in the
                                        // list once, at the end. Selecting it by index then also
                                        // sets the list's text. With the xiala setting off, or an
                                        // empty value, the text is simply assigned. The same
                                        // pattern repeats for every list below.
                                        this.comboBox2.Items.Remove(row["pinming"].ToString());
                                        this.comboBox2.Items.Add(row["pinming"].ToString());
                                        // IndexOf finds the item that was just added, so
                                        // SelectedIndex is never -1 here.
                                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row["pinming"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox2.Text = row["pinming"].ToString();
                                    }
                                }
                                if (this.comboBox3.Text.Trim().Length == 0)
                                {
                                    // This length test uses the untrimmed danwei, so a value made
                                    // only of spaces is added to the list. The registry and
                                    // last-weighing steps test the trimmed value instead.
                                    if (Form1denglu.main.danweixiala == "1" && row["danwei"].ToString().Length > 0)
                                    {
                                        this.comboBox3.Items.Remove(row["danwei"].ToString());
                                        this.comboBox3.Items.Add(row["danwei"].ToString());
                                        this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row["danwei"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox3.Text = row["danwei"].ToString();
                                    }

                                }
                                if (this.comboBox4.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.guigexiala == "1" && row["guige"].ToString().Length > 0)
                                    {
                                        this.comboBox4.Items.Remove(row["guige"].ToString());
                                        this.comboBox4.Items.Add(row["guige"].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row["guige"].ToString());
                                    }
                                    else
                                    {
                                        // When guige is empty, assigning it leaves comboBox4
                                        // blank, so the chengzhong and registry steps below can
                                        // still fill it.
                                        this.comboBox4.Text = row["guige"].ToString();
                                    }

                                }
                                if (this.comboBox5.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei1xiala == "1" && row["bei1"].ToString().Length > 0)
                                    {
                                        this.comboBox5.Items.Remove(row["bei1"].ToString());
                                        this.comboBox5.Items.Add(row["bei1"].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row["bei1"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = row["bei1"].ToString();
                                    }
                                }
                                if (this.comboBox6.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei2xiala == "1" && row["bei2"].ToString().Length > 0)
                                    {
                                        this.comboBox6.Items.Remove(row["bei2"].ToString());
                                        this.comboBox6.Items.Add(row["bei2"].ToString());
                                        this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row["bei2"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox6.Text = row["bei2"].ToString();
                                    }
                                }
                                if (this.comboBox7.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei3xiala == "1" && row["bei3"].ToString().Length > 0)
                                    {
                                        this.comboBox7.Items.Remove(row["bei3"].ToString());
                                        this.comboBox7.Items.Add(row["bei3"].ToString());
                                        this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row["bei3"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox7.Text = row["bei3"].ToString();
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    // This try encloses both the pending chengzhong lookup and the registry
                    // fallback. Only exceptions that escape their inner catches reach the catch at
                    // its end.
                    try
                    {
                        // Most columns below are read by position. row[0] is liushuihao, row[3] is
                        // pizhong, row[4] is pizhongshijian and row[31] is yunfeidaxie. Inserting
                        // or reordering a column here shifts every one of those reads. ankou,
                        // tiaoma and kahao are read by name.
                        string sql4444 = "select liushuihao,pinming,danwei,pizhong,pizhongshijian,pizhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,pizhongyichang,yichangxinxi,bei3,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeidaxie,tiaoma,kahao,ankou from chengzhong ";
                        //是不是从历史数调数据
                        if (beijingshezhi == "√")
                        {
                            // dangriziduan is inserted as raw SQL with no quoting. It must be a
                            // complete condition that can be joined with "and".
                            sql4444 = sql4444 + " where " + Form1denglu.main.dangriziduan + " and chehao ='" + SqlQuote(chehao.Trim()) + "' and wancheng='2'";
                        }
                        else
                        {
                            // wancheng '2' marks the record this branch completes, while the "pz"
                            // branch searches for '0'. Unless beijingshezhi is "√", no extra
                            // condition is added.
                            sql4444 = sql4444 + " where chehao ='" + SqlQuote(chehao.Trim()) + "' and wancheng='2'";
                        }
                        try
                        {
                            // With several pending rows, the lists filled only when empty keep the
                            // first row's values. The text boxes, labels and SerialNumberLabel end
                            // with the last row read.
                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql4444);
                            // Any exception inside this loop lands in the empty catch below. That
                            // stops filling at the failing field and keeps what was already set,
                            // and later rows are not read.
                            foreach (DataRow row in dt.Rows)
                            {
                                DateTime nawdata;//当前系统时间  
                                nawdata = DateTime.Now;
                                // This parses with the current culture. A value that will not
                                // parse abandons the row through the catch.
                                DateTime OldDate = DateTime.Parse(row[4].ToString());
                                TimeSpan t1 = new TimeSpan(0);
                                // Subtract gives now minus the first weighing time, and the int
                                // cast below truncates. A first weighing 29.9 minutes ago gives
                                // 29, and one at 09:30 checked at 10:00 gives 30.
                                t1 = nawdata.Subtract(OldDate);
                                //相差分钟数：
                                int t = (int)t1.TotalMinutes;
                                // The serial number is set before the time check, so it is kept
                                // even when the check below breaks out of the loop.
                                SerialNumberLabel.Text = row[0].ToString();

                                // An xianzhishijian of 0 turns the re-weighing time check off.
                                if (xianzhishijian != 0)
                                {
                                    // A negative gap means the clock is earlier than the first
                                    // weighing. The operator is told, and the loop stops before
                                    // any goods or weight fields are filled.
                                    if (t < 0)
                                    {
                                        // MessageBox.Show blocks until the operator closes it. The
                                        // break then skips the rest of this row and every later
                                        // row.
                                        MessageBox.Show("上次过磅时间：" + OldDate + "！本次过磅时间" + nawdata + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                        break;
                                    }
                                    else if (t < xianzhishijian)
                                    {
                                        // Only a warning text is stored here, and the weighing is
                                        // not blocked in this method. This method sets LimitInfo
                                        // but never clears it.
                                        LimitInfo = "本车: 上次过磅时间：" + OldDate + "！本次过磅时间" + nawdata + "！  " + xianzhishijian + "分钟内不允许二次称重!";
                                    }
                                }

                                // Unlike the "pz" branch, this branch fills goods, customer,
                                // specification and the bei lists only when huayan or yuzhuang
                                // left them empty.
                                if (this.comboBox2.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.pinmingxiala == "1" && row[1].ToString().Length > 0)
                                    {
                                        this.comboBox2.Items.Remove(row[1].ToString());
                                        this.comboBox2.Items.Add(row[1].ToString());
                                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row[1].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox2.Text = row[1].ToString();
                                    }
                                }
                                if (this.comboBox3.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danweixiala == "1" && row[2].ToString().Length > 0)
                                    {
                                        this.comboBox3.Items.Remove(row[2].ToString());
                                        this.comboBox3.Items.Add(row[2].ToString());
                                        this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row[2].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox3.Text = row[2].ToString();
                                    }

                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // In kg mode pizhong is copied as stored text without parsing,
                                    // so its format is kept as the database returns it.
                                    this.textBox1.Text = row[3].ToString();
                                }
                                else
                                {
                                    // In tonne mode the stored kilograms are divided by 1000, so
                                    // 15300 shows as 15.3.
                                    this.textBox1.Text = (double.Parse(row[3].ToString()) / 1000).ToString();
                                }
                                // Trimming matters mainly on the kg path, where the stored text is
                                // copied without being parsed.
                                this.textBox1.Text = this.textBox1.Text.Trim();
                                // pizhongsibangl takes pizhongsibang from position 5 without any
                                // check.
                                this.pizhongsibangl.Text = row[5].ToString();
                                // comboBox1 is overwritten with lingkoupinming, even when that
                                // value is empty, replacing any default item chosen at the start.
                                this.comboBox1.Text = row[6].ToString();
                                // In kg mode and in non-"相加" modes the deduction is shown as
                                // stored. Only "相加" in tonne mode divides by 1000. Parsing and
                                // formatting again also normalises the text, so "120.50" shows as
                                // "120.5".
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // A lingkou that does not parse stops this row here, after the
                                    // weight and goods fields were filled. In kg mode a stored 120
                                    // shows as "120".
                                    this.textBox5.Text = double.Parse(row[7].ToString()).ToString();
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    // In "相加" tonne mode a stored 500 shows as 0.5, while the
                                    // other tonne modes show 500.
                                    this.textBox5.Text = (double.Parse(row[7].ToString()) / 1000).ToString();
                                }
                                else
                                {
                                    this.textBox5.Text = double.Parse(row[7].ToString()).ToString();
                                }
                                // label38 takes shizhong from position 10, and the price box takes
                                // danjia from position 11.
                                this.label38.Text = row[10].ToString();
                                // The pending record's price replaces any huayan price with no
                                // empty check, so a record without a price blanks textBox4.
                                this.textBox4.Text = row[11].ToString();
                                // The earlier price, goods and unit are remembered only together
                                // and only when a price exists. An empty or unparseable price
                                // resets all three, so they never hold a mix from different
                                // records.
                                try
                                {
                                    // The trimmed price decides whether values are remembered, so
                                    // a price made only of spaces counts as none.
                                    if (this.textBox4.Text.Trim().Length > 0)
                                    {
                                        // With price "35.5", comboBox2 "A" and comboBox3 "B", the
                                        // three remembered values become 35.5, "A" and "B". A
                                        // price "abc" makes Parse throw, and the catch resets all
                                        // three.
                                        this.yiqiandanjia = double.Parse(this.textBox4.Text.Trim());
                                        this.yiqianpinming = this.comboBox2.Text.Trim();
                                        // PreviousUnit takes comboBox3 after the fill-if-empty
                                        // steps, so in this branch it may come from huayan or
                                        // yuzhuang rather than from this record.
                                        this.PreviousUnit = this.comboBox3.Text.Trim();
                                    }
                                    else
                                    {
                                        this.yiqianpinming = "";
                                        this.yiqiandanjia = 0;
                                        this.PreviousUnit = "";
                                    }
                                }
                                catch
                                {
                                    this.yiqianpinming = "";
                                    this.yiqiandanjia = 0;
                                    this.PreviousUnit = "";
                                }

                                if (this.comboBox5.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei1xiala == "1" && row[12].ToString().Length > 0)
                                    {
                                        this.comboBox5.Items.Remove(row[12].ToString());
                                        this.comboBox5.Items.Add(row[12].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row[12].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = row[12].ToString();
                                    }
                                }
                                // label39 takes feiyong2 from position 13 unconditionally.
                                this.label39.Text = row[13].ToString();
                                if (this.comboBox6.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei2xiala == "1" && row[14].ToString().Length > 0)
                                    {
                                        this.comboBox6.Items.Remove(row[14].ToString());
                                        this.comboBox6.Items.Add(row[14].ToString());
                                        this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row[14].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox6.Text = row[14].ToString();
                                    }
                                }
                                if (this.comboBox4.Text.Trim().Length == 0)
                                {
                                    // This length test is on the trimmed guige, unlike the
                                    // pinming, danwei, bei1 and bei2 tests in this loop.
                                    if (Form1denglu.main.guigexiala == "1" && row[15].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox4.Items.Remove(row[15].ToString());
                                        this.comboBox4.Items.Add(row[15].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row[15].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox4.Text = row[15].ToString();
                                    }
                                }
                                // textBox9 takes feiyong from position 16 unconditionally.
                                this.textBox9.Text = row[16].ToString();
                                // erpdouble must parse as a number. If it does not, the row is
                                // abandoned from this point on.
                                this.dayincishu = double.Parse(row[17].ToString());
                                // textBox11 takes zhefangxishu and textBox12 takes fangliang. A
                                // "0" in either is blanked further down, along with a "0" price.
                                this.textBox11.Text = row[18].ToString();
                                this.textBox12.Text = row[19].ToString();
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // In kg mode lingkou2 and yuanfa are both shown as stored,
                                    // whatever wulianxiao is.
                                    this.textBox2.Text = row[20].ToString();
                                    this.textBox6.Text = row[21].ToString();
                                }
                                else
                                {
                                    // In tonne mode lingkou2 is divided by 1000 only when
                                    // wulianxiao is "重量". lingkou is always divided.
                                    if (Form1denglu.main.wulianxiao == "重量")
                                    {
                                        // With wulianxiao "重量" in tonne mode, a stored lingkou2 of
                                        // 1500 shows as 1.5. With any other wulianxiao it is shown
                                        // as stored.
                                        this.textBox2.Text = (double.Parse(row[20].ToString()) / 1000).ToString();
                                    }
                                    else
                                    {
                                        this.textBox2.Text = row[20].ToString();
                                    }

                                    // Position 21 is yuanfa, so yuanfa is the value always divided
                                    // in tonne mode, and a stored 2000 shows as 2.
                                    this.textBox6.Text = (double.Parse(row[21].ToString()) / 1000).ToString();
                                }

                                // zidingliushui, pzyichang and AbnormalInfo take positions 22 to
                                // 24 as text, so an empty column gives an empty value rather than
                                // an exception.
                                this.zidingliushui.Text = row[22].ToString();
                                this.pzyichang = row[23].ToString();
                                this.AbnormalInfo = row[24].ToString();

                                if (this.comboBox7.Text.Trim().Length == 0)
                                {
                                    // Unlike the other lists, this one adds the value even when it
                                    // is empty, because there is no length check.
                                    if (Form1denglu.main.bei3xiala == "1")
                                    {
                                        this.comboBox7.Items.Remove(row[25].ToString());
                                        this.comboBox7.Items.Add(row[25].ToString());
                                        this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row[25].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox7.Text = row[25].ToString();
                                    }
                                }
                                // Only the exact text "√" in leixing checks checkBox4. Anything
                                // else, including the mark with surrounding spaces, unchecks it.
                                if (row[26].ToString() == "√")
                                {
                                    this.checkBox4.Checked = true;
                                }
                                else
                                {
                                    this.checkBox4.Checked = false;
                                }
                                // jinxiaoneil takes jinxiaoliushui and chazhangliushui takes
                                // tebiewenzi, from positions 27 and 28.
                                this.jinxiaoneil.Text = row[27].ToString();
                                this.chazhangliushui.Text = row[28].ToString();
                                // tebieshu1 and tebieshu2 must parse. An empty or DBNull value
                                // abandons the row before ankou, the barcode, the circled digit
                                // and the photo are handled.
                                tebieshu1 = double.Parse(row[29].ToString());
                                tebieshu2 = double.Parse(row[30].ToString());
                                // yunfeidaxie is kept as text in OriginalFreightUpper, and the
                                // registry path later empties it.
                                OriginalFreightUpper = row[31].ToString();
                                // This is read by name, because ankou sits after the indexed
                                // columns.
                                ankoujieguo = double.Parse(row["ankou"].ToString());
                                // tiaomacode is read only when qiyongtiaoma is "1". Otherwise it
                                // keeps its earlier value.
                                if (Form1denglu.main.qiyongtiaoma == "1")
                                {
                                    tiaomacode = row["tiaoma"].ToString();
                                    // A stored barcode of "0" is replaced by a generated one. It
                                    // is built from the prefix, today's date as six digits, the
                                    // suffix, and the part of the serial number from kongge's
                                    // index with " 0" removed. Prefix "A", suffix "B" and a tail
                                    // "123" give "A", six digits, "B", "123". Substring throws if
                                    // kongge returns an index past the end, which abandons the
                                    // row.
                                    if (tiaomacode.Trim() == "0")
                                    {
                                        string a = this.SerialNumberLabel.Text.Substring(kongge(SerialNumberLabel.Text));
                                        // Every " 0" pair is removed, so a tail "12 015" becomes
                                        // "1215" before it is trimmed.
                                        a = a.Replace(" 0", "");
                                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + a.Trim();
                                    }
                                }
                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                {
                                    // diaoqutupian is called with this row's serial number, once
                                    // for every pending row that gets this far.
                                    Form1denglu.main.diaoqutupian(this.SerialNumberLabel.Text, "pi");
                                }
                                // In danshuang "2" mode, tebieshu2 values 1 to 4 show as a circled
                                // digit in label7, and any other value blanks it. The "pz" branch
                                // uses tebieshu1 and label6 instead.
                                if (Form1denglu.main.danshuang == "2")
                                {
                                    // tebieshu2 is a double compared for exact equality, so 2.0
                                    // gives "②" while 2.5 blanks the label.
                                    if (tebieshu2 == 1)
                                    {
                                        this.label7.Text = "①";
                                    }
                                    else if (tebieshu2 == 2)
                                    {
                                        this.label7.Text = "②";
                                    }
                                    else if (tebieshu2 == 3)
                                    {
                                        this.label7.Text = "③";
                                    }
                                    else if (tebieshu2 == 4)
                                    {
                                        this.label7.Text = "④";
                                    }
                                    else
                                    {
                                        this.label7.Text = "";
                                    }
                                }
                                try
                                {
                                    // Zero in these three fields is shown as blank so that
                                    // operators see no value rather than "0".
                                    if (this.textBox11.Text.Trim() == "0")
                                    {
                                        this.textBox11.Text = "";
                                    }
                                    if (this.textBox4.Text.Trim() == "0")
                                    {
                                        this.textBox4.Text = "";
                                    }
                                    if (this.textBox12.Text.Trim() == "0")
                                    {
                                        this.textBox12.Text = "";
                                    }
                                    // The first weighing time is shown year-month-day with a
                                    // 24-hour clock, taken from the already parsed OldDate.
                                    this.pizhongshijianl.Text = OldDate.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                catch
                                {
                                    // If blanking or formatting fails, the label shows the current
                                    // time instead of the first weighing time.
                                    this.pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                // checkBox2 is enabled only for a pending row that got this far,
                                // and the registry path enables it as well.
                                checkBox2.Enabled = true;
                                // taoda is set on the shared main form, so its setting outlives
                                // this form's fields.
                                Form1denglu.main.taoda = "填上毛重";

                                // Photo and address errors are caught here, so they neither clear
                                // the form nor stop later pending rows from being read.
                                try
                                {
                                    //照片信息
                                    string cheka2 = row["kahao"].ToString();//据卡号信息载照片
                                    // A driver photo is looked up by card number here only when
                                    // the card number is longer than 4 characters. The chechehao
                                    // fallbacks below use more than 2 and more than 3.
                                    if (cheka2.Trim().Length > 4)
                                    {
                                        // The card number is quoted but not trimmed, so the stored
                                        // kahao must match it exactly, spaces included.
                                        string sql66 = "select xingming,dizhi,tupian from chechehao where kahao='" + SqlQuote(cheka2) + "'";
                                        DataTable dt66 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql66);
                                        // When several registry rows share the card, each one
                                        // repeats the display, and the last one read stays shown.
                                        foreach (DataRow row66 in dt66.Rows)
                                        {
                                            // Only qiyongneidao "33", "44" or "55" shows the name,
                                            // address and photo. For other values label10 and
                                            // pictureBox2 keep their earlier content.
                                            if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" ||
                                                Form1denglu.main.qiyongneidao == "55")
                                            {
                                                string daoqudizhi = "";
                                                // The length test uses the trimmed address, while
                                                // Substring uses the untrimmed one. The untrimmed
                                                // text is at least as long, so taking 15 characters
                                                // cannot run past its end.
                                                if (row66["dizhi"].ToString().Trim().Length > 15)
                                                {
                                                    // An address of 20 characters is cut to its first 15
                                                    // and joined to the name with a single space, while
                                                    // a shorter one is shown whole.
                                                    this.label10.Text = row66["xingming"].ToString() + " " + Convert.ToString(row66["dizhi"]).Substring(0, 15);
                                                }
                                                else
                                                {
                                                    this.label10.Text = row66["xingming"].ToString() + " " + Convert.ToString(row66["dizhi"]);
                                                }
                                                this.label10.Visible = true;
                                                if ((row66["tupian"] != DBNull.Value))//照片
                                                {
                                                    //读出数据存到字节类型的变量imgInByteArray 中
                                                    Byte[] imgInByteArray = (Byte[])row66["tupian"];
                                                    // Every photo goes through this one temp file. The
                                                    // images are disposed before the file is deleted,
                                                    // because Image.FromFile keeps the file locked until
                                                    // its image is disposed. Deleting a file that is
                                                    // still loaded would fail.
                                                    daoqudizhi = Application.StartupPath + "\\temp\\123.bmp";
                                                    if (showPicture != null)
                                                    {
                                                        showPicture.Dispose();
                                                    }
                                                    if (this.pictureBox2.Image != null)
                                                    {
                                                        this.pictureBox2.Image.Dispose();//释放对象
                                                    }
                                                    //删除
                                                    if (System.IO.File.Exists(daoqudizhi))
                                                    {
                                                        System.IO.File.Delete(daoqudizhi);
                                                    }
                                                    //重新写
                                                    FileStream fs = new FileStream(daoqudizhi, FileMode.Create, FileAccess.Write);
                                                    fs.Write(imgInByteArray, 0, imgInByteArray.Length);
                                                    fs.Flush();
                                                    fs.Close();
                                                }
                                                showPicture = System.Drawing.Image.FromFile(daoqudizhi);
                                                this.pictureBox2.Image = showPicture;
                                                this.pictureBox2.Visible = true;
                                                
                                                // panel6 is made visible together with the photo
                                                // box.
                                                panel6.Visible = true;
                                            }

                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                        catch { }

                        // The vehicle registry is used only when no pending record supplied a
                        // serial number. This query is outside the inner try, so its failure
                        // reaches the outer catch, which clears the whole form.
                        if (SerialNumberLabel.Text.Trim().Length == 0)
                        {
                            // The registry key keeps any inner space, as the pending-record query
                            // does, while the huayan and summary queries drop it.
                            string sql = "select * from chechehao where chehao = '" + SqlQuote(chehao.Trim()) + "' ";
                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                            try
                            {
                                // When several registry rows match, each runs this block. The
                                // unconditional fields end with the last row, while the lists keep
                                // the first non-empty value.
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (this.comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && row["danwei"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox3.Items.Remove(row["danwei"].ToString());
                                            this.comboBox3.Items.Add(row["danwei"].ToString());
                                            this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row["danwei"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox3.Text = row["danwei"].ToString();
                                        }
                                    }
                                    // pizhongsibangl is overwritten from the registry without an
                                    // empty check.
                                    this.pizhongsibangl.Text = row["pizhongsibang"].ToString();
                                    if (Form1denglu.main.qiyongshurupizhong == "1")
                                    {
                                        this.textBox1.Text = this.textBox1.Text;
                                    }

                                    // Convert.ToDateTime fails on an empty or DBNull
                                    // pizhongshijian. That ends the registry loop through its
                                    // catch after danwei and pizhongsibang were already set.
                                    this.pizhongshijianl.Text = Convert.ToDateTime(row["pizhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");

                                    // Only a registry serial number containing "预存" is copied into
                                    // the serial fields, and its stored pizhong is loaded.
                                    if (row["liushuihao"].ToString().Contains("预存"))
                                    {
                                        // Copying the number makes SerialNumberLabel non-empty, so
                                        // the goods check near the end then runs only if the price
                                        // is empty or zero.
                                        this.SerialNumberLabel.Text = row["liushuihao"].ToString();
                                        this.chazhangliushui.Text = this.SerialNumberLabel.Text;
                                        this.zidingliushui.Text = this.SerialNumberLabel.Text;
                                        this.jinxiaoneil.Text = this.SerialNumberLabel.Text;
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            // In kg mode the registry's pizhong is shown as stored
                                            // text.
                                            this.textBox1.Text = row["pizhong"].ToString();
                                        }
                                        else
                                        {
                                            // This uses the same tonne conversion as above, so
                                            // 15300 becomes 15.3.
                                            this.textBox1.Text = (double.Parse(row["pizhong"].ToString()) / 1000).ToString();
                                        }
                                    }
                                    // The registry fills the goods only when every earlier source
                                    // left comboBox2 empty.
                                    if (this.comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && row["pinming"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox2.Items.Remove((row["pinming"].ToString()));
                                            this.comboBox2.Items.Add(row["pinming"].ToString());
                                            this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row["pinming"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox2.Text = row["pinming"].ToString();
                                        }
                                    }

                                    if (this.comboBox5.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && row["bei1"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox5.Items.Remove((row["bei1"].ToString()));
                                            this.comboBox5.Items.Add(row["bei1"].ToString());
                                            this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row["bei1"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox5.Text = row["bei1"].ToString();
                                        }
                                    }
                                    // The registry path has no values for these, so label39 and
                                    // label38 are reset to "0".
                                    this.label39.Text = "0";
                                    if (this.comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && row["guige"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox4.Items.Remove((row["guige"].ToString()));
                                            this.comboBox4.Items.Add(row["guige"].ToString());
                                            this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row["guige"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox4.Text = row["guige"].ToString();
                                        }
                                    }
                                    if (this.comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && row["bei2"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox6.Items.Remove(row["bei2"].ToString());
                                            this.comboBox6.Items.Add(row["bei2"].ToString());
                                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row["bei2"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox6.Text = row["bei2"].ToString();
                                        }
                                    }
                                    // A card number of 3 characters or more marks the vehicle as
                                    // already swiped.
                                    if (Form1denglu.main.qiyongneidao != "0" && row["kahao"].ToString().Length > 2)
                                    {
                                        // CardNumberLabel and shuaguozheng change only when a
                                        // qualifying card is found. Otherwise they keep their
                                        // earlier values.
                                        this.CardNumberLabel.Text = row["kahao"].ToString();
                                        this.shuaguozheng = true;
                                    }
                                    try
                                    {
                                        // Name, address and photo come straight from the registry
                                        // row here, without a second query by card number.
                                        if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" ||
                                            Form1denglu.main.qiyongneidao == "55")
                                        {
                                            string daoqudizhi = "";
                                            if (row["dizhi"].ToString().Trim().Length > 15)
                                            {
                                                this.label10.Text = row["xingming"].ToString() + " " + Convert.ToString(row["dizhi"]).Substring(0, 15);
                                            }
                                            else
                                            {
                                                this.label10.Text = row["xingming"].ToString() + " " + Convert.ToString(row["dizhi"]);
                                            }
                                            this.label10.Visible = true;
                                            if ((row["tupian"] != DBNull.Value))//照片
                                            {
                                                //读出数据存到字节类型的变量imgInByteArray 中
                                                Byte[] imgInByteArray = (Byte[])row["tupian"];
                                                daoqudizhi = Application.StartupPath + "\\temp\\123.bmp";
                                                if (showPicture != null)
                                                {
                                                    showPicture.Dispose();
                                                }
                                                if (this.pictureBox2.Image != null)
                                                {
                                                    this.pictureBox2.Image.Dispose();//释放对象
                                                }
                                                //删除
                                                if (System.IO.File.Exists(daoqudizhi))
                                                {
                                                    System.IO.File.Delete(daoqudizhi);
                                                }
                                                //重新写
                                                FileStream fs = new FileStream(daoqudizhi, FileMode.Create, FileAccess.Write);
                                                fs.Write(imgInByteArray, 0, imgInByteArray.Length);
                                                fs.Flush();
                                                fs.Close();
                                            }
                                            showPicture = System.Drawing.Image.FromFile(daoqudizhi);
                                            this.pictureBox2.Image = showPicture;
                                            this.pictureBox2.Visible = true;
                                            
                                            panel6.Visible = true;
                                        }

                                    }
                                    catch
                                    {

                                    }

                                    // tebieshu2 is set to 0 just before the check below, so in
                                    // danshuang "2" mode label7 is cleared.
                                    this.tebieshu1 = 0;
                                    this.tebieshu2 = 0;
                                    // Both tebieshu values and OriginalFreightUpper are zeroed or
                                    // emptied for every registry row, so they never keep values
                                    // from an earlier plate on this path.
                                    this.OriginalFreightUpper = "";
                                    if (Form1denglu.main.danshuang == "2")
                                    {
                                        if (tebieshu2 == 1)
                                        {
                                            this.label7.Text = "①";
                                        }
                                        else if (tebieshu2 == 2)
                                        {
                                            this.label7.Text = "②";
                                        }
                                        else if (tebieshu2 == 3)
                                        {
                                            this.label7.Text = "③";
                                        }
                                        else if (tebieshu2 == 4)
                                        {
                                            this.label7.Text = "④";
                                        }
                                        else
                                        {
                                            this.label7.Text = "";
                                        }
                                    }
                                    label38.Text = "0";
                                    // checkBox2 is enabled for every registry row, whether or not
                                    // a "预存" number was found.
                                    this.checkBox2.Enabled = true;
                                    // label45 and chazhangliushui follow the serial number. They
                                    // stay blank unless a "预存" row set it.
                                    this.label45.Text = this.SerialNumberLabel.Text;
                                    this.chazhangliushui.Text = this.SerialNumberLabel.Text;
                                    try
                                    {
                                        if (textBox11.Text.Trim() == "0")
                                        {
                                            textBox11.Text = "";
                                        }
                                        if (textBox4.Text.Trim() == "0")
                                        {
                                            textBox4.Text = "";
                                        }
                                        if (textBox12.Text.Trim() == "0")
                                        {
                                            textBox12.Text = "";
                                        }
                                        // The photo call shares this try with the blanking, so a
                                        // failing diaoqutupian is swallowed and the taoda
                                        // assignment still follows.
                                        if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                        {
                                            Form1denglu.main.diaoqutupian(this.SerialNumberLabel.Text, "pi");
                                        }
                                    }//照片的判断
                                    catch
                                    {

                                    }
                                    // taoda gets the same value as on the pending-record path.
                                    Form1denglu.main.taoda = "填上毛重";
                                }
                            }
                            catch { }

                        }
                    }
                    catch
                    {
                        // qingchu wipes everything gathered so far, huayan and yuzhuang values
                        // included. The summary, goods and link steps below still run on the
                        // cleared form.
                        qingchu();
                    }
                    // The last-weighing summary and the remembered values are used only for a new
                    // record, with no serial number, or a "预存" one. They are not used for a record
                    // found waiting for its second weighing.
                    if (SerialNumberLabel.Text.Trim().Length == 0 || SerialNumberLabel.Text.Contains("预存"))
                    {
                        //上次参数
                        try
                        {
                            // "top 1 ... order by maozhongshijian desc" takes the most recent row
                            // for the plate, whatever its wancheng. Columns are again read by
                            // position: [0] maozhong, [1] maozhongshijian, [2] danjia, [3] danwei,
                            // [4] guige, [5] bei1, [6] bei2, [7] pinming, [10] bei3 and [11]
                            // zhefangxishu.
                            string skltpc = "select top 1 maozhong,maozhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3,zhefangxishu,leijicheci";
                            skltpc = skltpc + " from chengzhong where chehao= '" + SqlQuote(this.chehaoBox.Text.Trim() + textBox3.Text.Trim()) + "'  ";
                            skltpc = skltpc + " order by maozhongshijian desc ";
                            // top 1 means the loop runs at most once. An empty result leaves
                            // label29, label31 and the remembered serials as they were.
                            DataTable dtc = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, skltpc);
                            foreach (DataRow row1 in dtc.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // In kg mode maozhong is shown as stored text followed by
                                    // "kg".
                                    this.label29.Text = row1[0].ToString() + "kg";
                                }
                                else
                                {
                                    // In tonne mode, 15300 shows as "15.3吨".
                                    this.label29.Text = (double.Parse(row1[0].ToString()) / 1000).ToString() + "吨";
                                }
                                // A maozhongshijian that does not parse ends this step through the
                                // catch, after label29 was set and before the serials are stored.
                                this.label31.Text = DateTime.Parse(row1[1].ToString()).ToString("yyyy-MM-dd HH:mm:ss"); ;
                                // The serials are read by name. Positions 8 and 9 hold the same
                                // two columns.
                                this.shangcipiliu = row1["liushuihao"].ToString();
                                this.shangcizidingliu = row1["zidingliushui"].ToString();
                                // Remembered values are copied only when zidongjiyi is on and no
                                // huayan record was found, so the huayan data is not overwritten.
                                // Each field also has its own "11" setting.
                                if (Form1denglu.main.zidongjiyi == "1" && huayanlishui.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danjiaxiao == "11")
                                    {
                                        // The remembered price replaces any price already shown,
                                        // without an empty check.
                                        this.textBox4.Text = row1[2].ToString();
                                    }
                                    // Each list needs its own "11" setting and an empty text. With
                                    // danweixiao "11" and comboBox3 already filled from the
                                    // registry, the remembered danwei is ignored.
                                    if (Form1denglu.main.danweixiao == "11" && this.comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && row1[3].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox3.Items.Remove((row1[3].ToString()));
                                            this.comboBox3.Items.Add(row1[3].ToString());
                                            this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row1[3].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox3.Text = row1[3].ToString();
                                        }
                                    }
                                    // pinmingnei gates guige, position 4, into comboBox4.
                                    if (Form1denglu.main.pinmingnei == "11" && this.comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && row1[4].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox4.Items.Remove((row1[4].ToString()));
                                            this.comboBox4.Items.Add(row1[4].ToString());
                                            this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf((row1[4].ToString()));
                                        }
                                        else
                                        {
                                            this.comboBox4.Text = row1[4].ToString();
                                        }
                                    }
                                    // danweinei gates bei1, position 5, into comboBox5.
                                    if (Form1denglu.main.danweinei == "11" && this.comboBox5.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && row1[5].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox5.Items.Remove((row1[5].ToString()));
                                            this.comboBox5.Items.Add(row1[5].ToString());
                                            this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row1[5].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox5.Text = row1[5].ToString();
                                        }
                                    }
                                    // yuanfanei gates bei2, position 6, into comboBox6.
                                    if (Form1denglu.main.yuanfanei == "11" && this.comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && row1[6].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox6.Items.Remove((row1[6].ToString()));
                                            this.comboBox6.Items.Add(row1[6].ToString());
                                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row1[6].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox6.Text = row1[6].ToString();
                                        }
                                    }
                                    // pinmingxiao gates pinming, position 7, into comboBox2.
                                    if (Form1denglu.main.pinmingxiao == "11" && this.comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && row1[7].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox2.Items.Remove((row1[7].ToString()));
                                            this.comboBox2.Items.Add(row1[7].ToString());
                                            this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row1[7].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox2.Text = row1[7].ToString();
                                        }
                                    }

                                    // yuanfaxiao gates bei3, position 10, into comboBox7.
                                    if (Form1denglu.main.yuanfaxiao == "11" && this.comboBox7.Text.Trim().Length == 0)
                                    {
                                        // There is no length check here, so an empty bei3 is still
                                        // added as an item and selected.
                                        if (Form1denglu.main.bei3xiala == "1")
                                        {
                                            this.comboBox7.Items.Remove(row1[10].ToString());
                                            this.comboBox7.Items.Add(row1[10].ToString());
                                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row1[10].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox7.Text = row1[10].ToString();
                                        }
                                    }
                                    // zhefangxishu also overwrites textBox11 without an empty
                                    // check.
                                    if (Form1denglu.main.fangxixiao == "11")
                                    {
                                        this.textBox11.Text = row1[11].ToString();
                                    }

                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                    try
                    {
                        // Goods are checked when there is no serial number, or when the price is
                        // empty or zero. A price that does not parse jumps to the catch and skips
                        // all the enabling below. chexingjiance is then not run either.
                        if (SerialNumberLabel.Text.Trim().Length == 0)
                        {
                            // With no serial number jiancepinpin always runs. With a pending
                            // serial and a price of "35" it is skipped, and with "0" or an empty
                            // price it runs.
                            jiancepinpin();
                        }
                        else if (textBox4.Text.Trim().Length == 0 || double.Parse(textBox4.Text.Trim()) == 0)
                        {
                            jiancepinpin();//都要求则检查品名
                        }
                        // textBox1, textBox2 and textBox8 become editable only after the goods
                        // check has returned.
                        textBox1.Enabled = true;
                        textBox2.Enabled = true;
                        textBox8.Enabled = true;
                        textBox11.Enabled = true;
                        textBox12.Enabled = true;
                        // When both settings are on, the customer list is locked, so the customer
                        // cannot be changed here.
                        if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.beiyongX2 == "11")
                        {
                            this.comboBox3.Enabled = false;
                        }
                        else
                        {
                            this.comboBox3.Enabled = true;
                        }
                        // comboBox2 is enabled under every setting, unlike comboBox3.
                        this.comboBox2.Enabled = true;
                        // canshu is decided after xiugaidanjia and overrides it. When canshu is
                        // not "1", the price box ends up disabled even if xiugaidanjia is "1".
                        if (Form1denglu.main.xiugaidanjia == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                        }
                        else
                        {
                            textBox4.Enabled = false;
                        }
                        if (Form1denglu.main.canshu == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                            textBox5.Enabled = true;
                            textBox5.ReadOnly = false;
                            textBox11.Enabled = true;
                            textBox11.ReadOnly = false;
                        }
                        else
                        {
                            // When canshu is not "1", textBox4, textBox5 and textBox11 end
                            // disabled here, whatever the earlier steps set.
                            textBox4.Enabled = false;
                            textBox5.Enabled = false;
                            textBox11.Enabled = false;
                        }

                        // The remaining lists are enabled after the price rules, whatever canshu
                        // is.
                        comboBox7.Enabled = true;
                        comboBox5.Enabled = true;
                        comboBox6.Enabled = true;
                        comboBox4.Enabled = true;
                        // Buttons 10 to 14 and 16 are enabled in both branches, and they stay as
                        // they were if this try stops early.
                        button10.Enabled = true;
                        button11.Enabled = true;
                        button12.Enabled = true;
                        button13.Enabled = true;
                        button14.Enabled = true;
                        button16.Enabled = true;
                        // chexingxuan is set before chexingjiance runs, so that call sees it as
                        // true.
                        chexingxuan = true;
                        chexingjiance();
                    }
                    catch { }
                    // The customer link check runs only after all sources had a chance to fill the
                    // customer, and only when one was found.
                    if (comboBox3.Text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            // chakehuguanlian runs after the price and enabling steps, so it sees
                            // the final comboBox3 text.
                            chakehuguanlian();
                        }
                    }
                    
                    // This runs only when both goods and customer are set. It is given the price
                    // currently shown.
                    if (Form1denglu.main.kehuliandanjia == "1" && comboBox2.Text.Length > 0 && comboBox3.Text.Length > 0)
                    {
                        // The price passed is the text shown after every source, so a price
                        // blanked from "0" arrives as empty text.
                        CheckCustomerUnitPrice(textBox4.Text, "shangcidanjia");
                    }
                }
                else if (maopi == "pz")
                {
                    // In this branch only qiyongchaoxian "3" loads the limit.
                    if (Form1denglu.main.qiyongchaoxian == "3")
                    {
                        try
                        {
                            // The query and the scaling match the "mz" branch, so a stored 49
                            // becomes 49000 in kg mode.
                            string sqlc = "select shangxian from chaoxianxinxi where chehao= '" + SqlQuote(this.chehaoBox.Text.Trim() + textBox3.Text.Trim()) + "'"; ;
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlc).ToString()) * 1000;
                            }
                            else
                            {
                                chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlc).ToString());
                            }
                        }
                        catch { }
                    }
                    //搜索销售
                    if (Form1denglu.main.qiyongxiaoshou == "11")
                    {
                        // This branch requires qiyongxiaoshou to be exactly "11", while the "mz"
                        // branch accepts any value other than "0".
                        string sql9 = "";
                        DateTime dateTime = DateTime.Now;
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            sql9 = "select * from huayan where chehao='" + SqlQuote(this.chehaoBox.Text.Trim() + textBox3.Text.Trim()) + "' and biaoji='未过磅' and riqi between #" + dateTime.AddDays(-2) + "# and #" + dateTime + "#";
                        }
                        else
                        {
                            sql9 = "select * from huayan where chehao='" + SqlQuote(this.chehaoBox.Text.Trim() + textBox3.Text.Trim()) + "' and biaoji='未过磅' and riqi between '" + dateTime.AddDays(-2) + "' and '" + dateTime + "'";
                        }
                        try
                        {
                            // As in the "mz" branch, each huayan row overwrites the lists, so with
                            // several rows the last one read wins.
                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql9);
                            foreach (DataRow row in dt.Rows)
                            {
                                // Because huayanlishui is set in this loop, the summary step below
                                // will not copy remembered values over these fields.
                                this.comboBox2.Text = row["pinming"].ToString();
                                huayanlishui = row["liushuihao"].ToString();//化验流水号
                                label2.Text = huayanlishui;
                                label2.Location = new Point(176, 12);
                                this.comboBox3.Text = row["danwei"].ToString();
                                this.comboBox4.Text = row["guige"].ToString();
                                this.comboBox5.Text = row["bei1"].ToString();
                                this.comboBox6.Text = row["bei2"].ToString();
                                this.comboBox7.Text = row["bei3"].ToString();
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        this.textBox5.Text = Convert.ToString(row["kou1"]);
                                    }
                                    else
                                    {
                                        this.textBox5.Text = Convert.ToString(Convert.ToDouble(row["kou1"]) / 1000d);
                                    }
                                }
                                else
                                {
                                    this.textBox5.Text = Convert.ToString(row["kou1"]);
                                }
                                this.textBox4.Text = Convert.ToString(row["danjia"]);
                            }
                        }
                        catch { }
                    }
                    // Here the last-weighing step runs before the pending lookup, unlike the "mz"
                    // branch. SerialNumberLabel therefore still holds the value left after the
                    // clearing step. Rows with wancheng '4' or '0' are excluded.
                    if (Form1denglu.main.quedingtishiR == "1" || SerialNumberLabel.Text.Trim().Length == 0)
                    {
                        //上次参数
                        try
                        {
                            // Positions match the "mz" summary, except that [0] and [1] are
                            // pizhong and pizhongshijian and there is no zhefangxishu.
                            string skltpc = "select top 1 pizhong,pizhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3";
                            // Excluding wancheng '0' keeps the pending row this branch reads below
                            // out of the summary, and '4' rows are left out too.
                            skltpc = skltpc + " from chengzhong where chehao= '" + SqlQuote(this.chehaoBox.Text.Trim() + textBox3.Text.Trim()) + "' and wancheng <> '4' and wancheng <> '0' ";

                            // This branch orders by pizhongshijian, and the "mz" branch by
                            // maozhongshijian, so each summary reports the latest weighing of its
                            // own kind.
                            skltpc = skltpc + " order by pizhongshijian desc ";
                            DataTable dtc = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, skltpc);
                            foreach (DataRow row1 in dtc.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // label29 shows pizhong in this branch and maozhong in the
                                    // "mz" branch, with the same kg or tonne formatting.
                                    this.label29.Text = row1[0].ToString() + "kg";
                                }
                                else
                                {
                                    // In tonne mode a stored pizhong of 15300 shows as "15.3吨".
                                    this.label29.Text = (double.Parse(row1[0].ToString()) / 1000).ToString() + "吨";
                                }
                                this.label31.Text = DateTime.Parse(row1[1].ToString()).ToString("yyyy-MM-dd HH:mm:ss"); ;
                                this.shangcipiliu = row1["liushuihao"].ToString();
                                this.shangcizidingliu = row1["zidingliushui"].ToString();

                                if (Form1denglu.main.zidongjiyi == "1" && huayanlishui.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danjiaxiao == "11")
                                    {
                                        this.textBox4.Text = row1[2].ToString();
                                    }
                                    // In this branch the remembered values overwrite the lists
                                    // whether or not they are empty.
                                    if (Form1denglu.main.danweixiao == "11")
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && row1[3].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox3.Items.Remove((row1[3].ToString()));
                                            this.comboBox3.Items.Add(row1[3].ToString());
                                            this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row1[3].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox3.Text = row1[3].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.pinmingnei == "11")
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && row1[4].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox4.Items.Remove((row1[4].ToString()));
                                            this.comboBox4.Items.Add(row1[4].ToString());
                                            this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf((row1[4].ToString()));
                                        }
                                        else
                                        {
                                            this.comboBox4.Text = row1[4].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.danweinei == "11")
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && row1[5].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox5.Items.Remove((row1[5].ToString()));
                                            this.comboBox5.Items.Add(row1[5].ToString());
                                            this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row1[5].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox5.Text = row1[5].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfanei == "11")
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && row1[6].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox6.Items.Remove((row1[6].ToString()));
                                            this.comboBox6.Items.Add(row1[6].ToString());
                                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row1[6].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox6.Text = row1[6].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.pinmingxiao == "11")
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && row1[7].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox2.Items.Remove((row1[7].ToString()));
                                            this.comboBox2.Items.Add(row1[7].ToString());
                                            this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row1[7].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox2.Text = row1[7].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfaxiao == "11")
                                    {
                                        if (Form1denglu.main.bei3xiala == "1")
                                        {
                                            this.comboBox7.Items.Remove(row1[10].ToString());
                                            this.comboBox7.Items.Add(row1[10].ToString());
                                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row1[10].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox7.Text = row1[10].ToString();
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }

                    // This has the same column layout as the "mz" query. Positions 3 to 5 hold the
                    // maozhong columns instead of the pizhong ones.
                    string sql4666 = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,pizhongyichang,yichangxinxi,bei3,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeidaxie,tiaoma,kahao,ankou from chengzhong ";
                    if (beijingshezhi == "√")
                    {
                        sql4666 = sql4666 + " where " + Form1denglu.main.dangriziduan + " and chehao = '" + SqlQuote(chehao.Trim()) + "' and wancheng = '0' ";
                    }
                    else
                    {
                        // wancheng '0' selects the record that waits for this branch's weighing.
                        sql4666 = sql4666 + " where chehao = '" + SqlQuote(chehao.Trim()) + "' and wancheng = '0' ";
                    }
                    // The whole row loop sits inside this try. Any failure while reading a row
                    // clears the form through qingchu, unlike the "mz" branch, which keeps partial
                    // values.
                    if (sql4666.Length > 0)
                    {
                        try
                        {
                            // Every pending row overwrites the fields it sets, so with several
                            // rows the last one read decides them.
                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql4666);
                            foreach (DataRow row in dt.Rows)
                            {
                                DateTime nawdata;//当前系统时间  
                                nawdata = DateTime.Now;
                                // OldDate comes from maozhongshijian here, which is position 4 of
                                // this query.
                                DateTime OldDate = DateTime.Parse(row[4].ToString());
                                TimeSpan t1 = new TimeSpan(0);
                                t1 = nawdata.Subtract(OldDate);
                                //相差分钟数：
                                int t = (int)t1.TotalMinutes;
                                if (xianzhishijian != 0)
                                {
                                    // The break comes before the serial number is set. After a
                                    // clock error the serial number stays empty, and the registry
                                    // lookup below runs instead.
                                    if (t < 0)
                                    {
                                        MessageBox.Show("上次过磅时间：" + OldDate + "！本次过磅时间" + nawdata + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                        break;
                                    }
                                    else if (t < xianzhishijian)
                                    {
                                        // The warning starts with "该车号:" here and with "本车: " in
                                        // the "mz" branch.
                                        LimitInfo = "该车号:上次过磅时间：" + OldDate + "！本次过磅时间" + nawdata + "！  " + xianzhishijian + "分钟内不允许二次称重!";
                                    }
                                }
                                SerialNumberLabel.Text = row[0].ToString();
                                // Values from the pending record replace whatever the earlier
                                // steps filled, with no empty check.
                                if (Form1denglu.main.pinmingxiala == "1" && row[1].ToString().Trim().Length > 0)
                                {
                                    this.comboBox2.Items.Remove(row[1].ToString());
                                    this.comboBox2.Items.Add(row[1].ToString());
                                    this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row[1].ToString());
                                }
                                else
                                {
                                    this.comboBox2.Text = row[1].ToString();
                                }
                                // comboBox3 is overwritten too, so a value from huayan or the
                                // summary step is replaced by the pending record's danwei.
                                if (Form1denglu.main.danweixiala == "1" && row[2].ToString().Trim().Length > 0)
                                {
                                    this.comboBox3.Items.Remove(row[2].ToString());
                                    this.comboBox3.Items.Add(row[2].ToString());
                                    this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row[2].ToString());
                                }
                                else
                                {
                                    this.comboBox3.Text = row[2].ToString();
                                }

                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // In kg mode maozhong goes into textBox8 as stored text, while
                                    // the "mz" branch fills textBox1 from pizhong.
                                    this.textBox8.Text = row[3].ToString();
                                }
                                else
                                {
                                    // In tonne mode 15300 kg shows as 15.3.
                                    double a = double.Parse(row[3].ToString()) / 1000;
                                    this.textBox8.Text = a.ToString();
                                }
                                // maozhongsibangl takes position 5, and maozhongshijianl shows
                                // OldDate, parsed from position 4.
                                this.maozhongsibangl.Text = row[5].ToString();
                                this.maozhongshijianl.Text = OldDate.ToString("yyyy-MM-dd HH:mm:ss");
                                // comboBox1 takes lingkoupinming, replacing the default item
                                // chosen at the start.
                                this.comboBox1.Text = row[6].ToString();
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox5.Text = double.Parse(row[7].ToString()).ToString();
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    // In "相加" tonne mode a stored lingkou of 500 shows as 0.5.
                                    this.textBox5.Text = (double.Parse(row[7].ToString()) / 1000).ToString();
                                }
                                else
                                {
                                    this.textBox5.Text = double.Parse(row[7].ToString()).ToString();
                                }
                                this.label38.Text = row[10].ToString();
                                // The pending price replaces any price set by huayan or by the
                                // summary step above, since that step runs first in this branch.
                                this.textBox4.Text = row[11].ToString();
                                try
                                {
                                    if (this.textBox4.Text.Trim().Length > 0)
                                    {
                                        yiqiandanjia = double.Parse(this.textBox4.Text.Trim());
                                        yiqianpinming = this.comboBox2.Text.Trim();
                                        // PreviousUnit here is always the pending record's danwei,
                                        // because comboBox3 was overwritten just before.
                                        PreviousUnit = this.comboBox3.Text.Trim();
                                    }
                                    else
                                    {
                                        yiqianpinming = "";
                                        yiqiandanjia = 0;
                                        PreviousUnit = "";
                                    }
                                }
                                catch
                                {
                                    yiqianpinming = "";
                                    yiqiandanjia = 0;
                                    PreviousUnit = "";
                                }
                                // bei1 is tested on its trimmed value before being added, as are
                                // bei2 and guige below.
                                if (Form1denglu.main.bei1xiala == "1" && row[12].ToString().Trim().Length > 0)
                                {
                                    this.comboBox5.Items.Remove(row[12].ToString());
                                    this.comboBox5.Items.Add(row[12].ToString());
                                    this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row[12].ToString());
                                }
                                else
                                {
                                    this.comboBox5.Text = row[12].ToString();
                                }

                                // label39 takes feiyong2 unconditionally, as in the "mz" branch.
                                this.label39.Text = row[13].ToString();
                                if (Form1denglu.main.bei2xiala == "1" && row[14].ToString().Trim().Length > 0)
                                {
                                    this.comboBox6.Items.Remove(row[14].ToString());
                                    this.comboBox6.Items.Add(row[14].ToString());
                                    this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row[14].ToString());
                                }
                                else
                                {
                                    this.comboBox6.Text = row[14].ToString();
                                }
                                if (Form1denglu.main.guigexiala == "1" && row[15].ToString().Trim().Length > 0)
                                {
                                    this.comboBox4.Items.Remove(row[15].ToString());
                                    this.comboBox4.Items.Add(row[15].ToString());
                                    this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row[15].ToString());
                                }
                                else
                                {
                                    this.comboBox4.Text = row[15].ToString();
                                }
                                this.textBox9.Text = row[16].ToString();
                                // A non-numeric erpdouble throws into the catch around the loop
                                // and clears the whole form, not just this row.
                                this.dayincishu = double.Parse(row[17].ToString());
                                this.textBox11.Text = row[18].ToString();
                                this.textBox12.Text = row[19].ToString();
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox2.Text = row[20].ToString();
                                    this.textBox6.Text = row[21].ToString();
                                }
                                else
                                {
                                    if (Form1denglu.main.wulianxiao == "重量")
                                    {
                                        this.textBox2.Text = (double.Parse(row[20].ToString()) / 1000).ToString();
                                    }
                                    else
                                    {
                                        this.textBox2.Text = row[20].ToString();
                                    }
                                    // yuanfa is always divided by 1000 in tonne mode, as in the
                                    // "mz" branch.
                                    this.textBox6.Text = (double.Parse(row[21].ToString()) / 1000).ToString();
                                }

                                this.zidingliushui.Text = row[22].ToString();
                                this.pzyichang = row[23].ToString();
                                this.AbnormalInfo = row[24].ToString();

                                // With the xiala setting on, even an empty bei3 is added and
                                // selected, because neither an empty check nor a length check
                                // applies.
                                if (Form1denglu.main.bei3xiala == "1")
                                {
                                    this.comboBox7.Items.Remove(row[25].ToString());
                                    this.comboBox7.Items.Add(row[25].ToString());
                                    this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row[25].ToString());
                                }
                                else
                                {
                                    this.comboBox7.Text = row[25].ToString();
                                }
                                // leixing "√" checks checkBox4, and any other text unchecks it.
                                if (row[26].ToString() == "√")
                                {
                                    this.checkBox4.Checked = true;
                                }
                                else
                                {
                                    this.checkBox4.Checked = false;
                                }
                                this.jinxiaoneil.Text = row[27].ToString();
                                this.chazhangliushui.Text = row[28].ToString();
                                // A tebieshu value that does not parse clears the form through the
                                // catch around the loop.
                                tebieshu1 = double.Parse(row[29].ToString());
                                tebieshu2 = double.Parse(row[30].ToString());
                                OriginalFreightUpper = row[31].ToString();

                                ankoujieguo = double.Parse(row["ankou"].ToString());
                                if (Form1denglu.main.qiyongtiaoma == "1")
                                {
                                    tiaomacode = row["tiaoma"].ToString();
                                    if (tiaomacode.Trim() == "0")
                                    {
                                        // The generated barcode follows the same rule as in the
                                        // "mz" branch: prefix, six-digit date, suffix, then the
                                        // serial tail without " 0".
                                        string a = this.SerialNumberLabel.Text.Substring(kongge(SerialNumberLabel.Text));
                                        a = a.Replace(" 0", "");
                                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + a.Trim();
                                    }
                                }
                                // Unlike the "mz" branch, this uses tebieshu1 and label6.
                                if (Form1denglu.main.danshuang == "2")
                                {
                                    // tebieshu1 is compared for exact equality, so only the whole
                                    // values 1 to 4 give a circled digit.
                                    if (tebieshu1 == 1)
                                    {
                                        this.label6.Text = "①";
                                    }
                                    else if (tebieshu1 == 2)
                                    {
                                        this.label6.Text = "②";
                                    }
                                    else if (tebieshu1 == 3)
                                    {
                                        this.label6.Text = "③";
                                    }
                                    else if (tebieshu1 == 4)
                                    {
                                        this.label6.Text = "④";
                                    }
                                    else
                                    {
                                        this.label6.Text = "";
                                    }
                                }
                                try
                                {
                                    if (this.textBox11.Text.Trim() == "0")
                                    {
                                        this.textBox11.Text = "";
                                    }
                                    if (this.textBox4.Text.Trim() == "0")
                                    {
                                        this.textBox4.Text = "";
                                    }
                                    if (this.textBox12.Text.Trim() == "0")
                                    {
                                        this.textBox12.Text = "";
                                    }
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                    {
                                        // The photo lookup is asked for "mao" here, and for "pi"
                                        // in the "mz" branch.
                                        Form1denglu.main.diaoqutupian(this.SerialNumberLabel.Text, "mao");
                                    }
                                }//照片的判断
                                catch
                                {

                                }
                                // textBox8 and checkBox2 are enabled once a pending row has been
                                // read this far.
                                this.textBox8.Enabled = true;
                                this.checkBox2.Enabled = true;
                                // taoda is "填上皮重" here and "填上毛重" in the "mz" branch.
                                Form1denglu.main.taoda = "填上皮重";

                                // Photo failures stay inside this try, so they do not trigger
                                // qingchu or stop later rows from being read.
                                try
                                {
                                    //照片信息
                                    string cheka2 = row["kahao"].ToString();//据卡号信息载照片
                                    // Card numbers longer than 4 characters after trimming are
                                    // looked up, the same threshold as in the "mz" branch.
                                    if (cheka2.Trim().Length > 4)
                                    {
                                        // The untrimmed card number is the key, so stored spaces
                                        // must match exactly.
                                        string sql66 = "select xingming,dizhi,tupian from chechehao where kahao='" + SqlQuote(cheka2) + "'";
                                        DataTable dt66 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql66);
                                        foreach (DataRow row66 in dt66.Rows)
                                        {
                                            if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" ||
                                                Form1denglu.main.qiyongneidao == "55")
                                            {
                                                string daoqudizhi = "";
                                                if (row66["dizhi"].ToString().Trim().Length > 15)
                                                {
                                                    this.label10.Text = row66["xingming"].ToString() + " " + Convert.ToString(row66["dizhi"]).Substring(0, 15);
                                                }
                                                else
                                                {
                                                    this.label10.Text = row66["xingming"].ToString() + " " + Convert.ToString(row66["dizhi"]);
                                                }
                                                this.label10.Visible = true;
                                                if ((row66["tupian"] != DBNull.Value))//照片
                                                {
                                                    //读出数据存到字节类型的变量imgInByteArray 中
                                                    Byte[] imgInByteArray = (Byte[])row66["tupian"];
                                                    daoqudizhi = Application.StartupPath + "\\temp\\123.bmp";
                                                    if (showPicture != null)
                                                    {
                                                        showPicture.Dispose();
                                                    }
                                                    if (this.pictureBox2.Image != null)
                                                    {
                                                        this.pictureBox2.Image.Dispose();//释放对象
                                                    }
                                                    //删除
                                                    if (System.IO.File.Exists(daoqudizhi))
                                                    {
                                                        System.IO.File.Delete(daoqudizhi);
                                                    }
                                                    //重新写
                                                    FileStream fs = new FileStream(daoqudizhi, FileMode.Create, FileAccess.Write);
                                                    fs.Write(imgInByteArray, 0, imgInByteArray.Length);
                                                    fs.Flush();
                                                    fs.Close();
                                                }
                                                showPicture = System.Drawing.Image.FromFile(daoqudizhi);
                                                this.pictureBox2.Image = showPicture;
                                                this.pictureBox2.Visible = true;
                                                
                                                panel6.Visible = true;
                                            }

                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                        catch
                        {
                            // After any failure in the loop the form is cleared, and the registry
                            // and enabling steps below then run on what qingchu left.
                            qingchu();
                        }
                    }
                    // The registry query runs outside any try. A failure here leaves this method
                    // with the exception.
                    if (SerialNumberLabel.Text.Trim().Length == 0)
                    {
                        //上次参数
                        string skltpc = "select * from chechehao where chehao = '" + SqlQuote(chehao.Trim()) + "'";
                        DataTable dtc = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, skltpc);
                        try
                        {
                            // Unlike the "mz" registry path, this one reads no serial number,
                            // pizhong, pizhongsibang or pizhongshijian, so SerialNumberLabel stays
                            // empty.
                            foreach (DataRow row in dtc.Rows)
                            {
                                // Registry values fill only the lists still empty after the
                                // summary and pending steps.
                                if (this.comboBox3.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danweixiala == "1" && row["danwei"].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox3.Items.Remove((row["danwei"].ToString()));
                                        this.comboBox3.Items.Add(row["danwei"].ToString());
                                        this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row["danwei"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox3.Text = row["danwei"].ToString();
                                    }
                                }
                                if (this.comboBox2.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.pinmingxiala == "1" && row["pinming"].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox2.Items.Remove((row["pinming"].ToString()));
                                        this.comboBox2.Items.Add(row["pinming"].ToString());
                                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row["pinming"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox2.Text = row["pinming"].ToString();
                                    }
                                }
                                if (this.comboBox5.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei1xiala == "1" && row["bei1"].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox5.Items.Remove((row["bei1"].ToString()));
                                        this.comboBox5.Items.Add(row["bei1"].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row["bei1"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = row["bei1"].ToString();
                                    }
                                }
                                if (this.comboBox4.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.guigexiala == "1" && row["guige"].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox4.Items.Remove((row["guige"].ToString()));
                                        this.comboBox4.Items.Add(row["guige"].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row["guige"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox4.Text = row["guige"].ToString();
                                    }
                                }
                                if (this.comboBox6.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei2xiala == "1" && row["bei2"].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox6.Items.Remove(row["bei2"].ToString());
                                        this.comboBox6.Items.Add(row["bei2"].ToString());
                                        this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row["bei2"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox6.Text = row["bei2"].ToString();
                                    }
                                }
                                // The card number must be longer than 3 trimmed characters here,
                                // and longer than 2 untrimmed in the "mz" branch.
                                if (Form1denglu.main.qiyongneidao != "0" && row["kahao"].ToString().Trim().Length > 3)
                                {
                                    this.CardNumberLabel.Text = row["kahao"].ToString();
                                    this.shuaguozheng = true;
                                }
                                try
                                {
                                    if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" ||
                                        Form1denglu.main.qiyongneidao == "55")
                                    {
                                        // Name and address come from the registry row, and the
                                        // address is cut to 15 characters as in the other photo
                                        // steps.
                                        if (row["dizhi"].ToString().Trim().Length > 15)
                                        {
                                            this.label10.Text = row["xingming"].ToString() + " " + Convert.ToString(row["dizhi"]).Substring(0, 15);
                                        }
                                        else
                                        {
                                            this.label10.Text = row["xingming"].ToString() + " " + Convert.ToString(row["dizhi"]);
                                        }
                                        this.label10.Visible = true;
                                        string daoqudizhi = "";
                                        if ((row["tupian"] != DBNull.Value))//照片
                                        {
                                            //读出数据存到字节类型的变量imgInByteArray 中
                                            Byte[] imgInByteArray = (Byte[])row["tupian"];
                                            daoqudizhi = Application.StartupPath + "\\temp\\123.bmp";
                                            if (showPicture != null)
                                            {
                                                showPicture.Dispose();
                                            }
                                            if (this.pictureBox2.Image != null)
                                            {
                                                this.pictureBox2.Image.Dispose();//释放对象
                                            }
                                            //删除
                                            if (System.IO.File.Exists(daoqudizhi))
                                            {
                                                System.IO.File.Delete(daoqudizhi);
                                            }
                                            //重新写
                                            FileStream fs = new FileStream(daoqudizhi, FileMode.Create, FileAccess.Write);
                                            fs.Write(imgInByteArray, 0, imgInByteArray.Length);
                                            fs.Flush();
                                            fs.Close();
                                        }
                                        showPicture = System.Drawing.Image.FromFile(daoqudizhi);
                                        this.pictureBox2.Image = showPicture;
                                        this.pictureBox2.Visible = true;
                                        
                                        panel6.Visible = true;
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
                    try
                    {
                        // With no serial jiancepinpin always runs. A pending serial skips it
                        // unless the price is empty or zero, and a non-numeric price jumps to the
                        // catch.
                        if (SerialNumberLabel.Text.Trim().Length == 0)
                        {
                            jiancepinpin();
                        }
                        else if (textBox4.Text.Trim().Length == 0 || double.Parse(textBox4.Text.Trim()) == 0)
                        {
                            jiancepinpin();//都要求则检查品名
                        }
                        // These boxes are enabled only when the goods check returns without an
                        // exception.
                        this.textBox8.Enabled = true;
                        textBox1.Enabled = true;
                        textBox2.Enabled = true;
                        this.textBox11.Enabled = true;
                        this.textBox12.Enabled = true;
                        // comboBox3 is locked under the same two settings as in the "mz" branch.
                        if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.beiyongX2 == "11")
                        {
                            this.comboBox3.Enabled = false;
                        }
                        else
                        {
                            this.comboBox3.Enabled = true;
                        }
                        comboBox2.Enabled = true;

                        comboBox5.Enabled = true;
                        comboBox6.Enabled = true;
                        comboBox4.Enabled = true;
                        comboBox7.Enabled = true;
                        button10.Enabled = true;
                        button11.Enabled = true;
                        button12.Enabled = true;
                        button13.Enabled = true;
                        button14.Enabled = true;
                        button16.Enabled = true;
                        // As in the "mz" branch, xiugaidanjia decides the price box first and
                        // canshu then overrides it.
                        if (Form1denglu.main.xiugaidanjia == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                        }
                        else
                        {
                            textBox4.Enabled = false;
                        }
                        if (Form1denglu.main.canshu == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                            textBox5.Enabled = true;
                            textBox5.ReadOnly = false;
                            textBox11.Enabled = true;
                            textBox11.ReadOnly = false;
                        }
                        else
                        {
                            textBox5.Enabled = false;
                            textBox4.Enabled = false;
                            textBox11.Enabled = false;
                        }
                        chexingxuan = true;
                        // chexingjiance runs only if no earlier step in this try threw.
                        chexingjiance();
                    }
                    catch { }
                    if (comboBox3.Text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            // chakehuguanlian needs a non-empty comboBox3 and at least one of the
                            // two link settings.
                            chakehuguanlian();
                        }
                    }
                    
                    if (Form1denglu.main.kehuliandanjia == "1" && comboBox2.Text.Length > 0 && comboBox3.Text.Length > 0)
                    {
                        // The price shown after the "0" blanking is passed, so a zero price
                        // arrives as empty text.
                        CheckCustomerUnitPrice(textBox4.Text, "shangcidanjia");
                    }
                }
                // These are reset after either branch. They are also reset when maopi matched
                // neither branch.
                cheche = "";
                shougongxiala = false;
                // This check needs both goods and customer, so it runs after all the lookups have
                // filled them.
                if (Form1denglu.main.qiyongyucundun == "1" && comboBox3.Text.Trim().Length > 0 && comboBox2.Text.Trim().Length > 0)
                {
                    // jianchayudun runs last, after the link and price checks of either branch,
                    // and only when comboBox2 and comboBox3 both have trimmed text.
                    jianchayudun();
                }
            }
            else
            {
                // When the plate is shorter than chehaozuishao, the form is only cleared. A
                // failure while clearing is ignored.
                try
                {
                    // On this path only qingchu runs. The method itself enables, disables or locks
                    // no control here.
                    qingchu();
                }
                catch
                {

                }
            }
        }//输入完车号后读数据
    }
}
