/*
 * Handles a reweigh that reuses the newest stored chengzhong record for the current plate, plus
 * keyboard and mouse handling for several numeric boxes on the weighing form. button24_Click reads
 * that record into the form and checks the required fields. It then inserts a new chengzhong row
 * built by string concatenation, copies capture images and resets the form. The other handlers
 * filter keys to digits, '.' and backspace, clear a "0" placeholder on click, move focus to
 * button4 or button5 on Enter, and blank text that does not parse as a float. They also recompute
 * dependent boxes, or look up a plate from a seven-character serial. All of them share the form's
 * controls, the Form1denglu.main settings object and form fields such as pzyichang, AbnormalInfo
 * and tihuanguo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.IO;
using System.Data.Odbc;
using Microsoft.Win32;
using System.Net.Mail;
using System.Media;


namespace JALBELIO
{
    #region 复磅
    //ZL.00.01.06复磅代码
    public partial class Ellanor123 : ImeForm
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a single-quoted SQL literal, for
        /// example O'Neil becomes O''Neil. A null value becomes an empty string instead of
        /// throwing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 
        //历史皮重
        private void button24_Click(object sender, EventArgs e)
        {
            string sql;
            // Stays "0" unless the query below returns a row. It is the only switch between saving
            // and the "no record" message at the end.
            string panduanbiaoji = "0";

            // The plate is the trimmed chehaoBox text joined directly to the trimmed textBox3
            // text, and rows whose guige is '运输费' are excluded. With "top 1" and the later "order
            // by riqi desc", only the newest matching row is read.
            sql = "select top 1 maozhong,maozhongshijian,maozhongsibang from chengzhong where chehao='" + EscapeSql(chehaoBox.Text.Trim() + "" + textBox3.Text.Trim()) + "' and guige <> '运输费' ";

            // The date filter depends on the connection string. For a Jet OLEDB connection, riqi
            // must contain today's yy-MM-dd text. For any other connection, riqi must fall between
            // 00:00:00 thirty days ago and 23:59:59 today.
            if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                sql = sql + " and riqi like '%" + DateTime.Now.ToString("yy-MM-dd") + "%' ";
            }
            else
            {
                sql = sql + " and riqi between '" + DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd") + " 00:00:00' and '" + DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59'";
            }

            // Must be appended after both where clauses, because the date filter is added to the
            // end of the statement.
            sql = sql + "  order by riqi desc";

            double jsor = 0;

            try
            {
                DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                // At most one row arrives because of "top 1", so the labels end up holding that
                // row's values.
                foreach (DataRow da in dt1.Rows)
                {
                    panduanbiaoji = "1";
                    // Converts the stored value for display. In kg mode it is shown unchanged,
                    // otherwise it is divided by 1000, so a stored 15000 appears in label21 as 15.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        jsor = Convert.ToDouble(da[0].ToString());
                    }
                    else
                    {
                        jsor = Convert.ToDouble(da[0].ToString()) / 1000;
                    }
                    maozhongshijianl.Text = da[1].ToString();
                    maozhongsibangl.Text = da[2].ToString();
                    label21.Text = jsor.ToString();
                }

                // Everything that follows runs only when a stored row was found.
                if (panduanbiaoji == "1")
                {
                    cishusiji = 0;
                    rutongqueding();
                    button5.BackColor = Color.Transparent;
                    button5.Enabled = false;
                    textBox4.Text = "0";
                    this.Text = "皮重";

                    // The required-field checks run only when label23 has text. Each check applies
                    // only when its field is enabled (where a qiyong flag exists) and its bixu
                    // flag is "1". The first empty required box shows a prompt and returns before
                    // any insert, but button5 has already been disabled and the caption changed by
                    // then.
                    if (label23.Text.Length > 0 && comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu.Equals("1"))
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.pinmingname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (label23.Text.Length > 0 && comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.danweiname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.guigename + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei4 == "1" && comboBox8.Text.Trim().Length == 0 && Form1denglu.main.bei4bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {

                        chanshengliushuihao();
                        button5.BackColor = Color.Transparent;
                        button5.Enabled = false;
                        textBox4.Text = "0";
                        this.Text = "皮重";
                        string che;
                        che = chehaoBox.Text.Trim() + "" + textBox3.Text.Trim();
                        // These two values are written into the last two columns, pizhongyichang
                        // and yichangxinxi, when the insert is closed below.
                        pzyichang = "1";
                        AbnormalInfo = "复磅历史皮重";

                        string kahaos = "";
                        // An empty card label is stored as "_" so the kahao column never receives
                        // an empty string from this path.
                        if (CardNumberLabel.Text.Trim().Length == 0)
                        {
                            kahaos = "_";
                        }
                        else
                        {
                            kahaos = CardNumberLabel.Text.Trim();
                        }


                        // The column list is matched by position against the three value segments
                        // appended below. Adding or reordering a column means changing the
                        // matching value segment in the same place.
                        sql = "INSERT INTO chengzhong(bianhao,bei4,bei5,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";


                        chanshengliushuihao();
                        string cy;
                        cy = "9";

                        // The first segment fills bianhao through jiesuan, and jiesuan is always
                        // '_'. The next segment starts at yuanfa.
                        sql = sql + "values('" + EscapeSql(textBox47.Text.Trim()) + "','" + EscapeSql(comboBox8.Text.Trim()) + "','" + EscapeSql(comboBox9.Text.Trim()) + "','" + EscapeSql(kahaos) + "','" + tiaomacode + "','0','0','" + Form1denglu.main.shijianqidian + "','" + tebieshu1 + "','" + tebieshu2 + "','" + EscapeSql(chazhangliushui.Text.Trim()) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + prepaidSerial + "','" + EscapeSql(jinxiaoneil.Text.Trim()) + "','" + EscapeSql(comboBox10.Text) + "','" + EscapeSql(comboBox7.Text) + "','_',";

                        // Both branches fill yuanfa through gongsi in the same order.
                        // maozhongshijian gets the current time, pizhongshijian gets the
                        // pizhongshijianl text, and riqi gets the current time plus two seconds.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // maozhong comes from textBox8, pizhong from textBox1 and jingzhong
                            // from label23. If any of them is empty or not a number, double.Parse
                            // throws. The outer catch then shows the error and nothing is saved.
                            sql = sql + "'0','0','0','" + EscapeSql(serialNumberLabel.Text.Trim()) + "','" + EscapeSql(che.Trim()) + "','" + EscapeSql(comboBox2.Text.Trim()) + "','" + EscapeSql(comboBox3.Text.Trim()) + "','" + double.Parse(textBox8.Text) + "','" + double.Parse(textBox1.Text) + "','" + double.Parse(label23.Text) + "','" + EscapeSql(maozhongsibangl.Text) + "','" + EscapeSql(pizhongsibangl.Text) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSql(pizhongshijianl.Text.Trim()) + "','" + DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','" + Daxie.daxie(Convert.ToDouble(label23.Text)) + "','" + EscapeSql(textBox11.Text.Trim()) + "','" + EscapeSql(textBox12.Text.Trim()) + "','0','0','" + EscapeSql(comboBox1.Text.Trim()) + "','0','" + double.Parse(label23.Text) + "','" + cy + "','0','" + EscapeSql(comboBox5.Text) + "','0','" + EscapeSql(comboBox6.Text) + "','" + EscapeSql(comboBox4.Text.Trim()) + "','零','" + EscapeSql(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        else
                        {
                            // In non-kg mode the three entered weights are multiplied by 1000
                            // before storing, so an entry of 15.5 is saved as 15500. This is the
                            // reverse of the division applied when reading the record above.
                            sql = sql + "'0','0','0','" + EscapeSql(serialNumberLabel.Text.Trim()) + "','" + EscapeSql(che.Trim()) + "','" + EscapeSql(comboBox2.Text.Trim()) + "','" + EscapeSql(comboBox3.Text.Trim()) + "','" + double.Parse(textBox8.Text) * 1000 + "','" + double.Parse(textBox1.Text) * 1000 + "','" + double.Parse(label23.Text) * 1000 + "','" + EscapeSql(maozhongsibangl.Text) + "','" + EscapeSql(pizhongsibangl.Text) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSql(pizhongshijianl.Text.Trim()) + "','" + DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','" + Daxie.daxie(Convert.ToDouble(label23.Text)) + "','" + EscapeSql(textBox11.Text.Trim()) + "','" + EscapeSql(textBox12.Text.Trim()) + "','0','0','" + EscapeSql(comboBox1.Text.Trim()) + "','0','" + double.Parse(label23.Text) * 1000 + "','" + cy + "','0','" + EscapeSql(comboBox5.Text) + "','0','" + EscapeSql(comboBox6.Text) + "','" + EscapeSql(comboBox4.Text.Trim()) + "','零','" + EscapeSql(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }

                        // Closes the values list with feiyong '0', the zidingliushui text, the
                        // diqu, quhao and gongsi settings, and the two values set above.
                        sql = sql + ",'0','" + EscapeSql(zidingliushui.Text) + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + AbnormalInfo + "')";

                        // The insert runs before buchongpaishe and the image copies. If it throws,
                        // the outer catch shows the message and none of the later steps run.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

                        buchongpaishe();


                        // When shipin is "1", images move from the linshi folder to the zhuapai
                        // folder. Both folders are named by the start of the serial label, up to
                        // the length that kongge returns. A failure anywhere in this block is
                        // swallowed, so the save still counts as successful.
                        if (Form1denglu.main.shipin == "1")
                        {
                            try
                            {
                                string fenbec1 = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                string fenbec = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                try
                                {
                                    // Each copy has its own try block, so a missing pi1 file does
                                    // not stop pi2 from being copied. Passing true overwrites an
                                    // existing target.
                                    System.IO.File.Copy(fenbec1 + "\\" + serialNumberLabel.Text + "pi1.JPG", fenbec + "\\" + serialNumberLabel.Text + "pi1.JPG", true);
                                }
                                catch
                                { }
                                try
                                {
                                    System.IO.File.Copy(fenbec1 + "\\" + serialNumberLabel.Text + "pi2.JPG", fenbec + "\\" + serialNumberLabel.Text + "pi2.JPG", true);
                                }
                                catch
                                { }
                                // The pi3 and pi4 images are copied only when lushu parses to a
                                // number above 2. A lushu that does not parse ends the whole image
                                // block through the surrounding catch.
                                if (int.Parse(Form1denglu.main.lushu) > 2)
                                {
                                    try
                                    {
                                        System.IO.File.Copy(fenbec1 + "\\" + serialNumberLabel.Text + "pi3.JPG", fenbec + "\\" + serialNumberLabel.Text + "pi3.JPG", true);
                                    }
                                    catch
                                    { }
                                    try
                                    {
                                        System.IO.File.Copy(fenbec1 + "\\" + serialNumberLabel.Text + "pi4.JPG", fenbec + "\\" + serialNumberLabel.Text + "pi4.JPG", true);
                                    }
                                    catch
                                    { }
                                }


                                // The images are also handed to imgToDB, with the "pi" and
                                // "insert" arguments, only when maopiriqi is "11" and bei6jin is
                                // not "11".
                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                {
                                    Form1denglu.main.imgToDB(serialNumberLabel.Text, fenbec, "pi", "insert");
                                }

                            }
                            catch (Exception eo)
                            { }
                        }
                        // These steps run only after a successful insert: the LED prompt, the
                        // sound, the message, and then the reset of textBox3, button24 and the
                        // rest of the form through qingchu.
                        xianglingLED("请下磅 ");
                        Form1denglu.main.PlaySound(System.Windows.Forms.Application.StartupPath + "\\lingyin\\请下磅.wav");
                        MessageBox.Show("历史皮重 保存成功!");

                        textBox3.Text = "";
                        button24.Visible = false;
                        qingchu();

                    }
                }
                else
                {

                    // Reached when the date-filtered query returned no row. Nothing is inserted.
                    MessageBox.Show("不存在当日预收款!无法存皮!");
                }
            }
            catch (Exception er)
            {
                // Catches errors from the query, the insert and the number parsing, and shows them
                // as an error box.
                MessageBox.Show(er.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears a "0" placeholder only while button5 or button4 is enabled, so the operator can
        /// type a value without deleting it first. The IME mode is set on every click, whatever the
        /// text.
        /// </summary>
        private void textBox43_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox43.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox43.Text = "";
                    }
                }
                textBox43.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }

        #endregion
        #region
        /// <summary>
        /// Key filter: space is swallowed at once, and digits, '.' and backspace (8) pass while
        /// everything else is blocked. '.' is not limited to one occurrence here.
        /// </summary>
        private void textBox46_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ') { e.Handled = true; return; }
                e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9'));
                if ((e.KeyChar == '.'))
                {
                    e.Handled = false;
                }
                if ((e.KeyChar == 8)) //退格
                {
                    e.Handled = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Enter moves focus to button4 when it is enabled, otherwise to button5. Other keys are
        /// ignored.
        /// </summary>
        private void textBox46_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            if (button4.Enabled)
            {
                button4.Focus();
            }
            else
            {
                button5.Focus();
            }
        }

        #endregion
        /// <summary>
        /// Same placeholder rule as textBox43, without changing the IME mode.
        /// </summary>
        private void textBox46_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox46.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox46.Text = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs only when erliannei is "11". With a positive textBox39, textBox46 becomes the sum
        /// formatted to two decimals, so 120 and 35.5 give "155.50". Otherwise textBox46 copies
        /// textBox9. A parse failure is swallowed and leaves textBox46 unchanged.
        /// </summary>
        private void CalculateTotal()
        {
            try
            {
                if (Form1denglu.main.erliannei == "11")
                {
                    if (textBox39.Text.Trim().Length > 0 && (double.Parse(textBox39.Text) > 0))
                    {
                        double heji = double.Parse(textBox9.Text) + double.Parse(textBox39.Text);
                        textBox46.Text = heji.ToString("f2");
                    }
                    else
                    {
                        textBox46.Text = textBox9.Text;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Text that does not parse as a float is blanked. An already empty box fails the parse
        /// too, but setting "" again raises no further TextChanged. fangshu runs before
        /// CalculateTotal, so the total is taken after fangshu has finished.
        /// </summary>
        private void textBox39_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = (TextBox)sender;
                float num;
                if (!float.TryParse(textBox.Text, out num) || (textBox.Text.Trim().Length > 1 && (this.Text[0] == '.')))
                {
                    textBox.Text = "";
                }
                fangshu();

                CalculateTotal();
            }
            catch { }
        }
        /// <summary>
        /// After the same validation and fangshu, a second block reacts to the value. Because
        /// textBox39 is set to "0" in both branches, its TextChanged handler, and so
        /// CalculateTotal, may run from here.
        /// </summary>
        private void textBox37_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = (TextBox)sender;
                float num;
                if (!float.TryParse(textBox.Text, out num) || (textBox.Text.Trim().Length > 1 && (this.Text[0] == '.')))
                {
                    textBox.Text = "";
                }

                fangshu();
            }
            catch { }
            try
            {
                if (textBox37.Text.Trim().Length > 0)
                {
                    // A zero entry resets textBox39 only when yunfeinei is "0". sunhao runs for
                    // any non-empty value.
                    if (Form1denglu.main.yunfeinei == "0" && Convert.ToDouble(textBox37.Text.Trim()) == 0)
                    {
                        textBox39.Text = "0";
                    }
                    sunhao();
                }
                else
                {
                    // When the box is emptied, textBox39 is reset only if it differs from
                    // originalFreight. The caption switches to the maozhong or pizhong name only
                    // when qiyongdanjia and qiyongkouyunfei are both "0".
                    if (originalFreight != textBox39.Text)
                    {
                        textBox39.Text = "0";
                        if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongkouyunfei == "0")
                        {
                            if (maopi == "mz")
                            {
                                this.Text = Form1denglu.main.maozhongname;
                            }
                            else
                            {
                                this.Text = Form1denglu.main.pizhongname;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Looks up a plate only when the serial box holds exactly seven characters and Enter is
        /// pressed. The like '%...%' match limited to wancheng='2' may return several rows, and
        /// each one overwrites the plate boxes, so the last row wins.
        /// </summary>
        private void textBox49_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox49.Text.Trim().Length == 7)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    string sql = "select chehao from chengzhong where liushuihao like '%" + EscapeSql(textBox49.Text.Trim()) + "%' and wancheng='2' ";
                    try
                    {
                        DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                        foreach (DataRow da in dt1.Rows)
                        {
                            string che = da["chehao"].ToString();
                            // When qiyongshengfenzimu is "1", the first character of the plate
                            // goes into chehaoBox and the rest into textBox3. A new first
                            // character is stored as dangqianshengfen, and tianpizh is called with
                            // pibaocun set to true only for that call. An empty plate makes
                            // Substring throw, which the catch swallows silently.
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                chehaoBox.Text = che.Substring(0, 1);
                                if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                                {
                                    Form1denglu.main.dangqianshengfen = chehaoBox.Text;
                                    Form1denglu.main.pibaocun = true;
                                    Form1denglu.main.tianpizh(chehaoBox.Text);
                                    Form1denglu.main.pibaocun = false;
                                }
                                textBox3.Text = che.Substring(1);
                            }
                            else
                            {
                                textBox3.Text = che;
                            }

                            shuruchehao();


                            if (button4.Enabled)
                            {
                                button4.Focus();
                            }
                            else
                            {
                                button5.Focus();
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Does the same lookup as the KeyDown handler on every key release once the box holds
        /// seven characters. Pressing Enter at seven characters therefore runs the query twice.
        /// </summary>
        private void textBox49_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox49.Text.Trim().Length == 7)
            {

                string sql = "select chehao from chengzhong where liushuihao like '%" + EscapeSql(textBox49.Text.Trim()) + "%' and wancheng='2' ";
                try
                {
                    DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    foreach (DataRow da in dt1.Rows)
                    {
                        string che = da["chehao"].ToString();
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            chehaoBox.Text = che.Substring(0, 1);
                            if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                            {
                                Form1denglu.main.dangqianshengfen = chehaoBox.Text;
                                Form1denglu.main.pibaocun = true;
                                Form1denglu.main.tianpizh(chehaoBox.Text);
                                Form1denglu.main.pibaocun = false;
                            }
                            textBox3.Text = che.Substring(1);
                        }
                        else
                        {
                            textBox3.Text = che;
                        }
                        shuruchehao();

                        if (button4.Enabled)
                        {
                            button4.Focus();
                        }
                        else
                        {
                            button5.Focus();
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same digit, '.' and backspace filter as textBox46_KeyPress.
        /// </summary>
        private void textBox53_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ') { e.Handled = true; return; }
                e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9'));
                if ((e.KeyChar == '.'))
                {
                    e.Handled = false;
                }
                if ((e.KeyChar == 8)) //退格
                {
                    e.Handled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same key filter, applied to textBox55.
        /// </summary>
        private void textBox55_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ') { e.Handled = true; return; }
                e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9'));
                if ((e.KeyChar == '.'))
                {
                    e.Handled = false;
                }
                if ((e.KeyChar == 8)) //退格
                {
                    e.Handled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears a "0" placeholder only while button5 or button4 is enabled.
        /// </summary>
        private void textBox53_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox53.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox53.Text = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same placeholder rule, for textBox55.
        /// </summary>
        private void textBox55_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox55.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox55.Text = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same placeholder rule, for textBox59.
        /// </summary>
        private void textBox59_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox59.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox59.Text = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same placeholder rule, for textBox63.
        /// </summary>
        private void textBox63_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox63.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox63.Text = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Blanks textBox53 when its text does not parse as a float. Nothing else is recomputed
        /// here.
        /// </summary>
        private void textBox53_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float num;
                if (!float.TryParse(textBox53.Text, out num) || (textBox53.Text.Trim().Length > 1 && (this.Text[0] == '.')))
                {
                    textBox53.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Same validation for textBox55, with no further recalculation.
        /// </summary>
        private void textBox55_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float num;
                if (!float.TryParse(textBox55.Text, out num) || (textBox55.Text.Trim().Length > 1 && (this.Text[0] == '.')))
                {
                    textBox55.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Same validation, using the sender instead of a fixed box.
        /// </summary>
        private void textBox59_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = (TextBox)sender;
                float num;
                if (!float.TryParse(textBox.Text, out num) || (textBox.Text.Trim().Length > 1 && (this.Text[0] == '.')))
                {
                    textBox.Text = "";
                    return;
                }
            }
            catch { }
        }

        /// <summary>
        /// Enter moves focus to button4 if enabled, otherwise to button5.
        /// </summary>
        private void textBox59_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            if (button4.Enabled)
            {
                button4.Focus();
            }
            else
            {
                button5.Focus();
            }
        }

        /// <summary>
        /// Same Enter handling, for textBox63.
        /// </summary>
        private void textBox63_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            if (button4.Enabled)
            {
                button4.Focus();
            }
            else
            {
                button5.Focus();
            }
        }

        /// <summary>
        /// Same digit, '.' and backspace filter.
        /// </summary>
        private void textBox59_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ') { e.Handled = true; return; }
                e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9'));
                if ((e.KeyChar == '.'))
                {
                    e.Handled = false;
                }
                if ((e.KeyChar == 8)) //退格
                {
                    e.Handled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same key filter, applied to textBox63.
        /// </summary>
        private void textBox63_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ') { e.Handled = true; return; }
                e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9'));
                if ((e.KeyChar == '.'))
                {
                    e.Handled = false;
                }
                if ((e.KeyChar == 8)) //退格
                {
                    e.Handled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// For a non-empty box, shoufeipanduan runs first and then textBox58 is forced to "0" when
        /// the value parses to zero. An empty box sets textBox58 to "0" without calling
        /// shoufeipanduan.
        /// </summary>
        private void textBox59_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox59.Text.Length > 0)
                {
                    shoufeipanduan();
                    try
                    {
                        if (double.Parse(textBox59.Text.Trim()) == 0)
                        {
                            textBox58.Text = "0";
                        }

                    }
                    catch { }
                }
                else
                {
                    textBox58.Text = "0";
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors textBox59_KeyUp, pairing textBox63 with textBox62.
        /// </summary>
        private void textBox63_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox63.Text.Length > 0)
                {
                    shoufeipanduan();
                    try
                    {
                        if (double.Parse(textBox63.Text.Trim()) == 0)
                        {
                            textBox62.Text = "0";
                        }
                    }
                    catch { }
                }
                else
                {
                    textBox62.Text = "0";
                }
            }
            catch { }
        }

        private void textBox53_KeyUp(object sender, KeyEventArgs e)
        {

            // Acts only when label23 holds a positive number. label23 is parsed outside any try
            // block, so non-numeric text there throws out of this handler.
            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
            {
                // queding is skipped while tihuanguo is set. The box is then refocused with the
                // caret at the end, so typing continues after the existing text.
                if (!tihuanguo)
                {
                    queding();
                }
                textBox53.Focus();
                textBox53.ImeMode = ImeMode.Hangul;
                textBox53.SelectionStart = textBox53.Text.Length;
            }
        }

        private void textBox55_KeyUp(object sender, KeyEventArgs e)
        {
            // Same rule as textBox53_KeyUp: queding runs unless tihuanguo is set, and then
            // textBox55 is refocused with the caret at the end.
            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
            {
                if (!tihuanguo)
                {
                    queding();
                }
                textBox55.Focus();
                textBox55.ImeMode = ImeMode.Hangul;
                textBox55.SelectionStart = textBox55.Text.Length;
            }
        }
    }
    #endregion
}
