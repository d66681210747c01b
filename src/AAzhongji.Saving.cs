/*
 * Saves the weighing shown on the AAzhongji form into the chengzhong table, then fills the emp
 * table through strDSNbendi from the same screen values, copies camera pictures and locks the
 * form. baocunhanshu picks its path from label23. With a net value it finishes a weighing by
 * inserting or updating one chengzhong row. Without one it stores a first weighing chosen by maopi
 * ("mz" or "pz"), and chongfu decides what happens to an open row for the same plate. All SQL is
 * built as text whose values go through the local p helper into canshu, and several branches reset
 * maoi or pii and call baocunhanshu again.
 */
namespace JALBELIO
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class AAzhongji : ImeForm
    {
        /// <summary>
        /// Saves the current weighing. It takes no arguments and reads everything from the form's
        /// controls, its own fields and the shared JALBELIO.Form1denglu.main object. A disabled
        /// button5 afterwards marks that a record was stored, and the steps after the outer try
        /// (LED, field locking, refresh) run only then. Most failures inside are swallowed by empty
        /// catch blocks, so some writes can succeed while later ones are skipped; the outer catch
        /// only shows the message. The early returns (card dialog answer "0", balance warning,
        /// chongfu "4") leave before the cleanup at the end.
        /// </summary>
        private void baocunhanshu()
        {
            // sqlStr holds the first part of a statement while it is built, and print holds the
            // finished text handed to AccessHelper. Both are reused for several statements, so
            // each is assigned from scratch before it is extended.
            string sqlStr;
            string print;
            // str holds the linshi picture folder used as the source for the copy steps further
            // down.
            string str;
            // 语句里的值作参数 (@p0, @p1 …): p 记下一个值, 返回它的参数名; 每条语句开头清空 canshu
            var canshu = new System.Collections.Generic.List<object>();
            // C# evaluates a concatenation from left to right, so the placeholders are numbered in
            // the order they appear in the statement text, and that order is what lets canshu be
            // passed positionally. Values are stored through Convert.ToString, so a double such as
            // 35200 reaches the database as the text "35200", formatted by the current culture.
            Func<object, string> p = zhi => { canshu.Add(Convert.ToString(zhi)); return "@p" + (canshu.Count - 1); };
            try
            {
                // youcaozuo is set before anything else, and this method never sets it back, so it
                // stays true even after an early return or a failure.
                JALBELIO.Form1denglu.main.youcaozuo = true;
                // text is the full plate: chehaoBox followed by textBox3 with no separator, so a
                // prefix "X" and a number "100" give "X100". The chehao lookups and writes below
                // use this combined value, while main.maozhs and main.pizhs work with textBox3
                // alone.
                string text = this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim();
                // An empty textBox2 is written back as "0" so that the double.Parse below cannot
                // fail on a blank. Non-numeric text such as "abc" would still throw and end in the
                // outer catch.
                if (this.textBox2.Text.Trim().Length == 0)
                {
                    this.textBox2.Text = "0";
                }
                // ycxinxi longer than 238 characters (0xee) is cut to its first 230. A value of
                // 235 characters passes the test and is kept whole, because the test and the cut
                // use different limits.
                if (this.ycxinxi.Length > 0xee)
                {
                    this.ycxinxi = this.ycxinxi.Substring(0, 230);
                }
                // num becomes the lingkou2 value written by every insert and update below. It is
                // multiplied by 1000 only when wulianxiao is "重量" and kgdun is "吨": textBox2 "1.5"
                // then gives 1500, while under any other settings it gives 1.5.
                double num = 0.0;
                if ((JALBELIO.Form1denglu.main.wulianxiao == "重量") && (JALBELIO.Form1denglu.main.kgdun == "吨"))
                {
                    num = (double.Parse(this.textBox2.Text.Trim()) * 1000.0);
                }
                else
                {
                    num = double.Parse(this.textBox2.Text.Trim());
                }
                // str2 is the kahao column value. The test uses the trimmed length, so a blank
                // card label gives "_"; otherwise the untrimmed label text is kept, spaces
                // included.
                string str2 = "";
                if (this.lab_kaohao.Text.Trim().Length == 0)
                {
                    str2 = "_";
                }
                else
                {
                    str2 = this.lab_kaohao.Text;
                }
                // A non-empty label23 selects the completing path, and the else branch far below
                // stores a first weighing. Only the length is tested, so a label23 of "0" also
                // takes this path.
                if (this.label23.Text.Length > 0)
                {
                    // With bei6jin "11", the save is checked against hetongyue before anything is
                    // written.
                    if (JALBELIO.Form1denglu.main.bei6jin == "11")
                    {
                        string str3;
                        // When comboBox3 contains "磅房用卡", Linshikatishi is shown with str3 passed
                        // by ref. An answer of "0" ends the method at once, before any database
                        // write and before the cleanup after the outer try.
                        if (this.comboBox3.Text.Contains("磅房用卡"))
                        {
                            str3 = "";
                            Linshikatishi linshikatishi = new Linshikatishi();
                            linshikatishi.ShowDialog(this, ref str3);
                            if (str3 == "0")
                            {
                                return;
                            }
                        }
                        try
                        {
                            if ((this.hetongyue <= 0.0) || ((this.hetongyue - Convert.ToDouble(this.textBox9.Text.Trim())) <= 0.0))
                            {
                                if (this.hetongyue <= 0.0)
                                {
                                    // This dialog is shown when hetongyue is zero or negative. It
                                    // receives the message text, the raw hetongyue and an empty
                                    // third text.
                                    Tishijinggaochuang creation = new Tishijinggaochuang("余额:" + this.hetongyue.ToString().Replace(".00", "") + "元 请及时充值!", this.hetongyue, "");
                                    creation.ShowDialog();
                                }
                                else
                                {
                                    // Builds the warning for a fee larger than hetongyue. str4
                                    // names the fee, and the third argument shows the difference
                                    // with two decimals: hetongyue 120 and a fee of 150 give "欠:"
                                    // followed by "-30.00".
                                    string str4 = "本次" + this.textBox9.Text.Trim().Replace(".00", "") + "元";
                                    double d = this.hetongyue;
                                    string str5 = "欠:";
                                    double num2 = this.hetongyue - Convert.ToDouble(this.textBox9.Text.Trim());
                                    Tishijinggaochuang creation2 = new Tishijinggaochuang(str4, d, str5 + num2.ToString("f2"));
                                    creation2.ShowDialog();
                                }
                                return;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Blank numeric boxes become "0" here so that the double.Parse calls inside
                    // the statements below succeed. A box holding other non-numeric text would
                    // still throw.
                    if (this.textBox4.Text.Trim().Length == 0)
                    {
                        this.textBox4.Text = "0";
                    }
                    // label2 gets the fixed caption "过磅单" on this path only.
                    this.label2.Text = "过磅单";
                    if (this.textBox5.Text.Trim().Length == 0)
                    {
                        this.textBox5.Text = "0";
                    }
                    if (this.textBox4.Text.Trim().Length == 0)
                    {
                        this.textBox4.Text = "0";
                    }
                    if (this.textBox11.Text.Trim().Length == 0)
                    {
                        this.textBox11.Text = "0";
                    }
                    if (this.textBox9.Text.Trim().Length == 0)
                    {
                        this.textBox9.Text = "0";
                    }
                    if (this.textBox12.Text.Trim().Length == 0)
                    {
                        this.textBox12.Text = "0";
                    }
                    if (this.textBox6.Text.Trim().Length == 0)
                    {
                        this.textBox6.Text = "0";
                    }
                    if (this.textBox7.Text.Trim().Length == 0)
                    {
                        this.textBox7.Text = "0";
                    }
                    if (this.textBox37.Text.Trim().Length == 0)
                    {
                        this.textBox37.Text = "0";
                    }
                    if (this.textBox39.Text.Trim().Length == 0)
                    {
                        this.textBox39.Text = "0";
                    }
                    if (this.textBox41.Text.Trim().Length == 0)
                    {
                        this.textBox41.Text = "0";
                    }
                    // flag marks a manually entered tare on a record that has no serial yet. When
                    // true, it forces the insert path below instead of an update, and it makes
                    // imgToDB receive "insert".
                    bool flag = false;
                    try
                    {
                        // With fajianbaocun "11" and a comboBox4 value, the fee is capped at the
                        // limit read from the guige row of that name. Every returned row
                        // overwrites fengding, so the last row wins. With no row, fengding keeps
                        // whatever value the field already held from an earlier call.
                        if ((JALBELIO.Form1denglu.main.fajianbaocun == "11") && (this.comboBox4.Text.Trim().Length > 0))
                        {
                            // The guige name is passed directly as the single value for @p0,
                            // without going through canshu.
                            string strSel = "select jinchuleibie from guige where name=@p0 ";
                            DataTable table = AccessHelper.ExecuteDataTable(JALBELIO.Form1denglu.main.SQL, strSel, this.comboBox4.Text.Trim());
                            foreach (DataRow row in table.Rows)
                            {
                                this.fengding = Convert.ToDouble(row["jinchuleibie"].ToString());
                            }
                            // A cap applies only when fengding and the fee are both positive and
                            // the fee is larger. fengding 500 with textBox9 "620" shows
                            // Fengdingtishi and then sets textBox9 to "500"; a fee of 480 is left
                            // alone. The dialog's ref answer in textboxTxt is never read, so the
                            // cap applies whatever the user picks. A non-numeric textBox9 throws
                            // into the empty catch and skips the cap.
                            double num3 = Convert.ToDouble(this.textBox9.Text);
                            if (((this.fengding > 0.0) && (num3 > 0.0)) && (num3 > this.fengding))
                            {
                                string textboxTxt = "";
                                Fengdingtishi fengdingtishi1 = new Fengdingtishi(this.textBox9.Text, this.fengding.ToString(), this.comboBox4.Text);
                                fengdingtishi1.ShowDialog(this, ref textboxTxt);
                                this.textBox9.Text = this.fengding.ToString();
                            }
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Manual tare entry needs qiyongshurupizhong "1", a non-zero net and an
                        // empty serial. Both operator labels then get main.name and both time
                        // labels get the current time. A label23 that does not parse throws into
                        // the empty catch and leaves flag false.
                        if (((((JALBELIO.Form1denglu.main.qiyongshurupizhong == "1") && (this.label23.Text.Trim().Length > 0)) && (double.Parse(this.label23.Text.Trim()) != 0.0)) && (this.liushuihaol.Text.Trim().Length == 0)))
                        {
                            flag = true;
                            this.pizhongsibangl.Text = JALBELIO.Form1denglu.main.name;
                            this.maozhongsibangl.Text = JALBELIO.Form1denglu.main.name;
                            // Both time labels receive the same formatted time. The ordering of
                            // chuchangshijian and ruchangshijian further down therefore sees them
                            // as equal and takes its else branch.
                            this.pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            this.maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    catch
                    {
                    }
                    // Composes main.shijianqidian, which is later stored in the yunfeidaxie
                    // column, as a "皮重" or "毛重" prefix, then a time, then yuanlaiyunfeidaxie. The
                    // prefix is the opposite of the word already in yuanlaiyunfeidaxie; when it
                    // holds neither word, maopi "mz" gives "毛重" and any other value gives "皮重". An
                    // existing shijianqidian takes the place of the time as the middle part.
                    if (JALBELIO.Form1denglu.main.shijianqidian.Length > 0)
                    {
                        if (this.yuanlaiyunfeidaxie.Contains("毛重"))
                        {
                            JALBELIO.Form1denglu.main.shijianqidian = "皮重" + JALBELIO.Form1denglu.main.shijianqidian + this.yuanlaiyunfeidaxie;
                        }
                        else if (this.yuanlaiyunfeidaxie.Contains("皮重"))
                        {
                            JALBELIO.Form1denglu.main.shijianqidian = "毛重" + JALBELIO.Form1denglu.main.shijianqidian + this.yuanlaiyunfeidaxie;
                        }
                        else if (this.maopi == "mz")
                        {
                            JALBELIO.Form1denglu.main.shijianqidian = "毛重" + JALBELIO.Form1denglu.main.shijianqidian + this.yuanlaiyunfeidaxie;
                        }
                        else
                        {
                            JALBELIO.Form1denglu.main.shijianqidian = "皮重" + JALBELIO.Form1denglu.main.shijianqidian + this.yuanlaiyunfeidaxie;
                        }
                    }
                    else
                    {
                        // With no earlier value, the middle part is the current time minus one
                        // minute in "yyyy-MM-dd HH:mm:ss" form. That is 19 characters, so prefix
                        // plus time is 21 characters before yuanlaiyunfeidaxie is added.
                        DateTime time = DateTime.Now.AddMinutes(-1.0);
                        if (this.yuanlaiyunfeidaxie.Contains("毛重"))
                        {
                            JALBELIO.Form1denglu.main.shijianqidian = "皮重" + time.ToString("yyyy-MM-dd HH:mm:ss") + this.yuanlaiyunfeidaxie;
                        }
                        else if (this.yuanlaiyunfeidaxie.Contains("皮重"))
                        {
                            JALBELIO.Form1denglu.main.shijianqidian = "毛重" + time.ToString("yyyy-MM-dd HH:mm:ss") + this.yuanlaiyunfeidaxie;
                        }
                        else if (this.maopi == "mz")
                        {
                            JALBELIO.Form1denglu.main.shijianqidian = "毛重" + time.ToString("yyyy-MM-dd HH:mm:ss") + this.yuanlaiyunfeidaxie;
                        }
                        else
                        {
                            JALBELIO.Form1denglu.main.shijianqidian = "皮重" + time.ToString("yyyy-MM-dd HH:mm:ss") + this.yuanlaiyunfeidaxie;
                        }
                    }
                    // A value longer than 46 characters (0x2e) is replaced by "零". With the
                    // 21-character prefix and time, a yuanlaiyunfeidaxie of 25 characters gives
                    // exactly 46 and is kept, while one of 26 characters gives 47 and the whole
                    // value becomes "零".
                    if (JALBELIO.Form1denglu.main.shijianqidian.Length > 0x2e)
                    {
                        JALBELIO.Form1denglu.main.shijianqidian = "零";
                    }
                    // num4 to num7 are the running totals written to leijicheci, leijifang,
                    // leijizhong and leijijine. They stay 0 when statistics are off, when a
                    // grouping field is empty, or when the query fails before setting them.
                    double num4 = 0.0;
                    double num5 = 0.0;
                    double num6 = 0.0;
                    double num7 = 0.0;
                    // With qiyongtongji "1", totals are taken over chengzhong rows that share the
                    // field named by tongjifangshi. If that field is empty on the form, a message
                    // says this weighing is left out of the totals, and num4 to num7 stay 0.
                    if (JALBELIO.Form1denglu.main.qiyongtongji == "1")
                    {
                        if ((JALBELIO.Form1denglu.main.tongjifangshi == "pinming") && (this.comboBox2.Text.Trim().Length == 0))
                        {
                            // The message uses main's configured field names (here pinmingname) on
                            // both sides. After OK the save goes on; only the totals are skipped.
                            string[] textArray3 = new string[] { "您启用了按", JALBELIO.Form1denglu.main.pinmingname, "累计，但没选择", JALBELIO.Form1denglu.main.pinmingname, "本次过磅不纳入累计！" };
                            MessageBox.Show(string.Concat(textArray3), "按确定继续");
                        }
                        else if ((JALBELIO.Form1denglu.main.tongjifangshi == "danwei") && (this.comboBox3.Text.Trim().Length == 0))
                        {
                            string[] textArray1 = new string[] { "您启用了按", JALBELIO.Form1denglu.main.danweiname, "累计，但没选择", JALBELIO.Form1denglu.main.danweiname, "本次过磅不纳入累计！" };
                            MessageBox.Show(string.Concat(textArray1), "按确定继续");
                        }
                        else if ((JALBELIO.Form1denglu.main.tongjifangshi == "guige") && (this.comboBox4.Text.Trim().Length == 0))
                        {
                            string[] textArray2 = new string[] { "您启用了按", JALBELIO.Form1denglu.main.guigename, "累计，但没选择", JALBELIO.Form1denglu.main.guigename, "本次过磅不纳入累计！" };
                            MessageBox.Show(string.Concat(textArray2), "按确定继续");
                        }
                        else if ((JALBELIO.Form1denglu.main.tongjifangshi == "bei1") && (this.comboBox5.Text.Trim().Length == 0))
                        {
                            string[] textArray4 = new string[] { "您启用了按", JALBELIO.Form1denglu.main.bei1name, "累计，但没选择", JALBELIO.Form1denglu.main.bei1name, "本次过磅不纳入累计！" };
                            MessageBox.Show(string.Concat(textArray4), "按确定继续");
                        }
                        else if ((JALBELIO.Form1denglu.main.tongjifangshi == "bei2") && (this.comboBox6.Text.Trim().Length == 0))
                        {
                            string[] textArray5 = new string[] { "您启用了按", JALBELIO.Form1denglu.main.bei2name, "累计，但没选择", JALBELIO.Form1denglu.main.bei2name, "本次过磅不纳入累计！" };
                            MessageBox.Show(string.Concat(textArray5), "按确定继续");
                        }
                        else
                        {
                            // Builds one count and three sums over the matching rows, then adds
                            // the current weighing to each result.
                            try
                            {
                                // canshu is cleared so that this query's placeholders start at
                                // @p0. The guige lookup above passed its value directly and did
                                // not use the list.
                                canshu.Clear();
                                // The four aggregates come back in one row: the count at index 0,
                                // then sum(shizhong), sum(fangliang) and sum(feiyong) at indexes 1
                                // to 3. The loop below reads them by position, so their order must
                                // not change.
                                string strSel = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                                try
                                {
                                    // With suodingmaopi "1", rows with a positive jingzhong are
                                    // counted; otherwise rows whose wancheng is '1'.
                                    if (JALBELIO.Form1denglu.main.suodingmaopi == "1")
                                    {
                                        strSel += " jingzhong > 0 ";
                                    }
                                    else
                                    {
                                        strSel += " wancheng='1' ";
                                    }
                                    // Adds one equality on the column named by tongjifangshi,
                                    // using the matching combo box or the combined plate. Any
                                    // other tongjifangshi value adds no condition, so every row
                                    // meeting the first test is totalled.
                                    if (JALBELIO.Form1denglu.main.tongjifangshi == "pinming")
                                    {
                                        // The grouping value goes through p and becomes @p0, the
                                        // only placeholder in this query.
                                        strSel = strSel + "and pinming = " + p(this.comboBox2.Text.Trim()) + " ";
                                    }
                                    else if (JALBELIO.Form1denglu.main.tongjifangshi == "danwei")
                                    {
                                        strSel = strSel + "and danwei = " + p(this.comboBox3.Text.Trim()) + " ";
                                    }
                                    else if (JALBELIO.Form1denglu.main.tongjifangshi == "guige")
                                    {
                                        strSel = strSel + "and guige = " + p(this.comboBox4.Text.Trim()) + " ";
                                    }
                                    else if (JALBELIO.Form1denglu.main.tongjifangshi == "bei1")
                                    {
                                        strSel = strSel + "and bei1 = " + p(this.comboBox5.Text.Trim()) + " ";
                                    }
                                    else if (JALBELIO.Form1denglu.main.tongjifangshi == "bei2")
                                    {
                                        strSel = strSel + "and bei2 = " + p(this.comboBox6.Text.Trim()) + " ";
                                    }
                                    else if (JALBELIO.Form1denglu.main.tongjifangshi == "chehao")
                                    {
                                        // The plate grouping uses the combined plate text. Unlike
                                        // the other groupings it has no empty check above, so a
                                        // blank plate totals the rows whose chehao is empty.
                                        strSel = strSel + "and chehao = " + p(text) + " ";
                                    }
                                    // dangriziduan is appended as raw SQL after " and ", so it
                                    // must hold a complete condition. It is not passed as a
                                    // parameter.
                                    strSel = strSel + " and " + JALBELIO.Form1denglu.main.dangriziduan;
                                    // An aggregate query returns a single row, so the loop body
                                    // runs once. num4 is the count plus one, so the current
                                    // weighing is included: 3 earlier rows give 4.
                                    DataTable table2 = AccessHelper.ExecuteDataTable(JALBELIO.Form1denglu.main.SQL, strSel, canshu.ToArray());
                                    foreach (DataRow row2 in table2.Rows)
                                    {
                                        num4 = double.Parse(row2[0].ToString()) + 1.0;
                                        // num6 adds the current weight to sum(shizhong): label23
                                        // when qiyonglingkou is "0", otherwise label38. Outside
                                        // "kg" mode the screen value is multiplied by 1000 first,
                                        // so a stored 12000 plus "4.5" on screen gives 16500.
                                        if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                        {
                                            if (JALBELIO.Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                num6 = double.Parse(row2[1].ToString()) + double.Parse(this.label23.Text.ToString());
                                            }
                                            else
                                            {
                                                num6 = double.Parse(row2[1].ToString()) + double.Parse(this.label38.Text.ToString());
                                            }
                                        }
                                        else if (JALBELIO.Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            num6 = double.Parse(row2[1].ToString()) + (double.Parse(this.label23.Text.ToString()) * 1000.0);
                                        }
                                        else
                                        {
                                            num6 = double.Parse(row2[1].ToString()) + (double.Parse(this.label38.Text.ToString()) * 1000.0);
                                        }
                                        // num5 and num7 add textBox12 and textBox9 to the
                                        // fangliang and feiyong sums with no unit conversion.
                                        num5 = double.Parse(row2[2].ToString()) + double.Parse(this.textBox12.Text.ToString());
                                        num7 = double.Parse(row2[3].ToString()) + double.Parse(this.textBox9.Text.ToString());
                                    }
                                }
                                catch
                                {
                                    // When no rows match, count(*) is 0 and num4 has already been
                                    // set to 1. SUM over no rows is NULL in standard SQL, its text
                                    // is empty, and double.Parse throws. This fallback then uses
                                    // the current weighing alone, with the same unit rules as
                                    // above. Any other failure leaves the totals as they were.
                                    try
                                    {
                                        if (num4 == 1.0)
                                        {
                                            num4 = 1.0;
                                            try
                                            {
                                                if (JALBELIO.Form1denglu.main.qiyonglingkou == "0")
                                                {
                                                    if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                                    {
                                                        num6 = double.Parse(this.label23.Text.ToString());
                                                    }
                                                    else
                                                    {
                                                        num6 = double.Parse(this.label23.Text.ToString()) * 1000.0;
                                                    }
                                                }
                                                else if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                                {
                                                    num6 = double.Parse(this.label38.Text.ToString());
                                                }
                                                else
                                                {
                                                    num6 = double.Parse(this.label38.Text.ToString()) * 1000.0;
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            // In this fallback, num5 and num7 come from the screen
                                            // alone, since there is no earlier sum to add.
                                            num5 = double.Parse(this.textBox12.Text.ToString());
                                            num7 = double.Parse(this.textBox9.Text.ToString());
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
                        // With suodingmaopi "1", the count becomes part of jinxiaoneil. When
                        // totals were skipped, num4 is 0 and the number part becomes "0000" or
                        // "000".
                        try
                        {
                            if (JALBELIO.Form1denglu.main.suodingmaopi == "1")
                            {
                                if (JALBELIO.Form1denglu.main.liushuiyangshi == "1")
                                {
                                    // liushuiyangshi "1" gives today's date, a space and num4
                                    // padded to four digits, so a count of 7 gives "yyyy-MM-dd
                                    // 0007".
                                    this.jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ") + num4.ToString().PadLeft(4, '0');
                                }
                                else if (JALBELIO.Form1denglu.main.liushuiyangshi == "3")
                                {
                                    // Style "3" takes liushuihaol, removes every "-" and every "
                                    // 00", then adds " #" and the count padded to three digits.
                                    // "A-B 0012" with a count of 7 becomes "AB12 #007".
                                    this.jinxiaoneil.Text = this.liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + num4.ToString().PadLeft(3, '0');
                                }
                                else
                                {
                                    this.jinxiaoneil.Text = num4.ToString().PadLeft(4, '0');
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    try
                    {
                        // chuliyucun runs for qiyongyucunkuan "1" when comboBox3 has a value, fees
                        // are enabled through kaiqishoufei or qiyongdanjia, and both fee and net
                        // are positive. The qiyongyucundun test is reached only when
                        // qiyongyucunkuan is not "1" or comboBox3 is blank, and it needs a
                        // positive label38. Parse failures fall into the empty catch and skip
                        // chuliyucun.
                        if ((JALBELIO.Form1denglu.main.qiyongyucunkuan == "1") && (this.comboBox3.Text.Trim().Length > 0))
                        {
                            if (((JALBELIO.Form1denglu.main.kaiqishoufei != "0") || (JALBELIO.Form1denglu.main.qiyongdanjia == "1")) && (((this.textBox9.Text.Trim().Length > 0) && (double.Parse(this.textBox9.Text) > 0.0)) && ((this.label23.Text.Trim().Length > 0) && (double.Parse(this.label23.Text) > 0.0))))
                            {
                                this.chuliyucun();
                            }
                        }
                        else if ((((JALBELIO.Form1denglu.main.qiyongyucundun == "1") && (this.comboBox3.Text.Trim().Length > 0)) && (this.label38.Text.Trim().Length > 0)) && (double.Parse(this.label38.Text.Trim()) > 0.0))
                        {
                            this.chuliyucun();
                        }
                    }
                    catch
                    {
                    }
                    // A new chengzhong row is inserted when the serial contains "预存", when flag is
                    // set, or when lishipi is true; otherwise the row already keyed by liushuihaol
                    // is updated. The same three tests choose "insert" or "update" for imgToDB
                    // further down, so the two places must stay in step.
                    if (this.liushuihaol.Text.Trim().Contains("预存") || flag || this.lishipi)
                    {
                        // chanshengliushuihao runs before the statement is built. liushuihaol and
                        // the related controls are read only afterwards, so any serial it sets is
                        // the one stored.
                        this.chanshengliushuihao();
                        try
                        {
                            // Values are listed in exactly the order of the column list, position
                            // by position, so a column added to the list needs its value in the
                            // same place. For example, yunfeidaxie receives main.shijianqidian and
                            // shuifenkouzhong receives hetongyue.
                            canshu.Clear();
                            // jiesuan is the literal '_' in the middle of the values. It fills a
                            // column slot without a placeholder, so placeholder numbers do not
                            // line up with column positions.
                            print = "INSERT INTO chengzhong(kahao,zhenghao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,shuifenkouzhong,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shijikouliang,shizhong,lingkou,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,maozhongsibang,lingkoupinming,maozhongshijian,pizhongsibang,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)values(" + p(str2) + "," + p(this.textBox3.Text.Trim()) + "," + p(this.tiaomacode) + "," + p(this.bencicunshu) + "," + p(this.leijifahuo) + "," + p(this.chalv.ToString("f2")) + "," + p(this.tebieshu1) + "," + p(this.tebieshu2) + "," + p(this.chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + string.Concat(new object[] { p(this.jinxiaoneil.Text.Trim()), ",", p(this.comboBox10.Text.Trim()), ",", p(this.comboBox11.Text.Trim()), ",", p(this.comboBox12.Text.Trim()), ",", p(double.Parse(this.textBox37.Text.Trim())), ",", p(double.Parse(this.textBox48.Text.Trim())), ",", p(double.Parse(this.textBox39.Text.Trim())), ",", p(JALBELIO.Form1denglu.main.shijianqidian), ",", p(double.Parse(this.textBox41.Text.Trim())), ",", p(double.Parse(this.textBox43.Text.Trim())), ",'_',", p(this.comboBox7.Text.Trim()), ",", p(this.comboBox8.Text.Trim()), ",", p(this.comboBox9.Text.Trim()), ",", p(this.zidingliushui.Text), ",", p(JALBELIO.Form1denglu.main.diqu), ",", p(JALBELIO.Form1denglu.main.quhao), ",", p(JALBELIO.Form1denglu.main.gongsi), ",", p(this.pzyichang), ",", p(this.ycxinxi), ",", p(this.yucunliushui), ",", p(this.hetongyue), "," });
                            // In "kg" mode the weights go in as typed. Otherwise yuanfa, sunhao,
                            // maozhong, pizhong, jingzhong, shijikouliang and shizhong are
                            // multiplied by 1000, so a screen value of 35.2 is stored as 35200.
                            // num and num4 to num7 were converted earlier and go in unchanged.
                            if (JALBELIO.Form1denglu.main.kgdun == "kg")
                            {
                                print = print + p(double.Parse(this.textBox6.Text.Trim())) + "," + p(double.Parse(this.textBox7.Text.Trim())) + "," + p(num4) + "," + p(num5) + "," + p(num6) + "," + p(num7) + "," + p(num) + "," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text)) + "," + p(double.Parse(this.textBox1.Text)) + "," + p(double.Parse(this.label23.Text)) + "," + p(this.shijikouliang) + "," + p(double.Parse(this.label38.Text)) + "," + p(this.textBox5.Text.Trim());
                            }
                            else if (JALBELIO.Form1denglu.main.gongshikouzhong == "相加")
                            {
                                // Under "相加", lingkou is also multiplied by 1000, so textBox5
                                // "0.2" is stored as 200.
                                print = print + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + "," + p(num4) + "," + p(num5) + "," + p(num6) + "," + p(num7) + "," + p(num) + "," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text) * 1000.0) + "," + p(double.Parse(this.textBox1.Text) * 1000.0) + "," + p(double.Parse(this.label23.Text) * 1000.0) + "," + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + "," + p(double.Parse(this.label38.Text) * 1000.0) + "," + p(double.Parse(this.textBox5.Text.Trim()) * 1000.0);
                            }
                            else
                            {
                                // Any other gongshikouzhong stores lingkou as the trimmed text
                                // with no conversion, while the other weights are still multiplied
                                // by 1000.
                                print = print + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + "," + p(num4) + "," + p(num5) + "," + p(num6) + "," + p(num7) + "," + p(num) + "," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text) * 1000.0) + "," + p(double.Parse(this.textBox1.Text) * 1000.0) + "," + p(double.Parse(this.label23.Text) * 1000.0) + "," + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + "," + p(double.Parse(this.label38.Text) * 1000.0) + "," + p(this.textBox5.Text.Trim());
                            }
                            // Finishes the row. wancheng is the literal '1', feiyong holds
                            // textBox9 as a number, jinedaxie holds the JinDaxie.ConvertSum text
                            // of the same fee, and fahuoyuan holds the value returned by
                            // main.getzhibanliushui.
                            print = print + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "," + p(this.label25.Text.Trim()) + "," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + "," + p(double.Parse(this.textBox9.Text)) + ",'1'," + p(this.zhongliang) + "," + p(this.maozhongsibangl.Text) + "," + p(this.comboBox1.Text.Trim()) + "," + p(this.maozhongshijianl.Text.Trim()) + "," + p(this.pizhongsibangl.Text) + "," + p(this.textBox4.Text) + "," + p(this.comboBox5.Text) + "," + p(double.Parse(this.label39.Text)) + "," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text) + "," + p(JinDaxie.ConvertSum(this.textBox9.Text)) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui()) + ")";
                            // Goes through main.SQL, the same target as the totals query. Because
                            // the row has wancheng '1' and a jingzhong, later totals queries can
                            // count it.
                            AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, print, canshu.ToArray());
                        }
                        catch (Exception ex)
                        {
                            // The message is shown here and the exception is rethrown. The outer
                            // catch at the end of the method then takes over, so zidongzhuangtai
                            // and the emp and picture steps are skipped.
                            MessageBox.Show(ex.Message);
                            throw;
                        }
                        // zidongzhuangtai runs only after the insert has succeeded.
                        this.zidongzhuangtai();
                    }
                    else
                    {
                        // Update path. canshu restarts at @p0 for the UPDATE built from here up to
                        // its WHERE clause.
                        canshu.Clear();
                        // beiyongjine takes chalv formatted with two decimals, so 0.5 is written
                        // as "0.50". jiesuan is reset to the literal '_'.
                        sqlStr = "UPDATE chengzhong set beiyongjine =" + p(this.chalv.ToString("f2")) + ",tiaoma=" + p(this.tiaomacode) + ",fajian1 = " + p(this.bencicunshu) + ",fajian2 = " + p(this.leijifahuo) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",tebiewenzi=" + p(this.chazhangliushui.Text.Trim()) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(this.jinxiaoneil.Text.Trim()) + ",leixing=" + p(this.comboBox10.Text.Trim()) + ",jiesuan='_',bei3=" + p(this.comboBox7.Text.Trim()) + ",bei4=" + p(this.comboBox8.Text.Trim()) + ",bei5=" + p(this.comboBox9.Text.Trim()) + ",zidingliushui =" + p(this.zidingliushui.Text) + ",diqu = " + p(JALBELIO.Form1denglu.main.diqu) + ",quhao = " + p(JALBELIO.Form1denglu.main.quhao) + ",gongsi = " + p(JALBELIO.Form1denglu.main.gongsi) + ",pizhongyichang = " + p(this.pzyichang) + ",yichangxinxi = " + p(this.ycxinxi) + ",yucunliushui = " + p(this.yucunliushui) + ",";
                        // fahuoyuan is rewritten only when yuanlaiyunfei is "0"; otherwise the
                        // value stored by the earlier save is kept.
                        if (this.yuanlaiyunfei == "0")
                        {
                            sqlStr = sqlStr + "fahuoyuan = " + p(JALBELIO.Form1denglu.main.getzhibanliushui()) + ",";
                        }
                        // From here the statement grows in print alone; sqlStr is free again and
                        // is reused for the emp update.
                        print = sqlStr + "shuifenkouzhong=" + p(this.hetongyue) + ",bei6=" + p(this.comboBox11.Text.Trim()) + ",bei7=" + p(this.comboBox12.Text.Trim()) + ",yunfeidanjia=" + p(double.Parse(this.textBox37.Text.Trim())) + ",yingjieyunfei=" + p(double.Parse(this.textBox48.Text.Trim())) + ",yunfeijine=" + p(double.Parse(this.textBox39.Text.Trim())) + ",yunfeidaxie=" + p(JALBELIO.Form1denglu.main.shijianqidian) + ",kouyunfei=" + p(double.Parse(this.textBox41.Text.Trim())) + ",kouhuokuan=" + p(double.Parse(this.textBox43.Text.Trim())) + ",";
                        // The unit rules match the insert: "kg" mode stores weights as typed and
                        // other modes multiply by 1000. Every branch sets wancheng to the literal
                        // '1', so the row counts as finished for the totals query.
                        if (JALBELIO.Form1denglu.main.kgdun == "kg")
                        {
                            print = print + "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim())) + ",sunhao=" + p(double.Parse(this.textBox7.Text.Trim())) + ",leijicheci=" + p(num4) + ",leijifang=" + p(num5) + ",leijizhong=" + p(num6) + ",leijijine=" + p(num7) + ",lingkou2=" + p(num) + ",zhefangxishu=" + p(this.textBox11.Text.Trim()) + ",fangliang=" + p(this.textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text)) + ",pizhong=" + p(double.Parse(this.textBox1.Text)) + ",jingzhong=" + p(double.Parse(this.label23.Text)) + ",maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(this.label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(this.zhongliang) + ",shijikouliang=" + p(this.shijikouliang) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong=" + p(double.Parse(this.label38.Text)) + " ,wancheng='1',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(this.comboBox5.Text) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text);
                        }
                        else if (JALBELIO.Form1denglu.main.gongshikouzhong == "相加")
                        {
                            // Under "相加", lingkou is multiplied by 1000 as well.
                            print = print + "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + ",leijicheci=" + p(num4) + ",leijifang=" + p(num5) + ",leijizhong=" + p(num6) + ",leijijine=" + p(num7) + ",lingkou2=" + p(num) + ",zhefangxishu=" + p(this.textBox11.Text.Trim()) + ",fangliang=" + p(this.textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text) * 1000.0) + ",pizhong=" + p(double.Parse(this.textBox1.Text) * 1000.0) + ",jingzhong=" + p(double.Parse(this.label23.Text) * 1000.0) + ",maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(this.label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(this.zhongliang) + ",shijikouliang=" + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim()) + ",lingkou=" + p(double.Parse(this.textBox5.Text.Trim()) * 1000.0) + ",shizhong=" + p(double.Parse(this.label38.Text) * 1000.0) + " ,wancheng='1',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(this.comboBox5.Text) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text);
                        }
                        else
                        {
                            // This branch stores lingkou unconverted but still multiplies
                            // shijikouliang and the other weights by 1000.
                            print = print + "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + ",leijicheci=" + p(num4) + ",leijifang=" + p(num5) + ",leijizhong=" + p(num6) + ",leijijine=" + p(num7) + ",lingkou2=" + p(num) + ",zhefangxishu=" + p(this.textBox11.Text.Trim()) + ",fangliang=" + p(this.textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text) * 1000.0) + ",pizhong=" + p(double.Parse(this.textBox1.Text) * 1000.0) + ",jingzhong=" + p(double.Parse(this.label23.Text) * 1000.0) + ",maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(this.label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(this.zhongliang) + ",shijikouliang=" + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong=" + p(double.Parse(this.label38.Text) * 1000.0) + " ,wancheng='1',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(this.comboBox5.Text) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text);
                        }
                        // feiyong is left out of the UPDATE, keeping the stored value, when
                        // zongzhongshoufei is "1", fees are enabled by qiyongdanjia or
                        // kaiqishoufei, and maopi is "pz". main.shimaoshipi is then set to
                        // "pishoufei". In every other case feiyong is set from textBox9.
                        if (((JALBELIO.Form1denglu.main.zongzhongshoufei == "1") && ((JALBELIO.Form1denglu.main.qiyongdanjia != "0") || (JALBELIO.Form1denglu.main.kaiqishoufei != "0"))) && (this.maopi == "pz"))
                        {
                            JALBELIO.Form1denglu.main.shimaoshipi = "pishoufei";
                        }
                        else
                        {
                            // feiyong is appended last, after guige, and the WHERE clause follows
                            // it directly.
                            print = print + ",feiyong=" + p(double.Parse(this.textBox9.Text));
                        }
                        // The WHERE clause matches liushuihao to the trimmed serial. In SQL, an
                        // UPDATE that matches no row changes nothing and is not an error.
                        print = print + " where liushuihao=" + p(this.liushuihaol.Text.Trim());
                        try
                        {
                            AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, print, canshu.ToArray());
                            // After the update succeeds, textBox3 is removed from main.maozhs when
                            // maopi is "pz", otherwise from main.pizhs.
                            if (this.maopi == "pz")
                            {
                                JALBELIO.Form1denglu.main.maozhs.Remove(this.textBox3.Text.Trim());
                            }
                            else
                            {
                                JALBELIO.Form1denglu.main.pizhs.Remove(this.textBox3.Text.Trim());
                            }
                        }
                        catch
                        {
                            // 由方法末尾的 catch 显示错误; 保存按钮保持可用, 不当作已保存
                            throw;
                        }
                        // gengxinbaocunshijian and zidongzhuangtai run only when the update did
                        // not throw.
                        this.gengxinbaocunshijian();
                        this.zidongzhuangtai();
                    }
                    // emp.dayincishu gets the current dayincishu plus one; the field itself is not
                    // changed here.
                    double num8 = this.dayincishu + 1.0;
                    // Starts the emp update that goes through strDSNbendi. It uses the same screen
                    // values as the chengzhong row, but writes a single space where a value is
                    // empty or zero. It also carries text settings from main, from bangfeiname to
                    // wulian.
                    canshu.Clear();
                    // leijicheci to leijijine carry num4 to num7 as computed above, which are 0
                    // when statistics are off.
                    sqlStr = "UPDATE emp set tiaoma=" + p(this.tiaomacode) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(this.jinxiaoneil.Text.Trim()) + ",leixing=" + p(this.comboBox10.Text.Trim()) + ",jiesuan=' ',bei3=" + p(this.comboBox7.Text.Trim()) + ",bei4=" + p(this.comboBox8.Text.Trim()) + ",bei5=" + p(this.comboBox9.Text.Trim()) + ",leijicheci=" + p(num4) + ",leijifang=" + p(num5) + ",leijizhong=" + p(num6) + ",leijijine=" + p(num7) + ",dayincishu=" + p(num8) + ",kgdun=" + p(JALBELIO.Form1denglu.main.kgdun) + ",";
                    // On this path the fujian fields, fajian3 and baoguanyijian are always cleared
                    // to a single space.
                    sqlStr = sqlStr + "fujian1=' ',fujian2=' ',fujian3=' ',fujian4=' ',fujian5=' ',fujian6=' ',fajian3=' ',baoguanyijian=' ',";
                    // bangfeiname through wulian are copied from main on every save, so a change
                    // in those settings shows up in emp from the next save on.
                    sqlStr = sqlStr + "bangfeiname=" + p(JALBELIO.Form1denglu.main.bangfeiname) + ",danweiname=" + p(JALBELIO.Form1denglu.main.danweiname) + ",dianhua=" + p(JALBELIO.Form1denglu.main.dianhua) + ",dibuwenzi=" + p(JALBELIO.Form1denglu.main.dibuwenzi) + ",jianbang=" + p(JALBELIO.Form1denglu.main.jianbang) + ",baoguan=" + p(JALBELIO.Form1denglu.main.baoguan) + ",siji=" + p(JALBELIO.Form1denglu.main.siji) + ",yilian=" + p(JALBELIO.Form1denglu.main.yilian) + ",erlian=" + p(JALBELIO.Form1denglu.main.erlian) + ",sanlian=" + p(JALBELIO.Form1denglu.main.sanlian) + ",silian=" + p(JALBELIO.Form1denglu.main.silian) + ",wulian=" + p(JALBELIO.Form1denglu.main.wulian) + ",";
                    sqlStr = sqlStr + "bei6=" + p(this.comboBox11.Text.Trim()) + ",bei7=" + p(this.comboBox12.Text.Trim()) + ",";
                    // With gongshikouzhong "相乘", kouliangname gets the comboBox1 text; otherwise
                    // it gets main.kouliangname.
                    if (JALBELIO.Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        sqlStr = sqlStr + "kouliangname = " + p(this.comboBox1.Text) + ",";
                    }
                    else
                    {
                        sqlStr = sqlStr + "kouliangname = " + p(JALBELIO.Form1denglu.main.kouliangname) + ",";
                    }
                    sqlStr = sqlStr + "zidingliushui =" + p(this.zidingliushui.Text) + ",diqu = " + p(JALBELIO.Form1denglu.main.diqu) + ",quhao = " + p(JALBELIO.Form1denglu.main.quhao) + ",gongsi = " + p(JALBELIO.Form1denglu.main.gongsi) + ",yichangxinxi = " + p(this.ycxinxi) + ",";
                    // Chooses the serial written to emp.liushuihao and which of noduan and nochang
                    // gets 'No:'. The chazhang rule uses chazhangliushui. With suodingmaopi "0"
                    // and liushuiyangshi "0", it takes the part of liushuihaol (riqi rule) or
                    // zidingliushui from the index main.kongge returns, with 'No:' in noduan.
                    // Other suodingmaopi "0" styles take the whole serial, with 'No:' in nochang.
                    // suodingmaopi "1" uses jinxiaoneil.
                    if (JALBELIO.Form1denglu.main.liushuiguize == "chazhang")
                    {
                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.chazhangliushui.Text.Trim()) + ",";
                    }
                    else if (JALBELIO.Form1denglu.main.suodingmaopi == "0")
                    {
                        if (JALBELIO.Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (JALBELIO.Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.liushuihaol.Text.Substring(Form1denglu.main.kongge(this.liushuihaol.Text))) + ",";
                            }
                            else
                            {
                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.zidingliushui.Text.Substring(Form1denglu.main.kongge(this.zidingliushui.Text))) + ",";
                            }
                        }
                        else if (JALBELIO.Form1denglu.main.liushuiguize == "riqi")
                        {
                            sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.liushuihaol.Text) + ",";
                        }
                        else
                        {
                            sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.zidingliushui.Text) + ",";
                        }
                    }
                    else if (JALBELIO.Form1denglu.main.liushuiyangshi == "1")
                    {
                        sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.jinxiaoneil.Text) + ",";
                    }
                    else if (JALBELIO.Form1denglu.main.liushuiyangshi == "3")
                    {
                        sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.jinxiaoneil.Text) + ",";
                    }
                    else
                    {
                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.jinxiaoneil.Text) + ",";
                    }
                    // Each optional column is written as a single space when its source is empty
                    // or exactly "0", and as the value otherwise; "0.0" does not match the test
                    // and is written as given. Every fragment ends with a comma, because the
                    // statement goes on with chehao whatever this block managed to add.
                    try
                    {
                        // bencicunshu and leijifahuo are numbers, so only an exact 0 gives a
                        // blank.
                        if (this.bencicunshu == 0.0)
                        {
                            sqlStr = sqlStr + "fajian1=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "fajian1=" + p(this.bencicunshu.ToString()) + ",";
                        }
                        if (this.leijifahuo == 0.0)
                        {
                            sqlStr = sqlStr + "fajian2=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "fajian2=" + p(this.leijifahuo.ToString()) + ",";
                        }
                        // yuanfa holds textBox6 as typed, without the factor of 1000 used in
                        // chengzhong, so emp keeps the screen units. The kgdun column written
                        // above records which unit that is.
                        if ((this.textBox6.Text.Trim().Length == 0) || (this.textBox6.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "yuanfa=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "yuanfa=" + p(this.textBox6.Text) + ",";
                        }
                        if ((this.textBox37.Text.Trim().Length == 0) || (this.textBox37.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "yunfeidanjia=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "yunfeidanjia=" + p(this.textBox37.Text.Trim()) + ",";
                        }
                        if ((this.textBox48.Text.Trim().Length == 0) || (this.textBox48.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "yingjieyunfei=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "yingjieyunfei=" + p(this.textBox48.Text.Trim()) + ",";
                        }
                        if ((this.textBox39.Text.Trim().Length == 0) || (this.textBox39.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        else
                        {
                            // yunfeijine and yunfeidaxie go together: the amount with its
                            // JinDaxie.ConvertSum text, or two blanks.
                            sqlStr = sqlStr + "yunfeijine=" + p(this.textBox39.Text.Trim()) + ",yunfeidaxie=" + p(JinDaxie.ConvertSum(this.textBox39.Text.Trim())) + ",";
                        }
                        if ((this.textBox41.Text.Trim().Length == 0) || (this.textBox41.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "kouyunfei=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "kouyunfei=" + p(this.textBox41.Text.Trim()) + ",";
                        }
                        // hetongyue is compared as a number, so any non-zero value, negative
                        // included, is written.
                        if (this.hetongyue == 0.0)
                        {
                            sqlStr = sqlStr + "hetongyue=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "hetongyue=" + p(this.hetongyue) + ",";
                        }
                        if ((this.textBox7.Text.Trim().Length == 0) || (this.textBox7.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "sunhao=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "sunhao=" + p(this.textBox7.Text) + ",";
                        }
                        // When yucunliushui is longer than two characters and main.erhao is "44",
                        // all five price and fee columns are blanked, whatever the form shows.
                        if ((this.yucunliushui.Length > 2) && (JALBELIO.Form1denglu.main.erhao == "44"))
                        {
                            sqlStr = sqlStr + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                        }
                        else
                        {
                            if ((this.textBox4.Text.Trim().Length == 0) || (this.textBox4.Text.Trim() == "0"))
                            {
                                sqlStr = sqlStr + "danjia=' ',";
                            }
                            else
                            {
                                sqlStr = sqlStr + "danjia=" + p(this.textBox4.Text) + ",";
                            }
                            if ((this.textBox43.Text.Trim().Length == 0) || (this.textBox43.Text.Trim() == "0"))
                            {
                                sqlStr = sqlStr + "kouhuokuan=' ',";
                            }
                            else
                            {
                                sqlStr = sqlStr + "kouhuokuan=" + p(this.textBox43.Text.Trim()) + ",";
                            }
                            if ((this.textBox9.Text.Trim().Length == 0) || (this.textBox9.Text.Trim() == "0"))
                            {
                                sqlStr = sqlStr + "jinedaxie=' ',feiyong=' ',";
                            }
                            else
                            {
                                sqlStr = sqlStr + "jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",feiyong=" + p(this.textBox9.Text) + ",";
                            }
                            if ((this.label39.Text.Trim().Length == 0) || (this.label39.Text.Trim() == "0"))
                            {
                                sqlStr = sqlStr + "feiyong2=' ',";
                            }
                            else
                            {
                                sqlStr = sqlStr + "feiyong2=" + p(this.label39.Text.Trim()) + ",";
                            }
                        }
                        if ((this.textBox2.Text.Trim().Length == 0) || (this.textBox2.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "lingkou2=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "lingkou2=" + p(this.textBox2.Text) + ",";
                        }
                        if ((this.textBox11.Text.Trim().Length == 0) || (this.textBox11.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "zhefangxishu=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "zhefangxishu=" + p(this.textBox11.Text) + ",";
                        }
                        if ((this.textBox12.Text.Trim().Length == 0) || (this.textBox12.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "fangliang=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "fangliang=" + p(this.textBox12.Text) + ",";
                        }
                        // pizhong, jingzhong, maozhong and shizhong are likewise written as the
                        // screen text, not multiplied.
                        if ((this.textBox1.Text.Trim().Length == 0) || (this.textBox1.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "pizhong=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "pizhong=" + p(this.textBox1.Text) + ",";
                        }
                        // jingzhong and daxie are blanked together, so daxie is never written
                        // without a net value.
                        if ((this.label23.Text.Trim().Length == 0) || (this.label23.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "jingzhong=' ',daxie=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "jingzhong=" + p(this.label23.Text) + ",daxie=" + p(this.label25.Text.Trim()) + ",";
                        }
                        if ((this.textBox8.Text.Trim().Length == 0) || (this.textBox8.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "maozhong=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "maozhong=" + p(this.textBox8.Text) + ",";
                        }
                        if ((this.textBox5.Text.Trim().Length == 0) || (this.textBox5.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "lingkou=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "lingkou=" + p(this.textBox5.Text.Trim()) + ",";
                        }
                        // shijikouliang is a string field. Only the exact text "0" gives a blank,
                        // so an empty string is written as an empty value.
                        if (this.shijikouliang == "0")
                        {
                            sqlStr = sqlStr + "shijikouliang=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "shijikouliang=" + p(this.shijikouliang) + ",";
                        }
                        if ((this.label38.Text.Trim().Length == 0) || (this.label38.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "shizhong=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "shizhong=" + p(this.label38.Text) + ",";
                        }
                    }
                    catch
                    {
                    }
                    // print continues from sqlStr. chehao, bilishoufei, pinming and danwei follow
                    // whatever the optional block added.
                    print = sqlStr + "chehao=" + p(text.Trim()) + ",bilishoufei=" + p(JALBELIO.Form1denglu.main.bilishoufei) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",";
                    print = print + "maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",";
                    print = print + "gongsiname=" + p(JALBELIO.Form1denglu.main.gongsiname) + ",zhongliang=" + p(this.zhongliang) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim());
                    try
                    {
                        // Orders the two weighing times: the later one goes to chuchangshijian and
                        // the earlier one to ruchangshijian, so a gross at 10:30 and a tare at
                        // 10:05 put 10:30 in chuchangshijian. If one label is empty,
                        // chuchangshijian is blank and ruchangshijian gets the other. If parsing
                        // fails, the empty catch leaves both columns out of the statement.
                        if (this.maozhongshijianl.Text.Trim().Length == 0)
                        {
                            print = print + ",chuchangshijian=' ',ruchangshijian=" + p(this.pizhongshijianl.Text.Trim());
                        }
                        else if (this.pizhongshijianl.Text.Trim().Length == 0)
                        {
                            print = print + ",chuchangshijian=' ',ruchangshijian=" + p(this.maozhongshijianl.Text.Trim());
                        }
                        else
                        {
                            // DateTime.Parse uses the current culture. When this method sets the
                            // labels, they hold "yyyy-MM-dd HH:mm:ss" text.
                            DateTime time = DateTime.Parse(this.maozhongshijianl.Text.Trim());
                            DateTime time2 = DateTime.Parse(this.pizhongshijianl.Text.Trim());
                            if (time > time2)
                            {
                                print = print + ",chuchangshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(this.pizhongshijianl.Text.Trim());
                            }
                            else
                            {
                                print = print + ",chuchangshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(this.maozhongshijianl.Text.Trim());
                            }
                        }
                    }
                    catch
                    {
                    }
                    print = print + ",bei1=" + p(this.comboBox5.Text) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text);
                    // The emp write goes through strDSNbendi rather than main.SQL and has no local
                    // try. A failure here ends in the outer catch after chengzhong has already
                    // been saved.
                    AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.strDSNbendi, print, canshu.ToArray());
                    // buchongpaishe is called only after both the chengzhong and the emp writes.
                    this.buchongpaishe();
                    // With shipin "1", the captured pictures for this serial are copied from the
                    // linshi folder to the zhuapai folder under main.tupianduanfile. Gross
                    // pictures mao1 to mao4 are copied when maopi is "mz", tare pictures pi1 to
                    // pi4 otherwise, and main.maopibangfei records which set was used.
                    if (JALBELIO.Form1denglu.main.shipin == "1")
                    {
                        string str12;
                        if (this.maopi == "mz")
                        {
                            JALBELIO.Form1denglu.main.maopibangfei = "mao";
                            try
                            {
                                // Both folders end in the part of liushuihaol before the index
                                // main.kongge returns. Each file name is the whole serial plus a
                                // suffix, so for serial S the file S followed by "mao1.JPG" is
                                // copied from the linshi subfolder to the same name under zhuapai.
                                str = JALBELIO.Form1denglu.main.tupianduanfile + @"\linshi\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                str12 = JALBELIO.Form1denglu.main.tupianduanfile + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                try
                                {
                                    // Each copy has its own try and overwrites an existing target,
                                    // so a missing picture does not stop the remaining copies.
                                    File.Copy(str + @"\" + this.liushuihaol.Text + "mao1.JPG", str12 + @"\" + this.liushuihaol.Text + "mao1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + this.liushuihaol.Text + "mao2.JPG", str12 + @"\" + this.liushuihaol.Text + "mao2.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + this.liushuihaol.Text + "mao3.JPG", str12 + @"\" + this.liushuihaol.Text + "mao3.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + this.liushuihaol.Text + "mao4.JPG", str12 + @"\" + this.liushuihaol.Text + "mao4.JPG", true);
                                }
                                catch
                                {
                                }
                                // With maopiriqi "11", the copied pictures also go to imgToDB:
                                // "insert" for the same new-row cases as the chengzhong insert,
                                // "update" otherwise.
                                if (JALBELIO.Form1denglu.main.maopiriqi == "11")
                                {
                                    if (this.liushuihaol.Text.Trim().Contains("预存") || flag || this.lishipi)
                                    {
                                        JALBELIO.Form1denglu.main.imgToDB(this.liushuihaol.Text, str12, "mao", "insert");
                                    }
                                    else
                                    {
                                        JALBELIO.Form1denglu.main.imgToDB(this.liushuihaol.Text, str12, "mao", "update");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // Mirrors the gross branch with the pi suffixes and maopibangfei "pi".
                            JALBELIO.Form1denglu.main.maopibangfei = "pi";
                            try
                            {
                                str = JALBELIO.Form1denglu.main.tupianduanfile + @"\linshi\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                str12 = JALBELIO.Form1denglu.main.tupianduanfile + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                try
                                {
                                    File.Copy(str + @"\" + this.liushuihaol.Text + "pi1.JPG", str12 + @"\" + this.liushuihaol.Text + "pi1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + this.liushuihaol.Text + "pi2.JPG", str12 + @"\" + this.liushuihaol.Text + "pi2.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + this.liushuihaol.Text + "pi3.JPG", str12 + @"\" + this.liushuihaol.Text + "pi3.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + this.liushuihaol.Text + "pi4.JPG", str12 + @"\" + this.liushuihaol.Text + "pi4.JPG", true);
                                }
                                catch
                                {
                                }
                                if (JALBELIO.Form1denglu.main.maopiriqi == "11")
                                {
                                    if (this.liushuihaol.Text.Trim().Contains("预存") || flag || this.lishipi)
                                    {
                                        JALBELIO.Form1denglu.main.imgToDB(this.liushuihaol.Text, str12, "pi", "insert");
                                    }
                                    else
                                    {
                                        JALBELIO.Form1denglu.main.imgToDB(this.liushuihaol.Text, str12, "pi", "update");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Once a serial exists, button4 and button5 are disabled and button6 is
                    // enabled and highlighted. The later blocks test the disabled button5 to know
                    // that a save happened; with an empty liushuihaol it stays enabled and they
                    // are skipped.
                    if (this.liushuihaol.Text.Length > 0)
                    {
                        this.button4.Enabled = false;
                        this.button4.BackColor = Color.Transparent;
                        this.button5.BackColor = Color.Transparent;
                        this.button5.Enabled = false;
                        this.button6.Enabled = true;
                        this.button6.BackColor = Color.PaleGreen;
                    }
                    // With qiyongkoujia "11" and checkBox3 ticked, a second chengzhong row is
                    // inserted that holds only the tare from textBox1, with maozhong and jingzhong
                    // '0' and wancheng "2".
                    if ((JALBELIO.Form1denglu.main.qiyongkoujia == "11") && this.checkBox3.Checked)
                    {
                        canshu.Clear();
                        print = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                        // chanshengliushuihao runs between building the column list and the
                        // values, so liushuihaol is read for this row only after it has run.
                        this.chanshengliushuihao();
                        // str6 is the wancheng value for this extra row.
                        string str6 = "2";
                        // fajian1 and fajian2 are the literal '0' here, and yunfeidaxie receives
                        // main.shijianqidian as composed above.
                        print = print + "values(" + p(str2) + "," + p(this.tiaomacode) + ",'0','0'," + p(JALBELIO.Form1denglu.main.shijianqidian) + "," + p(this.tebieshu1) + "," + p(this.tebieshu2) + "," + p(this.chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(this.yucunliushui) + "," + p(this.jinxiaoneil.Text.Trim()) + "," + p(this.comboBox10.Text) + "," + p(this.comboBox7.Text) + ",'_',";
                        if (JALBELIO.Form1denglu.main.kgdun == "kg")
                        {
                            // The two unit branches differ only in pizhong: as typed in "kg" mode,
                            // times 1000 otherwise. riqi is the current time plus two seconds, so
                            // this row's riqi is later than that of the row just saved.
                            // maozhongshijian and pizhongshijian both take the tare time.
                            print = print + "'0','0','0'," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(this.textBox1.Text)) + ",'0',''," + p(this.pizhongsibangl.Text) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.AddSeconds(2.0).ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + ",'0','0'," + p(this.comboBox1.Text.Trim()) + ",'0','0'," + p(str6) + ",'0'," + p(this.comboBox5.Text) + ",'0'," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text.Trim()) + ",'零'," + p(this.textBox3.Text.Trim()) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui());
                        }
                        else
                        {
                            print = print + "'0','0','0'," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(this.textBox1.Text) * 1000.0) + ",'0',''," + p(this.pizhongsibangl.Text) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.AddSeconds(2.0).ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + ",'0','0'," + p(this.comboBox1.Text.Trim()) + ",'0','0'," + p(str6) + ",'0'," + p(this.comboBox5.Text) + ",'0'," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text.Trim()) + ",'零'," + p(this.textBox3.Text.Trim()) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui());
                        }
                        // The last values close the list: feiyong '0', then zidingliushui, diqu,
                        // quhao, gongsi, pizhongyichang and yichangxinxi.
                        print = print + ",'0'," + p(this.zidingliushui.Text) + "," + p(JALBELIO.Form1denglu.main.diqu) + "," + p(JALBELIO.Form1denglu.main.quhao) + "," + p(JALBELIO.Form1denglu.main.gongsi) + "," + p(this.pzyichang) + "," + p(this.ycxinxi) + ")";
                        // This insert has no local try, so a failure goes to the outer catch. The
                        // button states above are already set by then.
                        AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, print, canshu.ToArray());
                        this.buchongpaishe();
                        // For the extra row, tare pictures pi1 and pi2 are always copied, and pi3
                        // and pi4 only when main.lushu parses to more than 2: "4" copies all four,
                        // "2" copies two. A non-numeric lushu throws into the surrounding catch
                        // and skips imgToDB.
                        if (JALBELIO.Form1denglu.main.shipin == "1")
                        {
                            try
                            {
                                str = JALBELIO.Form1denglu.main.tupianduanfile + @"\linshi\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                string str12 = JALBELIO.Form1denglu.main.tupianduanfile + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                try
                                {
                                    File.Copy(str + @"\" + this.liushuihaol.Text + "pi1.JPG", str12 + @"\" + this.liushuihaol.Text + "pi1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + this.liushuihaol.Text + "pi2.JPG", str12 + @"\" + this.liushuihaol.Text + "pi2.JPG", true);
                                }
                                catch
                                {
                                }
                                if (int.Parse(JALBELIO.Form1denglu.main.lushu) > 2)
                                {
                                    try
                                    {
                                        File.Copy(str + @"\" + this.liushuihaol.Text + "pi3.JPG", str12 + @"\" + this.liushuihaol.Text + "pi3.JPG", true);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Copy(str + @"\" + this.liushuihaol.Text + "pi4.JPG", str12 + @"\" + this.liushuihaol.Text + "pi4.JPG", true);
                                    }
                                    catch
                                    {
                                    }
                                }
                                // imgToDB always receives "insert" here, because this row was just
                                // created.
                                if (JALBELIO.Form1denglu.main.maopiriqi == "11")
                                {
                                    JALBELIO.Form1denglu.main.imgToDB(this.liushuihaol.Text, str12, "pi", "insert");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    // First-weighing path (label23 empty). Blank numeric boxes become "0", then
                    // maopi decides whether a gross ("mz") or a tare ("pz") is stored; with any
                    // other maopi nothing is saved. Everything below sits in one try with an empty
                    // catch, so errors here show no message.
                    if (this.textBox5.Text.Trim().Length == 0)
                    {
                        this.textBox5.Text = "0";
                    }
                    if (this.textBox4.Text.Trim().Length == 0)
                    {
                        this.textBox4.Text = "0";
                    }
                    if (this.textBox9.Text.Trim().Length == 0)
                    {
                        this.textBox9.Text = "0";
                    }
                    if (this.textBox11.Text.Trim().Length == 0)
                    {
                        this.textBox11.Text = "0";
                    }
                    if (this.textBox12.Text.Trim().Length == 0)
                    {
                        this.textBox12.Text = "0";
                    }
                    if (this.textBox6.Text.Trim().Length == 0)
                    {
                        this.textBox6.Text = "0";
                    }
                    if (this.textBox7.Text.Trim().Length == 0)
                    {
                        this.textBox7.Text = "0";
                    }
                    try
                    {
                        // Required fields are checked in a fixed order and only the first missing
                        // one is reported. Nothing is then written, button5 stays enabled and the
                        // later save steps are skipped. pinming and danwei are checked when their
                        // bixu setting is "1"; guige and bei1 to bei7 also need their qiyong
                        // setting to be "1".
                        if (this.maopi == "mz")
                        {
                            if ((this.comboBox2.Text.Trim().Length == 0) && JALBELIO.Form1denglu.main.pinmingbixu.Equals("1"))
                            {
                                MessageBox.Show("请选择" + JALBELIO.Form1denglu.main.pinmingname + "！");
                            }
                            else if ((this.comboBox3.Text.Trim().Length == 0) && (JALBELIO.Form1denglu.main.danweibixu == "1"))
                            {
                                MessageBox.Show("请选择" + JALBELIO.Form1denglu.main.danweiname + "！");
                            }
                            else if (((JALBELIO.Form1denglu.main.qiyongguige == "1") && (this.comboBox4.Text.Trim().Length == 0)) && (JALBELIO.Form1denglu.main.guigebixu == "1"))
                            {
                                MessageBox.Show("请填写" + JALBELIO.Form1denglu.main.guigename + "！");
                            }
                            else if (((JALBELIO.Form1denglu.main.qiyongbei1 == "1") && (this.comboBox5.Text.Trim().Length == 0)) && (JALBELIO.Form1denglu.main.bei1bixu == "1"))
                            {
                                MessageBox.Show("请填写" + JALBELIO.Form1denglu.main.bei1name + "！");
                            }
                            else if (((JALBELIO.Form1denglu.main.qiyongbei2 == "1") && (this.comboBox6.Text.Trim().Length == 0)) && (JALBELIO.Form1denglu.main.bei2bixu == "1"))
                            {
                                MessageBox.Show("请填写" + JALBELIO.Form1denglu.main.bei2name + "！");
                            }
                            else if (((JALBELIO.Form1denglu.main.qiyongbei3 == "1") && (this.comboBox7.Text.Trim().Length == 0)) && (JALBELIO.Form1denglu.main.bei3bixu == "1"))
                            {
                                MessageBox.Show("请填写" + JALBELIO.Form1denglu.main.bei3name + "！");
                            }
                            else if (((JALBELIO.Form1denglu.main.qiyongbei4 == "1") && (this.comboBox8.Text.Trim().Length == 0)) && (JALBELIO.Form1denglu.main.bei4bixu == "1"))
                            {
                                MessageBox.Show("请填写" + JALBELIO.Form1denglu.main.bei4name + "！");
                            }
                            else if (((JALBELIO.Form1denglu.main.qiyongbei5 == "1") && (this.comboBox9.Text.Trim().Length == 0)) && (JALBELIO.Form1denglu.main.bei5bixu == "1"))
                            {
                                MessageBox.Show("请填写" + JALBELIO.Form1denglu.main.bei5name + "！");
                            }
                            else if (((JALBELIO.Form1denglu.main.qiyongbei6 == "1") && (this.comboBox11.Text.Trim().Length == 0)) && (JALBELIO.Form1denglu.main.bei6bixu == "1"))
                            {
                                MessageBox.Show("请填写" + JALBELIO.Form1denglu.main.bei6name + "！");
                            }
                            else if (((JALBELIO.Form1denglu.main.qiyongbei7 == "1") && (this.comboBox12.Text.Trim().Length == 0)) && (JALBELIO.Form1denglu.main.bei7bixu == "1"))
                            {
                                MessageBox.Show("请填写" + JALBELIO.Form1denglu.main.bei7name + "！");
                            }
                            else
                            {
                                // SaveCard is called when the trimmed card label is longer than
                                // four characters and main.qiyongneidao is "55", "44" or "33". It
                                // receives the untrimmed text.
                                if ((this.lab_kaohao.Text.Trim().Length > 4) && ((JALBELIO.Form1denglu.main.qiyongneidao == "55") || (JALBELIO.Form1denglu.main.qiyongneidao == "44") || (JALBELIO.Form1denglu.main.qiyongneidao == "33")))
                                {
                                    this.SaveCard(this.lab_kaohao.Text);
                                }
                                // Same composition as on the completing path, except that a
                                // yuanlaiyunfeidaxie holding neither word gives "毛重" without
                                // looking at maopi.
                                if (JALBELIO.Form1denglu.main.shijianqidian.Length > 0)
                                {
                                    if (this.yuanlaiyunfeidaxie.Contains("毛重"))
                                    {
                                        JALBELIO.Form1denglu.main.shijianqidian = "皮重" + JALBELIO.Form1denglu.main.shijianqidian + this.yuanlaiyunfeidaxie;
                                    }
                                    else if (this.yuanlaiyunfeidaxie.Contains("皮重"))
                                    {
                                        JALBELIO.Form1denglu.main.shijianqidian = "毛重" + JALBELIO.Form1denglu.main.shijianqidian + this.yuanlaiyunfeidaxie;
                                    }
                                    else
                                    {
                                        JALBELIO.Form1denglu.main.shijianqidian = "毛重" + JALBELIO.Form1denglu.main.shijianqidian + this.yuanlaiyunfeidaxie;
                                    }
                                }
                                else
                                {
                                    // On this path the time is again one minute before now, and
                                    // the 46-character limit below applies as well.
                                    DateTime time4 = DateTime.Now.AddMinutes(-1.0);
                                    if (this.yuanlaiyunfeidaxie.Contains("毛重"))
                                    {
                                        JALBELIO.Form1denglu.main.shijianqidian = "皮重" + time4.ToString("yyyy-MM-dd HH:mm:ss") + this.yuanlaiyunfeidaxie;
                                    }
                                    else if (this.yuanlaiyunfeidaxie.Contains("皮重"))
                                    {
                                        JALBELIO.Form1denglu.main.shijianqidian = "毛重" + time4.ToString("yyyy-MM-dd HH:mm:ss") + this.yuanlaiyunfeidaxie;
                                    }
                                    else
                                    {
                                        JALBELIO.Form1denglu.main.shijianqidian = "毛重" + time4.ToString("yyyy-MM-dd HH:mm:ss") + this.yuanlaiyunfeidaxie;
                                    }
                                }
                                if (JALBELIO.Form1denglu.main.shijianqidian.Length > 0x2e)
                                {
                                    JALBELIO.Form1denglu.main.shijianqidian = "零";
                                }
                                // Errors anywhere in the gross save, including the chengzhong
                                // insert, the emp update and the list changes, are swallowed by
                                // the empty catch after it. The button switch that follows depends
                                // only on liushuihaol having text.
                                try
                                {
                                    canshu.Clear();
                                    print = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                    // With maoi 0 a fresh gross row is inserted. A non-zero maoi
                                    // sends the save to the chongfu handling of this plate's rows
                                    // with wancheng '0': "2" closes them and saves again, "3"
                                    // overwrites one, "1" deletes them and saves again, "4"
                                    // abandons the save.
                                    if (this.maoi == 0)
                                    {
                                        this.chanshengliushuihao();
                                        if (this.textBox5.Text.Trim().Length == 0)
                                        {
                                            this.textBox5.Text = "0";
                                        }
                                        // str7 is the wancheng value of the new gross row, "0" by
                                        // default. It becomes "1" when the fee is positive and
                                        // either (bei33 "1" or kaiqishoufei not "0") comes with
                                        // shoufeimoshi2 "2", or qiyongdanjia and zongzhongshoufei
                                        // are both "1". A fee of 20 with qiyongdanjia "1" and
                                        // zongzhongshoufei "1" therefore stores wancheng "1".
                                        string str7 = "0";
                                        if ((this.textBox9.Text.Trim().Length > 0) && (double.Parse(this.textBox9.Text) > 0.0))
                                        {
                                            if ((JALBELIO.Form1denglu.main.bei33.ToString() == "1") || (JALBELIO.Form1denglu.main.kaiqishoufei != "0"))
                                            {
                                                if (JALBELIO.Form1denglu.main.shoufeimoshi2 == "2")
                                                {
                                                    str7 = "1";
                                                }
                                            }
                                            if ((JALBELIO.Form1denglu.main.qiyongdanjia == "1") && (JALBELIO.Form1denglu.main.zongzhongshoufei == "1"))
                                            {
                                                str7 = "1";
                                            }
                                        }
                                        // The values follow the column list position by position.
                                        // jiesuan '_' and the fixed '0', '' and '零' entries fill
                                        // slots without placeholders.
                                        print = print + "values(" + p(str2) + "," + p(this.tiaomacode) + "," + p(this.bencicunshu) + "," + p(this.leijifahuo) + "," + p(this.chalv.ToString("f2")) + "," + p(this.tebieshu1) + "," + p(this.tebieshu2) + "," + p(this.chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",";
                                        print = print + p(this.yucunliushui) + "," + p(this.jinxiaoneil.Text.Trim()) + "," + p(this.comboBox10.Text.Trim()) + "," + p(this.comboBox11.Text.Trim()) + "," + p(this.comboBox12.Text.Trim()) + "," + p(double.Parse(this.textBox37.Text.Trim())) + "," + p(double.Parse(this.textBox48.Text.Trim())) + "," + p(double.Parse(this.textBox39.Text.Trim())) + "," + p(JALBELIO.Form1denglu.main.shijianqidian) + "," + p(double.Parse(this.textBox41.Text.Trim())) + "," + p(double.Parse(this.textBox43.Text.Trim())) + ",'_'," + p(this.comboBox7.Text.Trim()) + "," + p(this.comboBox8.Text.Trim()) + "," + p(this.comboBox9.Text.Trim()) + "," + p(this.hetongyue) + ",";
                                        if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                        {
                                            // Builds a gross-only row: maozhong from textBox8,
                                            // pizhong and jingzhong '0', pizhongsibang empty, and
                                            // both time columns set to the gross time. Units
                                            // follow the completing path: weights as typed in "kg"
                                            // mode, times 1000 otherwise, and lingkou multiplied
                                            // only under "相加".
                                            print = print + p(double.Parse(this.textBox6.Text.Trim())) + "," + p(double.Parse(this.textBox7.Text.Trim())) + "," + p(num) + "," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text)) + ",'0','0'," + p(this.maozhongsibangl.Text) + ",''," + p(this.maozhongshijianl.Text.Trim()) + "," + p(this.maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + "," + p(double.Parse(this.textBox9.Text)) + "," + p(str7) + "," + p(this.zhongliang) + "," + p(this.shijikouliang) + "," + p(this.comboBox1.Text.Trim()) + "," + p(this.textBox5.Text.Trim()) + ",'0'," + p(this.textBox4.Text) + "," + p(this.comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(this.textBox9.Text)) + "," + p(this.textBox3.Text.Trim()) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui()) + "," + p(this.zidingliushui.Text) + "," + p(JALBELIO.Form1denglu.main.diqu) + "," + p(JALBELIO.Form1denglu.main.quhao) + "," + p(JALBELIO.Form1denglu.main.gongsi) + "," + p(this.pzyichang) + "," + p(this.ycxinxi) + ")";
                                        }
                                        else if (JALBELIO.Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            print = print + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + "," + p(num) + "," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text) * 1000.0) + ",'0','0'," + p(this.maozhongsibangl.Text) + ",''," + p(this.maozhongshijianl.Text.Trim()) + "," + p(this.maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + "," + p(double.Parse(this.textBox9.Text)) + "," + p(str7) + "," + p(this.zhongliang) + "," + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + "," + p(this.comboBox1.Text.Trim()) + "," + p(double.Parse(this.textBox5.Text.Trim()) * 1000.0) + ",'0'," + p(this.textBox4.Text) + "," + p(this.comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(this.textBox9.Text)) + "," + p(this.textBox3.Text.Trim()) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui()) + "," + p(this.zidingliushui.Text) + "," + p(JALBELIO.Form1denglu.main.diqu) + "," + p(JALBELIO.Form1denglu.main.quhao) + "," + p(JALBELIO.Form1denglu.main.gongsi) + "," + p(this.pzyichang) + "," + p(this.ycxinxi) + ")";
                                        }
                                        else
                                        {
                                            print = print + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + "," + p(num) + "," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text) * 1000.0) + ",'0','0'," + p(this.maozhongsibangl.Text) + ",''," + p(this.maozhongshijianl.Text.Trim()) + "," + p(this.maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + "," + p(double.Parse(this.textBox9.Text)) + "," + p(str7) + "," + p(this.zhongliang) + "," + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + "," + p(this.comboBox1.Text.Trim()) + "," + p(this.textBox5.Text.Trim()) + ",'0'," + p(this.textBox4.Text) + "," + p(this.comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(this.textBox9.Text)) + "," + p(this.textBox3.Text.Trim()) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui()) + "," + p(this.zidingliushui.Text) + "," + p(JALBELIO.Form1denglu.main.diqu) + "," + p(JALBELIO.Form1denglu.main.quhao) + "," + p(JALBELIO.Form1denglu.main.gongsi) + "," + p(this.pzyichang) + "," + p(this.ycxinxi) + ")";
                                        }
                                        // Goes through main.SQL with no local try. A failure is
                                        // swallowed by the catch around the gross save, so
                                        // zidongzhuangtai is skipped.
                                        AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, print, canshu.ToArray());
                                        this.zidongzhuangtai();
                                    }
                                    else if (JALBELIO.Form1denglu.main.chongfu == "2")
                                    {
                                        // chongfu "2": this plate's rows with wancheng '0' are set
                                        // to '1', maoi is reset, and baocunhanshu runs again and
                                        // takes the maoi 0 insert. When that nested call returns,
                                        // this call goes on with gengxinbaocunshijian,
                                        // zidongzhuangtai and the picture and emp steps below,
                                        // which the nested call has also run.
                                        canshu.Clear();
                                        // Only rows still marked wancheng '0' are closed, so
                                        // finished rows for the plate are untouched.
                                        sqlStr = "UPDATE chengzhong set tiaoma=" + p(this.tiaomacode) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",wancheng = '1' where chehao= " + p(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()) + " and wancheng = '0'";
                                        AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, sqlStr, canshu.ToArray());
                                        // maoi must be 0 before the nested call; otherwise that
                                        // call would take this branch again and recurse without
                                        // end.
                                        this.maoi = 0;
                                        this.baocunhanshu();
                                        this.gengxinbaocunshijian();
                                        this.zidongzhuangtai();
                                    }
                                    else if (JALBELIO.Form1denglu.main.chongfu == "3")
                                    {
                                        // chongfu "3" reuses the plate's open row (wancheng '0').
                                        // Its serials go into liushuihaol, zidingliushui and
                                        // jinxiaoneil. With several matching rows the last one
                                        // wins, and with none the form keeps its current serial
                                        // for the UPDATE.
                                        string sqlQuery = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao=@p0 and wancheng='0' ";
                                        try
                                        {
                                            // The combined plate is passed directly as the single
                                            // value for @p0.
                                            foreach (DataRow row3 in AccessHelper.ExecuteDataTable(JALBELIO.Form1denglu.main.SQL, sqlQuery, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Rows)
                                            {
                                                this.liushuihaol.Text = row3[0].ToString();
                                                this.zidingliushui.Text = row3[1].ToString();
                                                this.jinxiaoneil.Text = row3[2].ToString();
                                                // With qiyongtiaoma "1", the stored tiaoma is reused
                                                // unless it is "0". In that case a new code is built
                                                // from tiaomaqianzhui, today's date as yyMMdd,
                                                // tiaomahouzhui, and the part of the serial from the
                                                // main.kongge index with " 0" removed, so " 0012"
                                                // becomes "012".
                                                if (JALBELIO.Form1denglu.main.qiyongtiaoma == "1")
                                                {
                                                    this.tiaomacode = row3["tiaoma"].ToString();
                                                    if (this.tiaomacode.Trim() == "0")
                                                    {
                                                        string str8 = this.liushuihaol.Text.Substring(Form1denglu.main.kongge(this.liushuihaol.Text));
                                                        str8 = str8.Replace(" 0", "");
                                                        this.tiaomacode = JALBELIO.Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + JALBELIO.Form1denglu.main.tiaomahouzhui.Trim() + str8.Trim();
                                                    }
                                                }
                                            }
                                            // str9 is the yunfeidaxie value: "毛重" plus the time
                                            // one minute ago. Unlike the insert, it ignores
                                            // main.shijianqidian.
                                            string str9 = "毛重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
                                            canshu.Clear();
                                            // Overwrites the reused row with the new gross:
                                            // maozhong from textBox8, pizhong and jingzhong '0',
                                            // pizhongsibang blank, both time columns set to the
                                            // gross time, and zhenghao set again from textBox3.
                                            // fahuoyuan is rewritten only when yuanlaiyunfei is
                                            // "0".
                                            sqlStr = "UPDATE chengzhong set beiyongjine=" + p(this.chalv.ToString("f2")) + ",tiaoma=" + p(this.tiaomacode) + ",fajian1 = " + p(this.bencicunshu) + ",fajian2 = " + p(this.leijifahuo) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",yucunliushui=" + p(this.yucunliushui) + ",leixing=" + p(this.comboBox10.Text.Trim()) + ",jiesuan='_',bei3=" + p(this.comboBox7.Text.Trim()) + ",bei4=" + p(this.comboBox8.Text.Trim()) + ",bei5=" + p(this.comboBox9.Text.Trim()) + ",zidingliushui =" + p(this.zidingliushui.Text) + ",diqu = " + p(JALBELIO.Form1denglu.main.diqu) + ",quhao = " + p(JALBELIO.Form1denglu.main.quhao) + ",gongsi = " + p(JALBELIO.Form1denglu.main.gongsi) + ",pizhongyichang = " + p(this.pzyichang) + ",yichangxinxi = " + p(this.ycxinxi) + ",";
                                            print = sqlStr + "shuifenkouzhong=" + p(this.hetongyue) + ",bei6=" + p(this.comboBox11.Text.Trim()) + ",bei7=" + p(this.comboBox12.Text.Trim()) + ",yunfeidanjia=" + p(double.Parse(this.textBox37.Text.Trim())) + ",yingjieyunfei=" + p(double.Parse(this.textBox48.Text.Trim())) + ",yunfeijine=" + p(double.Parse(this.textBox39.Text.Trim())) + ",yunfeidaxie=" + p(str9) + ",kouyunfei=" + p(double.Parse(this.textBox41.Text.Trim())) + ",kouhuokuan=" + p(double.Parse(this.textBox43.Text.Trim())) + ",";
                                            if (this.yuanlaiyunfei == "0")
                                            {
                                                print = print + "fahuoyuan=" + p(JALBELIO.Form1denglu.main.getzhibanliushui()) + ",";
                                            }
                                            if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                            {
                                                print = print + "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim())) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim())) + ",lingkou2=" + p(num) + ",zhenghao=" + p(this.textBox3.Text.Trim()) + ",zhefangxishu=" + p(this.textBox11.Text.Trim()) + ",fangliang=" + p(this.textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text)) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(this.textBox9.Text)) + ",zhongliang=" + p(this.zhongliang) + ",shijikouliang=" + p(this.shijikouliang) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(this.comboBox5.Text) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text) + " where liushuihao=" + p(this.liushuihaol.Text.Trim());
                                            }
                                            else if (JALBELIO.Form1denglu.main.gongshikouzhong == "相加")
                                            {
                                                print = print + "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + ",lingkou2=" + p(num) + ",zhenghao=" + p(this.textBox3.Text.Trim()) + ",zhefangxishu=" + p(this.textBox11.Text.Trim()) + ",fangliang=" + p(this.textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text) * 1000.0) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(this.textBox9.Text)) + ",zhongliang=" + p(this.zhongliang) + ",shijikouliang=" + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim()) + ",lingkou=" + p(double.Parse(this.textBox5.Text.Trim()) * 1000.0) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(this.comboBox5.Text) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text) + " where liushuihao=" + p(this.liushuihaol.Text.Trim());
                                            }
                                            else
                                            {
                                                print = print + "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + ",lingkou2=" + p(num) + ",zhenghao=" + p(this.textBox3.Text.Trim()) + ",zhefangxishu=" + p(this.textBox11.Text.Trim()) + ",fangliang=" + p(this.textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text) * 1000.0) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(this.textBox9.Text)) + ",zhongliang=" + p(this.zhongliang) + ",shijikouliang=" + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(this.comboBox5.Text) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text) + " where liushuihao=" + p(this.liushuihaol.Text.Trim());
                                            }
                                            // Any failure in the lookup or in this UPDATE is
                                            // swallowed, and zhuatupian below still runs with
                                            // whatever serial the form holds.
                                            AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, print, canshu.ToArray());
                                        }
                                        catch
                                        {
                                        }
                                        // main.zhuatupian receives "mao", the serial, the combined
                                        // plate, textBox1 and jinxiaoneil. It is outside the local
                                        // try, so a failure ends the gross save at the catch that
                                        // wraps it.
                                        JALBELIO.Form1denglu.main.zhuatupian("mao", this.liushuihaol.Text, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), this.textBox1.Text, this.jinxiaoneil.Text);
                                        JALBELIO.Form1denglu.main.maopibangfei = "mao";
                                        this.gengxinbaocunshijian();
                                        this.zidongzhuangtai();
                                    }
                                    else if (JALBELIO.Form1denglu.main.chongfu == "1")
                                    {
                                        // chongfu "1": every row for the plate with wancheng '0'
                                        // is deleted, then maoi is reset and the method runs again
                                        // to insert a fresh gross row. Unlike "2",
                                        // gengxinbaocunshijian is not called afterwards.
                                        sqlStr = "DELETE FROM chengzhong where chehao=@p0 and wancheng='0'";
                                        AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, sqlStr, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim());
                                        this.maoi = 0;
                                        this.baocunhanshu();
                                        this.zidongzhuangtai();
                                    }
                                    else if (JALBELIO.Form1denglu.main.chongfu == "4")
                                    {
                                        // chongfu "4" leaves the method at once. No picture, emp
                                        // or cleanup step runs, and main.shijianqidian keeps the
                                        // value composed above instead of being reset.
                                        return;
                                    }
                                    // With a non-zero maoi and a chongfu value other than 1 to 4,
                                    // no chengzhong statement runs, but the steps from here on
                                    // still do.
                                    this.buchongpaishe();
                                    // The old zhuapai gross pictures for this serial are deleted
                                    // before the copy, so a picture missing from linshi leaves no
                                    // older file of the same name behind.
                                    if (JALBELIO.Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            string str10 = JALBELIO.Form1denglu.main.tupianduanfile + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                            string path = str10 + @"\" + this.liushuihaol.Text.Trim() + "mao1.JPG";
                                            string str12 = str10 + @"\" + this.liushuihaol.Text.Trim() + "mao2.JPG";
                                            string str13 = str10 + @"\" + this.liushuihaol.Text.Trim() + "mao3.JPG";
                                            string str14 = str10 + @"\" + this.liushuihaol.Text.Trim() + "mao4.JPG";
                                            if (File.Exists(path))
                                            {
                                                File.Delete(path);
                                            }
                                            if (File.Exists(str12))
                                            {
                                                File.Delete(str12);
                                            }
                                            if (File.Exists(str13))
                                            {
                                                File.Delete(str13);
                                            }
                                            if (File.Exists(str14))
                                            {
                                                File.Delete(str14);
                                            }
                                            // Copies mao1 to mao4 from linshi as on the completing
                                            // path. imgToDB receives "insert" whenever maopiriqi
                                            // is "11", also after chongfu "3" updated an existing
                                            // row.
                                            try
                                            {
                                                string str11 = JALBELIO.Form1denglu.main.tupianduanfile + @"\linshi\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                                try
                                                {
                                                    File.Copy(str11 + @"\" + this.liushuihaol.Text + "mao1.JPG", str10 + @"\" + this.liushuihaol.Text + "mao1.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(str11 + @"\" + this.liushuihaol.Text + "mao2.JPG", str10 + @"\" + this.liushuihaol.Text + "mao2.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(str11 + @"\" + this.liushuihaol.Text + "mao3.JPG", str10 + @"\" + this.liushuihaol.Text + "mao3.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(str11 + @"\" + this.liushuihaol.Text + "mao4.JPG", str10 + @"\" + this.liushuihaol.Text + "mao4.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                if (JALBELIO.Form1denglu.main.maopiriqi == "11")
                                                {
                                                    JALBELIO.Form1denglu.main.imgToDB(this.liushuihaol.Text, str10, "mao", "insert");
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
                                    // main.taoda is set to "0" on the gross path and to "2" on the
                                    // tare path.
                                    JALBELIO.Form1denglu.main.taoda = "0";
                                    // emp update for a gross-only save. It follows the same
                                    // blanking rules as the completing path, but pizhongsibang and
                                    // pizhongshijian are blank and no totals such as leijicheci
                                    // are written.
                                    double num9 = this.dayincishu + 1.0;
                                    canshu.Clear();
                                    sqlStr = "UPDATE emp set tiaoma=" + p(this.tiaomacode) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(this.jinxiaoneil.Text.Trim()) + ",leixing=" + p(this.comboBox10.Text.Trim()) + ",jiesuan=' ',bei3=" + p(this.comboBox7.Text.Trim()) + ",bei4=" + p(this.comboBox8.Text.Trim()) + ",bei5=" + p(this.comboBox9.Text.Trim()) + ",";
                                    // Unlike the completing path, fajian3 and baoguanyijian are
                                    // not touched here.
                                    sqlStr = sqlStr + "fujian1=' ',fujian2=' ',fujian3=' ',fujian4=' ',fujian5=' ',fujian6=' ',";
                                    sqlStr = sqlStr + "bangfeiname=" + p(JALBELIO.Form1denglu.main.bangfeiname) + ",danweiname=" + p(JALBELIO.Form1denglu.main.danweiname) + ",dianhua=" + p(JALBELIO.Form1denglu.main.dianhua) + ",dibuwenzi=" + p(JALBELIO.Form1denglu.main.dibuwenzi) + ",jianbang=" + p(JALBELIO.Form1denglu.main.jianbang) + ",baoguan=" + p(JALBELIO.Form1denglu.main.baoguan) + ",siji=" + p(JALBELIO.Form1denglu.main.siji) + ",yilian=" + p(JALBELIO.Form1denglu.main.yilian) + ",erlian=" + p(JALBELIO.Form1denglu.main.erlian) + ",sanlian=" + p(JALBELIO.Form1denglu.main.sanlian) + ",silian=" + p(JALBELIO.Form1denglu.main.silian) + ",wulian=" + p(JALBELIO.Form1denglu.main.wulian) + ",";
                                    sqlStr = sqlStr + "bei6=" + p(this.comboBox11.Text.Trim()) + ",bei7=" + p(this.comboBox12.Text.Trim()) + ",";
                                    if (JALBELIO.Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                                    {
                                        sqlStr = sqlStr + "kouliangname = " + p(this.comboBox1.Text) + ",";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "kouliangname = " + p(JALBELIO.Form1denglu.main.kouliangname) + ",";
                                    }
                                    sqlStr = sqlStr + "zidingliushui =" + p(this.zidingliushui.Text) + ",diqu = " + p(JALBELIO.Form1denglu.main.diqu) + ",quhao = " + p(JALBELIO.Form1denglu.main.quhao) + ",gongsi = " + p(JALBELIO.Form1denglu.main.gongsi) + ",yichangxinxi = " + p(this.ycxinxi) + ",";
                                    // This block matches the completing path field for field, and
                                    // the tare path has a third copy. A change to one column rule
                                    // needs the same change in all three.
                                    try
                                    {
                                        if (this.bencicunshu == 0.0)
                                        {
                                            sqlStr = sqlStr + "fajian1=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "fajian1=" + p(this.bencicunshu.ToString()) + ",";
                                        }
                                        if (this.leijifahuo == 0.0)
                                        {
                                            sqlStr = sqlStr + "fajian2=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "fajian2=" + p(this.leijifahuo.ToString()) + ",";
                                        }
                                        if ((this.textBox6.Text.Trim().Length == 0) || (this.textBox6.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "yuanfa=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "yuanfa=" + p(this.textBox6.Text) + ",";
                                        }
                                        if ((this.textBox37.Text.Trim().Length == 0) || (this.textBox37.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "yunfeidanjia=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "yunfeidanjia=" + p(this.textBox37.Text.Trim()) + ",";
                                        }
                                        if ((this.textBox48.Text.Trim().Length == 0) || (this.textBox48.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "yingjieyunfei=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "yingjieyunfei=" + p(this.textBox48.Text.Trim()) + ",";
                                        }
                                        if ((this.textBox39.Text.Trim().Length == 0) || (this.textBox39.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "yunfeijine=' ',yunfeidaxie=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "yunfeijine=" + p(this.textBox39.Text.Trim()) + ",yunfeidaxie=" + p(JinDaxie.ConvertSum(this.textBox39.Text.Trim())) + ",";
                                        }
                                        if ((this.textBox41.Text.Trim().Length == 0) || (this.textBox41.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "kouyunfei=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "kouyunfei=" + p(this.textBox41.Text.Trim()) + ",";
                                        }
                                        if (this.hetongyue == 0.0)
                                        {
                                            sqlStr = sqlStr + "hetongyue=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "hetongyue=" + p(this.hetongyue) + ",";
                                        }
                                        if ((this.textBox7.Text.Trim().Length == 0) || (this.textBox7.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "sunhao=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "sunhao=" + p(this.textBox7.Text) + ",";
                                        }
                                        if ((this.yucunliushui.Length > 2) && (JALBELIO.Form1denglu.main.erhao == "44"))
                                        {
                                            sqlStr = sqlStr + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                        }
                                        else
                                        {
                                            if ((this.textBox4.Text.Trim().Length == 0) || (this.textBox4.Text.Trim() == "0"))
                                            {
                                                sqlStr = sqlStr + "danjia=' ',";
                                            }
                                            else
                                            {
                                                sqlStr = sqlStr + "danjia=" + p(this.textBox4.Text) + ",";
                                            }
                                            if ((this.textBox43.Text.Trim().Length == 0) || (this.textBox43.Text.Trim() == "0"))
                                            {
                                                sqlStr = sqlStr + "kouhuokuan=' ',";
                                            }
                                            else
                                            {
                                                sqlStr = sqlStr + "kouhuokuan=" + p(this.textBox43.Text.Trim()) + ",";
                                            }
                                            if ((this.textBox9.Text.Trim().Length == 0) || (this.textBox9.Text.Trim() == "0"))
                                            {
                                                sqlStr = sqlStr + "jinedaxie=' ',feiyong=' ',";
                                            }
                                            else
                                            {
                                                sqlStr = sqlStr + "jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",feiyong=" + p(this.textBox9.Text) + ",";
                                            }
                                            if ((this.label39.Text.Trim().Length == 0) || (this.label39.Text.Trim() == "0"))
                                            {
                                                sqlStr = sqlStr + "feiyong2=' ',";
                                            }
                                            else
                                            {
                                                sqlStr = sqlStr + "feiyong2=" + p(this.label39.Text.Trim()) + ",";
                                            }
                                        }
                                        if ((this.textBox2.Text.Trim().Length == 0) || (this.textBox2.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "lingkou2=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "lingkou2=" + p(this.textBox2.Text) + ",";
                                        }
                                        if ((this.textBox11.Text.Trim().Length == 0) || (this.textBox11.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "zhefangxishu=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "zhefangxishu=" + p(this.textBox11.Text) + ",";
                                        }
                                        if ((this.textBox12.Text.Trim().Length == 0) || (this.textBox12.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "fangliang=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "fangliang=" + p(this.textBox12.Text) + ",";
                                        }
                                        if ((this.textBox1.Text.Trim().Length == 0) || (this.textBox1.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "pizhong=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "pizhong=" + p(this.textBox1.Text) + ",";
                                        }
                                        if ((this.label23.Text.Trim().Length == 0) || (this.label23.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "jingzhong=' ',daxie=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "jingzhong=" + p(this.label23.Text) + ",daxie=" + p(this.label25.Text.Trim()) + ",";
                                        }
                                        if ((this.textBox8.Text.Trim().Length == 0) || (this.textBox8.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "maozhong=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "maozhong=" + p(this.textBox8.Text) + ",";
                                        }
                                        if ((this.textBox5.Text.Trim().Length == 0) || (this.textBox5.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "lingkou=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "lingkou=" + p(this.textBox5.Text.Trim()) + ",";
                                        }
                                        if (this.shijikouliang == "0")
                                        {
                                            sqlStr = sqlStr + "shijikouliang=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "shijikouliang=" + p(this.shijikouliang) + ",";
                                        }
                                        if ((this.label38.Text.Trim().Length == 0) || (this.label38.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "shizhong=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "shizhong=" + p(this.label38.Text) + ",";
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // Serial selection works as on the completing path. With
                                    // suodingmaopi "1" it uses jinxiaoneil, which this path does
                                    // not recompute from a count.
                                    if (JALBELIO.Form1denglu.main.liushuiguize == "chazhang")
                                    {
                                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.chazhangliushui.Text.Trim()) + ",";
                                    }
                                    else if (JALBELIO.Form1denglu.main.suodingmaopi == "0")
                                    {
                                        if (JALBELIO.Form1denglu.main.liushuiyangshi == "0")
                                        {
                                            if (JALBELIO.Form1denglu.main.liushuiguize == "riqi")
                                            {
                                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.liushuihaol.Text.Substring(Form1denglu.main.kongge(this.liushuihaol.Text))) + ",";
                                            }
                                            else
                                            {
                                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.zidingliushui.Text.Substring(Form1denglu.main.kongge(this.zidingliushui.Text))) + ",";
                                            }
                                        }
                                        else if (JALBELIO.Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.liushuihaol.Text) + ",";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.zidingliushui.Text) + ",";
                                        }
                                    }
                                    else if (JALBELIO.Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.jinxiaoneil.Text) + ",";
                                    }
                                    else if (JALBELIO.Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.jinxiaoneil.Text) + ",";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.jinxiaoneil.Text) + ",";
                                    }
                                    // dayincishu and kgdun come first here, then the combined
                                    // plate, the names and the gross signer and time, with the
                                    // tare ones left blank.
                                    print = sqlStr + "dayincishu=" + p(num9) + ",kgdun=" + p(JALBELIO.Form1denglu.main.kgdun) + ",chehao=" + p(text.Trim()) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",bilishoufei=" + p(JALBELIO.Form1denglu.main.bilishoufei) + ",maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=' ',riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",gongsiname=" + p(JALBELIO.Form1denglu.main.gongsiname) + ",zhongliang=" + p(this.zhongliang) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim());
                                    try
                                    {
                                        // Same ordering of the two times as on the completing
                                        // path. When pizhongshijianl is empty, chuchangshijian is
                                        // blank and ruchangshijian gets the gross time.
                                        if (this.maozhongshijianl.Text.Trim().Length == 0)
                                        {
                                            print = print + ",chuchangshijian=' ',ruchangshijian=" + p(this.pizhongshijianl.Text.Trim());
                                        }
                                        else if (this.pizhongshijianl.Text.Trim().Length == 0)
                                        {
                                            print = print + ",chuchangshijian=' ',ruchangshijian=" + p(this.maozhongshijianl.Text.Trim());
                                        }
                                        else
                                        {
                                            DateTime time2 = DateTime.Parse(this.maozhongshijianl.Text.Trim());
                                            DateTime time3 = DateTime.Parse(this.pizhongshijianl.Text.Trim());
                                            if (time2 > time3)
                                            {
                                                print = print + ",chuchangshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(this.pizhongshijianl.Text.Trim());
                                            }
                                            else
                                            {
                                                print = print + ",chuchangshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(this.maozhongshijianl.Text.Trim());
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    print = print + ",bei1=" + p(this.comboBox5.Text) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text.Trim());
                                    // Goes through strDSNbendi. A failure is swallowed by the
                                    // catch around the gross save, and main.maozhs is then left
                                    // unchanged.
                                    AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.strDSNbendi, print, canshu.ToArray());
                                    // Removing before adding keeps a single entry of textBox3 in
                                    // main.maozhs, even when the same plate is saved twice.
                                    JALBELIO.Form1denglu.main.maozhs.Remove(this.textBox3.Text.Trim());
                                    JALBELIO.Form1denglu.main.maozhs.Add(this.textBox3.Text.Trim());
                                    // maopibangfei "mao" is set after the emp write, so it is
                                    // skipped when that write fails.
                                    JALBELIO.Form1denglu.main.maopibangfei = "mao";
                                }
                                catch
                                {
                                }
                                // The buttons switch whenever liushuihaol has text, even when a
                                // step inside the try above threw.
                                if (this.liushuihaol.Text.Length > 0)
                                {
                                    this.button4.Enabled = false;
                                    this.button4.BackColor = Color.Transparent;
                                    this.button5.BackColor = Color.Transparent;
                                    this.button5.Enabled = false;
                                    this.button6.Enabled = true;
                                    this.button6.BackColor = Color.PaleGreen;
                                }
                            }
                        }
                        else if (this.maopi == "pz")
                        {
                            // Tare path. Card handling and the shijianqidian composition match the
                            // gross path, except that a yuanlaiyunfeidaxie holding neither word
                            // gives "皮重".
                            if ((this.lab_kaohao.Text.Trim().Length > 4) && ((JALBELIO.Form1denglu.main.qiyongneidao == "55") || (JALBELIO.Form1denglu.main.qiyongneidao == "44") || (JALBELIO.Form1denglu.main.qiyongneidao == "33")))
                            {
                                this.SaveCard(this.lab_kaohao.Text);
                            }
                            // taoda is set before anything is saved, so it stays "2" even when a
                            // later step fails.
                            JALBELIO.Form1denglu.main.taoda = "2";
                            if (JALBELIO.Form1denglu.main.shijianqidian.Length > 0)
                            {
                                if (this.yuanlaiyunfeidaxie.Contains("毛重"))
                                {
                                    JALBELIO.Form1denglu.main.shijianqidian = "皮重" + JALBELIO.Form1denglu.main.shijianqidian + this.yuanlaiyunfeidaxie;
                                }
                                else if (this.yuanlaiyunfeidaxie.Contains("皮重"))
                                {
                                    JALBELIO.Form1denglu.main.shijianqidian = "毛重" + JALBELIO.Form1denglu.main.shijianqidian + this.yuanlaiyunfeidaxie;
                                }
                                else
                                {
                                    JALBELIO.Form1denglu.main.shijianqidian = "皮重" + JALBELIO.Form1denglu.main.shijianqidian + this.yuanlaiyunfeidaxie;
                                }
                            }
                            else
                            {
                                DateTime time5 = DateTime.Now.AddMinutes(-1.0);
                                if (this.yuanlaiyunfeidaxie.Contains("毛重"))
                                {
                                    JALBELIO.Form1denglu.main.shijianqidian = "皮重" + time5.ToString("yyyy-MM-dd HH:mm:ss") + this.yuanlaiyunfeidaxie;
                                }
                                else if (this.yuanlaiyunfeidaxie.Contains("皮重"))
                                {
                                    JALBELIO.Form1denglu.main.shijianqidian = "毛重" + time5.ToString("yyyy-MM-dd HH:mm:ss") + this.yuanlaiyunfeidaxie;
                                }
                                else
                                {
                                    JALBELIO.Form1denglu.main.shijianqidian = "皮重" + time5.ToString("yyyy-MM-dd HH:mm:ss") + this.yuanlaiyunfeidaxie;
                                }
                            }
                            if (JALBELIO.Form1denglu.main.shijianqidian.Length > 0x2e)
                            {
                                JALBELIO.Form1denglu.main.shijianqidian = "零";
                            }
                            // With pii 0 a new tare is stored. A non-zero pii sends the save to
                            // the chongfu handling of this plate's rows with wancheng '2'.
                            if (this.pii == 0)
                            {
                                // Looks in chechehao for a stored tare for the combined plate. The
                                // last matching row supplies str16 (its serial), num10 (its
                                // pizhong) and str17 (its time); with no row, str16 stays empty.
                                string str15 = "select liushuihao,pizhong,pizhongshijian from chechehao where chehao=@p0";
                                string str16 = "";
                                string str17 = "";
                                double num10 = 0.0;
                                // The combined plate is the single @p0 value.
                                DataTable table5 = AccessHelper.ExecuteDataTable(JALBELIO.Form1denglu.main.SQL, str15, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim());
                                foreach (DataRow row5 in table5.Rows)
                                {
                                    str16 = row5["liushuihao"].ToString();
                                    num10 = Convert.ToDouble(row5["pizhong"].ToString());
                                    str17 = row5["pizhongshijian"].ToString();
                                }
                                // A new tare row is inserted when there is no stored tare or when
                                // its serial contains "车辆". Otherwise the user is asked whether to
                                // reuse the stored one.
                                if ((str16.Trim().Length == 0) || str16.Contains("车辆"))
                                {
                                    canshu.Clear();
                                    // Unlike the gross insert, this column list has no
                                    // beiyongjine, so the values below have one slot fewer at the
                                    // start.
                                    print = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                    // chanshengliushuihao runs before liushuihaol is read into the
                                    // values.
                                    this.chanshengliushuihao();
                                    if (this.textBox5.Text.Trim().Length == 0)
                                    {
                                        this.textBox5.Text = "0";
                                    }
                                    // text2 is the wancheng value of the new tare row: "2" by
                                    // default, and "1" under the same fee rules that give "1" on
                                    // the gross path. A gross row uses "0" by default, so the
                                    // chongfu queries can tell the two kinds of open first
                                    // weighing apart.
                                    string text2 = "2";
                                    if ((this.textBox9.Text.Trim().Length > 0) && (double.Parse(this.textBox9.Text) > 0.0))
                                    {
                                        if ((Convert.ToString(JALBELIO.Form1denglu.main.bei33) == "1") || (JALBELIO.Form1denglu.main.kaiqishoufei != "0"))
                                        {
                                            if (JALBELIO.Form1denglu.main.shoufeimoshi2 == "2")
                                            {
                                                text2 = "1";
                                            }
                                        }
                                        if ((JALBELIO.Form1denglu.main.qiyongdanjia == "1") && (JALBELIO.Form1denglu.main.zongzhongshoufei == "1"))
                                        {
                                            text2 = "1";
                                        }
                                    }
                                    print = print + "values(" + p(str2) + "," + p(this.tiaomacode) + "," + p(this.bencicunshu) + "," + p(this.leijifahuo) + "," + p(this.tebieshu1) + "," + p(this.tebieshu2) + "," + p(this.chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",";
                                    print = print + p(this.yucunliushui) + "," + p(this.jinxiaoneil.Text.Trim()) + "," + p(this.comboBox10.Text.Trim()) + "," + p(this.comboBox11.Text.Trim()) + "," + p(this.comboBox12.Text.Trim()) + "," + p(double.Parse(this.textBox37.Text.Trim())) + "," + p(double.Parse(this.textBox48.Text.Trim())) + "," + p(double.Parse(this.textBox39.Text.Trim())) + "," + p(JALBELIO.Form1denglu.main.shijianqidian) + "," + p(double.Parse(this.textBox41.Text.Trim())) + "," + p(double.Parse(this.textBox43.Text.Trim())) + ",'_'," + p(this.comboBox7.Text.Trim()) + "," + p(this.comboBox8.Text.Trim()) + "," + p(this.comboBox9.Text.Trim()) + "," + p(this.hetongyue) + ",";
                                    if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                    {
                                        // Builds a tare-only row: maozhong and jingzhong '0',
                                        // pizhong from textBox1, maozhongsibang empty, and both
                                        // time columns set to the tare time.
                                        print = print + p(double.Parse(this.textBox6.Text.Trim())) + "," + p(double.Parse(this.textBox7.Text.Trim())) + "," + p(num) + "," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(this.textBox1.Text)) + ",'0',''," + p(this.pizhongsibangl.Text) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + "," + p(this.zhongliang) + "," + p(this.shijikouliang) + "," + p(this.comboBox1.Text.Trim()) + "," + p(this.textBox5.Text.Trim()) + ",'0'," + p(text2) + "," + p(this.textBox4.Text) + "," + p(this.comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(this.textBox9.Text)) + "," + p(this.textBox3.Text.Trim()) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui());
                                    }
                                    else if (JALBELIO.Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        print = print + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + "," + p(num) + "," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(this.textBox1.Text) * 1000.0) + ",'0',''," + p(this.pizhongsibangl.Text) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + "," + p(this.zhongliang) + "," + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + "," + p(this.comboBox1.Text.Trim()) + "," + p(double.Parse(this.textBox5.Text.Trim()) * 1000.0) + ",'0'," + p(text2) + "," + p(this.textBox4.Text) + "," + p(this.comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(this.textBox9.Text)) + "," + p(this.textBox3.Text.Trim()) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui());
                                    }
                                    else
                                    {
                                        print = print + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + "," + p(num) + "," + p(this.liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(this.textBox1.Text) * 1000.0) + ",'0',''," + p(this.pizhongsibangl.Text) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + "," + p(this.zhongliang) + "," + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + "," + p(this.comboBox1.Text.Trim()) + "," + p(this.textBox5.Text.Trim()) + ",'0'," + p(text2) + "," + p(this.textBox4.Text) + "," + p(this.comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(this.textBox9.Text)) + "," + p(this.textBox3.Text.Trim()) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui());
                                    }
                                    // With zongzhongshoufei "1" and fees enabled by qiyongdanjia
                                    // or kaiqishoufei, the tare row gets feiyong '0' and
                                    // main.shimaoshipi becomes "pishoufei"; otherwise feiyong
                                    // takes textBox9. Under the same settings, the completing path
                                    // leaves feiyong out of its update for a "pz" save.
                                    if ((JALBELIO.Form1denglu.main.zongzhongshoufei == "1") && ((JALBELIO.Form1denglu.main.qiyongdanjia != "0") || (JALBELIO.Form1denglu.main.kaiqishoufei != "0")))
                                    {
                                        JALBELIO.Form1denglu.main.shimaoshipi = "pishoufei";
                                        print = print + ",'0'," + p(this.zidingliushui.Text) + "," + p(JALBELIO.Form1denglu.main.diqu) + "," + p(JALBELIO.Form1denglu.main.quhao) + "," + p(JALBELIO.Form1denglu.main.gongsi) + "," + p(this.pzyichang) + "," + p(this.ycxinxi) + ")";
                                    }
                                    else
                                    {
                                        print = print + "," + p(double.Parse(this.textBox9.Text)) + "," + p(this.zidingliushui.Text) + "," + p(JALBELIO.Form1denglu.main.diqu) + "," + p(JALBELIO.Form1denglu.main.quhao) + "," + p(JALBELIO.Form1denglu.main.gongsi) + "," + p(this.pzyichang) + "," + p(this.ycxinxi) + ")";
                                    }
                                    // This insert has no local try. A failure goes to the catch
                                    // around the first-weighing path and no message is shown.
                                    AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, print, canshu.ToArray());
                                    this.buchongpaishe();
                                    // Tare pictures pi1 to pi4 are copied from linshi to zhuapai.
                                    // With maopiriqi "11" they are also passed to imgToDB with
                                    // "insert".
                                    if (JALBELIO.Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            str = JALBELIO.Form1denglu.main.tupianduanfile + @"\linshi\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                            string str12 = JALBELIO.Form1denglu.main.tupianduanfile + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                            try
                                            {
                                                File.Copy(str + @"\" + this.liushuihaol.Text + "pi1.JPG", str12 + @"\" + this.liushuihaol.Text + "pi1.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                File.Copy(str + @"\" + this.liushuihaol.Text + "pi2.JPG", str12 + @"\" + this.liushuihaol.Text + "pi2.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                File.Copy(str + @"\" + this.liushuihaol.Text + "pi3.JPG", str12 + @"\" + this.liushuihaol.Text + "pi3.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                File.Copy(str + @"\" + this.liushuihaol.Text + "pi4.JPG", str12 + @"\" + this.liushuihaol.Text + "pi4.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            if (JALBELIO.Form1denglu.main.maopiriqi == "11")
                                            {
                                                JALBELIO.Form1denglu.main.imgToDB(this.liushuihaol.Text, str12, "pi", "insert");
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    // zidongzhuangtai runs only after the new tare row was
                                    // inserted without an exception.
                                    this.zidongzhuangtai();
                                }
                                else
                                {
                                    // text5 starts as "1" and is overwritten by the yucuntishi
                                    // dialog. Only "1" reuses the stored tare.
                                    string text5 = "1";
                                    // num10 is the stored pizhong. In "吨" mode it is divided by
                                    // 1000 for display, so 8500 is shown as 8.5.
                                    if (JALBELIO.Form1denglu.main.kgdun == "吨")
                                    {
                                        num10 /= 1000.0;
                                    }
                                    // The dialog receives the combined plate, the tare just
                                    // weighed, the stored tare and its time.
                                    yucuntishi creation2 = new yucuntishi(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), this.textBox1.Text, num10.ToString(), str17);
                                    creation2.ShowDialog(this, ref text5);
                                    if (text5 == "1")
                                    {
                                        // Reusing the stored tare: the form takes str16 as all
                                        // three serials, pictures are captured for "pi", and the
                                        // chechehao row is updated with diqu, gongsi, pinming to
                                        // bei3, the new tare, the operator and the current time.
                                        this.liushuihaol.Text = str16;
                                        this.zidingliushui.Text = str16;
                                        this.jinxiaoneil.Text = str16;
                                        JALBELIO.Form1denglu.main.zhuatupian("pi", this.liushuihaol.Text, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), this.textBox1.Text, this.jinxiaoneil.Text);
                                        JALBELIO.Form1denglu.main.maopibangfei = "pi";
                                        canshu.Clear();
                                        sqlStr = "UPDATE chechehao set diqu = " + p(JALBELIO.Form1denglu.main.diqu) + ",gongsi = " + p(JALBELIO.Form1denglu.main.gongsi) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",guige=" + p(this.comboBox4.Text.Trim()) + ",bei1=" + p(this.comboBox5.Text.Trim()) + ",bei2=" + p(this.comboBox6.Text.Trim()) + ",bei3=" + p(this.comboBox7.Text.Trim()) + ",";
                                        // pizhong is stored as typed in "kg" mode and times 1000
                                        // otherwise, the same unit rule as the chengzhong rows.
                                        if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                        {
                                            sqlStr = sqlStr + "pizhong=" + p(double.Parse(this.textBox1.Text.Trim())) + ",";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "pizhong=" + p(double.Parse(this.textBox1.Text.Trim()) * 1000.0) + ",";
                                        }
                                        // pizhongsibang takes main.name rather than the
                                        // pizhongsibangl label used elsewhere.
                                        print = sqlStr + "pizhongsibang=" + p(JALBELIO.Form1denglu.main.name) + ",pizhongshijian=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + " ";
                                        // The chechehao row is found by the stored serial str16,
                                        // not by the plate.
                                        print = print + " where liushuihao=" + p(str16);
                                        try
                                        {
                                            // A failure here skips the field locking and pictures,
                                            // but zidongzhuangtai after the catch still runs.
                                            AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, print, canshu.ToArray());
                                            this.buchongpaishe();
                                            // After a successful update, the numeric fields are
                                            // locked and whitened, comboBox7 is disabled and
                                            // button6 becomes the active button, the same state a
                                            // completed save leaves.
                                            this.textBox6.ReadOnly = true;
                                            this.textBox7.ReadOnly = true;
                                            this.textBox1.ReadOnly = true;
                                            this.textBox8.ReadOnly = true;
                                            this.textBox4.ReadOnly = true;
                                            this.textBox12.ReadOnly = true;
                                            this.textBox11.ReadOnly = true;
                                            this.textBox9.ReadOnly = true;
                                            this.textBox5.ReadOnly = true;
                                            this.textBox5.BackColor = Color.White;
                                            this.textBox6.BackColor = Color.White;
                                            this.textBox7.BackColor = Color.White;
                                            this.textBox1.BackColor = Color.White;
                                            this.textBox8.BackColor = Color.White;
                                            this.textBox4.BackColor = Color.White;
                                            this.textBox12.BackColor = Color.White;
                                            this.textBox11.BackColor = Color.White;
                                            this.textBox9.BackColor = Color.White;
                                            this.comboBox7.Enabled = false;
                                            this.button4.Enabled = false;
                                            this.button5.Enabled = false;
                                            this.button4.BackColor = Color.Transparent;
                                            this.button5.BackColor = Color.Transparent;
                                            this.button6.Enabled = true;
                                            this.button6.BackColor = Color.PaleGreen;
                                            // Pictures are handled only after the chechehao update
                                            // has succeeded.
                                            if (JALBELIO.Form1denglu.main.shipin == "1")
                                            {
                                                // The old zhuapai tare pictures are deleted first,
                                                // so a picture missing from linshi leaves no older
                                                // copy behind.
                                                string str12 = JALBELIO.Form1denglu.main.tupianduanfile + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                                string str20 = str12 + @"\" + this.liushuihaol.Text.Trim() + "pi1.JPG";
                                                string str21 = str12 + @"\" + this.liushuihaol.Text.Trim() + "pi2.JPG";
                                                string str22 = str12 + @"\" + this.liushuihaol.Text.Trim() + "pi3.JPG";
                                                string str23 = str12 + @"\" + this.liushuihaol.Text.Trim() + "pi4.JPG";
                                                if (File.Exists(str20))
                                                {
                                                    File.Delete(str20);
                                                }
                                                if (File.Exists(str21))
                                                {
                                                    File.Delete(str21);
                                                }
                                                if (File.Exists(str22))
                                                {
                                                    File.Delete(str22);
                                                }
                                                if (File.Exists(str23))
                                                {
                                                    File.Delete(str23);
                                                }
                                                try
                                                {
                                                    string srcPath = JALBELIO.Form1denglu.main.tupianduanfile + @"\linshi\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                                    string destPath = JALBELIO.Form1denglu.main.tupianduanfile + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                                    try
                                                    {
                                                        File.Copy(srcPath + @"\" + this.liushuihaol.Text + "pi1.JPG", destPath + @"\" + this.liushuihaol.Text + "pi1.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        File.Copy(srcPath + @"\" + this.liushuihaol.Text + "pi2.JPG", destPath + @"\" + this.liushuihaol.Text + "pi2.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        File.Copy(srcPath + @"\" + this.liushuihaol.Text + "pi3.JPG", destPath + @"\" + this.liushuihaol.Text + "pi3.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        File.Copy(srcPath + @"\" + this.liushuihaol.Text + "pi4.JPG", destPath + @"\" + this.liushuihaol.Text + "pi4.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    if (JALBELIO.Form1denglu.main.maopiriqi == "11")
                                                    {
                                                        JALBELIO.Form1denglu.main.imgToDB(this.liushuihaol.Text, destPath, "pi", "insert");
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
                                        this.zidongzhuangtai();
                                    }
                                    else
                                    {
                                        // Declining the stored tare clears the form through
                                        // qingchu and empties textBox3. Nothing is saved, button6
                                        // is disabled, and button5 is not disabled here.
                                        this.qingchu();
                                        this.textBox3.Text = "";
                                        this.button5.BackColor = Color.Transparent;
                                        this.button6.BackColor = Color.Transparent;
                                        this.button6.Enabled = false;
                                    }
                                }
                            }
                            else if (JALBELIO.Form1denglu.main.chongfu == "2")
                            {
                                // chongfu "2" for tare: this plate's rows with wancheng '2' are
                                // set to '1' and pii is reset, so the nested call inserts a new
                                // tare row. When it returns, this call still runs
                                // gengxinbaocunshijian, zidongzhuangtai and the emp update below.
                                canshu.Clear();
                                sqlStr = "UPDATE chengzhong set tiaoma=" + p(this.tiaomacode) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",wancheng = '1' where chehao= " + p(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()) + " and wancheng='2' ";
                                AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, sqlStr, canshu.ToArray());
                                // pii must be 0 before the nested call; otherwise that call would
                                // take this branch again.
                                this.pii = 0;
                                this.baocunhanshu();
                                this.gengxinbaocunshijian();
                                this.zidongzhuangtai();
                            }
                            else if (JALBELIO.Form1denglu.main.chongfu == "3")
                            {
                                // chongfu "3" for tare reuses the open row with wancheng '2'.
                                // Inside the loop, tiaoma is rebuilt from liushuihaol before the
                                // row's serial is copied into it, so a new code is made from the
                                // serial the form held on entry.
                                string sqlQuery = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao=@p0 and wancheng='2' ";
                                try
                                {
                                    DataTable table6 = AccessHelper.ExecuteDataTable(JALBELIO.Form1denglu.main.SQL, sqlQuery, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim());
                                    string str18;
                                    foreach (DataRow row6 in table6.Rows)
                                    {
                                        if (JALBELIO.Form1denglu.main.qiyongtiaoma == "1")
                                        {
                                            this.tiaomacode = row6["tiaoma"].ToString();
                                            if (this.tiaomacode.Trim() == "0")
                                            {
                                                str18 = this.liushuihaol.Text.Substring(Form1denglu.main.kongge(this.liushuihaol.Text));
                                                str18 = str18.Replace(" 0", "");
                                                this.tiaomacode = JALBELIO.Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + JALBELIO.Form1denglu.main.tiaomahouzhui.Trim() + str18.Trim();
                                            }
                                        }
                                        this.liushuihaol.Text = row6[0].ToString();
                                        this.zidingliushui.Text = row6[1].ToString();
                                        this.jinxiaoneil.Text = row6[2].ToString();
                                    }
                                    // str18 is reused for the yunfeidaxie value: "皮重" plus the
                                    // time one minute ago.
                                    str18 = "皮重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
                                    canshu.Clear();
                                    // Overwrites the reused row as a tare: maozhong and jingzhong
                                    // '0', maozhongsibang blank, pizhong from textBox1, and both
                                    // time columns set to the tare time. feiyong is always set
                                    // from textBox9 here, unlike in the new-row insert.
                                    sqlStr = "UPDATE chengzhong set beiyongjine=" + p(this.chalv.ToString("f2")) + ",tiaoma=" + p(this.tiaomacode) + ",fajian1 = " + p(this.bencicunshu) + ",fajian2 = " + p(this.leijifahuo) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",yucunliushui=" + p(this.yucunliushui) + ",leixing=" + p(this.comboBox10.Text.Trim()) + ",jiesuan='_',bei3=" + p(this.comboBox7.Text.Trim()) + ",bei4=" + p(this.comboBox8.Text.Trim()) + ",bei5=" + p(this.comboBox9.Text.Trim()) + ",zidingliushui =" + p(this.zidingliushui.Text) + ",diqu = " + p(JALBELIO.Form1denglu.main.diqu) + ",quhao = " + p(JALBELIO.Form1denglu.main.quhao) + ",gongsi = " + p(JALBELIO.Form1denglu.main.gongsi) + ",pizhongyichang = " + p(this.pzyichang) + ",yichangxinxi = " + p(this.ycxinxi) + ",";
                                    if (this.yuanlaiyunfei == "0")
                                    {
                                        sqlStr = sqlStr + "fahuoyuan = " + p(JALBELIO.Form1denglu.main.getzhibanliushui()) + ",";
                                    }
                                    print = sqlStr + "shuifenkouzhong=" + p(this.hetongyue) + ",bei6=" + p(this.comboBox11.Text.Trim()) + ",bei7=" + p(this.comboBox12.Text.Trim()) + ",yunfeidanjia=" + p(double.Parse(this.textBox37.Text.Trim())) + ",yingjieyunfei=" + p(double.Parse(this.textBox48.Text.Trim())) + ",yunfeijine=" + p(double.Parse(this.textBox39.Text.Trim())) + ",yunfeidaxie=" + p(str18) + ",kouyunfei=" + p(double.Parse(this.textBox41.Text.Trim())) + ",kouhuokuan=" + p(double.Parse(this.textBox43.Text.Trim())) + ",";
                                    if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                    {
                                        print = print + "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim())) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim())) + ",lingkou2=" + p(num) + ",zhenghao=" + p(this.textBox3.Text.Trim()) + ",zhefangxishu=" + p(this.textBox11.Text.Trim()) + ",fangliang=" + p(this.textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(this.textBox1.Text)) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(this.zhongliang) + ",shijikouliang=" + p(this.shijikouliang) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(this.comboBox5.Text) + ",feiyong=" + p(double.Parse(this.textBox9.Text)) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text) + " where liushuihao=" + p(this.liushuihaol.Text.Trim());
                                    }
                                    else if (JALBELIO.Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        print = print + "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + ",lingkou2=" + p(num) + ",zhenghao=" + p(this.textBox3.Text.Trim()) + ",zhefangxishu=" + p(this.textBox11.Text.Trim()) + ",fangliang=" + p(this.textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(this.textBox1.Text) * 1000.0) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(this.zhongliang) + ",shijikouliang=" + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim()) + ",lingkou=" + p(double.Parse(this.textBox5.Text.Trim()) * 1000.0) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(this.comboBox5.Text) + ",feiyong=" + p(double.Parse(this.textBox9.Text)) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text) + " where liushuihao=" + p(this.liushuihaol.Text.Trim());
                                    }
                                    else
                                    {
                                        print = print + "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim()) * 1000.0) + ",lingkou2=" + p(num) + ",zhenghao=" + p(this.textBox3.Text.Trim()) + ",zhefangxishu=" + p(this.textBox11.Text.Trim()) + ",fangliang=" + p(this.textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(this.textBox1.Text) * 1000.0) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(this.zhongliang) + ",shijikouliang=" + p(double.Parse(this.shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(this.comboBox5.Text) + ",feiyong=" + p(double.Parse(this.textBox9.Text)) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text) + " where liushuihao=" + p(this.liushuihaol.Text.Trim());
                                    }
                                    // Every failure from the update to the picture copies is
                                    // swallowed.
                                    try
                                    {
                                        // Goes through main.SQL. On failure the pictures are
                                        // skipped, but gengxinbaocunshijian and zidongzhuangtai
                                        // after the outer catch still run.
                                        AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, print, canshu.ToArray());
                                        this.buchongpaishe();
                                        if (JALBELIO.Form1denglu.main.shipin == "1")
                                        {
                                            // zhuatupian is called before the zhuapai tare files
                                            // are deleted and copied again from linshi.
                                            JALBELIO.Form1denglu.main.zhuatupian("pi", this.liushuihaol.Text, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), this.textBox1.Text, this.jinxiaoneil.Text);
                                            JALBELIO.Form1denglu.main.maopibangfei = "pi";
                                            string str19 = JALBELIO.Form1denglu.main.tupianduanfile + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                            string str24 = str19 + @"\" + this.liushuihaol.Text.Trim() + "pi1.JPG";
                                            string str25 = str19 + @"\" + this.liushuihaol.Text.Trim() + "pi2.JPG";
                                            string str26 = str19 + @"\" + this.liushuihaol.Text.Trim() + "pi3.JPG";
                                            string str27 = str19 + @"\" + this.liushuihaol.Text.Trim() + "pi4.JPG";
                                            try
                                            {
                                                if (File.Exists(str24))
                                                {
                                                    File.Delete(str24);
                                                }
                                                if (File.Exists(str25))
                                                {
                                                    File.Delete(str25);
                                                }
                                                if (File.Exists(str26))
                                                {
                                                    File.Delete(str26);
                                                }
                                                if (File.Exists(str27))
                                                {
                                                    File.Delete(str27);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                string srcPath = JALBELIO.Form1denglu.main.tupianduanfile + @"\linshi\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                                string destPath = JALBELIO.Form1denglu.main.tupianduanfile + @"\zhuapai\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                                try
                                                {
                                                    File.Copy(srcPath + @"\" + this.liushuihaol.Text + "pi1.JPG", destPath + @"\" + this.liushuihaol.Text + "pi1.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(srcPath + @"\" + this.liushuihaol.Text + "pi2.JPG", destPath + @"\" + this.liushuihaol.Text + "pi2.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(srcPath + @"\" + this.liushuihaol.Text + "pi3.JPG", destPath + @"\" + this.liushuihaol.Text + "pi3.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(srcPath + @"\" + this.liushuihaol.Text + "pi4.JPG", destPath + @"\" + this.liushuihaol.Text + "pi4.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                if (JALBELIO.Form1denglu.main.maopiriqi == "11")
                                                {
                                                    JALBELIO.Form1denglu.main.imgToDB(this.liushuihaol.Text, destPath, "pi", "insert");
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
                                catch
                                {
                                }
                                // These two calls run for chongfu "3" whether or not the update
                                // succeeded.
                                this.gengxinbaocunshijian();
                                this.zidongzhuangtai();
                            }
                            else if (JALBELIO.Form1denglu.main.chongfu == "1")
                            {
                                // chongfu "1" for tare deletes the plate's rows with wancheng '2',
                                // resets pii and saves again. There is no chongfu "4" branch on
                                // this path, so any other value goes straight to the emp update.
                                sqlStr = "DELETE FROM chengzhong where chehao=@p0 and wancheng='2'";
                                AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, sqlStr, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim());
                                this.pii = 0;
                                this.baocunhanshu();
                                this.zidongzhuangtai();
                            }
                            // emp update for a tare-only save. It is like the gross version, but
                            // the fujian fields and fajian3 get '0' instead of a blank, and
                            // maozhongsibang and maozhongshijian are blank.
                            double num11 = this.dayincishu + 1.0;
                            canshu.Clear();
                            sqlStr = "UPDATE emp set tiaoma=" + p(this.tiaomacode) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(this.jinxiaoneil.Text.Trim()) + ",leixing=" + p(this.comboBox10.Text.Trim()) + ",jiesuan=' ',bei3=" + p(this.comboBox7.Text.Trim()) + ",bei4=" + p(this.comboBox8.Text.Trim()) + ",bei5=" + p(this.comboBox9.Text.Trim()) + ",";
                            sqlStr = sqlStr + "fujian1='0',fujian2='0',fujian3='0',fujian4='0',fujian5='0',fujian6='0',fajian3='0',baoguanyijian=' ',";
                            sqlStr = sqlStr + "bangfeiname=" + p(JALBELIO.Form1denglu.main.bangfeiname) + ",danweiname=" + p(JALBELIO.Form1denglu.main.danweiname) + ",dianhua=" + p(JALBELIO.Form1denglu.main.dianhua) + ",dibuwenzi=" + p(JALBELIO.Form1denglu.main.dibuwenzi) + ",jianbang=" + p(JALBELIO.Form1denglu.main.jianbang) + ",baoguan=" + p(JALBELIO.Form1denglu.main.baoguan) + ",siji=" + p(JALBELIO.Form1denglu.main.siji) + ",yilian=" + p(JALBELIO.Form1denglu.main.yilian) + ",erlian=" + p(JALBELIO.Form1denglu.main.erlian) + ",sanlian=" + p(JALBELIO.Form1denglu.main.sanlian) + ",silian=" + p(JALBELIO.Form1denglu.main.silian) + ",wulian=" + p(JALBELIO.Form1denglu.main.wulian) + ",";
                            sqlStr = sqlStr + "bei6=" + p(this.comboBox11.Text.Trim()) + ",bei7=" + p(this.comboBox12.Text.Trim()) + ",";
                            if (JALBELIO.Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                            {
                                sqlStr = sqlStr + "kouliangname = " + p(this.comboBox1.Text) + ",";
                            }
                            else
                            {
                                sqlStr = sqlStr + "kouliangname = " + p(JALBELIO.Form1denglu.main.kouliangname) + ",";
                            }
                            sqlStr = sqlStr + "zidingliushui =" + p(this.zidingliushui.Text) + ",diqu = " + p(JALBELIO.Form1denglu.main.diqu) + ",quhao = " + p(JALBELIO.Form1denglu.main.quhao) + ",gongsi = " + p(JALBELIO.Form1denglu.main.gongsi) + ",yichangxinxi = " + p(this.ycxinxi) + ",";
                            if (JALBELIO.Form1denglu.main.liushuiguize == "chazhang")
                            {
                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.chazhangliushui.Text.Trim()) + ",";
                            }
                            else if (JALBELIO.Form1denglu.main.suodingmaopi == "0")
                            {
                                if (JALBELIO.Form1denglu.main.liushuiyangshi == "0")
                                {
                                    if (JALBELIO.Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.liushuihaol.Text.Substring(Form1denglu.main.kongge(this.liushuihaol.Text))) + ",";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.zidingliushui.Text.Substring(Form1denglu.main.kongge(this.zidingliushui.Text))) + ",";
                                    }
                                }
                                else if (JALBELIO.Form1denglu.main.liushuiguize == "riqi")
                                {
                                    sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.liushuihaol.Text) + ",";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.zidingliushui.Text) + ",";
                                }
                            }
                            else if (JALBELIO.Form1denglu.main.liushuiyangshi == "1")
                            {
                                sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.jinxiaoneil.Text) + ",";
                            }
                            else if (JALBELIO.Form1denglu.main.liushuiyangshi == "3")
                            {
                                sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(this.jinxiaoneil.Text) + ",";
                            }
                            else
                            {
                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(this.jinxiaoneil.Text) + ",";
                            }
                            // Third copy of the optional-field rules. It matches the other two
                            // exactly.
                            try
                            {
                                if (this.bencicunshu == 0.0)
                                {
                                    sqlStr = sqlStr + "fajian1=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "fajian1=" + p(this.bencicunshu.ToString()) + ",";
                                }
                                if (this.leijifahuo == 0.0)
                                {
                                    sqlStr = sqlStr + "fajian2=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "fajian2=" + p(this.leijifahuo.ToString()) + ",";
                                }
                                if ((this.textBox6.Text.Trim().Length == 0) || (this.textBox6.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "yuanfa=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "yuanfa=" + p(this.textBox6.Text) + ",";
                                }
                                if ((this.textBox37.Text.Trim().Length == 0) || (this.textBox37.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "yunfeidanjia=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "yunfeidanjia=" + p(this.textBox37.Text.Trim()) + ",";
                                }
                                if ((this.textBox48.Text.Trim().Length == 0) || (this.textBox48.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "yingjieyunfei=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "yingjieyunfei=" + p(this.textBox48.Text.Trim()) + ",";
                                }
                                if ((this.textBox39.Text.Trim().Length == 0) || (this.textBox39.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "yunfeijine=' ',yunfeidaxie=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "yunfeijine=" + p(this.textBox39.Text.Trim()) + ",yunfeidaxie=" + p(JinDaxie.ConvertSum(this.textBox39.Text.Trim())) + ",";
                                }
                                if ((this.textBox41.Text.Trim().Length == 0) || (this.textBox41.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "kouyunfei=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "kouyunfei=" + p(this.textBox41.Text.Trim()) + ",";
                                }
                                if (this.hetongyue == 0.0)
                                {
                                    sqlStr = sqlStr + "hetongyue=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "hetongyue=" + p(this.hetongyue) + ",";
                                }
                                if ((this.textBox7.Text.Trim().Length == 0) || (this.textBox7.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "sunhao=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "sunhao=" + p(this.textBox7.Text) + ",";
                                }
                                if ((this.yucunliushui.Length > 2) && (JALBELIO.Form1denglu.main.erhao == "44"))
                                {
                                    sqlStr = sqlStr + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                }
                                else
                                {
                                    if ((this.textBox4.Text.Trim().Length == 0) || (this.textBox4.Text.Trim() == "0"))
                                    {
                                        sqlStr = sqlStr + "danjia=' ',";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "danjia=" + p(this.textBox4.Text) + ",";
                                    }
                                    if ((this.textBox43.Text.Trim().Length == 0) || (this.textBox43.Text.Trim() == "0"))
                                    {
                                        sqlStr = sqlStr + "kouhuokuan=' ',";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "kouhuokuan=" + p(this.textBox43.Text.Trim()) + ",";
                                    }
                                    if ((this.textBox9.Text.Trim().Length == 0) || (this.textBox9.Text.Trim() == "0"))
                                    {
                                        sqlStr = sqlStr + "jinedaxie=' ',feiyong=' ',";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "jinedaxie=" + p(JinDaxie.ConvertSum(this.textBox9.Text)) + ",feiyong=" + p(this.textBox9.Text) + ",";
                                    }
                                    if ((this.label39.Text.Trim().Length == 0) || (this.label39.Text.Trim() == "0"))
                                    {
                                        sqlStr = sqlStr + "feiyong2=' ',";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "feiyong2=" + p(this.label39.Text.Trim()) + ",";
                                    }
                                }
                                if ((this.textBox2.Text.Trim().Length == 0) || (this.textBox2.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "lingkou2=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "lingkou2=" + p(this.textBox2.Text) + ",";
                                }
                                if ((this.textBox11.Text.Trim().Length == 0) || (this.textBox11.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "zhefangxishu=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "zhefangxishu=" + p(this.textBox11.Text) + ",";
                                }
                                if ((this.textBox12.Text.Trim().Length == 0) || (this.textBox12.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "fangliang=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "fangliang=" + p(this.textBox12.Text) + ",";
                                }
                                if ((this.textBox1.Text.Trim().Length == 0) || (this.textBox1.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "pizhong=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "pizhong=" + p(this.textBox1.Text) + ",";
                                }
                                if ((this.label23.Text.Trim().Length == 0) || (this.label23.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "jingzhong=' ',daxie=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "jingzhong=" + p(this.label23.Text) + ",daxie=" + p(this.label25.Text.Trim()) + ",";
                                }
                                if ((this.textBox8.Text.Trim().Length == 0) || (this.textBox8.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "maozhong=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "maozhong=" + p(this.textBox8.Text) + ",";
                                }
                                if ((this.textBox5.Text.Trim().Length == 0) || (this.textBox5.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "lingkou=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "lingkou=" + p(this.textBox5.Text.Trim()) + ",";
                                }
                                if (this.shijikouliang == "0")
                                {
                                    sqlStr = sqlStr + "shijikouliang=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "shijikouliang=" + p(this.shijikouliang) + ",";
                                }
                                if ((this.label38.Text.Trim().Length == 0) || (this.label38.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "shizhong=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "shizhong=" + p(this.label38.Text) + ",";
                                }
                            }
                            catch
                            {
                            }
                            // dayincishu gets the current count plus one. The tare signer and time
                            // are written and the gross ones are blank.
                            print = sqlStr + "dayincishu=" + p(num11) + ",kgdun=" + p(JALBELIO.Form1denglu.main.kgdun) + ",chehao=" + p(text.Trim()) + ",pinming=" + p(this.comboBox2.Text.Trim()) + ",danwei=" + p(this.comboBox3.Text.Trim()) + ",bilishoufei=" + p(JALBELIO.Form1denglu.main.bilishoufei) + ",maozhongsibang=' ',pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=' ',pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",gongsiname=" + p(JALBELIO.Form1denglu.main.gongsiname) + ",zhongliang=" + p(this.zhongliang) + ",lingkoupinming=" + p(this.comboBox1.Text.Trim());
                            try
                            {
                                // When maozhongshijianl is empty, chuchangshijian is blank and
                                // ruchangshijian gets the tare time.
                                if (this.maozhongshijianl.Text.Trim().Length == 0)
                                {
                                    print = print + ",chuchangshijian=' ',ruchangshijian=" + p(this.pizhongshijianl.Text.Trim());
                                }
                                else if (this.pizhongshijianl.Text.Trim().Length == 0)
                                {
                                    print = print + ",chuchangshijian=' ',ruchangshijian=" + p(this.maozhongshijianl.Text.Trim());
                                }
                                else
                                {
                                    DateTime time7 = DateTime.Parse(this.maozhongshijianl.Text.Trim());
                                    DateTime time8 = DateTime.Parse(this.pizhongshijianl.Text.Trim());
                                    if (time7 > time8)
                                    {
                                        print = print + ",chuchangshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(this.pizhongshijianl.Text.Trim());
                                    }
                                    else
                                    {
                                        print = print + ",chuchangshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(this.maozhongshijianl.Text.Trim());
                                    }
                                }
                            }
                            catch
                            {
                            }
                            print = print + ",bei1=" + p(this.comboBox5.Text) + ",bei2=" + p(this.comboBox6.Text) + ",guige=" + p(this.comboBox4.Text);
                            // Runs inside the first-weighing try, so a failure is swallowed and
                            // main.pizhs stays as it was.
                            AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.strDSNbendi, print, canshu.ToArray());
                            // Removing before adding keeps textBox3 once in main.pizhs.
                            JALBELIO.Form1denglu.main.pizhs.Remove(this.textBox3.Text.Trim());
                            JALBELIO.Form1denglu.main.pizhs.Add(this.textBox3.Text.Trim());
                            JALBELIO.Form1denglu.main.maopibangfei = "pi";
                            if (this.liushuihaol.Text.Length > 0)
                            {
                                this.button4.Enabled = false;
                                this.button4.BackColor = Color.Transparent;
                                this.button5.BackColor = Color.Transparent;
                                this.button5.Enabled = false;
                                this.button6.Enabled = true;
                                this.button6.BackColor = Color.PaleGreen;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // From here on, a disabled button5 stands for a save made by this call, whichever
                // path made it.
                if (!this.button5.Enabled)
                {
                    // When yucunyichulu is set, the Tishi summary is shown for bei7namenei "1"
                    // always, and for "11" only when hetongyue is below 0. dun is shown with two
                    // decimals and ".00" removed, so 12 shows as "12" and 12.5 as "12.50".
                    if (this.yucunyichulu)
                    {
                        if (JALBELIO.Form1denglu.main.bei7namenei == "1")
                        {
                            Tishi creation = new Tishi(this.comboBox3.Text, this.ccd.ToString(), this.textBox9.Text.Trim(), this.em.ToString(), this.yudundun.ToString(), this.label38.Text.Trim(), this.dun.ToString("f2").Replace(".00", ""), this.comboBox2.Text, this.yukuantixing, this.yuduntixing);
                            creation.ShowDialog();
                        }
                        else if ((JALBELIO.Form1denglu.main.bei7namenei == "11") && (this.hetongyue < 0.0))
                        {
                            Tishi creation2 = new Tishi(this.comboBox3.Text, this.ccd.ToString(), this.textBox9.Text.Trim(), this.em.ToString(), this.yudundun.ToString(), this.label38.Text.Trim(), this.dun.ToString("f2").Replace(".00", ""), this.comboBox2.Text, this.yukuantixing, this.yuduntixing);
                            creation2.ShowDialog();
                        }
                    }
                    // checkBox2 saves a second record that starts the next weighing from this one.
                    // After a gross save ("mz" without zhuanhuanguo, or "pz" with it) with a
                    // positive net, the gross from textBox8 is stored as the pizhong of a new row
                    // with wancheng '2', the value the tare path looks for. The user confirms
                    // through Duocizhuangxie first.
                    if (this.checkBox2.Checked)
                    {
                        string str3;
                        string str4;
                        string textboxTxt;
                        if (((this.maopi == "mz") && !this.zhuanhuanguo) || ((this.maopi == "pz") && this.zhuanhuanguo))
                        {
                            try
                            {
                                if ((this.label23.Text.Trim().Length > 0) && (double.Parse(this.label23.Text.Trim()) > 0.0))
                                {
                                    str3 = "";
                                    // When label44 contains "预存", str3 adds a note to the dialog
                                    // naming the stored tare and its unit.
                                    if (this.label44.Text.Contains("预存"))
                                    {
                                        str3 = "该车已预存皮重: " + this.textBox1.Text + " " + JALBELIO.Form1denglu.main.kgdun;
                                    }
                                    str4 = "8";
                                    // The dialog shows the combined plate, gross, tare, net, the
                                    // note and the tare time. Its answer comes back in str4, which
                                    // starts as "8".
                                    Duocizhuangxie duocizhuangxie1 = new Duocizhuangxie(text, this.textBox8.Text, this.textBox1.Text, this.label23.Text, str3, this.pizhongshijianl.Text);
                                    duocizhuangxie1.ShowDialog(this, ref str4);
                                    // Only an answer of "1" saves the extra row. Any other answer
                                    // unticks and disables checkBox2 and reports that only the net
                                    // was saved.
                                    if (str4 == "1")
                                    {
                                        // chanshengliushuihao runs before the new row's values are
                                        // read.
                                        this.chanshengliushuihao();
                                        if (this.textBox5.Text.Trim().Length == 0)
                                        {
                                            this.textBox5.Text = "0";
                                        }
                                        if (this.textBox6.Text.Trim().Length == 0)
                                        {
                                            this.textBox6.Text = "0";
                                        }
                                        if (this.textBox7.Text.Trim().Length == 0)
                                        {
                                            this.textBox7.Text = "0";
                                        }
                                        textboxTxt = "";
                                        // The extra row's jinxiaoliushui is a dash placeholder in
                                        // the current style when suodingmaopi is "1": "----", the
                                        // date followed by "----", or the stripped serial with "
                                        // #---". Otherwise it is the current serial.
                                        if (JALBELIO.Form1denglu.main.suodingmaopi == "1")
                                        {
                                            if (JALBELIO.Form1denglu.main.liushuiyangshi == "1")
                                            {
                                                textboxTxt = DateTime.Now.ToString("yyyy-MM-dd ----");
                                            }
                                            else if (JALBELIO.Form1denglu.main.liushuiyangshi == "3")
                                            {
                                                textboxTxt = this.liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                            }
                                            else
                                            {
                                                textboxTxt = "----";
                                            }
                                        }
                                        else
                                        {
                                            textboxTxt = this.liushuihaol.Text;
                                        }
                                        // yunfeidaxie is "皮重" plus the time one minute ago, the
                                        // same prefix used for new tare rows.
                                        string str27 = "皮重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
                                        canshu.Clear();
                                        // The extra row takes the serial in liushuihaol after
                                        // chanshengliushuihao. maozhong, jingzhong and the fees
                                        // are '0', and both time columns take the tare time.
                                        print = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(" + p(str2) + "," + p(this.tiaomacode) + ",";
                                        print = print + p(this.bencicunshu) + "," + p(this.leijifahuo) + "," + p(str27) + ",'0'," + p(this.tebieshu1) + "," + p(this.chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(this.yucunliushui) + "," + p(textboxTxt) + "," + p(this.comboBox10.Text.Trim()) + ",'_'," + p(this.zidingliushui.Text) + "," + p(JALBELIO.Form1denglu.main.diqu) + "," + p(JALBELIO.Form1denglu.main.quhao) + "," + p(JALBELIO.Form1denglu.main.gongsi) + "," + p(this.pzyichang) + "," + p(this.ycxinxi) + ",'0','0','0',";
                                        print = print + p(this.liushuihaol.Text) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + ",'0',";
                                        // pizhong gets the gross from textBox8, as typed in "kg"
                                        // mode and times 1000 otherwise.
                                        if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                        {
                                            print = print + p(double.Parse(this.textBox8.Text)) + ",";
                                        }
                                        else
                                        {
                                            print = print + p(double.Parse(this.textBox8.Text) * 1000.0) + ",";
                                        }
                                        print = print + "'0',''," + p(this.pizhongsibangl.Text) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + ",'0','0','0',' ','0','0','2'," + p(this.textBox4.Text) + "," + p(this.comboBox5.Text) + ",'0'," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text.Trim()) + ",'零'," + p(this.textBox3.Text.Trim()) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui()) + ")";
                                        // A failure here is swallowed by the catch below, so
                                        // neither the success message nor the unticking of
                                        // checkBox2 happens.
                                        AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, print, canshu.ToArray());
                                        // After the insert the user is told that both records were
                                        // saved. checkBox2 is then unticked and disabled, so the
                                        // next save does not repeat this.
                                        System.Windows.Forms.MessageBox.Show("保存成功! 同时把本次" + JALBELIO.Form1denglu.main.maozhongname + ":" + this.textBox8.Text.Trim() + " 存为下次称重用的" + JALBELIO.Form1denglu.main.pizhongname, "保存成功!同时保存两条数据!");
                                        this.checkBox2.Checked = false;
                                        this.checkBox2.Enabled = false;
                                    }
                                    else
                                    {
                                        this.checkBox2.Checked = false;
                                        this.checkBox2.Enabled = false;
                                        System.Windows.Forms.MessageBox.Show("保存净重成功！", "取消同时存为皮重");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (this.maopi == "pz")
                        {
                            // The other direction: after a tare save without zhuanhuanguo with a
                            // positive net, the tare from textBox1 is stored as the maozhong of a
                            // new row with wancheng '0', the value the gross path looks for. No
                            // confirmation dialog is shown on this path.
                            try
                            {
                                if ((this.label23.Text.Trim().Length > 0) && (double.Parse(this.label23.Text.Trim()) > 0.0))
                                {
                                    // chanshengliushuihao again runs before the values are read.
                                    this.chanshengliushuihao();
                                    if (this.textBox5.Text.Trim().Length == 0)
                                    {
                                        this.textBox5.Text = "0";
                                    }
                                    textboxTxt = "";
                                    if (JALBELIO.Form1denglu.main.suodingmaopi == "1")
                                    {
                                        if (JALBELIO.Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            textboxTxt = DateTime.Now.ToString("yyyy-MM-dd ----");
                                        }
                                        else if (JALBELIO.Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            textboxTxt = this.liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                        }
                                        else
                                        {
                                            textboxTxt = "----";
                                        }
                                    }
                                    else
                                    {
                                        textboxTxt = this.liushuihaol.Text;
                                    }
                                    // yunfeidaxie is "毛重" plus the time one minute ago.
                                    string str28 = "毛重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
                                    canshu.Clear();
                                    print = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(" + p(str2) + "," + p(this.tiaomacode) + "," + p(this.bencicunshu) + "," + p(this.leijifahuo) + "," + p(str28) + "," + p(this.tebieshu2) + ",'0'," + p(this.chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(this.yucunliushui) + ",";
                                    print = print + p(textboxTxt) + "," + p(this.comboBox10.Text.Trim()) + ",'_'," + p(this.zidingliushui.Text) + "," + p(JALBELIO.Form1denglu.main.diqu) + "," + p(JALBELIO.Form1denglu.main.quhao) + "," + p(JALBELIO.Form1denglu.main.gongsi) + "," + p(this.pzyichang) + "," + p(this.ycxinxi) + ",'0','0','0'," + p(this.liushuihaol.Text) + "," + p(text.Trim()) + "," + p(this.comboBox2.Text.Trim()) + "," + p(this.comboBox3.Text.Trim()) + ",";
                                    if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                    {
                                        print = print + p(double.Parse(this.textBox1.Text)) + ",";
                                    }
                                    else
                                    {
                                        print = print + p(double.Parse(this.textBox1.Text) * 1000.0) + ",";
                                    }
                                    // maozhongsibang and both time columns take the gross values,
                                    // and pizhong and jingzhong are '0'.
                                    print = print + "'0','0'," + p(this.maozhongsibangl.Text) + ",''," + p(this.maozhongshijianl.Text.Trim()) + "," + p(this.maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(this.textBox11.Text.Trim()) + "," + p(this.textBox12.Text.Trim()) + ",'0','0','0',' ','0','0','0'," + p(this.textBox4.Text) + "," + p(this.comboBox5.Text) + ",'0'," + p(this.comboBox6.Text) + "," + p(this.comboBox4.Text.Trim()) + ",'零'," + p(this.textBox3.Text.Trim()) + "," + p(JALBELIO.Form1denglu.main.getzhibanliushui()) + ")";
                                    AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, print, canshu.ToArray());
                                    System.Windows.Forms.MessageBox.Show("保存成功!  同时把本次" + JALBELIO.Form1denglu.main.pizhongname + ":" + this.textBox1.Text.Trim() + " 存为下次称重用的" + JALBELIO.Form1denglu.main.maozhongname, "保存成功!  同时保存两条数据!");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // checkBox1 is unticked and disabled on every path that reaches the end of the
                // try, whether or not anything was saved.
                this.checkBox1.Checked = false;
                this.checkBox1.Enabled = false;
            }
            catch (Exception ee)
            {
                // Shows the message of any exception that escaped the inner catches, including the
                // one rethrown after a failed insert. The steps below still run.
                MessageBox.Show(ee.Message);
            }
            // shijianqidian is cleared after every call that gets here, so the next save composes
            // it from the current time again.
            JALBELIO.Form1denglu.main.shijianqidian = "";
            // With jiluB "1", the flag for the scale named in textBox10 is cleared: baocunblg2 for
            // "2号秤", baocunblg for any other text.
            if (JALBELIO.Form1denglu.main.jiluB == "1")
            {
                if (this.textBox10.Text == "2号秤")
                {
                    JALBELIO.Form1denglu.main.baocunblg2 = false;
                }
                else
                {
                    JALBELIO.Form1denglu.main.baocunblg = false;
                }
            }
            // The post-save steps run only when button5 is disabled.
            if (!this.button5.Enabled)
            {
                try
                {
                    // Failures in zhixingLED are ignored.
                    this.zhixingLED();
                }
                catch
                {
                }
                try
                {
                    // With qiyongxp "2", yuzhuang rows for the combined plate with beiyong3 0 are
                    // set to 1, and textBox3 is removed from main.pizhs.
                    if (JALBELIO.Form1denglu.main.qiyongxp == "2")
                    {
                        sqlStr = "UPDATE yuzhuang set beiyong3 = 1 where chehao=@p0 and beiyong3 = 0";
                        AccessHelper.ExecuteNonQuery(JALBELIO.Form1denglu.main.SQL, sqlStr, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim());
                        JALBELIO.Form1denglu.main.pizhs.Remove(this.textBox3.Text.Trim());
                    }
                }
                catch
                {
                }
                // gengxinhetong runs only with qiyonghetong "1", after the chengzhong row exists.
                if (JALBELIO.Form1denglu.main.qiyonghetong == "1")
                {
                    this.gengxinhetong();
                }
                // All entry fields are locked, whitened or disabled and focus moves to button6, so
                // the saved values cannot be edited on this form.
                this.textBox6.ReadOnly = true;
                this.textBox7.ReadOnly = true;
                this.textBox1.ReadOnly = true;
                this.textBox4.ReadOnly = true;
                this.textBox12.ReadOnly = true;
                this.textBox11.ReadOnly = true;
                this.textBox9.ReadOnly = true;
                this.textBox8.ReadOnly = true;
                this.textBox2.ReadOnly = true;
                this.textBox5.ReadOnly = true;
                this.textBox43.ReadOnly = true;
                this.textBox37.ReadOnly = true;
                this.textBox39.ReadOnly = true;
                this.textBox41.ReadOnly = true;
                this.textBox5.BackColor = Color.White;
                this.textBox6.BackColor = Color.White;
                this.textBox7.BackColor = Color.White;
                this.textBox1.BackColor = Color.White;
                this.textBox8.BackColor = Color.White;
                this.textBox4.BackColor = Color.White;
                this.textBox12.BackColor = Color.White;
                this.textBox11.BackColor = Color.White;
                this.textBox9.BackColor = Color.White;
                this.comboBox1.Enabled = false;
                this.comboBox2.Enabled = false;
                this.comboBox3.Enabled = false;
                this.comboBox4.Enabled = false;
                this.comboBox5.Enabled = false;
                this.comboBox6.Enabled = false;
                this.comboBox7.Enabled = false;
                this.comboBox8.Enabled = false;
                this.comboBox9.Enabled = false;
                this.comboBox11.Enabled = false;
                this.comboBox12.Enabled = false;
                this.button10.Enabled = false;
                this.button11.Enabled = false;
                this.button12.Enabled = false;
                this.button13.Enabled = false;
                this.button14.Enabled = false;
                this.button16.Enabled = false;
                this.button17.Enabled = false;
                this.button18.Enabled = false;
                this.button6.Focus();
                // With qiyongyuancheng "1", shangchuanmoshi "0" and any net text,
                // Runningshangchuan and shangchuan on main are both set to true.
                if (((JALBELIO.Form1denglu.main.qiyongyuancheng == "1") && (JALBELIO.Form1denglu.main.shangchuanmoshi == "0")) && (this.label23.Text.Trim().Length > 0))
                {
                    JALBELIO.Form1denglu.main.Runningshangchuan = true;
                    JALBELIO.Form1denglu.main.shangchuan = true;
                }
                if (JALBELIO.Form1denglu.main.bei3nei == "1")
                {
                    // bobaohanshu runs only with bei3nei "1".
                    this.bobaohanshu();
                }
                if (JALBELIO.Form1denglu.main.baocunguanbi == "1")
                {
                    // With baocunguanbi "1", the form closes after a save with no net value (empty
                    // or "0"), such as a first weighing, once a confirmation message has been
                    // shown.
                    if (((this.label23.Text.Trim().Length == 0) || (this.label23.Text.Trim() == "0")) && ((this.liushuihaol.Text.Length > 0) && !this.button5.Enabled))
                    {
                        System.Windows.Forms.MessageBox.Show("保存成功!");
                        base.Close();
                    }
                }
                // main.data is called after every save, also when the form has just been closed,
                // because no return follows Close.
                JALBELIO.Form1denglu.main.data();
            }
            // ChangeZhuangTai runs whether or not a save happened, when qiyongxiaoshou is not "0"
            // and huayanlishui has text.
            if ((JALBELIO.Form1denglu.main.qiyongxiaoshou != "0") && (this.huayanlishui.Trim().Length > 0))
            {
                this.ChangeZhuangTai(this.huayanlishui);
            }
            try
            {
                // lab_kaohao is cleared so that the next save starts without a card. With moshi
                // "2", duankaiflg00 is reset and a fixed command text is passed to
                // zhixingPLCzhiling; errors are ignored.
                this.lab_kaohao.Text = "";
                if (JALBELIO.Form1denglu.main.moshi == "2")
                {
                    JALBELIO.Form1denglu.main.duankaiflg00 = false;
                    JALBELIO.Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                }
            }
            catch
            {
            }
            // kongxianflg is set when Ledneirong1[0] is "11" or Ledneirong1[2] is "1". This test
            // is outside any try.
            if ((JALBELIO.Form1denglu.main.Ledneirong1[0] == "11") || (JALBELIO.Form1denglu.main.Ledneirong1[2] == "1"))
            {
                JALBELIO.Form1denglu.main.kongxianflg = true;
            }
        }

    }
}
