using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Data;
using JALBELIO;

namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// Runs one complete save and returns nothing; its results go to the database, to the
        /// form's controls and to fields on Form1denglu.main. Early returns for dialogs and failed
        /// checks leave before the closing work at the end that clears shijianqidian and refreshes
        /// displays. Exceptions that reach the big try's catch show their message and then let that
        /// closing work run. Some chongfu branches call baocunhanshu again after closing or
        /// deleting the open row, so any change must keep a second, nested pass through this method
        /// working.
        /// </summary>
        void baocunhanshu()
        {
            // 语句里的值作参数 (@p0, @p1 …): p 记下一个值, 返回它的参数名; 每条语句开头清空 canshu
            var canshu = new System.Collections.Generic.List<object>();
            // Each call converts its value with Convert.ToString, appends it to canshu and returns
            // "@p" plus its index. The first call after a Clear returns "@p0", the next "@p1", and
            // so on. C# evaluates the operands of a + chain left to right, so the numbers follow
            // the textual order of the p calls, which is also the order of canshu.ToArray() handed
            // to AccessHelper. Numbers are therefore sent as text in the current culture's format;
            // p(42.5) stores "42.5".
            Func<object, string> p = zhi => { canshu.Add(Convert.ToString(zhi)); return "@p" + (canshu.Count - 1); };
            // Almost the whole method runs inside this try. An exception that no inner empty
            // handler swallows shows its message in the catch at the bottom, and control then
            // continues with the common closing steps after it.
            try
            {
                // checkBox4 selects the value of xianjinleixing, which goes to the leixing column
                // of both chengzhong and emp: "√" when checked and a single space otherwise. The
                // same checkbox also decides below whether prepaid deduction is bypassed.
                if (this.checkBox4.Checked)
                {
                    xianjinleixing = "√";
                }
                else
                {
                    xianjinleixing = " ";
                }
                // When qiyongyucundun is "1" and qiyongneidao is "22", button17 is greyed and
                // disabled. Nothing in this method enables it again.
                if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
                {
                    button17.BackColor = Color.WhiteSmoke;
                    button17.Enabled = false;
                }
                // These buttons are switched off and the three labels shown before any check runs.
                // A save that returns early below (zero net weight, balance warning, missing
                // required field) still leaves the controls in this state.
                button21.Enabled = false;
                button22.Enabled = false;
                button10.Enabled = false;
                button11.Enabled = false;
                button12.Enabled = false;
                button27.Visible = false;
                label21.Visible = true;
                label22.Visible = true;
                label23.Visible = true;
                // label38 is shown only when qiyonglingkou is something other than "0". The same
                // setting later picks label38 instead of label23 as the weight added to the
                // running totals.
                if (Form1denglu.main.qiyonglingkou != "0")
                {
                    label38.Visible = true;
                }

                // kahao falls back to "_" when the card label is blank after trimming, so the
                // kahao column never receives an empty string from this method.
                string kahao = "";
                if (CardNumberLabel.Text.Trim().Length == 0)
                {
                    kahao = "_";
                }
                else
                {
                    kahao = this.CardNumberLabel.Text;
                }
                // Blank numeric inputs are set to "0" so the many double.Parse calls in the SQL
                // builders below do not throw on empty text. Only blank text is replaced; a
                // non-numeric entry still throws and ends in the outer catch.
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
                // When ankoubiaoji is set and ankoujieguo is still exactly 0.0, ankoujieguo takes
                // the value of kouleduoshao. It is written to the ankou column later.
                if (Form1denglu.main.ankoubiaoji && this.ankoujieguo == 0.0)
                {
                    this.ankoujieguo = Form1denglu.main.kouleduoshao;
                }
                if (this.textBox6.Text.Trim().Length == 0)
                {
                    this.textBox6.Text = "0";
                }
                if (this.textBox7.Text.Trim().Length == 0)
                {
                    this.textBox7.Text = "0";
                }
                if (this.textBox8.Text.Trim().Length == 0)
                {
                    this.textBox8.Text = "0";
                }
                // label39 and label38 are labels, not text boxes, but they are parsed the same way
                // (for feiyong2 and shizhong), so they get the same "0" default.
                if (label39.Text.Trim().Length == 0)
                {
                    label39.Text = "0";
                }
                if (label38.Text.Trim().Length == 0)
                {
                    label38.Text = "0";
                }

                if (textBox4.Text.Trim().Length == 0)
                {
                    textBox4.Text = "0";
                }

                if (textBox2.Text.Trim().Length == 0)
                {
                    textBox2.Text = "0";
                }
                try
                {
                    if (maopi == "mz" && Form1denglu.main.bjingB == "11")
                    {
                        if (label23.Text.Trim().Length == 0 || Convert.ToDouble(label23.Text) <= 0)
                        {
                            ZeroWeightDialog yfb = new ZeroWeightDialog();
                            yfb.ShowDialog();
                            return;
                        }
                    }
                }
                catch { }


                // lingkou2 is computed once here and reused by most INSERT and UPDATE statements.
                // With wulianxiao "重量" and kgdun "吨", the textBox2 value is multiplied by 1000, so
                // "1.5" becomes 1500. For any other pair of settings it is taken as entered.
                // textBox2 was defaulted to "0" above, so only non-numeric text makes double.Parse
                // throw.
                double lingkou2 = 0;
                if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
                {
                    lingkou2 = double.Parse(this.textBox2.Text.Trim()) * 1000.0;
                }
                else
                {
                    lingkou2 = double.Parse(this.textBox2.Text.Trim());
                }

                // pzyichang becomes "1" and the kouleduoshao amount is appended to AbnormalInfo;
                // both go to the pizhongyichang and yichangxinxi columns. The text is appended, so
                // a nested second pass through this method appends it again.
                if (Form1denglu.main.kouleduoshao != 0.0 && Form1denglu.main.ankoubiaoji)
                {
                    pzyichang = "1";
                    AbnormalInfo += "本车扣重:" + Form1denglu.main.kouleduoshao;
                }

                // AbnormalInfo is cut to its first 230 characters once it is longer than 238. A
                // length of 240 becomes 230, while lengths from 231 to 238 are left as they are.
                if (AbnormalInfo.Length > 238)
                {
                    AbnormalInfo = AbnormalInfo.Substring(0, 230);
                }

                // chehao joins chehaoBox and textBox3 with no separator. Several lookups by plate
                // rebuild the same concatenation inline, so both halves must be trimmed the same
                // way everywhere for those WHERE clauses to match stored rows.
                string chehao = this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim();
                // A non-empty label23 selects the completing path, whose rows get wancheng '1'. An
                // empty label23 falls to the else branch further down, which stores a first, open
                // weighing. Only Length is tested here, so a label holding "0" still takes this
                // path.
                if (this.label23.Text.Length > 0)
                {
                    //余额报警
                    if (Form1denglu.main.bei6jin == "11")
                    {
                        // If the comboBox3 text contains "磅房用卡", Linshikatishi is shown first and
                        // returns its answer through qian. An answer of "0" aborts the whole save
                        // before anything is written.
                        if (comboBox3.Text.Contains("磅房用卡"))
                        {
                            string qian = "";
                            Linshikatishi tishi = new Linshikatishi();
                            tishi.ShowDialog(this, ref qian);
                            if (qian == "0")
                            {
                                return;
                            }
                        }
                        try
                        {
                            // The save is blocked when hetongyue is already zero or below, or when
                            // the fee in textBox9 would use it all up. For hetongyue 50 and a fee
                            // of 80, 50 − 80 = −30, so the second dialog shows "欠:-30.00" and the
                            // method returns. A fee exactly equal to the balance also blocks,
                            // because 0 ≤ 0.
                            if (hetongyue <= 0 || (hetongyue - Convert.ToDouble(textBox9.Text.Trim()) <= 0))
                            {
                                if (hetongyue <= 0)
                                {
                                    // This dialog covers a balance that is already used up and
                                    // shows hetongyue itself. The other dialog reports this fee
                                    // and the shortfall, formatted with two decimals.
                                    Tishijinggaochuang tishi2 = new Tishijinggaochuang("余额:" + hetongyue.ToString().Replace(".00", "") + "元 请及时充值!", hetongyue, "");
                                    tishi2.ShowDialog();
                                }
                                else
                                {
                                    Tishijinggaochuang tishi2 = new Tishijinggaochuang("本次" + textBox9.Text.Trim().Replace(".00", "") + "元", hetongyue, "欠:" + (hetongyue - Convert.ToDouble(textBox9.Text.Trim())).ToString("f2"));
                                    tishi2.ShowDialog();
                                }

                                return;
                            }
                        }
                        catch
                        {
                        }
                    }
                    try
                    {
                        // With fajianbaocun "11" and a guige chosen in comboBox4, the fee is
                        // capped at the jinchuleibie value of the guige row with that name. This
                        // query passes the name directly as its single parameter instead of going
                        // through canshu.
                        if (Form1denglu.main.fajianbaocun == "11")
                        {
                            if (comboBox4.Text.Trim().Length > 0)
                            {
                                string sql000 = "select jinchuleibie from guige where name=@p0 ";
                                DataTable dt88 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql000, comboBox4.Text.Trim());
                                // If several rows match, the last one read wins. fengding is not
                                // reset when no row matches, so it keeps whatever value it had
                                // before this call.
                                foreach (DataRow row in dt88.Rows)
                                {
                                    fengding = Convert.ToDouble(row["jinchuleibie"].ToString());
                                }

                                double qwerty = Convert.ToDouble(textBox9.Text);

                                // Only a positive cap and a positive fee are compared. For
                                // fengding 200 and a fee of 250, Fengdingtishi is shown and
                                // textBox9 is set to "200" whatever the dialog returns. Every
                                // later statement then reads 200 as the fee.
                                if (fengding > 0)
                                {
                                    if (qwerty > 0)
                                    {
                                        if (qwerty > fengding)
                                        {
                                            string fsdf = "";
                                            Fengdingtishi asdfghj = new Fengdingtishi(textBox9.Text, fengding.ToString(), comboBox4.Text);
                                            asdfghj.ShowDialog(this, ref fsdf);
                                            textBox9.Text = fengding.ToString();
                                        }

                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // label2 gets the literal "过磅单" on every completing save.
                    this.label2.Text = "过磅单";
                    // shurupizhong is set below when a manually entered tare completes a weighing
                    // that has no serial yet. Together with a "预存" serial or lishipi, it sends the
                    // record to the INSERT path instead of the UPDATE path.
                    bool shurupizhong = false;
                    // shijianqidian is rebuilt from a prefix, a time and OriginalFreightUpper, and
                    // ends up in the yunfeidaxie column. The prefix is the opposite of the one
                    // OriginalFreightUpper contains: "毛重" there gives "皮重" here, and the other way
                    // round. When it contains neither, maopi "mz" picks "毛重" and any other value
                    // picks "皮重". A non-empty shijianqidian is kept as the time part.
                    if (Form1denglu.main.shijianqidian.Length > 0)
                    {
                        if (OriginalFreightUpper.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + this.OriginalFreightUpper;
                        }
                        else if (OriginalFreightUpper.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + this.OriginalFreightUpper;
                        }
                        else if (maopi == "mz")
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + this.OriginalFreightUpper;
                        }
                        else
                        {
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + this.OriginalFreightUpper;
                        }


                    }
                    else
                    {
                        // With no start time, the time part is the moment of saving minus two
                        // minutes, in yyyy-MM-dd HH:mm:ss format, which is 19 characters long.
                        DateTime dtN = System.DateTime.Now;
                        DateTime newDt = dtN.AddMinutes(-2);
                        if (OriginalFreightUpper.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + newDt.ToString("yyyy-MM-dd HH:mm:ss") + this.OriginalFreightUpper;
                        }
                        else if (OriginalFreightUpper.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + newDt.ToString("yyyy-MM-dd HH:mm:ss") + this.OriginalFreightUpper;
                        }
                        else if (maopi == "mz")
                        {
                            Form1denglu.main.shijianqidian = "毛重" + newDt.ToString("yyyy-MM-dd HH:mm:ss") + this.OriginalFreightUpper;
                        }
                        else
                        {
                            Form1denglu.main.shijianqidian = "皮重" + newDt.ToString("yyyy-MM-dd HH:mm:ss") + this.OriginalFreightUpper;
                        }
                    }


                    // A value longer than 46 characters is replaced by "零". With a generated time,
                    // the prefix and time take 2 + 19 = 21 characters, so an OriginalFreightUpper
                    // longer than 25 characters triggers the replacement.
                    if (Form1denglu.main.shijianqidian.Length > 46)
                    {
                        Form1denglu.main.shijianqidian = "零";
                    }
                    try
                    {
                        // For a manual tare (qiyongshurupizhong "1") with a non-zero net and no
                        // serial yet, both operator labels get the logged-in name and both time
                        // labels the current time. The completed record then carries the same
                        // operator and time for both weighings. If label23 is non-numeric,
                        // Double.Parse throws and the empty catch leaves shurupizhong false.
                        if (Form1denglu.main.qiyongshurupizhong == "1" && label23.Text.Trim().Length > 0 && Double.Parse(label23.Text.Trim()) != 0 && SerialNumberLabel.Text.Trim().Length == 0)
                        {
                            shurupizhong = true;
                            this.pizhongsibangl.Text = Form1denglu.main.name;
                            this.maozhongsibangl.Text = Form1denglu.main.name;
                            this.pizhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            this.maozhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    catch
                    {
                    }

                    // The four running totals start at 0 and are written to leijicheci, leijifang,
                    // leijizhong and leijijine. They stay 0 when statistics are off or skipped.
                    double leijicheshuj = 0;
                    double leijifangj = 0;
                    double leijizhongj = 0;
                    double leijijinej = 0;
                    if (Form1denglu.main.qiyongtongji == "1")
                    {
                        // When the grouping field chosen by tongjifangshi is empty on the form, a
                        // message says this weighing is left out of the totals, and the save
                        // continues with zeros. The "chehao" grouping has no such check, because
                        // chehao is built from the plate boxes.
                        if (Form1denglu.main.tongjifangshi == "pinming" && this.comboBox2.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "danwei" && this.comboBox3.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "guige" && this.comboBox4.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei1" && this.comboBox5.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei2" && this.comboBox6.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else
                        {
                            try
                            {
                                // The query counts and sums the earlier rows that share the
                                // grouping value. Its first condition is " pizhong > 0 " only when
                                // suodingmaopi is "1" and the pinming grouping is active; in every
                                // other case it is wancheng = '1'.
                                canshu.Clear();
                                string sql = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                                if (Form1denglu.main.suodingmaopi == "1")
                                {
                                    if (Form1denglu.main.tongjifangshi == "pinming" && Form1denglu.main.qiyongtongji == "1")
                                    {
                                        sql += " pizhong > 0 ";
                                    }
                                    else
                                    {
                                        sql += " wancheng = '1' ";
                                    }
                                }
                                else
                                {
                                    sql += " wancheng = '1' ";
                                }
                                // Only the value of the grouping column goes through p; the column
                                // name is fixed for each tongjifangshi. An unrecognised
                                // tongjifangshi adds no grouping condition, so the totals then
                                // cover every row the other conditions match.
                                if (Form1denglu.main.tongjifangshi == "pinming")
                                {
                                    sql += "and pinming = " + p(this.comboBox2.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "danwei")
                                {
                                    sql += "and danwei = " + p(this.comboBox3.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "guige")
                                {
                                    sql += "and guige = " + p(this.comboBox4.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "bei1")
                                {
                                    sql += "and bei1 = " + p(this.comboBox5.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "bei2")
                                {
                                    sql += "and bei2 = " + p(this.comboBox6.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "chehao")
                                {
                                    sql += "and chehao = " + p(chehao) + " ";
                                }
                                // dangriziduan is appended as raw SQL text, not as a parameter. It
                                // is left out when suodingmaopi is "1" together with the bei1
                                // grouping, so in that case the totals are not narrowed by it.
                                if (!(Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.tongjifangshi == "bei1"))
                                {
                                    sql += " and " + Form1denglu.main.dangriziduan;
                                }

                                // An aggregate query returns a single row. The count gets + 1 so
                                // that this weighing is included. The weight sum adds label23 when
                                // qiyonglingkou is "0" and label38 otherwise, multiplied by 1000
                                // unless kgdun is "kg". Example: a stored sum of 12000 plus
                                // label23 "3.5" in tons gives 12000 + 3500 = 15500.
                                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql, canshu.ToArray());
                                foreach (DataRow row in dt.Rows)
                                {
                                    leijicheshuj = double.Parse(row[0].ToString()) + 1.0;
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        if (Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            leijizhongj = double.Parse(row[1].ToString()) + double.Parse(label23.Text.ToString());
                                        }
                                        else
                                        {
                                            leijizhongj = double.Parse(row[1].ToString()) + double.Parse(label38.Text.ToString());
                                        }

                                    }
                                    else
                                    {
                                        if (Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            leijizhongj = double.Parse(row[1].ToString()) + double.Parse(label23.Text.ToString()) * 1000;
                                        }
                                        else
                                        {
                                            leijizhongj = double.Parse(row[1].ToString()) + double.Parse(label38.Text.ToString()) * 1000;
                                        }
                                    }
                                    // The volume and money totals add textBox12 and textBox9 with
                                    // no unit conversion.
                                    leijifangj = double.Parse(row[2].ToString()) + double.Parse(textBox12.Text.ToString());
                                    leijijinej = double.Parse(row[3].ToString()) + double.Parse(textBox9.Text.ToString());
                                }
                            }
                            catch (Exception e)
                            {

                                // SUM over no matching rows returns NULL, which DataRow gives back
                                // as an empty string. double.Parse then throws after leijicheshuj
                                // has already been set to 0 + 1. A value of 1 therefore marks the
                                // first weighing in its group, and the totals become this
                                // weighing's own values alone. Any other failure keeps whatever
                                // had been assigned before it.
                                try
                                {
                                    if (leijicheshuj == 1)
                                    {
                                        leijicheshuj = 1;
                                        try
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    leijizhongj = double.Parse(label23.Text.ToString());
                                                }
                                                else
                                                {
                                                    leijizhongj = double.Parse(label23.Text.ToString()) * 1000;
                                                }
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    leijizhongj = double.Parse(label38.Text.ToString());
                                                }
                                                else
                                                {
                                                    leijizhongj = double.Parse(label38.Text.ToString()) * 1000;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        leijifangj = double.Parse(textBox12.Text.ToString());
                                        leijijinej = double.Parse(textBox9.Text.ToString());
                                    }
                                }
                                catch
                                {
                                }

                            }
                            try
                            {
                                // With suodingmaopi "1", jinxiaoneil is rebuilt from the count.
                                // Style "1" gives the yyyy-MM-dd date, a space and the count
                                // padded to four digits (count 7 gives "0007"). Style "3" removes
                                // "-" and " 00" from the serial and adds " #" with three digits ("
                                // #007"). Any other style gives just "0007". This happens only
                                // when the statistics query ran.
                                if (Form1denglu.main.suodingmaopi == "1")
                                {
                                    if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        this.jinxiaoneil.Text = System.DateTime.Now.ToString("yyyy-MM-dd ") + leijicheshuj.ToString().PadLeft(4, '0');
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        this.jinxiaoneil.Text = SerialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #" + leijicheshuj.ToString().PadLeft(3, '0');
                                    }
                                    else
                                    {
                                        this.jinxiaoneil.Text = leijicheshuj.ToString().PadLeft(4, '0');
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    try
                    {
                        // Prepaid handling has two alternatives. The first applies when
                        // qiyongyucunkuan is "1" and comboBox3 has a value, and it acts only if
                        // kaiqishoufei is not "0" or qiyongdanjia is "1". The second is tried only
                        // when the first condition fails. It needs qiyongyucundun "1", comboBox3
                        // and comboBox2 filled, and a positive label38. Every exception inside is
                        // swallowed.
                        if (Form1denglu.main.qiyongyucunkuan == "1" && this.comboBox3.Text.Trim().Length > 0)
                        {
                            if ((Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1"))
                            {
                                // A ticked checkBox4 bypasses the deduction. StockSerial becomes a
                                // single space, and the remaining amount is read into bencicunshu
                                // from the yucunkuan row for comboBox3 whose biaozhi is '正在执行'. It
                                // comes from bencicundun when qiyongyucundun is "1" and from
                                // bencicunkuan otherwise. If several rows match, the last wins; if
                                // none match, bencicunshu keeps its earlier value.
                                if (this.checkBox4.Checked)
                                {
                                    // A single space is shorter than the three characters tested
                                    // later (StockSerial.Length > 2), so this value does not
                                    // trigger the branch that blanks the charge fields in emp.
                                    StockSerial = " ";
                                    try
                                    {
                                        canshu.Clear();
                                        string sql = "select bencicundun,bencicunkuan from yucunkuan where danwei=" + p(comboBox3.Text.Trim()) + " and biaozhi= '正在执行' ";
                                        // Under qiyongyucundun "1" the lookup is narrowed to the
                                        // pinming from comboBox2, which adds a second parameter
                                        // after the danwei one.
                                        if (Form1denglu.main.qiyongyucundun == "1")
                                        {
                                            sql += " and pinming=" + p(comboBox2.Text.Trim());
                                        }
                                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql, canshu.ToArray());
                                        foreach (DataRow row in dt.Rows)
                                        {
                                            if (Form1denglu.main.qiyongyucundun == "1")
                                            {
                                                bencicunshu = Convert.ToDouble(row["bencicundun"]);
                                            }
                                            else
                                            {
                                                bencicunshu = Convert.ToDouble(row["bencicunkuan"]);
                                            }
                                        }

                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    // chuliyucun runs only for a positive fee and in one of two
                                    // cases: a positive label23 with jingzhongshoufei "1", or
                                    // zongzhongshoufei "1" with gross text present and label23
                                    // empty or exactly "0".
                                    if (this.textBox9.Text.Trim().Length > 0 && double.Parse(this.textBox9.Text) > 0.0 && ((this.label23.Text.Trim().Length > 0 && double.Parse(this.label23.Text.Trim()) > 0.0 && Form1denglu.main.jingzhongshoufei == "1") || (Form1denglu.main.zongzhongshoufei == "1" && this.textBox8.Text.Trim().Length > 0 && (this.label23.Text.Trim().Length == 0 || this.label23.Text == "0"))))
                                    {
                                        chuliyucun();
                                    }
                                }
                            }
                        }
                        else if (Form1denglu.main.qiyongyucundun == "1" && this.comboBox3.Text.Trim().Length > 0 && this.comboBox2.Text.Trim().Length > 0 && this.label38.Text.Trim().Length > 0 && double.Parse(this.label38.Text.Trim()) > 0.0)
                        {
                            // In this second alternative a ticked checkBox4 only sets StockSerial
                            // to a space and reads no remaining amount.
                            if (checkBox4.Checked)
                            {
                                StockSerial = " ";
                            }
                            else
                            {
                                // With beiyongX1 "1", qiyongneidao "22" and qiyongyucundun "1", a
                                // comboBox2 text containing "进货" or "收料" skips chuliyucun and sets
                                // StockSerial to a space. Every other case calls chuliyucun.
                                if (Form1denglu.main.beiyongX1 == "1" && Form1denglu.main.qiyongneidao == "22" && Form1denglu.main.qiyongyucundun == "1")
                                {
                                    if (comboBox2.Text.Contains("进货") || comboBox2.Text.Contains("收料"))
                                    {
                                        StockSerial = " ";
                                    }
                                    else
                                    {
                                        chuliyucun();
                                    }
                                }
                                else
                                {
                                    chuliyucun();
                                }


                            }


                        }
                    }
                    catch
                    {
                    }
                    // The completed weighing is inserted as a new chengzhong row when the serial
                    // contains "预存", when a manual tare was just filled in, or when lishipi is
                    // set. Otherwise the existing row with this liushuihao is updated.
                    // linshiyucunliushui keeps the serial from before chanshengliushuihao runs,
                    // and the "mz" picture code tests that saved copy for "预存".
                    if (this.SerialNumberLabel.Text.Trim().Contains("预存") || shurupizhong || lishipi)
                    {
                        linshiyucunliushui = this.SerialNumberLabel.Text.Trim();
                        // The row's liushuihao is read from SerialNumberLabel after this call, so
                        // whatever chanshengliushuihao leaves in the label is what the INSERT
                        // stores.
                        this.chanshengliushuihao();
                        try
                        {
                            canshu.Clear();
                            // The value list must match the column list one for one. A value added
                            // or removed in one place but not the other shifts every later column.
                            // The literal '_' fills jiesuan and '1' fills wancheng; both are
                            // inline, outside canshu.
                            string sql = "INSERT INTO chengzhong(ankou,kahao,zhenghao,tiaoma,fajian1,fajian2,shuifenkouzhong,beiyongjine,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei3,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)" + "values(" + p(ankoujieguo) + "," + p(kahao) + "," + p(this.textBox3.Text.Trim()) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(cumulativeDispatch) + "," + p(hetongyue) + "," + p(chalv.ToString("f2")) + "," + p(Form1denglu.main.shijianqidian) + "," + p(this.tebieshu1) + "," + p(this.tebieshu2) + "," + p(this.chazhangliushui.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(this.jinxiaoneil.Text.Trim()) + "," + p(xianjinleixing) + "," + p(comboBox7.Text) + ",'_'," + p(this.zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + "," + p(StockSerial) + ",";

                            // With kgdun "kg", weights are stored as entered. In the other two
                            // branches, gross, tare, net, shizhong, yuanfa, sunhao and
                            // shijikouliang are multiplied by 1000, so a gross of "42.5" is stored
                            // as 42500. The "相加" branch also scales textBox5, while the other one
                            // stores textBox5 unchanged.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                sql += p(double.Parse(this.textBox6.Text)) + "," + p(double.Parse(this.textBox7.Text)) + "," + p(leijicheshuj) + "," + p(leijifangj) + "," + p(leijizhongj) + "," + p(leijijinej) + "," + p(lingkou2) + "," + p(this.SerialNumberLabel.Text) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text) + "," + p(comboBox3.Text) + "," + p(double.Parse(this.textBox8.Text.ToString().Trim())) + "," + p(double.Parse(this.textBox1.Text)) + "," + p(double.Parse(this.label23.Text)) + "," + p(this.maozhongsibangl.Text) + "," + p(this.pizhongsibangl.Text) + "," + p(this.maozhongshijianl.Text) + "," + p(this.pizhongshijianl.Text) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "," + p(label25.Text.Trim()) + "," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(this.textBox9.Text)) + ",'1'," + p(zhongliang) + "," + p(shijikouliang) + "," + p(comboBox1.Text.Trim()) + "," + p(this.textBox5.Text.Trim()) + "," + p(double.Parse(this.label38.Text)) + "," + p(this.textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(this.label39.Text)) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                            }
                            else
                            {
                                if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    sql += p(double.Parse(this.textBox6.Text) * 1000) + "," + p(double.Parse(this.textBox7.Text) * 1000) + "," + p(leijicheshuj) + "," + p(leijifangj) + "," + p(leijizhongj) + "," + p(leijijinej) + "," + p(double.Parse(this.textBox2.Text)) + "," + p(this.SerialNumberLabel.Text.Trim()) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text) * 1000) + "," + p(double.Parse(this.textBox1.Text) * 1000) + "," + p(double.Parse(this.label23.Text) * 1000) + "," + p(this.maozhongsibangl.Text) + "," + p(this.pizhongsibangl.Text) + "," + p(this.maozhongshijianl.Text.Trim()) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "," + p(this.label25.Text.Trim()) + "," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(this.textBox9.Text)) + ",'1'," + p(zhongliang) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(comboBox1.Text.Trim()) + "," + p((double.Parse(this.textBox5.Text.Trim()) * 1000).ToString()) + "," + p(double.Parse(this.label38.Text) * 1000) + "," + p(this.textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(this.label39.Text)) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                                }
                                else
                                {
                                    sql += p(double.Parse(this.textBox6.Text) * 1000) + "," + p(double.Parse(this.textBox7.Text) * 1000) + "," + p(leijicheshuj) + "," + p(leijifangj) + "," + p(leijizhongj) + "," + p(leijijinej) + "," + p(double.Parse(this.textBox2.Text)) + "," + p(this.SerialNumberLabel.Text.Trim()) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text) * 1000) + "," + p(double.Parse(this.textBox1.Text) * 1000) + "," + p(double.Parse(this.label23.Text) * 1000) + "," + p(this.maozhongsibangl.Text) + "," + p(this.pizhongsibangl.Text) + "," + p(this.maozhongshijianl.Text.Trim()) + "," + p(this.pizhongshijianl.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "," + p(this.label25.Text.Trim()) + "," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(this.textBox9.Text)) + ",'1'," + p(zhongliang) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(comboBox1.Text.Trim()) + "," + p(this.textBox5.Text.Trim()) + "," + p(double.Parse(this.label38.Text) * 1000) + "," + p(this.textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(this.label39.Text)) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                                }
                            }
                            // The p calls above have filled canshu in order, so this array lines
                            // up with @p0 to @pN of the statement.
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql, canshu.ToArray());
                        }
                        catch (Exception ex)
                        {
                            // The error is shown and rethrown. The outer catch then shows the same
                            // message again. The emp update, pictures and prompts of this branch
                            // are skipped, while the closing steps after the outer try still run.
                            MessageBox.Show(ex.Message);
                            throw;
                        }
                    }
                    else
                    {
                        canshu.Clear();
                        // The UPDATE writes the same values as the INSERT, with '_' for jiesuan
                        // and '1' for wancheng inline, and finds its row by liushuihao equal to
                        // the trimmed SerialNumberLabel. Nothing here checks how many rows were
                        // changed, so a serial with no row passes without notice. kahao and
                        // zhenghao are not part of this statement.
                        string sql1 = "UPDATE chengzhong set ankou = " + p(ankoujieguo) + ",beiyongjine =" + p(chalv.ToString("f2")) + ",tiaoma=" + p(tiaomacode) + ",fajian1 = " + p(bencicunshu) + ",fajian2 = " + p(cumulativeDispatch) + ",shuifenkouzhong=" + p(hetongyue) + ",yunfeidaxie=" + p(Form1denglu.main.shijianqidian) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",tebiewenzi=" + p(this.chazhangliushui.Text.Trim()) + ",shijiliushui=" + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(this.jinxiaoneil.Text.Trim()) + ",leixing=" + p(xianjinleixing) + ",bei3=" + p(comboBox7.Text) + ",jiesuan='_',zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",pizhongyichang = " + p(pzyichang) + ",yichangxinxi = " + p(AbnormalInfo) + ",yucunliushui = " + p(StockSerial) + ",";
                        // The unit rules are the same as for the INSERT: values as entered for
                        // "kg", otherwise multiplied by 1000, with textBox5 scaled only under
                        // "相加".
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            sql1 += "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim())) + ",sunhao=" + p(double.Parse(this.textBox7.Text.Trim())) + ",leijicheci=" + p(leijicheshuj) + ",leijifang=" + p(leijifangj) + ",leijizhong=" + p(leijizhongj) + ",leijijine=" + p(leijijinej) + ",lingkou2=" + p(lingkou2) + ",fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text)) + ",pizhong=" + p(double.Parse(this.textBox1.Text)) + ",jingzhong=" + p(double.Parse(this.label23.Text)) + ",maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(shijikouliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong=" + p(double.Parse(this.label38.Text)) + " ,wancheng='1',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                        }
                        else
                        {
                            if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                sql1 += "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim()) * 1000) + ",leijicheci=" + p(leijicheshuj) + ",leijifang=" + p(leijifangj) + ",leijizhong=" + p(leijizhongj) + ",leijijine=" + p(leijijinej) + ",lingkou2=" + p(lingkou2) + ",fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text) * 1000) + ",pizhong=" + p(double.Parse(this.textBox1.Text) * 1000) + ",jingzhong=" + p(double.Parse(this.label23.Text) * 1000) + ",maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p((double.Parse(this.textBox5.Text.Trim()) * 1000).ToString()) + ",shizhong=" + p(double.Parse(this.label38.Text) * 1000) + " ,wancheng='1',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                            }
                            else
                            {
                                sql1 += "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim()) * 1000) + ",leijicheci=" + p(leijicheshuj) + ",leijifang=" + p(leijifangj) + ",leijizhong=" + p(leijizhongj) + ",leijijine=" + p(leijijinej) + ",lingkou2=" + p(lingkou2) + ",fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text) * 1000) + ",pizhong=" + p(double.Parse(this.textBox1.Text) * 1000) + ",jingzhong=" + p(double.Parse(this.label23.Text) * 1000) + ",maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong=" + p(double.Parse(this.label38.Text) * 1000) + " ,wancheng='1',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                            }
                        }
                        // feiyong is appended last, after the unit branches. It is left out only
                        // when zongzhongshoufei is "1", charging is on (qiyongdanjia or
                        // kaiqishoufei not "0") and maopi is "pz". In that case the stored feiyong
                        // is kept and shimaoshipi is set to "pishoufei".
                        if (Form1denglu.main.zongzhongshoufei == "1")
                        {
                            if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
                            {
                                if (maopi == "pz")
                                {
                                    Form1denglu.main.shimaoshipi = "pishoufei";
                                }
                                else
                                {
                                    sql1 += ",feiyong=" + p(double.Parse(this.textBox9.Text));
                                }
                            }
                            else
                            {
                                sql1 += ",feiyong=" + p(double.Parse(this.textBox9.Text));
                            }
                        }
                        else
                        {
                            sql1 += ",feiyong=" + p(double.Parse(this.textBox9.Text));
                        }
                        // The WHERE clause comes after feiyong, so its parameter gets the last
                        // index of canshu.
                        sql1 += " where liushuihao=" + p(SerialNumberLabel.Text.Trim());
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1, canshu.ToArray());

                        // After the update, the textBox3 plate is removed from maozhs when maopi
                        // is "pz" and from pizhs otherwise.
                        if (maopi == "pz")
                        {
                            Form1denglu.main.maozhs.Remove(this.textBox3.Text.Trim());
                        }
                        else
                        {
                            Form1denglu.main.pizhs.Remove(this.textBox3.Text.Trim());
                        }
                    }
                    // aa is the form's dayincishu plus one and is written to emp.dayincishu. The
                    // emp writes use a second connection string, strDSNbendi.
                    double aa = this.dayincishu + 1.0;
                    canshu.Clear();
                    // emp is written through strDSNbendi, not through the SQL connection used for
                    // chengzhong. Its UPDATE has no WHERE clause, so every emp row receives these
                    // values.
                    string sqll1 = "UPDATE emp set fuyongshijian=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",tiaoma=" + p(tiaomacode) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",shijiliushui=" + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(this.jinxiaoneil.Text.Trim()) + ",leixing=" + p(xianjinleixing) + ",bei3=" + p(comboBox7.Text) + ",jiesuan=' ',leijicheci=" + p(leijicheshuj) + ",leijifang=" + p(leijifangj) + ",leijijine=" + p(leijijinej) + ",zhefangxishu=" + p(textBox11.Text) + ",dayincishu=" + p(aa) + ",kgdun=" + p(Form1denglu.main.kgdun) + ",";
                    // A zero hetongyue is written as a single space instead of 0. Many emp columns
                    // below use the same blank-for-zero rule.
                    if (hetongyue == 0)
                    {
                        sqll1 += "hetongyue=' ',";
                    }
                    else
                    {
                        sqll1 += "hetongyue=" + p(hetongyue) + ",";
                    }
                    // The label and footer texts held on Form1denglu.main are copied into emp on
                    // every completing save, so emp follows the settings in force at that moment.
                    sqll1 += "bangfeiname=" + p(Form1denglu.main.bangfeiname) + ",danweiname=" + p(Form1denglu.main.danweiname) + ",dianhua=" + p(Form1denglu.main.dianhua) + ",dibuwenzi=" + p(Form1denglu.main.dibuwenzi) + ",jianbang=" + p(Form1denglu.main.jianbang) + ",baoguan=" + p(Form1denglu.main.baoguan) + ",siji=" + p(Form1denglu.main.siji) + ",yilian=" + p(Form1denglu.main.yilian) + ",erlian=" + p(Form1denglu.main.erlian) + ",sanlian=" + p(Form1denglu.main.sanlian) + ",silian=" + p(Form1denglu.main.silian) + ",wulian=" + p(Form1denglu.main.wulian) + ",";

                    // With gongshikouzhong "相乘", kouliangname takes the chosen comboBox1 text; any
                    // other setting copies the configured kouliangname.
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        sqll1 += "kouliangname = " + p(comboBox1.Text) + ",";
                    }
                    else
                    {
                        sqll1 += "kouliangname = " + p(Form1denglu.main.kouliangname) + ",";
                    }
                    sqll1 += "zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",yichangxinxi = " + p(AbnormalInfo) + ",";
                    // The serial written to emp depends on the numbering setup. liushuiguize
                    // "chazhang" uses chazhangliushui. With suodingmaopi "0" and liushuiyangshi
                    // "0", only the part from the index kongge returns onward is kept: from
                    // SerialNumberLabel under "riqi", from zidingliushui otherwise. In that case
                    // noduan carries "No:". Other styles keep the full text and move "No:" to
                    // nochang. With suodingmaopi not "0", jinxiaoneil is used, with "No:" in
                    // nochang for styles "1" and "3".
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        sqll1 += "noduan='No:',nochang = ' ',liushuihao=" + p(chazhangliushui.Text.Trim()) + ",";
                    }
                    else if (Form1denglu.main.suodingmaopi == "0")
                    {
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqll1 += "noduan='No:',nochang = ' ',liushuihao=" + p(SerialNumberLabel.Text.Substring(kongge(SerialNumberLabel.Text))) + ",";
                            }
                            else
                            {
                                sqll1 += "noduan='No:',nochang = ' ',liushuihao=" + p(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + ",";
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqll1 += "noduan=' ',nochang = 'No:',liushuihao=" + p(SerialNumberLabel.Text) + ",";
                            }
                            else
                            {
                                sqll1 += "noduan=' ',nochang = 'No:',liushuihao=" + p(zidingliushui.Text) + ",";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.liushuiyangshi == "1")
                        {
                            sqll1 += "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                        }
                        else if (Form1denglu.main.liushuiyangshi == "3")
                        {
                            sqll1 += "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                        }
                        else
                        {
                            sqll1 += "noduan='No:',nochang = ' ',liushuihao=" + p(jinxiaoneil.Text) + ",";
                        }
                    }
                    // These optional columns are built inside one try. If a step throws, the
                    // columns after it are left out, and the statement still runs with what was
                    // appended, because every piece ends with a comma before the fixed columns
                    // that follow.
                    try
                    {
                        // leijizhongj is in the same unit as the stored weights. For emp it is
                        // divided by 1000 unless kgdun is "kg", so 15500 is written as 15.5.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            sqll1 += "leijizhong=" + p(leijizhongj) + ",";
                        }
                        else
                        {
                            sqll1 += "leijizhong=" + p(leijizhongj / 1000) + ",";
                        }
                        // bencicunshu and cumulativeDispatch equal to 0.0 are written as a single
                        // space.
                        if (bencicunshu == 0.0)
                        {
                            sqll1 += "fajian1=' ',";
                        }
                        else
                        {
                            sqll1 += "fajian1=" + p(bencicunshu) + ",";
                        }
                        if (cumulativeDispatch == 0.0)
                        {
                            sqll1 += "fajian2=' ',";
                        }
                        else
                        {
                            sqll1 += "fajian2=" + p(cumulativeDispatch) + ",";
                        }
                        // Each field in this group is blanked when its trimmed text is empty or
                        // exactly "0". "0.00" does not match and is written as it stands.
                        // shijikouliang is compared without trimming.
                        if (shijikouliang == "0")
                        {
                            sqll1 += "shijikouliang=' ',";
                        }
                        else
                        {
                            sqll1 += "shijikouliang=" + p(shijikouliang) + ",";
                        }
                        // emp gets the raw text of textBox6, not the value multiplied by 1000 that
                        // chengzhong stores, so emp keeps the display unit for these fields.
                        if (this.textBox6.Text.Trim().Length == 0 || this.textBox6.Text.Trim() == "0")
                        {
                            sqll1 += "yuanfa=' ',";
                        }
                        else
                        {
                            sqll1 += "yuanfa=" + p(this.textBox6.Text) + ",";
                        }
                        if (this.textBox7.Text.Trim().Length == 0 || this.textBox7.Text.Trim() == "0")
                        {
                            sqll1 += "sunhao=' ',";
                        }
                        else
                        {
                            sqll1 += "sunhao=" + p(this.textBox7.Text) + ",";
                        }
                        if (this.textBox2.Text.Trim().Length == 0 || this.textBox2.Text.Trim() == "0")
                        {
                            sqll1 += "lingkou2=' ',";
                        }
                        else
                        {
                            sqll1 += "lingkou2=" + p(this.textBox2.Text) + ",";
                        }
                        if (this.textBox8.Text.Trim().Length == 0 || this.textBox8.Text.Trim() == "0")
                        {
                            sqll1 += "maozhong=' ',";
                        }
                        else
                        {
                            sqll1 += "maozhong=" + p(this.textBox8.Text) + ",";
                        }
                        if (this.textBox12.Text.Trim().Length == 0 || this.textBox12.Text.Trim() == "0")
                        {
                            sqll1 += "fangliang=' ',";
                        }
                        else
                        {
                            sqll1 += "fangliang=" + p(this.textBox12.Text) + ",";
                        }

                        // All four charge fields are blanked when beiyongX4 is "1" and checkBox4
                        // is not ticked, or when StockSerial is longer than two characters and
                        // erhao is "44". Otherwise each field is written or blanked by its own
                        // zero test.
                        if (Form1denglu.main.beiyongX4 == "1" && !checkBox4.Checked)
                        {
                            sqll1 += "jinedaxie=' ',feiyong=' ',danjia=' ',feiyong2=' ',";
                        }
                        else if (StockSerial.Length > 2 && Form1denglu.main.erhao == "44")
                        {
                            sqll1 += "jinedaxie=' ',feiyong=' ',danjia=' ',feiyong2=' ',";
                        }
                        else
                        {
                            // jinedaxie is produced by JinDaxie.ConvertSum from the same fee text
                            // that goes to feiyong, and both are blanked together when the fee is
                            // empty or "0".
                            if (this.textBox9.Text.Trim().Length == 0 || this.textBox9.Text.Trim() == "0")
                            {
                                sqll1 += "jinedaxie=' ',feiyong=' ',";
                            }
                            else
                            {
                                sqll1 += "jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",feiyong=" + p(this.textBox9.Text) + ",";
                            }
                            if (this.textBox4.Text.Trim().Length == 0 || this.textBox4.Text.Trim() == "0")
                            {
                                sqll1 += "danjia=' ',";
                            }
                            else
                            {
                                sqll1 += "danjia=" + p(this.textBox4.Text) + ",";
                            }
                            if (this.label39.Text.Trim().Length == 0 || this.label39.Text.Trim() == "0")
                            {
                                sqll1 += "feiyong2=' ',";
                            }
                            else
                            {
                                sqll1 += "feiyong2=" + p(this.label39.Text.Trim()) + ",";
                            }
                        }
                        // jingzhong and daxie are blanked together, so the label25 text appears in
                        // emp only when there is a net value.
                        if (this.label23.Text.Trim().Length == 0 || this.label23.Text.Trim() == "0")
                        {
                            sqll1 += "jingzhong=' ',daxie=' ',";
                        }
                        else
                        {
                            sqll1 += "jingzhong=" + p(this.label23.Text) + ",daxie=" + p(label25.Text.Trim()) + ",";
                        }
                        if (this.label38.Text.Trim().Length == 0 || this.label38.Text.Trim() == "0")
                        {
                            sqll1 += "shizhong=' ',";
                        }
                        else
                        {
                            sqll1 += "shizhong=" + p(this.label38.Text) + ",";
                        }
                        if (this.textBox5.Text.Trim().Length == 0 || this.textBox5.Text.Trim() == "0")
                        {
                            sqll1 += "lingkou=' ',";
                        }
                        else
                        {
                            sqll1 += " lingkou=" + p(this.textBox5.Text.Trim()) + ",";
                        }
                        // pizhong gets the raw tare text, again in the display unit.
                        if (this.textBox1.Text.Trim().Length == 0 || this.textBox1.Text.Trim() == "0")
                        {
                            sqll1 += "pizhong=' ',";
                        }
                        else
                        {
                            sqll1 += "pizhong=" + p(this.textBox1.Text) + ",";
                        }
                    }
                    catch
                    {
                    }
                    // bilishoufei takes dangqianbili as text. The plate is rebuilt from the two
                    // boxes, in the same way as the chehao local.
                    sqll1 += "chehao=" + p(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()) + ",bilishoufei=" + p(dangqianbili.ToString()) + ",pinming=" + p(comboBox2.Text.Trim()) + ",";
                    sqll1 += "danwei=" + p(comboBox3.Text.Trim()) + ",";
                    sqll1 += "maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",";
                    // This piece ends without a comma; every column appended after it starts with
                    // its own leading comma.
                    sqll1 += "zhongliang=" + p(zhongliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + " ";
                    try
                    {
                        // chuchangshijian and ruchangshijian come from the two weighing times.
                        // With both present, the later time becomes chuchangshijian and the
                        // earlier ruchangshijian; equal times make the tare time chuchangshijian.
                        // With one time missing, chuchangshijian is a space and ruchangshijian the
                        // other time. If DateTime.Parse fails, the catch leaves both columns out.
                        if (this.maozhongshijianl.Text.Trim().Length == 0)
                        {
                            sqll1 += ",chuchangshijian=' ',ruchangshijian=" + p(this.pizhongshijianl.Text.Trim());
                        }
                        else if (this.pizhongshijianl.Text.Trim().Length == 0)
                        {
                            sqll1 += ",chuchangshijian=' ',ruchangshijian=" + p(this.maozhongshijianl.Text.Trim());
                        }
                        else
                        {
                            DateTime dtmaozhong = DateTime.Parse(this.maozhongshijianl.Text.Trim());
                            DateTime dtpizhong = DateTime.Parse(this.pizhongshijianl.Text.Trim());
                            if (dtmaozhong > dtpizhong)
                            {
                                sqll1 += ",chuchangshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(pizhongshijianl.Text.Trim());
                            }
                            else
                            {
                                sqll1 += ",chuchangshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(maozhongshijianl.Text.Trim());
                            }
                        }
                    }
                    catch (Exception e)
                    {
                    }
                    sqll1 += ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                    // The emp statement runs only now. An exception here goes to the outer catch,
                    // so the locking and picture steps below are skipped.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sqll1, canshu.ToArray());
                    buchongpaishe();
                    this.zidongzhuangtai();
                    // The inputs are made read-only with white backgrounds, so the saved values
                    // cannot be edited before the next weighing starts.
                    this.textBox6.ReadOnly = true;
                    this.textBox7.ReadOnly = true;
                    this.textBox5.ReadOnly = true;
                    this.textBox5.BackColor = Color.White;
                    this.textBox6.BackColor = Color.White;
                    this.textBox7.BackColor = Color.White;
                    this.textBox1.ReadOnly = true;
                    this.textBox8.ReadOnly = true;
                    this.textBox1.BackColor = Color.White;
                    this.textBox8.BackColor = Color.White;
                    this.textBox4.ReadOnly = true;
                    this.textBox4.BackColor = Color.White;
                    this.textBox12.ReadOnly = true;
                    this.textBox12.BackColor = Color.White;
                    this.textBox11.ReadOnly = true;
                    this.textBox11.BackColor = Color.White;
                    this.textBox9.ReadOnly = true;
                    this.textBox9.BackColor = Color.White;
                    this.comboBox7.Enabled = false;
                    // button5 is disabled here. The closing steps at the end of the method test
                    // button5.Enabled to decide whether to refresh displays and run the post-save
                    // hooks.
                    this.button4.Enabled = false;
                    this.button5.Enabled = false;
                    this.button4.BackColor = Color.Transparent;
                    this.button5.BackColor = Color.Transparent;
                    // button6 is enabled, focused and coloured PaleGreen as the next control to
                    // use.
                    this.button6.Enabled = true;
                    this.button6.Focus();
                    this.button6.BackColor = Color.PaleGreen;
                    // With shipin "1", the camera pictures are copied. maopibangfei is set first
                    // because it is part of every file name. The folder is the part of the serial
                    // before the index kongge returns. Each file is the serial + "mao" or "pi" + 1
                    // to 4 + ".JPG", copied from tupianduanfile\linshi to tupianduanfile\zhuapai
                    // with overwrite.
                    if (Form1denglu.main.shipin == "1")
                    {
                        if (maopi == "mz")
                        {
                            Form1denglu.main.maopibangfei = "mao";
                            try
                            {
                                string sssss = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                string sssss111 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                // Each copy has its own try, so a missing picture for one camera
                                // does not stop the others.
                                try
                                {
                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "1.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "1.JPG", true);
                                }
                                catch { }
                                try
                                {
                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "2.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "2.JPG", true);
                                }
                                catch { }
                                try
                                {
                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "3.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "3.JPG", true);
                                }
                                catch { }
                                try
                                {
                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "4.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "4.JPG", true);
                                }
                                catch { }

                                // imgToDB is called only when maopiriqi is "11". It gets "insert"
                                // when this save created the chengzhong row and "update" when it
                                // changed an existing one; the test here uses the serial saved
                                // before chanshengliushuihao ran.
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    if (linshiyucunliushui.Trim().Contains("预存") || shurupizhong || lishipi)
                                    {
                                        Form1denglu.main.imgToDB(SerialNumberLabel.Text, sssss111, "mao", "insert");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(SerialNumberLabel.Text, sssss111, "mao", "update");
                                    }
                                }


                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // On this branch the names use "pi", so the tare pictures of this
                            // serial are copied.
                            Form1denglu.main.maopibangfei = "pi";
                            try
                            {
                                string sssss = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                string sssss111 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                try
                                {
                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "1.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "1.JPG", true);
                                }
                                catch { }
                                try
                                {
                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "2.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "2.JPG", true);
                                }
                                catch { }
                                try
                                {
                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "3.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "3.JPG", true);
                                }
                                catch { }
                                try
                                {
                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "4.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "4.JPG", true);
                                }
                                catch { }

                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    // This branch tests the current SerialNumberLabel, which by
                                    // now holds whatever chanshengliushuihao left there, while the
                                    // "mz" branch tests the saved copy.
                                    if (this.SerialNumberLabel.Text.Trim().Contains("预存") || shurupizhong || lishipi)
                                    {
                                        Form1denglu.main.imgToDB(SerialNumberLabel.Text, sssss111, "pi", "insert");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(SerialNumberLabel.Text, sssss111, "pi", "update");
                                    }
                                }

                            }
                            catch
                            {
                            }
                        }
                    }

                    // With qiyongkoujia "11" and checkBox3 ticked, a second chengzhong row is
                    // inserted that holds only this weighing's tare. maozhong, jingzhong and the
                    // amounts are '0', wancheng is "2" through shifouduandian, and riqi is two
                    // seconds after now.
                    if (Form1denglu.main.qiyongkoujia == "11")
                    {
                        if (this.checkBox3.Checked)
                        {


                            string sql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                            // chanshengliushuihao is called again before this INSERT, and the row
                            // takes SerialNumberLabel after that call as its liushuihao.
                            this.chanshengliushuihao();
                            string shifouduandian = "2";
                            canshu.Clear();
                            // fajian1 and fajian2 are fixed at '0' here, unlike the main record,
                            // which stores bencicunshu and cumulativeDispatch.
                            string sql2 = sql + "values(" + p(kahao) + "," + p(tiaomacode) + ",'0','0'," + p(Form1denglu.main.shijianqidian) + "," + p(tebieshu1) + "," + p(tebieshu2) + "," + p(chazhangliushui.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(StockSerial) + "," + p(jinxiaoneil.Text.Trim()) + "," + p(xianjinleixing) + "," + p(comboBox7.Text) + ",'_',";

                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // Both time columns get the tare time, and daxie and jinedaxie get
                                // the literal '零'. The only unit difference between the two
                                // branches is the tare, multiplied by 1000 unless kgdun is "kg".
                                sql2 += "'0','0','0'," + p(SerialNumberLabel.Text.Trim()) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(this.textBox1.Text)) + ",'0',''," + p(this.pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(System.DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0'," + p(comboBox1.Text.Trim()) + ",'0','0'," + p(shifouduandian) + ",'0'," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                            }
                            else
                            {
                                sql2 += "'0','0','0'," + p(SerialNumberLabel.Text.Trim()) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(this.textBox1.Text) * 1000) + ",'0',''," + p(this.pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(System.DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0'," + p(comboBox1.Text.Trim()) + ",'0','0'," + p(shifouduandian) + ",'0'," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                            }
                            // The closing values give feiyong '0', followed by the tracking
                            // columns in the order of the column list above.
                            sql2 += ",'0'," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + ")";
                            // This write is not inside an inner try, so a failure goes to the
                            // outer catch and the picture copy below is skipped.
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2, canshu.ToArray());
                            buchongpaishe();
                            if (Form1denglu.main.shipin == "1")
                            {
                                try
                                {
                                    string sssss = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                    string sssss111 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                    try
                                    {
                                        File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi1.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + "pi1.JPG", true);
                                    }
                                    catch { }
                                    try
                                    {
                                        File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi2.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + "pi2.JPG", true);
                                    }
                                    catch { }
                                    // Pictures 3 and 4 are copied only when lushu parses to more
                                    // than 2. A non-numeric lushu throws into the surrounding
                                    // catch, which also skips imgToDB.
                                    if (int.Parse(Form1denglu.main.lushu) > 2)
                                    {
                                        try
                                        {
                                            File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi3.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + "pi3.JPG", true);
                                        }
                                        catch { }
                                        try
                                        {
                                            File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi4.JPG", sssss111 + "\\" + this.SerialNumberLabel.Text + "pi4.JPG", true);
                                        }
                                        catch { }
                                    }
                                    if (Form1denglu.main.maopiriqi == "11")
                                    {
                                        Form1denglu.main.imgToDB(SerialNumberLabel.Text, sssss111, "pi", "insert");
                                    }
                                }
                                catch
                                { }

                            }
                        }
                    }
                }
                else
                {
                    // label23 is empty, so this is a first weighing and an open row is stored. The
                    // whole branch sits in a try with an empty catch, so any failure here ends the
                    // save silently, after whatever was already written.
                    try
                    {
                        // The required-field checks form one else-if chain. Only the first missing
                        // field is reported, and the save writes no chengzhong row and no emp
                        // update; the closing steps after the outer try still run.
                        if (maopi == "mz")
                        {
                            if (this.comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu == "1")
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！");
                            }
                            else if (this.comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！");
                            }
                            else if (Form1denglu.main.qiyongguige == "1" && this.comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.guigename + "！");
                            }
                            else if (Form1denglu.main.qiyongbei1 == "1" && this.comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei2 == "1" && this.comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei3 == "1" && this.comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！");
                            }
                            else
                            {
                                // A card label longer than four characters is saved through
                                // SaveCard when qiyongneidao is "55", "44" or "33".
                                if (CardNumberLabel.Text.Trim().Length > 4)
                                {
                                    if (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33")
                                    {
                                        SaveCard(this.CardNumberLabel.Text);
                                    }
                                }

                                //生成特殊时间
                                string yuanshijianqidian = Form1denglu.main.shijianqidian;
                                // yuanshijianqidian keeps the value from before the rebuild, so
                                // the chongfu "2" branch can restore it before calling the method
                                // again; otherwise the second pass would wrap the already built
                                // text a second time. On this path the fallback prefix is "毛重",
                                // because maopi is "mz" here.
                                if (Form1denglu.main.shijianqidian.Length > 0)
                                {
                                    if (OriginalFreightUpper.Contains("毛重"))
                                    {
                                        Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + this.OriginalFreightUpper;
                                    }
                                    else if (OriginalFreightUpper.Contains("皮重"))
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + this.OriginalFreightUpper;
                                    }
                                    else
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + this.OriginalFreightUpper;
                                    }

                                }
                                else
                                {
                                    DateTime dtN = System.DateTime.Now;
                                    DateTime newDt = dtN.AddMinutes(-2);
                                    if (OriginalFreightUpper.Contains("毛重"))
                                    {
                                        Form1denglu.main.shijianqidian = "皮重" + newDt.ToString("yyyy-MM-dd HH:mm:ss") + this.OriginalFreightUpper;
                                    }
                                    else if (OriginalFreightUpper.Contains("皮重"))
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + newDt.ToString("yyyy-MM-dd HH:mm:ss") + this.OriginalFreightUpper;
                                    }
                                    else
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + newDt.ToString("yyyy-MM-dd HH:mm:ss") + this.OriginalFreightUpper;
                                    }

                                }
                                // The same 46-character limit applies: a longer value becomes "零".
                                if (Form1denglu.main.shijianqidian.Length > 46)
                                {
                                    Form1denglu.main.shijianqidian = "零";
                                }



                                // This column list is shared by all the value variants below, and
                                // each variant must supply its values in this order.
                                string sql = "INSERT INTO chengzhong(ankou,kahao,tiaoma,fajian1,fajian2,beiyongjine,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";

                                try
                                {
                                    // A grossRecordCount of 0 inserts a new open row. A non-zero
                                    // value sends control to the chongfu branches, which look up
                                    // this plate's rows with wancheng '0'.
                                    if (grossRecordCount == 0)
                                    {
                                        // The new serial is produced before the row is written,
                                        // and the INSERT reads it from SerialNumberLabel.
                                        this.chanshengliushuihao();

                                        // wancheng starts as "0" (open). A positive fee closes the
                                        // row at once as "1" when bei33 is "1" or kaiqishoufei is
                                        // not "0", combined with shoufeimoshi2 "2", or when
                                        // qiyongdanjia and zongzhongshoufei are both "1". For a
                                        // fee of 30 with kaiqishoufei "1" and shoufeimoshi2 "2",
                                        // the row is stored with wancheng "1".
                                        string wancheng = "0";
                                        if (textBox9.Text.Trim().Length > 0 && Double.Parse(textBox9.Text) > 0)
                                        {
                                            if (System.Convert.ToString(Form1denglu.main.bei33) == "1" || Form1denglu.main.kaiqishoufei != "0")
                                            {
                                                if (Form1denglu.main.shoufeimoshi2 == "2")
                                                {
                                                    wancheng = "1";
                                                }
                                            }
                                            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                                            {
                                                wancheng = "1";
                                            }
                                        }

                                        canshu.Clear();
                                        string sql2 = sql + "values(" + p(ankoujieguo) + "," + p(kahao) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(cumulativeDispatch) + "," + p(chalv.ToString("f2")) + "," + p(Form1denglu.main.shijianqidian) + "," + p(this.tebieshu1) + "," + p(this.tebieshu2) + "," + p(this.chazhangliushui.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(this.StockSerial) + "," + p(this.jinxiaoneil.Text.Trim()) + "," + p(xianjinleixing) + "," + p(comboBox7.Text) + ",'_',";

                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            // In a gross-only row, pizhong and jingzhong are '0'
                                            // and pizhongsibang is ''. Both time columns hold the
                                            // gross time, daxie is '零' and shizhong is '0'.
                                            // lingkou2 comes from the local computed at the start.
                                            sql2 += p(double.Parse(this.textBox6.Text.Trim())) + "," + p(double.Parse(this.textBox7.Text.Trim())) + "," + p(lingkou2) + "," + p(SerialNumberLabel.Text.Trim()) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text)) + ",'0','0'," + p(maozhongsibangl.Text) + ",''," + p(maozhongshijianl.Text.Trim()) + "," + p(maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(this.textBox9.Text)) + "," + p(wancheng) + "," + p(zhongliang) + "," + p(shijikouliang) + "," + p(comboBox1.Text.Trim()) + "," + p(this.textBox5.Text.Trim()) + ",'0'," + p(this.textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + "," + p(this.zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + ")";
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.gongshikouzhong == "相加")
                                            {
                                                sql2 += p(double.Parse(this.textBox6.Text.Trim()) * 1000) + "," + p(double.Parse(this.textBox7.Text.Trim()) * 1000) + "," + p(lingkou2) + "," + p(this.SerialNumberLabel.Text.Trim()) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text) * 1000) + ",'0','0'," + p(this.maozhongsibangl.Text) + ",''," + p(this.maozhongshijianl.Text.Trim()) + "," + p(this.maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(this.textBox9.Text)) + "," + p(wancheng) + "," + p(zhongliang) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(comboBox1.Text.Trim()) + "," + p((double.Parse(this.textBox5.Text.Trim()) * 1000).ToString()) + ",'0'," + p(this.textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + "," + p(this.zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + ")";
                                            }
                                            else
                                            {
                                                sql2 += p(double.Parse(this.textBox6.Text.Trim()) * 1000) + "," + p(double.Parse(this.textBox7.Text.Trim()) * 1000) + "," + p(lingkou2) + "," + p(this.SerialNumberLabel.Text.Trim()) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(this.textBox8.Text) * 1000) + ",'0','0'," + p(this.maozhongsibangl.Text) + ",''," + p(this.maozhongshijianl.Text.Trim()) + "," + p(this.maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(this.textBox9.Text)) + "," + p(wancheng) + "," + p(zhongliang) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(comboBox1.Text.Trim()) + "," + p(this.textBox5.Text.Trim()) + ",'0'," + p(this.textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + "," + p(this.zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + ")";
                                            }
                                        }
                                        // An exception here goes to the empty catch of this gross
                                        // block, so the UI stays editable and no message is shown.
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2, canshu.ToArray());
                                        // After a successful insert the inputs are locked the same
                                        // way as on the completing path, and button6 is enabled.
                                        this.textBox6.ReadOnly = true;
                                        this.textBox7.ReadOnly = true;
                                        this.textBox8.ReadOnly = true;
                                        this.textBox5.ReadOnly = true;
                                        this.textBox5.BackColor = Color.White;
                                        this.textBox6.BackColor = Color.White;
                                        this.textBox7.BackColor = Color.White;
                                        this.textBox1.ReadOnly = true;
                                        this.textBox1.BackColor = Color.White;
                                        this.textBox8.BackColor = Color.White;
                                        this.textBox4.ReadOnly = true;
                                        this.textBox4.BackColor = Color.White;
                                        this.textBox12.ReadOnly = true;
                                        this.textBox12.BackColor = Color.White;
                                        this.textBox11.ReadOnly = true;
                                        this.textBox11.BackColor = Color.White;
                                        this.textBox9.ReadOnly = true;
                                        this.textBox9.BackColor = Color.White;
                                        this.comboBox7.Enabled = false;
                                        this.button4.Enabled = false;
                                        this.button5.Enabled = false;
                                        this.button4.BackColor = Color.Transparent;
                                        this.button5.BackColor = Color.Transparent;
                                        this.button6.Enabled = true;
                                        this.button6.BackColor = Color.PaleGreen;
                                    }
                                    else if (Form1denglu.main.chongfu == "2")
                                    {
                                        // chongfu "2" closes every open row of this plate by
                                        // setting wancheng '1' together with a few tracking
                                        // fields. It then resets grossRecordCount and
                                        // shijianqidian and calls baocunhanshu again, and the
                                        // inner call inserts a new open row. The plate's single
                                        // quotes are doubled so the SQL literal stays well formed.
                                        string sql1 = "UPDATE chengzhong set tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + cumulativeDispatch + "',tebieshu1='" + this.tebieshu1 + "',tebieshu2='" + this.tebieshu2 + "',tebiewenzi='" + this.chazhangliushui.Text.Trim() + "',lingkou2='" + lingkou2 + "',wancheng = '1' where chehao= '" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng = '0'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                                        grossRecordCount = 0;
                                        Form1denglu.main.shijianqidian = yuanshijianqidian;
                                        // The nested call runs the whole save, including its
                                        // closing steps; this outer call only locks the UI
                                        // afterwards.
                                        this.baocunhanshu();

                                        this.comboBox7.Enabled = false;
                                        this.textBox6.ReadOnly = true;
                                        this.textBox7.ReadOnly = true;
                                        this.textBox8.ReadOnly = true;
                                        this.textBox5.ReadOnly = true;
                                        this.textBox5.BackColor = Color.White;
                                        this.textBox6.BackColor = Color.White;
                                        this.textBox7.BackColor = Color.White;
                                        this.textBox1.ReadOnly = true;
                                        this.textBox1.BackColor = Color.White;
                                        this.textBox8.BackColor = Color.White;
                                        this.textBox4.ReadOnly = true;
                                        this.textBox4.BackColor = Color.White;
                                        this.textBox12.ReadOnly = true;
                                        this.textBox12.BackColor = Color.White;
                                        this.textBox11.ReadOnly = true;
                                        this.textBox11.BackColor = Color.White;
                                        this.textBox9.ReadOnly = true;
                                        this.textBox9.BackColor = Color.White;
                                        this.button4.Enabled = false;
                                        this.button5.Enabled = false;
                                        this.button4.BackColor = Color.Transparent;
                                        this.button5.BackColor = Color.Transparent;
                                        this.button6.Enabled = true;
                                        this.button6.BackColor = Color.PaleGreen;
                                        // The return skips the emp update and the closing steps of
                                        // this outer call; the inner call has already done them.
                                        return;
                                    }
                                    else if (Form1denglu.main.chongfu == "3")
                                    {
                                        // chongfu "3" reuses the open row. Its liushuihao,
                                        // zidingliushui and jinxiaoliushui are loaded into the
                                        // form, with the last row winning if there are several,
                                        // and the row is then updated in place with this gross
                                        // weighing.
                                        string sql1 = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao=@p0 and wancheng = '0' ";
                                        try
                                        {
                                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql1, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim());
                                            foreach (DataRow row in dt.Rows)
                                            {
                                                this.SerialNumberLabel.Text = row[0].ToString();
                                                this.zidingliushui.Text = row[1].ToString();
                                                this.jinxiaoneil.Text = row[2].ToString();
                                                if (Form1denglu.main.qiyongtiaoma == "1")
                                                {
                                                    this.tiaomacode = row["tiaoma"].ToString();
                                                    // A stored tiaoma of "0" is regenerated as
                                                    // tiaomaqianzhui + the date as yyMMdd +
                                                    // tiaomahouzhui + the serial tail from kongge with "
                                                    // 0" removed.
                                                    if (tiaomacode.Trim() == "0")
                                                    {
                                                        string sdsd = SerialNumberLabel.Text.Substring(kongge(SerialNumberLabel.Text));
                                                        sdsd = sdsd.Replace(" 0", "");
                                                        this.tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + sdsd.Trim();
                                                    }
                                                }
                                            }
                                            // Here yunfeidaxie gets a fresh "毛重" + (now − 2
                                            // minutes) text instead of the shijianqidian built
                                            // above.
                                            string sql2 = "毛重" + DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");
                                            canshu.Clear();
                                            // pizhong and jingzhong are reset to '0' and
                                            // pizhongsibang to a space, so the updated row is
                                            // again a gross-only record.
                                            string sql3 = "UPDATE chengzhong set beiyongjine=" + p(chalv.ToString("f2")) + ",tiaoma=" + p(tiaomacode) + ",fajian1 = " + p(bencicunshu) + ",fajian2 = " + p(cumulativeDispatch) + ",yunfeidaxie=" + p(sql2) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",shijiliushui=" + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + ",yucunliushui=" + p(StockSerial) + ",leixing=" + p(xianjinleixing) + ",bei3=" + p(comboBox7.Text) + ",jiesuan='_',zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",pizhongyichang = " + p(pzyichang) + ",yichangxinxi = " + p(AbnormalInfo) + ",";

                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                sql3 += "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim())) + ",sunhao= " + p(double.Parse(this.textBox7.Text.Trim())) + ",lingkou2=" + p(lingkou2) + ",fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text)) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(this.textBox9.Text)) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(shijikouliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " ";
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.gongshikouzhong == "相加")
                                                {
                                                    sql3 += "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000) + ",sunhao= " + p(double.Parse(this.textBox7.Text.Trim()) * 1000) + ",lingkou2=" + p(lingkou2) + ",fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text) * 1000) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(this.textBox9.Text)) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p((double.Parse(this.textBox5.Text.Trim()) * 1000).ToString()) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " ";
                                                }
                                                else
                                                {
                                                    sql3 += "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000) + ",sunhao= " + p(double.Parse(this.textBox7.Text.Trim()) * 1000) + ",lingkou2=" + p(lingkou2) + ",fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(this.textBox8.Text) * 1000) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(this.textBox9.Text)) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " ";
                                                }
                                            }
                                            sql3 += " where liushuihao=" + p(this.SerialNumberLabel.Text.Trim());
                                            // The update is keyed by the serial just loaded from
                                            // the open row; if no row was found, the label still
                                            // holds the earlier serial.
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3, canshu.ToArray());
                                        }
                                        catch { }
                                        // zhuatupian is called with "mao" whether or not the
                                        // update succeeded, because the update's catch is empty.
                                        // Its last argument is zidingliushui under liushuiguize
                                        // "dangri" and jinxiaoneil otherwise.
                                        if (Form1denglu.main.liushuiguize == "dangri")
                                        {
                                            Form1denglu.main.zhuatupian("mao", SerialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zidingliushui.Text.Trim());
                                        }
                                        else
                                        {
                                            Form1denglu.main.zhuatupian("mao", SerialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        }
                                        Form1denglu.main.maopibangfei = "mao";
                                        this.comboBox7.Enabled = false;
                                        this.textBox6.ReadOnly = true;
                                        this.textBox7.ReadOnly = true;
                                        this.textBox5.ReadOnly = true;
                                        this.textBox5.BackColor = Color.White;
                                        this.textBox6.BackColor = Color.White;
                                        this.textBox7.BackColor = Color.White;
                                        this.textBox1.ReadOnly = true;
                                        this.textBox8.ReadOnly = true;
                                        this.textBox1.BackColor = Color.White;
                                        this.textBox8.BackColor = Color.White;
                                        this.textBox4.ReadOnly = true;
                                        this.textBox4.BackColor = Color.White;
                                        this.textBox12.ReadOnly = true;
                                        this.textBox12.BackColor = Color.White;
                                        this.textBox11.ReadOnly = true;
                                        this.textBox11.BackColor = Color.White;
                                        this.textBox9.ReadOnly = true;
                                        this.textBox9.BackColor = Color.White;
                                        this.button4.Enabled = false;
                                        this.button5.Enabled = false;
                                        this.button4.BackColor = Color.Transparent;
                                        this.button5.BackColor = Color.Transparent;
                                        this.button6.Enabled = true;
                                        this.button6.BackColor = Color.PaleGreen;
                                    }
                                    else if (Form1denglu.main.chongfu == "1")
                                    {
                                        // chongfu "1" deletes every open row of this plate and
                                        // calls the method again to insert a new one. Unlike "2",
                                        // this branch does not return. After the inner call has
                                        // run completely, this outer call also goes on to the emp
                                        // update and picture steps below.
                                        string sqll = "DELETE FROM chengzhong where chehao= '" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='0'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqll);
                                        grossRecordCount = 0;
                                        this.baocunhanshu();
                                        this.textBox6.ReadOnly = true;
                                        this.textBox7.ReadOnly = true;
                                        this.textBox5.ReadOnly = true;
                                        this.textBox5.BackColor = Color.White;
                                        this.textBox6.BackColor = Color.White;
                                        this.textBox7.BackColor = Color.White;
                                        this.textBox1.ReadOnly = true;
                                        this.textBox8.ReadOnly = true;
                                        this.textBox1.BackColor = Color.White;
                                        this.textBox8.BackColor = Color.White;
                                        this.textBox4.ReadOnly = true;
                                        this.textBox4.BackColor = Color.White;
                                        this.textBox12.ReadOnly = true;
                                        this.textBox12.BackColor = Color.White;
                                        this.textBox11.ReadOnly = true;
                                        this.textBox11.BackColor = Color.White;
                                        this.textBox9.ReadOnly = true;
                                        this.textBox9.BackColor = Color.White;
                                        this.button4.Enabled = false;
                                        this.button5.Enabled = false;
                                        this.button4.BackColor = Color.Transparent;
                                        this.button5.BackColor = Color.Transparent;
                                        this.button6.Enabled = true;
                                        this.button6.BackColor = Color.PaleGreen;
                                        this.comboBox7.Enabled = false;
                                    }
                                    else if (Form1denglu.main.chongfu == "4")
                                    {
                                        // chongfu "4" refuses the save. The message names the
                                        // plate and shows label29, with label31 in the caption,
                                        // and the return skips every later step, including the
                                        // closing ones.
                                        MessageBox.Show(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + this.label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + this.label31.Text);
                                        return;
                                    }

                                    // Reached after the insert, after chongfu "3" and "1", and for
                                    // any other chongfu value; a value outside "1" to "4" writes
                                    // no chengzhong row here but still updates emp. taoda is "0"
                                    // on the gross path.
                                    Form1denglu.main.taoda = "0";


                                    // The gross emp update differs from the completing one.
                                    // zhefangxishu, dayincishu and kgdun are added further down,
                                    // pizhongsibang and pizhongshijian are written as spaces, and
                                    // leijicheci and the other totals are left untouched.
                                    double bb = this.dayincishu + 1.0;
                                    canshu.Clear();
                                    string sqll1 = "UPDATE emp set fuyongshijian=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",tiaoma=" + p(tiaomacode) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",shijiliushui=" + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(this.jinxiaoneil.Text.Trim()) + ",leixing=" + p(xianjinleixing) + ",bei3=" + p(comboBox7.Text) + ",jiesuan=' ',";
                                    if (hetongyue == 0)
                                    {
                                        sqll1 += "hetongyue=' ',";
                                    }
                                    else
                                    {
                                        sqll1 += "hetongyue=" + p(hetongyue) + ",";
                                    }
                                    sqll1 += "bangfeiname=" + p(Form1denglu.main.bangfeiname) + ",danweiname=" + p(Form1denglu.main.danweiname) + ",dianhua=" + p(Form1denglu.main.dianhua) + ",dibuwenzi=" + p(Form1denglu.main.dibuwenzi) + ",jianbang=" + p(Form1denglu.main.jianbang) + ",baoguan=" + p(Form1denglu.main.baoguan) + ",siji=" + p(Form1denglu.main.siji) + ",yilian=" + p(Form1denglu.main.yilian) + ",erlian=" + p(Form1denglu.main.erlian) + ",sanlian=" + p(Form1denglu.main.sanlian) + ",silian=" + p(Form1denglu.main.silian) + ",wulian=" + p(Form1denglu.main.wulian) + ",";
                                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                                    {
                                        sqll1 += "kouliangname = " + p(comboBox1.Text) + ",";
                                    }
                                    else
                                    {
                                        sqll1 += "kouliangname = " + p(Form1denglu.main.kouliangname) + ",";
                                    }
                                    sqll1 += "zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",yichangxinxi = " + p(AbnormalInfo) + ",";

                                    // The serial choice follows the same settings as the
                                    // completing path; when one of the two copies changes, the
                                    // other must change with it.
                                    if (Form1denglu.main.liushuiguize == "chazhang")
                                    {
                                        sqll1 += "noduan='No:',nochang = ' ',liushuihao=" + p(chazhangliushui.Text.Trim()) + ",";
                                    }
                                    else if (Form1denglu.main.suodingmaopi == "0")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "0")
                                        {
                                            if (Form1denglu.main.liushuiguize == "riqi")
                                            {
                                                sqll1 += "noduan='No:',nochang = ' ',liushuihao=" + p(SerialNumberLabel.Text.Substring(kongge(SerialNumberLabel.Text))) + ",";
                                            }
                                            else
                                            {
                                                sqll1 += "noduan='No:',nochang = ' ',liushuihao=" + p(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + ",";
                                            }


                                        }
                                        else
                                        {
                                            if (Form1denglu.main.liushuiguize == "riqi")
                                            {
                                                sqll1 += "noduan=' ',nochang = 'No:',liushuihao=" + p(SerialNumberLabel.Text) + ",";
                                            }
                                            else
                                            {
                                                sqll1 += "noduan=' ',nochang = 'No:',liushuihao=" + p(zidingliushui.Text) + ",";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            sqll1 += "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            sqll1 += "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                        }
                                        else
                                        {
                                            sqll1 += "noduan='No:',nochang = ' ',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                        }
                                    }

                                    // This group has no leijizhong column, so emp keeps its
                                    // previous total after a gross-only save.
                                    try
                                    {
                                        if (bencicunshu == 0.0)
                                        {
                                            sqll1 += "fajian1=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "fajian1=" + p(bencicunshu) + ",";
                                        }
                                        if (cumulativeDispatch == 0.0)
                                        {
                                            sqll1 += "fajian2=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "fajian2=" + p(cumulativeDispatch) + ",";
                                        }
                                        if (shijikouliang == "0")
                                        {
                                            sqll1 += "shijikouliang=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "shijikouliang=" + p(shijikouliang) + ",";
                                        }
                                        if (this.textBox6.Text.Trim().Length == 0 || this.textBox6.Text.Trim() == "0")
                                        {
                                            sqll1 += "yuanfa=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "yuanfa=" + p(this.textBox6.Text) + ",";
                                        }
                                        if (this.textBox7.Text.Trim().Length == 0 || this.textBox7.Text.Trim() == "0")
                                        {
                                            sqll1 += "sunhao=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "sunhao=" + p(this.textBox7.Text) + ",";
                                        }
                                        if (this.textBox2.Text.Trim().Length == 0 || this.textBox2.Text.Trim() == "0")
                                        {
                                            sqll1 += "lingkou2=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "lingkou2=" + p(this.textBox2.Text) + ",";
                                        }

                                        if (this.textBox8.Text.Trim().Length == 0 || this.textBox8.Text.Trim() == "0")
                                        {
                                            sqll1 += "maozhong=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "maozhong=" + p(this.textBox8.Text) + ",";
                                        }
                                        if (this.textBox12.Text.Trim().Length == 0 || this.textBox12.Text.Trim() == "0")
                                        {
                                            sqll1 += "fangliang=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "fangliang=" + p(this.textBox12.Text) + ",";
                                        }
                                        // The charge fields are blanked under the same two
                                        // conditions as on the completing path.
                                        if (Form1denglu.main.beiyongX4 == "1" && !checkBox4.Checked)
                                        {
                                            sqll1 += "jinedaxie=' ',feiyong=' ',danjia=' ',feiyong2=' ',";
                                        }
                                        else if (StockSerial.Length > 2 && Form1denglu.main.erhao == "44")
                                        {
                                            sqll1 += "jinedaxie=' ',feiyong=' ',danjia=' ',feiyong2=' ',";
                                        }
                                        else
                                        {
                                            if (this.textBox9.Text.Trim().Length == 0 || this.textBox9.Text.Trim() == "0")
                                            {
                                                sqll1 += "jinedaxie=' ',feiyong=' ',";
                                            }
                                            else
                                            {
                                                sqll1 += "jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",feiyong=" + p(this.textBox9.Text) + ",";
                                            }
                                            if (this.textBox4.Text.Trim().Length == 0 || this.textBox4.Text.Trim() == "0")
                                            {
                                                sqll1 += "danjia=' ',";
                                            }
                                            else
                                            {
                                                sqll1 += "danjia=" + p(this.textBox4.Text) + ",";
                                            }
                                            if (this.label39.Text.Trim().Length == 0 || this.label39.Text.Trim() == "0")
                                            {
                                                sqll1 += "feiyong2=' ',";
                                            }
                                            else
                                            {
                                                sqll1 += "feiyong2=" + p(this.label39.Text.Trim()) + ",";
                                            }
                                        }
                                        if (this.label23.Text.Trim().Length == 0 || this.label23.Text.Trim() == "0")
                                        {
                                            sqll1 += "jingzhong=' ',daxie=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "jingzhong=" + p(this.label23.Text) + ",daxie=" + p(label25.Text.Trim()) + ",";
                                        }
                                        if (this.label38.Text.Trim().Length == 0 || this.label38.Text.Trim() == "0")
                                        {
                                            sqll1 += "shizhong=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "shizhong=" + p(this.label38.Text) + ",";
                                        }
                                        if (this.textBox5.Text.Trim().Length == 0 || this.textBox5.Text.Trim() == "0")
                                        {
                                            sqll1 += "lingkou=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "lingkou=" + p(this.textBox5.Text.Trim()) + ",";
                                        }
                                        if (this.textBox1.Text.Trim().Length == 0 || this.textBox1.Text.Trim() == "0")
                                        {
                                            sqll1 += "pizhong=' ',";
                                        }
                                        else
                                        {
                                            sqll1 += "pizhong=" + p(this.textBox1.Text) + ",";
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // This piece adds the columns that the gross statement did not
                                    // include at its start: zhefangxishu from the untrimmed
                                    // textBox11 text, the raised dayincishu and the unit setting
                                    // kgdun.
                                    sqll1 += "chehao=" + p(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text) + ",dayincishu=" + p(bb) + ",kgdun=" + p(Form1denglu.main.kgdun) + ",bilishoufei=" + p(dangqianbili.ToString()) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",";
                                    // The gross operator and time are written, maozhongshijian
                                    // without trimming, and the tare operator and time are
                                    // blanked.
                                    sqll1 += "maozhongsibang=" + p(this.maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(this.maozhongshijianl.Text) + ",pizhongshijian=' ',riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",zhongliang=" + p(zhongliang) + ",lingkoupinming=" + p(comboBox1.Text);
                                    // When pizhongshijianl is empty, chuchangshijian is a space
                                    // and ruchangshijian takes the gross time.
                                    try
                                    {
                                        if (this.maozhongshijianl.Text.Trim().Length == 0)
                                        {
                                            sqll1 += ",chuchangshijian=' ',ruchangshijian=" + p(this.pizhongshijianl.Text);
                                        }
                                        else if (this.pizhongshijianl.Text.Trim().Length == 0)
                                        {
                                            sqll1 += ",chuchangshijian=' ',ruchangshijian=" + p(this.maozhongshijianl.Text);
                                        }
                                        else
                                        {
                                            DateTime dtmaozhong = DateTime.Parse(this.maozhongshijianl.Text.Trim());
                                            DateTime dtpizhong = DateTime.Parse(this.pizhongshijianl.Text.Trim());
                                            if (dtmaozhong > dtpizhong)
                                            {
                                                sqll1 += ",chuchangshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(this.pizhongshijianl.Text.Trim());
                                            }
                                            else
                                            {
                                                sqll1 += ",chuchangshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(this.maozhongshijianl.Text.Trim());
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                    }
                                    sqll1 += ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text.Trim());
                                    // The emp write and the maozhs update share this try, so a
                                    // failed write skips the list change without any message.
                                    try
                                    {
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sqll1, canshu.ToArray());
                                        // textBox3 is removed from maozhs and then added again, so
                                        // the plate is in the list after this gross save even if
                                        // it was already there.
                                        Form1denglu.main.maozhs.Remove(this.textBox3.Text.Trim());
                                        Form1denglu.main.maozhs.Add(this.textBox3.Text.Trim());
                                    }
                                    catch (Exception ae)
                                    {
                                    }
                                    // buchongpaishe runs whether or not the emp write succeeded.
                                    buchongpaishe();
                                    // maopibangfei is set to "mao" before the picture names are
                                    // built from it.
                                    Form1denglu.main.maopibangfei = "mao";
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            // Existing gross pictures for this serial in zhuapai
                                            // are deleted first, so a copy that fails afterwards
                                            // leaves no picture instead of one from an earlier
                                            // weighing.
                                            string sssss000 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                            string sssss = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                            string mao1 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + Form1denglu.main.maopibangfei + "1.JPG";
                                            string mao2 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + Form1denglu.main.maopibangfei + "2.JPG";
                                            string mao3 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + Form1denglu.main.maopibangfei + "3.JPG";
                                            string mao4 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + Form1denglu.main.maopibangfei + "4.JPG";
                                            if (File.Exists(mao1))
                                            {
                                                File.Delete(mao1);
                                            }
                                            if (File.Exists(mao2))
                                            {
                                                File.Delete(mao2);
                                            }
                                            if (File.Exists(mao3))
                                            {
                                                File.Delete(mao3);
                                            }
                                            if (File.Exists(mao4))
                                            {
                                                File.Delete(mao4);
                                            }
                                            try
                                            {
                                                try
                                                {
                                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "1.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "1.JPG", true);
                                                }
                                                catch { }
                                                try
                                                {
                                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "2.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "2.JPG", true);
                                                }
                                                catch { }
                                                try
                                                {
                                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "3.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "3.JPG", true);
                                                }
                                                catch { }
                                                try
                                                {
                                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "4.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + Form1denglu.main.maopibangfei + "4.JPG", true);
                                                }
                                                catch { }

                                                // Here imgToDB always receives "insert" when
                                                // maopiriqi is "11".
                                                if (Form1denglu.main.maopiriqi == "11")
                                                {
                                                    Form1denglu.main.imgToDB(SerialNumberLabel.Text, sssss000, "mao", "insert");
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
                                }
                                catch
                                {
                                }
                                // zidongzhuangtai runs after the gross block once the
                                // required-field checks have passed, whether or not a row was
                                // written.
                                this.zidongzhuangtai();
                            }
                        }
                        else if (maopi == "pz")
                        {
                            // For maopi "pz" the required-field checks run only when bei3jin is
                            // "11". Each failing check returns at once and so skips the closing
                            // steps at the end of the method. The "mz" branch checks without that
                            // setting and does not return.
                            if (Form1denglu.main.bei3jin == "11")
                            {
                                if (this.comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu == "1")
                                {
                                    MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！", Form1denglu.main.pinmingname + " 必填");
                                    return;
                                }
                                if (this.comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                                {
                                    MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！", Form1denglu.main.danweiname + " 必填");
                                    return;
                                }
                                if (Form1denglu.main.qiyongguige == "1" && this.comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                                {
                                    MessageBox.Show("请填写" + Form1denglu.main.guigename + "！", Form1denglu.main.guigename + " 必填");
                                    return;
                                }
                                if (Form1denglu.main.qiyongbei1 == "1" && this.comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                                {
                                    MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！", Form1denglu.main.bei1name + " 必填");
                                    return;
                                }
                                if (Form1denglu.main.qiyongbei2 == "1" && this.comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                                {
                                    MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！", Form1denglu.main.bei2name + " 必填");
                                    return;
                                }
                                if (Form1denglu.main.qiyongbei3 == "1" && this.comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                                {
                                    MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！", Form1denglu.main.bei3name + " 必填");
                                    return;
                                }
                            }



                            // The card is saved under the same conditions as on the gross path.
                            if (CardNumberLabel.Text.Trim().Length > 4)
                            {
                                if (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33")
                                {
                                    SaveCard(this.CardNumberLabel.Text);
                                }
                            }
                            // taoda is "2" on the tare path.
                            Form1denglu.main.taoda = "2";
                            // The saved copy lets the chongfu "2" branch restore shijianqidian
                            // before its nested call. Here the fallback prefix is "皮重".
                            string yuanshijianqidian = Form1denglu.main.shijianqidian;
                            if (Form1denglu.main.shijianqidian.Length > 0)
                            {
                                if (OriginalFreightUpper.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + this.OriginalFreightUpper;
                                }
                                else if (OriginalFreightUpper.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + this.OriginalFreightUpper;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + this.OriginalFreightUpper;
                                }

                            }
                            else
                            {
                                DateTime dtN = System.DateTime.Now;
                                DateTime newDt = dtN.AddMinutes(-2);
                                if (OriginalFreightUpper.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + newDt.ToString("yyyy-MM-dd HH:mm:ss") + this.OriginalFreightUpper;
                                }
                                else if (OriginalFreightUpper.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + newDt.ToString("yyyy-MM-dd HH:mm:ss") + this.OriginalFreightUpper;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + newDt.ToString("yyyy-MM-dd HH:mm:ss") + this.OriginalFreightUpper;
                                }

                            }
                            // The same 46-character limit replaces a longer text with "零".
                            if (Form1denglu.main.shijianqidian.Length > 46)
                            {
                                Form1denglu.main.shijianqidian = "零";
                            }
                            double leijicheshuj = 0;
                            double leijifangj = 0;
                            double leijizhongj = 0;
                            double leijijinej = 0;
                            // Totals for a tare are computed only for the pinming grouping with
                            // qiyongtongji and suodingmaopi both "1". The count gets + 1, but the
                            // sums are the stored values alone, so this weighing adds nothing to
                            // them.
                            if (Form1denglu.main.tongjifangshi == "pinming" && Form1denglu.main.qiyongtongji == "1" && Form1denglu.main.suodingmaopi == "1")
                            {
                                if (this.comboBox2.Text.Trim().Length == 0 && Form1denglu.main.tongjifangshi == "pinming")
                                {
                                    MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
                                }
                                else
                                {
                                    try
                                    {
                                        try
                                        {
                                            canshu.Clear();
                                            string sql = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                                            // The condition pizhong > 0 counts rows that have a
                                            // tare, narrowed to this pinming and to dangriziduan,
                                            // which is appended as raw SQL.
                                            sql += " pizhong > 0 and pinming = " + p(this.comboBox2.Text.Trim()) + " ";
                                            sql += " and " + Form1denglu.main.dangriziduan;

                                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql, canshu.ToArray());
                                            foreach (DataRow row in dt.Rows)
                                            {
                                                leijicheshuj = double.Parse(row[0].ToString()) + 1.0;
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    if (Form1denglu.main.qiyonglingkou == "0")
                                                    {
                                                        leijizhongj = double.Parse(row[1].ToString());
                                                    }
                                                    else
                                                    {
                                                        leijizhongj = double.Parse(row[1].ToString());
                                                    }

                                                }
                                                else
                                                {
                                                    if (Form1denglu.main.qiyonglingkou == "0")
                                                    {
                                                        leijizhongj = double.Parse(row[1].ToString());
                                                    }
                                                    else
                                                    {
                                                        leijizhongj = double.Parse(row[1].ToString());
                                                    }
                                                }
                                                leijifangj = double.Parse(row[2].ToString());
                                                leijijinej = double.Parse(row[3].ToString());
                                            }
                                        }
                                        catch (Exception e)
                                        {

                                            // This is the same NULL-sum case as on the completing
                                            // path. The first tare of its group gets count 1, and
                                            // its totals come from this form's own values.
                                            try
                                            {
                                                if (leijicheshuj == 1)
                                                {
                                                    leijicheshuj = 1;
                                                    try
                                                    {
                                                        if (Form1denglu.main.qiyonglingkou == "0")
                                                        {
                                                            if (Form1denglu.main.kgdun == "kg")
                                                            {
                                                                leijizhongj = double.Parse(label23.Text.ToString());
                                                            }
                                                            else
                                                            {
                                                                leijizhongj = double.Parse(label23.Text.ToString()) * 1000;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Form1denglu.main.kgdun == "kg")
                                                            {
                                                                leijizhongj = double.Parse(label38.Text.ToString());
                                                            }
                                                            else
                                                            {
                                                                leijizhongj = double.Parse(label38.Text.ToString()) * 1000;
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    leijifangj = double.Parse(textBox12.Text.ToString());
                                                    leijijinej = double.Parse(textBox9.Text.ToString());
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
                                    // jinxiaoneil is rebuilt even when the query failed, using
                                    // whatever leijicheshuj holds; 0 gives "0000".
                                    try
                                    {
                                        if (Form1denglu.main.suodingmaopi == "1")
                                        {
                                            if (Form1denglu.main.liushuiyangshi == "1")
                                            {
                                                this.jinxiaoneil.Text = System.DateTime.Now.ToString("yyyy-MM-dd ") + leijicheshuj.ToString().PadLeft(4, '0');
                                            }
                                            else if (Form1denglu.main.liushuiyangshi == "3")
                                            {
                                                this.jinxiaoneil.Text = SerialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #" + leijicheshuj.ToString().PadLeft(3, '0');
                                            }
                                            else
                                            {
                                                this.jinxiaoneil.Text = leijicheshuj.ToString().PadLeft(4, '0');
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }

                                }
                            }
                            // a1 counts this plate's open tare rows (wancheng '2'). A value of 0
                            // leads to a new tare; otherwise chongfu decides, as on the gross
                            // path, but against wancheng '2' rows and with a1 rather than
                            // tareRecordCount as the test.
                            string sql0 = "select count(*) from chengzhong where chehao=@p0 and wancheng='2' ";
                            int a1 = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql0, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).ToString());
                            if (a1 == 0)
                            {
                                // With no open tare row, chechehao is checked for a stored tare
                                // under this plate. The last matching row supplies qiandao (its
                                // liushuihao), the stored pizhong in the local maozhong, and its
                                // time in qiandaos.
                                string sqll3 = "select liushuihao,pizhong,pizhongshijian from chechehao where chehao=@p0";

                                string qiandao = "";
                                string qiandaos = "";
                                double maozhong = 0;
                                DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqll3, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim());
                                foreach (DataRow row1 in dt1.Rows)
                                {
                                    qiandao = row1["liushuihao"].ToString();
                                    maozhong = System.Convert.ToDouble(row1["pizhong"].ToString());


                                    qiandaos = row1["pizhongshijian"].ToString();
                                }
                                // An empty qiandao, or one containing "车辆", means no stored tare
                                // applies, and a new open tare row is inserted.
                                if (qiandao.Trim().Length == 0 || qiandao.Contains("车辆"))
                                {
                                    string sql = "INSERT INTO chengzhong(leijicheci,leijifang,leijizhong,leijijine,ankou,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                    // The serial is produced before the insert, and textBox5 is
                                    // defaulted again because the lingkou values below parse it.
                                    this.chanshengliushuihao();
                                    if (this.textBox5.Text.Trim().Length == 0)
                                    {
                                        this.textBox5.Text = "0";
                                    }

                                    // wancheng starts as "2" (open tare) and becomes "1" under the
                                    // same fee rules as the gross insert, for example a positive
                                    // fee with qiyongdanjia and zongzhongshoufei both "1".
                                    string wancheng = "2";
                                    if (textBox9.Text.Trim().Length > 0 && Double.Parse(textBox9.Text) > 0)
                                    {
                                        if (Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0")
                                        {
                                            if (Form1denglu.main.shoufeimoshi2 == "2")
                                            {
                                                wancheng = "1";
                                            }
                                        }
                                        if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                                        {
                                            wancheng = "1";
                                        }
                                    }

                                    canshu.Clear();
                                    // The running totals go first in this column list, so the tare
                                    // row records the count and sums computed above.
                                    string sql22 = sql + "values(" + p(leijicheshuj) + "," + p(leijifangj) + "," + p(leijizhongj) + "," + p(leijijinej) + "," + p(ankoujieguo) + "," + p(kahao) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(cumulativeDispatch) + "," + p(Form1denglu.main.shijianqidian) + "," + p(this.tebieshu1) + "," + p(this.tebieshu2) + "," + p(this.chazhangliushui.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(this.StockSerial) + "," + p(this.jinxiaoneil.Text.Trim()) + "," + p(xianjinleixing) + "," + p(comboBox7.Text) + ",'_',";

                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // maozhong and jingzhong are '0', pizhongsibang takes the
                                        // tare operator, and both time columns take the tare time.
                                        sql22 += p(double.Parse(this.textBox6.Text.Trim())) + "," + p(double.Parse(this.textBox7.Text.Trim())) + "," + p(lingkou2) + "," + p(SerialNumberLabel.Text.Trim()) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(this.textBox1.Text)) + ",'0',''," + p(this.pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(zhongliang) + "," + p(shijikouliang) + "," + p(comboBox1.Text.Trim()) + "," + p(this.textBox5.Text.Trim()) + ",'0'," + p(wancheng) + "," + p(this.textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            sql22 += p(double.Parse(this.textBox6.Text.Trim()) * 1000) + "," + p(double.Parse(this.textBox7.Text.Trim()) * 1000) + "," + p(lingkou2) + "," + p(this.SerialNumberLabel.Text.Trim()) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(this.textBox1.Text) * 1000) + ",'0',''," + p(this.pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(zhongliang) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(comboBox1.Text.Trim()) + "," + p((double.Parse(this.textBox5.Text.Trim()) * 1000).ToString()) + ",'0'," + p(wancheng) + "," + p(this.textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                                        }
                                        else
                                        {
                                            sql22 += p(double.Parse(this.textBox6.Text.Trim()) * 1000) + "," + p(double.Parse(this.textBox7.Text.Trim()) * 1000) + "," + p(lingkou2) + "," + p(this.SerialNumberLabel.Text.Trim()) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(this.textBox1.Text) * 1000) + ",'0',''," + p(this.pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(zhongliang) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(comboBox1.Text.Trim()) + "," + p(this.textBox5.Text.Trim()) + ",'0'," + p(wancheng) + "," + p(this.textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(this.label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                                        }
                                    }
                                    // Inside this branch maopi is always "pz". So when
                                    // zongzhongshoufei is "1" and charging is on, the first inner
                                    // arm runs: feiyong is '0' and shimaoshipi becomes
                                    // "pishoufei". In every other case feiyong gets the fee from
                                    // textBox9.
                                    if (Form1denglu.main.zongzhongshoufei == "1")
                                    {
                                        if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
                                        {
                                            if (maopi == "pz")
                                            {
                                                Form1denglu.main.shimaoshipi = "pishoufei";
                                                sql22 += ",'0'," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + ")";
                                            }
                                            else
                                            {
                                                sql22 += "," + p(double.Parse(this.textBox9.Text)) + "," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + ")";
                                            }
                                        }
                                        else
                                        {
                                            sql22 += "," + p(double.Parse(this.textBox9.Text)) + "," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + ")";
                                        }
                                    }
                                    else
                                    {
                                        sql22 += "," + p(double.Parse(this.textBox9.Text)) + "," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + ")";
                                    }
                                    // A failure here goes to the empty catch of the else branch,
                                    // so nothing is shown and the UI stays editable.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql22, canshu.ToArray());
                                    buchongpaishe();
                                    this.textBox6.ReadOnly = true;
                                    this.textBox7.ReadOnly = true;
                                    this.textBox5.ReadOnly = true;
                                    this.textBox5.BackColor = Color.White;
                                    this.textBox6.BackColor = Color.White;
                                    this.textBox7.BackColor = Color.White;
                                    this.textBox1.ReadOnly = true;
                                    this.textBox1.BackColor = Color.White;
                                    this.textBox8.ReadOnly = true;
                                    this.textBox8.BackColor = Color.White;
                                    this.textBox4.ReadOnly = true;
                                    this.textBox4.BackColor = Color.White;
                                    this.textBox12.ReadOnly = true;
                                    this.textBox12.BackColor = Color.White;
                                    this.textBox11.ReadOnly = true;
                                    this.textBox11.BackColor = Color.White;
                                    this.textBox9.ReadOnly = true;
                                    this.textBox9.BackColor = Color.White;
                                    this.comboBox7.Enabled = false;
                                    this.button4.Enabled = false;
                                    this.button5.Enabled = false;
                                    this.button4.BackColor = Color.Transparent;
                                    this.button5.BackColor = Color.Transparent;
                                    this.button6.Enabled = true;
                                    this.button6.BackColor = Color.PaleGreen;
                                    // The tare pictures are copied from linshi to zhuapai; "pi3"
                                    // and "pi4" only when lushu is above 2.
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            string sssss = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                            string sssss000 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                            try
                                            {
                                                File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi1.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi1.JPG", true);
                                            }
                                            catch { }
                                            try
                                            {
                                                File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi2.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi2.JPG", true);
                                            }
                                            catch { }
                                            if (int.Parse(Form1denglu.main.lushu) > 2)
                                            {
                                                try
                                                {
                                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi3.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi3.JPG", true);
                                                }
                                                catch { }
                                                try
                                                {
                                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi4.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi4.JPG", true);
                                                }
                                                catch { }
                                            }

                                            if (Form1denglu.main.maopiriqi == "11")
                                            {
                                                Form1denglu.main.imgToDB(SerialNumberLabel.Text, sssss000, "pi", "insert");
                                            }

                                        }
                                        catch
                                        {
                                        }
                                    }
                                    // zidongzhuangtai runs only after a successful insert on this
                                    // path.
                                    this.zidongzhuangtai();
                                }
                                else
                                {
                                    // A tare is already stored in chechehao. For kgdun "吨" the
                                    // stored value is divided by 1000 before yucuntishi shows it
                                    // next to the current tare. The dialog answers through
                                    // cydbiaozhi, which starts as "1".
                                    string cydbiaozhi = "1";
                                    if (Form1denglu.main.kgdun == "吨")
                                    {
                                        maozhong = maozhong / 1000;
                                    }
                                    yucuntishi yctx = new yucuntishi(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), this.textBox1.Text, maozhong.ToString(), qiandaos);
                                    yctx.ShowDialog(this, ref cydbiaozhi);
                                    // Accepting replaces the stored tare. All three serial fields
                                    // take qiandao, pictures are taken under that serial, and the
                                    // chechehao row is updated with the current tare, the operator
                                    // name and the current time. No chengzhong row is written.
                                    if (cydbiaozhi == "1")
                                    {
                                        SerialNumberLabel.Text = qiandao;
                                        zidingliushui.Text = qiandao;
                                        jinxiaoneil.Text = qiandao;

                                        if (Form1denglu.main.liushuiguize == "dangri")
                                        {
                                            Form1denglu.main.zhuatupian("pi", SerialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zidingliushui.Text.Trim());
                                        }
                                        else
                                        {
                                            Form1denglu.main.zhuatupian("pi", SerialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        }

                                        Form1denglu.main.maopibangfei = "pi";
                                        canshu.Clear();
                                        // The chechehao update also refreshes diqu, gongsi and all
                                        // six combo values for this stored tare.
                                        string sql1 = "UPDATE chechehao set diqu = " + p(Form1denglu.main.diqu) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",guige=" + p(comboBox4.Text.Trim()) + ",bei1=" + p(comboBox5.Text.Trim()) + ",bei2=" + p(comboBox6.Text.Trim()) + ",bei3=" + p(comboBox7.Text.Trim()) + ",";
                                        // The tare is stored multiplied by 1000 unless kgdun is
                                        // "kg", which is why the dialog above divides it for "吨".
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            sql1 += "pizhong=" + p(double.Parse(this.textBox1.Text.Trim())) + ",";
                                        }
                                        else
                                        {
                                            sql1 += "pizhong=" + p(double.Parse(this.textBox1.Text.Trim()) * 1000) + ",";
                                        }
                                        sql1 += "pizhongsibang=" + p(Form1denglu.main.name) + ",pizhongshijian=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + " ";
                                        sql1 += " where liushuihao=" + p(qiandao);
                                        try
                                        {
                                            // The write, the UI lock and the picture replacement
                                            // share one try with an empty catch, so a failed
                                            // update leaves the UI editable.
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1, canshu.ToArray());
                                            buchongpaishe();
                                            this.textBox6.ReadOnly = true;
                                            this.textBox7.ReadOnly = true;
                                            this.textBox5.ReadOnly = true;
                                            this.textBox5.BackColor = Color.White;
                                            this.textBox6.BackColor = Color.White;
                                            this.textBox7.BackColor = Color.White;
                                            this.textBox1.ReadOnly = true;
                                            this.textBox1.BackColor = Color.White;
                                            this.textBox8.ReadOnly = true;
                                            this.textBox8.BackColor = Color.White;
                                            this.textBox4.ReadOnly = true;
                                            this.textBox4.BackColor = Color.White;
                                            this.textBox12.ReadOnly = true;
                                            this.textBox12.BackColor = Color.White;
                                            this.textBox11.ReadOnly = true;
                                            this.textBox11.BackColor = Color.White;
                                            this.textBox9.ReadOnly = true;
                                            this.textBox9.BackColor = Color.White;
                                            this.comboBox7.Enabled = false;
                                            this.button4.Enabled = false;
                                            this.button5.Enabled = false;
                                            this.button4.BackColor = Color.Transparent;
                                            this.button5.BackColor = Color.Transparent;
                                            this.button6.Enabled = true;
                                            this.button6.BackColor = Color.PaleGreen;
                                            if (Form1denglu.main.shipin == "1")
                                            {
                                                // The "pi" pictures of qiandao in zhuapai are
                                                // deleted and copied again from linshi, all four
                                                // without the lushu test used elsewhere.
                                                string sssss000 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                                string mao1 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + "pi1.JPG";
                                                string mao2 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + "pi2.JPG";
                                                string mao3 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + "pi3.JPG";
                                                string mao4 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + "pi4.JPG";
                                                if (File.Exists(mao1))
                                                {
                                                    File.Delete(mao1);
                                                }
                                                if (File.Exists(mao2))
                                                {
                                                    File.Delete(mao2);
                                                }
                                                if (File.Exists(mao3))
                                                {
                                                    File.Delete(mao3);
                                                }
                                                if (File.Exists(mao4))
                                                {
                                                    File.Delete(mao4);
                                                }
                                                try
                                                {
                                                    string sssss = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                                    try
                                                    {
                                                        File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi1.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi1.JPG", true);
                                                    }
                                                    catch { }
                                                    try
                                                    {
                                                        File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi2.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi2.JPG", true);
                                                    }
                                                    catch { }
                                                    try
                                                    {
                                                        File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi3.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi3.JPG", true);
                                                    }
                                                    catch { }
                                                    try
                                                    {
                                                        File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi4.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi4.JPG", true);
                                                    }
                                                    catch { }

                                                    if (Form1denglu.main.maopiriqi == "11")
                                                    {
                                                        Form1denglu.main.imgToDB(SerialNumberLabel.Text, sssss000, "pi", "insert");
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
                                        // Declining clears the form through qingchu, empties
                                        // textBox3 and disables button6. Nothing here disables
                                        // button5, so the closing steps that test it depend on its
                                        // earlier state.
                                        qingchu();
                                        this.textBox3.Text = "";
                                        this.button5.BackColor = Color.Transparent;
                                        this.button6.BackColor = Color.Transparent;
                                        this.button6.Enabled = false;
                                    }
                                }

                            }
                            else if (Form1denglu.main.chongfu == "2")
                            {
                                //补称
                                string sql1 = "UPDATE chengzhong set tiaoma='" + tiaomacode + "',tebieshu1='" + this.tebieshu1 + "',tebieshu2='" + this.tebieshu2 + "',tebiewenzi='" + this.chazhangliushui.Text.Trim() + "',wancheng = '1' where chehao= '" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='2' ";
                                // chongfu "2" closes this plate's open tare rows by changing
                                // wancheng from '2' to '1', resets tareRecordCount and
                                // shijianqidian, and runs the method again. In the inner call a1
                                // is 0 because the rows are closed, so it inserts a new open tare
                                // row.
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                                tareRecordCount = 0;
                                Form1denglu.main.shijianqidian = yuanshijianqidian;
                                this.baocunhanshu();
                                buchongpaishe();
                                this.zidongzhuangtai();
                                // buchongpaishe and zidongzhuangtai run in this outer call as well
                                // as in the inner one. The return then skips the emp update and
                                // the closing steps.
                                return;
                            }
                            else if (Form1denglu.main.chongfu == "3")
                            {
                                // chongfu "3" reuses the open tare row. It loads that row's
                                // serials, with the last row winning, and regenerates a tiaoma of
                                // "0" the same way as on the gross path.
                                string sql1 = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao=@p0 and wancheng='2' ";

                                try
                                {
                                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql1, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim());
                                    foreach (DataRow row in dt.Rows)
                                    {
                                        this.SerialNumberLabel.Text = row[0].ToString();
                                        this.zidingliushui.Text = row[1].ToString();
                                        this.jinxiaoneil.Text = row[2].ToString();
                                        if (Form1denglu.main.qiyongtiaoma == "1")
                                        {
                                            this.tiaomacode = row["tiaoma"].ToString();
                                            if (tiaomacode.Trim() == "0")
                                            {
                                                string sdsd = SerialNumberLabel.Text.Substring(kongge(SerialNumberLabel.Text));
                                                sdsd = sdsd.Replace(" 0", "");
                                                this.tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + sdsd.Trim();
                                            }

                                        }
                                    }

                                    // yunfeidaxie gets "皮重" and the current time minus two
                                    // minutes, instead of the shijianqidian built above.
                                    string sql2 = "皮重" + DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");

                                    canshu.Clear();
                                    // maozhong, jingzhong and shizhong are written as '0' and
                                    // maozhongsibang as a space. Both time columns take the tare
                                    // time, so the row is again a tare-only record.
                                    string sql3 = "UPDATE chengzhong set beiyongjine=" + p(chalv.ToString("f2")) + ",tiaoma=" + p(tiaomacode) + ",fajian1 = " + p(bencicunshu) + ",fajian2 = " + p(cumulativeDispatch) + ",yunfeidaxie=" + p(sql2) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",shijiliushui=" + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + ",yucunliushui=" + p(StockSerial) + ",leixing=" + p(xianjinleixing) + ",bei3=" + p(comboBox7.Text) + ",jiesuan='_',zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",pizhongyichang = " + p(pzyichang) + ",yichangxinxi = " + p(AbnormalInfo) + ",";

                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        sql3 += "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim())) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim())) + ",lingkou2=" + p(lingkou2) + ",fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(this.textBox1.Text)) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(shijikouliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong=" + p(double.Parse(this.textBox9.Text)) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            sql3 += "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim()) * 1000) + ",lingkou2=" + p(lingkou2) + ",fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(this.textBox1.Text) * 1000) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p((double.Parse(this.textBox5.Text.Trim()) * 1000).ToString()) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong=" + p(double.Parse(this.textBox9.Text)) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);

                                        }
                                        else
                                        {
                                            sql3 += "yuanfa = " + p(double.Parse(this.textBox6.Text.Trim()) * 1000) + ",sunhao = " + p(double.Parse(this.textBox7.Text.Trim()) * 1000) + ",lingkou2=" + p(lingkou2) + ",fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(this.textBox1.Text) * 1000) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong2=" + p(double.Parse(this.label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(this.textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(this.textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong=" + p(double.Parse(this.textBox9.Text)) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                                        }

                                    }
                                    sql3 += " where liushuihao=" + p(this.SerialNumberLabel.Text.Trim());
                                    try
                                    {
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3, canshu.ToArray());
                                        buchongpaishe();
                                        // On this branch zidongzhuangtai is called before the
                                        // pictures are handled, not after them as in the other
                                        // branches.
                                        this.zidongzhuangtai();
                                        if (Form1denglu.main.shipin == "1")
                                        {
                                            if (Form1denglu.main.liushuiguize == "dangri")
                                            {
                                                Form1denglu.main.zhuatupian("pi", SerialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zidingliushui.Text.Trim());
                                            }
                                            else
                                            {
                                                Form1denglu.main.zhuatupian("pi", SerialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                            }
                                            Form1denglu.main.maopibangfei = "pi";
                                            // The existing tare pictures of this serial in zhuapai
                                            // are deleted before the copy from linshi.
                                            string sssss000 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                            string pi1 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + "pi1.JPG";
                                            string pi2 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + "pi2.JPG";
                                            string pi3 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + "pi3.JPG";
                                            string pi4 = sssss000 + "\\" + this.SerialNumberLabel.Text.Trim() + "pi4.JPG";
                                            try
                                            {
                                                if (File.Exists(pi1))
                                                {
                                                    File.Delete(pi1);
                                                }
                                                if (File.Exists(pi2))
                                                {
                                                    File.Delete(pi2);
                                                }
                                                if (File.Exists(pi3))
                                                {
                                                    File.Delete(pi3);
                                                }
                                                if (File.Exists(pi4))
                                                {
                                                    File.Delete(pi4);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                string sssss = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                                try
                                                {
                                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi1.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi1.JPG", true);
                                                }
                                                catch { }
                                                try
                                                {
                                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi2.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi2.JPG", true);
                                                }
                                                catch { }
                                                try
                                                {
                                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi3.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi3.JPG", true);
                                                }
                                                catch { }
                                                try
                                                {
                                                    File.Copy(sssss + "\\" + this.SerialNumberLabel.Text + "pi4.JPG", sssss000 + "\\" + this.SerialNumberLabel.Text + "pi4.JPG", true);
                                                }
                                                catch { }

                                                if (Form1denglu.main.maopiriqi == "11")
                                                {
                                                    Form1denglu.main.imgToDB(SerialNumberLabel.Text, sssss000, "pi", "insert");
                                                }

                                            }
                                            catch
                                            { }

                                        }
                                        this.textBox6.ReadOnly = true;
                                        this.textBox7.ReadOnly = true;
                                        this.textBox5.ReadOnly = true;
                                        this.textBox5.BackColor = Color.White;
                                        this.textBox6.BackColor = Color.White;
                                        this.textBox7.BackColor = Color.White;
                                        this.textBox1.ReadOnly = true;
                                        this.textBox1.BackColor = Color.White;
                                        this.textBox8.ReadOnly = true;
                                        this.textBox8.BackColor = Color.White;
                                        this.textBox4.ReadOnly = true;
                                        this.textBox4.BackColor = Color.White;
                                        this.textBox12.ReadOnly = true;
                                        this.textBox12.BackColor = Color.White;
                                        this.textBox11.ReadOnly = true;
                                        this.textBox11.BackColor = Color.White;
                                        this.textBox9.ReadOnly = true;
                                        this.textBox9.BackColor = Color.White;
                                        this.comboBox7.Enabled = false;
                                        this.button4.Enabled = false;
                                        this.button5.Enabled = false;
                                        this.button4.BackColor = Color.Transparent;
                                        this.button5.BackColor = Color.Transparent;
                                        this.button6.Enabled = true;
                                        this.button6.BackColor = Color.PaleGreen;
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch
                                {
                                }

                            }
                            else if (Form1denglu.main.chongfu == "1")
                            {
                                // chongfu "1" deletes this plate's open tare rows and runs the
                                // method again, and the inner call inserts a new one. This branch
                                // does not return, so the outer call continues to the emp update
                                // below.
                                string sqll = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='2'";

                                try
                                {
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqll);
                                    tareRecordCount = 0;
                                    this.baocunhanshu();
                                    this.zidongzhuangtai();
                                    this.comboBox7.Enabled = false;
                                    this.textBox6.ReadOnly = true;
                                    this.textBox7.ReadOnly = true;
                                    this.textBox5.ReadOnly = true;
                                    this.textBox5.BackColor = Color.White;
                                    this.textBox6.BackColor = Color.White;
                                    this.textBox7.BackColor = Color.White;
                                    this.textBox1.ReadOnly = true;
                                    this.textBox1.BackColor = Color.White;
                                    this.textBox8.ReadOnly = true;
                                    this.textBox8.BackColor = Color.White;
                                    this.textBox4.ReadOnly = true;
                                    this.textBox4.BackColor = Color.White;
                                    this.textBox12.ReadOnly = true;
                                    this.textBox12.BackColor = Color.White;
                                    this.textBox11.ReadOnly = true;
                                    this.textBox11.BackColor = Color.White;
                                    this.textBox9.ReadOnly = true;
                                    this.textBox9.BackColor = Color.White;
                                    this.button4.Enabled = false;
                                    this.button5.Enabled = false;
                                    this.button4.BackColor = Color.Transparent;
                                    this.button5.BackColor = Color.Transparent;
                                    this.button6.Enabled = true;
                                    this.button6.BackColor = Color.PaleGreen;

                                }
                                catch
                                {
                                }

                            }
                            else if (Form1denglu.main.chongfu == "4")
                            {
                                // Unlike the gross path, chongfu "4" shows its message here
                                // without returning, so the emp update below still runs.
                                MessageBox.Show(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + this.label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + this.label31.Text);

                            }

                            // This point is reached from every tare branch except chongfu "2",
                            // including the declined yucuntishi case and chongfu "4". This emp
                            // update includes tebiewenzi and leaves the totals untouched.
                            double bbb = this.dayincishu + 1.0;
                            canshu.Clear();
                            string sqll2 = "UPDATE emp set fuyongshijian=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",tiaoma=" + p(tiaomacode) + ",tebieshu1=" + p(this.tebieshu1) + ",tebieshu2=" + p(this.tebieshu2) + ",tebiewenzi=" + p(this.chazhangliushui.Text.Trim()) + ",shijiliushui=" + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(this.jinxiaoneil.Text.Trim()) + ",leixing=" + p(xianjinleixing) + ",bei3=" + p(comboBox7.Text) + ",jiesuan=' ',";
                            if (hetongyue == 0)
                            {
                                sqll2 += "hetongyue=' ',";
                            }
                            else
                            {
                                sqll2 += "hetongyue=" + p(hetongyue) + ",";
                            }
                            sqll2 += "bangfeiname=" + p(Form1denglu.main.bangfeiname) + ",danweiname=" + p(Form1denglu.main.danweiname) + ",dianhua=" + p(Form1denglu.main.dianhua) + ",dibuwenzi=" + p(Form1denglu.main.dibuwenzi) + ",jianbang=" + p(Form1denglu.main.jianbang) + ",baoguan=" + p(Form1denglu.main.baoguan) + ",siji=" + p(Form1denglu.main.siji) + ",yilian=" + p(Form1denglu.main.yilian) + ",erlian=" + p(Form1denglu.main.erlian) + ",sanlian=" + p(Form1denglu.main.sanlian) + ",silian=" + p(Form1denglu.main.silian) + ",wulian=" + p(Form1denglu.main.wulian) + ",";
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                            {
                                sqll2 += "kouliangname = " + p(comboBox1.Text) + ",";
                            }
                            else
                            {
                                sqll2 += "kouliangname = " + p(Form1denglu.main.kouliangname) + ",";
                            }
                            // The same blank-for-zero group as on the other paths, with raw
                            // display-unit text for the weights.
                            try
                            {

                                if (bencicunshu == 0.0)
                                {
                                    sqll2 += "fajian1=' ',";
                                }
                                else
                                {
                                    sqll2 += "fajian1=" + p(bencicunshu) + ",";
                                }
                                if (cumulativeDispatch == 0.0)
                                {
                                    sqll2 += "fajian2=' ',";
                                }
                                else
                                {
                                    sqll2 += "fajian2=" + p(cumulativeDispatch) + ",";
                                }
                                if (shijikouliang == "0")
                                {
                                    sqll2 += "shijikouliang=' ',";
                                }
                                else
                                {
                                    sqll2 += "shijikouliang=" + p(shijikouliang) + ",";
                                }
                                if (this.textBox6.Text.Trim().Length == 0 || this.textBox6.Text.Trim() == "0")
                                {
                                    sqll2 += "yuanfa=' ',";
                                }
                                else
                                {
                                    sqll2 += "yuanfa=" + p(this.textBox6.Text) + ",";
                                }
                                if (this.textBox7.Text.Trim().Length == 0 || this.textBox7.Text.Trim() == "0")
                                {
                                    sqll2 += "sunhao=' ',";
                                }
                                else
                                {
                                    sqll2 += "sunhao=" + p(this.textBox7.Text) + ",";
                                }
                                if (this.textBox2.Text.Trim().Length == 0 || this.textBox2.Text.Trim() == "0")
                                {
                                    sqll2 += "lingkou2=' ',";
                                }
                                else
                                {
                                    sqll2 += "lingkou2=" + p(this.textBox2.Text) + ",";
                                }

                                if (this.textBox8.Text.Trim().Length == 0 || this.textBox8.Text.Trim() == "0")
                                {
                                    sqll2 += "maozhong=' ',";
                                }
                                else
                                {
                                    sqll2 += "maozhong=" + p(this.textBox8.Text) + ",";
                                }
                                if (this.textBox12.Text.Trim().Length == 0 || this.textBox12.Text.Trim() == "0")
                                {
                                    sqll2 += "fangliang=' ',";
                                }
                                else
                                {
                                    sqll2 += "fangliang=" + p(this.textBox12.Text) + ",";
                                }
                                if (Form1denglu.main.beiyongX4 == "1" && !checkBox4.Checked)
                                {
                                    sqll2 += "jinedaxie=' ',feiyong=' ',danjia=' ',feiyong2=' ',";
                                }
                                else if (StockSerial.Length > 2 && Form1denglu.main.erhao == "44")
                                {
                                    sqll2 += "jinedaxie=' ',feiyong=' ',danjia=' ',feiyong2=' ',";
                                }
                                else
                                {
                                    if (this.textBox9.Text.Trim().Length == 0 || this.textBox9.Text.Trim() == "0")
                                    {
                                        sqll2 += "jinedaxie=' ',feiyong=' ',";
                                    }
                                    else
                                    {
                                        sqll2 += "jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",feiyong=" + p(this.textBox9.Text) + ",";
                                    }
                                    if (this.textBox4.Text.Trim().Length == 0 || this.textBox4.Text.Trim() == "0")
                                    {
                                        sqll2 += "danjia=' ',";
                                    }
                                    else
                                    {
                                        sqll2 += "danjia=" + p(this.textBox4.Text) + ",";
                                    }
                                    if (this.label39.Text.Trim().Length == 0 || this.label39.Text.Trim() == "0")
                                    {
                                        sqll2 += "feiyong2=' ',";
                                    }
                                    else
                                    {
                                        sqll2 += "feiyong2=" + p(this.label39.Text.Trim()) + ",";
                                    }

                                }
                                if (this.label23.Text.Trim().Length == 0 || this.label23.Text.Trim() == "0")
                                {
                                    sqll2 += "jingzhong=' ',daxie=' ',";
                                }
                                else
                                {
                                    sqll2 += "jingzhong=" + p(this.label23.Text) + ",daxie=" + p(label25.Text.Trim()) + ",";
                                }
                                if (this.label38.Text.Trim().Length == 0 || this.label38.Text.Trim() == "0")
                                {
                                    sqll2 += "shizhong=' ',";
                                }
                                else
                                {
                                    sqll2 += "shizhong=" + p(this.label38.Text) + ",";
                                }
                                if (this.textBox5.Text.Trim().Length == 0 || this.textBox5.Text.Trim() == "0")
                                {
                                    sqll2 += "lingkou=' ',";
                                }
                                else
                                {
                                    sqll2 += " lingkou=" + p(this.textBox5.Text.Trim()) + ",";
                                }
                                if (this.textBox1.Text.Trim().Length == 0 || this.textBox1.Text.Trim() == "0")
                                {
                                    sqll2 += "pizhong=' ',";
                                }
                                else
                                {
                                    sqll2 += "pizhong=" + p(this.textBox1.Text) + ",";
                                }
                            }
                            catch
                            {
                            }
                            // On this path the numbering columns come after the optional fields,
                            // the reverse of the gross path. SQL does not care about the order,
                            // but each piece must still end with a comma.
                            sqll2 += "zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",yichangxinxi = " + p(AbnormalInfo) + ",";
                            if (Form1denglu.main.liushuiguize == "chazhang")
                            {
                                sqll2 += "noduan='No:',nochang = ' ',liushuihao=" + p(chazhangliushui.Text.Trim()) + ",";
                            }
                            else if (Form1denglu.main.suodingmaopi == "0")
                            {
                                if (Form1denglu.main.liushuiyangshi == "0")
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        sqll2 += "noduan='No:',nochang = ' ',liushuihao=" + p(SerialNumberLabel.Text.Substring(kongge(SerialNumberLabel.Text))) + ",";
                                    }
                                    else
                                    {
                                        sqll2 += "noduan='No:',nochang = ' ',liushuihao=" + p(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + ",";
                                    }
                                }
                                else
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        sqll2 += "noduan=' ',nochang = 'No:',liushuihao=" + p(SerialNumberLabel.Text) + ",";
                                    }
                                    else
                                    {
                                        sqll2 += "noduan=' ',nochang = 'No:',liushuihao=" + p(zidingliushui.Text) + ",";
                                    }
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    sqll2 += "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    sqll2 += "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                }
                                else
                                {
                                    sqll2 += "noduan='No:',nochang = ' ',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                }
                            }
                            // dayincishu takes the form's value plus one, held in bbb.
                            sqll2 += "zhefangxishu=" + p(textBox11.Text.Trim()) + ",dayincishu=" + p(bbb) + ",kgdun=" + p(Form1denglu.main.kgdun) + ",chehao=" + p(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()) + ",bilishoufei=" + p(dangqianbili.ToString()) + ",pinming=" + p(comboBox2.Text.Trim()) + ",";
                            sqll2 += "danwei=" + p(comboBox3.Text.Trim()) + ",";
                            // The gross operator and time are blanked and the tare ones written.
                            sqll2 += "maozhongsibang=' ',pizhongsibang=" + p(this.pizhongsibangl.Text) + ",maozhongshijian=' ',pizhongshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",riqi=" + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",";
                            sqll2 += "zhongliang=" + p(zhongliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + " ";
                            try
                            {
                                if (this.maozhongshijianl.Text.Trim().Length == 0)
                                {
                                    sqll2 += ",chuchangshijian=' ',ruchangshijian=" + p(this.pizhongshijianl.Text.Trim());
                                }
                                else if (this.pizhongshijianl.Text.Trim().Length == 0)
                                {
                                    sqll2 += ",chuchangshijian=' ',ruchangshijian=" + p(this.maozhongshijianl.Text.Trim());
                                }
                                else
                                {
                                    DateTime dtmaozhong = DateTime.Parse(this.maozhongshijianl.Text.Trim());
                                    DateTime dtpizhong = DateTime.Parse(this.pizhongshijianl.Text.Trim());
                                    if (dtmaozhong > dtpizhong)
                                    {
                                        sqll2 += ",chuchangshijian=" + p(this.maozhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(this.pizhongshijianl.Text.Trim());
                                    }
                                    else
                                    {
                                        sqll2 += ",chuchangshijian=" + p(this.pizhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(this.maozhongshijianl.Text.Trim());
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                            }

                            sqll2 += ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);

                            // A failure of this write goes to the empty catch of the else branch
                            // without a message. On success the plate is moved to pizhs and
                            // maopibangfei becomes "pi".
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sqll2, canshu.ToArray());
                            Form1denglu.main.pizhs.Remove(this.textBox3.Text.Trim());
                            Form1denglu.main.pizhs.Add(this.textBox3.Text.Trim());
                            Form1denglu.main.maopibangfei = "pi";
                        }
                    }
                    catch
                    {
                    }
                }
                // After prepaid handling, yucunyichulu triggers the Tishi summary. bei7namenei "1"
                // shows it every time; "11" shows it only when hetongyue is negative.
                if (yucunyichulu)
                {
                    if (Form1denglu.main.bei7namenei == "1")
                    {
                        Tishi tishi = new Tishi(this.comboBox3.Text, this.ThresholdRate.ToString(), this.textBox9.Text.Trim(), this.em.ToString(), this.yudundun.ToString(), this.label38.Text.Trim(), this.dun.ToString("f2").Replace(".00", ""), this.comboBox2.Text, yukuantixing, yuduntixing);
                        tishi.ShowDialog();
                    }
                    else if (Form1denglu.main.bei7namenei == "11")
                    {
                        if (hetongyue < 0)
                        {
                            Tishi tishi = new Tishi(this.comboBox3.Text, this.ThresholdRate.ToString(), this.textBox9.Text.Trim(), this.em.ToString(), this.yudundun.ToString(), this.label38.Text.Trim(), this.dun.ToString("f2").Replace(".00", ""), this.comboBox2.Text, yukuantixing, yuduntixing);
                            tishi.ShowDialog();
                        }
                    }
                }
                // The extra second record is offered only when checkBox2 is ticked and this save
                // left button5 disabled.
                if (checkBox2.Checked && !button5.Enabled)
                {
                    // The gross becomes the next tare when maopi is "mz" and isSwapped is false,
                    // or when maopi is "pz" and isSwapped is true. This also needs a positive net
                    // in label23.
                    if ((maopi == "mz" && (!isSwapped)) || (maopi == "pz" && isSwapped))
                    {



                        try
                        {
                            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                            {
                                string aaaa = "";
                                // When label44 contains "预存", the dialog gets an extra line with
                                // the stored tare and the unit.
                                if (label44.Text.Contains("预存"))
                                {
                                    aaaa = "该车已预存皮重: " + textBox1.Text + " " + Form1denglu.main.kgdun;
                                }
                                string sda = "8";
                                // Duocizhuangxie answers through sda, which starts as "8". Only
                                // "1" stores the extra row, and either answer clears and disables
                                // checkBox2.
                                Duocizhuangxie mghjd = new Duocizhuangxie(chehao, textBox8.Text, textBox1.Text, this.label23.Text, aaaa, pizhongshijianl.Text);
                                mghjd.ShowDialog(this, ref sda);
                                if (sda == "1")
                                {
                                    // A further serial is produced for the extra row. textBox5,
                                    // textBox6 and textBox7 are defaulted, although this row
                                    // writes '0' for those columns.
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
                                    string liushuihao1 = "";
                                    // With suodingmaopi "1", the extra row's jinxiaoliushui is a
                                    // placeholder of dashes in the active style; style "1" gives
                                    // the yyyy-MM-dd date followed by " ----". Otherwise it takes
                                    // the serial produced by chanshengliushuihao.
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            liushuihao1 = System.DateTime.Now.ToString("yyyy-MM-dd ----");
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            liushuihao1 = SerialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                        }
                                        else
                                        {
                                            liushuihao1 = "----";
                                        }
                                    }
                                    else
                                    {
                                        liushuihao1 = SerialNumberLabel.Text;
                                    }
                                    string sql2 = "皮重" + DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");
                                    canshu.Clear();
                                    // The extra row is an open tare (wancheng '2') whose pizhong
                                    // is the gross from textBox8. It uses the tare operator and
                                    // time and has "皮重" with the current time minus two minutes in
                                    // yunfeidaxie.
                                    string sql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)" + "values(" + p(kahao) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(cumulativeDispatch) + "," + p(sql2) + ",'0'," + p(tebieshu1) + "," + p(chazhangliushui.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(StockSerial) + "," + p(liushuihao1) + "," + p(xianjinleixing) + "," + p(comboBox7.Text) + ",'_'," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + ",'0','0','0'," + p(SerialNumberLabel.Text) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0',";
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // The gross value is multiplied by 1000 unless kgdun is
                                        // "kg", matching how other rows store weights.
                                        sql += p(double.Parse(this.textBox8.Text)) + ",";
                                    }
                                    else
                                    {
                                        sql += p(double.Parse(this.textBox8.Text) * 1000) + ",";
                                    }
                                    sql += "'0',' '," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0','0',' ','0','0','2'," + p(textBox4.Text) + "," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql, canshu.ToArray());
                                    // The confirmation uses the configured maozhongname and
                                    // pizhongname labels in its text.
                                    MessageBox.Show("保存成功! 同时把本次" + Form1denglu.main.maozhongname + ":" + this.textBox8.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.pizhongname, "保存成功!同时保存两条数据!");
                                    checkBox2.Checked = false;
                                    checkBox2.Enabled = false;
                                }
                                else
                                {
                                    checkBox2.Checked = false;
                                    checkBox2.Enabled = false;
                                    MessageBox.Show("保存净重成功！", "取消同时存为皮重");
                                }
                            }
                        }
                        catch
                        {
                        }



                    }
                    else if (maopi == "pz")
                    {
                        // For maopi "pz" with isSwapped false and a positive net, the tare is
                        // stored as the maozhong of a new open row with wancheng '0'. There is no
                        // dialog, and checkBox2 is left as it is.
                        try
                        {
                            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                            {
                                this.chanshengliushuihao();
                                if (this.textBox5.Text.Trim().Length == 0)
                                {
                                    this.textBox5.Text = "0";
                                }
                                string liushuihao1 = "";
                                if (Form1denglu.main.suodingmaopi == "1")
                                {
                                    if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        liushuihao1 = System.DateTime.Now.ToString("yyyy-MM-dd ----");
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        liushuihao1 = SerialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                    }
                                    else
                                    {
                                        liushuihao1 = "----";
                                    }
                                }
                                else
                                {
                                    liushuihao1 = SerialNumberLabel.Text;
                                }

                                // yunfeidaxie gets "毛重" and the current time minus two minutes,
                                // because this row stands for a gross weighing.
                                string sql2 = "毛重" + DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");
                                canshu.Clear();
                                string sql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)" + "values(" + p(kahao) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(cumulativeDispatch) + "," + p(sql2) + "," + p(tebieshu2) + ",'0'," + p(chazhangliushui.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(StockSerial) + "," + p(liushuihao1) + "," + p(xianjinleixing) + "," + p(comboBox7.Text) + ",'_'," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + ",'0','0','0'," + p(SerialNumberLabel.Text) + "," + p(chehao.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",";
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    sql += p(double.Parse(this.textBox1.Text)) + ",";
                                }
                                else
                                {
                                    sql += p(double.Parse(this.textBox1.Text) * 1000) + ",";
                                }
                                // maozhongsibang and both time columns take the gross operator and
                                // time, and pizhongsibang is ''.
                                sql += "'0','0'," + p(maozhongsibangl.Text) + ",''," + p(this.maozhongshijianl.Text.Trim()) + "," + p(this.maozhongshijianl.Text.Trim()) + "," + p(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0','0',' ','0','0','0'," + p(textBox4.Text) + "," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql, canshu.ToArray());
                                MessageBox.Show("保存成功!  同时把本次" + Form1denglu.main.pizhongname + ":" + this.textBox1.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.maozhongname, "保存成功!  同时保存两条数据!");
                            }
                        }
                        catch
                        {
                        }

                    }
                }
                // checkBox1 is unticked and disabled at the end of every save that reaches this
                // point, including one that only showed a required-field message.
                this.checkBox1.Checked = false;
                this.checkBox1.Enabled = false;
            }
            catch (Exception ee)
            {
                // Any exception that escaped the inner handlers is shown here, and execution then
                // continues with the closing steps.
                MessageBox.Show(ee.Message);
            }
            // shijianqidian is cleared for the next save. Early returns inside the try skip this
            // line, so a value built before such a return, as for chongfu "4" on the gross path,
            // stays set.
            Form1denglu.main.shijianqidian = "";
            // The closing work runs only while button5 is disabled, which the successful branches
            // above arrange.
            if (!button5.Enabled)
            {
                try
                {
                    // data and zhixingLED refresh the displays; any failure in them is swallowed.
                    Form1denglu.main.data();
                    zhixingLED();
                }
                catch
                {
                }
                // All seven combo boxes are disabled, so the saved classification cannot be
                // changed afterwards.
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;
                comboBox4.Enabled = false;
                comboBox5.Enabled = false;
                comboBox6.Enabled = false;
                comboBox7.Enabled = false;

                // The upload flags are raised only for qiyongyuancheng "1", shangchuanmoshi "0"
                // and a non-empty label23, that is, after a completing save.
                if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.shangchuanmoshi == "0" && label23.Text.Trim().Length > 0)
                {
                    Form1denglu.main.Runningshangchuan = true;
                    Form1denglu.main.shangchuan = true;
                }
                gengxinbaocunshijian();
                try
                {
                    // With qiyongxp "2", this plate's yuzhuang rows with beiyong3 = 0 are set to
                    // 1, and the plate is removed from pizhs.
                    if (Form1denglu.main.qiyongxp == "2")
                    {
                        string sql = "UPDATE yuzhuang set beiyong3 = 1 where chehao=@p0 and beiyong3 = 0";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql, chehaoBox.Text.Trim() + textBox3.Text.Trim());
                        Form1denglu.main.pizhs.Remove(this.textBox3.Text.Trim());
                    }
                }
                catch
                {
                }

                // baocunguanbi "1" closes the form after a save with no positive net, such as a
                // first weighing, provided a serial is present and button5 is disabled.
                if (Form1denglu.main.baocunguanbi == "1")
                {
                    if (this.label23.Text.Trim().Length <= 0 || !(double.Parse(this.label23.Text.Trim()) > 0.0))
                    {
                        if (this.SerialNumberLabel.Text.Length > 0 && !this.button5.Enabled)
                        {
                            MessageBox.Show("保存成功!");
                            base.Close();
                        }
                    }
                }
            }
            // With jiluB "1", the flag for the scale named in textBox10 is cleared: baocunblg2 for
            // "2号秤" and baocunblg for any other text. This runs whether or not the save succeeded.
            if (Form1denglu.main.jiluB == "1")
            {
                if (this.textBox10.Text == "2号秤")
                {
                    Form1denglu.main.baocunblg2 = false;
                }
                else
                {
                    Form1denglu.main.baocunblg = false;
                }
            }
            // The contract update and the bobaohanshu call run only after a save that left button5
            // disabled.
            if (!this.button5.Enabled)
            {
                if (Form1denglu.main.qiyonghetong == "1")
                {
                    gengxinhetong();
                }
                if (Form1denglu.main.bei3nei == "1")
                {
                    bobaohanshu();
                }
            }
            // ChangeZhuangTai receives huayanlishui whenever qiyongxiaoshou is not "0" and
            // huayanlishui is not blank, independent of button5.
            if (Form1denglu.main.qiyongxiaoshou != "0")
            {
                if (!(this.huayanlishui.Trim().Length <= 0))
                {
                    this.ChangeZhuangTai(this.huayanlishui);
                }
            }
            try
            {
                // The card label is cleared at the end of every call that reaches this point.
                this.CardNumberLabel.Text = "";
                // With moshi "2" and morenfangxiang not "1", duankaiflg00 is cleared and the fixed
                // command string is sent through zhixingPLCzhiling. Failures are swallowed.
                if (Form1denglu.main.moshi == "2" && Form1denglu.main.morenfangxiang != "1")
                {
                    Form1denglu.main.duankaiflg00 = false;
                    Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                }
            }
            catch
            {
            }
            // kongxianflg is set when the first Ledneirong1 entry is "11" or the third is "1".
            if (Form1denglu.main.Ledneirong1[0] == "11" || Form1denglu.main.Ledneirong1[2] == "1")
            {
                Form1denglu.main.kongxianflg = true;
            }
        }
    }
}
