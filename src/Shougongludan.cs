/*
 * Fills a manual weighing-entry form once a vehicle plate has been typed, using configuration
 * values on Form1denglu.main and parameterised lookups through AccessHelper.ExecuteDataTable. The
 * plate key is chehaoBox's text joined with textBox3's text, bound as @p0. Lookups run in a fixed
 * order: huayan, then chechehao, then chengzhong rows with wancheng '2' (tare columns) and
 * wancheng '0' (gross columns), then optionally the newest finished chengzhong row, then a final
 * bei5 lookup. Later steps either overwrite what earlier ones wrote or skip fields that are
 * already filled. Fields such as maopibb, yuanpizhong, yuanmaozhong and the yiqian* values carry
 * the outcome to the rest of the form.
 */
namespace JALBELIO
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class Shougongludan : Shougongjichu
    {
        /// <summary>
        /// Takes no arguments and works only through form controls, instance fields and
        /// Form1denglu.main. The order of its steps matters: earlier lookups may fill a control,
        /// and later lookups either skip it or overwrite it. Most database steps sit in catch
        /// blocks that swallow exceptions. A failure therefore stops filling fields partway through
        /// a row without any message. Some catch blocks call qingchu instead of doing nothing.
        /// </summary>
        private void shuruchehao()
        {
            // str only holds the character count of textBox3, and the test below parses it back to
            // an int. For example, a five-character entry gives "5", which passes when
            // chehaozuishao is 5 or less.
            string str = this.textBox3.Text.Length.ToString();
            // qingchu runs before the length test, so it runs whether or not the plate turns out
            // to be long enough. The too-short branch below calls it a second time.
            this.qingchu();
            // The minimum-length rule is bypassed when chehaoBox holds exactly "牛". That prefix is
            // then looked up however few characters follow it.
            if ((int.Parse(str) >= Form1denglu.main.chehaozuishao) || (this.chehaoBox.Text == "牛"))
            {
                // comboBox1 gets a default only when both conditions hold: qiyonglingkou is "1"
                // and gongshikouzhong is exactly "相乘", with no trimming.
                if (Form1denglu.main.qiyonglingkou == "1")
                {
                    if (Form1denglu.main.gongshikouzhong == "相乘")
                    {
                        try
                        {
                            // A blank comboBox1 takes its first list entry. If the list has no
                            // items, Items[0] throws and the empty catch leaves the box blank.
                            if (this.comboBox1.Text.Trim().Length == 0)
                            {
                                this.comboBox1.Text = this.comboBox1.Items[0].ToString();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // String.Contains is an ordinal, case-sensitive match on gongsiname. Only that
                // exact literal disables textBox55; any other company name enables it.
                if (Form1denglu.main.gongsiname.Contains("brilerio"))
                {
                    this.textBox55.Enabled = false;
                }
                else
                {
                    this.textBox55.Enabled = true;
                }
                // These controls are unlocked as soon as the length rule passes, whether or not
                // any record is found. textBox5 and comboBox3 are enabled later, and only on paths
                // where a record row is applied.
                this.comboBox15.Enabled = true;
                this.comboBox1.Enabled = true;
                this.comboBox2.Enabled = true;
                this.comboBox14.Enabled = true;
                this.comboBox13.Enabled = true;
                this.textBox46.Enabled = true;
                this.textBox43.Enabled = true;
                this.textBox53.Enabled = true;
                this.textBox49.Enabled = true;
                this.textBox48.Enabled = true;
                this.textBox51.Enabled = true;
                this.textBox57.Enabled = true;
                this.textBox46.ReadOnly = false;
                this.textBox43.ReadOnly = false;
                this.textBox53.ReadOnly = false;
                this.textBox49.ReadOnly = false;
                this.textBox2.ReadOnly = false;
                this.textBox6.ReadOnly = false;
                this.textBox7.ReadOnly = false;
                this.textBox8.ReadOnly = false;
                this.textBox9.ReadOnly = false;
                this.textBox5.ReadOnly = false;
                this.textBox11.ReadOnly = false;
                this.textBox10.ReadOnly = false;
                this.textBox13.ReadOnly = false;
                this.textBox32.ReadOnly = false;
                this.textBox34.ReadOnly = false;
                this.textBox35.ReadOnly = false;
                this.textBox11.Enabled = true;
                this.textBox35.Enabled = true;
                this.textBox2.Enabled = true;
                this.button17.Enabled = true;
                this.button18.Enabled = true;
                this.textBox10.Enabled = true;
                this.comboBox7.Enabled = true;
                this.comboBox6.Enabled = true;
                this.comboBox8.Enabled = true;
                this.comboBox9.Enabled = true;
                this.comboBox10.Enabled = true;
                this.comboBox11.Enabled = true;
                this.button9.Enabled = true;
                this.button15.Enabled = true;
                this.button16.Enabled = true;
                this.button10.Enabled = true;
                this.button11.Enabled = true;
                this.button12.Enabled = true;
                this.button13.Enabled = true;
                this.button14.Enabled = true;
                // str2 joins the two parts without trimming, and the lookups that use it pass
                // str2.Trim(), which trims only the outer ends. The huayan, newest-record and
                // final bei5 lookups trim each part separately instead. So a trailing space inside
                // chehaoBox produces a different key for those queries.
                string str2 = this.chehaoBox.Text + this.textBox3.Text;
                // button4 is enabled and highlighted PaleGreen, while button5 and button6 are
                // reset to Transparent. This marks button4 as the active choice whenever a plate
                // is accepted.
                this.button4.Enabled = true;
                this.button4.BackColor = Color.PaleGreen;
                this.button5.BackColor = Color.Transparent;
                this.button6.BackColor = Color.Transparent;
                // The huayan lookup runs for any value of qiyongxiaoshou except "0".
                if (Form1denglu.main.qiyongxiaoshou != "0")
                {
                    string selectCommandText = "";
                    DateTime now = DateTime.Now;
                    // The Jet OLE DB provider needs date literals between # marks; other providers
                    // get them as single-quoted text. Only chehao is a parameter. The two dates
                    // are inserted by string.Concat using DateTime's current-culture ToString, so
                    // the database must accept that text format. The window runs from exactly two
                    // days before now up to now; for example, at 10:00 it starts at 10:00 two days
                    // earlier.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // The query also requires biaoji to equal '未过磅', so rows with any other
                        // biaoji value are never read back here.
                        object[] objArray1 = new object[] { "select * from huayan where chehao=@p0 and biaoji='未过磅' and riqi between #", now.AddDays((double) -2.0), "# and #", now, "#" };
                        selectCommandText = string.Concat(objArray1);
                    }
                    else
                    {
                        object[] objArray2 = new object[] { "select * from huayan where chehao=@p0 and biaoji='未过磅' and riqi between '", now.AddDays((double) -2.0), "' and '", now, "'" };
                        selectCommandText = string.Concat(objArray2);
                    }
                    try
                    {
                        DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectCommandText, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim());
                        foreach (DataRow row in table.Rows)
                        {
                            this.comboBox4.Text = row["pinming"].ToString();
                            // huayanlishui keeps the matched liushuihao in a field for use
                            // elsewhere, and the same value is shown in textBox41.
                            this.huayanlishui = row["liushuihao"].ToString();
                            this.textBox41.Text = this.huayanlishui;
                            this.comboBox5.Text = row["danwei"].ToString();
                            this.comboBox6.Text = row["guige"].ToString();
                            this.comboBox7.Text = row["bei1"].ToString();
                            this.comboBox8.Text = row["bei2"].ToString();
                            this.comboBox9.Text = row["bei3"].ToString();
                            this.comboBox10.Text = row["bei4"].ToString();
                            this.comboBox11.Text = row["bei5"].ToString();
                            this.comboBox13.Text = row["bei6"].ToString();
                            this.comboBox14.Text = row["bei7"].ToString();
                            // kou1 is divided by 1000 only when the trimmed gongshikouzhong is
                            // "相加" and the unit is not "kg"; for example, 2500 becomes "2.5".
                            // Under any other formula the stored value is shown unchanged,
                            // whatever the unit.
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox5.Text = Convert.ToString(row["kou1"]);
                                }
                                else
                                {
                                    this.textBox5.Text = Convert.ToString((double) (Convert.ToDouble(row["kou1"]) / 1000.0));
                                }
                            }
                            else
                            {
                                this.textBox5.Text = Convert.ToString(row["kou1"]);
                            }
                            // yuanfa is divided by 1000 whenever kgdun is not "kg", with no
                            // formula check; for example, 36000 becomes "36".
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.textBox11.Text = Convert.ToString(row["yuanfa"]);
                            }
                            else
                            {
                                this.textBox11.Text = Convert.ToString((double) (Convert.ToDouble(row["yuanfa"]) / 1000.0));
                            }
                            // danjia and yunfeidanjia are copied as stored, with no unit
                            // conversion.
                            this.textBox10.Text = Convert.ToString(row["danjia"]);
                            this.textBox43.Text = Convert.ToString(row["yunfeidanjia"]);
                        }
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // chechehao is consulted only when bei5jin is exactly one character long. When
                    // bei5jin is two characters long, comboBox11 is filled instead by the bei5
                    // lookup at the end of the method.
                    if (Form1denglu.main.bei5jin.Length == 1)
                    {
                        string str4 = "select * from chechehao where chehao =@p0";
                        try
                        {
                            // Unlike the chengzhong tare loop below, this loop writes pinming,
                            // danwei and danjia unconditionally, so it overwrites whatever huayan
                            // supplied.
                            foreach (DataRow row2 in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str4, str2.Trim()).Rows)
                            {
                                // This is the dropdown pattern used for every combo box below.
                                // When the list flag is "1" and the value is not blank, the value
                                // is removed from Items and re-added, so it appears once, at the
                                // end, and is then selected by its index. Otherwise the value is
                                // written as free text. Removing an item that is not in the list
                                // does nothing.
                                if ((Form1denglu.main.pinmingxiala == "1") && (row2["pinming"].ToString().Trim().Length > 0))
                                {
                                    this.comboBox4.Items.Remove(row2["pinming"].ToString());
                                    this.comboBox4.Items.Add(row2["pinming"].ToString());
                                    this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row2["pinming"].ToString());
                                }
                                else
                                {
                                    this.comboBox4.Text = row2["pinming"].ToString();
                                }
                                if ((Form1denglu.main.danweixiala == "1") && (row2["danwei"].ToString().Trim().Length > 0))
                                {
                                    this.comboBox5.Items.Remove(row2["danwei"].ToString());
                                    this.comboBox5.Items.Add(row2["danwei"].ToString());
                                    this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row2["danwei"].ToString());
                                }
                                else
                                {
                                    this.comboBox5.Text = row2["danwei"].ToString();
                                }
                                // pizhong is shown as stored when kgdun is "kg", and divided by
                                // 1000 otherwise; for example, 14200 shows as "14.2".
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox7.Text = row2["pizhong"].ToString();
                                }
                                else
                                {
                                    this.textBox7.Text = (double.Parse(row2["pizhong"].ToString()) / 1000.0).ToString();
                                }
                                // yuanpizhong is parsed back from textBox7, so it is in the
                                // display unit, not the stored unit. A non-numeric pizhong throws
                                // here, and the catch around the loop then drops the rest of this
                                // row.
                                this.yuanpizhong = double.Parse(this.textBox7.Text);
                                // A positive stored tare sets maopibb to "yuzhi"; a zero tare
                                // leaves maopibb as it was. A positive textBox7 also makes the
                                // chengzhong tare lookup below skip.
                                if (this.yuanpizhong > 0.0)
                                {
                                    this.maopibb = "yuzhi";
                                }
                                // The stored time text is split at the index kongge returns. The
                                // part before it goes to dateTimePicker2 and the rest to
                                // dateTimePicker3, so both parts must parse as DateTime, otherwise
                                // the loop ends.
                                string str5 = row2["pizhongshijian"].ToString().Trim();
                                this.dateTimePicker2.Value = DateTime.Parse(str5.Substring(0, this.kongge(str5)).Trim());
                                this.dateTimePicker3.Value = DateTime.Parse(str5.Substring(this.kongge(str5)).Trim());
                                this.comboBox2.Text = row2["pizhongsibang"].ToString().Trim();
                                // The same serial is copied into chazhangliushui, so both controls
                                // start equal. The chengzhong tare loop below later sets
                                // chazhangliushui from tebiewenzi instead.
                                this.liushuihaol.Text = row2["liushuihao"].ToString();
                                this.chazhangliushui.Text = this.liushuihaol.Text;
                                this.textBox10.Text = row2["danjia"].ToString();
                                if ((Form1denglu.main.bei1xiala == "1") && (row2["bei1"].ToString().Trim().Length > 0))
                                {
                                    this.comboBox7.Items.Remove(row2["bei1"].ToString());
                                    this.comboBox7.Items.Add(row2["bei1"].ToString());
                                    this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row2["bei1"].ToString());
                                }
                                else
                                {
                                    this.comboBox7.Text = row2["bei1"].ToString();
                                }
                                if ((Form1denglu.main.guigexiala == "1") && (row2["guige"].ToString().Trim().Length > 0))
                                {
                                    this.comboBox6.Items.Remove(row2["guige"].ToString());
                                    this.comboBox6.Items.Add(row2["guige"].ToString());
                                    this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row2["guige"].ToString());
                                }
                                else
                                {
                                    this.comboBox6.Text = row2["guige"].ToString();
                                }
                                if ((Form1denglu.main.bei2xiala == "1") && (row2["bei2"].ToString().Trim().Length > 0))
                                {
                                    this.comboBox8.Items.Remove(row2["bei2"].ToString());
                                    this.comboBox8.Items.Add(row2["bei2"].ToString());
                                    this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(row2["bei2"].ToString());
                                }
                                else
                                {
                                    this.comboBox8.Text = row2["bei2"].ToString();
                                }
                                if (Form1denglu.main.bei5jin.Length == 1)
                                {
                                    if ((Form1denglu.main.bei5xiala == "1") && (row2["bei5"].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox11.Items.Remove(row2["bei5"].ToString());
                                        this.comboBox11.Items.Add(row2["bei5"].ToString());
                                        this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(row2["bei5"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox11.Text = row2["bei5"].ToString();
                                    }
                                }
                                // The card number is shown only when qiyongneidao is not "0" and
                                // kahao is longer than two characters. In every other case
                                // lab_kahao keeps its previous text.
                                if ((Form1denglu.main.qiyongneidao != "0") && (row2["kahao"].ToString().Length > 2))
                                {
                                    this.lab_kahao.Text = row2["kahao"].ToString();
                                }
                                // textBox5 and comboBox3 become editable only after a chechehao
                                // row has been applied this far.
                                this.textBox5.Enabled = true;
                                this.comboBox3.Enabled = true;
                                this.textBox5.ReadOnly = false;
                                try
                                {
                                    // Photo handling applies only when qiyongneidao is "33", "44"
                                    // or "55". It has its own catch, so a failure here does not
                                    // affect the fields already filled from this row.
                                    if (((Form1denglu.main.qiyongneidao == "33") || (Form1denglu.main.qiyongneidao == "44")) || (Form1denglu.main.qiyongneidao == "55"))
                                    {
                                        string s = "";
                                        if (row2["tupian"] != DBNull.Value)
                                        {
                                            // When dizhi is longer than 15 characters it is cut to
                                            // its first 15, and label15 shows xingming, a space,
                                            // then the address.
                                            if (row2["dizhi"].ToString().Trim().Length > 15)
                                            {
                                                this.label15.Text = row2["xingming"].ToString() + " " + Convert.ToString(row2["dizhi"]).Substring(0, 15);
                                            }
                                            else
                                            {
                                                this.label15.Text = row2["xingming"].ToString() + " " + Convert.ToString(row2["dizhi"]);
                                            }
                                            this.label15.Visible = true;
                                            // tupian is cast straight to byte[] and written in
                                            // full to temp\123.bmp under Application.StartupPath.
                                            byte[] buffer = (byte[]) row2["tupian"];
                                            s = Application.StartupPath + @"\temp\123.bmp";
                                            // The previous image and the PictureBox image are
                                            // disposed before the temp file is deleted and
                                            // recreated.
                                            if (this.showPicture != null)
                                            {
                                                this.showPicture.Dispose();
                                            }
                                            if (this.pictureBox1.Image != null)
                                            {
                                                this.pictureBox1.Image.Dispose();
                                            }
                                            if (File.Exists(s))
                                            {
                                                File.Delete(s);
                                            }
                                            // The stream is flushed and closed before the same
                                            // path is reopened for reading below.
                                            FileStream stream = new FileStream(s, FileMode.Create, FileAccess.Write);
                                            stream.Write(buffer, 0, buffer.Length);
                                            stream.Flush();
                                            stream.Close();
                                        }
                                        // Image.FromStream keeps reading from the stream it is
                                        // given for as long as the image lives, so this read
                                        // stream stays open and is not closed here.
                                        this.showPicture = Image.FromStream(new FileStream(s, FileMode.Open, FileAccess.Read));
                                        this.pictureBox1.Image = this.showPicture;
                                        this.pictureBox1.Visible = true;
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
                    // The chengzhong tare lookup runs only when textBox7 is blank or not positive,
                    // so a tare taken from chechehao takes precedence. A non-numeric textBox7
                    // throws here, and the outer catch then calls qingchu.
                    if ((this.textBox7.Text.Trim().Length <= 0) || !(double.Parse(this.textBox7.Text.Trim()) > 0.0))
                    {
                        // The row index reads below depend on this exact column order. Index 3 is
                        // pizhong, 4 pizhongshijian, 5 pizhongsibang, 8 feiyong2, 11 erpdouble, 14
                        // lingkou2, 22 leixing, 24 tebiewenzi, 25 and 26 tebieshu1 and tebieshu2,
                        // 27 lingkou, and 28 tiaoma. Adding or reordering a column shifts every
                        // index after it.
                        string cmdText = "select liushuihao,pinming,danwei,pizhong,pizhongshijian,pizhongsibang,danjia,bei1,feiyong2,guige,bei2,erpdouble,zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,lingkou,tiaoma from chengzhong ";
                        // When beijingshezhi is "√", the dangriziduan text is inserted as a raw
                        // SQL condition before the plate filter. It must therefore be a valid
                        // WHERE fragment for the connected provider.
                        if (Form1denglu.main.beijingshezhi != "√")
                        {
                            cmdText = cmdText + "where chehao =@p0 and wancheng='2'";
                        }
                        else
                        {
                            cmdText = cmdText + "where " + Form1denglu.main.dangriziduan + " and chehao =@p0 and wancheng='2'";
                        }
                        try
                        {
                            // Each matching row overwrites the previous one, so with several rows
                            // the last one applied remains.
                            foreach (DataRow row3 in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText, str2.Trim()).Rows)
                            {
                                // maopibb becomes "pi" as soon as any row arrives, even if the
                                // time check below then stops the loop.
                                this.maopibb = "pi";
                                DateTime time2 = DateTime.Now;
                                DateTime time3 = Convert.ToDateTime(row3[4]);
                                TimeSpan span = time2.Subtract(time3);
                                // Whole minutes are taken by cutting the text of TotalMinutes at
                                // its first "."; for example, 95.6 minutes gives 95.
                                int num2 = int.Parse(span.TotalMinutes.ToString().Substring(0, span.TotalMinutes.ToString().IndexOf(".")));
                                // The serial is set before the time check, so liushuihaol is
                                // already filled when a break happens.
                                this.liushuihaol.Text = row3[0].ToString();
                                // A xianzhishijian of 0 turns the repeat-weighing check off.
                                // Otherwise a negative gap shows a clock warning, and a gap
                                // shorter than the limit shows a limit message; for example, a
                                // limit of 10 with 7 elapsed minutes is refused. Either case
                                // breaks out of the loop, so the rest of this row and any further
                                // rows are not applied.
                                if (Form1denglu.main.xianzhishijian != 0)
                                {
                                    if (num2 < 0)
                                    {
                                        MessageBox.Show("上次过磅时间：" + time3.ToString() + "！本次过磅时间" + time2.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                        break;
                                    }
                                    if (num2 < Form1denglu.main.xianzhishijian)
                                    {
                                        MessageBox.Show("上次过磅时间：" + time3.ToString() + "！本次过磅时间" + time2.ToString() + "！  " + Form1denglu.main.xianzhishijian + "分钟内不允许二次称重!", "［二次称重限制提示］");
                                        break;
                                    }
                                }
                                // pinming and danwei are filled from this row only when still
                                // blank, so values already taken from huayan or chechehao are
                                // kept.
                                if (this.comboBox4.Text.Trim().Length == 0)
                                {
                                    if ((Form1denglu.main.pinmingxiala == "1") && (row3[1].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox4.Items.Remove(row3[1].ToString());
                                        this.comboBox4.Items.Add(row3[1].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row3[1].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox4.Text = row3[1].ToString();
                                    }
                                }
                                if (this.comboBox5.Text.Trim().Length == 0)
                                {
                                    if ((Form1denglu.main.danweixiala == "1") && (row3[2].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox5.Items.Remove(row3[2].ToString());
                                        this.comboBox5.Items.Add(row3[2].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row3[2].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = row3[2].ToString();
                                    }
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox7.Text = row3[3].ToString();
                                }
                                else
                                {
                                    this.textBox7.Text = (Convert.ToDouble(row3[3]) / 1000.0).ToString();
                                }
                                // yuanpizhong takes this tare only when it is still zero, so a
                                // chechehao tare already parsed above is kept.
                                if (this.yuanpizhong == 0.0)
                                {
                                    this.yuanpizhong = double.Parse(this.textBox7.Text);
                                }
                                this.comboBox2.Text = row3[5].ToString();
                                this.textBox10.Text = row3[6].ToString();
                                try
                                {
                                    // The yiqian* fields capture the price, product and unit now
                                    // on screen. A blank or non-numeric price clears all three to
                                    // "" and 0, so they always describe the same state.
                                    if (this.textBox10.Text.Trim().Length > 0)
                                    {
                                        this.yiqiandanjia = double.Parse(this.textBox10.Text.Trim());
                                        this.yiqianpinming = this.comboBox4.Text.Trim();
                                        this.yiqiandanwei = this.comboBox5.Text.Trim();
                                    }
                                    else
                                    {
                                        this.yiqianpinming = "";
                                        this.yiqiandanjia = 0.0;
                                        this.yiqiandanwei = "";
                                    }
                                }
                                catch
                                {
                                    this.yiqianpinming = "";
                                    this.yiqiandanjia = 0.0;
                                    this.yiqiandanwei = "";
                                }
                                if ((Form1denglu.main.bei1xiala == "1") && (row3[7].ToString().Trim().Length > 0))
                                {
                                    this.comboBox7.Items.Remove(row3[7].ToString());
                                    this.comboBox7.Items.Add(row3[7].ToString());
                                    this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row3[7].ToString());
                                }
                                else
                                {
                                    this.comboBox7.Text = row3[7].ToString();
                                }
                                this.label22.Text = Convert.ToDouble(row3[8]).ToString();
                                if ((Form1denglu.main.guigexiala == "1") && (row3[9].ToString().Trim().Length > 0))
                                {
                                    this.comboBox6.Items.Remove(row3[9].ToString());
                                    this.comboBox6.Items.Add(row3[9].ToString());
                                    this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row3[9].ToString());
                                }
                                else
                                {
                                    this.comboBox6.Text = row3[9].ToString();
                                }
                                if ((Form1denglu.main.bei2xiala == "1") && (row3[10].ToString().Trim().Length > 0))
                                {
                                    this.comboBox8.Items.Remove(row3[10].ToString());
                                    this.comboBox8.Items.Add(row3[10].ToString());
                                    this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(row3[10].ToString());
                                }
                                else
                                {
                                    this.comboBox8.Text = row3[10].ToString();
                                }
                                // erpdouble is stored in dayincishu, and zhefangxishu and
                                // fangliang are copied as text without any unit conversion.
                                this.dayincishu = Convert.ToDouble(row3[11]);
                                this.textBox32.Text = row3[12].ToString();
                                this.textBox34.Text = row3[13].ToString();
                                if ((Form1denglu.main.bei3xiala == "1") && (row3[15].ToString().Trim().Length > 0))
                                {
                                    this.comboBox9.Items.Remove(row3[15].ToString());
                                    this.comboBox9.Items.Add(row3[15].ToString());
                                    this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(row3[15].ToString());
                                }
                                else
                                {
                                    this.comboBox9.Text = row3[15].ToString();
                                }
                                if ((Form1denglu.main.bei4xiala == "1") && (row3[0x10].ToString().Trim().Length > 0))
                                {
                                    this.comboBox10.Items.Remove(row3[0x10].ToString());
                                    this.comboBox10.Items.Add(row3[0x10].ToString());
                                    this.comboBox10.SelectedIndex = this.comboBox10.Items.IndexOf(row3[0x10].ToString());
                                }
                                else
                                {
                                    this.comboBox10.Text = row3[0x10].ToString();
                                }
                                if (Form1denglu.main.bei5jin.Length == 1)
                                {
                                    if ((Form1denglu.main.bei5xiala == "1") && (row3[0x11].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox11.Items.Remove(row3[0x11].ToString());
                                        this.comboBox11.Items.Add(row3[0x11].ToString());
                                        this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(row3[0x11].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox11.Text = row3[0x11].ToString();
                                    }
                                }
                                this.zidingliushui.Text = row3[0x12].ToString();
                                if ((Form1denglu.main.bei6xiala == "1") && (row3[0x13].ToString().Trim().Length > 0))
                                {
                                    this.comboBox13.Items.Remove(row3[0x13].ToString());
                                    this.comboBox13.Items.Add(row3[0x13].ToString());
                                    this.comboBox13.SelectedIndex = this.comboBox13.Items.IndexOf(row3[0x13].ToString());
                                }
                                else
                                {
                                    this.comboBox13.Text = row3[0x13].ToString();
                                }
                                if ((Form1denglu.main.bei7xiala == "1") && (row3[20].ToString().Trim().Length > 0))
                                {
                                    this.comboBox14.Items.Remove(row3[20].ToString());
                                    this.comboBox14.Items.Add(row3[20].ToString());
                                    this.comboBox14.SelectedIndex = this.comboBox14.Items.IndexOf(row3[20].ToString());
                                }
                                else
                                {
                                    this.comboBox14.Text = row3[20].ToString();
                                }
                                this.textBox43.Text = row3[21].ToString();
                                // checkBox4 is ticked only when leixing is exactly "√"; any other
                                // value clears it.
                                if (row3[22].ToString() == "√")
                                {
                                    this.checkBox4.Checked = true;
                                }
                                else
                                {
                                    this.checkBox4.Checked = false;
                                }
                                this.jinxiaoneil.Text = row3[0x17].ToString();
                                this.chazhangliushui.Text = row3[0x18].ToString();
                                this.tebieshu1 = Convert.ToDouble(row3[0x19]);
                                this.tebieshu2 = Convert.ToDouble(row3[0x1a]);
                                // The stored time is re-formatted with the current culture before
                                // being split at kongge's index. A parse failure here is ignored,
                                // and the pickers keep their previous values.
                                string str10 = time3.ToString();
                                try
                                {
                                    this.dateTimePicker2.Value = DateTime.Parse(str10.Substring(0, this.kongge(str10)).Trim());
                                    this.dateTimePicker3.Value = DateTime.Parse(str10.Substring(this.kongge(str10)).Trim());
                                }
                                catch
                                {
                                }
                                // Under "kg" both values are shown as stored, with lingkou
                                // re-printed as a double; for example, "3.50" shows as "3.5".
                                // Under any other unit, lingkou2 is divided by 1000 only when
                                // wulianxiao is "重量", and lingkou only when gongshikouzhong is
                                // "相加"; for example, 1500 becomes "1.5".
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox2.Text = row3[14].ToString();
                                    this.textBox5.Text = double.Parse(row3[0x1b].ToString()).ToString();
                                }
                                else
                                {
                                    if (Form1denglu.main.wulianxiao == "重量")
                                    {
                                        this.textBox2.Text = (double.Parse(row3[14].ToString()) / 1000.0).ToString();
                                    }
                                    else
                                    {
                                        this.textBox2.Text = row3[14].ToString();
                                    }
                                    if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        this.textBox5.Text = (double.Parse(row3[0x1b].ToString()) / 1000.0).ToString();
                                    }
                                    else
                                    {
                                        this.textBox5.Text = double.Parse(row3[0x1b].ToString()).ToString();
                                    }
                                }
                                // When qiyongtiaoma is "1", a stored tiaoma of "0" means no
                                // barcode was saved. In that case one is built from
                                // tiaomaqianzhui, today's date as yyMMdd, tiaomahouzhui, and the
                                // part of liushuihaol from kongge's index onward, with every " 0"
                                // removed from that part.
                                if (Form1denglu.main.qiyongtiaoma == "1")
                                {
                                    this.tiaomacode = row3["tiaoma"].ToString();
                                    if (this.tiaomacode.Trim() == "0")
                                    {
                                        this.tiaomacode = this.liushuihaol.Text.Substring(this.kongge(this.liushuihaol.Text)).Replace(" 0", "");
                                        this.tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + this.tiaomacode.Trim();
                                    }
                                }
                                // Stored pictures are requested with the serial and the tag "pi"
                                // only when maopiriqi is "11" and shipin is "1".
                                if ((Form1denglu.main.maopiriqi == "11") && (Form1denglu.main.shipin == "1"))
                                {
                                    Form1denglu.main.diaoqutupian(this.liushuihaol.Text, "pi");
                                }
                                this.textBox5.Enabled = true;
                                this.comboBox3.Enabled = true;
                                this.textBox5.ReadOnly = false;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // These weight boxes are unlocked whether or not any record was found, but
                    // only when nothing in this try block has thrown first.
                    this.comboBox5.Enabled = true;
                    this.comboBox4.Enabled = true;
                    this.textBox6.Enabled = true;
                    this.textBox7.Enabled = true;
                    this.textBox8.Enabled = true;
                    this.textBox9.Enabled = true;
                    this.textBox6.ReadOnly = false;
                    this.textBox7.ReadOnly = false;
                    this.textBox8.ReadOnly = false;
                    this.textBox9.ReadOnly = false;
                    this.textBox32.Enabled = true;
                    this.textBox34.Enabled = true;
                }
                catch
                {
                    // Any exception that escapes the inner catches calls qingchu. The gross lookup
                    // below still runs afterwards, because it has its own try block.
                    this.qingchu();
                }
                try
                {
                    // The columns follow the same index layout as the tare query, except that
                    // indexes 3, 4, 5 and 8 are maozhong, maozhongshijian, maozhongsibang and
                    // feiyong.
                    string str6 = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,danjia,bei1,feiyong,guige,bei2,erpdouble,zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,lingkou,tiaoma from chengzhong ";
                    if (Form1denglu.main.beijingshezhi != "√")
                    {
                        str6 = str6 + " where chehao = @p0 and wancheng='0' ";
                    }
                    else
                    {
                        str6 = str6 + " where " + Form1denglu.main.dangriziduan + " and chehao = @p0 and wancheng='0' ";
                    }
                    // This lookup runs whatever the tare lookup found. When both kinds of row
                    // exist, the gross values overwrite the shared controls and maopibb ends as
                    // "mao".
                    DataTable table2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str6, str2.Trim());
                    foreach (DataRow row4 in table2.Rows)
                    {
                        // maopibb is set before the time check, as in the tare loop, so a refused
                        // row still marks the session as "mao".
                        this.maopibb = "mao";
                        DateTime time5 = DateTime.Now;
                        DateTime time6 = Convert.ToDateTime(row4[4]);
                        TimeSpan span2 = time5.Subtract(time6);
                        // Elapsed minutes are cut at the decimal point, as in the tare loop; for
                        // example, 3.9 minutes counts as 3.
                        int num3 = int.Parse(span2.TotalMinutes.ToString().Substring(0, span2.TotalMinutes.ToString().IndexOf(".")));
                        if (Form1denglu.main.xianzhishijian != 0)
                        {
                            if (num3 < 0)
                            {
                                MessageBox.Show("上次过磅时间：" + time6.ToString() + "！本次过磅时间" + time5.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                // The loop breaks before liushuihaol is set, unlike the tare loop,
                                // so a refused gross row leaves the serial from any earlier step.
                                break;
                            }
                            if (num3 < Form1denglu.main.xianzhishijian)
                            {
                                MessageBox.Show("上次过磅时间：" + time6.ToString() + "！本次过磅时间" + time5.ToString() + "！  " + Form1denglu.main.xianzhishijian + "分钟内不允许二次称重!", "［二次称重限制提示］");
                                break;
                            }
                        }
                        this.liushuihaol.Text = row4[0].ToString();
                        // Unlike the tare loop, product and unit are overwritten here even when
                        // already filled.
                        if ((Form1denglu.main.pinmingxiala == "1") && (row4[1].ToString().Trim().Length > 0))
                        {
                            this.comboBox4.Items.Remove(row4[1].ToString());
                            this.comboBox4.Items.Add(row4[1].ToString());
                            this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row4[1].ToString());
                        }
                        else
                        {
                            this.comboBox4.Text = row4[1].ToString();
                        }
                        if ((Form1denglu.main.danweixiala == "1") && (row4[2].ToString().Trim().Length > 0))
                        {
                            this.comboBox5.Items.Remove(row4[2].ToString());
                            this.comboBox5.Items.Add(row4[2].ToString());
                            this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row4[2].ToString());
                        }
                        else
                        {
                            this.comboBox5.Text = row4[2].ToString();
                        }
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.textBox6.Text = row4[3].ToString();
                        }
                        else
                        {
                            this.textBox6.Text = (Convert.ToDouble(row4[3]) / 1000.0).ToString();
                        }
                        // yuanmaozhong is parsed from textBox6 in the display unit and is
                        // overwritten by each row, with no zero guard.
                        this.yuanmaozhong = double.Parse(this.textBox6.Text);
                        this.comboBox1.Text = row4[5].ToString();
                        string str7 = time6.ToString();
                        // The gross time is split at kongge's index into dateTimePicker1 and
                        // dateTimePicker5. A parse failure here has no local catch and ends the
                        // loop through the outer catch, which calls qingchu.
                        this.dateTimePicker1.Value = DateTime.Parse(str7.Substring(0, this.kongge(str7)).Trim());
                        this.dateTimePicker5.Value = DateTime.Parse(str7.Substring(this.kongge(str7)).Trim());
                        // As in the tare loop, the yiqian* snapshot taken below follows the danjia
                        // just written.
                        this.textBox10.Text = row4[6].ToString();
                        try
                        {
                            if (this.textBox10.Text.Trim().Length > 0)
                            {
                                this.yiqiandanjia = double.Parse(this.textBox10.Text.Trim());
                                this.yiqianpinming = this.comboBox4.Text.Trim();
                                this.yiqiandanwei = this.comboBox5.Text.Trim();
                            }
                            else
                            {
                                this.yiqianpinming = "";
                                this.yiqiandanjia = 0.0;
                                this.yiqiandanwei = "";
                            }
                        }
                        catch
                        {
                            this.yiqianpinming = "";
                            this.yiqiandanjia = 0.0;
                            this.yiqiandanwei = "";
                        }
                        if ((Form1denglu.main.bei1xiala == "1") && (row4[7].ToString().Trim().Length > 0))
                        {
                            this.comboBox7.Items.Remove(row4[7].ToString());
                            this.comboBox7.Items.Add(row4[7].ToString());
                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row4[7].ToString());
                        }
                        else
                        {
                            this.comboBox7.Text = row4[7].ToString();
                        }
                        // feiyong goes to label21, while the tare loop writes feiyong2 to label22,
                        // so both labels can be filled when both kinds of row exist.
                        this.label21.Text = Convert.ToDouble(row4[8]).ToString();
                        if ((Form1denglu.main.guigexiala == "1") && (row4[9].ToString().Trim().Length > 0))
                        {
                            this.comboBox6.Items.Remove(row4[9].ToString());
                            this.comboBox6.Items.Add(row4[9].ToString());
                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row4[9].ToString());
                        }
                        else
                        {
                            this.comboBox6.Text = row4[9].ToString();
                        }
                        if ((Form1denglu.main.bei2xiala == "1") && (row4[10].ToString().Trim().Length > 0))
                        {
                            this.comboBox8.Items.Remove(row4[10].ToString());
                            this.comboBox8.Items.Add(row4[10].ToString());
                            this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(row4[10].ToString());
                        }
                        else
                        {
                            this.comboBox8.Text = row4[10].ToString();
                        }
                        this.dayincishu = Convert.ToDouble(row4[11]);
                        this.textBox32.Text = row4[12].ToString();
                        this.textBox34.Text = row4[13].ToString();
                        if ((Form1denglu.main.bei3xiala == "1") && (row4[15].ToString().Trim().Length > 0))
                        {
                            this.comboBox9.Items.Remove(row4[15].ToString());
                            this.comboBox9.Items.Add(row4[15].ToString());
                            this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(row4[15].ToString());
                        }
                        else
                        {
                            this.comboBox9.Text = row4[15].ToString();
                        }
                        if ((Form1denglu.main.bei4xiala == "1") && (row4[0x10].ToString().Trim().Length > 0))
                        {
                            this.comboBox10.Items.Remove(row4[0x10].ToString());
                            this.comboBox10.Items.Add(row4[0x10].ToString());
                            this.comboBox10.SelectedIndex = this.comboBox10.Items.IndexOf(row4[0x10].ToString());
                        }
                        else
                        {
                            this.comboBox10.Text = row4[0x10].ToString();
                        }
                        if (Form1denglu.main.bei5jin.Length == 1)
                        {
                            if ((Form1denglu.main.bei5xiala == "1") && (row4[0x11].ToString().Trim().Length > 0))
                            {
                                this.comboBox11.Items.Remove(row4[0x11].ToString());
                                this.comboBox11.Items.Add(row4[0x11].ToString());
                                this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(row4[0x11].ToString());
                            }
                            else
                            {
                                this.comboBox11.Text = row4[0x11].ToString();
                            }
                        }
                        this.zidingliushui.Text = row4[0x12].ToString();
                        if ((Form1denglu.main.bei6xiala == "1") && (row4[0x13].ToString().Trim().Length > 0))
                        {
                            this.comboBox13.Items.Remove(row4[0x13].ToString());
                            this.comboBox13.Items.Add(row4[0x13].ToString());
                            this.comboBox13.SelectedIndex = this.comboBox13.Items.IndexOf(row4[0x13].ToString());
                        }
                        else
                        {
                            this.comboBox13.Text = row4[0x13].ToString();
                        }
                        if ((Form1denglu.main.bei7xiala == "1") && (row4[20].ToString().Trim().Length > 0))
                        {
                            this.comboBox14.Items.Remove(row4[20].ToString());
                            this.comboBox14.Items.Add(row4[20].ToString());
                            this.comboBox14.SelectedIndex = this.comboBox14.Items.IndexOf(row4[20].ToString());
                        }
                        else
                        {
                            this.comboBox14.Text = row4[20].ToString();
                        }
                        this.textBox43.Text = row4[0x15].ToString();
                        if (row4[0x16].ToString() == "√")
                        {
                            this.checkBox4.Checked = true;
                        }
                        else
                        {
                            this.checkBox4.Checked = false;
                        }
                        this.jinxiaoneil.Text = row4[0x17].ToString();
                        this.chazhangliushui.Text = row4[0x18].ToString();
                        this.tebieshu1 = Convert.ToDouble(row4[0x19]);
                        this.tebieshu2 = Convert.ToDouble(row4[0x1a]);
                        // This barcode is built by the same rule as in the tare loop and
                        // overwrites any barcode that loop produced.
                        if (Form1denglu.main.qiyongtiaoma == "1")
                        {
                            this.tiaomacode = row4["tiaoma"].ToString();
                            if (this.tiaomacode.Trim() == "0")
                            {
                                this.tiaomacode = this.liushuihaol.Text.Substring(this.kongge(this.liushuihaol.Text)).Replace(" 0", "");
                                this.tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + this.tiaomacode.Trim();
                            }
                        }
                        // Unit handling matches the tare loop: the value is raw under "kg";
                        // otherwise lingkou2 is divided only under "重量" and lingkou only under
                        // "相加".
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.textBox2.Text = row4[14].ToString();
                            this.textBox5.Text = double.Parse(row4[0x1b].ToString()).ToString();
                        }
                        else
                        {
                            if (Form1denglu.main.wulianxiao == "重量")
                            {
                                this.textBox2.Text = (double.Parse(row4[14].ToString()) / 1000.0).ToString();
                            }
                            else
                            {
                                this.textBox2.Text = row4[14].ToString();
                            }
                            if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                this.textBox5.Text = (double.Parse(row4[0x1b].ToString()) / 1000.0).ToString();
                            }
                            else
                            {
                                this.textBox5.Text = double.Parse(row4[0x1b].ToString()).ToString();
                            }
                        }
                        this.textBox32.Enabled = true;
                        this.textBox34.Enabled = true;
                        this.textBox5.Enabled = true;
                        this.comboBox3.Enabled = true;
                        this.textBox5.ReadOnly = false;
                        // Stored pictures are requested with the tag "mao" under the same two
                        // flags as the tare loop.
                        if ((Form1denglu.main.maopiriqi == "11") && (Form1denglu.main.shipin == "1"))
                        {
                            Form1denglu.main.diaoqutupian(this.liushuihaol.Text, "mao");
                        }
                    }
                }
                catch
                {
                    this.qingchu();
                }
                // With no serial found by any lookup, maopibb is set to "wu". This replaces any
                // earlier "yuzhi" set from chechehao data that had no serial.
                if (this.liushuihaol.Text.Trim().Length == 0)
                {
                    this.maopibb = "wu";
                }
                // The price check receives the text now in textBox10 and the literal
                // "shangcidanjia". It runs after every lookup so that it sees the final price;
                // chexingjiance then runs with all lookups applied.
                jiancekehudanjia(this.textBox10.Text, "shangcidanjia");
                this.chexingjiance();
            }
            else
            {
                // A too-short number clears the form, returns focus to textBox3 and moves the
                // caret one position.
                this.qingchu();
                this.textBox3.Focus();
                this.textBox3.SelectionStart = this.textBox3.SelectionStart + 1;
            }
            // This block runs after either branch, including when the number was too short. It is
            // wrapped in a catch that swallows any exception.
            try
            {
                if (Form1denglu.main.zidongjiyi == "1")
                {
                    // The newest finished record is used only when zidongjiyi is "1" and no serial
                    // was found by the earlier lookups.
                    if (this.liushuihaol.Text.Trim().Length == 0)
                    {
                        try
                        {
                            // top 1 with order by riqi desc picks the newest row with wancheng '1'
                            // and a positive jingzhong. Its columns 0 to 22 follow the same index
                            // layout as the gross query.
                            string str8 = "select top 1 liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,danjia,bei1,feiyong,guige,bei2,erpdouble,zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing from chengzhong ";
                            string str9 = str8 + "where chehao = @p0 and wancheng='1' and jingzhong > 0 order by riqi desc";
                            DataTable table3 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str9, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim());
                            foreach (DataRow row5 in table3.Rows)
                            {
                                // maopibb stays "wu" because copying these fields does not start a
                                // new weighing.
                                this.maopibb = "wu";
                                // Each field below is copied only when its own flag is "11".
                                // pinmingxiao gates comboBox4, danweixiao comboBox5, danweinei
                                // comboBox7, pinmingnei comboBox6, yuanfanei comboBox8, yuanfaxiao
                                // comboBox9, fangxinei comboBox10, danjianei together with a
                                // one-character bei5jin gates comboBox11, kou2nei comboBox13, and
                                // kou1nei comboBox14.
                                if (Form1denglu.main.pinmingxiao == "11")
                                {
                                    if ((Form1denglu.main.pinmingxiala == "1") && (row5[1].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox4.Items.Remove(row5[1].ToString());
                                        this.comboBox4.Items.Add(row5[1].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row5[1].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox4.Text = row5[1].ToString();
                                    }
                                }
                                if (Form1denglu.main.danweixiao == "11")
                                {
                                    if ((Form1denglu.main.danweixiala == "1") && (row5[2].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox5.Items.Remove(row5[2].ToString());
                                        this.comboBox5.Items.Add(row5[2].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row5[2].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = row5[2].ToString();
                                    }
                                }
                                // The snapshot reads textBox10 as it already is. This query
                                // selects danjia but never copies it, so the price comes from
                                // earlier steps or stays blank.
                                try
                                {
                                    if (this.textBox10.Text.Trim().Length > 0)
                                    {
                                        this.yiqiandanjia = double.Parse(this.textBox10.Text.Trim());
                                        this.yiqianpinming = this.comboBox4.Text.Trim();
                                        this.yiqiandanwei = this.comboBox5.Text.Trim();
                                    }
                                    else
                                    {
                                        this.yiqianpinming = "";
                                        this.yiqiandanjia = 0.0;
                                        this.yiqiandanwei = "";
                                    }
                                }
                                catch
                                {
                                    this.yiqianpinming = "";
                                    this.yiqiandanjia = 0.0;
                                    this.yiqiandanwei = "";
                                }
                                if (Form1denglu.main.danweinei == "11")
                                {
                                    if ((Form1denglu.main.bei1xiala == "1") && (row5[7].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox7.Items.Remove(row5[7].ToString());
                                        this.comboBox7.Items.Add(row5[7].ToString());
                                        this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row5[7].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox7.Text = row5[7].ToString();
                                    }
                                }
                                if (Form1denglu.main.pinmingnei == "11")
                                {
                                    if ((Form1denglu.main.guigexiala == "1") && (row5[9].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox6.Items.Remove(row5[9].ToString());
                                        this.comboBox6.Items.Add(row5[9].ToString());
                                        this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row5[9].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox6.Text = row5[9].ToString();
                                    }
                                }
                                if (Form1denglu.main.yuanfanei == "11")
                                {
                                    if ((Form1denglu.main.bei2xiala == "1") && (row5[10].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox8.Items.Remove(row5[10].ToString());
                                        this.comboBox8.Items.Add(row5[10].ToString());
                                        this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(row5[10].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox8.Text = row5[10].ToString();
                                    }
                                }
                                if (Form1denglu.main.yuanfaxiao == "11")
                                {
                                    if ((Form1denglu.main.bei3xiala == "1") && (row5[15].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox9.Items.Remove(row5[15].ToString());
                                        this.comboBox9.Items.Add(row5[15].ToString());
                                        this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(row5[15].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox9.Text = row5[15].ToString();
                                    }
                                }
                                if (Form1denglu.main.fangxinei == "11")
                                {
                                    if ((Form1denglu.main.bei4xiala == "1") && (row5[0x10].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox10.Items.Remove(row5[0x10].ToString());
                                        this.comboBox10.Items.Add(row5[0x10].ToString());
                                        this.comboBox10.SelectedIndex = this.comboBox10.Items.IndexOf(row5[0x10].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox10.Text = row5[0x10].ToString();
                                    }
                                }
                                if ((Form1denglu.main.danjianei == "11") && (Form1denglu.main.bei5jin.Length == 1))
                                {
                                    if ((Form1denglu.main.bei5xiala == "1") && (row5[0x11].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox11.Items.Remove(row5[0x11].ToString());
                                        this.comboBox11.Items.Add(row5[0x11].ToString());
                                        this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(row5[0x11].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox11.Text = row5[0x11].ToString();
                                    }
                                }
                                if (Form1denglu.main.kou2nei == "11")
                                {
                                    if ((Form1denglu.main.bei6xiala == "1") && (row5[0x13].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox13.Items.Remove(row5[0x13].ToString());
                                        this.comboBox13.Items.Add(row5[0x13].ToString());
                                        this.comboBox13.SelectedIndex = this.comboBox13.Items.IndexOf(row5[0x13].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox13.Text = row5[0x13].ToString();
                                    }
                                }
                                if (Form1denglu.main.kou1nei == "11")
                                {
                                    if ((Form1denglu.main.bei7xiala == "1") && (row5[20].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox14.Items.Remove(row5[20].ToString());
                                        this.comboBox14.Items.Add(row5[20].ToString());
                                        this.comboBox14.SelectedIndex = this.comboBox14.Items.IndexOf(row5[20].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox14.Text = row5[20].ToString();
                                    }
                                }
                                // shougongxiala is cleared for each copied row and cleared again
                                // after the loop, so it ends false even when no row matched.
                                this.shougongxiala = false;
                                this.textBox32.Enabled = true;
                                this.textBox34.Enabled = true;
                                this.textBox5.Enabled = true;
                                this.comboBox3.Enabled = true;
                                this.textBox5.ReadOnly = false;
                            }
                        }
                        catch
                        {
                            // A failure while copying calls qingchu. The serial test and the
                            // follow-up calls below still run afterwards.
                            this.qingchu();
                        }
                        if (this.liushuihaol.Text.Trim().Length == 0)
                        {
                            this.maopibb = "wu";
                        }
                        this.shougongxiala = false;
                        // On the long-number branch the price check and chexingjiance have already
                        // run once, so in that case they run a second time here.
                        jiancekehudanjia(this.textBox10.Text, "shangcidanjia");
                        this.chexingjiance();
                    }
                }
            }
            catch
            {
            }
            // A two-character bei5jin fills comboBox11 only from chechehao. This runs after both
            // branches and overrides whatever earlier steps left in comboBox11.
            if (Form1denglu.main.bei5jin.Length == 2)
            {
                string str12 = "select bei5 from chechehao where chehao =@p0";
                try
                {
                    // This lookup trims each part of the plate separately. Every matching row is
                    // applied, so the last one's bei5 remains.
                    foreach (DataRow row6 in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str12, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Rows)
                    {
                        if ((Form1denglu.main.bei5xiala == "1") && (row6["bei5"].ToString().Trim().Length > 0))
                        {
                            this.comboBox11.Items.Remove(row6["bei5"].ToString());
                            this.comboBox11.Items.Add(row6["bei5"].ToString());
                            this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(row6["bei5"].ToString());
                        }
                        else
                        {
                            this.comboBox11.Text = row6["bei5"].ToString();
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
