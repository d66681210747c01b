/*
 * Saves the weighing on this form to the chengzhong table and rewrites the emp print record. It
 * branches on maopi, on whether label23 holds a positive weight, and on settings read from the
 * shared Form1denglu.main. A positive label23 leads to running totals, an insert or update of the
 * chengzhong row, the emp update and image copying. Otherwise required fields are checked and a
 * pending row is started, or main.chongfu decides how existing pending rows are completed,
 * reloaded or deleted, sometimes by calling baocunhanshu again. The trailing steps treat a
 * disabled button5 as proof that the save locked the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        /// <summary>
        /// Takes no arguments and returns nothing. All input comes from the form's controls and
        /// fields and from Form1denglu.main, and all output goes to the databases, back into
        /// controls, and into shared fields. An early return inside the outer try skips the cleanup
        /// that follows the outer catch, so CardNumberLabel, main.shijianqidian and textBox46 then
        /// keep their state. Such returns happen at the zero-weight dialog, at a failed pz field
        /// check, at chongfu "2", and at chongfu "4" on the mz side.
        /// </summary>
        private void baocunhanshu()
        {
            // 语句里的值作参数 (@p0, @p1 …): p 记下一个值, 返回它的参数名; 每条语句开头清空 canshu
            var canshu = new System.Collections.Generic.List<object>();
            // Convert.ToString turns every value into text before storing it, so a double is bound
            // as a string formatted by the current culture. The N in each name is the value's
            // index in canshu: right after canshu.Clear(), p(2500.0) stores "2500" and returns
            // "@p0", and the next call returns "@p1". The order of p calls inside a concatenation
            // therefore fixes both the placeholder names and the array order passed to
            // AccessHelper.
            Func<object, string> p = zhi => { canshu.Add(Convert.ToString(zhi)); return "@p" + (canshu.Count - 1); };
            // Any exception escaping the branches below reaches the catch near the end, which only
            // shows its message. Execution then continues with the cleanup, background and PLC
            // steps placed after that catch.
            try
            {
                // When qiyongkouhuokuan is anything but "0", label39 mirrors textBox51. label39 is
                // later parsed into the feiyong2 column and printed when non-zero.
                if (Form1denglu.main.qiyongkouhuokuan != "0")
                    label39.Text = textBox51.Text;
                label21.Visible = true;
                label22.Visible = true;
                label23.Visible = true;
                if (Form1denglu.main.qiyonglingkou != "0")
                    label38.Visible = true;
                // youcaozuo on the shared main object is set before any validation. It is
                // therefore true even when this call later stops without writing anything.
                Form1denglu.main.youcaozuo = true;
                // Blank fields are filled with "0" so the double.Parse calls further down accept
                // them. Only the fields listed here get a default. Others such as textBox8,
                // textBox1, textBox46, textBox43 and textBox48 are parsed later without one, and
                // an empty value throws, ending the current half in its catch.
                if (label39.Text.Trim().Length == 0)
                {
                    label39.Text = "0";
                }
                // label38 feeds the shizhong column through double.Parse in both the insert and
                // the update, so an empty label would throw there.
                if (label38.Text.Trim().Length == 0)
                {
                    label38.Text = "0";
                }
                // textBox5 is stored as lingkou and, in the 相加 ton variant, parsed and multiplied
                // by 1000, so it must hold a number.
                if (textBox5.Text.Trim().Length == 0)
                {
                    textBox5.Text = "0";
                }
                // textBox4 is the unit price text written to danjia as entered; "0" also makes the
                // print record show danjia blank.
                if (textBox4.Text.Trim().Length == 0)
                {
                    textBox4.Text = "0";
                }
                // textBox11 goes to zhefangxishu as text and is printed blank when it is "0".
                if (textBox11.Text.Trim().Length == 0)
                {
                    textBox11.Text = "0";
                }
                string a = "";
                // a carries the card number into the kahao column of every insert. An empty
                // CardNumberLabel is stored as "_" rather than as an empty string.
                if (CardNumberLabel.Text.Trim().Length == 0)
                    a = "_";
                else
                    a = CardNumberLabel.Text.Trim();
                // textBox9 is the fee. It is parsed in the inserts, the updates, the prepaid test
                // and the small-scale prepaid test after the main branches, so the default keeps
                // all of those from failing on an empty box.
                if (textBox9.Text.Trim().Length == 0)
                {
                    textBox9.Text = "0";
                }
                // textBox12 is added into the fangliang total and stored as fangliang text.
                if (textBox12.Text.Trim().Length == 0)
                {
                    textBox12.Text = "0";
                }
                if (textBox6.Text.Trim().Length == 0)
                {
                    textBox6.Text = "0";
                }
                if (textBox7.Text.Trim().Length == 0)
                {
                    textBox7.Text = "0";
                }
                // textBox37 is the freight unit price, parsed into yunfeidanjia in every insert
                // and update of this method.
                if (textBox37.Text.Trim().Length == 0)
                {
                    textBox37.Text = "0";
                }
                if (textBox39.Text.Trim().Length == 0)
                {
                    textBox39.Text = "0";
                }
                // textBox2 is the source of yo, the lingkou2 value. The print record shows the raw
                // textBox2 text instead.
                if (textBox2.Text.Trim().Length == 0)
                {
                    textBox2.Text = "0";
                }
                // textBox41 is parsed into kouyunfei in the inserts and updates.
                if (textBox41.Text.Trim().Length == 0)
                {
                    textBox41.Text = "0";
                }
                if (textBox12.Text.Trim().Length == 0)
                {
                    textBox12.Text = "0";
                }
                // With ankoubiaoji set, an ankoujieguo that is still 0 takes main.kouleduoshao,
                // while a non-zero value from earlier is kept. The result goes into the ankou
                // column of the finished insert, the update and the new mz and pz pending rows.
                if (Form1denglu.main.ankoubiaoji)
                {
                    if (ankoujieguo == 0)
                    {
                        ankoujieguo = Form1denglu.main.kouleduoshao;
                    }
                }
                if (maopi == "mz" && Form1denglu.main.bjingB == "11")
                {
                    try
                    {
                        if (label23.Text.Trim().Length == 0 || Convert.ToDouble(label23.Text) <= 0)
                        {
                            // ShowDialog is modal, so the return below only happens after the
                            // operator closes the dialog.
                            ZeroWeightDialog tonggot = new ZeroWeightDialog();
                            tonggot.ShowDialog();
                            return;
                        }
                    }
                    catch
                    {
                    }
                }

                // yo is the value for the lingkou2 column. It is textBox2 multiplied by 1000 only
                // when wulianxiao is "重量" and kgdun is "吨". For example, "1.5" then becomes 1500,
                // while under any other setting "1.5" stays 1.5. No other weight in this method
                // depends on wulianxiao.
                double yo = 0;
                if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
                {
                    yo = double.Parse(textBox2.Text.Trim()) * 1000;
                }
                else
                {
                    yo = double.Parse(textBox2.Text.Trim());
                }

                // chepaio joins the prefix in chehaoBox with the number in textBox3; for example
                // "A" and "12345" give "A12345". It is the chehao value bound in the statistics
                // filter and in the stored rows. Several lookups below rebuild the same joined
                // string inline instead of reading chepaio.
                string chepaio = "";
                chepaio = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                // Chooses between the two halves of the method. The first runs when label23 has
                // text that parses above zero, or when shoufeimoshi2 is "0", maopi is mz and
                // comboBox4 reads "代磅收费". The length test before double.Parse avoids parsing an
                // empty label, but non-numeric text still throws to the outer catch. A zero or
                // empty net weight goes to the else half, which starts or reconciles a pending
                // record.
                if (((label23.Text.Length > 0 && double.Parse(label23.Text) > 0)) || (Form1denglu.main.shoufeimoshi2 == "0" && maopi == "mz" && comboBox4.Text.Trim() == "代磅收费"))
                {
                    #region 保存成功
                    // camerabaocun marks that this save must create the chengzhong row. It forces
                    // the INSERT path in the transfer section and makes the mz and pz camera steps
                    // call imgToDB with "insert" rather than "update".
                    bool camerabaocun = false;
                    // In the 代磅收费 case with shoufeimoshi2 "0", pizhong, shizhong and jingzhong on
                    // screen are set to "0". Both operator labels get main.name, and both time
                    // labels get the same current timestamp. The row is then inserted because
                    // camerabaocun is set.
                    if (Form1denglu.main.shoufeimoshi2 == "0" && maopi == "mz" && comboBox4.Text.Trim() == "代磅收费")
                    {
                        textBox1.Text = "0";
                        label38.Text = "0";
                        label23.Text = "0";
                        camerabaocun = true;
                        pizhongsibangl.Text = Form1denglu.main.name;
                        maozhongsibangl.Text = Form1denglu.main.name;
                        // Times are written as "yyyy-MM-dd HH:mm:ss", the text that the in/out
                        // comparison for the print record later reads back with DateTime.Parse.
                        pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    label2.Text = "过磅单";
                    // Builds the text later stored in yunfeidaxie: a two-character prefix, then a
                    // start time, then originalFreightUpper. The prefix is the opposite of
                    // whichever of "毛重" or "皮重" originalFreightUpper already contains, and follows
                    // maopi when it contains neither. A non-empty main.shijianqidian is kept as
                    // the start time; otherwise one minute before now is used.
                    if (Form1denglu.main.shijianqidian.Length > 0)
                    {
                        if (originalFreightUpper.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                        }
                        else if (originalFreightUpper.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                        }
                        else if (maopi == "mz")
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                        }
                        else
                        {
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                        }
                    }
                    else
                    {
                        // Example: with no start time, maopi mz and an empty originalFreightUpper,
                        // a save at 10:00:30 produces "毛重" followed by today's date and 09:59:30.
                        // The one-minute offset applies only here, when no start time was carried
                        // in.
                        DateTime yoj = DateTime.Now.AddMinutes(-1);
                        if (originalFreightUpper.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                        }
                        else if (originalFreightUpper.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                        }
                        else if (maopi == "mz")
                        {
                            Form1denglu.main.shijianqidian = "毛重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                        }
                        else
                        {
                            Form1denglu.main.shijianqidian = "皮重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                        }
                    }
                    // The prefix plus a "yyyy-MM-dd HH:mm:ss" timestamp is 21 characters. An
                    // originalFreightUpper longer than 25 characters therefore pushes the text
                    // past 46, and the whole value is replaced by "零". A longer carried-in start
                    // time reaches the limit sooner.
                    if (Form1denglu.main.shijianqidian.Length > 46)
                    {
                        Form1denglu.main.shijianqidian = "零";
                    }
                    #region 记录同时存皮重
                    // When qiyongshurupizhong is "1", a non-zero net weight with an empty
                    // serialNumberLabel also routes the save to INSERT via camerabaocun. It fills
                    // both operator labels with main.name and both times with now. A parse failure
                    // is swallowed and leaves camerabaocun and the labels unchanged.
                    try
                    {
                        if (Form1denglu.main.qiyongshurupizhong == "1" && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) != 0 && serialNumberLabel.Text.Trim().Length == 0)
                        {
                            camerabaocun = true;
                            pizhongsibangl.Text = Form1denglu.main.name;
                            maozhongsibangl.Text = Form1denglu.main.name;
                            pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    catch
                    {
                    }
                    #endregion
                    #region 统计
                    // Running totals later written to leijicheci, leijizhong, leijifang and
                    // leijijine in chengzhong and emp. They stay 0 when qiyongtongji is off, when
                    // the chosen grouping field is empty, or when the query fails before
                    // leijicishu is set.
                    double leijicishu = 0;
                    double leijizhongliang = 0;
                    double leijifangliang = 0;
                    double leijijines = 0;
                    // tongjifangshi names the column the totals are grouped by. If the matching
                    // combo box is empty, a message says this weighing is left out, and the save
                    // continues with zero totals. The message only informs and does not stop
                    // anything. The chehao grouping has no empty check here.
                    if (Form1denglu.main.qiyongtongji == "1")
                    {
                        if (Form1denglu.main.tongjifangshi == "pinming" && comboBox2.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "danwei" && comboBox3.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "guige" && comboBox4.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei1" && comboBox5.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei2" && comboBox6.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else
                        {
                            try
                            {
                                string strSQL3;
                                // canshu is cleared before the query is built, so the single group
                                // value becomes @p0 and the AND clause appended after it uses no
                                // parameters.
                                canshu.Clear();
                                // Counts earlier rows and sums shizhong, fangliang and feiyong for
                                // the same group. With suodingmaopi "1", earlier rows qualify by
                                // jingzhong > 0; otherwise they qualify by wancheng '1'. The
                                // current weighing is not yet in the table, so it is added to each
                                // figure by hand below.
                                strSQL3 = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                                if (Form1denglu.main.suodingmaopi == "1")
                                {
                                    strSQL3 += " jingzhong > 0 ";
                                }
                                else
                                {
                                    strSQL3 += " wancheng='1' ";
                                }
                                // Only one grouping condition is added, and its value is passed as
                                // a parameter. A tongjifangshi that matches none of these names
                                // adds no condition, so the totals then cover every qualifying
                                // row.
                                if (Form1denglu.main.tongjifangshi == "pinming")
                                {
                                    strSQL3 = strSQL3 + "and pinming = " + p(comboBox2.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "danwei")
                                {
                                    strSQL3 = strSQL3 + "and danwei = " + p(comboBox3.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "guige")
                                {
                                    strSQL3 = strSQL3 + "and guige = " + p(comboBox4.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "bei1")
                                {
                                    strSQL3 = strSQL3 + "and bei1 = " + p(comboBox5.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "bei2")
                                {
                                    strSQL3 = strSQL3 + "and bei2 = " + p(comboBox6.Text.Trim()) + " ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "chehao")
                                {
                                    strSQL3 = strSQL3 + " and chehao = " + p(chepaio) + " ";
                                }
                                // dangriziduan is appended as raw SQL text rather than through p,
                                // so it must be a complete boolean condition on its own. It is
                                // joined with AND after the grouping condition.
                                strSQL3 = strSQL3 + " and " + Form1denglu.main.dangriziduan;
                                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strSQL3, canshu.ToArray());
                                // The aggregate query yields one row. leijicishu is the count plus
                                // one. The weight total adds label23 when qiyonglingkou is "0" and
                                // label38 otherwise, multiplied by 1000 when kgdun is not kg.
                                // Example: 3 earlier rows summing 12000 in kg units with label38
                                // "5000" give leijicishu 4 and leijizhongliang 17000.
                                foreach (DataRow Rs in dt.Rows)
                                {

                                    // leijicishu is assigned before any sum is parsed. The catch
                                    // below depends on this order to tell an empty group, where
                                    // leijicishu is already 1, from a query that failed outright,
                                    // where it is still 0.
                                    leijicishu = double.Parse(Rs[0].ToString()) + 1;
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        if (Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            leijizhongliang = double.Parse(Rs[1].ToString()) + double.Parse(label23.Text.ToString());
                                        }
                                        else
                                        {
                                            leijizhongliang = double.Parse(Rs[1].ToString()) + double.Parse(label38.Text.ToString());
                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            // In ton units the current net weight is multiplied by
                                            // 1000 before being added, for example 5.2 becomes
                                            // 5200. The stored shizhong sums are in that scaled
                                            // form already.
                                            leijizhongliang = double.Parse(Rs[1].ToString()) + double.Parse(label23.Text.ToString()) * 1000;
                                        }
                                        else
                                        {
                                            leijizhongliang = double.Parse(Rs[1].ToString()) + double.Parse(label38.Text.ToString()) * 1000;
                                        }
                                    }
                                    // The fangliang and feiyong totals add textBox12 and textBox9
                                    // without any unit scaling.
                                    leijifangliang = double.Parse(Rs[2].ToString()) + double.Parse(textBox12.Text.ToString());
                                    leijijines = double.Parse(Rs[3].ToString()) + double.Parse(textBox9.Text.ToString());
                                }
                            }
                            catch
                            {
                                // When no earlier row matches, COUNT is 0 but SUM returns NULL.
                                // Rs[1] then becomes an empty string, and double.Parse throws
                                // after leijicishu was already set to 0 + 1. Testing leijicishu ==
                                // 1 picks out that first-of-group case and sets each total from
                                // this weighing alone.
                                try
                                {
                                    if (leijicishu == 1)
                                    {
                                        leijicishu = 1;
                                        try
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    leijizhongliang = double.Parse(label23.Text.ToString());
                                                }
                                                else
                                                {
                                                    leijizhongliang = double.Parse(label23.Text.ToString()) * 1000;
                                                }
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    leijizhongliang = double.Parse(label38.Text.ToString());
                                                }
                                                else
                                                {
                                                    leijizhongliang = double.Parse(label38.Text.ToString()) * 1000;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        // Example for the first weighing of a group: textBox12 "8"
                                        // and textBox9 "120" give leijifangliang 8 and leijijines
                                        // 120. leijizhongliang comes from the weight chosen just
                                        // above.
                                        leijifangliang = double.Parse(textBox12.Text.ToString());
                                        leijijines = double.Parse(textBox9.Text.ToString());
                                    }
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                // With suodingmaopi "1", jinxiaoneil is rebuilt from leijicishu.
                                // Style "1" gives today's date, a space and a four-digit count
                                // ("0004" for the fourth). Style "3" takes serialNumberLabel,
                                // drops every "-" and " 00", then adds " #" and a three-digit
                                // count ("004"). Any other style gives just "0004". Since
                                // leijicishu is a double, 4.0 prints as "4" before padding.
                                if (Form1denglu.main.suodingmaopi == "1")
                                {
                                    if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ") + leijicishu.ToString().PadLeft(4, '0');
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        jinxiaoneil.Text = serialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #" + leijicishu.ToString().PadLeft(3, '0');
                                    }
                                    else
                                    {
                                        jinxiaoneil.Text = leijicishu.ToString().PadLeft(4, '0');
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    #endregion
                    #region 预存
                    try
                    {
                        // Calls chuliyucun() at most once. The money route needs qiyongyucunkuan
                        // "1" and a danwei in comboBox3. It also needs charging or unit price
                        // enabled, a textBox9 above zero or a two-character bei5jin, and the same
                        // weight condition that led into this half. The else-if ton route is tried
                        // only when the money route's outer test fails, and needs qiyongyucundun
                        // "1", a danwei and a positive label38.
                        if (Form1denglu.main.qiyongyucunkuan == "1" && comboBox3.Text.Trim().Length > 0)
                        {
                            if ((Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia != "0") && textBox9.Text.Trim().Length > 0 && (double.Parse(textBox9.Text) > 0 || Form1denglu.main.bei5jin.Length == 2) && ((label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0) || (Form1denglu.main.shoufeimoshi2 == "0" && maopi == "mz" && comboBox4.Text.Trim() == "代磅收费")))
                            {
                                chuliyucun();
                            }
                        }
                        else if (Form1denglu.main.qiyongyucundun == "1" && comboBox3.Text.Trim().Length > 0 && label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) > 0)
                        {
                            chuliyucun();
                        }
                    }
                    catch
                    {
                    }
                    // AbnormalInfo longer than 238 characters is cut to its first 230, so 240
                    // characters become 230 and 238 stay as they are. The shortened text is what
                    // yichangxinxi receives in chengzhong and emp.
                    if (AbnormalInfo.Length > 238)
                    {
                        AbnormalInfo = AbnormalInfo.Substring(0, 230);
                    }
                    #endregion
                    #region 转移已存部分
                    // Decides INSERT or UPDATE for the finished record. A new row is written when
                    // the serial contains "预存", when camerabaocun was set above, or when lishipi
                    // is true and there is no serial. Any other case updates the existing row
                    // whose liushuihao equals serialNumberLabel.
                    if (serialNumberLabel.Text.Trim().Contains("预存") || camerabaocun == true || (lishipi == true && serialNumberLabel.Text.Trim().Length == 0))
                    {
                        // linshiyucunliushui keeps the serial as it reads before
                        // chanshengliushuihao() runs. The mz camera step later tests this saved
                        // copy for "预存" instead of the current serialNumberLabel.
                        linshiyucunliushui = serialNumberLabel.Text.Trim();
                        // chanshengliushuihao() runs before the INSERT values are built, and those
                        // values read serialNumberLabel after the call.
                        chanshengliushuihao();
                        try
                        {
                            canshu.Clear();
                            // The column list and the values must stay in the same order. jiesuan
                            // is fixed to '_' and wancheng to '1'. fujian6 gets getzhibanliushui()
                            // parsed as a double, while fahuoyuan at the end gets the same call as
                            // text, so that call's result has to be numeric for the insert to
                            // proceed.
                            string sql3 = "INSERT INTO chengzhong(ankou,bianhao,fujian6,qitafei,zhuangtai,kahao,zhenghao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,shuifenkouzhong,danjia2,danjia3,jine2,jine3,kou3,kou4,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shijikouliang,shizhong,lingkou,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,maozhongsibang,lingkoupinming,maozhongshijian,pizhongsibang,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)" +
                "values(" + p(ankoujieguo) + "," + p(textBox47.Text) + "," + p(double.Parse(Form1denglu.main.getzhibanliushui())) + "," + p(double.Parse(textBox46.Text)) + "," + p(chengzhongzhuangtai) + "," + p(a) + "," + p(textBox3.Text.Trim()) + "," + p(tiaomacode) + "," +
                p(bencicunshu) + "," + p(CumulativeShipment) + "," + p(chalv) + "," + p(tebieshu1) + "," + p(tebieshu2) + "," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(jinxiaoneil.Text.Trim()) + "," + p(comboBox10.Text.Trim()) + "," + p(comboBox11.Text.Trim()) + "," + p(comboBox12.Text.Trim()) + "," + p(double.Parse(textBox37.Text.Trim())) + "," +
                p(double.Parse(textBox48.Text.Trim())) + "," + p(double.Parse(textBox39.Text.Trim())) + "," + p(Form1denglu.main.shijianqidian) + "," + p(double.Parse(textBox41.Text.Trim())) + "," + p(double.Parse(textBox43.Text.Trim())) + ",'_'," + p(comboBox7.Text.Trim()) + "," + p(comboBox8.Text.Trim()) + "," + p(comboBox9.Text.Trim()) + "," + p(zidingliushui.Text) + "," +
                p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(AbnormalInfo) + "," + p(prepaidSerial) + "," + p(hetongyue) + "," + p(double.Parse(textBox59.Text.Trim())) + "," + p(double.Parse(textBox63.Text.Trim())) + "," + p(double.Parse(textBox58.Text.Trim())) + "," +
                p(double.Parse(textBox62.Text.Trim())) + ",";
                            // Weight columns depend on units. With kg, every value is stored as
                            // entered. Otherwise values are multiplied by 1000, so textBox8 "2.5"
                            // becomes maozhong 2500. The 相加 variant also scales lingkou from
                            // textBox5, while the last variant stores textBox5 unscaled. Both ton
                            // variants parse shijikouliang, so it must be numeric text there.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                sql3 += p(double.Parse(textBox53.Text.Trim())) + "," + p(double.Parse(textBox55.Text.Trim())) + "," + p(double.Parse(textBox6.Text.Trim())) + "," + p(double.Parse(textBox7.Text.Trim())) + "," + p(leijicishu) + "," + p(leijifangliang) + "," + p(leijizhongliang) + "," + p(leijijines) + "," + p(yo) + "," + p(serialNumberLabel.Text.Trim()) + "," +
    p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text)) + "," + p(double.Parse(textBox1.Text)) + "," + p(double.Parse(label23.Text)) + "," + p(shijikouliang) + "," + p(double.Parse(label38.Text)) + "," + p(textBox5.Text.Trim());
                            }
                            else if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                // In 相加 mode, shijikouliang and lingkou are bound as text of the
                                // scaled number; "0.3" becomes "300". The running totals and yo
                                // are never scaled here, because they were already computed in the
                                // stored units.
                                sql3 += p(double.Parse(textBox53.Text.Trim()) * 1000) + "," + p(double.Parse(textBox55.Text.Trim()) * 1000) + "," + p(double.Parse(textBox6.Text.Trim()) * 1000) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000) + "," + p(leijicishu) + "," + p(leijifangliang) + "," + p(leijizhongliang) + "," + p(leijijines) + "," + p(yo) + "," + p(serialNumberLabel.Text.Trim()) + "," +
    p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text) * 1000) + "," + p(double.Parse(textBox1.Text) * 1000) + "," + p(double.Parse(label23.Text) * 1000) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(double.Parse(label38.Text) * 1000) + "," + p((double.Parse(textBox5.Text.Trim()) * 1000).ToString());
                            }
                            else
                            {
                                // Same as the 相加 variant except that the last value, lingkou, is
                                // the trimmed textBox5 text without the factor of 1000.
                                sql3 += p(double.Parse(textBox53.Text.Trim()) * 1000) + "," + p(double.Parse(textBox55.Text.Trim()) * 1000) + "," + p(double.Parse(textBox6.Text.Trim()) * 1000) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000) + "," + p(leijicishu) + "," + p(leijifangliang) + "," + p(leijizhongliang) + "," + p(leijijines) + "," + p(yo) + "," + p(serialNumberLabel.Text.Trim()) + "," +
    p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text) * 1000) + "," + p(double.Parse(textBox1.Text) * 1000) + "," + p(double.Parse(label23.Text) * 1000) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(double.Parse(label38.Text) * 1000) + "," + p(textBox5.Text.Trim());
                            }
                            // The tail sets pizhongshijian from its label, riqi to now, wancheng
                            // to '1', both operator columns and maozhongshijian from the labels,
                            // and feiyong from textBox9. It also sets jinedaxie from
                            // JinDaxie.ConvertSum(textBox46.Text) and fahuoyuan from
                            // getzhibanliushui().
                            sql3 += "," + p(pizhongshijianl.Text) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "," + p(label25.Text.Trim()) + "," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(textBox9.Text)) + ",'1'," + p(zhongliang) + "," + p(maozhongsibangl.Text) + "," + p(comboBox1.Text.Trim()) + "," +
    p(maozhongshijianl.Text) + "," + p(pizhongsibangl.Text) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text)) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text) + "," + p(JinDaxie.ConvertSum(textBox46.Text)) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                            // The insert runs on main.SQL; the emp print update later uses
                            // main.strDSNbendi.
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3, canshu.ToArray());
                        }
                        catch (Exception ex)
                        {
                            // The error is shown and rethrown. That stops the rest of this half,
                            // including the emp update, images and the second row, and hands the
                            // exception to the outer catch, which shows its message as well.
                            MessageBox.Show(ex.Message);
                            throw;
                        }
                    }
                    #endregion
                    else
                    {
                        canshu.Clear();
                        // UPDATE path for an existing row, matched on liushuihao =
                        // serialNumberLabel. Unlike the insert, it writes beiyongjine as chalv
                        // with two decimals, so 3.456 is stored as "3.46".
                        string sql = "UPDATE chengzhong set ankou=" + p(ankoujieguo) + ",bianhao=" + p(textBox47.Text) + ",qitafei=" + p(double.Parse(textBox46.Text))
                            + ",beiyongjine =" + p(chalv.ToString("f2"))
                            + ",tiaoma=" + p(tiaomacode)
                            + ",fajian1 = " + p(bencicunshu) + ",fajian2 = " + p(CumulativeShipment)
                            + ",tebieshu1 = " + p(tebieshu1) + ",tebieshu2 = " + p(tebieshu2)
                            + ",tebiewenzi=" + p(chazhangliushui.Text.Trim()) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(jinxiaoneil.Text.Trim())
                            + ",leixing=" + p(comboBox10.Text.Trim()) + ",jiesuan='_',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim())
                            + ",zidingliushui =" + p(zidingliushui.Text)
                            + ",diqu = " + p(Form1denglu.main.diqu)
                            + ",quhao = " + p(Form1denglu.main.quhao)
                            + ",gongsi = " + p(Form1denglu.main.gongsi)
                            + ",pizhongyichang = " + p(pzyichang)
                            + ",yichangxinxi = " + p(AbnormalInfo)
                            + ",yucunliushui = " + p(prepaidSerial)
                            + ",";
                        // fahuoyuan is stamped with getzhibanliushui() only when yuanlaifeiyong is
                        // 0 and textBox9 is not the literal "0"; text such as "0.00" passes this
                        // test. fujian6 below follows the same rule for freight, using
                        // originalFreight and textBox39.
                        if(yuanlaifeiyong == 0 && textBox9.Text != "0")
                        {
                            sql = sql + "fahuoyuan=" + p(Form1denglu.main.getzhibanliushui()) + ",";
                        }
                        if (originalFreight == "0" && textBox39.Text != "0")
                        {
                            sql = sql + "fujian6=" + p(Form1denglu.main.getzhibanliushui()) + ",";
                        }
                        // yunfeidaxie receives main.shijianqidian as built at the start of this
                        // half, the prefix plus start time or "零".
                        sql = sql + "shuifenkouzhong=" + p(hetongyue)
                            + ",bei6=" + p(comboBox11.Text.Trim())
                            + ",bei7=" + p(comboBox12.Text.Trim())
                            + ",yunfeidanjia=" + p(double.Parse(textBox37.Text.Trim()))
                            + ",yingjieyunfei=" + p(double.Parse(textBox48.Text.Trim()))
                            + ",yunfeijine=" + p(double.Parse(textBox39.Text.Trim()))
                            + ",yunfeidaxie=" + p(Form1denglu.main.shijianqidian)
                            + ",kouyunfei=" + p(double.Parse(textBox41.Text.Trim()))
                            + ",kouhuokuan=" + p(double.Parse(textBox43.Text.Trim()))
                            + ",";
                        sql = sql + "danjia2=" + p(double.Parse(textBox59.Text.Trim()))
                            + ",danjia3=" + p(double.Parse(textBox63.Text.Trim()))
                            + ",jine2=" + p(double.Parse(textBox58.Text.Trim()))
                            + ",jine3=" + p(double.Parse(textBox62.Text.Trim()))
                            + ",";
                        // Same unit rules as the insert: kg stores entered values, and the 相加
                        // variant scales textBox5 into lingkou while the other ton variant leaves
                        // lingkou unscaled. In both ton variants, shizhong is written as the text
                        // of the scaled number rather than as a double.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // The kg variant binds shijikouliang and textBox5 as plain text and
                            // the weights as parsed doubles. wancheng is the fixed '1' in the
                            // middle of the fragment.
                            sql = sql + "kou3=" + p(double.Parse(textBox53.Text.Trim())) + ",kou4=" + p(double.Parse(textBox55.Text.Trim())) + ",yuanfa = " + p(double.Parse(textBox6.Text.Trim())) + ",sunhao=" + p(double.Parse(textBox7.Text.Trim())) + ",leijicheci=" + p(leijicishu) + ",leijifang=" + p(leijifangliang)
                                 + ",leijizhong=" + p(leijizhongliang) + ",leijijine=" + p(leijijines) + ",lingkou2=" + p(yo) + "," +
                        "zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(textBox8.Text)) + ",pizhong=" + p(double.Parse(textBox1.Text)) + ",jingzhong=" + p(double.Parse(label23.Text)) + ",maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=" + p(pizhongsibangl.Text)
                                + ",maozhongshijian=" + p(maozhongshijianl.Text) + ",pizhongshijian=" + p(pizhongshijianl.Text) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(shijikouliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim()) + ",shizhong=" + p(double.Parse(label38.Text))
                                + " ,wancheng='1',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                        }
                        else if (Form1denglu.main.gongshikouzhong == "相加")
                        {
                            // 相加 variant: yuanfa, sunhao, kou3, kou4, maozhong, pizhong and
                            // jingzhong are multiplied by 1000. For example, sunhao "0.02" becomes
                            // 20.
                            sql = sql + "kou3=" + p(double.Parse(textBox53.Text.Trim()) * 1000) + ",kou4=" + p(double.Parse(textBox55.Text.Trim()) * 1000) + ",yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()) * 1000) + ",leijicheci=" + p(leijicishu) + ",leijifang=" + p(leijifangliang)
                                + ",leijizhong=" + p(leijizhongliang) + ",leijijine=" + p(leijijines) + ",lingkou2=" + p(yo) + "," +
                        "zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(textBox8.Text) * 1000) + ",pizhong=" + p(double.Parse(textBox1.Text) * 1000) + ",jingzhong=" + p(double.Parse(label23.Text) * 1000) + ",maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=" + p(pizhongsibangl.Text)
                                + ",maozhongshijian=" + p(maozhongshijianl.Text) + ",pizhongshijian=" + p(pizhongshijianl.Text) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p((double.Parse(textBox5.Text.Trim()) * 1000).ToString()) + ",shizhong=" + p((double.Parse(label38.Text) * 1000).ToString())
                                + " ,wancheng='1',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                        }
                        else
                        {
                            // Ton variant without 相加: identical to the one above except that
                            // lingkou keeps the trimmed textBox5 text.
                            sql = sql + "kou3=" + p(double.Parse(textBox53.Text.Trim()) * 1000) + ",kou4=" + p(double.Parse(textBox55.Text.Trim()) * 1000) + ",yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()) * 1000) + ",leijicheci=" + p(leijicishu) + ",leijifang=" + p(leijifangliang)
                                + ",leijizhong=" + p(leijizhongliang) + ",leijijine=" + p(leijijines) + ",lingkou2=" + p(yo) + "," +
                        "zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(textBox8.Text) * 1000) + ",pizhong=" + p(double.Parse(textBox1.Text) * 1000) + ",jingzhong=" + p(double.Parse(label23.Text) * 1000) + ",maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=" + p(pizhongsibangl.Text)
                                + ",maozhongshijian=" + p(maozhongshijianl.Text) + ",pizhongshijian=" + p(pizhongshijianl.Text) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim()) + ",shizhong=" + p((double.Parse(label38.Text) * 1000).ToString())
                                + " ,wancheng='1',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                        }
                        // feiyong is left out of the update in one case only: zongzhongshoufei
                        // "1", unit price or charging enabled, and maopi pz. main.shimaoshipi is
                        // then set to "pishoufei" and the stored fee stays as it was. Every other
                        // combination writes textBox9.
                        if (Form1denglu.main.zongzhongshoufei == "1")
                        {
                            if ((Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0"))
                            {
                                if (maopi == "pz")
                                {
                                    Form1denglu.main.shimaoshipi = "pishoufei";
                                }
                                else
                                {
                                    sql = sql + ",feiyong=" + p(double.Parse(textBox9.Text));
                                }
                            }
                            else
                            {
                                sql = sql + ",feiyong=" + p(double.Parse(textBox9.Text));
                            }
                        }
                        else
                        {
                            sql = sql + ",feiyong=" + p(double.Parse(textBox9.Text));
                        }
                        // The WHERE clause is appended last, so its value gets the highest @p
                        // number in the statement.
                        sql = sql + " where liushuihao=" + p(serialNumberLabel.Text.Trim());

                        // If this update throws, the outer catch takes over, and neither the emp
                        // update nor the lock below runs.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql, canshu.ToArray());
                        // After the update, the plate number in textBox3 is dropped from one
                        // shared list: pz removes it from main.maozhs, and mz from main.pizhs.
                        if (maopi == "pz")
                        {
                            Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                        }
                        else
                        {
                            Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                        }
                    }
                    // asd2 is the emp dayincishu value, one more than the form's dayincishu. The
                    // form field itself is not changed here.
                    double asd2 = dayincishu + 1;
                    canshu.Clear();
                    // Rewrites the emp table used for printing. The statement has no WHERE clause,
                    // so every emp row receives these values. It runs on main.strDSNbendi rather
                    // than main.SQL, and its parameters start again at @p0.
                    string sqldayin = "UPDATE emp set fuyongshijian=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",tiaoma=" + p(tiaomacode) + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(jinxiaoneil.Text.Trim()) + ",leixing=" + p(comboBox10.Text.Trim()) + ",jiesuan=' ',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim())
                                      + ",leijicheci=" + p(leijicishu) + ",leijifang=" + p(leijifangliang)
                                       + ",leijizhong=" + p(leijizhongliang) + ",leijijine=" + p(leijijines) + ",dayincishu=" + p(asd2) + ",kgdun=" + p(Form1denglu.main.kgdun)
                                    + ",";
                    // When chehaoBox holds exactly "牛", guigename is the fixed literal '数量' with
                    // no parameter. Any other text uses main.guigename.
                    if (chehaoBox.Text == "牛")
                    {
                        sqldayin += "guigename = '数量',";
                    }
                    else
                    {
                        sqldayin = sqldayin + "guigename=" + p(Form1denglu.main.guigename) + ",";
                    }
                    // Label texts and layout strings for the slip come straight from main, so the
                    // print record always reflects the settings at the moment of saving.
                    sqldayin = sqldayin + "bangfeiname=" + p(Form1denglu.main.bangfeiname) + ",danweiname=" + p(Form1denglu.main.danweiname) + ",dianhua=" + p(Form1denglu.main.dianhua) + ",dibuwenzi=" + p(Form1denglu.main.dibuwenzi) + ",jianbang=" + p(Form1denglu.main.jianbang) + ",baoguan=" + p(Form1denglu.main.baoguan) + ",siji=" + p(Form1denglu.main.siji) + ",yilian=" + p(Form1denglu.main.yilian) + ",erlian=" + p(Form1denglu.main.erlian) + ",sanlian=" + p(Form1denglu.main.sanlian) + ",silian=" + p(Form1denglu.main.silian) + ",wulian=" + p(Form1denglu.main.wulian) + ",";
                    sqldayin = sqldayin + "bei6=" + p(comboBox11.Text.Trim()) + ",bei7=" + p(comboBox12.Text.Trim()) + ",";
                    // With gongshikouzhong "相乘" after Trim, the deduction name is the comboBox1
                    // text; every other mode uses main.kouliangname.
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        sqldayin = sqldayin + "kouliangname = " + p(comboBox1.Text) + ",";
                    }
                    else
                    {
                        sqldayin = sqldayin + "kouliangname = " + p(Form1denglu.main.kouliangname) + ",";
                    }
                    sqldayin = sqldayin + "zidingliushui =" + p(zidingliushui.Text)
                            + ",diqu = " + p(Form1denglu.main.diqu)
                            + ",quhao = " + p(Form1denglu.main.quhao)
                            + ",gongsi = " + p(Form1denglu.main.gongsi)
                            + ",yichangxinxi = " + p(AbnormalInfo) + ",";
                    // Chooses the number printed on the slip and whether the "No:" tag goes in
                    // noduan or nochang. Under the chazhang rule it is chazhangliushui. With
                    // suodingmaopi "0" and style "0", it is the tail of the serial (rule riqi) or
                    // of zidingliushui from kongge's index; other styles print the whole text.
                    // With suodingmaopi set, it is jinxiaoneil, with "No:" in nochang for styles
                    // "1" and "3".
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(chazhangliushui.Text.Trim()) + ",";
                    }
                    else if (Form1denglu.main.suodingmaopi == "0")
                    {
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text))) + ",";
                            }
                            else
                            {
                                sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + ",";
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(serialNumberLabel.Text) + ",";
                            }
                            else
                            {
                                sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(zidingliushui.Text) + ",";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.liushuiyangshi == "1")
                        {
                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                        }
                        else if (Form1denglu.main.liushuiyangshi == "3")
                        {
                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                        }
                        else
                        {
                            sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(jinxiaoneil.Text) + ",";
                        }
                    }
                    // Each optional value is printed blank: empty text or exactly "0" writes the
                    // literal ' '. Anything else is bound as the typed text without parsing, so
                    // "0.0" or "5.50" print as entered. The whole block sits in a try whose catch
                    // is empty.
                    try
                    {
                        if (textBox46.Text.Trim().Length == 0 || textBox46.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "qitafei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "qitafei=" + p(textBox46.Text) + ",";
                        }
                        // fajian1 and fajian2 come from numeric fields, so their blank test is an
                        // exact zero instead of a text check.
                        if (bencicunshu == 0)
                        {
                            sqldayin = sqldayin + "fajian1=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fajian1=" + p(bencicunshu) + ",";
                        }
                        if (CumulativeShipment == 0)
                        {
                            sqldayin = sqldayin + "fajian2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fajian2=" + p(CumulativeShipment) + ",";
                        }
                        if (textBox6.Text.Trim().Length == 0 || textBox6.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yuanfa=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yuanfa=" + p(textBox6.Text) + ",";
                        }
                        if (textBox37.Text.Trim().Length == 0 || textBox37.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yunfeidanjia=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yunfeidanjia=" + p(textBox37.Text.Trim()) + ",";
                        }
                        if (textBox48.Text.Trim().Length == 0 || textBox48.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yingjieyunfei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yingjieyunfei=" + p(textBox48.Text.Trim()) + ",";
                        }
                        // The freight amount and its written form travel together: either both are
                        // blank, or textBox39 is printed with JinDaxie.ConvertSum of the same
                        // text.
                        if (textBox39.Text.Trim().Length == 0 || textBox39.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yunfeijine=" + p(textBox39.Text.Trim()) + ",yunfeidaxie=" + p(JinDaxie.ConvertSum(textBox39.Text.Trim())) + ",";
                        }
                        if (textBox41.Text.Trim().Length == 0 || textBox41.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kouyunfei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kouyunfei=" + p(textBox41.Text.Trim()) + ",";
                        }
                        // hetongyue is numeric; 0 prints blank, and any other value is bound as
                        // is.
                        if (hetongyue == 0)
                        {
                            sqldayin = sqldayin + "hetongyue=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "hetongyue=" + p(hetongyue) + ",";
                        }
                        if (textBox7.Text.Trim().Length == 0 || textBox7.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "sunhao=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "sunhao=" + p(textBox7.Text) + ",";
                        }
                        // With a prepaidSerial longer than two characters and erhao "44", danjia,
                        // kouhuokuan, jinedaxie, feiyong and feiyong2 are all printed blank
                        // whatever they hold. Otherwise each is tested on its own.
                        if (prepaidSerial.Length > 2 && Form1denglu.main.erhao == "44")
                        {
                            sqldayin = sqldayin + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                        }
                        else
                        {
                            if (textBox4.Text.Trim().Length == 0 || textBox4.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "danjia=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "danjia=" + p(textBox4.Text) + ",";
                            }
                            if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "kouhuokuan=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "kouhuokuan=" + p(textBox43.Text.Trim()) + ",";
                            }
                            if (textBox9.Text.Trim().Length == 0 || textBox9.Text.Trim() == "0")
                            {
                                // The blank test and feiyong use textBox9, while the written form
                                // in jinedaxie is taken from textBox46.
                                sqldayin = sqldayin + "jinedaxie=' ',feiyong=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) + ",feiyong=" + p(textBox9.Text) + ",";
                            }
                            // feiyong2 prints label39, the value copied from textBox51 at the
                            // start when qiyongkouhuokuan is on.
                            if (label39.Text.Trim().Length == 0 || label39.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "feiyong2=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "feiyong2=" + p(label39.Text.Trim()) + ",";
                            }

                        }
                        // The printed lingkou2 is the raw textBox2 text, not the scaled yo stored
                        // in chengzhong.
                        if (textBox2.Text.Trim().Length == 0 || textBox2.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "lingkou2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "lingkou2=" + p(textBox2.Text) + ",";
                        }
                        // kou3, kou4, danjia2, danjia3, jine2 and jine3 print the typed text,
                        // unscaled even where chengzhong stores them multiplied by 1000.
                        if (textBox53.Text.Trim().Length == 0 || textBox53.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kou3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kou3=" + p(textBox53.Text) + ",";
                        }
                        if (textBox55.Text.Trim().Length == 0 || textBox55.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kou4=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kou4=" + p(textBox55.Text) + ",";
                        }
                        if (textBox59.Text.Trim().Length == 0 || textBox59.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "danjia2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "danjia2=" + p(textBox59.Text) + ",";
                        }
                        if (textBox63.Text.Trim().Length == 0 || textBox63.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "danjia3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "danjia3=" + p(textBox63.Text) + ",";
                        }
                        if (textBox58.Text.Trim().Length == 0 || textBox58.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jine2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jine2=" + p(textBox58.Text) + ",";
                        }
                        if (textBox62.Text.Trim().Length == 0 || textBox62.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jine3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jine3=" + p(textBox62.Text) + ",";
                        }
                        if (textBox11.Text.Trim().Length == 0 || textBox11.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "zhefangxishu=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "zhefangxishu=" + p(textBox11.Text) + ",";
                        }
                        if (textBox12.Text.Trim().Length == 0 || textBox12.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "fangliang=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fangliang=" + p(textBox12.Text) + ",";
                        }
                        // Printed weights are the screen values in the current unit. In ton mode,
                        // pizhong "2.1" prints as "2.1" while chengzhong holds 2100.
                        if (textBox1.Text.Trim().Length == 0 || textBox1.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "pizhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "pizhong=" + p(textBox1.Text) + ",";
                        }
                        // jingzhong and daxie go together: a blank or "0" label23 blanks both, and
                        // otherwise daxie takes label25's trimmed text.
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jingzhong=' ',daxie=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jingzhong=" + p(label23.Text) + ",daxie=" + p(label25.Text.Trim()) + ",";
                        }
                        if (textBox8.Text.Trim().Length == 0 || textBox8.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "maozhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "maozhong=" + p(textBox8.Text) + ",";
                        }
                        if (textBox5.Text.Trim().Length == 0 || textBox5.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "lingkou=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "lingkou=" + p(textBox5.Text.Trim()) + ",";
                        }
                        // shijikouliang is a string compared with "0" exactly, with no trim; any
                        // other text, including an empty one, is bound as it is.
                        if (shijikouliang == "0")
                        {
                            sqldayin = sqldayin + "shijikouliang=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "shijikouliang=" + p(shijikouliang) + ",";
                        }
                        if (label38.Text.Trim().Length == 0 || label38.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "shizhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "shizhong=" + p(label38.Text) + ",";
                        }
                    }
                    catch
                    {
                    }

                    // These columns are appended on every run of this statement, whatever their
                    // values. The fragment ends without a comma, so each later piece begins with
                    // one.
                    sqldayin = sqldayin + "chehao=" + p(chepaio.Trim())
                        + ",bilishoufei=" + p(Form1denglu.main.bilishoufei.ToString())
                        + ",pinming=" + p(comboBox2.Text.Trim())
                        + ",";
                    sqldayin = sqldayin + "danwei=" + p(comboBox3.Text.Trim())
                        + ",maozhongsibang=" + p(maozhongsibangl.Text)
                        + ",pizhongsibang=" + p(pizhongsibangl.Text)
                        + ",maozhongshijian=" + p(maozhongshijianl.Text)
                        + ",pizhongshijian=" + p(pizhongshijianl.Text)
                        + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                        + ",gongsiname=" + p(Form1denglu.main.gongsiname)
                        + ",zhongliang=" + p(zhongliang)
                        + ",lingkoupinming=" + p(comboBox1.Text.Trim());

                    // In and out times for the slip. When both timestamps exist, the later one
                    // becomes chuchangshijian and the earlier one ruchangshijian; maozhong at
                    // 10:05 and pizhong at 09:40 make the maozhong time the out time. If
                    // maozhongshijianl is blank, chuchangshijian is blank and ruchangshijian takes
                    // pizhongshijianl, and the reverse applies. A parse failure leaves both
                    // columns unset.
                    try
                    {
                        if (maozhongshijianl.Text.Trim().Length == 0)
                        {
                            sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian=" + p(pizhongshijianl.Text);
                        }
                        else if (pizhongshijianl.Text.Trim().Length == 0)
                        {
                            sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian=" + p(maozhongshijianl.Text);
                        }
                        else
                        {
                            // DateTime.Parse reads the labels with the current culture. The labels
                            // set in this method use "yyyy-MM-dd HH:mm:ss"; text loaded from
                            // elsewhere must parse the same way, or the catch drops both columns.
                            DateTime xtest = DateTime.Parse(maozhongshijianl.Text);
                            DateTime xtest2 = DateTime.Parse(pizhongshijianl.Text);

                            if (xtest > xtest2)
                            {
                                sqldayin = sqldayin + ",chuchangshijian=" + p(maozhongshijianl.Text) + ",ruchangshijian=" + p(pizhongshijianl.Text);
                            }
                            else
                            {
                                sqldayin = sqldayin + ",chuchangshijian=" + p(pizhongshijianl.Text) + ",ruchangshijian=" + p(maozhongshijianl.Text);
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                    // bei1, bei2 and guige close the statement. With no WHERE, the last fragment
                    // ends the SQL.
                    sqldayin = sqldayin + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);

                    // buchongpaishe() and zidongzhuangtai() run only after the emp update
                    // succeeds. An exception in the update goes to the outer catch and skips the
                    // lock below.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sqldayin, canshu.ToArray());
                    buchongpaishe();
                    zidongzhuangtai();
                    // The save locks the weighing and money inputs as read-only with a white
                    // background. textBox2 and the freight boxes are locked too, but keep their
                    // colour.
                    textBox6.ReadOnly = true;
                    textBox7.ReadOnly = true;
                    textBox1.ReadOnly = true;
                    textBox4.ReadOnly = true;
                    textBox12.ReadOnly = true;
                    textBox11.ReadOnly = true;
                    textBox9.ReadOnly = true;
                    textBox8.ReadOnly = true;
                    textBox2.ReadOnly = true;
                    textBox5.ReadOnly = true;
                    textBox43.ReadOnly = true;
                    textBox37.ReadOnly = true;
                    textBox39.ReadOnly = true;
                    textBox41.ReadOnly = true;
                    textBox5.BackColor = Color.White;
                    textBox6.BackColor = Color.White;
                    textBox7.BackColor = Color.White;
                    textBox1.BackColor = Color.White;
                    textBox8.BackColor = Color.White;
                    textBox4.BackColor = Color.White;
                    textBox12.BackColor = Color.White;
                    textBox11.BackColor = Color.White;
                    textBox9.BackColor = Color.White;

                    // The extra deduction, price and amount boxes are disabled rather than made
                    // read-only.
                    textBox53.Enabled = false;
                    textBox55.Enabled = false;
                    textBox59.Enabled = false;
                    textBox63.Enabled = false;
                    textBox58.Enabled = false;
                    textBox62.Enabled = false;

                    // button4 and button5 are disabled, and button6 is enabled, focused and
                    // coloured. The prepaid, extra-vehicle and background sections after the main
                    // branches test button5.Enabled == false to know that a save took effect.
                    button4.Enabled = false;
                    button5.Enabled = false;
                    button4.BackColor = Color.Transparent;
                    button5.BackColor = Color.Transparent;

                    button6.Enabled = true;
                    button6.Focus();
                    button6.BackColor = Color.PaleGreen;
                    // With shipin "1", the captured pictures for this side are copied from
                    // tupianduanfile\linshi\<folder> to tupianduanfile\zhuapai\<folder>. Here
                    // <folder> is serialNumberLabel up to the index kongge returns. maopibangfei
                    // records which side was saved, whether or not the copies succeed.
                    if (Form1denglu.main.shipin == "1")
                    {
                        if (maopi == "mz")
                        {
                            Form1denglu.main.maopibangfei = "mao";
                            try
                            {
                                string providetop = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                // Each picture is copied in its own try, so a missing or locked
                                // file skips only that picture. Passing true allows overwriting a
                                // copy already present in zhuapai.
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "mao1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao1" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "mao2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao2" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "mao3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao3" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "mao4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao4" + ".JPG", true); }
                                catch { }
                                // Pictures also go into the database only when maopiriqi is "11"
                                // and bei6jin is not "11". The mode is "insert" when
                                // linshiyucunliushui contains "预存", camerabaocun is set or lishipi
                                // is true, and "update" otherwise.
                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                {
                                    if (linshiyucunliushui.Trim().Contains("预存") || camerabaocun == true || lishipi == true)
                                    {
                                        Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "mao","insert");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "mao", "update");
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                        else
                        {
                            // The pz side copies pi1 to pi4 with the same folder rule.
                            Form1denglu.main.maopibangfei = "pi";
                            try
                            {
                                string providetop = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", true); }
                                catch { }
                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                {
                                    // The pz side tests serialNumberLabel itself, not the saved
                                    // linshiyucunliushui, when choosing between "insert" and
                                    // "update".
                                    if (serialNumberLabel.Text.Trim().Contains("预存") || camerabaocun == true || lishipi == true)
                                    {
                                        Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "pi","insert");
                                    }
                                    else 
                                    {
                                        Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "pi","update");
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    #region 拉筋过磅笔记_课程培训
                    // With qiyongkoujia "11" and checkBox3 ticked, a second chengzhong row is
                    // inserted for the same vehicle. It carries this pizhong from textBox1
                    // (multiplied by 1000 outside kg) with maozhong, jingzhong, fees and
                    // deductions '0', and wancheng "2". Its riqi is two seconds after now, so it
                    // orders after the row just saved.
                    if (Form1denglu.main.qiyongkoujia == "11" && checkBox3.Checked)
                    {
                        canshu.Clear();
                        // The column list ends with feiyong and the zidingliushui group; their
                        // values are appended after the unit variants.
                        string sql = "INSERT INTO chengzhong(shuifenkouzhong,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                        // chanshengliushuihao() runs before the values are assembled, and the
                        // values read serialNumberLabel after it.
                        chanshengliushuihao();
                        // hhhh is bound as the wancheng value, "2", which the pz chongfu paths
                        // search for.
                        string hhhh = "2";
                        // fajian1 and fajian2 are literal '0', and yunfeidaxie repeats
                        // main.shijianqidian from the finished save.
                        sql += "values(" + p(hetongyue) + "," + p(a) + "," + p(tiaomacode) + ",'0','0',"
                            + p(Form1denglu.main.shijianqidian) + "," + p(tebieshu1) + "," + p(tebieshu2) + "," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) +
                            "," + p(prepaidSerial) + "," + p(jinxiaoneil.Text.Trim()) + "," + p(comboBox10.Text) + "," + p(comboBox7.Text) + ",'_',";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // After the three '0' deduction values come the serial and plate,
                            // maozhong '0', pizhong, jingzhong '0' and an empty maozhongsibang.
                            // Both time columns take pizhongshijianl, and daxie and jinedaxie are
                            // '零'. zhenghao and fahuoyuan close the fragment.
                            sql += "'0','0','0'," + p(serialNumberLabel.Text.Trim()) + ","
                                + p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(textBox1.Text)) + ",'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0'," + p(comboBox1.Text.Trim()) + ",'0','0'," + p(hhhh) + ",'0'," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                        }
                        else
                        {
                            // Outside kg, only pizhong is scaled, so textBox1 "1.8" becomes 1800;
                            // every other weight in this row is the literal '0'.
                            sql += "'0','0','0'," + p(serialNumberLabel.Text.Trim()) + ","
                                + p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(textBox1.Text) * 1000) + ",'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0'," + p(comboBox1.Text.Trim()) + ",'0','0'," + p(hhhh) + ",'0'," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                        }
                        // The tail binds feiyong '0' followed by zidingliushui, region, company
                        // and the abnormality fields.
                        sql += ",'0'," + p(zidingliushui.Text)
                                + "," + p(Form1denglu.main.diqu)
                                + "," + p(Form1denglu.main.quhao)
                                + "," + p(Form1denglu.main.gongsi)
                                + "," + p(pzyichang)
                                + "," + p(AbnormalInfo) + ")";
                        // This insert runs on main.SQL with its own parameter list;
                        // buchongpaishe() follows it.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql, canshu.ToArray());
                        buchongpaishe();
                        if (Form1denglu.main.shipin == "1")
                        {
                            try
                            {
                                {
                                    string providetop = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                    string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                    try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", true); }
                                    catch { }
                                    try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", true); }
                                    catch { }
                                    // pi3 and pi4 are copied only when main.lushu parses above 2.
                                    // A non-numeric lushu throws into the surrounding catch and
                                    // also skips the database image step.
                                    if (int.Parse(Form1denglu.main.lushu) > 2)
                                    {
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", true); }
                                        catch { }
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", true); }
                                        catch { }
                                    }
                                    // The second row's pictures always go in with "insert", since
                                    // the row is new.
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                    {
                                        Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "pi","insert");
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }                  
                    }
                    #endregion
                    #endregion 保存成功
                }
                else
                {
                    #region 称重结果为零
                    // Everything in the zero-weight half sits in a try whose catch is empty. Any
                    // failure here, such as an empty box given to double.Parse, ends the half
                    // silently and moves on to the prepaid and extra-vehicle sections.
                    try
                    {
                    #region 规格检查
                    // On the mz side, a missing required field shows a message but does not
                    // return. The save lives in the final else, so nothing is written, and the
                    // method continues after this half. pinming and danwei are tested on their
                    // bixu flags alone; guige and bei1 to bei7 also need their qiyong flag set to
                    // "1".
                    if (maopi == "mz")
                    {
                        if (comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu.Equals("1"))
                        {
                            MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！");
                        }
                        else if (comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                        {
                            MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！");
                        }
                        else if (Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.guigename + "！");

                        }
                        else if (Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei4 == "1" && comboBox8.Text.Trim().Length == 0 && Form1denglu.main.bei4bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei5 == "1" && comboBox9.Text.Trim().Length == 0 && Form1denglu.main.bei5bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei5name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei6 == "1" && comboBox11.Text.Trim().Length == 0 && Form1denglu.main.bei6bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei6name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei7 == "1" && comboBox12.Text.Trim().Length == 0 && Form1denglu.main.bei7bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei7name + "！");
                        }
                        else
                        {
                            #region 称重的车保存
                            // A card number longer than four characters is passed to SaveCard when
                            // qiyongneidao is "55", "44" or "33".
                            if (CardNumberLabel.Text.Trim().Length > 4)
                            {
                                if (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33")
                                {
                                    SaveCard(CardNumberLabel.Text);
                                }
                            }
                            // yuanshijianqidian keeps the start time before the prefix is added.
                            // The chongfu "2" path restores it before calling baocunhanshu again,
                            // so the nested call prefixes the bare time rather than an already
                            // prefixed text that would likely pass 46 characters and become "零".
                            string yuanshijianqidian = Form1denglu.main.shijianqidian;
                            // On this mz side the prefix is "毛重" unless originalFreightUpper
                            // already contains "毛重", in which case it is "皮重"; maopi is not
                            // consulted.
                            if (Form1denglu.main.shijianqidian.Length > 0)
                            {
                                if (originalFreightUpper.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                                }
                                else if (originalFreightUpper.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                                }
                            }
                            else
                            {
                                DateTime yoj = DateTime.Now.AddMinutes(-1);
                                if (originalFreightUpper.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                                }
                                else if (originalFreightUpper.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                                }
                            }
                            // Same 46-character limit as the finished path: 21 characters of
                            // prefix and timestamp leave 25 for originalFreightUpper.
                            if (Form1denglu.main.shijianqidian.Length > 46)
                            {
                                Form1denglu.main.shijianqidian = "零";
                            }
                            canshu.Clear();
                            // Column list for a new pending mz row; the values are appended only
                            // when no pending row exists.
                            string sql = "INSERT INTO chengzhong(ankou,bianhao,fujian6,zhuangtai,kahao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,danjia2,danjia3,jine2,jine3,kou3,kou4,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                            try
                            {
                                // PendingGrossCount == 0 means there is no pending row to
                                // reconcile, so a new one is inserted. Otherwise main.chongfu
                                // chooses. "2" marks the pending rows wancheng '1' and reruns the
                                // save. "3" reloads the pending row and updates it. "1" deletes
                                // the pending rows and reruns the save. "4" returns at once.
                                if (PendingGrossCount == 0)
                                {
                                    #region 新建车辆档案

                                    // A new serial is produced before the values are built and
                                    // read from serialNumberLabel.
                                    chanshengliushuihao();
                                    // yyyy becomes the wancheng value of the new row. Its default
                                    // "0" is the state the chongfu "2", "3" and "1" paths look for
                                    // on the next save of this plate.
                                    string yyyy = "0";
                                    // A chehaoBox of exactly "牛" is saved in one step. label21's
                                    // value is copied into both net labels, the maozhong operator
                                    // becomes the pizhong operator, and the row is stored with
                                    // wancheng "1". For any other entry, the net labels are zeroed
                                    // and the pizhong operator is blanked.
                                    if (chehaoBox.Text == "牛")
                                    {
                                        yyyy = "1";
                                        label23.Text = label21.Text;
                                        label38.Text = label21.Text;
                                        pizhongsibangl.Text = maozhongsibangl.Text;
                                    }
                                    else
                                    {

                                        pizhongsibangl.Text = " ";
                                        label23.Text = "0";
                                        label38.Text = "0";
                                    }
                                    // A positive fee also stores the row with wancheng "1" in two
                                    // cases. One is bei33 or charging on together with
                                    // shoufeimoshi2 "2". The other is unit price and
                                    // zongzhongshoufei both "1". With textBox9 "0", yyyy stays as
                                    // set above.
                                    if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0)
                                    {
                                        if ((Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0") && Form1denglu.main.shoufeimoshi2 == "2")
                                        {
                                            yyyy = "1";
                                        }
                                        if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zongzhongshoufei == "1"))
                                        {
                                            yyyy = "1";
                                        }
                                    }
                                    // Values match the column list one to one. beiyongjine is
                                    // chalv with two decimals, and fujian6 is getzhibanliushui()
                                    // parsed as a double.
                                    sql += "values(" + p(ankoujieguo) + "," + p(textBox47.Text) + "," + p(double.Parse(Form1denglu.main.getzhibanliushui())) + "," + p(chengzhongzhuangtai) + "," + p(a) + "," + p(tiaomacode) +
                                "," + p(bencicunshu) + "," + p(CumulativeShipment) + "," + p(chalv.ToString("f2")) + "," + p(tebieshu1) + "," + p(tebieshu2) +
                                "," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(prepaidSerial) + "," + p(jinxiaoneil.Text.Trim()) + "," + p(comboBox10.Text.Trim()) + "," + p(comboBox11.Text.Trim()) + "," + p(comboBox12.Text.Trim())
                                + "," + p(double.Parse(textBox37.Text.Trim())) + "," + p(double.Parse(textBox48.Text.Trim())) + "," + p(double.Parse(textBox39.Text.Trim())) + "," + p(Form1denglu.main.shijianqidian) + "," + p(double.Parse(textBox41.Text.Trim())) + "," + p(double.Parse(textBox43.Text.Trim())) + ",'_'," + p(comboBox7.Text.Trim()) + "," + p(comboBox8.Text.Trim()) + "," + p(comboBox9.Text.Trim())
                              + "," + p(hetongyue) + "," + p(double.Parse(textBox59.Text.Trim())) + "," + p(double.Parse(textBox63.Text.Trim())) + "," + p(double.Parse(textBox58.Text.Trim())) + "," + p(double.Parse(textBox62.Text.Trim())) + ",";
                                    // Unit variants follow the finished insert: kg stores entered
                                    // values, 相加 scales textBox5, and the last variant leaves
                                    // textBox5 unscaled. yo, textBox9 and label39 are never scaled
                                    // in this statement.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // pizhong is the literal '0'. jingzhong takes label23 as
                                        // text, normally "0" after the step above. Both
                                        // maozhongshijian and pizhongshijian take
                                        // maozhongshijianl, and daxie is '零'.
                                        sql += p(double.Parse(textBox53.Text.Trim())) + "," + p(double.Parse(textBox55.Text.Trim())) + "," + p(double.Parse(textBox6.Text.Trim())) + "," + p(double.Parse(textBox7.Text.Trim())) + "," + p(yo) + "," + p(serialNumberLabel.Text.Trim()) + "," +
                            p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text)) + ",'0'," + p(label23.Text) + "," + p(maozhongsibangl.Text) + "," + p(pizhongsibangl.Text.Trim()) + "," + p(maozhongshijianl.Text) + "," + p(maozhongshijianl.Text) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," +
                            p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(textBox9.Text)) + "," + p(yyyy) + "," + p(zhongliang) + "," + p(shijikouliang) + "," + p(comboBox1.Text.Trim()) + "," +
                            p(textBox5.Text.Trim()) + "," + p(double.Parse(label38.Text)) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox46.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + ",";
                                    }
                                    else if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        sql += p(double.Parse(textBox53.Text.Trim()) * 1000) + "," + p(double.Parse(textBox55.Text.Trim()) * 1000) + "," + p(double.Parse(textBox6.Text.Trim()) * 1000) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000) + "," + p(yo) + "," + p(serialNumberLabel.Text.Trim()) + "," +
                            p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text) * 1000) + ",'0'," + p(double.Parse(label23.Text) * 1000) + "," + p(maozhongsibangl.Text) + "," + p(pizhongsibangl.Text.Trim()) + "," + p(maozhongshijianl.Text) + "," + p(maozhongshijianl.Text) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," +
                            p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(textBox9.Text)) + "," + p(yyyy) + "," + p(zhongliang) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(comboBox1.Text.Trim()) + "," +
                            p((double.Parse(textBox5.Text.Trim()) * 1000).ToString()) + "," + p(double.Parse(label38.Text) * 1000) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox46.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + ",";
                                    }
                                    else
                                    {
                                        sql += p(double.Parse(textBox53.Text.Trim()) * 1000) + "," + p(double.Parse(textBox55.Text.Trim()) * 1000) + "," + p(double.Parse(textBox6.Text.Trim()) * 1000) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000) + "," + p(yo) + "," + p(serialNumberLabel.Text.Trim()) + "," +
                            p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text) * 1000) + ",'0'," + p(double.Parse(label23.Text) * 1000) + "," + p(maozhongsibangl.Text) + "," + p(pizhongsibangl.Text.Trim()) + "," + p(maozhongshijianl.Text) + "," + p(maozhongshijianl.Text) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," +
                            p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(textBox9.Text)) + "," + p(yyyy) + "," + p(zhongliang) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(comboBox1.Text.Trim()) + "," +
                            p(textBox5.Text.Trim()) + "," + p(double.Parse(label38.Text) * 1000) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox46.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + ",";
                                    }
                                    // The closing values are zidingliushui, region, area code,
                                    // company and the two abnormality fields; the statement ends
                                    // here.
                                    sql += p(zidingliushui.Text)
                                    + "," + p(Form1denglu.main.diqu)
                                    + "," + p(Form1denglu.main.quhao)
                                    + "," + p(Form1denglu.main.gongsi)
                                    + "," + p(pzyichang)
                                    + "," + p(AbnormalInfo) + ")";
                                    // Runs on main.SQL. A failure drops into the half's empty
                                    // catch, leaving the form unlocked and button5 as it was.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql, canshu.ToArray());
                                    zidongzhuangtai();
                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    // The extra boxes are disabled here before the rest of the
                                    // lock, so the final state matches the finished path.
                                    textBox53.Enabled = false;
                                    textBox55.Enabled = false;
                                    textBox59.Enabled = false;
                                    textBox63.Enabled = false;
                                    textBox58.Enabled = false;
                                    textBox62.Enabled = false;
                                    textBox2.ReadOnly = true;
                                    textBox5.BackColor = Color.White;
                                    textBox6.BackColor = Color.White;
                                    textBox7.BackColor = Color.White;
                                    textBox1.BackColor = Color.White;
                                    textBox4.BackColor = Color.White;
                                    textBox8.BackColor = Color.White;
                                    textBox12.BackColor = Color.White;
                                    textBox11.BackColor = Color.White;

                                    textBox9.BackColor = Color.White;

                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;

                                    // button6 is enabled and coloured but not focused on this
                                    // path; focus is given in the background section if button5
                                    // ends up disabled.
                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                    #endregion
                                }
                                else if (Form1denglu.main.chongfu == "2")
                                {
                                    // chongfu "2": every row for this plate still at wancheng '0'
                                    // is set to '1' and given the current tiaoma, fajian and
                                    // tebieshu values. This statement is built by concatenation,
                                    // with single quotes in the plate doubled, and runs without
                                    // parameters.
                                    string sql3 = "UPDATE chengzhong set tiaoma='" + tiaomacode
                                + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + CumulativeShipment
                                + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2
                                + "',wancheng = '1' where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng = '0'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);

                                    // Resetting PendingGrossCount before the nested call makes
                                    // that call take the new-record insert. If it were still set,
                                    // the nested call would reach this branch again and keep
                                    // recursing.
                                    PendingGrossCount = 0;
                                    Form1denglu.main.shijianqidian = yuanshijianqidian;
                                    // The nested call performs a full save, including its own
                                    // trailing cleanup, LED and PLC steps. The return below then
                                    // skips this call's remaining sections.
                                    baocunhanshu();
                                    // zidongzhuangtai() and the lock run again in this call after
                                    // the nested save has already done them.
                                    zidongzhuangtai();
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    textBox2.ReadOnly = true;

                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox5.BackColor = Color.White;
                                    textBox6.BackColor = Color.White;
                                    textBox7.BackColor = Color.White;
                                    textBox1.BackColor = Color.White;
                                    textBox8.BackColor = Color.White;
                                    textBox4.BackColor = Color.White;
                                    textBox12.BackColor = Color.White;
                                    textBox11.BackColor = Color.White;

                                    textBox9.BackColor = Color.White;

                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;

                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                    return;
                                }
                                else if (Form1denglu.main.chongfu == "3")
                                {
                                    // chongfu "3": loads the pending wancheng '0' row for this
                                    // plate and updates it in place. With several such rows, the
                                    // loop leaves the last row's values in the labels.
                                    string sql6 = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao=@p0 and wancheng='0' ";

                                    try
                                    {
                                        // The plate is passed as one extra argument and bound to
                                        // @p0; canshu is not used for this query.
                                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql6, chehaoBox.Text.Trim() + textBox3.Text.Trim());
                                        foreach (DataRow Rs in dt.Rows)
                                        {
                                            serialNumberLabel.Text = Rs[0].ToString();
                                            zidingliushui.Text = Rs[1].ToString();
                                            jinxiaoneil.Text = Rs[2].ToString();
                                            // When barcodes are on and the stored tiaoma is "0", a
                                            // new code is built from tiaomaqianzhui, today as
                                            // yyMMdd, tiaomahouzhui and the serial tail from
                                            // kongge's index with every " 0" removed.
                                            if (Form1denglu.main.qiyongtiaoma == "1")
                                            {
                                                tiaomacode = Rs["tiaoma"].ToString();
                                                if (tiaomacode.Trim() == "0")
                                                {
                                                    string tiaoma = serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text));
                                                    tiaoma = tiaoma.Replace(" 0", "");
                                                    tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + tiaoma.Trim();
                                                }
                                            }
                                        }

                                        canshu.Clear();
                                        // beiyongjine again uses chalv with two decimals; canshu
                                        // was cleared just before, so this update's values start
                                        // at @p0.
                                        string sql3 = "UPDATE chengzhong set beiyongjine=" + p(chalv.ToString("f2"))
                                    + ",tiaoma=" + p(tiaomacode)
                                    + ",fajian1 = " + p(bencicunshu) + ",fajian2 = " + p(CumulativeShipment)
                                    + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2)
                                    + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",yucunliushui=" + p(prepaidSerial)
                                    + ",leixing=" + p(comboBox10.Text.Trim()) + ",jiesuan='_',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim())
                                    + ",zidingliushui =" + p(zidingliushui.Text)
                                    + ",diqu = " + p(Form1denglu.main.diqu)
                                    + ",quhao = " + p(Form1denglu.main.quhao)
                                    + ",gongsi = " + p(Form1denglu.main.gongsi)
                                    + ",pizhongyichang = " + p(pzyichang)
                                    + ",yichangxinxi = " + p(AbnormalInfo)
                                    + ",";

                                        // paopaotime is "毛重" plus one minute before now. This
                                        // update writes it to yunfeidaxie instead of the
                                        // main.shijianqidian text built earlier.
                                        string paopaotime = "毛重" + DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");




                                        sql3 = sql3 + "shuifenkouzhong=" + p(hetongyue)
                                    + ",bei6=" + p(comboBox11.Text.Trim())
                                    + ",bei7=" + p(comboBox12.Text.Trim())
                                    + ",yunfeidanjia=" + p(double.Parse(textBox37.Text.Trim()))
                                    + ",yingjieyunfei=" + p(double.Parse(textBox48.Text.Trim()))
                                    + ",yunfeijine=" + p(double.Parse(textBox39.Text.Trim()))
                                    + ",yunfeidaxie=" + p(paopaotime)
                                    + ",kouyunfei=" + p(double.Parse(textBox41.Text.Trim()))
                                    + ",kouhuokuan=" + p(double.Parse(textBox43.Text.Trim()))
                                    + ",";

                                        // Same first-fee and first-freight stamping rule as the
                                        // finished update.
                                        if (yuanlaifeiyong == 0 && textBox9.Text != "0")
                                        {
                                            sql3 = sql3 + "fahuoyuan=" + p(Form1denglu.main.getzhibanliushui()) + ",";
                                        }
                                        if (originalFreight == "0" && textBox39.Text != "0")
                                        {
                                            sql3 = sql3 + "fujian6=" + p(Form1denglu.main.getzhibanliushui()) + ",";
                                        }
                                        // The pending row keeps pizhong, jingzhong and shizhong at
                                        // '0', a blank pizhongsibang, and pizhongshijian equal to
                                        // maozhongshijianl. feiyong is written from textBox9 in
                                        // every unit variant.
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            sql3 = sql3 + "yuanfa = " + p(double.Parse(textBox6.Text.Trim())) + ",sunhao= " + p(double.Parse(textBox7.Text.Trim()))
                                    + ",lingkou2=" + p(yo) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim())
                                    + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) +
                                    ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong="
                                    + p(double.Parse(textBox8.Text)) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(maozhongsibangl.Text)
                                    + ",pizhongsibang=' ',maozhongshijian=" + p(maozhongshijianl.Text) + ",pizhongshijian=" + p(maozhongshijianl.Text) +
                                    ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(textBox9.Text))
                                    + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(shijikouliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim()) +
                                    ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(serialNumberLabel.Text.Trim());
                                        }
                                        else if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            // 相加 variant: maozhong, yuanfa and sunhao are
                                            // multiplied by 1000, and shijikouliang and lingkou
                                            // are bound as text of the scaled number.
                                            sql3 = sql3 + "yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000) + ",sunhao= " + p(double.Parse(textBox7.Text.Trim()) * 1000)
                                    + ",lingkou2=" + p(yo) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim())
                                    + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) +
                                    ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong="
                                    + p(double.Parse(textBox8.Text) * 1000) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(maozhongsibangl.Text)
                                    + ",pizhongsibang=' ',maozhongshijian=" + p(maozhongshijianl.Text) + ",pizhongshijian=" + p(maozhongshijianl.Text) +
                                    ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(textBox9.Text))
                                    + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p((double.Parse(textBox5.Text.Trim()) * 1000).ToString()) +
                                    ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(serialNumberLabel.Text.Trim());
                                        }
                                        else
                                        {
                                            // The last variant differs from 相加 only in binding
                                            // lingkou as the unscaled textBox5 text.
                                            sql3 = sql3 + "yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000) + ",sunhao= " + p(double.Parse(textBox7.Text.Trim()) * 1000)
                                    + ",lingkou2=" + p(yo) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim())
                                    + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) +
                                    ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong="
                                    + p(double.Parse(textBox8.Text) * 1000) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(maozhongsibangl.Text)
                                    + ",pizhongsibang=' ',maozhongshijian=" + p(maozhongshijianl.Text) + ",pizhongshijian=" + p(maozhongshijianl.Text) +
                                    ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(textBox9.Text))
                                    + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim()) +
                                    ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(serialNumberLabel.Text.Trim());
                                        }

                                        // Failures in the lookup or the update are swallowed by
                                        // the empty catch, and the method still goes on to lock
                                        // the form.
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3, canshu.ToArray());
                                    }
                                    catch (Exception)
                                    {

                                    }

                                    zidongzhuangtai();
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        // With video on, zhuatupian gets "mao", the serial, the
                                        // plate, textBox1 and jinxiaoneil, and maopibangfei is set
                                        // to "mao".
                                        Form1denglu.main.zhuatupian("mao", serialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        Form1denglu.main.maopibangfei = "mao";
                                    }
                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    textBox2.ReadOnly = true;
                                    textBox5.BackColor = Color.White;
                                    textBox6.BackColor = Color.White;
                                    textBox7.BackColor = Color.White;
                                    textBox1.BackColor = Color.White;
                                    textBox8.BackColor = Color.White;
                                    textBox4.BackColor = Color.White;
                                    textBox12.BackColor = Color.White;
                                    textBox11.BackColor = Color.White;

                                    textBox9.BackColor = Color.White;

                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;

                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                }
                                else if (Form1denglu.main.chongfu == "1")
                                {
                                    // chongfu "1": this plate's wancheng '0' rows are removed with
                                    // a concatenated statement, and PendingGrossCount is reset so
                                    // the nested call inserts a fresh pending row.
                                    string sql3 = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='0'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);

                                    PendingGrossCount = 0;
                                    // There is no return after this nested call. Once it finishes,
                                    // this call continues into the emp update and image steps
                                    // below and then through its own trailing steps.
                                    baocunhanshu();
                                    zidongzhuangtai();

                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    textBox2.ReadOnly = true;
                                    textBox5.BackColor = Color.White;
                                    textBox6.BackColor = Color.White;
                                    textBox7.BackColor = Color.White;
                                    textBox1.BackColor = Color.White;
                                    textBox8.BackColor = Color.White;
                                    textBox4.BackColor = Color.White;
                                    textBox12.BackColor = Color.White;
                                    textBox11.BackColor = Color.White;

                                    textBox9.BackColor = Color.White;

                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;

                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                }
                                else if (Form1denglu.main.chongfu == "4")
                                {
                                    // chongfu "4" leaves the method at once, without saving,
                                    // printing or cleanup.
                                    return;
                                }


                                #region 临时新建车辆档案
                                // Reached after a new pending row and after the chongfu "3" and
                                // "1" paths. taoda "0" is set for this side, where the pz side
                                // sets "2".
                                Form1denglu.main.taoda = "0";
                                // asd is one more than dayincishu and becomes the emp dayincishu
                                // value.
                                double asd = dayincishu + 1;
                                canshu.Clear();
                                // Same emp print update as the finished path, with no WHERE clause
                                // and values starting at @p0. Here the pizhong operator and time
                                // are printed blank further on.
                                string sqldayin = "UPDATE emp set fuyongshijian=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                    + ",tiaoma=" + p(tiaomacode)
                                    + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2)
                                    + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd"))
                                    + ",jinxiaoliushui=" + p(jinxiaoneil.Text.Trim())
                                    + ",leixing=" + p(comboBox10.Text.Trim())
                                    + ",jiesuan=' ',bei3=" + p(comboBox7.Text.Trim())
                                    + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim()) + ",";
                                if (chehaoBox.Text == "牛")
                                {
                                    sqldayin += "guigename = '数量',";
                                }
                                else
                                {
                                    sqldayin = sqldayin + "guigename=" + p(Form1denglu.main.guigename) + ",";
                                }
                                sqldayin = sqldayin + "bangfeiname=" + p(Form1denglu.main.bangfeiname) + ",danweiname=" + p(Form1denglu.main.danweiname) + ",dianhua=" + p(Form1denglu.main.dianhua) + ",dibuwenzi=" + p(Form1denglu.main.dibuwenzi) + ",jianbang=" + p(Form1denglu.main.jianbang) + ",baoguan=" + p(Form1denglu.main.baoguan) + ",siji=" + p(Form1denglu.main.siji) + ",yilian=" + p(Form1denglu.main.yilian) + ",erlian=" + p(Form1denglu.main.erlian) + ",sanlian=" + p(Form1denglu.main.sanlian) + ",silian=" + p(Form1denglu.main.silian) + ",wulian=" + p(Form1denglu.main.wulian) + ",";
                                sqldayin = sqldayin + " bei6=" + p(comboBox11.Text.Trim()) + ",bei7=" + p(comboBox12.Text.Trim()) + ",";
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                                {
                                    sqldayin = sqldayin + "kouliangname = " + p(comboBox1.Text) + ",";
                                }
                                else
                                {
                                    sqldayin = sqldayin + "kouliangname = " + p(Form1denglu.main.kouliangname) + ",";
                                }
                                sqldayin = sqldayin + "zidingliushui =" + p(zidingliushui.Text)
                                + ",diqu = " + p(Form1denglu.main.diqu)
                        + ",quhao = " + p(Form1denglu.main.quhao)
                        + ",gongsi = " + p(Form1denglu.main.gongsi)
                        + ",yichangxinxi = " + p(AbnormalInfo) + ",";
                                // Same serial and "No:" placement rules as the finished path.
                                if (Form1denglu.main.liushuiguize == "chazhang")
                                {
                                    sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(chazhangliushui.Text.Trim()) + ",";
                                }
                                else if (Form1denglu.main.suodingmaopi == "0")
                                {
                                    if (Form1denglu.main.liushuiyangshi == "0")
                                    {
                                        if (Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text))) + ",";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + ",";
                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(serialNumberLabel.Text) + ",";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(zidingliushui.Text) + ",";
                                        }
                                    }
                                }
                                else
                                {
                                    if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                    }
                                }
                                // The optional print fields use the same blank-on-empty-or-"0"
                                // rule. Their order of appending differs from the finished path,
                                // which only changes the order of assignments in the SET list.
                                try
                                {
                                    if (bencicunshu == 0)
                                    {
                                        sqldayin = sqldayin + "fajian1=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "fajian1=" + p(bencicunshu) + ",";
                                    }
                                    if (CumulativeShipment == 0)
                                    {
                                        sqldayin = sqldayin + "fajian2=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "fajian2=" + p(CumulativeShipment) + ",";
                                    }
                                    if (textBox6.Text.Trim().Length == 0 || textBox6.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "yuanfa=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "yuanfa=" + p(textBox6.Text) + ",";
                                    }
                                    if (textBox46.Text.Trim().Length == 0 || textBox46.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "qitafei=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "qitafei=" + p(textBox46.Text) + ",";
                                    }
                                    if (textBox37.Text.Trim().Length == 0 || textBox37.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "yunfeidanjia=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "yunfeidanjia=" + p(textBox37.Text.Trim()) + ",";
                                    }
                                    if (textBox48.Text.Trim().Length == 0 || textBox48.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "yingjieyunfei=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "yingjieyunfei=" + p(textBox48.Text.Trim()) + ",";
                                    }
                                    if (textBox39.Text.Trim().Length == 0 || textBox39.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "yunfeijine=' ',yunfeidaxie=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "yunfeijine=" + p(textBox39.Text.Trim()) + ",yunfeidaxie=" + p(JinDaxie.ConvertSum(textBox39.Text.Trim())) + ",";
                                    }
                                    if (textBox41.Text.Trim().Length == 0 || textBox41.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "kouyunfei=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "kouyunfei=" + p(textBox41.Text.Trim()) + ",";
                                    }
                                    if (hetongyue == 0)
                                    {
                                        sqldayin = sqldayin + "hetongyue=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "hetongyue=" + p(hetongyue) + ",";
                                    }
                                    if (textBox7.Text.Trim().Length == 0 || textBox7.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "sunhao=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "sunhao=" + p(textBox7.Text) + ",";
                                    }
                                    if (textBox53.Text.Trim().Length == 0 || textBox53.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "kou3=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "kou3=" + p(textBox53.Text) + ",";
                                    }
                                    if (textBox55.Text.Trim().Length == 0 || textBox55.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "kou4=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "kou4=" + p(textBox55.Text) + ",";
                                    }
                                    if (textBox59.Text.Trim().Length == 0 || textBox59.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "danjia2=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "danjia2=" + p(textBox59.Text) + ",";
                                    }
                                    if (textBox63.Text.Trim().Length == 0 || textBox63.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "danjia3=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "danjia3=" + p(textBox63.Text) + ",";
                                    }
                                    if (textBox58.Text.Trim().Length == 0 || textBox58.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "jine2=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "jine2=" + p(textBox58.Text) + ",";
                                    }
                                    if (textBox62.Text.Trim().Length == 0 || textBox62.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "jine3=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "jine3=" + p(textBox62.Text) + ",";
                                    }
                                    // Money fields are blanked together under the same
                                    // prepaidSerial and erhao "44" rule.
                                    if (prepaidSerial.Length > 2 && Form1denglu.main.erhao == "44")
                                    {
                                        sqldayin = sqldayin + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                    }
                                    else
                                    {
                                        if (textBox4.Text.Trim().Length == 0 || textBox4.Text.Trim() == "0")
                                        {
                                            sqldayin = sqldayin + "danjia=' ',";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "danjia=" + p(textBox4.Text) + ",";
                                        }
                                        if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                                        {
                                            sqldayin = sqldayin + "kouhuokuan=' ',";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "kouhuokuan=" + p(textBox43.Text.Trim()) + ",";
                                        }
                                        if (textBox9.Text.Trim().Length == 0 || textBox9.Text.Trim() == "0")
                                        {
                                            sqldayin = sqldayin + "jinedaxie=' ',feiyong=' ',";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) + ",feiyong=" + p(textBox9.Text) + ",";
                                        }
                                        if (label39.Text.Trim().Length == 0 || label39.Text.Trim() == "0")
                                        {
                                            sqldayin = sqldayin + "feiyong2=' ',";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "feiyong2=" + p(label39.Text.Trim()) + ",";
                                        }

                                    }
                                    if (textBox2.Text.Trim().Length == 0 || textBox2.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "lingkou2=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "lingkou2=" + p(textBox2.Text) + ",";
                                    }
                                    if (textBox11.Text.Trim().Length == 0 || textBox11.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "zhefangxishu=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "zhefangxishu=" + p(textBox11.Text) + ",";
                                    }
                                    if (textBox12.Text.Trim().Length == 0 || textBox12.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "fangliang=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "fangliang=" + p(textBox12.Text) + ",";
                                    }
                                    if (textBox1.Text.Trim().Length == 0 || textBox1.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "pizhong=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "pizhong=" + p(textBox1.Text) + ",";
                                    }
                                    // For a new pending row, label23 is usually "0" here, so
                                    // jingzhong and daxie print blank.
                                    if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "jingzhong=' ',daxie=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "jingzhong=" + p(label23.Text) + ",daxie=" + p(label25.Text.Trim()) + ",";
                                    }
                                    if (textBox8.Text.Trim().Length == 0 || textBox8.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "maozhong=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "maozhong=" + p(textBox8.Text) + ",";
                                    }
                                    if (textBox5.Text.Trim().Length == 0 || textBox5.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "lingkou=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "lingkou=" + p(textBox5.Text.Trim()) + ",";
                                    }
                                    if (shijikouliang == "0")
                                    {
                                        sqldayin = sqldayin + "shijikouliang=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "shijikouliang=" + p(shijikouliang) + ",";
                                    }
                                    if (label38.Text.Trim().Length == 0 || label38.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "shizhong=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "shizhong=" + p(label38.Text) + ",";
                                    }
                                }
                                catch
                                {
                                }

                                // pizhongsibang and pizhongshijian are the literal ' ', and
                                // maozhongsibang and maozhongshijian come from their labels.
                                sqldayin = sqldayin + "dayincishu=" + p(asd) + ",kgdun=" + p(Form1denglu.main.kgdun)
                                    + ",chehao=" + p(chepaio.Trim())
                                    + ",pinming=" + p(comboBox2.Text.Trim())
                                    + ",danwei=" + p(comboBox3.Text.Trim())
                                    + ",bilishoufei=" + p(Form1denglu.main.bilishoufei.ToString())
                                    + ",maozhongsibang=" + p(maozhongsibangl.Text)
                                    + ",pizhongsibang=' ',maozhongshijian=" + p(maozhongshijianl.Text)
                                    + ",pizhongshijian=' ',riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                    + ",gongsiname=" + p(Form1denglu.main.gongsiname)
                                    + ",zhongliang=" + p(zhongliang)
                                    + ",lingkoupinming=" + p(comboBox1.Text.Trim());

                                try
                                {
                                    // Same in/out rule as before. With pizhongshijianl set, the
                                    // later time goes out; with it blank, ruchangshijian takes the
                                    // maozhong time.
                                    if (maozhongshijianl.Text.Trim().Length == 0)
                                    {
                                        sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian=" + p(pizhongshijianl.Text);
                                    }
                                    else if (pizhongshijianl.Text.Trim().Length == 0)
                                    {
                                        sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian=" + p(maozhongshijianl.Text);
                                    }
                                    else
                                    {
                                        DateTime xtest = DateTime.Parse(maozhongshijianl.Text);
                                        DateTime xtest2 = DateTime.Parse(pizhongshijianl.Text);

                                        if (xtest > xtest2)
                                        {
                                            sqldayin = sqldayin + ",chuchangshijian=" + p(maozhongshijianl.Text) + ",ruchangshijian=" + p(pizhongshijianl.Text);
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + ",chuchangshijian=" + p(pizhongshijianl.Text) + ",ruchangshijian=" + p(maozhongshijianl.Text);
                                        }
                                    }
                                }
                                catch (Exception)
                                {

                                }

                                sqldayin = sqldayin + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text.Trim());

                                // The emp update again targets main.strDSNbendi. A failure here
                                // falls into the half's empty catch before buchongpaishe() and the
                                // list update below.
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sqldayin, canshu.ToArray());
                                buchongpaishe();
                                // maopibangfei "mao" is set whether or not video is on.
                                Form1denglu.main.maopibangfei = "mao";
                                #endregion
                                // Old mao pictures for this serial are deleted from zhuapai before
                                // fresh copies come from linshi. The deletions sit outside the
                                // per-file try blocks, so a failed deletion skips every copy and
                                // the database step.
                                if (Form1denglu.main.shipin == "1")
                                {
                                    try
                                    {
                                        string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                        string file1 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "mao1" + ".JPG";
                                        string file2 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "mao2" + ".JPG";
                                        string file3 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "mao3" + ".JPG";
                                        string file4 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "mao4" + ".JPG";
                                        if (File.Exists(file1)) { File.Delete(file1); }
                                        if (File.Exists(file2)) { File.Delete(file2); }
                                        if (File.Exists(file3)) { File.Delete(file3); }
                                        if (File.Exists(file4)) { File.Delete(file4); }
                                        try
                                        {
                                            string provideFile = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                            try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "mao1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao1" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "mao2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao2" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "mao3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao3" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "mao4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao4" + ".JPG", true); }
                                            catch { }
                                            // The pictures are stored with "insert" when maopiriqi
                                            // is "11" and bei6jin is not "11".
                                            if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                            {
                                                Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "mao","insert");
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    catch { }
                                }
                                #region 重复称重判断
                                // Removing the plate first means a repeated save adds it back once
                                // instead of a second time.
                                Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                                Form1denglu.main.maozhs.Add(textBox3.Text.Trim());
                                #endregion
                            }
                            catch (Exception)
                            {

                            }
                            #endregion
                        }

                    }
                    else if (maopi == "pz")
                    {
                        #region 规格检查
                        // pz field checks run only when bei3jin is "11". Unlike the mz side, each
                        // failed check returns at once, skipping every later section and the
                        // trailing cleanup. Each message box also names the field in its caption.
                        if (Form1denglu.main.bei3jin == "11")
                        {
                            if (comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu.Equals("1"))
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！", Form1denglu.main.pinmingname + " 必填");
                                return;
                            }
                            else if (comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！", Form1denglu.main.danweiname + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.guigename + "！", Form1denglu.main.guigename + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！", Form1denglu.main.bei1name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！", Form1denglu.main.bei2name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！", Form1denglu.main.bei3name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei4 == "1" && comboBox8.Text.Trim().Length == 0 && Form1denglu.main.bei4bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！", Form1denglu.main.bei4name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei5 == "1" && comboBox9.Text.Trim().Length == 0 && Form1denglu.main.bei5bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei5name + "！", Form1denglu.main.bei5name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei6 == "1" && comboBox11.Text.Trim().Length == 0 && Form1denglu.main.bei6bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei6name + "！", Form1denglu.main.bei6name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei7 == "1" && comboBox12.Text.Trim().Length == 0 && Form1denglu.main.bei7bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei7name + "！", Form1denglu.main.bei7name + " 必填");
                                return;
                            }
                        }
                        #endregion
                        #region 称重的车保存
                        // Same card rule as the mz side: more than four characters and
                        // qiyongneidao "55", "44" or "33".
                        if (CardNumberLabel.Text.Trim().Length > 4)
                        {
                            if (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33")
                            {
                                SaveCard(CardNumberLabel.Text);
                            }
                        }
                        #region ----------
                        // taoda "2" is set before the pz save. yuanshijianqidian keeps the bare
                        // start time for the chongfu "2" restore.
                        Form1denglu.main.taoda = "2";
                        string yuanshijianqidian = Form1denglu.main.shijianqidian;
                        // On the pz side the prefix is "皮重" unless originalFreightUpper contains
                        // "皮重", in which case it is "毛重"; one containing "毛重" also gives "皮重".
                        if (Form1denglu.main.shijianqidian.Length > 0)
                        {
                            if (originalFreightUpper.Contains("毛重"))
                            {
                                Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                            }
                            else if (originalFreightUpper.Contains("皮重"))
                            {
                                Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                            }
                            else
                            {
                                Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                            }
                        }
                        else
                        {
                            DateTime yoj = DateTime.Now.AddMinutes(-1);
                            if (originalFreightUpper.Contains("毛重"))
                            {
                                Form1denglu.main.shijianqidian = "皮重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                            }
                            else if (originalFreightUpper.Contains("皮重"))
                            {
                                Form1denglu.main.shijianqidian = "毛重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                            }
                            else
                            {
                                Form1denglu.main.shijianqidian = "皮重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                            }
                        }
                        // Same 46-character limit, replacing an overlong value with "零".
                        if (Form1denglu.main.shijianqidian.Length > 46)
                        {
                            Form1denglu.main.shijianqidian = "零";
                        }
                        // PendingTareCount == 0 leads to a lookup in chechehao for a stored record
                        // of this plate. Other counts go to the chongfu paths as on the mz side,
                        // except that chongfu "4" here does nothing and falls through to the emp
                        // update.
                        if (PendingTareCount == 0)
                        {
                            #region 新建车辆档案
                            string sqlhaoma = "select liushuihao,pizhong,pizhongshijian from chechehao where chehao=@p0";
                            string hao = "";
                            string shijian = "";
                            double zhi = 0;
                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlhaoma, chehaoBox.Text.Trim() + textBox3.Text.Trim());
                            foreach (DataRow Rs in dt.Rows)
                            {
                                hao = Rs["liushuihao"].ToString();
                                zhi = Convert.ToDouble(Rs["pizhong"].ToString());
                                shijian = Rs["pizhongshijian"].ToString();
                            }
                            // No stored record, or a stored serial containing "车辆", leads to a
                            // direct insert of a new pending pz row. Otherwise the operator is
                            // asked whether to use the stored record.
                            if (hao.Trim().Length == 0 || hao.Contains("车辆"))
                            {
                                #region direct baocun
                                canshu.Clear();
                                string sql3 = "INSERT INTO chengzhong(ankou,bianhao,fujian6,zhuangtai,kahao,tiaoma,fajian1,fajian2,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,danjia2,danjia3,jine2,jine3,kou3,kou4,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                // A new serial is produced before the values read
                                // serialNumberLabel.
                                chanshengliushuihao();
                                // typpe is the wancheng value: "2" marks a pending pz row. The
                                // same fee rules as the mz side raise it to "1".
                                string typpe = "2";
                                if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0)
                                {
                                    if ((Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0") && Form1denglu.main.shoufeimoshi2 == "2")
                                    {
                                        typpe = "1";
                                    }
                                    if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zongzhongshoufei == "1"))
                                    {
                                        typpe = "1";
                                    }
                                }
                                sql3 += "values(" + p(ankoujieguo) + "," + p(textBox47.Text) + "," + p(double.Parse(Form1denglu.main.getzhibanliushui())) + "," + p(chengzhongzhuangtai)
                                    + "," + p(a) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(CumulativeShipment) + ","
                                    + p(tebieshu1) + "," + p(tebieshu2) + "," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(prepaidSerial) + "," + p(jinxiaoneil.Text.Trim()) + "," + p(comboBox10.Text.Trim())
                                    + "," + p(comboBox11.Text.Trim()) + "," + p(comboBox12.Text.Trim()) + "," + p(double.Parse(textBox37.Text.Trim())) + "," + p(double.Parse(textBox48.Text.Trim())) + "," + p(double.Parse(textBox39.Text.Trim())) + "," + p(Form1denglu.main.shijianqidian)
                                    + "," + p(double.Parse(textBox41.Text.Trim())) + "," + p(double.Parse(textBox43.Text.Trim())) + ",'_'," + p(comboBox7.Text.Trim()) + "," + p(comboBox8.Text.Trim()) + "," + p(comboBox9.Text.Trim()) + "," + p(hetongyue) + ","
                                     + p(double.Parse(textBox59.Text.Trim())) + "," + p(double.Parse(textBox63.Text.Trim())) + "," + p(double.Parse(textBox58.Text.Trim())) + "," + p(double.Parse(textBox62.Text.Trim())) + ",";
                                // Values here: maozhong '0', pizhong from textBox1, jingzhong '0'
                                // and an empty maozhongsibang. maozhongshijian and pizhongshijian
                                // both take pizhongshijianl, and shizhong is '0' with wancheng
                                // typpe. Units follow the usual rule: kg as entered, 相加 scales
                                // textBox5, and the last variant leaves textBox5 unscaled.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    sql3 += p(double.Parse(textBox53.Text.Trim())) + "," + p(double.Parse(textBox55.Text.Trim())) + "," + p(double.Parse(textBox6.Text.Trim())) + "," + p(double.Parse(textBox7.Text.Trim())) + "," + p(yo) + "," + p(serialNumberLabel.Text.Trim()) + ","
                                + p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(textBox1.Text)) + ",'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text) + "," + p(pizhongshijianl.Text) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(zhongliang) + "," + p(shijikouliang) + "," + p(comboBox1.Text.Trim())
                                + "," + p(textBox5.Text.Trim()) + ",'0'," + p(typpe) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox46.Text))
                                + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    // 相加 variant: pizhong "1.8" becomes 1800, and shijikouliang
                                    // and lingkou become scaled text.
                                    sql3 += p(double.Parse(textBox53.Text.Trim()) * 1000) + "," + p(double.Parse(textBox55.Text.Trim()) * 1000) + "," + p(double.Parse(textBox6.Text.Trim()) * 1000) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000) + "," + p(yo) + "," + p(serialNumberLabel.Text.Trim()) + ","
                                + p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(textBox1.Text) * 1000) + ",'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text) + "," + p(pizhongshijianl.Text) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(zhongliang) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(comboBox1.Text.Trim())
                                + "," + p((double.Parse(textBox5.Text.Trim()) * 1000).ToString()) + ",'0'," + p(typpe) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox46.Text))
                                + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                                }
                                else
                                {
                                    sql3 += p(double.Parse(textBox53.Text.Trim()) * 1000) + "," + p(double.Parse(textBox55.Text.Trim()) * 1000) + "," + p(double.Parse(textBox6.Text.Trim()) * 1000) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000) + "," + p(yo) + "," + p(serialNumberLabel.Text.Trim()) + ","
                                + p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(textBox1.Text) * 1000) + ",'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text) + "," + p(pizhongshijianl.Text) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(zhongliang) + "," + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + "," + p(comboBox1.Text.Trim())
                                + "," + p(textBox5.Text.Trim()) + ",'0'," + p(typpe) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox46.Text))
                                + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                                }
                                // The last seven columns are feiyong through yichangxinxi. With
                                // zongzhongshoufei "1", unit price or charging on and maopi pz,
                                // feiyong is the literal '0' and main.shimaoshipi becomes
                                // "pishoufei". Every other combination binds textBox9.
                                if (Form1denglu.main.zongzhongshoufei == "1")
                                {
                                    if ((Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0"))
                                    {
                                        if (maopi == "pz")
                                        {
                                            Form1denglu.main.shimaoshipi = "pishoufei";
                                            sql3 += ",'0'," + p(zidingliushui.Text)
                                            + "," + p(Form1denglu.main.diqu)
                                            + "," + p(Form1denglu.main.quhao)
                                            + "," + p(Form1denglu.main.gongsi)
                                            + "," + p(pzyichang)
                                            + "," + p(AbnormalInfo) + ")";
                                        }
                                        else
                                        {
                                            sql3 += "," + p(double.Parse(textBox9.Text)) + "," + p(zidingliushui.Text)
                                            + "," + p(Form1denglu.main.diqu)
                                            + "," + p(Form1denglu.main.quhao)
                                            + "," + p(Form1denglu.main.gongsi)
                                            + "," + p(pzyichang)
                                            + "," + p(AbnormalInfo) + ")";
                                        }

                                    }
                                    else
                                    {
                                        sql3 += "," + p(double.Parse(textBox9.Text)) + "," + p(zidingliushui.Text)
                                         + "," + p(Form1denglu.main.diqu)
                                         + "," + p(Form1denglu.main.quhao)
                                         + "," + p(Form1denglu.main.gongsi)
                                            + "," + p(pzyichang)
                                            + "," + p(AbnormalInfo) + ")";
                                    }
                                }
                                else
                                {
                                    sql3 += "," + p(double.Parse(textBox9.Text)) + "," + p(zidingliushui.Text)
                                        + "," + p(Form1denglu.main.diqu)
                                         + "," + p(Form1denglu.main.quhao)
                                         + "," + p(Form1denglu.main.gongsi)
                                            + "," + p(pzyichang)
                                            + "," + p(AbnormalInfo) + ")";
                                }
                                // The insert runs on main.SQL; buchongpaishe(), zidongzhuangtai()
                                // and the usual lock follow it.
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3, canshu.ToArray());

                                buchongpaishe();
                                zidongzhuangtai();
                                textBox6.ReadOnly = true;
                                textBox7.ReadOnly = true;
                                textBox1.ReadOnly = true;
                                textBox8.ReadOnly = true;
                                textBox4.ReadOnly = true;
                                textBox12.ReadOnly = true;
                                textBox11.ReadOnly = true;
                                textBox9.ReadOnly = true;
                                textBox5.ReadOnly = true;
                                textBox43.ReadOnly = true;
                                textBox37.ReadOnly = true;
                                textBox39.ReadOnly = true;
                                textBox41.ReadOnly = true;
                                textBox53.Enabled = false;
                                textBox55.Enabled = false;
                                textBox59.Enabled = false;
                                textBox63.Enabled = false;
                                textBox58.Enabled = false;
                                textBox62.Enabled = false;
                                textBox2.ReadOnly = true;
                                textBox5.BackColor = Color.White;
                                textBox6.BackColor = Color.White;
                                textBox7.BackColor = Color.White;
                                textBox1.BackColor = Color.White;
                                textBox4.BackColor = Color.White;
                                textBox8.BackColor = Color.White;
                                textBox12.BackColor = Color.White;
                                textBox11.BackColor = Color.White;

                                textBox9.BackColor = Color.White;

                                button4.Enabled = false;
                                button5.Enabled = false;
                                button4.BackColor = Color.Transparent;
                                button5.BackColor = Color.Transparent;

                                button6.Enabled = true;
                                button6.BackColor = Color.PaleGreen;
                                #endregion

                                #region camera
                                // pi1 to pi4 are copied from linshi to zhuapai one by one, then
                                // stored with "insert" when maopiriqi is "11" and bei6jin is not
                                // "11".
                                if (Form1denglu.main.shipin == "1")
                                {
                                    try
                                    {
                                        string providetop = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                        string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", true); }
                                        catch { }
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", true); }
                                        catch { }
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", true); }
                                        catch { }
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", true); }
                                        catch { }
                                        if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                        {
                                            Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "pi","insert");
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                #endregion

                            }
                            else
                            {
                                #region 预存界面

                                // sskk starts as "1" and is handed to the yucuntishi dialog by
                                // reference; the value it holds afterwards decides the outcome. In
                                // ton units the stored pizhong is shown divided by 1000, so 15000
                                // appears as 15.
                                string sskk = "1";
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    zhi = zhi / 1000;
                                }
                                yucuntishi ddg = new yucuntishi(chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zhi.ToString(), shijian);
                                ddg.ShowDialog(this, ref sskk);
                                // Accepting the stored record makes its liushuihao the serial,
                                // zidingliushui and jinxiaoneil. Pictures are taken for "pi", and
                                // that chechehao row is updated with the current fields. No
                                // chengzhong row is written on this path.
                                if (sskk == "1")
                                {
                                    serialNumberLabel.Text = hao;
                                    zidingliushui.Text = hao;
                                    jinxiaoneil.Text = hao;
                                    Form1denglu.main.zhuatupian("pi", serialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                    Form1denglu.main.maopibangfei = "pi";
                                    canshu.Clear();
                                    // Updates the stored chechehao record with region, company,
                                    // the selected items and bei1 to bei3.
                                    string sql3 = "UPDATE chechehao set diqu = " + p(Form1denglu.main.diqu)
                                            + ",gongsi = " + p(Form1denglu.main.gongsi)
                                        + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim())
                                        + ",guige=" + p(comboBox4.Text.Trim()) + ",bei1=" + p(comboBox5.Text.Trim()) + ",bei2="
                                        + p(comboBox6.Text.Trim()) + ",bei3=" + p(comboBox7.Text.Trim()) + ",";
                                    // The new pizhong is multiplied by 1000 outside kg, so "1.6"
                                    // is stored as 1600.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        sql3 = sql3 + "pizhong=" + p(double.Parse(textBox1.Text.Trim())) + ",";
                                    }
                                    else
                                    {
                                        sql3 = sql3 + "pizhong=" + p(double.Parse(textBox1.Text.Trim()) * 1000) + ",";
                                    }
                                    // The operator is main.name and the time is now, not the
                                    // values shown in the labels.
                                    sql3 = sql3 + "pizhongsibang=" + p(Form1denglu.main.name) + ",pizhongshijian=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                        + " ";
                                    // The row is matched on hao, the liushuihao read from
                                    // chechehao.
                                    sql3 = sql3 + " where liushuihao=" + p(hao);
                                    try
                                    {

                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3, canshu.ToArray());

                                        #region 转移已存部分

                                        // After the update the form is locked. comboBox7 is
                                        // disabled only on this path.
                                        zidongzhuangtai();
                                        textBox6.ReadOnly = true;
                                        textBox7.ReadOnly = true;
                                        textBox1.ReadOnly = true;
                                        textBox8.ReadOnly = true;
                                        textBox4.ReadOnly = true;
                                        textBox12.ReadOnly = true;
                                        textBox11.ReadOnly = true;
                                        textBox9.ReadOnly = true;
                                        textBox5.ReadOnly = true;
                                        textBox5.BackColor = Color.White;
                                        textBox6.BackColor = Color.White;
                                        textBox7.BackColor = Color.White;
                                        textBox1.BackColor = Color.White;
                                        textBox8.BackColor = Color.White;
                                        textBox4.BackColor = Color.White;
                                        textBox12.BackColor = Color.White;
                                        textBox11.BackColor = Color.White;
                                        textBox9.BackColor = Color.White;
                                        comboBox7.Enabled = false;
                                        button4.Enabled = false;
                                        button5.Enabled = false;
                                        button4.BackColor = Color.Transparent;
                                        button5.BackColor = Color.Transparent;

                                        button6.Enabled = true;
                                        button6.BackColor = Color.PaleGreen;
                                        #endregion
                                        #region camera
                                        if (Form1denglu.main.shipin == "1")
                                        {
                                            // Old pi pictures are deleted and recopied. A failed
                                            // deletion is not inside the inner try, so it lands in
                                            // the surrounding catch and skips the copies.
                                            string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                            string file1 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi1" + ".JPG";
                                            string file2 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi2" + ".JPG";
                                            string file3 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi3" + ".JPG";
                                            string file4 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi4" + ".JPG";
                                            if (File.Exists(file1)) { File.Delete(file1); }
                                            if (File.Exists(file2)) { File.Delete(file2); }
                                            if (File.Exists(file3)) { File.Delete(file3); }
                                            if (File.Exists(file4)) { File.Delete(file4); }
                                            try
                                            {
                                                string provideFile = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                                try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", true); }
                                                catch { }
                                                try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", true); }
                                                catch { }
                                                try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", true); }
                                                catch { }
                                                try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", true); }
                                                catch { }
                                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                                {
                                                    Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "pi","insert");
                                                }
                                            }
                                            catch
                                            {

                                            }
                                        }

                                        #endregion
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    // Declining clears the form through qingchu(), empties the
                                    // plate number and disables button6. button5 is not touched,
                                    // so the trailing sections still see whatever state it had.
                                    qingchu();

                                    textBox3.Text = "";
                                    button5.BackColor = Color.Transparent;
                                    button6.BackColor = Color.Transparent;
                                    button6.Enabled = false;
                                }

                                #endregion
                            }

                            #endregion
                        }

                        else if (Form1denglu.main.chongfu == "2")
                        {
                            // pz chongfu "2": rows for this plate at wancheng '2' become '1', with
                            // the current tiaoma and tebieshu values. This runs as a concatenated
                            // statement without parameters; fajian is not set here.
                            string sql3 = "UPDATE chengzhong set tiaoma='" + tiaomacode
                                    + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2
                                    + "',wancheng = '1' where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='2' ";

                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                            // PendingTareCount is reset and the start time restored before the
                            // nested call, which then performs a fresh pz save. A count still set
                            // would send the nested call straight back here.
                            PendingTareCount = 0;
                            Form1denglu.main.shijianqidian = yuanshijianqidian;
                            baocunhanshu();
                            zidongzhuangtai();
                            // The return skips the rest of this call, including its trailing
                            // cleanup, since the nested call ran its own.
                            return;
                        }
                        else if (Form1denglu.main.chongfu == "3")
                        {
                            // pz chongfu "3": the pending wancheng '2' row is loaded and updated.
                            // It gets maozhong '0', this pizhong, jingzhong '0', a blank
                            // maozhongsibang, both time columns from pizhongshijianl, and
                            // yunfeidaxie "皮重" plus one minute before now.
                            string sql6 = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao=@p0 and wancheng='2' ";

                            try
                            {
                                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql6, chehaoBox.Text.Trim() + textBox3.Text.Trim());
                                foreach (DataRow Rs in dt.Rows)
                                {
                                    serialNumberLabel.Text = Rs[0].ToString();
                                    zidingliushui.Text = Rs[1].ToString();
                                    jinxiaoneil.Text = Rs[2].ToString();
                                    if (Form1denglu.main.qiyongtiaoma == "1")
                                    {
                                        // Barcode handling matches the mz chongfu "3" path: a
                                        // stored "0" is replaced with prefix, today as yyMMdd,
                                        // suffix and the cleaned serial tail.
                                        tiaomacode = Rs["tiaoma"].ToString();
                                        if (tiaomacode.Trim() == "0")
                                        {
                                            string tiaoma = serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text));
                                            tiaoma = tiaoma.Replace(" 0", "");
                                            tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + tiaoma.Trim();
                                        }
                                    }
                                }
                                string paopaotime = "皮重" + DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                canshu.Clear();
                                string sql3 = "UPDATE chengzhong set beiyongjine =" + p(chalv.ToString("f2"))
                                    + ",tiaoma=" + p(tiaomacode)
                                    + ",fajian1 = " + p(bencicunshu) + ",fajian2 = " + p(CumulativeShipment)
                                    + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2)
                                    + ",tebiewenzi=" + p(chazhangliushui.Text.Trim()) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",yucunliushui=" + p(prepaidSerial)
                                    + ",leixing=" + p(comboBox10.Text.Trim()) + ",jiesuan='_',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim())
                                      + ",zidingliushui =" + p(zidingliushui.Text)
                                + ",diqu = " + p(Form1denglu.main.diqu)
                            + ",quhao = " + p(Form1denglu.main.quhao)
                            + ",gongsi = " + p(Form1denglu.main.gongsi)
                            + ",pizhongyichang = " + p(pzyichang)
                            + ",yichangxinxi = " + p(AbnormalInfo)
                            + ",";




                                sql3 = sql3 + "shuifenkouzhong=" + p(hetongyue)
                                        + ",bei6=" + p(comboBox11.Text.Trim())
                                        + ",bei7=" + p(comboBox12.Text.Trim())
                                        + ",yunfeidanjia=" + p(double.Parse(textBox37.Text.Trim()))
                                        + ",yingjieyunfei=" + p(double.Parse(textBox48.Text.Trim()))
                                        + ",yunfeijine=" + p(double.Parse(textBox39.Text.Trim()))
                                        + ",yunfeidaxie=" + p(paopaotime)
                                        + ",kouyunfei=" + p(double.Parse(textBox41.Text.Trim()))
                                        + ",kouhuokuan=" + p(double.Parse(textBox43.Text.Trim()))
                                        + ",";
                                // Same first-fee and first-freight stamping rule as the other
                                // updates.
                                if(yuanlaifeiyong == 0 && textBox9.Text != "0")
                                {
                                    sql3 = sql3 + "fahuoyuan=" + p(Form1denglu.main.getzhibanliushui()) + ",";
                                }
                                if (originalFreight == "0" && textBox39.Text != "0")
                                {
                                    sql3 = sql3 + "fujian6=" + p(Form1denglu.main.getzhibanliushui()) + ",";
                                }
                                // The kg variant stores pizhong as entered; the ton variants below
                                // multiply it and the deductions by 1000.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    sql3 = sql3 + "yuanfa = " + p(double.Parse(textBox6.Text.Trim())) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()))
                            + ",lingkou2=" + p(yo) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim())
                            + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei="
                            + p(comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(textBox1.Text)) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(pizhongshijianl.Text)
                            + ",pizhongshijian=" + p(pizhongshijianl.Text)
                            + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                            + ",daxie=' ',feiyong2=" + p(double.Parse(label39.Text.Trim()))
                            + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(shijikouliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim())
                                + ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong=" + p(double.Parse(textBox9.Text))
                            + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(serialNumberLabel.Text.Trim());
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    sql3 = sql3 + "yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()) * 1000)
                            + ",lingkou2=" + p(yo) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim())
                            + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei="
                            + p(comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(textBox1.Text) * 1000) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(pizhongshijianl.Text)
                            + ",pizhongshijian=" + p(pizhongshijianl.Text)
                            + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                            + ",daxie=' ',feiyong2=" + p(double.Parse(label39.Text.Trim()))
                            + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p((double.Parse(textBox5.Text.Trim()) * 1000).ToString())
                                + ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong=" + p(double.Parse(textBox9.Text))
                            + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(serialNumberLabel.Text.Trim());
                                }
                                else
                                {
                                    sql3 = sql3 + "yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()) * 1000)
                            + ",lingkou2=" + p(yo) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim())
                            + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei="
                            + p(comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(textBox1.Text) * 1000) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(pizhongshijianl.Text)
                            + ",pizhongshijian=" + p(pizhongshijianl.Text)
                            + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                            + ",daxie=' ',feiyong2=" + p(double.Parse(label39.Text.Trim()))
                            + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p((double.Parse(shijikouliang.Trim()) * 1000).ToString()) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim())
                                + ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong=" + p(double.Parse(textBox9.Text))
                            + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(serialNumberLabel.Text.Trim());
                                }
                                try
                                {

                                    // After the update come buchongpaishe() and the usual lock,
                                    // then, with video on, pictures through zhuatupian and
                                    // refreshed pi copies. A failed update skips all of these.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3, canshu.ToArray());
                                    buchongpaishe();
                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    textBox2.ReadOnly = true;
                                    textBox5.BackColor = Color.White;
                                    textBox6.BackColor = Color.White;
                                    textBox7.BackColor = Color.White;
                                    textBox1.BackColor = Color.White;
                                    textBox8.BackColor = Color.White;
                                    textBox4.BackColor = Color.White;
                                    textBox12.BackColor = Color.White;
                                    textBox11.BackColor = Color.White;

                                    textBox9.BackColor = Color.White;

                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;

                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        // zhuatupian runs before the deletion and copy steps
                                        // below, then maopibangfei is set to "pi".
                                        Form1denglu.main.zhuatupian("pi", serialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        Form1denglu.main.maopibangfei = "pi";
                                        string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                        string file1 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi1" + ".JPG";
                                        string file2 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi2" + ".JPG";
                                        string file3 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi3" + ".JPG";
                                        string file4 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi4" + ".JPG";
                                        try
                                        {
                                            if (File.Exists(file1)) { File.Delete(file1); }
                                            if (File.Exists(file2)) { File.Delete(file2); }
                                            if (File.Exists(file3)) { File.Delete(file3); }
                                            if (File.Exists(file4)) { File.Delete(file4); }
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            string providetop = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                            string sourceFile2 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                            try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", sourceFile2 + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", sourceFile2 + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", sourceFile2 + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", sourceFile2 + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", true); }
                                            catch { }
                                            if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                            {
                                                Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile2, "pi","insert");
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                            catch (Exception)
                            {

                            }
                            // zidongzhuangtai() runs after the lookup's try, even if the lookup or
                            // update failed.
                            zidongzhuangtai();
                        }
                        else if (Form1denglu.main.chongfu == "1")
                        {
                            // pz chongfu "1": this plate's wancheng '2' rows are deleted and
                            // PendingTareCount is reset before the save is rerun.
                            string sql3 = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='2'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);

                            PendingTareCount = 0;
                            baocunhanshu();
                            // buchongpaishe() is called again after the nested save, and execution
                            // then continues to the emp update below.
                            buchongpaishe();
                            zidongzhuangtai();
                            textBox6.ReadOnly = true;
                            textBox7.ReadOnly = true;
                            textBox1.ReadOnly = true;
                            textBox8.ReadOnly = true;
                            textBox4.ReadOnly = true;
                            textBox12.ReadOnly = true;
                            textBox11.ReadOnly = true;
                            textBox9.ReadOnly = true;
                            textBox5.ReadOnly = true;
                            textBox43.ReadOnly = true;
                            textBox37.ReadOnly = true;
                            textBox39.ReadOnly = true;
                            textBox41.ReadOnly = true;
                            textBox2.ReadOnly = true;
                            textBox5.BackColor = Color.White;
                            textBox6.BackColor = Color.White;
                            textBox7.BackColor = Color.White;
                            textBox1.BackColor = Color.White;
                            textBox8.BackColor = Color.White;
                            textBox4.BackColor = Color.White;
                            textBox12.BackColor = Color.White;
                            textBox11.BackColor = Color.White;

                            textBox9.BackColor = Color.White;

                            button4.Enabled = false;
                            button5.Enabled = false;
                            button4.BackColor = Color.Transparent;
                            button5.BackColor = Color.Transparent;

                            button6.Enabled = true;
                            button6.BackColor = Color.PaleGreen;
                        }
                        else if (Form1denglu.main.chongfu == "4")
                        {

                        }
                        #endregion
                        #endregion
                    // Emp print update for the zero-weight pz side. It runs after every pz path
                    // that did not return, including a declined stored record and chongfu "4".
                    double asd2 = dayincishu + 1;
                    canshu.Clear();
                    string sqldayin = "UPDATE emp set fuyongshijian=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",tiaoma=" + p(tiaomacode) + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(jinxiaoneil.Text.Trim()) + ",leixing=" + p(comboBox10.Text.Trim()) + ",jiesuan=' ',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim()) + ",";
                    // The same "牛" rule for guigename as the other print updates.
                    if (chehaoBox.Text == "牛")
                    {
                        sqldayin += "guigename = '数量',";
                    }
                    else
                    {
                        sqldayin = sqldayin + "guigename=" + p(Form1denglu.main.guigename) + ",";
                    }
                    sqldayin = sqldayin + "bangfeiname=" + p(Form1denglu.main.bangfeiname) + ",danweiname=" + p(Form1denglu.main.danweiname) +
                        ",dianhua=" + p(Form1denglu.main.dianhua) + ",dibuwenzi=" + p(Form1denglu.main.dibuwenzi) + ",jianbang=" + p(Form1denglu.main.jianbang) + ",baoguan=" + p(Form1denglu.main.baoguan) +
                        ",siji=" + p(Form1denglu.main.siji) + ",yilian=" + p(Form1denglu.main.yilian) + ",erlian=" + p(Form1denglu.main.erlian) + ",sanlian=" + p(Form1denglu.main.sanlian) + ",silian=" + p(Form1denglu.main.silian) + ",wulian=" + p(Form1denglu.main.wulian) + ",";
                    sqldayin = sqldayin + " bei6=" + p(comboBox11.Text.Trim()) + ",bei7=" + p(comboBox12.Text.Trim()) + ",";
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        sqldayin = sqldayin + "kouliangname = " + p(comboBox1.Text) + ",";
                    }
                    else
                    {
                        sqldayin = sqldayin + "kouliangname = " + p(Form1denglu.main.kouliangname) + ",";
                    }
                    sqldayin = sqldayin + "zidingliushui =" + p(zidingliushui.Text)
                            + ",diqu = " + p(Form1denglu.main.diqu)
                            + ",quhao = " + p(Form1denglu.main.quhao)
                            + ",gongsi = " + p(Form1denglu.main.gongsi)
                            + ",yichangxinxi = " + p(AbnormalInfo) + ",";
                    try
                    {
                        if (bencicunshu == 0)
                        {
                            sqldayin = sqldayin + "fajian1=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fajian1=" + p(bencicunshu) + ",";
                        }
                        if (CumulativeShipment == 0)
                        {
                            sqldayin = sqldayin + "fajian2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fajian2=" + p(CumulativeShipment) + ",";
                        }
                        if (textBox46.Text.Trim().Length == 0 || textBox46.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "qitafei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "qitafei=" + p(textBox46.Text) + ",";
                        }
                        if (textBox6.Text.Trim().Length == 0 || textBox6.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yuanfa=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yuanfa=" + p(textBox6.Text) + ",";
                        }
                        if (textBox37.Text.Trim().Length == 0 || textBox37.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yunfeidanjia=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yunfeidanjia=" + p(textBox37.Text.Trim()) + ",";
                        }
                        if (textBox48.Text.Trim().Length == 0 || textBox48.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yingjieyunfei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yingjieyunfei=" + p(textBox48.Text.Trim()) + ",";
                        }
                        if (textBox39.Text.Trim().Length == 0 || textBox39.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yunfeijine=" + p(textBox39.Text.Trim()) + ",yunfeidaxie=" + p(JinDaxie.ConvertSum(textBox39.Text.Trim())) + ",";
                        }
                        if (textBox41.Text.Trim().Length == 0 || textBox41.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kouyunfei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kouyunfei=" + p(textBox41.Text.Trim()) + ",";
                        }
                        if (hetongyue == 0)
                        {
                            sqldayin = sqldayin + "hetongyue=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "hetongyue=" + p(hetongyue) + ",";
                        }
                        if (textBox7.Text.Trim().Length == 0 || textBox7.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "sunhao=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "sunhao=" + p(textBox7.Text) + ",";
                        }
                        if (textBox53.Text.Trim().Length == 0 || textBox53.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kou3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kou3=" + p(textBox53.Text) + ",";
                        }
                        if (textBox55.Text.Trim().Length == 0 || textBox55.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kou4=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kou4=" + p(textBox55.Text) + ",";
                        }
                        if (textBox59.Text.Trim().Length == 0 || textBox59.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "danjia2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "danjia2=" + p(textBox59.Text) + ",";
                        }
                        if (textBox63.Text.Trim().Length == 0 || textBox63.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "danjia3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "danjia3=" + p(textBox63.Text) + ",";
                        }
                        if (textBox58.Text.Trim().Length == 0 || textBox58.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jine2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jine2=" + p(textBox58.Text) + ",";
                        }
                        if (textBox62.Text.Trim().Length == 0 || textBox62.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jine3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jine3=" + p(textBox62.Text) + ",";
                        }
                        // The same prepaidSerial and erhao "44" rule blanks every money field on
                        // this slip.
                        if (prepaidSerial.Length > 2 && Form1denglu.main.erhao == "44")
                        {
                            sqldayin = sqldayin + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                        }
                        else
                        {
                            if (textBox4.Text.Trim().Length == 0 || textBox4.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "danjia=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "danjia=" + p(textBox4.Text) + ",";
                            }
                            if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "kouhuokuan=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "kouhuokuan=" + p(textBox43.Text.Trim()) + ",";
                            }
                            if (textBox9.Text.Trim().Length == 0 || textBox9.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "jinedaxie=' ',feiyong=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "jinedaxie=" + p(JinDaxie.ConvertSum(textBox46.Text)) + ",feiyong=" + p(textBox9.Text) + ",";
                            }
                            if (label39.Text.Trim().Length == 0 || label39.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "feiyong2=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "feiyong2=" + p(label39.Text.Trim()) + ",";
                            }

                        }
                        if (textBox2.Text.Trim().Length == 0 || textBox2.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "lingkou2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "lingkou2=" + p(textBox2.Text) + ",";
                        }
                        if (textBox11.Text.Trim().Length == 0 || textBox11.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "zhefangxishu=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "zhefangxishu=" + p(textBox11.Text) + ",";
                        }
                        if (textBox12.Text.Trim().Length == 0 || textBox12.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "fangliang=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fangliang=" + p(textBox12.Text) + ",";
                        }
                        if (textBox1.Text.Trim().Length == 0 || textBox1.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "pizhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "pizhong=" + p(textBox1.Text) + ",";
                        }
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jingzhong=' ',daxie=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jingzhong=" + p(label23.Text) + ",daxie=" + p(label25.Text.Trim()) + ",";
                        }
                        if (textBox8.Text.Trim().Length == 0 || textBox8.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "maozhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "maozhong=" + p(textBox8.Text) + ",";
                        }
                        if (textBox5.Text.Trim().Length == 0 || textBox5.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "lingkou=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "lingkou=" + p(textBox5.Text.Trim()) + ",";
                        }
                        if (shijikouliang == "0")
                        {
                            sqldayin = sqldayin + "shijikouliang=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "shijikouliang=" + p(shijikouliang) + ",";
                        }
                        if (label38.Text.Trim().Length == 0 || label38.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "shizhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "shizhong=" + p(label38.Text) + ",";
                        }
                    }
                    catch
                    {
                    }
                    #region 导出流水uio
                    // The same serial selection and "No:" placement rules as the other print
                    // updates.
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(chazhangliushui.Text.Trim()) + ",";
                    }
                    else if (Form1denglu.main.suodingmaopi == "0")
                    {
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text))) + ",";
                            }
                            else
                            {
                                sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + ",";
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(serialNumberLabel.Text) + ",";
                            }
                            else
                            {
                                sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(zidingliushui.Text) + ",";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.liushuiyangshi == "1")
                        {
                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                        }
                        else if (Form1denglu.main.liushuiyangshi == "3")
                        {
                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                        }
                        else
                        {
                            sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao=" + p(jinxiaoneil.Text) + ",";
                        }
                    }
                    #endregion
                    // maozhongsibang and maozhongshijian are printed blank on this side, while the
                    // pizhong operator and time come from their labels.
                    sqldayin = sqldayin + "dayincishu=" + p(asd2) + ",kgdun=" + p(Form1denglu.main.kgdun)
                        + ",chehao=" + p(chepaio.Trim())
                        + ",pinming=" + p(comboBox2.Text.Trim())
                        + ",danwei=" + p(comboBox3.Text.Trim())
                        + ",bilishoufei=" + p(Form1denglu.main.bilishoufei.ToString())
                        + ",maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text)
                        + ",maozhongshijian=' ',pizhongshijian=" + p(pizhongshijianl.Text)
                        + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                        + ",gongsiname=" + p(Form1denglu.main.gongsiname)
                        + ",zhongliang=" + p(zhongliang)
                        + ",lingkoupinming=" + p(comboBox1.Text.Trim());
                    // Same in/out ordering: with maozhongshijianl blank, ruchangshijian takes the
                    // pizhong time and chuchangshijian stays blank.
                    try
                    {
                        if (maozhongshijianl.Text.Trim().Length == 0)
                        {
                            sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian=" + p(pizhongshijianl.Text);
                        }
                        else if (pizhongshijianl.Text.Trim().Length == 0)
                        {
                            sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian=" + p(maozhongshijianl.Text);
                        }
                        else
                        {
                            DateTime xtest = DateTime.Parse(maozhongshijianl.Text);
                            DateTime xtest2 = DateTime.Parse(pizhongshijianl.Text);

                            if (xtest > xtest2)
                            {
                                sqldayin = sqldayin + ",chuchangshijian=" + p(maozhongshijianl.Text) + ",ruchangshijian=" + p(pizhongshijianl.Text);
                            }
                            else
                            {
                                sqldayin = sqldayin + ",chuchangshijian=" + p(pizhongshijianl.Text) + ",ruchangshijian=" + p(maozhongshijianl.Text);
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                    sqldayin = sqldayin + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);


                    // Runs on main.strDSNbendi. A failure falls into the half's empty catch, so
                    // the list update and maopibangfei below are skipped.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sqldayin, canshu.ToArray());
                    // The plate is removed from main.pizhs before it is added, so a repeat save
                    // keeps one entry. maopibangfei becomes "pi".
                    Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                    Form1denglu.main.pizhs.Add(textBox3.Text.Trim());
                    Form1denglu.main.maopibangfei = "pi";
                    }
                    #endregion
                    }
                    catch (Exception)
                    {
                    }
                    #endregion 称重结果为零
                }
                #region 小磅预存功能
                // Small-scale prepaid: with bei6jin "11", depositProcessed still false and
                // textBox9 above zero, chuliweikoukuan() runs and the Koukuanweichenggong dialog
                // is shown. This happens whichever half ran above.
                if (Form1denglu.main.bei6jin == "11" && depositProcessed == false && double.Parse(textBox9.Text.Trim()) > 0)
                {
                    chuliweikoukuan();
                    Koukuanweichenggong dkdr = new Koukuanweichenggong();
                    dkdr.ShowDialog();
                }
                #endregion
                #region 外加车
                // Runs only when a save locked the form. If depositProcessed, the balance dialog
                // Tishi is shown when bei7namenei is "1", or when it is "11" and hetongyue is not
                // above zero.
                if (button5.Enabled == false)
                {
                    if (depositProcessed)
                    {
                        // The amount shown is textBox9, or textBox46 when erliannei is "11".
                        string tishijine = textBox9.Text;
                        if (Form1denglu.main.erliannei == "11")
                        {
                            tishijine = textBox46.Text;
                        }
                        if (Form1denglu.main.bei7namenei == "1")
                        {
                            // creditRemaining is formatted with two decimals and ".00" removed, so
                            // 12 shows as "12" and 12.5 as "12.50".
                            Tishi tishi = new Tishi(comboBox3.Text, depositAmount.ToString(), tishijine, depositRemaining.ToString(), yudundun.ToString(), label38.Text.Trim(), creditRemaining.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                            tishi.ShowDialog();
                        }
                        else if (Form1denglu.main.bei7namenei == "11" && hetongyue <= 0)
                        {
                            Tishi tishi = new Tishi(comboBox3.Text, depositAmount.ToString(), tishijine, depositRemaining.ToString(), yudundun.ToString(), label38.Text.Trim(), creditRemaining.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                            tishi.ShowDialog();
                        }
                    }
                    // checkBox2 saves a second row for the next weighing of this vehicle. The
                    // first branch covers mz not swapped and pz swapped, the else-if covers pz not
                    // swapped, and mz swapped writes nothing. Both need label23 above zero.
                    if (checkBox2.Checked)
                    {
                        string sqlwaijia = "";
                        if ((maopi == "mz" && !isSwapped) || (maopi == "pz" && isSwapped))
                        {
                            try
                            {
                                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                {
                                    // When label44 mentions "预存", the dialog is told the vehicle
                                    // has a stored pizhong, showing textBox1 and the unit.
                                    string yucunxinxi = "";
                                    if (label44.Text.Contains("预存"))
                                    {
                                        yucunxinxi = "该车已预存皮重: " + textBox1.Text + " " + Form1denglu.main.kgdun;
                                    }
                                    // fanhui starts as "8" and is passed by reference. Only "1"
                                    // writes the second row; anything else unticks and disables
                                    // checkBox2 and reports that only the net weight was saved.
                                    string fanhui = "8";
                                    Duocizhuangxie duoci = new Duocizhuangxie(chepaio, textBox8.Text, textBox1.Text, label23.Text, yucunxinxi, pizhongshijianl.Text);
                                    duoci.ShowDialog(this, ref fanhui);
                                    if (fanhui == "1")
                                    {
                                        chanshengliushuihao();
                                        if (textBox5.Text.Trim().Length == 0)
                                        {
                                            textBox5.Text = "0";
                                        }
                                        if (textBox6.Text.Trim().Length == 0)
                                        {
                                            textBox6.Text = "0";
                                        }
                                        if (textBox7.Text.Trim().Length == 0)
                                        {
                                            textBox7.Text = "0";
                                        }
                                        // jinxiaohao follows the jinxiaoneil format with dashes in
                                        // place of a count. Style "1" gives "yyyy-MM-dd ----",
                                        // style "3" gives the stripped serial plus " #---", and
                                        // any other style gives "----". When suodingmaopi is not
                                        // "1", it is the plain serial.
                                        string jinxiaohao = "";
                                        if (Form1denglu.main.suodingmaopi == "1")
                                        {
                                            if (Form1denglu.main.liushuiyangshi == "1")
                                            {
                                                jinxiaohao = DateTime.Now.ToString("yyyy-MM-dd ----");
                                            }
                                            else if (Form1denglu.main.liushuiyangshi == "3")
                                            {
                                                jinxiaohao = serialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                            }
                                            else
                                            {
                                                jinxiaohao = "----";
                                            }
                                        }
                                        else
                                        {
                                            jinxiaohao = serialNumberLabel.Text;
                                        }
                                        // pitime is "皮重" plus one minute before now and goes into
                                        // yunfeidaxie of the new row.
                                        string pitime = "皮重" + DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                        canshu.Clear();
                                        // The new row stores this weighing's textBox8 value as its
                                        // pizhong, multiplied by 1000 outside kg. maozhong,
                                        // jingzhong, feiyong and shizhong are '0' and wancheng is
                                        // '2', the state the pz chongfu paths look for on the next
                                        // weighing.
                                        sqlwaijia = "INSERT INTO chengzhong(shuifenkouzhong,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values("
                                            + p(hetongyue) + "," + p(a) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(CumulativeShipment) + "," + p(pitime) + ",'0'," + p(tebieshu1) + "," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd"))
                                            + "," + p(prepaidSerial) + "," + p(jinxiaohao) + "," + p(comboBox10.Text.Trim()) + ",'_'," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi)
                                            + "," + p(pzyichang) + "," + p(AbnormalInfo) + ",'0','0','0'," + p(serialNumberLabel.Text) + "," + p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0',";
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            sqlwaijia += p(double.Parse(textBox8.Text)) + ",";
                                        }
                                        else
                                        {
                                            sqlwaijia += p(double.Parse(textBox8.Text) * 1000) + ",";
                                        }
                                        // After the operator and both pizhong-time columns come
                                        // riqi, daxie '零' and fangliang. Then seven literals
                                        // follow for feiyong through wancheng, ending in '2'.
                                        sqlwaijia += "'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text) + "," + p(pizhongshijianl.Text) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                            + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0','0',' ','0','0','2'," + p(textBox4.Text) + "," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text)
                                            + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                                        // Runs on main.SQL. Any failure is swallowed by the empty
                                        // catch, so no success message appears.
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlwaijia, canshu.ToArray());
                                        MessageBox.Show("保存成功! 同时把本次" + Form1denglu.main.maozhongname + ":" + textBox8.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.pizhongname, "保存成功!同时保存两条数据!");
                                        // checkBox2 is unticked and disabled so the extra row
                                        // cannot be written twice from the same form.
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
                            try
                            {
                                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                {
                                    // The pz not-swapped branch mirrors the one above: this
                                    // pizhong from textBox1 becomes the maozhong of a new row with
                                    // wancheng '0', the state the mz chongfu paths look for.
                                    chanshengliushuihao();
                                    if (textBox5.Text.Trim().Length == 0)
                                    {
                                        textBox5.Text = "0";
                                    }
                                    string jinxiaohao = "";
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            jinxiaohao = DateTime.Now.ToString("yyyy-MM-dd ----");
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            jinxiaohao = serialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                        }
                                        else
                                        {
                                            jinxiaohao = "----";
                                        }
                                    }
                                    else
                                    {
                                        jinxiaohao = serialNumberLabel.Text;
                                    }
                                    // maotime is "毛重" plus one minute before now and goes into
                                    // yunfeidaxie.
                                    string maotime = "毛重" + DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                    canshu.Clear();
                                    sqlwaijia = "INSERT INTO chengzhong(shuifenkouzhong,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values("
                                        + p(hetongyue) + "," + p(a) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(CumulativeShipment) + "," + p(maotime) + "," + p(tebieshu2) + ",'0'," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd"))
                                        + "," + p(prepaidSerial) + "," + p(jinxiaohao) + "," + p(comboBox10.Text.Trim()) + ",'_'," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi)
                                        + "," + p(pzyichang) + "," + p(AbnormalInfo) + ",'0','0','0'," + p(serialNumberLabel.Text) + "," + p(chepaio.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",";
                                    // Outside kg, textBox1 "1.8" is stored as maozhong 1800.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        sqlwaijia += p(double.Parse(textBox1.Text)) + ",";
                                    }
                                    else
                                    {
                                        sqlwaijia += p(double.Parse(textBox1.Text) * 1000) + ",";
                                    }
                                    // maozhongsibang and both time columns come from the maozhong
                                    // labels. The seven literals end with wancheng '0'.
                                    sqlwaijia += "'0','0'," + p(maozhongsibangl.Text) + ",''," + p(maozhongshijianl.Text) + "," + p(maozhongshijianl.Text) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                        + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0','0',' ','0','0','0'," + p(textBox4.Text) + "," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text)
                                        + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlwaijia, canshu.ToArray());
                                    // Unlike the mz branch, checkBox2 is left as it is after this
                                    // insert.
                                    MessageBox.Show("保存成功!  同时把本次" + Form1denglu.main.pizhongname + ":" + textBox1.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.maozhongname, "保存成功!  同时保存两条数据!");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // checkBox1 is cleared and disabled whenever the try reaches this point, whether
                // or not a save happened.
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
                #endregion
            }
            catch (Exception ee)
            {
                // Shows the message of any exception that escaped the branches above, including
                // the rethrown insert error; execution then continues below.
                MessageBox.Show(ee.Message);
            }
            // Reached after normal completion or after the catch, but not after an early return.
            // Clearing main.shijianqidian means the next save builds its start time from one
            // minute before that save.
            CardNumberLabel.Text = string.Empty;
            Form1denglu.main.shijianqidian = "";
            // With jiluB "1", the saved flag for the scale named in textBox10 is reset: baocunblg2
            // for "2号秤", baocunblg for anything else.
            if (Form1denglu.main.jiluB == "1")
            {
                if (textBox10.Text == "2号秤")
                {
                    Form1denglu.main.baocunblg2 = false;
                }
                else
                {
                    Form1denglu.main.baocunblg = false;
                }
            }
            #region 后台操作
            // Background work runs only when button5 is disabled, which every locking path sets.
            // Paths that stop before the lock leave button5 as it was.
            if (button5.Enabled == false)
            {
                try
                {
                    // LED failures are ignored so they cannot stop the remaining steps.
                    zhixingLED();
                }
                catch
                {

                }
                // gengxinbaocunshijian() runs outside any try, so an exception there would leave
                // this method.
                gengxinbaocunshijian();
                #region 撤销主动推送数据
                try
                {
                    // With qiyongxp "2", yuzhuang rows for this plate with beiyong3 '0' are
                    // switched to '1' and the plate is dropped from main.pizhs. Errors are
                    // ignored.
                    if (Form1denglu.main.qiyongxp == "2")
                    {
                        string sql3 = "UPDATE yuzhuang set beiyong3='1' where chehao=@p0 and beiyong3 = '0'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3, chehaoBox.Text.Trim() + textBox3.Text.Trim());
                        Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                    }
                }
                catch
                {
                }
                #endregion
                // gengxinhetong() runs only when qiyonghetong is "1".
                if (Form1denglu.main.qiyonghetong == "1")
                    gengxinhetong();
                // Every selector and the extra buttons are disabled so the saved values stay as
                // they are until the next weighing resets the form.
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;
                comboBox4.Enabled = false;
                comboBox5.Enabled = false;
                comboBox6.Enabled = false;
                comboBox7.Enabled = false;
                comboBox8.Enabled = false;
                comboBox9.Enabled = false;
                comboBox11.Enabled = false;
                comboBox12.Enabled = false;

                textBox53.Enabled = false;
                textBox55.Enabled = false;
                textBox59.Enabled = false;
                textBox63.Enabled = false;
                textBox58.Enabled = false;
                textBox62.Enabled = false;

                button10.Enabled = false;
                button11.Enabled = false;
                button12.Enabled = false;
                button13.Enabled = false;
                button14.Enabled = false;
                button16.Enabled = false;
                button17.Enabled = false;
                button18.Enabled = false;
                // Focus goes to button6 after everything else is disabled.
                button6.Focus();
                if (Form1denglu.main.qiyongyuancheng == "1")
                {
                    // With remote upload on and shangchuanmoshi "0", any non-empty label23 raises
                    // both upload flags on main, including a label23 of "0".
                    if (Form1denglu.main.shangchuanmoshi == "0" && label23.Text.Trim().Length > 0)
                    {
                        Form1denglu.main.Runningshangchuan = true;
                        Form1denglu.main.shangchuan = true;
                    }
                }
                #region 打印第3张
                if (Form1denglu.main.bei3nei == "1")
                {

                    // bobaohanshu() runs when bei3nei is "1".
                    bobaohanshu();
                }
                #endregion
                if (Form1denglu.main.baocunguanbi == "1")
                {
                    // With baocunguanbi "1", the form closes after a message when label23 is still
                    // empty and a serial exists. Close() does not leave this method, so
                    // main.data() and the later steps still run.
                    if (label23.Text.Trim().Length == 0 && serialNumberLabel.Text.Length > 0)
                    {
                        if (button5.Enabled == false)
                        {
                            MessageBox.Show("保存成功!");
                            this.Close();
                        }
                    }
                }
                // main.data() is called at the end of the background block.
                Form1denglu.main.data();
            }
            #endregion
            #region 销售理顺
            if (Form1denglu.main.qiyongxiaoshou != "0")
            {
                // With qiyongxiaoshou not "0" and a non-blank huayanlishui, ChangeZhuangTai
                // receives that value.
                if (huayanlishui.Trim().Length > 0)
                {
                    ChangeZhuangTai(huayanlishui);
                }
            }
            #endregion
            #region 下道操作
            try
            {
                // The card label is cleared again before the PLC step.
                CardNumberLabel.Text = "";
                // With moshi "2" and morenfangxiang not "1", duankaiflg00 is cleared and two fixed
                // command strings go to the PLC 1200 ms apart. The Sleep holds the calling thread,
                // which also runs this form, for that time. Failures are ignored.
                if (Form1denglu.main.moshi == "2" && Form1denglu.main.morenfangxiang != "1")
                {
                    Form1denglu.main.duankaiflg00 = false;
                    Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                    System.Threading.Thread.Sleep(1200);
                    Form1denglu.main.zhixingPLCzhiling("@00KRCIO 010000");
                }
            }
            catch
            {
            }
            // kongxianflg is raised when the first entry of main.Ledneirong1 is "11" or the third
            // is "1". This sits outside any try, so the array needs at least three entries unless
            // the first already matches.
            if (Form1denglu.main.Ledneirong1[0] == "11" || Form1denglu.main.Ledneirong1[2] == "1")
            {
                Form1denglu.main.kongxianflg = true;
            }
            #endregion
            // textBox46 is disabled on every path that reaches the end of the method, including a
            // failed save.
            textBox46.Enabled = false;
        }

    }
}
