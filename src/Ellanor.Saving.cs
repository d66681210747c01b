/*
 * Saves the weighing shown on the form into chengzhong and emp. A non-empty label23 means the
 * weighing completes a record: it checks balance and fee cap, adds running totals, then inserts or
 * updates the chengzhong row. An empty label23 means a first weighing, stored as an open row by
 * the mz or pz path, with chongfu deciding what happens to an open row already stored for the same
 * chehao. Every statement gets its values through the local p helper, so canshu is cleared before
 * each one. After the database work the code copies capture photos and may store a second open
 * row. When button5 has been disabled, it locks the form and runs the LED, upload, broadcast and
 * contract steps; shared state on Form1denglu.main, such as shijianqidian, is set during the save
 * and cleared at the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// 保存称重: 毛重、皮重或一次过磅写入 chengzhong 与 emp, 处理预存款、合同、卡与照片, 然后打印、播报
        /// </summary>
        private void baocunhanshu()
        {
            // sqlStr and print are reused by every statement below. sqlStr usually holds the first
            // half of a statement and print the finished text handed to AccessHelper. str later
            // holds the linshi photo folder during the photo copies.
            string sqlStr;
            string print;
            string str;
            // 语句里的值作参数 (@p0, @p1 …): p 记下一个值, 返回它的参数名; 每条语句开头清空 canshu
            var canshu = new System.Collections.Generic.List<object>();
            // Convert.ToString turns every value, doubles included, into text before it is stored,
            // so numbers reach the database as strings in the current culture's format. C#
            // evaluates the operands of a + chain, and the items of an object array initializer,
            // from left to right, so the index each p call returns matches its place in the SQL
            // text. For example, after a Clear, p("A") gives @p0 and the next p call gives @p1.
            Func<object, string> p = zhi => { canshu.Add(Convert.ToString(zhi)); return "@p" + (canshu.Count - 1); };
            // Almost the whole save runs inside this try. An exception that is not caught closer
            // in shows its message at the closing catch and skips the rest of the try, but the
            // steps after that catch still run. The early returns inside the try skip those
            // trailing steps as well.
            try
            {
                // This flag is raised before any check, so it is already true on every early
                // return below.
                Form1denglu.main.youcaozuo = true;
                // text joins chehaoBox and textBox3 into the full chehao value. It is the chehao
                // written to both tables, and it is also the filter when the running totals are
                // grouped by chehao.
                string text = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                // An empty textBox2 becomes "0" so the double.Parse that computes num cannot throw
                // a FormatException on an empty string.
                if (textBox2.Text.Trim().Length == 0)
                {
                    textBox2.Text = "0";
                }
                // An ycxinxi longer than 238 characters (0xee) is cut to its first 230 characters
                // before it is written to the yichangxinxi columns of both tables.
                if (ycxinxi.Length > 0xee)
                {
                    ycxinxi = ycxinxi.Substring(0, 230);
                }
                double num = 0.0;
                // num is the value stored as lingkou2. It is scaled by 1000 only when wulianxiao
                // is "重量" and kgdun is "吨". For example, 1.5 typed under those settings is stored
                // as 1500, while in kg mode 1.5 stays 1.5.
                if ((Form1denglu.main.wulianxiao == "重量") && (Form1denglu.main.kgdun == "吨"))
                {
                    num = (double.Parse(textBox2.Text.Trim()) * 1000.0);
                }
                else
                {
                    num = double.Parse(textBox2.Text.Trim());
                }
                string str2 = "";
                // str2 fills the kahao column of every insert below. With no card number shown it
                // is the placeholder "_" rather than an empty string.
                if (lab_kahao.Text.Trim().Length == 0)
                {
                    str2 = "_";
                }
                else
                {
                    str2 = lab_kahao.Text;
                }
                // Any text in label23, the value written as jingzhong, sends the save down the
                // completing path. This covers a second weighing, a one-shot weighing or a 预存
                // record. The else branch far below handles an empty label23 as a first weighing
                // and runs the mz or pz path.
                if (label23.Text.Length > 0)
                {
                    // With bei6jin "11" the card type and the hetongyue balance are checked before
                    // anything is written. Returning from this block leaves both tables untouched
                    // and button5 unchanged.
                    if (Form1denglu.main.bei6jin == "11")
                    {
                        string str3;
                        // When comboBox3 names a 磅房用卡 card, Linshikatishi asks for confirmation
                        // and replies through its ref string. A reply of "0" abandons the save;
                        // any other reply continues to the balance check.
                        if (comboBox3.Text.Contains("磅房用卡"))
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
                            // The save stops when the balance is zero or below, or when it does
                            // not exceed this fee. For example, hetongyue 80 with a fee of 100
                            // gives 80 - 100 = -20, which is not above 0, so the second dialog
                            // shows "本次100元" and "欠:-20.00". hetongyue 120 passes, because 120 -
                            // 100 = 20 is above 0.
                            if ((hetongyue <= 0.0) || ((hetongyue - Convert.ToDouble(textBox9.Text.Trim())) <= 0.0))
                            {
                                if (hetongyue <= 0.0)
                                {
                                    // This message is used when there is no balance left at all.
                                    // It shows only the balance, and the third argument is empty.
                                    Tishijinggaochuang creation = new Tishijinggaochuang("余额:" + hetongyue.ToString().Replace(".00", "") + "元 请及时充值!", hetongyue, "");
                                    creation.ShowDialog();
                                }
                                else
                                {
                                    string str4 = "本次" + textBox9.Text.Trim().Replace(".00", "") + "元";
                                    double d = hetongyue;
                                    string str5 = "欠:";
                                    double num2 = hetongyue - Convert.ToDouble(textBox9.Text.Trim());
                                    // The shortfall is formatted with two decimals ("f2"), so 80 -
                                    // 100 prints as -20.00 after the "欠:" prefix.
                                    Tishijinggaochuang creation2 = new Tishijinggaochuang(str4, d, str5 + num2.ToString("f2"));
                                    creation2.ShowDialog();
                                }
                                // Both warnings end the save here. No row is written and the steps
                                // after the outer try are skipped.
                                return;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Empty numeric fields become "0" because later steps pass them through
                    // double.Parse, or compare them with "0" to decide whether an emp column is
                    // blanked.
                    if (textBox4.Text.Trim().Length == 0)
                    {
                        textBox4.Text = "0";
                    }
                    label2.Text = "过磅单";
                    if (textBox5.Text.Trim().Length == 0)
                    {
                        textBox5.Text = "0";
                    }
                    if (textBox4.Text.Trim().Length == 0)
                    {
                        textBox4.Text = "0";
                    }
                    if (textBox11.Text.Trim().Length == 0)
                    {
                        textBox11.Text = "0";
                    }
                    if (textBox9.Text.Trim().Length == 0)
                    {
                        textBox9.Text = "0";
                    }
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
                    if (textBox37.Text.Trim().Length == 0)
                    {
                        textBox37.Text = "0";
                    }
                    if (textBox39.Text.Trim().Length == 0)
                    {
                        textBox39.Text = "0";
                    }
                    if (textBox41.Text.Trim().Length == 0)
                    {
                        textBox41.Text = "0";
                    }
                    // flag marks a one-shot weighing found by the check below. Later it forces the
                    // INSERT path and the "insert" mode of imgToDB.
                    bool flag = false;
                    try
                    {
                        // With fajianbaocun "11" and a guige chosen, the fee in textBox9 is capped
                        // by that guige's jinchuleibie value. The loop leaves fengding at the last
                        // row's value; when no row matches, fengding keeps whatever the field held
                        // before. A query or parse failure is swallowed and the fee is left as
                        // typed.
                        if ((Form1denglu.main.fajianbaocun == "11") && (comboBox4.Text.Trim().Length > 0))
                        {
                            string strSel = "select jinchuleibie from guige where name=@p0 ";
                            DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strSel, comboBox4.Text.Trim());
                            foreach (DataRow row in table.Rows)
                            {
                                fengding = Convert.ToDouble(row["jinchuleibie"].ToString());
                            }
                            double num3 = Convert.ToDouble(textBox9.Text);
                            // The cap applies only when both the cap and the fee are positive and
                            // the fee is higher. For example, fee 150 with cap 100 shows
                            // Fengdingtishi and then sets the fee to "100"; a cap of 0 disables
                            // the check.
                            if (((fengding > 0.0) && (num3 > 0.0)) && (num3 > fengding))
                            {
                                string textboxTxt = "";
                                Fengdingtishi fengdingtishi1 = new Fengdingtishi(textBox9.Text, fengding.ToString(), comboBox4.Text);
                                fengdingtishi1.ShowDialog(this, ref textboxTxt);
                                // The dialog's reply in textboxTxt is never read, so the fee
                                // becomes the cap whatever the user chose.
                                textBox9.Text = fengding.ToString();
                            }
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // A one-shot weighing is recognised when qiyongshurupizhong is "1",
                        // label23 parses to a non-zero value, and liushuihaol is still empty. In
                        // that case the current operator name and the current time are filled in
                        // as both the maozhong and the pizhong operator and time. A parse failure
                        // in label23 leaves flag false.
                        if (((((Form1denglu.main.qiyongshurupizhong == "1") && (label23.Text.Trim().Length > 0)) && (double.Parse(label23.Text.Trim()) != 0.0)) && (liushuihaol.Text.Trim().Length == 0)))
                        {
                            flag = true;
                            pizhongsibangl.Text = Form1denglu.main.name;
                            maozhongsibangl.Text = Form1denglu.main.name;
                            pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    catch
                    {
                    }
                    // shijianqidian becomes the text written to yunfeidaxie: a 毛重 or 皮重 label, a
                    // time, then yuanlaiyunfeidaxie. If yuanlaiyunfeidaxie already contains one of
                    // the labels, the other label is put in front. Otherwise maopi decides: "mz"
                    // gives 毛重 and any other value gives 皮重. A non-empty shijianqidian is kept as
                    // the time part.
                    if (Form1denglu.main.shijianqidian.Length > 0)
                    {
                        if (yuanlaiyunfeidaxie.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                        }
                        else if (yuanlaiyunfeidaxie.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                        }
                        else if (maopi == "mz")
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                        }
                        else
                        {
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                        }
                    }
                    else
                    {
                        // With no stored time, one minute before now is used in yyyy-MM-dd
                        // HH:mm:ss form. That is 19 characters, so the text becomes the
                        // 2-character label, those 19 characters and yuanlaiyunfeidaxie.
                        DateTime time = DateTime.Now.AddMinutes(-1.0);
                        if (yuanlaiyunfeidaxie.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + time.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                        else if (yuanlaiyunfeidaxie.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + time.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                        else if (maopi == "mz")
                        {
                            Form1denglu.main.shijianqidian = "毛重" + time.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                        else
                        {
                            Form1denglu.main.shijianqidian = "皮重" + time.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                    }
                    // Text longer than 46 characters (0x2e) is replaced by "零". With the default
                    // time the label and the time take 21 characters, so any yuanlaiyunfeidaxie of
                    // more than 25 characters triggers the replacement.
                    if (Form1denglu.main.shijianqidian.Length > 0x2e)
                    {
                        Form1denglu.main.shijianqidian = "零";
                    }
                    // These are the running totals written to leijicheci (num4), leijifang (num5),
                    // leijizhong (num6) and leijijine (num7). They stay 0 unless qiyongtongji is
                    // "1", the grouping field is filled and the query succeeds.
                    double num4 = 0.0;
                    double num5 = 0.0;
                    double num6 = 0.0;
                    double num7 = 0.0;
                    if (Form1denglu.main.qiyongtongji == "1")
                    {
                        // tongjifangshi names the grouping column. If the matching combo box is
                        // empty, the user is told that this weighing is left out of the totals,
                        // and all four totals stay 0. The chehao grouping has no emptiness check
                        // and filters on text as it stands.
                        if ((Form1denglu.main.tongjifangshi == "pinming") && (comboBox2.Text.Trim().Length == 0))
                        {
                            string[] textArray3 = new string[] { "您启用了按", Form1denglu.main.pinmingname, "累计，但没选择", Form1denglu.main.pinmingname, "本次过磅不纳入累计！" };
                            MessageBox.Show(string.Concat(textArray3), "按确定继续");
                        }
                        else if ((Form1denglu.main.tongjifangshi == "danwei") && (comboBox3.Text.Trim().Length == 0))
                        {
                            string[] textArray1 = new string[] { "您启用了按", Form1denglu.main.danweiname, "累计，但没选择", Form1denglu.main.danweiname, "本次过磅不纳入累计！" };
                            MessageBox.Show(string.Concat(textArray1), "按确定继续");
                        }
                        else if ((Form1denglu.main.tongjifangshi == "guige") && (comboBox4.Text.Trim().Length == 0))
                        {
                            string[] textArray2 = new string[] { "您启用了按", Form1denglu.main.guigename, "累计，但没选择", Form1denglu.main.guigename, "本次过磅不纳入累计！" };
                            MessageBox.Show(string.Concat(textArray2), "按确定继续");
                        }
                        else if ((Form1denglu.main.tongjifangshi == "bei1") && (comboBox5.Text.Trim().Length == 0))
                        {
                            string[] textArray4 = new string[] { "您启用了按", Form1denglu.main.bei1name, "累计，但没选择", Form1denglu.main.bei1name, "本次过磅不纳入累计！" };
                            MessageBox.Show(string.Concat(textArray4), "按确定继续");
                        }
                        else if ((Form1denglu.main.tongjifangshi == "bei2") && (comboBox6.Text.Trim().Length == 0))
                        {
                            string[] textArray5 = new string[] { "您启用了按", Form1denglu.main.bei2name, "累计，但没选择", Form1denglu.main.bei2name, "本次过磅不纳入累计！" };
                            MessageBox.Show(string.Concat(textArray5), "按确定继续");
                        }
                        else
                        {
                            try
                            {
                                // canshu is cleared so this query's parameters start at @p0.
                                canshu.Clear();
                                string strSel = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                                try
                                {
                                    // This chooses which earlier rows count. With suodingmaopi "1"
                                    // the rows with jingzhong above 0 count; otherwise the rows
                                    // with wancheng '1' count.
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        strSel += " jingzhong > 0 ";
                                    }
                                    else
                                    {
                                        strSel += " wancheng='1' ";
                                    }
                                    // Only the chosen grouping adds a parameterised filter. A
                                    // tongjifangshi value outside these six adds no filter, so the
                                    // query keeps just the base condition and the dangriziduan
                                    // condition.
                                    if (Form1denglu.main.tongjifangshi == "pinming")
                                    {
                                        strSel = strSel + "and pinming = " + p(comboBox2.Text.Trim()) + " ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "danwei")
                                    {
                                        strSel = strSel + "and danwei = " + p(comboBox3.Text.Trim()) + " ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "guige")
                                    {
                                        strSel = strSel + "and guige = " + p(comboBox4.Text.Trim()) + " ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "bei1")
                                    {
                                        strSel = strSel + "and bei1 = " + p(comboBox5.Text.Trim()) + " ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "bei2")
                                    {
                                        strSel = strSel + "and bei2 = " + p(comboBox6.Text.Trim()) + " ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "chehao")
                                    {
                                        strSel = strSel + "and chehao = " + p(text) + " ";
                                    }
                                    // dangriziduan is appended as raw SQL text, not as a
                                    // parameter. It must therefore be a complete condition that
                                    // can follow " and ".
                                    strSel = strSel + " and " + Form1denglu.main.dangriziduan;
                                    // An aggregate query with no GROUP BY returns exactly one row,
                                    // so the loop body runs once.
                                    DataTable table2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strSel, canshu.ToArray());
                                    foreach (DataRow row2 in table2.Rows)
                                    {
                                        // The totals include the current weighing: num4 is the
                                        // matching count plus one, and each sum has this
                                        // weighing's value added. For example, in kg mode, 3
                                        // earlier rows whose shizhong sums to 60000 plus a label23
                                        // of 20000 give num4 = 4 and num6 = 80000.
                                        num4 = double.Parse(row2[0].ToString()) + 1.0;
                                        // leijizhong is kept in the stored unit. In kg mode the
                                        // shown weight is added as it is; in any other kgdun it is
                                        // multiplied by 1000. qiyonglingkou "0" adds label23, and
                                        // any other value adds label38.
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                num6 = double.Parse(row2[1].ToString()) + double.Parse(label23.Text.ToString());
                                            }
                                            else
                                            {
                                                num6 = double.Parse(row2[1].ToString()) + double.Parse(label38.Text.ToString());
                                            }
                                        }
                                        else if (Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            num6 = double.Parse(row2[1].ToString()) + (double.Parse(label23.Text.ToString()) * 1000.0);
                                        }
                                        else
                                        {
                                            num6 = double.Parse(row2[1].ToString()) + (double.Parse(label38.Text.ToString()) * 1000.0);
                                        }
                                        // num5 adds textBox12 to sum(fangliang), and num7 adds the
                                        // fee in textBox9 to sum(feiyong). Neither value is scaled
                                        // by unit.
                                        num5 = double.Parse(row2[2].ToString()) + double.Parse(textBox12.Text.ToString());
                                        num7 = double.Parse(row2[3].ToString()) + double.Parse(textBox9.Text.ToString());
                                    }
                                }
                                catch
                                {
                                    // When no earlier row matches, count(*) is 0 and each SUM is
                                    // NULL. A DBNull's ToString is empty, so double.Parse throws
                                    // after num4 has already become 0 + 1. The test num4 == 1
                                    // picks out that case and sets the totals to this weighing's
                                    // values alone. Any other failure keeps whatever was assigned
                                    // before the exception.
                                    try
                                    {
                                        if (num4 == 1.0)
                                        {
                                            num4 = 1.0;
                                            // The weight has its own try, so num5 and num7 are
                                            // still set even when label23 or label38 does not
                                            // parse.
                                            try
                                            {
                                                if (Form1denglu.main.qiyonglingkou == "0")
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        num6 = double.Parse(label23.Text.ToString());
                                                    }
                                                    else
                                                    {
                                                        num6 = double.Parse(label23.Text.ToString()) * 1000.0;
                                                    }
                                                }
                                                else if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    num6 = double.Parse(label38.Text.ToString());
                                                }
                                                else
                                                {
                                                    num6 = double.Parse(label38.Text.ToString()) * 1000.0;
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            // These two parses sit outside the inner try. If
                                            // textBox12 or textBox9 fails here, the outer empty
                                            // catch leaves num5 and num7 unchanged.
                                            num5 = double.Parse(textBox12.Text.ToString());
                                            num7 = double.Parse(textBox9.Text.ToString());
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
                            // With suodingmaopi "1" the jinxiaoneil serial comes from num4. This
                            // happens only inside the totals block, so with qiyongtongji off
                            // jinxiaoneil keeps its current text.
                            if (Form1denglu.main.suodingmaopi == "1")
                            {
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    // Style "1" gives today's date, a space and the count padded
                                    // to 4 digits. For example, num4 = 7 prints as "7" and pads to
                                    // "0007".
                                    jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ") + num4.ToString().PadLeft(4, '0');
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    // Style "3" takes liushuihaol with every "-" and " 00"
                                    // removed, then adds " #" and the count padded to 3 digits.
                                    // For example, num4 = 7 ends the text with " #007".
                                    jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + num4.ToString().PadLeft(3, '0');
                                }
                                else
                                {
                                    // Any other style stores only the 4-digit count, for example
                                    // "0012" for num4 = 12.
                                    jinxiaoneil.Text = num4.ToString().PadLeft(4, '0');
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    try
                    {
                        // The money pre-deposit (qiyongyucunkuan "1") needs a unit in comboBox3,
                        // charging or pricing switched on, and both the fee and label23 above 0
                        // before chuliyucun runs.
                        if ((Form1denglu.main.qiyongyucunkuan == "1") && (comboBox3.Text.Trim().Length > 0))
                        {
                            if (((Form1denglu.main.kaiqishoufei != "0") || (Form1denglu.main.qiyongdanjia == "1")) && (((textBox9.Text.Trim().Length > 0) && (double.Parse(textBox9.Text) > 0.0)) && ((label23.Text.Trim().Length > 0) && (double.Parse(label23.Text) > 0.0))))
                            {
                                chuliyucun();
                            }
                        }
                        else if ((((Form1denglu.main.qiyongyucundun == "1") && (comboBox3.Text.Trim().Length > 0)) && (label38.Text.Trim().Length > 0)) && (double.Parse(label38.Text.Trim()) > 0.0))
                        {
                            // The tonnage pre-deposit (qiyongyucundun "1") is tried only when the
                            // money condition on the outer if is false, and it needs label38 above
                            // 0. Any parse failure in either test is swallowed, and chuliyucun is
                            // skipped.
                            chuliyucun();
                        }
                    }
                    catch
                    {
                    }
                    // A new row is inserted when liushuihaol holds a 预存 serial, when flag marked a
                    // one-shot weighing, or when lishipi is set. Otherwise the chengzhong row that
                    // already holds this liushuihao is updated.
                    if (liushuihaol.Text.Trim().Contains("预存") || flag || lishipi)
                    {
                        // chanshengliushuihao runs before liushuihaol, zidingliushui and
                        // jinxiaoneil are read into the insert, so the statement uses whatever
                        // text it leaves in those controls.
                        chanshengliushuihao();
                        try
                        {
                            // canshu is reset so the insert's placeholders begin at @p0.
                            canshu.Clear();
                            // The column list and the values must stay in the same order and the
                            // same count. The values are appended in three parts; this first part
                            // covers kahao through shuifenkouzhong. jiesuan gets the literal '_',
                            // hetongyue is written to shuifenkouzhong, and shijianqidian is
                            // written to yunfeidaxie.
                            print = "INSERT INTO chengzhong(kahao,zhenghao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,shuifenkouzhong,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shijikouliang,shizhong,lingkou,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,maozhongsibang,lingkoupinming,maozhongshijian,pizhongsibang,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)values(" + p(str2) + "," + p(textBox3.Text.Trim()) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(leijifahuo) + "," + p(chalv.ToString("f2")) + "," + p(tebieshu1) + "," + p(tebieshu2) + "," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + string.Concat(new object[] { p(jinxiaoneil.Text.Trim()), ",", p(xianjinleixing.Trim()), ",", p(comboBox11.Text.Trim()), ",", p(comboBox12.Text.Trim()), ",", p(double.Parse(textBox37.Text.Trim())), ",", p(double.Parse(textBox48.Text.Trim())), ",", p(double.Parse(textBox39.Text.Trim())), ",", p(Form1denglu.main.shijianqidian), ",", p(double.Parse(textBox41.Text.Trim())), ",", p(double.Parse(textBox43.Text.Trim())), ",'_',", p(comboBox7.Text.Trim()), ",", p(comboBox8.Text.Trim()), ",", p(comboBox9.Text.Trim()), ",", p(zidingliushui.Text), ",", p(Form1denglu.main.diqu), ",", p(Form1denglu.main.quhao), ",", p(Form1denglu.main.gongsi), ",", p(pzyichang), ",", p(ycxinxi), ",", p(yucunliushui), ",", p(hetongyue), "," });
                            // The middle part, yuanfa through lingkou, depends on the unit. In kg
                            // mode the weights are written as shown, and lingkou2 takes num, which
                            // was already scaled above. The running totals num4 to num7 go to
                            // leijicheci, leijifang, leijizhong and leijijine.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                print = print + p(double.Parse(textBox6.Text.Trim())) + "," + p(double.Parse(textBox7.Text.Trim())) + "," + p(num4) + "," + p(num5) + "," + p(num6) + "," + p(num7) + "," + p(num) + "," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text)) + "," + p(double.Parse(textBox1.Text)) + "," + p(double.Parse(label23.Text)) + "," + p(shijikouliang) + "," + p(double.Parse(label38.Text)) + "," + p(textBox5.Text.Trim());
                            }
                            else if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                // In 吨 mode with gongshikouzhong "相加", yuanfa, sunhao, maozhong,
                                // pizhong, jingzhong, shijikouliang, shizhong and lingkou are all
                                // multiplied by 1000. For example, a maozhong of 35.5 is stored as
                                // 35500.
                                print = print + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + "," + p(num4) + "," + p(num5) + "," + p(num6) + "," + p(num7) + "," + p(num) + "," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text) * 1000.0) + "," + p(double.Parse(textBox1.Text) * 1000.0) + "," + p(double.Parse(label23.Text) * 1000.0) + "," + p(double.Parse(shijikouliang.Trim()) * 1000.0) + "," + p(double.Parse(label38.Text) * 1000.0) + "," + p(double.Parse(textBox5.Text.Trim()) * 1000.0);
                            }
                            else
                            {
                                // In 吨 mode without "相加", the same columns are scaled except
                                // lingkou, which is stored exactly as typed in textBox5.
                                print = print + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + "," + p(num4) + "," + p(num5) + "," + p(num6) + "," + p(num7) + "," + p(num) + "," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text) * 1000.0) + "," + p(double.Parse(textBox1.Text) * 1000.0) + "," + p(double.Parse(label23.Text) * 1000.0) + "," + p(double.Parse(shijikouliang.Trim()) * 1000.0) + "," + p(double.Parse(label38.Text) * 1000.0) + "," + p(textBox5.Text.Trim());
                            }
                            // The last part closes the statement. wancheng is the literal '1', the
                            // fee goes to feiyong as a parsed number, jinedaxie is
                            // JinDaxie.ConvertSum of the fee text, and fahuoyuan comes from
                            // getzhibanliushui.
                            print = print + "," + p(pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "," + p(label25.Text.Trim()) + "," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(textBox9.Text)) + ",'1'," + p(zhongliang) + "," + p(maozhongsibangl.Text) + "," + p(comboBox1.Text.Trim()) + "," + p(maozhongshijianl.Text.Trim()) + "," + p(pizhongsibangl.Text) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text)) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                            // The chengzhong statements run against Form1denglu.main.SQL; the emp
                            // update further down uses strDSNbendi instead.
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, print, canshu.ToArray());
                        }
                        catch (Exception ex)
                        {
                            // A failed insert is shown here and rethrown. The outer catch then
                            // shows the message a second time, and nothing after this point inside
                            // the try runs.
                            MessageBox.Show(ex.Message);
                            throw;
                        }
                        // zidongzhuangtai runs only after the insert has succeeded.
                        zidongzhuangtai();
                    }
                    else
                    {
                        canshu.Clear();
                        // The update rewrites the row whose liushuihao matches. Unlike the insert,
                        // it leaves kahao, zhenghao and chehao as they are stored.
                        sqlStr = "UPDATE chengzhong set beiyongjine =" + p(chalv.ToString("f2")) + ",tiaoma=" + p(tiaomacode) + ",fajian1 = " + p(bencicunshu) + ",fajian2 = " + p(leijifahuo) + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2) + ",tebiewenzi=" + p(chazhangliushui.Text.Trim()) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(jinxiaoneil.Text.Trim()) + ",leixing=" + p(xianjinleixing.Trim()) + ",jiesuan='_',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim()) + ",zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",pizhongyichang = " + p(pzyichang) + ",yichangxinxi = " + p(ycxinxi) + ",yucunliushui = " + p(yucunliushui) + ",";
                        // fahuoyuan is written only when yuanlaiyunfei is "0". For any other
                        // yuanlaiyunfei the stored value is kept.
                        if (yuanlaiyunfei == "0")
                        {
                            sqlStr = sqlStr + "fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",";
                        }
                        // As in the insert, hetongyue goes to shuifenkouzhong and the composed
                        // shijianqidian goes to yunfeidaxie.
                        print = sqlStr + "shuifenkouzhong=" + p(hetongyue) + ",bei6=" + p(comboBox11.Text.Trim()) + ",bei7=" + p(comboBox12.Text.Trim()) + ",yunfeidanjia=" + p(double.Parse(textBox37.Text.Trim())) + ",yingjieyunfei=" + p(double.Parse(textBox48.Text.Trim())) + ",yunfeijine=" + p(double.Parse(textBox39.Text.Trim())) + ",yunfeidaxie=" + p(Form1denglu.main.shijianqidian) + ",kouyunfei=" + p(double.Parse(textBox41.Text.Trim())) + ",kouhuokuan=" + p(double.Parse(textBox43.Text.Trim())) + ",";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // In kg mode the weights are written as shown. zhefangxishu,
                            // fangliang, danjia and lingkou stay as the typed text in every unit
                            // branch except the scaled lingkou under "相加".
                            print = print + "yuanfa = " + p(double.Parse(textBox6.Text.Trim())) + ",sunhao=" + p(double.Parse(textBox7.Text.Trim())) + ",leijicheci=" + p(num4) + ",leijifang=" + p(num5) + ",leijizhong=" + p(num6) + ",leijijine=" + p(num7) + ",lingkou2=" + p(num) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(textBox8.Text)) + ",pizhong=" + p(double.Parse(textBox1.Text)) + ",jingzhong=" + p(double.Parse(label23.Text)) + ",maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(shijikouliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim()) + ",shizhong=" + p(double.Parse(label38.Text)) + " ,wancheng='1',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                        }
                        else if (Form1denglu.main.gongshikouzhong == "相加")
                        {
                            // In 吨 mode with "相加", the weight columns and lingkou are multiplied
                            // by 1000. For example, a pizhong of 12.5 becomes 12500.
                            print = print + "yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + ",leijicheci=" + p(num4) + ",leijifang=" + p(num5) + ",leijizhong=" + p(num6) + ",leijijine=" + p(num7) + ",lingkou2=" + p(num) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(textBox8.Text) * 1000.0) + ",pizhong=" + p(double.Parse(textBox1.Text) * 1000.0) + ",jingzhong=" + p(double.Parse(label23.Text) * 1000.0) + ",maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(double.Parse(shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(double.Parse(textBox5.Text.Trim()) * 1000.0) + ",shizhong=" + p(double.Parse(label38.Text) * 1000.0) + " ,wancheng='1',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                        }
                        else
                        {
                            // In 吨 mode without "相加", every weight column is scaled but lingkou
                            // keeps the typed value.
                            print = print + "yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + ",leijicheci=" + p(num4) + ",leijifang=" + p(num5) + ",leijizhong=" + p(num6) + ",leijijine=" + p(num7) + ",lingkou2=" + p(num) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(textBox8.Text) * 1000.0) + ",pizhong=" + p(double.Parse(textBox1.Text) * 1000.0) + ",jingzhong=" + p(double.Parse(label23.Text) * 1000.0) + ",maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=" + p(label25.Text.Trim()) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(double.Parse(shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim()) + ",shizhong=" + p(double.Parse(label38.Text) * 1000.0) + " ,wancheng='1',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                        }
                        // With zongzhongshoufei "1", pricing or charging switched on, and maopi
                        // "pz", feiyong is left out of the update and shimaoshipi becomes
                        // "pishoufei". In every other case feiyong gets the parsed fee.
                        if (((Form1denglu.main.zongzhongshoufei == "1") && ((Form1denglu.main.qiyongdanjia != "0") || (Form1denglu.main.kaiqishoufei != "0"))) && (maopi == "pz"))
                        {
                            Form1denglu.main.shimaoshipi = "pishoufei";
                        }
                        else
                        {
                            print = print + ",feiyong=" + p(double.Parse(textBox9.Text));
                        }
                        // The WHERE value comes from the last p call, so its placeholder has the
                        // highest index in canshu.
                        print = print + " where liushuihao=" + p(liushuihaol.Text.Trim());
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, print, canshu.ToArray());
                            // After a successful update the number in textBox3 leaves a pending
                            // list. maopi "pz" removes it from maozhs, the list the mz
                            // first-weighing path adds to; any other maopi removes it from pizhs.
                            if (maopi == "pz")
                            {
                                Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                            }
                            else
                            {
                                Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                            }
                        }
                        catch
                        {
                            // 由方法末尾的 catch 显示错误; 保存按钮保持可用, 不当作已保存
                            throw;
                        }
                        // gengxinbaocunshijian and zidongzhuangtai run only after the update has
                        // succeeded; a failure is rethrown before they are reached.
                        gengxinbaocunshijian();
                        zidongzhuangtai();
                    }
                    // dayincishu is one more than the field's value, and it is written to emp.
                    double num8 = dayincishu + 1.0;
                    canshu.Clear();
                    // The emp statement ends without a WHERE clause, so it sets these values on
                    // every row of emp. canshu is cleared so its placeholders restart at @p0.
                    sqlStr = "UPDATE emp set tiaoma=" + p(tiaomacode) + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(jinxiaoneil.Text.Trim()) + ",leixing=" + p(xianjinleixing.Trim()) + ",jiesuan=' ',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim()) + ",leijicheci=" + p(num4) + ",leijifang=" + p(num5) + ",leijizhong=" + p(num6) + ",leijijine=" + p(num7) + ",dayincishu=" + p(num8) + ",kgdun=" + p(Form1denglu.main.kgdun) + ",";
                    // On the completing path the fujian columns, fajian3 and baoguanyijian are
                    // reset to a single space. The pz first-weighing path writes '0' to the same
                    // fujian columns instead.
                    sqlStr = sqlStr + "fujian1=' ',fujian2=' ',fujian3=' ',fujian4=' ',fujian5=' ',fujian6=' ',fajian3=' ',baoguanyijian=' ',";
                    // These are header and label texts copied from settings on Form1denglu.main,
                    // written on every save.
                    sqlStr = sqlStr + "bangfeiname=" + p(Form1denglu.main.bangfeiname) + ",danweiname=" + p(Form1denglu.main.danweiname) + ",dianhua=" + p(Form1denglu.main.dianhua) + ",dibuwenzi=" + p(Form1denglu.main.dibuwenzi) + ",jianbang=" + p(Form1denglu.main.jianbang) + ",baoguan=" + p(Form1denglu.main.baoguan) + ",siji=" + p(Form1denglu.main.siji) + ",yilian=" + p(Form1denglu.main.yilian) + ",erlian=" + p(Form1denglu.main.erlian) + ",sanlian=" + p(Form1denglu.main.sanlian) + ",silian=" + p(Form1denglu.main.silian) + ",wulian=" + p(Form1denglu.main.wulian) + ",";
                    sqlStr = sqlStr + "bei6=" + p(comboBox11.Text.Trim()) + ",bei7=" + p(comboBox12.Text.Trim()) + ",";
                    // kouliangname comes from comboBox1 when gongshikouzhong is "相乘"; otherwise it
                    // comes from the kouliangname setting.
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        sqlStr = sqlStr + "kouliangname = " + p(comboBox1.Text) + ",";
                    }
                    else
                    {
                        sqlStr = sqlStr + "kouliangname = " + p(Form1denglu.main.kouliangname) + ",";
                    }
                    sqlStr = sqlStr + "zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",yichangxinxi = " + p(ycxinxi) + ",";
                    // This chooses which serial emp gets and whether "No:" goes in noduan or
                    // nochang. The chazhang rule uses chazhangliushui. With suodingmaopi "0",
                    // style "0" uses the tail of liushuihaol or zidingliushui and puts "No:" in
                    // noduan, while other styles keep the whole serial and put it in nochang. With
                    // suodingmaopi set, jinxiaoneil is used.
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(chazhangliushui.Text.Trim()) + ",";
                    }
                    else if (Form1denglu.main.suodingmaopi == "0")
                    {
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                // Substring(kongge(...)) keeps the part of the serial from the
                                // index kongge returns to the end. The photo folders below use the
                                // part before that index.
                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(liushuihaol.Text.Substring(kongge(liushuihaol.Text))) + ",";
                            }
                            else
                            {
                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + ",";
                            }
                        }
                        else if (Form1denglu.main.liushuiguize == "riqi")
                        {
                            sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(liushuihaol.Text) + ",";
                        }
                        else
                        {
                            sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(zidingliushui.Text) + ",";
                        }
                    }
                    else if (Form1denglu.main.liushuiyangshi == "1")
                    {
                        sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                    }
                    else if (Form1denglu.main.liushuiyangshi == "3")
                    {
                        sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                    }
                    else
                    {
                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(jinxiaoneil.Text) + ",";
                    }
                    // Each optional column is written as a single space when its trimmed value is
                    // empty or exactly "0", and as the text otherwise. "0.00" does not equal "0",
                    // so it is written as it stands. If a step throws, for instance inside
                    // JinDaxie.ConvertSum, the columns after it are left out but the update still
                    // runs.
                    try
                    {
                        if (bencicunshu == 0.0)
                        {
                            sqlStr = sqlStr + "fajian1=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "fajian1=" + p(bencicunshu.ToString()) + ",";
                        }
                        if (leijifahuo == 0.0)
                        {
                            sqlStr = sqlStr + "fajian2=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "fajian2=" + p(leijifahuo.ToString()) + ",";
                        }
                        if ((textBox6.Text.Trim().Length == 0) || (textBox6.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "yuanfa=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "yuanfa=" + p(textBox6.Text) + ",";
                        }
                        if ((textBox37.Text.Trim().Length == 0) || (textBox37.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "yunfeidanjia=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "yunfeidanjia=" + p(textBox37.Text.Trim()) + ",";
                        }
                        if ((textBox48.Text.Trim().Length == 0) || (textBox48.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "yingjieyunfei=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "yingjieyunfei=" + p(textBox48.Text.Trim()) + ",";
                        }
                        if ((textBox39.Text.Trim().Length == 0) || (textBox39.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "yunfeijine=" + p(textBox39.Text.Trim()) + ",yunfeidaxie=" + p(JinDaxie.ConvertSum(textBox39.Text.Trim())) + ",";
                        }
                        if ((textBox41.Text.Trim().Length == 0) || (textBox41.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "kouyunfei=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "kouyunfei=" + p(textBox41.Text.Trim()) + ",";
                        }
                        // hetongyue is compared as a double: exactly 0 becomes a space, and any
                        // other balance, negative included, is written.
                        if (hetongyue == 0.0)
                        {
                            sqlStr = sqlStr + "hetongyue=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "hetongyue=" + p(hetongyue) + ",";
                        }
                        if ((textBox7.Text.Trim().Length == 0) || (textBox7.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "sunhao=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "sunhao=" + p(textBox7.Text) + ",";
                        }
                        // When yucunliushui is longer than 2 characters and erhao is "44", danjia,
                        // kouhuokuan, jinedaxie, feiyong and feiyong2 are all blanked, whatever
                        // the form holds.
                        if ((yucunliushui.Length > 2) && (Form1denglu.main.erhao == "44"))
                        {
                            sqlStr = sqlStr + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                        }
                        else
                        {
                            if ((textBox4.Text.Trim().Length == 0) || (textBox4.Text.Trim() == "0"))
                            {
                                sqlStr = sqlStr + "danjia=' ',";
                            }
                            else
                            {
                                sqlStr = sqlStr + "danjia=" + p(textBox4.Text) + ",";
                            }
                            if ((textBox43.Text.Trim().Length == 0) || (textBox43.Text.Trim() == "0"))
                            {
                                sqlStr = sqlStr + "kouhuokuan=' ',";
                            }
                            else
                            {
                                sqlStr = sqlStr + "kouhuokuan=" + p(textBox43.Text.Trim()) + ",";
                            }
                            if ((textBox9.Text.Trim().Length == 0) || (textBox9.Text.Trim() == "0"))
                            {
                                sqlStr = sqlStr + "jinedaxie=' ',feiyong=' ',";
                            }
                            else
                            {
                                sqlStr = sqlStr + "jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",feiyong=" + p(textBox9.Text) + ",";
                            }
                            if ((label39.Text.Trim().Length == 0) || (label39.Text.Trim() == "0"))
                            {
                                sqlStr = sqlStr + "feiyong2=' ',";
                            }
                            else
                            {
                                sqlStr = sqlStr + "feiyong2=" + p(label39.Text.Trim()) + ",";
                            }
                        }
                        // lingkou2 here comes from the raw textBox2 text, not from the scaled num
                        // written to chengzhong.
                        if ((textBox2.Text.Trim().Length == 0) || (textBox2.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "lingkou2=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "lingkou2=" + p(textBox2.Text) + ",";
                        }
                        if ((textBox11.Text.Trim().Length == 0) || (textBox11.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "zhefangxishu=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "zhefangxishu=" + p(textBox11.Text) + ",";
                        }
                        if ((textBox12.Text.Trim().Length == 0) || (textBox12.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "fangliang=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "fangliang=" + p(textBox12.Text) + ",";
                        }
                        if ((textBox1.Text.Trim().Length == 0) || (textBox1.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "pizhong=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "pizhong=" + p(textBox1.Text) + ",";
                        }
                        // jingzhong and daxie are blanked or written together, so daxie never
                        // appears without a jingzhong.
                        if ((label23.Text.Trim().Length == 0) || (label23.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "jingzhong=' ',daxie=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "jingzhong=" + p(label23.Text) + ",daxie=" + p(label25.Text.Trim()) + ",";
                        }
                        if ((textBox8.Text.Trim().Length == 0) || (textBox8.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "maozhong=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "maozhong=" + p(textBox8.Text) + ",";
                        }
                        if ((textBox5.Text.Trim().Length == 0) || (textBox5.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "lingkou=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "lingkou=" + p(textBox5.Text.Trim()) + ",";
                        }
                        // shijikouliang is a string and is compared with "0" exactly. An empty
                        // shijikouliang is therefore written rather than blanked.
                        if (shijikouliang == "0")
                        {
                            sqlStr = sqlStr + "shijikouliang=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "shijikouliang=" + p(shijikouliang) + ",";
                        }
                        if ((label38.Text.Trim().Length == 0) || (label38.Text.Trim() == "0"))
                        {
                            sqlStr = sqlStr + "shizhong=' ',";
                        }
                        else
                        {
                            sqlStr = sqlStr + "shizhong=" + p(label38.Text) + ",";
                        }
                    }
                    catch
                    {
                    }
                    // These columns are appended unconditionally. Every piece before this line
                    // ends with a comma, so the chain stays valid whichever branches were taken.
                    print = sqlStr + "chehao=" + p(text.Trim()) + ",bilishoufei=" + p(Form1denglu.main.bilishoufei) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",";
                    print = print + "maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",";
                    print = print + "gongsiname=" + p(Form1denglu.main.gongsiname) + ",zhongliang=" + p(zhongliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim());
                    // ruchangshijian and chuchangshijian are ordered by time. If one time is
                    // empty, the other becomes ruchangshijian and chuchangshijian is a space.
                    try
                    {
                        if (maozhongshijianl.Text.Trim().Length == 0)
                        {
                            print = print + ",chuchangshijian=' ',ruchangshijian=" + p(pizhongshijianl.Text.Trim());
                        }
                        else if (pizhongshijianl.Text.Trim().Length == 0)
                        {
                            print = print + ",chuchangshijian=' ',ruchangshijian=" + p(maozhongshijianl.Text.Trim());
                        }
                        else
                        {
                            DateTime time = DateTime.Parse(maozhongshijianl.Text.Trim());
                            DateTime time2 = DateTime.Parse(pizhongshijianl.Text.Trim());
                            // With both times present the later one becomes chuchangshijian. For
                            // example, maozhong at 10:30 and pizhong at 09:10 give chuchangshijian
                            // 10:30 and ruchangshijian 09:10. If a time does not parse, both
                            // columns are left out.
                            if (time > time2)
                            {
                                print = print + ",chuchangshijian=" + p(maozhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(pizhongshijianl.Text.Trim());
                            }
                            else
                            {
                                print = print + ",chuchangshijian=" + p(pizhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(maozhongshijianl.Text.Trim());
                            }
                        }
                    }
                    catch
                    {
                    }
                    print = print + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                    // emp is written through strDSNbendi, not through the SQL connection used for
                    // chengzhong. A failure here goes to the outer catch.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, print, canshu.ToArray());
                    buchongpaishe();
                    // With shipin "1", capture photos are copied from
                    // tupianduanfile\linshi\<folder> to tupianduanfile\zhuapai\<folder>, where
                    // <folder> is liushuihaol up to the index kongge returns. The files are named
                    // serial + mao1..mao4 or pi1..pi4 + ".JPG".
                    if (Form1denglu.main.shipin == "1")
                    {
                        string str12;
                        if (maopi == "mz")
                        {
                            Form1denglu.main.maopibangfei = "mao";
                            try
                            {
                                str = Form1denglu.main.tupianduanfile + @"\linshi\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                str12 = Form1denglu.main.tupianduanfile + @"\zhuapai\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                try
                                {
                                    // Each copy overwrites its target and has its own try, so a
                                    // missing file skips only itself.
                                    File.Copy(str + @"\" + liushuihaol.Text + "mao1.JPG", str12 + @"\" + liushuihaol.Text + "mao1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + liushuihaol.Text + "mao2.JPG", str12 + @"\" + liushuihaol.Text + "mao2.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + liushuihaol.Text + "mao3.JPG", str12 + @"\" + liushuihaol.Text + "mao3.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + liushuihaol.Text + "mao4.JPG", str12 + @"\" + liushuihaol.Text + "mao4.JPG", true);
                                }
                                catch
                                {
                                }
                                // With maopiriqi "11" the zhuapai folder is also passed to
                                // imgToDB. The mode is "insert" when this save inserted a new
                                // chengzhong row, by the same test used above, and "update"
                                // otherwise.
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    if (liushuihaol.Text.Trim().Contains("预存") || flag || lishipi)
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, str12, "mao", "insert");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, str12, "mao", "update");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // For any maopi other than "mz", the pi1..pi4 photos are copied, and
                            // maopibangfei records "pi".
                            Form1denglu.main.maopibangfei = "pi";
                            try
                            {
                                str = Form1denglu.main.tupianduanfile + @"\linshi\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                str12 = Form1denglu.main.tupianduanfile + @"\zhuapai\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                try
                                {
                                    File.Copy(str + @"\" + liushuihaol.Text + "pi1.JPG", str12 + @"\" + liushuihaol.Text + "pi1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + liushuihaol.Text + "pi2.JPG", str12 + @"\" + liushuihaol.Text + "pi2.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + liushuihaol.Text + "pi3.JPG", str12 + @"\" + liushuihaol.Text + "pi3.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + liushuihaol.Text + "pi4.JPG", str12 + @"\" + liushuihaol.Text + "pi4.JPG", true);
                                }
                                catch
                                {
                                }
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    if (liushuihaol.Text.Trim().Contains("预存") || flag || lishipi)
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, str12, "pi", "insert");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, str12, "pi", "update");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Once liushuihaol has text, button4 and button5 are disabled and button6 is
                    // enabled. A disabled button5 is what the code after the branches reads as a
                    // completed save.
                    if (liushuihaol.Text.Length > 0)
                    {
                        button4.Enabled = false;
                        button4.BackColor = Color.Transparent;
                        button5.BackColor = Color.Transparent;
                        button5.Enabled = false;
                        button6.Enabled = true;
                        button6.BackColor = Color.PaleGreen;
                    }
                    // With qiyongkoujia "11" and checkBox3 ticked, a second row is inserted for
                    // the same chehao. It carries only this weighing's textBox1 value as pizhong
                    // and has wancheng '2', the value the pz first-weighing path uses for an open
                    // row.
                    if ((Form1denglu.main.qiyongkoujia == "11") && checkBox3.Checked)
                    {
                        canshu.Clear();
                        print = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                        // chanshengliushuihao runs again before liushuihaol is read, so this row
                        // gets the serial it leaves there rather than the one just saved.
                        chanshengliushuihao();
                        string str6 = "2";
                        // fajian1 and fajian2 are written as '0', and yunfeidaxie reuses the
                        // shijianqidian composed for the completed row.
                        print = print + "values(" + p(str2) + "," + p(tiaomacode) + ",'0','0'," + p(Form1denglu.main.shijianqidian) + "," + p(tebieshu1) + "," + p(tebieshu2) + "," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(yucunliushui) + "," + p(jinxiaoneil.Text.Trim()) + "," + p(xianjinleixing) + "," + p(comboBox7.Text) + ",'_',";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // maozhong, jingzhong, feiyong and shizhong are '0', daxie and
                            // jinedaxie are '零', and maozhongsibang is empty. riqi is set two
                            // seconds after now, so it is later than the riqi of the row saved
                            // just before.
                            print = print + "'0','0','0'," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(textBox1.Text)) + ",'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.AddSeconds(2.0).ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0'," + p(comboBox1.Text.Trim()) + ",'0','0'," + p(str6) + ",'0'," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                        }
                        else
                        {
                            // In 吨 mode only pizhong is scaled by 1000, because the other weight
                            // columns of this row are the literal '0'.
                            print = print + "'0','0','0'," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(textBox1.Text) * 1000.0) + ",'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.AddSeconds(2.0).ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0'," + p(comboBox1.Text.Trim()) + ",'0','0'," + p(str6) + ",'0'," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                        }
                        print = print + ",'0'," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(ycxinxi) + ")";
                        // Unlike the main insert, this insert has no catch of its own; a failure
                        // goes to the outer catch.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, print, canshu.ToArray());
                        buchongpaishe();
                        if (Form1denglu.main.shipin == "1")
                        {
                            try
                            {
                                str = Form1denglu.main.tupianduanfile + @"\linshi\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                string str12 = Form1denglu.main.tupianduanfile + @"\zhuapai\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                try
                                {
                                    File.Copy(str + @"\" + liushuihaol.Text + "pi1.JPG", str12 + @"\" + liushuihaol.Text + "pi1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(str + @"\" + liushuihaol.Text + "pi2.JPG", str12 + @"\" + liushuihaol.Text + "pi2.JPG", true);
                                }
                                catch
                                {
                                }
                                // pi3 and pi4 are copied only when lushu parses to more than 2. If
                                // int.Parse fails, control jumps to the surrounding catch and
                                // imgToDB is skipped.
                                if (int.Parse(Form1denglu.main.lushu) > 2)
                                {
                                    try
                                    {
                                        File.Copy(str + @"\" + liushuihaol.Text + "pi3.JPG", str12 + @"\" + liushuihaol.Text + "pi3.JPG", true);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Copy(str + @"\" + liushuihaol.Text + "pi4.JPG", str12 + @"\" + liushuihaol.Text + "pi4.JPG", true);
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    Form1denglu.main.imgToDB(liushuihaol.Text, str12, "pi", "insert");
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
                    // The first-weighing path needs the same numeric defaults, so the mz and pz
                    // inserts can parse these fields.
                    if (textBox5.Text.Trim().Length == 0)
                    {
                        textBox5.Text = "0";
                    }
                    if (textBox4.Text.Trim().Length == 0)
                    {
                        textBox4.Text = "0";
                    }
                    if (textBox9.Text.Trim().Length == 0)
                    {
                        textBox9.Text = "0";
                    }
                    if (textBox11.Text.Trim().Length == 0)
                    {
                        textBox11.Text = "0";
                    }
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
                    // Any failure in either first-weighing path is swallowed by this try's empty
                    // catch. The steps after the branches then decide by button5 whether a save
                    // happened.
                    try
                    {
                        if (maopi == "mz")
                        {
                            // Before an mz save, each required combo box must be filled. A field
                            // is required when its ...bixu setting is "1"; guige and bei1 to bei7
                            // must also be switched on. The first empty one shows its message, and
                            // nothing is saved because all the saving lies in the final else.
                            if ((comboBox2.Text.Trim().Length == 0) && Form1denglu.main.pinmingbixu.Equals("1"))
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！");
                            }
                            else if ((comboBox3.Text.Trim().Length == 0) && (Form1denglu.main.danweibixu == "1"))
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！");
                            }
                            else if (((Form1denglu.main.qiyongguige == "1") && (comboBox4.Text.Trim().Length == 0)) && (Form1denglu.main.guigebixu == "1"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.guigename + "！");
                            }
                            else if (((Form1denglu.main.qiyongbei1 == "1") && (comboBox5.Text.Trim().Length == 0)) && (Form1denglu.main.bei1bixu == "1"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！");
                            }
                            else if (((Form1denglu.main.qiyongbei2 == "1") && (comboBox6.Text.Trim().Length == 0)) && (Form1denglu.main.bei2bixu == "1"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！");
                            }
                            else if (((Form1denglu.main.qiyongbei3 == "1") && (comboBox7.Text.Trim().Length == 0)) && (Form1denglu.main.bei3bixu == "1"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！");
                            }
                            else if (((Form1denglu.main.qiyongbei4 == "1") && (comboBox8.Text.Trim().Length == 0)) && (Form1denglu.main.bei4bixu == "1"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！");
                            }
                            else if (((Form1denglu.main.qiyongbei5 == "1") && (comboBox9.Text.Trim().Length == 0)) && (Form1denglu.main.bei5bixu == "1"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei5name + "！");
                            }
                            else if (((Form1denglu.main.qiyongbei6 == "1") && (comboBox11.Text.Trim().Length == 0)) && (Form1denglu.main.bei6bixu == "1"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei6name + "！");
                            }
                            else if (((Form1denglu.main.qiyongbei7 == "1") && (comboBox12.Text.Trim().Length == 0)) && (Form1denglu.main.bei7bixu == "1"))
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei7name + "！");
                            }
                            else
                            {
                                // A card number longer than 4 characters is stored through
                                // SaveCard when qiyongneidao is "55", "44" or "33".
                                if ((lab_kahao.Text.Trim().Length > 4) && ((Form1denglu.main.qiyongneidao == "55") || (Form1denglu.main.qiyongneidao == "44") || (Form1denglu.main.qiyongneidao == "33")))
                                {
                                    SaveCard(lab_kahao.Text);
                                }
                                // The unprefixed shijianqidian is kept so the chongfu "2" path can
                                // restore it before calling this method again. Otherwise the
                                // nested call would put a second label in front.
                                string yuanshijianqidian = Form1denglu.main.shijianqidian;
                                // The composition is the same as on the completing path, except
                                // that when yuanlaiyunfeidaxie names neither label, 毛重 is used
                                // whatever maopi holds.
                                if (Form1denglu.main.shijianqidian.Length > 0)
                                {
                                    if (yuanlaiyunfeidaxie.Contains("毛重"))
                                    {
                                        Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                    }
                                    else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                    }
                                    else
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                    }
                                }
                                else
                                {
                                    DateTime time4 = DateTime.Now.AddMinutes(-1.0);
                                    if (yuanlaiyunfeidaxie.Contains("毛重"))
                                    {
                                        Form1denglu.main.shijianqidian = "皮重" + time4.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                    else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + time4.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                    else
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + time4.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                }
                                // The same 46-character limit applies here; longer text becomes
                                // "零".
                                if (Form1denglu.main.shijianqidian.Length > 0x2e)
                                {
                                    Form1denglu.main.shijianqidian = "零";
                                }
                                try
                                {
                                    canshu.Clear();
                                    print = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                    // When maoi is 0, a new open row is inserted. Any other value
                                    // goes to the chongfu setting, which decides what happens to
                                    // open rows of this chehao that have wancheng '0'.
                                    if (maoi == 0)
                                    {
                                        // A new serial is produced before liushuihaol,
                                        // zidingliushui and jinxiaoneil are read into the insert.
                                        chanshengliushuihao();
                                        if (textBox5.Text.Trim().Length == 0)
                                        {
                                            textBox5.Text = "0";
                                        }
                                        // str7 is the wancheng of the new row: "0" by default. It
                                        // becomes "1" when a fee above 0 is charged at this
                                        // weighing, either because bei33 is "1" or charging is on
                                        // with shoufeimoshi2 "2", or because qiyongdanjia and
                                        // zongzhongshoufei are both "1". For example, a fee of 20
                                        // under the last rule stores wancheng '1'.
                                        string str7 = "0";
                                        if ((textBox9.Text.Trim().Length > 0) && (double.Parse(textBox9.Text) > 0.0))
                                        {
                                            if ((Form1denglu.main.bei33.ToString() == "1") || (Form1denglu.main.kaiqishoufei != "0"))
                                            {
                                                if (Form1denglu.main.shoufeimoshi2 == "2")
                                                {
                                                    str7 = "1";
                                                }
                                            }
                                            if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zongzhongshoufei == "1"))
                                            {
                                                str7 = "1";
                                            }
                                        }
                                        // The values follow the column list item by item.
                                        // beiyongjine gets chalv with two decimals, and fajian1
                                        // and fajian2 take bencicunshu and leijifahuo.
                                        print = print + "values(" + p(str2) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(leijifahuo) + "," + p(chalv.ToString("f2")) + "," + p(tebieshu1) + "," + p(tebieshu2) + "," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",";
                                        // hetongyue again goes to shuifenkouzhong, and jiesuan is
                                        // the literal '_'.
                                        print = print + p(yucunliushui) + "," + p(jinxiaoneil.Text.Trim()) + "," + p(xianjinleixing.Trim()) + "," + p(comboBox11.Text.Trim()) + "," + p(comboBox12.Text.Trim()) + "," + p(double.Parse(textBox37.Text.Trim())) + "," + p(double.Parse(textBox48.Text.Trim())) + "," + p(double.Parse(textBox39.Text.Trim())) + "," + p(Form1denglu.main.shijianqidian) + "," + p(double.Parse(textBox41.Text.Trim())) + "," + p(double.Parse(textBox43.Text.Trim())) + ",'_'," + p(comboBox7.Text.Trim()) + "," + p(comboBox8.Text.Trim()) + "," + p(comboBox9.Text.Trim()) + "," + p(hetongyue) + ",";
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            // In kg mode pizhong and jingzhong are '0' and
                                            // pizhongsibang is empty. Both time columns take the
                                            // maozhong time, daxie is '零', and shizhong is '0', so
                                            // the row holds only this weighing.
                                            print = print + p(double.Parse(textBox6.Text.Trim())) + "," + p(double.Parse(textBox7.Text.Trim())) + "," + p(num) + "," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text)) + ",'0','0'," + p(maozhongsibangl.Text) + ",''," + p(maozhongshijianl.Text.Trim()) + "," + p(maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(textBox9.Text)) + "," + p(str7) + "," + p(zhongliang) + "," + p(shijikouliang) + "," + p(comboBox1.Text.Trim()) + "," + p(textBox5.Text.Trim()) + ",'0'," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + "," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(ycxinxi) + ")";
                                        }
                                        else if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            // In 吨 mode with "相加", yuanfa, sunhao, maozhong,
                                            // shijikouliang and lingkou are multiplied by 1000.
                                            // The fee and num are written unscaled.
                                            print = print + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + "," + p(num) + "," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text) * 1000.0) + ",'0','0'," + p(maozhongsibangl.Text) + ",''," + p(maozhongshijianl.Text.Trim()) + "," + p(maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(textBox9.Text)) + "," + p(str7) + "," + p(zhongliang) + "," + p(double.Parse(shijikouliang.Trim()) * 1000.0) + "," + p(comboBox1.Text.Trim()) + "," + p(double.Parse(textBox5.Text.Trim()) * 1000.0) + ",'0'," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + "," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(ycxinxi) + ")";
                                        }
                                        else
                                        {
                                            // In 吨 mode without "相加", lingkou stays as typed while
                                            // the other weights are scaled.
                                            print = print + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + "," + p(num) + "," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + "," + p(double.Parse(textBox8.Text) * 1000.0) + ",'0','0'," + p(maozhongsibangl.Text) + ",''," + p(maozhongshijianl.Text.Trim()) + "," + p(maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(double.Parse(textBox9.Text)) + "," + p(str7) + "," + p(zhongliang) + "," + p(double.Parse(shijikouliang.Trim()) * 1000.0) + "," + p(comboBox1.Text.Trim()) + "," + p(textBox5.Text.Trim()) + ",'0'," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + "," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(ycxinxi) + ")";
                                        }
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, print, canshu.ToArray());
                                        zidongzhuangtai();
                                    }
                                    else if (Form1denglu.main.chongfu == "2")
                                    {
                                        // chongfu "2" closes every open row (wancheng '0') of this
                                        // chehao by setting wancheng '1' with the current tiaoma
                                        // and tebieshu values. Its values go into the SQL text
                                        // rather than into canshu, and the chehao has its single
                                        // quotes doubled.
                                        sqlStr = "UPDATE chengzhong set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',wancheng = '1' where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng = '0'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr);
                                        // maoi is reset to 0 so the nested call below takes the
                                        // fresh-insert path instead of returning here.
                                        maoi = 0;
                                        Form1denglu.main.shijianqidian = yuanshijianqidian;
                                        // The nested call stores this weighing as a new row and
                                        // runs the steps after the try itself. The return below
                                        // keeps this outer call from running them a second time.
                                        baocunhanshu();
                                        gengxinbaocunshijian();
                                        zidongzhuangtai();
                                        return;
                                    }
                                    else if (Form1denglu.main.chongfu == "3")
                                    {
                                        // chongfu "3" reuses an open row. Its liushuihao,
                                        // zidingliushui and jinxiaoliushui are loaded into the
                                        // form, and when several rows match, the last one wins.
                                        string sqlQuery = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao=@p0 and wancheng='0' ";
                                        try
                                        {
                                            foreach (DataRow row3 in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlQuery, chehaoBox.Text.Trim() + textBox3.Text.Trim()).Rows)
                                            {
                                                liushuihaol.Text = row3[0].ToString();
                                                zidingliushui.Text = row3[1].ToString();
                                                jinxiaoneil.Text = row3[2].ToString();
                                                // With qiyongtiaoma "1" the stored tiaoma is kept.
                                                if (Form1denglu.main.qiyongtiaoma == "1")
                                                {
                                                    tiaomacode = row3["tiaoma"].ToString();
                                                    // A stored tiaoma of "0" is rebuilt from
                                                    // tiaomaqianzhui, today's date as yyMMdd,
                                                    // tiaomahouzhui, and the serial tail. The tail is
                                                    // the part of liushuihaol from the index kongge
                                                    // returns, with every " 0" removed.
                                                    if (tiaomacode.Trim() == "0")
                                                    {
                                                        string str8 = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                                        str8 = str8.Replace(" 0", "");
                                                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + str8.Trim();
                                                    }
                                                }
                                            }
                                            // yunfeidaxie here is a fresh "毛重" plus the time one
                                            // minute before now, not the shijianqidian composed
                                            // above.
                                            string str9 = "毛重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
                                            canshu.Clear();
                                            // The open row is rewritten with this weighing as its
                                            // maozhong. wancheng is not set, so it stays '0'.
                                            sqlStr = "UPDATE chengzhong set beiyongjine=" + p(chalv.ToString("f2")) + ",tiaoma=" + p(tiaomacode) + ",fajian1 = " + p(bencicunshu) + ",fajian2 = " + p(leijifahuo) + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",yucunliushui=" + p(yucunliushui) + ",leixing=" + p(xianjinleixing.Trim()) + ",jiesuan='_',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim()) + ",zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",pizhongyichang = " + p(pzyichang) + ",yichangxinxi = " + p(ycxinxi) + ",";
                                            print = sqlStr + "shuifenkouzhong=" + p(hetongyue) + ",bei6=" + p(comboBox11.Text.Trim()) + ",bei7=" + p(comboBox12.Text.Trim()) + ",yunfeidanjia=" + p(double.Parse(textBox37.Text.Trim())) + ",yingjieyunfei=" + p(double.Parse(textBox48.Text.Trim())) + ",yunfeijine=" + p(double.Parse(textBox39.Text.Trim())) + ",yunfeidaxie=" + p(str9) + ",kouyunfei=" + p(double.Parse(textBox41.Text.Trim())) + ",kouhuokuan=" + p(double.Parse(textBox43.Text.Trim())) + ",";
                                            // As in the completing update, fahuoyuan is replaced
                                            // only when yuanlaiyunfei is "0".
                                            if (yuanlaiyunfei == "0")
                                            {
                                                print = print + "fahuoyuan=" + p(Form1denglu.main.getzhibanliushui()) + ",";
                                            }
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                // pizhong, jingzhong and shizhong are '0',
                                                // pizhongsibang and daxie are a space, and
                                                // pizhongshijian repeats the maozhong time, so the
                                                // row still reads as a first weighing.
                                                print = print + "yuanfa = " + p(double.Parse(textBox6.Text.Trim())) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim())) + ",lingkou2=" + p(num) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(textBox8.Text)) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(textBox9.Text)) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(shijikouliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(liushuihaol.Text.Trim());
                                            }
                                            else if (Form1denglu.main.gongshikouzhong == "相加")
                                            {
                                                print = print + "yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + ",lingkou2=" + p(num) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(textBox8.Text) * 1000.0) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(textBox9.Text)) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(double.Parse(shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(double.Parse(textBox5.Text.Trim()) * 1000.0) + ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(liushuihaol.Text.Trim());
                                            }
                                            else
                                            {
                                                print = print + "yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + ",lingkou2=" + p(num) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong=" + p(double.Parse(textBox8.Text) * 1000.0) + ",pizhong='0',jingzhong='0',maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong=" + p(double.Parse(textBox9.Text)) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(double.Parse(shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(liushuihaol.Text.Trim());
                                            }
                                            // A failure in the lookup or the update is swallowed.
                                            // The photo capture and the steps below still run.
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, print, canshu.ToArray());
                                        }
                                        catch
                                        {
                                        }
                                        // zhuatupian runs with "mao", the serial loaded above, the
                                        // chehao, the textBox1 text and jinxiaoneil.
                                        Form1denglu.main.zhuatupian("mao", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        Form1denglu.main.maopibangfei = "mao";
                                        gengxinbaocunshijian();
                                        zidongzhuangtai();
                                    }
                                    else if (Form1denglu.main.chongfu == "1")
                                    {
                                        // chongfu "1" deletes the open rows of this chehao and
                                        // saves again through a nested call. No return follows, so
                                        // after the nested save this call also goes on to
                                        // buchongpaishe, the photos and the emp update below.
                                        sqlStr = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='0'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr);
                                        maoi = 0;
                                        // maoi was reset just before this call, so the nested call
                                        // takes the fresh-insert path.
                                        baocunhanshu();
                                        zidongzhuangtai();
                                    }
                                    else if (Form1denglu.main.chongfu == "4")
                                    {
                                        // chongfu "4" returns without saving and without the steps
                                        // after the try.
                                        return;
                                    }
                                    // buchongpaishe runs for the fresh insert, for chongfu "3" and
                                    // "1", and for any chongfu value not tested above.
                                    buchongpaishe();
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            // Existing mao1..mao4 files in zhuapai are deleted
                                            // before the copy. A photo from an earlier save of the
                                            // same serial therefore does not survive when the new
                                            // capture lacks that file.
                                            string str10 = Form1denglu.main.tupianduanfile + @"\zhuapai\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string path = str10 + @"\" + liushuihaol.Text.Trim() + "mao1.JPG";
                                            string str12 = str10 + @"\" + liushuihaol.Text.Trim() + "mao2.JPG";
                                            string str13 = str10 + @"\" + liushuihaol.Text.Trim() + "mao3.JPG";
                                            string str14 = str10 + @"\" + liushuihaol.Text.Trim() + "mao4.JPG";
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
                                            try
                                            {
                                                // The linshi copies each have their own try. A
                                                // missing source file leaves the deleted target
                                                // absent.
                                                string str11 = Form1denglu.main.tupianduanfile + @"\linshi\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                try
                                                {
                                                    File.Copy(str11 + @"\" + liushuihaol.Text + "mao1.JPG", str10 + @"\" + liushuihaol.Text + "mao1.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(str11 + @"\" + liushuihaol.Text + "mao2.JPG", str10 + @"\" + liushuihaol.Text + "mao2.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(str11 + @"\" + liushuihaol.Text + "mao3.JPG", str10 + @"\" + liushuihaol.Text + "mao3.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(str11 + @"\" + liushuihaol.Text + "mao4.JPG", str10 + @"\" + liushuihaol.Text + "mao4.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                // An mz first weighing always hands its photos to
                                                // imgToDB with "insert", whichever chongfu path ran.
                                                if (Form1denglu.main.maopiriqi == "11")
                                                {
                                                    Form1denglu.main.imgToDB(liushuihaol.Text, str10, "mao", "insert");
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
                                    // taoda is set to "0" after an mz first weighing; the pz path
                                    // sets "2".
                                    Form1denglu.main.taoda = "0";
                                    // dayincishu for emp is one more than the field's value.
                                    double num9 = dayincishu + 1.0;
                                    canshu.Clear();
                                    // This emp update matches the completing one, except that it
                                    // writes no running totals and no fajian3 or baoguanyijian.
                                    // Like that one, it has no WHERE clause.
                                    sqlStr = "UPDATE emp set tiaoma=" + p(tiaomacode) + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(jinxiaoneil.Text.Trim()) + ",leixing=" + p(xianjinleixing.Trim()) + ",jiesuan=' ',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim()) + ",";
                                    // On this path the fujian columns are reset to a single space.
                                    sqlStr = sqlStr + "fujian1=' ',fujian2=' ',fujian3=' ',fujian4=' ',fujian5=' ',fujian6=' ',";
                                    sqlStr = sqlStr + "bangfeiname=" + p(Form1denglu.main.bangfeiname) + ",danweiname=" + p(Form1denglu.main.danweiname) + ",dianhua=" + p(Form1denglu.main.dianhua) + ",dibuwenzi=" + p(Form1denglu.main.dibuwenzi) + ",jianbang=" + p(Form1denglu.main.jianbang) + ",baoguan=" + p(Form1denglu.main.baoguan) + ",siji=" + p(Form1denglu.main.siji) + ",yilian=" + p(Form1denglu.main.yilian) + ",erlian=" + p(Form1denglu.main.erlian) + ",sanlian=" + p(Form1denglu.main.sanlian) + ",silian=" + p(Form1denglu.main.silian) + ",wulian=" + p(Form1denglu.main.wulian) + ",";
                                    sqlStr = sqlStr + "bei6=" + p(comboBox11.Text.Trim()) + ",bei7=" + p(comboBox12.Text.Trim()) + ",";
                                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                                    {
                                        sqlStr = sqlStr + "kouliangname = " + p(comboBox1.Text) + ",";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "kouliangname = " + p(Form1denglu.main.kouliangname) + ",";
                                    }
                                    sqlStr = sqlStr + "zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",yichangxinxi = " + p(ycxinxi) + ",";
                                    // The same blanking rule applies as on the completing path: an
                                    // empty or "0" value becomes a single space. A throw part way
                                    // leaves out the later columns.
                                    try
                                    {
                                        if (bencicunshu == 0.0)
                                        {
                                            sqlStr = sqlStr + "fajian1=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "fajian1=" + p(bencicunshu.ToString()) + ",";
                                        }
                                        if (leijifahuo == 0.0)
                                        {
                                            sqlStr = sqlStr + "fajian2=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "fajian2=" + p(leijifahuo.ToString()) + ",";
                                        }
                                        if ((textBox6.Text.Trim().Length == 0) || (textBox6.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "yuanfa=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "yuanfa=" + p(textBox6.Text) + ",";
                                        }
                                        if ((textBox37.Text.Trim().Length == 0) || (textBox37.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "yunfeidanjia=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "yunfeidanjia=" + p(textBox37.Text.Trim()) + ",";
                                        }
                                        if ((textBox48.Text.Trim().Length == 0) || (textBox48.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "yingjieyunfei=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "yingjieyunfei=" + p(textBox48.Text.Trim()) + ",";
                                        }
                                        if ((textBox39.Text.Trim().Length == 0) || (textBox39.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "yunfeijine=' ',yunfeidaxie=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "yunfeijine=" + p(textBox39.Text.Trim()) + ",yunfeidaxie=" + p(JinDaxie.ConvertSum(textBox39.Text.Trim())) + ",";
                                        }
                                        if ((textBox41.Text.Trim().Length == 0) || (textBox41.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "kouyunfei=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "kouyunfei=" + p(textBox41.Text.Trim()) + ",";
                                        }
                                        if (hetongyue == 0.0)
                                        {
                                            sqlStr = sqlStr + "hetongyue=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "hetongyue=" + p(hetongyue) + ",";
                                        }
                                        if ((textBox7.Text.Trim().Length == 0) || (textBox7.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "sunhao=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "sunhao=" + p(textBox7.Text) + ",";
                                        }
                                        // With yucunliushui longer than 2 characters and erhao
                                        // "44", every money column is blanked.
                                        if ((yucunliushui.Length > 2) && (Form1denglu.main.erhao == "44"))
                                        {
                                            sqlStr = sqlStr + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                        }
                                        else
                                        {
                                            if ((textBox4.Text.Trim().Length == 0) || (textBox4.Text.Trim() == "0"))
                                            {
                                                sqlStr = sqlStr + "danjia=' ',";
                                            }
                                            else
                                            {
                                                sqlStr = sqlStr + "danjia=" + p(textBox4.Text) + ",";
                                            }
                                            if ((textBox43.Text.Trim().Length == 0) || (textBox43.Text.Trim() == "0"))
                                            {
                                                sqlStr = sqlStr + "kouhuokuan=' ',";
                                            }
                                            else
                                            {
                                                sqlStr = sqlStr + "kouhuokuan=" + p(textBox43.Text.Trim()) + ",";
                                            }
                                            if ((textBox9.Text.Trim().Length == 0) || (textBox9.Text.Trim() == "0"))
                                            {
                                                sqlStr = sqlStr + "jinedaxie=' ',feiyong=' ',";
                                            }
                                            else
                                            {
                                                sqlStr = sqlStr + "jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",feiyong=" + p(textBox9.Text) + ",";
                                            }
                                            if ((label39.Text.Trim().Length == 0) || (label39.Text.Trim() == "0"))
                                            {
                                                sqlStr = sqlStr + "feiyong2=' ',";
                                            }
                                            else
                                            {
                                                sqlStr = sqlStr + "feiyong2=" + p(label39.Text.Trim()) + ",";
                                            }
                                        }
                                        if ((textBox2.Text.Trim().Length == 0) || (textBox2.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "lingkou2=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "lingkou2=" + p(textBox2.Text) + ",";
                                        }
                                        if ((textBox11.Text.Trim().Length == 0) || (textBox11.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "zhefangxishu=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "zhefangxishu=" + p(textBox11.Text) + ",";
                                        }
                                        if ((textBox12.Text.Trim().Length == 0) || (textBox12.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "fangliang=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "fangliang=" + p(textBox12.Text) + ",";
                                        }
                                        if ((textBox1.Text.Trim().Length == 0) || (textBox1.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "pizhong=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "pizhong=" + p(textBox1.Text) + ",";
                                        }
                                        if ((label23.Text.Trim().Length == 0) || (label23.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "jingzhong=' ',daxie=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "jingzhong=" + p(label23.Text) + ",daxie=" + p(label25.Text.Trim()) + ",";
                                        }
                                        if ((textBox8.Text.Trim().Length == 0) || (textBox8.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "maozhong=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "maozhong=" + p(textBox8.Text) + ",";
                                        }
                                        if ((textBox5.Text.Trim().Length == 0) || (textBox5.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "lingkou=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "lingkou=" + p(textBox5.Text.Trim()) + ",";
                                        }
                                        if (shijikouliang == "0")
                                        {
                                            sqlStr = sqlStr + "shijikouliang=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "shijikouliang=" + p(shijikouliang) + ",";
                                        }
                                        if ((label38.Text.Trim().Length == 0) || (label38.Text.Trim() == "0"))
                                        {
                                            sqlStr = sqlStr + "shizhong=' ',";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "shizhong=" + p(label38.Text) + ",";
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // The serial and "No:" placement follow the same rules as on
                                    // the completing path.
                                    if (Form1denglu.main.liushuiguize == "chazhang")
                                    {
                                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(chazhangliushui.Text.Trim()) + ",";
                                    }
                                    else if (Form1denglu.main.suodingmaopi == "0")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "0")
                                        {
                                            if (Form1denglu.main.liushuiguize == "riqi")
                                            {
                                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(liushuihaol.Text.Substring(kongge(liushuihaol.Text))) + ",";
                                            }
                                            else
                                            {
                                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + ",";
                                            }
                                        }
                                        else if (Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(liushuihaol.Text) + ",";
                                        }
                                        else
                                        {
                                            sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(zidingliushui.Text) + ",";
                                        }
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(jinxiaoneil.Text) + ",";
                                    }
                                    // dayincishu and kgdun are written here, at the end.
                                    // pizhongsibang and pizhongshijian are a space because no
                                    // pizhong exists yet.
                                    print = sqlStr + "dayincishu=" + p(num9) + ",kgdun=" + p(Form1denglu.main.kgdun) + ",chehao=" + p(text.Trim()) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",bilishoufei=" + p(Form1denglu.main.bilishoufei) + ",maozhongsibang=" + p(maozhongsibangl.Text) + ",pizhongsibang=' ',maozhongshijian=" + p(maozhongshijianl.Text.Trim()) + ",pizhongshijian=' ',riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",gongsiname=" + p(Form1denglu.main.gongsiname) + ",zhongliang=" + p(zhongliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim());
                                    // When pizhongshijianl is empty, the maozhong time becomes
                                    // ruchangshijian and chuchangshijian is a space.
                                    try
                                    {
                                        if (maozhongshijianl.Text.Trim().Length == 0)
                                        {
                                            print = print + ",chuchangshijian=' ',ruchangshijian=" + p(pizhongshijianl.Text.Trim());
                                        }
                                        else if (pizhongshijianl.Text.Trim().Length == 0)
                                        {
                                            print = print + ",chuchangshijian=' ',ruchangshijian=" + p(maozhongshijianl.Text.Trim());
                                        }
                                        else
                                        {
                                            // With both times present, the later one goes to
                                            // chuchangshijian. An unparsable time drops both
                                            // columns.
                                            DateTime time2 = DateTime.Parse(maozhongshijianl.Text.Trim());
                                            DateTime time3 = DateTime.Parse(pizhongshijianl.Text.Trim());
                                            if (time2 > time3)
                                            {
                                                print = print + ",chuchangshijian=" + p(maozhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(pizhongshijianl.Text.Trim());
                                            }
                                            else
                                            {
                                                print = print + ",chuchangshijian=" + p(pizhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(maozhongshijianl.Text.Trim());
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    print = print + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text.Trim());
                                    // emp is written through strDSNbendi, as on the completing
                                    // path.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, print, canshu.ToArray());
                                    // Removing before adding leaves a single entry for the number
                                    // in maozhs. The completing pz save removes that entry later.
                                    Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                                    Form1denglu.main.maozhs.Add(textBox3.Text.Trim());
                                    // maopibangfei is "mao" after an mz first weighing.
                                    Form1denglu.main.maopibangfei = "mao";
                                }
                                catch
                                {
                                }
                                // This button switch sits after the swallowing catch. It runs even
                                // after a failure, as long as liushuihaol has text.
                                if (liushuihaol.Text.Length > 0)
                                {
                                    button4.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;
                                    button5.Enabled = false;
                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                }
                            }
                        }
                        else if (maopi == "pz")
                        {
                            // The card is saved under the same conditions as on the mz path.
                            if ((lab_kahao.Text.Trim().Length > 4) && ((Form1denglu.main.qiyongneidao == "55") || (Form1denglu.main.qiyongneidao == "44") || (Form1denglu.main.qiyongneidao == "33")))
                            {
                                SaveCard(lab_kahao.Text);
                            }
                            Form1denglu.main.taoda = "2";
                            // The unprefixed time is kept for the chongfu "2" restore, for the
                            // same reason as on the mz path.
                            string yuanshijianqidian = Form1denglu.main.shijianqidian;
                            // Here the default label is 皮重 when yuanlaiyunfeidaxie names neither
                            // 毛重 nor 皮重.
                            if (Form1denglu.main.shijianqidian.Length > 0)
                            {
                                if (yuanlaiyunfeidaxie.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                }
                                else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                }
                            }
                            else
                            {
                                DateTime time5 = DateTime.Now.AddMinutes(-1.0);
                                if (yuanlaiyunfeidaxie.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + time5.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                                else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + time5.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + time5.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                            }
                            // Text longer than 46 characters becomes "零".
                            if (Form1denglu.main.shijianqidian.Length > 0x2e)
                            {
                                Form1denglu.main.shijianqidian = "零";
                            }
                            // When pii is 0, chechehao is checked for a pizhong already stored for
                            // this chehao. Any other value goes to chongfu handling of open rows
                            // with wancheng '2'.
                            if (pii == 0)
                            {
                                string str15 = "select liushuihao,pizhong,pizhongshijian from chechehao where chehao=@p0";
                                string str16 = "";
                                string str17 = "";
                                double num10 = 0.0;
                                DataTable table5 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str15, chehaoBox.Text.Trim() + textBox3.Text.Trim());
                                // When several rows match, the last row's liushuihao, pizhong and
                                // pizhongshijian win. If none match, str16 stays empty.
                                foreach (DataRow row5 in table5.Rows)
                                {
                                    str16 = row5["liushuihao"].ToString();
                                    num10 = Convert.ToDouble(row5["pizhong"].ToString());
                                    str17 = row5["pizhongshijian"].ToString();
                                }
                                // No stored row, or a stored liushuihao containing 车辆, leads to a
                                // fresh insert. Otherwise yucuntishi offers the stored value.
                                if ((str16.Trim().Length == 0) || str16.Contains("车辆"))
                                {
                                    canshu.Clear();
                                    print = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                    // A new serial is produced before the insert reads
                                    // liushuihaol.
                                    chanshengliushuihao();
                                    if (textBox5.Text.Trim().Length == 0)
                                    {
                                        textBox5.Text = "0";
                                    }
                                    // text2 is the wancheng of the new row: "2" by default, and
                                    // "1" under the same fee rules as str7 on the mz path.
                                    string text2 = "2";
                                    if ((textBox9.Text.Trim().Length > 0) && (double.Parse(textBox9.Text) > 0.0))
                                    {
                                        if ((Convert.ToString(Form1denglu.main.bei33) == "1") || (Form1denglu.main.kaiqishoufei != "0"))
                                        {
                                            if (Form1denglu.main.shoufeimoshi2 == "2")
                                            {
                                                text2 = "1";
                                            }
                                        }
                                        if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zongzhongshoufei == "1"))
                                        {
                                            text2 = "1";
                                        }
                                    }
                                    // There is no beiyongjine column in this insert, so the values
                                    // go straight from fajian2 to tebieshu1.
                                    print = print + "values(" + p(str2) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(leijifahuo) + "," + p(tebieshu1) + "," + p(tebieshu2) + "," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",";
                                    print = print + p(yucunliushui) + "," + p(jinxiaoneil.Text.Trim()) + "," + p(xianjinleixing.Trim()) + "," + p(comboBox11.Text.Trim()) + "," + p(comboBox12.Text.Trim()) + "," + p(double.Parse(textBox37.Text.Trim())) + "," + p(double.Parse(textBox48.Text.Trim())) + "," + p(double.Parse(textBox39.Text.Trim())) + "," + p(Form1denglu.main.shijianqidian) + "," + p(double.Parse(textBox41.Text.Trim())) + "," + p(double.Parse(textBox43.Text.Trim())) + ",'_'," + p(comboBox7.Text.Trim()) + "," + p(comboBox8.Text.Trim()) + "," + p(comboBox9.Text.Trim()) + "," + p(hetongyue) + ",";
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // In kg mode maozhong and jingzhong are '0',
                                        // maozhongsibang is empty, and both time columns take the
                                        // pizhong time. shizhong is '0' and daxie is '零'.
                                        print = print + p(double.Parse(textBox6.Text.Trim())) + "," + p(double.Parse(textBox7.Text.Trim())) + "," + p(num) + "," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(textBox1.Text)) + ",'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(zhongliang) + "," + p(shijikouliang) + "," + p(comboBox1.Text.Trim()) + "," + p(textBox5.Text.Trim()) + ",'0'," + p(text2) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                                    }
                                    else if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        // In 吨 mode with "相加", yuanfa, sunhao, pizhong,
                                        // shijikouliang and lingkou are multiplied by 1000.
                                        print = print + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + "," + p(num) + "," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(textBox1.Text) * 1000.0) + ",'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(zhongliang) + "," + p(double.Parse(shijikouliang.Trim()) * 1000.0) + "," + p(comboBox1.Text.Trim()) + "," + p(double.Parse(textBox5.Text.Trim()) * 1000.0) + ",'0'," + p(text2) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                                    }
                                    else
                                    {
                                        // In 吨 mode without "相加", lingkou is written as typed.
                                        print = print + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + "," + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + "," + p(num) + "," + p(liushuihaol.Text.Trim()) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0'," + p(double.Parse(textBox1.Text) * 1000.0) + ",'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + "," + p(zhongliang) + "," + p(double.Parse(shijikouliang.Trim()) * 1000.0) + "," + p(comboBox1.Text.Trim()) + "," + p(textBox5.Text.Trim()) + ",'0'," + p(text2) + "," + p(textBox4.Text) + "," + p(comboBox5.Text) + "," + p(double.Parse(label39.Text.Trim())) + "," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + "," + p(JinDaxie.ConvertSum(textBox9.Text)) + "," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui());
                                    }
                                    // With zongzhongshoufei "1" and pricing or charging on,
                                    // feiyong is stored as '0' and shimaoshipi becomes
                                    // "pishoufei". Otherwise the parsed fee is stored.
                                    if ((Form1denglu.main.zongzhongshoufei == "1") && ((Form1denglu.main.qiyongdanjia != "0") || (Form1denglu.main.kaiqishoufei != "0")))
                                    {
                                        Form1denglu.main.shimaoshipi = "pishoufei";
                                        print = print + ",'0'," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(ycxinxi) + ")";
                                    }
                                    else
                                    {
                                        print = print + "," + p(double.Parse(textBox9.Text)) + "," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(ycxinxi) + ")";
                                    }
                                    // A failure here goes to the first-weighing catch, which
                                    // swallows it before buchongpaishe and the photos run.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, print, canshu.ToArray());
                                    buchongpaishe();
                                    // With shipin "1", the pi1..pi4 photos are copied to zhuapai,
                                    // overwriting any existing files, without a delete step first.
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            str = Form1denglu.main.tupianduanfile + @"\linshi\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string str12 = Form1denglu.main.tupianduanfile + @"\zhuapai\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            try
                                            {
                                                File.Copy(str + @"\" + liushuihaol.Text + "pi1.JPG", str12 + @"\" + liushuihaol.Text + "pi1.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                File.Copy(str + @"\" + liushuihaol.Text + "pi2.JPG", str12 + @"\" + liushuihaol.Text + "pi2.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                File.Copy(str + @"\" + liushuihaol.Text + "pi3.JPG", str12 + @"\" + liushuihaol.Text + "pi3.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                File.Copy(str + @"\" + liushuihaol.Text + "pi4.JPG", str12 + @"\" + liushuihaol.Text + "pi4.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            // With maopiriqi "11" the photos go to imgToDB in
                                            // "insert" mode.
                                            if (Form1denglu.main.maopiriqi == "11")
                                            {
                                                Form1denglu.main.imgToDB(liushuihaol.Text, str12, "pi", "insert");
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    zidongzhuangtai();
                                }
                                else
                                {
                                    string text5 = "1";
                                    // In 吨 mode the stored pizhong is divided by 1000 for display,
                                    // so 15000 shows as 15.
                                    if (Form1denglu.main.kgdun == "吨")
                                    {
                                        num10 /= 1000.0;
                                    }
                                    // text5 starts as "1". The dialog shows the chehao, this
                                    // textBox1 value, the stored pizhong and its time, and replies
                                    // through text5.
                                    yucuntishi creation2 = new yucuntishi(chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, num10.ToString(), str17);
                                    creation2.ShowDialog(this, ref text5);
                                    if (text5 == "1")
                                    {
                                        // On "1" the stored chechehao serial becomes liushuihaol,
                                        // zidingliushui and jinxiaoneil. No chengzhong row is
                                        // written on this path.
                                        liushuihaol.Text = str16;
                                        zidingliushui.Text = str16;
                                        jinxiaoneil.Text = str16;
                                        Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        Form1denglu.main.maopibangfei = "pi";
                                        canshu.Clear();
                                        // The chechehao row of that serial gets the current
                                        // descriptive fields and this weighing's pizhong, operator
                                        // name and time.
                                        sqlStr = "UPDATE chechehao set diqu = " + p(Form1denglu.main.diqu) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",guige=" + p(comboBox4.Text.Trim()) + ",bei1=" + p(comboBox5.Text.Trim()) + ",bei2=" + p(comboBox6.Text.Trim()) + ",bei3=" + p(comboBox7.Text.Trim()) + ",";
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            sqlStr = sqlStr + "pizhong=" + p(double.Parse(textBox1.Text.Trim())) + ",";
                                        }
                                        else
                                        {
                                            // In 吨 mode pizhong is stored multiplied by 1000, so a
                                            // typed 15 is stored as 15000.
                                            sqlStr = sqlStr + "pizhong=" + p(double.Parse(textBox1.Text.Trim()) * 1000.0) + ",";
                                        }
                                        print = sqlStr + "pizhongsibang=" + p(Form1denglu.main.name) + ",pizhongshijian=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + " ";
                                        print = print + " where liushuihao=" + p(str16);
                                        try
                                        {
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, print, canshu.ToArray());
                                            buchongpaishe();
                                            // After the update the weight and money fields are
                                            // made read-only, and button5 is disabled. The steps
                                            // after the branches therefore treat this as a
                                            // completed save.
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
                                            if (Form1denglu.main.shipin == "1")
                                            {
                                                // The existing pi files under this serial are
                                                // deleted, then recopied from linshi. Each copy has
                                                // its own try, and a missing source leaves that
                                                // target absent.
                                                string str12 = Form1denglu.main.tupianduanfile + @"\zhuapai\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                string str20 = str12 + @"\" + liushuihaol.Text.Trim() + "pi1.JPG";
                                                string str21 = str12 + @"\" + liushuihaol.Text.Trim() + "pi2.JPG";
                                                string str22 = str12 + @"\" + liushuihaol.Text.Trim() + "pi3.JPG";
                                                string str23 = str12 + @"\" + liushuihaol.Text.Trim() + "pi4.JPG";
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
                                                    string srcPath = Form1denglu.main.tupianduanfile + @"\linshi\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                    string destPath = Form1denglu.main.tupianduanfile + @"\zhuapai\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                    try
                                                    {
                                                        File.Copy(srcPath + @"\" + liushuihaol.Text + "pi1.JPG", destPath + @"\" + liushuihaol.Text + "pi1.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        File.Copy(srcPath + @"\" + liushuihaol.Text + "pi2.JPG", destPath + @"\" + liushuihaol.Text + "pi2.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        File.Copy(srcPath + @"\" + liushuihaol.Text + "pi3.JPG", destPath + @"\" + liushuihaol.Text + "pi3.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        File.Copy(srcPath + @"\" + liushuihaol.Text + "pi4.JPG", destPath + @"\" + liushuihaol.Text + "pi4.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    if (Form1denglu.main.maopiriqi == "11")
                                                    {
                                                        // imgToDB is called in "insert" mode even though the
                                                        // serial already existed in chechehao.
                                                        Form1denglu.main.imgToDB(liushuihaol.Text, destPath, "pi", "insert");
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
                                        zidongzhuangtai();
                                    }
                                    else
                                    {
                                        // Any other reply discards the weighing. qingchu runs,
                                        // textBox3 is emptied, and button6 is disabled.
                                        qingchu();
                                        textBox3.Text = "";
                                        button5.BackColor = Color.Transparent;
                                        button6.BackColor = Color.Transparent;
                                        button6.Enabled = false;
                                    }
                                }
                            }
                            else if (Form1denglu.main.chongfu == "2")
                            {
                                // chongfu "2" closes the open pz rows (wancheng '2') of this
                                // chehao by setting wancheng '1'. The chehao has its single quotes
                                // doubled, and no canshu is used.
                                sqlStr = "UPDATE chengzhong set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',wancheng = '1' where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='2' ";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr);
                                // pii is reset to 0 so the nested call takes the chechehao and
                                // insert path.
                                pii = 0;
                                Form1denglu.main.shijianqidian = yuanshijianqidian;
                                // The nested call does the whole save, including the steps after
                                // the try. The return below keeps this outer call from repeating
                                // them.
                                baocunhanshu();
                                gengxinbaocunshijian();
                                zidongzhuangtai();
                                return;
                            }
                            else if (Form1denglu.main.chongfu == "3")
                            {
                                // chongfu "3" reuses an open pz row and loads its serials into the
                                // form. When several rows match, the last one wins.
                                string sqlQuery = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao=@p0 and wancheng='2' ";
                                try
                                {
                                    DataTable table6 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlQuery, chehaoBox.Text.Trim() + textBox3.Text.Trim());
                                    string str18;
                                    foreach (DataRow row6 in table6.Rows)
                                    {
                                        if (Form1denglu.main.qiyongtiaoma == "1")
                                        {
                                            tiaomacode = row6["tiaoma"].ToString();
                                            if (tiaomacode.Trim() == "0")
                                            {
                                                str18 = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                                str18 = str18.Replace(" 0", "");
                                                tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + str18.Trim();
                                            }
                                        }
                                        liushuihaol.Text = row6[0].ToString();
                                        zidingliushui.Text = row6[1].ToString();
                                        jinxiaoneil.Text = row6[2].ToString();
                                    }
                                    // yunfeidaxie gets a fresh "皮重" plus the time one minute
                                    // before now, not the composed shijianqidian.
                                    str18 = "皮重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
                                    canshu.Clear();
                                    // The open row gets this weighing as its pizhong. wancheng is
                                    // not set, so it stays '2'.
                                    sqlStr = "UPDATE chengzhong set beiyongjine=" + p(chalv.ToString("f2")) + ",tiaoma=" + p(tiaomacode) + ",fajian1 = " + p(bencicunshu) + ",fajian2 = " + p(leijifahuo) + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",yucunliushui=" + p(yucunliushui) + ",leixing=" + p(xianjinleixing.Trim()) + ",jiesuan='_',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim()) + ",zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",pizhongyichang = " + p(pzyichang) + ",yichangxinxi = " + p(ycxinxi) + ",";
                                    // fahuoyuan is replaced only when yuanlaiyunfei is "0".
                                    if (yuanlaiyunfei == "0")
                                    {
                                        sqlStr = sqlStr + "fahuoyuan = " + p(Form1denglu.main.getzhibanliushui()) + ",";
                                    }
                                    print = sqlStr + "shuifenkouzhong=" + p(hetongyue) + ",bei6=" + p(comboBox11.Text.Trim()) + ",bei7=" + p(comboBox12.Text.Trim()) + ",yunfeidanjia=" + p(double.Parse(textBox37.Text.Trim())) + ",yingjieyunfei=" + p(double.Parse(textBox48.Text.Trim())) + ",yunfeijine=" + p(double.Parse(textBox39.Text.Trim())) + ",yunfeidaxie=" + p(str18) + ",kouyunfei=" + p(double.Parse(textBox41.Text.Trim())) + ",kouhuokuan=" + p(double.Parse(textBox43.Text.Trim())) + ",";
                                    // In kg mode maozhong and jingzhong are '0' and maozhongsibang
                                    // is a space. maozhongshijian repeats the pizhong time, and
                                    // daxie is a space.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        print = print + "yuanfa = " + p(double.Parse(textBox6.Text.Trim())) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim())) + ",lingkou2=" + p(num) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(textBox1.Text)) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(shijikouliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong=" + p(double.Parse(textBox9.Text)) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(liushuihaol.Text.Trim());
                                    }
                                    else if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        // In 吨 mode with "相加", pizhong, yuanfa, sunhao,
                                        // shijikouliang and lingkou are multiplied by 1000.
                                        print = print + "yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + ",lingkou2=" + p(num) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(textBox1.Text) * 1000.0) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(double.Parse(shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(double.Parse(textBox5.Text.Trim()) * 1000.0) + ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong=" + p(double.Parse(textBox9.Text)) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(liushuihaol.Text.Trim());
                                    }
                                    else
                                    {
                                        // In 吨 mode without "相加", lingkou stays as typed.
                                        print = print + "yuanfa = " + p(double.Parse(textBox6.Text.Trim()) * 1000.0) + ",sunhao = " + p(double.Parse(textBox7.Text.Trim()) * 1000.0) + ",lingkou2=" + p(num) + ",zhenghao=" + p(textBox3.Text.Trim()) + ",zhefangxishu=" + p(textBox11.Text.Trim()) + ",fangliang=" + p(textBox12.Text.Trim()) + ",jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",maozhong='0',pizhong=" + p(double.Parse(textBox1.Text) * 1000.0) + ",jingzhong='0',maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",pizhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",daxie=' ',feiyong2=" + p(double.Parse(label39.Text.Trim())) + ",zhongliang=" + p(zhongliang) + ",shijikouliang=" + p(double.Parse(shijikouliang.Trim()) * 1000.0) + ",lingkoupinming=" + p(comboBox1.Text.Trim()) + ",lingkou=" + p(textBox5.Text.Trim()) + ",shizhong='0',danjia=" + p(textBox4.Text) + ",bei1=" + p(comboBox5.Text) + ",feiyong=" + p(double.Parse(textBox9.Text)) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text) + " where liushuihao=" + p(liushuihaol.Text.Trim());
                                    }
                                    // A failure of the update, or of the photo work after it, is
                                    // swallowed. gengxinbaocunshijian and zidongzhuangtai still
                                    // run.
                                    try
                                    {
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, print, canshu.ToArray());
                                        buchongpaishe();
                                        // With shipin "1" the pi photos are captured under the
                                        // reused serial. Then the zhuapai copies are deleted and
                                        // recopied from linshi, and each step has its own try.
                                        if (Form1denglu.main.shipin == "1")
                                        {
                                            Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                            Form1denglu.main.maopibangfei = "pi";
                                            string str19 = Form1denglu.main.tupianduanfile + @"\zhuapai\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string str24 = str19 + @"\" + liushuihaol.Text.Trim() + "pi1.JPG";
                                            string str25 = str19 + @"\" + liushuihaol.Text.Trim() + "pi2.JPG";
                                            string str26 = str19 + @"\" + liushuihaol.Text.Trim() + "pi3.JPG";
                                            string str27 = str19 + @"\" + liushuihaol.Text.Trim() + "pi4.JPG";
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
                                                string srcPath = Form1denglu.main.tupianduanfile + @"\linshi\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                string destPath = Form1denglu.main.tupianduanfile + @"\zhuapai\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                try
                                                {
                                                    File.Copy(srcPath + @"\" + liushuihaol.Text + "pi1.JPG", destPath + @"\" + liushuihaol.Text + "pi1.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(srcPath + @"\" + liushuihaol.Text + "pi2.JPG", destPath + @"\" + liushuihaol.Text + "pi2.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(srcPath + @"\" + liushuihaol.Text + "pi3.JPG", destPath + @"\" + liushuihaol.Text + "pi3.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(srcPath + @"\" + liushuihaol.Text + "pi4.JPG", destPath + @"\" + liushuihaol.Text + "pi4.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                if (Form1denglu.main.maopiriqi == "11")
                                                {
                                                    Form1denglu.main.imgToDB(liushuihaol.Text, destPath, "pi", "insert");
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
                                gengxinbaocunshijian();
                                zidongzhuangtai();
                            }
                            else if (Form1denglu.main.chongfu == "1")
                            {
                                // chongfu "1" deletes the open pz rows of this chehao and saves
                                // again through a nested call. No return follows, so this call
                                // then also performs the emp update below.
                                sqlStr = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='2'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr);
                                pii = 0;
                                // pii was just reset, so the nested call takes the chechehao and
                                // insert path.
                                baocunhanshu();
                                zidongzhuangtai();
                            }
                            // The emp update runs after every pz case except chongfu "2",
                            // including after a rejected yucuntishi reply. dayincishu is the field
                            // plus one.
                            double num11 = dayincishu + 1.0;
                            canshu.Clear();
                            // This emp statement has no WHERE clause either.
                            sqlStr = "UPDATE emp set tiaoma=" + p(tiaomacode) + ",tebieshu1=" + p(tebieshu1) + ",tebieshu2=" + p(tebieshu2) + ",shijiliushui=" + p(DateTime.Now.ToString("yyyy-MM-dd")) + ",jinxiaoliushui=" + p(jinxiaoneil.Text.Trim()) + ",leixing=" + p(xianjinleixing.Trim()) + ",jiesuan=' ',bei3=" + p(comboBox7.Text.Trim()) + ",bei4=" + p(comboBox8.Text.Trim()) + ",bei5=" + p(comboBox9.Text.Trim()) + ",";
                            // On this path the fujian columns and fajian3 are reset to '0', not to
                            // a space.
                            sqlStr = sqlStr + "fujian1='0',fujian2='0',fujian3='0',fujian4='0',fujian5='0',fujian6='0',fajian3='0',baoguanyijian=' ',";
                            sqlStr = sqlStr + "bangfeiname=" + p(Form1denglu.main.bangfeiname) + ",danweiname=" + p(Form1denglu.main.danweiname) + ",dianhua=" + p(Form1denglu.main.dianhua) + ",dibuwenzi=" + p(Form1denglu.main.dibuwenzi) + ",jianbang=" + p(Form1denglu.main.jianbang) + ",baoguan=" + p(Form1denglu.main.baoguan) + ",siji=" + p(Form1denglu.main.siji) + ",yilian=" + p(Form1denglu.main.yilian) + ",erlian=" + p(Form1denglu.main.erlian) + ",sanlian=" + p(Form1denglu.main.sanlian) + ",silian=" + p(Form1denglu.main.silian) + ",wulian=" + p(Form1denglu.main.wulian) + ",";
                            sqlStr = sqlStr + "bei6=" + p(comboBox11.Text.Trim()) + ",bei7=" + p(comboBox12.Text.Trim()) + ",";
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                            {
                                sqlStr = sqlStr + "kouliangname = " + p(comboBox1.Text) + ",";
                            }
                            else
                            {
                                sqlStr = sqlStr + "kouliangname = " + p(Form1denglu.main.kouliangname) + ",";
                            }
                            sqlStr = sqlStr + "zidingliushui =" + p(zidingliushui.Text) + ",diqu = " + p(Form1denglu.main.diqu) + ",quhao = " + p(Form1denglu.main.quhao) + ",gongsi = " + p(Form1denglu.main.gongsi) + ",yichangxinxi = " + p(ycxinxi) + ",";
                            // The serial and "No:" placement follow the same rules as on the other
                            // paths.
                            if (Form1denglu.main.liushuiguize == "chazhang")
                            {
                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(chazhangliushui.Text.Trim()) + ",";
                            }
                            else if (Form1denglu.main.suodingmaopi == "0")
                            {
                                if (Form1denglu.main.liushuiyangshi == "0")
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(liushuihaol.Text.Substring(kongge(liushuihaol.Text))) + ",";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + ",";
                                    }
                                }
                                else if (Form1denglu.main.liushuiguize == "riqi")
                                {
                                    sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(liushuihaol.Text) + ",";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(zidingliushui.Text) + ",";
                                }
                            }
                            else if (Form1denglu.main.liushuiyangshi == "1")
                            {
                                sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                            }
                            else if (Form1denglu.main.liushuiyangshi == "3")
                            {
                                sqlStr = sqlStr + "noduan=' ',nochang = 'No:',liushuihao=" + p(jinxiaoneil.Text) + ",";
                            }
                            else
                            {
                                sqlStr = sqlStr + "noduan='No:',nochang = ' ',liushuihao=" + p(jinxiaoneil.Text) + ",";
                            }
                            // An empty or "0" value becomes a space here too. A throw part way
                            // leaves out the later columns but the update still runs.
                            try
                            {
                                if (bencicunshu == 0.0)
                                {
                                    sqlStr = sqlStr + "fajian1=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "fajian1=" + p(bencicunshu.ToString()) + ",";
                                }
                                if (leijifahuo == 0.0)
                                {
                                    sqlStr = sqlStr + "fajian2=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "fajian2=" + p(leijifahuo.ToString()) + ",";
                                }
                                if ((textBox6.Text.Trim().Length == 0) || (textBox6.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "yuanfa=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "yuanfa=" + p(textBox6.Text) + ",";
                                }
                                if ((textBox37.Text.Trim().Length == 0) || (textBox37.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "yunfeidanjia=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "yunfeidanjia=" + p(textBox37.Text.Trim()) + ",";
                                }
                                if ((textBox48.Text.Trim().Length == 0) || (textBox48.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "yingjieyunfei=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "yingjieyunfei=" + p(textBox48.Text.Trim()) + ",";
                                }
                                if ((textBox39.Text.Trim().Length == 0) || (textBox39.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "yunfeijine=' ',yunfeidaxie=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "yunfeijine=" + p(textBox39.Text.Trim()) + ",yunfeidaxie=" + p(JinDaxie.ConvertSum(textBox39.Text.Trim())) + ",";
                                }
                                if ((textBox41.Text.Trim().Length == 0) || (textBox41.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "kouyunfei=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "kouyunfei=" + p(textBox41.Text.Trim()) + ",";
                                }
                                if (hetongyue == 0.0)
                                {
                                    sqlStr = sqlStr + "hetongyue=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "hetongyue=" + p(hetongyue) + ",";
                                }
                                if ((textBox7.Text.Trim().Length == 0) || (textBox7.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "sunhao=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "sunhao=" + p(textBox7.Text) + ",";
                                }
                                // With yucunliushui longer than 2 characters and erhao "44", the
                                // money columns are blanked.
                                if ((yucunliushui.Length > 2) && (Form1denglu.main.erhao == "44"))
                                {
                                    sqlStr = sqlStr + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                }
                                else
                                {
                                    if ((textBox4.Text.Trim().Length == 0) || (textBox4.Text.Trim() == "0"))
                                    {
                                        sqlStr = sqlStr + "danjia=' ',";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "danjia=" + p(textBox4.Text) + ",";
                                    }
                                    if ((textBox43.Text.Trim().Length == 0) || (textBox43.Text.Trim() == "0"))
                                    {
                                        sqlStr = sqlStr + "kouhuokuan=' ',";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "kouhuokuan=" + p(textBox43.Text.Trim()) + ",";
                                    }
                                    if ((textBox9.Text.Trim().Length == 0) || (textBox9.Text.Trim() == "0"))
                                    {
                                        sqlStr = sqlStr + "jinedaxie=' ',feiyong=' ',";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "jinedaxie=" + p(JinDaxie.ConvertSum(textBox9.Text)) + ",feiyong=" + p(textBox9.Text) + ",";
                                    }
                                    if ((label39.Text.Trim().Length == 0) || (label39.Text.Trim() == "0"))
                                    {
                                        sqlStr = sqlStr + "feiyong2=' ',";
                                    }
                                    else
                                    {
                                        sqlStr = sqlStr + "feiyong2=" + p(label39.Text.Trim()) + ",";
                                    }
                                }
                                if ((textBox2.Text.Trim().Length == 0) || (textBox2.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "lingkou2=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "lingkou2=" + p(textBox2.Text) + ",";
                                }
                                if ((textBox11.Text.Trim().Length == 0) || (textBox11.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "zhefangxishu=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "zhefangxishu=" + p(textBox11.Text) + ",";
                                }
                                if ((textBox12.Text.Trim().Length == 0) || (textBox12.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "fangliang=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "fangliang=" + p(textBox12.Text) + ",";
                                }
                                if ((textBox1.Text.Trim().Length == 0) || (textBox1.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "pizhong=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "pizhong=" + p(textBox1.Text) + ",";
                                }
                                if ((label23.Text.Trim().Length == 0) || (label23.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "jingzhong=' ',daxie=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "jingzhong=" + p(label23.Text) + ",daxie=" + p(label25.Text.Trim()) + ",";
                                }
                                if ((textBox8.Text.Trim().Length == 0) || (textBox8.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "maozhong=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "maozhong=" + p(textBox8.Text) + ",";
                                }
                                if ((textBox5.Text.Trim().Length == 0) || (textBox5.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "lingkou=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "lingkou=" + p(textBox5.Text.Trim()) + ",";
                                }
                                if (shijikouliang == "0")
                                {
                                    sqlStr = sqlStr + "shijikouliang=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "shijikouliang=" + p(shijikouliang) + ",";
                                }
                                if ((label38.Text.Trim().Length == 0) || (label38.Text.Trim() == "0"))
                                {
                                    sqlStr = sqlStr + "shizhong=' ',";
                                }
                                else
                                {
                                    sqlStr = sqlStr + "shizhong=" + p(label38.Text) + ",";
                                }
                            }
                            catch
                            {
                            }
                            // maozhongsibang and maozhongshijian are a space because no maozhong
                            // exists yet after a pz first weighing.
                            print = sqlStr + "dayincishu=" + p(num11) + ",kgdun=" + p(Form1denglu.main.kgdun) + ",chehao=" + p(text.Trim()) + ",pinming=" + p(comboBox2.Text.Trim()) + ",danwei=" + p(comboBox3.Text.Trim()) + ",bilishoufei=" + p(Form1denglu.main.bilishoufei) + ",maozhongsibang=' ',pizhongsibang=" + p(pizhongsibangl.Text) + ",maozhongshijian=' ',pizhongshijian=" + p(pizhongshijianl.Text.Trim()) + ",riqi=" + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",gongsiname=" + p(Form1denglu.main.gongsiname) + ",zhongliang=" + p(zhongliang) + ",lingkoupinming=" + p(comboBox1.Text.Trim());
                            // When maozhongshijianl is empty, the pizhong time becomes
                            // ruchangshijian.
                            try
                            {
                                if (maozhongshijianl.Text.Trim().Length == 0)
                                {
                                    print = print + ",chuchangshijian=' ',ruchangshijian=" + p(pizhongshijianl.Text.Trim());
                                }
                                else if (pizhongshijianl.Text.Trim().Length == 0)
                                {
                                    print = print + ",chuchangshijian=' ',ruchangshijian=" + p(maozhongshijianl.Text.Trim());
                                }
                                else
                                {
                                    DateTime time7 = DateTime.Parse(maozhongshijianl.Text.Trim());
                                    DateTime time8 = DateTime.Parse(pizhongshijianl.Text.Trim());
                                    if (time7 > time8)
                                    {
                                        print = print + ",chuchangshijian=" + p(maozhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(pizhongshijianl.Text.Trim());
                                    }
                                    else
                                    {
                                        print = print + ",chuchangshijian=" + p(pizhongshijianl.Text.Trim()) + ",ruchangshijian=" + p(maozhongshijianl.Text.Trim());
                                    }
                                }
                            }
                            catch
                            {
                            }
                            print = print + ",bei1=" + p(comboBox5.Text) + ",bei2=" + p(comboBox6.Text) + ",guige=" + p(comboBox4.Text);
                            // emp is written through strDSNbendi. A failure goes to the
                            // first-weighing catch and skips the pizhs and button updates.
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, print, canshu.ToArray());
                            // Removing before adding leaves a single entry for the number in
                            // pizhs. The completing mz save removes it later.
                            Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                            Form1denglu.main.pizhs.Add(textBox3.Text.Trim());
                            Form1denglu.main.maopibangfei = "pi";
                            // Once liushuihaol has text, the buttons switch to the saved state,
                            // and a disabled button5 enables the post-save steps.
                            if (liushuihaol.Text.Length > 0)
                            {
                                button4.Enabled = false;
                                button4.BackColor = Color.Transparent;
                                button5.BackColor = Color.Transparent;
                                button5.Enabled = false;
                                button6.Enabled = true;
                                button6.BackColor = Color.PaleGreen;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // 小磅预存: 预存款未处理时, 磅费从余额扣除并提示核对
                if (Form1denglu.main.bei6jin == "11" && !yucunyichulu && double.Parse(textBox9.Text.Trim()) > 0)
                {
                    // The condition parses textBox9 directly. A non-numeric fee throws, and the
                    // outer catch then skips everything up to the end of the try.
                    chuliweikoukuan();
                    Koukuanweichenggong koukuan = new Koukuanweichenggong();
                    koukuan.ShowDialog();
                }
                // A disabled button5 is taken as the sign that a row was saved. The summary
                // dialogs and the double save below depend on it.
                if (!button5.Enabled)
                {
                    // When the deposit was processed, Tishi summarises it. With bei7namenei "1" it
                    // is shown every time; with "11" it is shown only when hetongyue has gone
                    // below 0.
                    if (yucunyichulu)
                    {
                        if (Form1denglu.main.bei7namenei == "1")
                        {
                            // dun is formatted with two decimals and a trailing ".00" is dropped,
                            // so 12 shows as "12" and 12.5 as "12.50".
                            Tishi creation = new Tishi(comboBox3.Text, ccd.ToString(), textBox9.Text.Trim(), em.ToString(), yudundun.ToString(), label38.Text.Trim(), dun.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                            creation.ShowDialog();
                        }
                        else if ((Form1denglu.main.bei7namenei == "11") && (hetongyue < 0.0))
                        {
                            Tishi creation2 = new Tishi(comboBox3.Text, ccd.ToString(), textBox9.Text.Trim(), em.ToString(), yudundun.ToString(), label38.Text.Trim(), dun.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                            creation2.ShowDialog();
                        }
                    }
                    // With checkBox2 ticked, a second open row is stored from this weighing. The
                    // case mz with zhuanhuanguo set matches neither branch below and stores
                    // nothing.
                    if (checkBox2.Checked)
                    {
                        string str3;
                        string str4;
                        string textboxTxt;
                        // For mz not yet switched, or pz after zhuanhuanguo, this weighing's
                        // maozhong (textBox8) is offered as the pizhong of a new open row.
                        if (((maopi == "mz") && !zhuanhuanguo) || ((maopi == "pz") && zhuanhuanguo))
                        {
                            try
                            {
                                // The double save needs label23 above 0. A parse failure is
                                // swallowed, and checkBox2 then stays ticked.
                                if ((label23.Text.Trim().Length > 0) && (double.Parse(label23.Text.Trim()) > 0.0))
                                {
                                    str3 = "";
                                    // When label44 mentions 预存, the dialog also shows the stored
                                    // pizhong and the kgdun unit.
                                    if (label44.Text.Contains("预存"))
                                    {
                                        str3 = "该车已预存皮重: " + textBox1.Text + " " + Form1denglu.main.kgdun;
                                    }
                                    // str4 starts as "8". Only a reply of "1" stores the second
                                    // row; any other reply clears checkBox2.
                                    str4 = "8";
                                    Duocizhuangxie duocizhuangxie1 = new Duocizhuangxie(text, textBox8.Text, textBox1.Text, label23.Text, str3, pizhongshijianl.Text);
                                    duocizhuangxie1.ShowDialog(this, ref str4);
                                    if (str4 == "1")
                                    {
                                        // A new serial is produced for the second row before
                                        // liushuihaol is read.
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
                                        textboxTxt = "";
                                        // With suodingmaopi "1", jinxiaoliushui is a dashed
                                        // placeholder in the current style, with dashes where the
                                        // count would go. Otherwise jinxiaoliushui is liushuihaol.
                                        if (Form1denglu.main.suodingmaopi == "1")
                                        {
                                            if (Form1denglu.main.liushuiyangshi == "1")
                                            {
                                                textboxTxt = DateTime.Now.ToString("yyyy-MM-dd ----");
                                            }
                                            else if (Form1denglu.main.liushuiyangshi == "3")
                                            {
                                                textboxTxt = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                            }
                                            else
                                            {
                                                textboxTxt = "----";
                                            }
                                        }
                                        else
                                        {
                                            textboxTxt = liushuihaol.Text;
                                        }
                                        // yunfeidaxie is "皮重" plus the time one minute before now.
                                        string str27 = "皮重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
                                        canshu.Clear();
                                        print = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(" + p(str2) + "," + p(tiaomacode) + ",";
                                        // The values follow the column list item by item.
                                        // jinxiaoliushui takes textboxTxt, and yuanfa, sunhao and
                                        // lingkou2 are '0'.
                                        print = print + p(bencicunshu) + "," + p(leijifahuo) + "," + p(str27) + ",'0'," + p(tebieshu1) + "," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(yucunliushui) + "," + p(textboxTxt) + "," + p(xianjinleixing.Trim()) + ",'_'," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(ycxinxi) + ",'0','0','0',";
                                        print = print + p(liushuihaol.Text) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",'0',";
                                        // maozhong is the literal '0' before this, and textBox8
                                        // goes into pizhong, multiplied by 1000 in any unit other
                                        // than kg.
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            print = print + p(double.Parse(textBox8.Text)) + ",";
                                        }
                                        else
                                        {
                                            print = print + p(double.Parse(textBox8.Text) * 1000.0) + ",";
                                        }
                                        // jingzhong, feiyong, zhongliang, shijikouliang, lingkou
                                        // and shizhong are '0', lingkoupinming is a space, and
                                        // daxie and jinedaxie are '零'. wancheng is '2', the value
                                        // the pz path uses for an open row.
                                        print = print + "'0',''," + p(pizhongsibangl.Text) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(pizhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0','0',' ','0','0','2'," + p(textBox4.Text) + "," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, print, canshu.ToArray());
                                        System.Windows.Forms.MessageBox.Show("保存成功! 同时把本次" + Form1denglu.main.maozhongname + ":" + textBox8.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.pizhongname, "保存成功!同时保存两条数据!");
                                        // checkBox2 is cleared and disabled whichever reply was
                                        // given, so one weighing can store at most one extra row
                                        // this way.
                                        checkBox2.Checked = false;
                                        checkBox2.Enabled = false;
                                    }
                                    else
                                    {
                                        checkBox2.Checked = false;
                                        checkBox2.Enabled = false;
                                        System.Windows.Forms.MessageBox.Show("保存净重成功！", "取消同时存为皮重");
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
                                // For plain pz, textBox1 is stored without asking as the maozhong
                                // of a new open row. checkBox2 is left as it is.
                                if ((label23.Text.Trim().Length > 0) && (double.Parse(label23.Text.Trim()) > 0.0))
                                {
                                    // A new serial is produced before liushuihaol is read for the
                                    // second row.
                                    chanshengliushuihao();
                                    if (textBox5.Text.Trim().Length == 0)
                                    {
                                        textBox5.Text = "0";
                                    }
                                    textboxTxt = "";
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            textboxTxt = DateTime.Now.ToString("yyyy-MM-dd ----");
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            textboxTxt = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                        }
                                        else
                                        {
                                            textboxTxt = "----";
                                        }
                                    }
                                    else
                                    {
                                        textboxTxt = liushuihaol.Text;
                                    }
                                    // yunfeidaxie is "毛重" plus the time one minute before now.
                                    string str28 = "毛重" + DateTime.Now.AddMinutes(-1.0).ToString("yyyy-MM-dd HH:mm:ss");
                                    canshu.Clear();
                                    print = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values(" + p(str2) + "," + p(tiaomacode) + "," + p(bencicunshu) + "," + p(leijifahuo) + "," + p(str28) + "," + p(tebieshu2) + ",'0'," + p(chazhangliushui.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd")) + "," + p(yucunliushui) + ",";
                                    print = print + p(textboxTxt) + "," + p(xianjinleixing.Trim()) + ",'_'," + p(zidingliushui.Text) + "," + p(Form1denglu.main.diqu) + "," + p(Form1denglu.main.quhao) + "," + p(Form1denglu.main.gongsi) + "," + p(pzyichang) + "," + p(ycxinxi) + ",'0','0','0'," + p(liushuihaol.Text) + "," + p(text.Trim()) + "," + p(comboBox2.Text.Trim()) + "," + p(comboBox3.Text.Trim()) + ",";
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // textBox1 goes into maozhong, multiplied by 1000 in any
                                        // unit other than kg.
                                        print = print + p(double.Parse(textBox1.Text)) + ",";
                                    }
                                    else
                                    {
                                        print = print + p(double.Parse(textBox1.Text) * 1000.0) + ",";
                                    }
                                    // pizhong and jingzhong are '0', and both time columns take
                                    // the maozhong time. wancheng is '0', the value the mz path
                                    // uses for an open row.
                                    print = print + "'0','0'," + p(maozhongsibangl.Text) + ",''," + p(maozhongshijianl.Text.Trim()) + "," + p(maozhongshijianl.Text.Trim()) + "," + p(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + ",'零'," + p(textBox11.Text.Trim()) + "," + p(textBox12.Text.Trim()) + ",'0','0','0',' ','0','0','0'," + p(textBox4.Text) + "," + p(comboBox5.Text) + ",'0'," + p(comboBox6.Text) + "," + p(comboBox4.Text.Trim()) + ",'零'," + p(textBox3.Text.Trim()) + "," + p(Form1denglu.main.getzhibanliushui()) + ")";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, print, canshu.ToArray());
                                    System.Windows.Forms.MessageBox.Show("保存成功!  同时把本次" + Form1denglu.main.pizhongname + ":" + textBox1.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.maozhongname, "保存成功!  同时保存两条数据!");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // checkBox1 is cleared and disabled at the end of every save that reaches this
                // point without an exception.
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
            }
            catch (Exception ee)
            {
                // Exceptions not handled closer in end up here, including the rethrow after a
                // failed completing insert. The message is shown and the steps below still run.
                MessageBox.Show(ee.Message);
            }
            // shijianqidian is cleared on every path that reaches this point, so the next save
            // composes its time afresh. The early returns inside the try skip this line.
            Form1denglu.main.shijianqidian = "";
            // With jiluB "1", the save flag of the scale named in textBox10 is lowered: baocunblg2
            // for "2号秤" and baocunblg for any other name.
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
            // The post-save steps run only when button5 is disabled, which the save paths do once
            // liushuihaol has text.
            if (!button5.Enabled)
            {
                try
                {
                    // The LED update has its own try, so a display failure does not stop the steps
                    // after it.
                    zhixingLED();
                }
                catch
                {
                }
                try
                {
                    // With qiyongxp "2", yuzhuang rows of this chehao with beiyong3 0 are set to
                    // 1, and the number leaves pizhs. A failure is swallowed.
                    if (Form1denglu.main.qiyongxp == "2")
                    {
                        sqlStr = "UPDATE yuzhuang set beiyong3 = 1 where chehao=@p0 and beiyong3 = 0";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr, chehaoBox.Text.Trim() + textBox3.Text.Trim());
                        Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                    }
                }
                catch
                {
                }
                if (Form1denglu.main.qiyonghetong == "1")
                {
                    // The contract update runs only with qiyonghetong "1", after the rows are
                    // saved.
                    gengxinhetong();
                }
                // Every weight, money and freight field becomes read-only, and the combo boxes and
                // editing buttons are disabled. The saved values can then no longer be edited on
                // this form.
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
                button10.Enabled = false;
                button11.Enabled = false;
                button12.Enabled = false;
                button13.Enabled = false;
                button14.Enabled = false;
                button16.Enabled = false;
                button17.Enabled = false;
                button18.Enabled = false;
                // Focus moves to button6, the one button the save paths leave enabled.
                button6.Focus();
                // Upload is requested only with qiyongyuancheng "1", shangchuanmoshi "0" and text
                // in label23.
                if (((Form1denglu.main.qiyongyuancheng == "1") && (Form1denglu.main.shangchuanmoshi == "0")) && (label23.Text.Trim().Length > 0))
                {
                    Form1denglu.main.Runningshangchuan = true;
                    Form1denglu.main.shangchuan = true;
                }
                // The broadcast runs with bei3nei "1".
                if (Form1denglu.main.bei3nei == "1")
                {
                    bobaohanshu();
                }
                if (Form1denglu.main.baocunguanbi == "1")
                {
                    // With baocunguanbi "1", the form closes only when label23 is empty or "0" and
                    // a serial exists, which is the case after a first weighing.
                    if (((label23.Text.Trim().Length == 0) || (label23.Text.Trim() == "0")) && ((liushuihaol.Text.Length > 0) && !button5.Enabled))
                    {
                        System.Windows.Forms.MessageBox.Show("保存成功!");
                        base.Close();
                    }
                }
                // data runs after every successful save, including when Close was just requested
                // above.
                Form1denglu.main.data();
            }
            // With qiyongxiaoshou not "0" and a huayanlishui present, its state is changed whether
            // or not the save succeeded.
            if ((Form1denglu.main.qiyongxiaoshou != "0") && (huayanlishui.Trim().Length > 0))
            {
                ChangeZhuangTai(huayanlishui);
            }
            try
            {
                // The card number is cleared after every save attempt that reaches this point.
                lab_kahao.Text = "";
                if (Form1denglu.main.moshi == "2")
                {
                    Form1denglu.main.duankaiflg00 = false;
                    // With moshi "2", duankaiflg00 is lowered and this command text is passed
                    // unchanged to zhixingPLCzhiling. A failure is swallowed.
                    Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                }
            }
            catch
            {
            }
            // Reading index 2 needs a Ledneirong1 array of at least three items. A shorter array
            // throws out of this method, since this check is outside any try.
            if ((Form1denglu.main.Ledneirong1[0] == "11") || (Form1denglu.main.Ledneirong1[2] == "1"))
            {
                Form1denglu.main.kongxianflg = true;
            }
        }
    }
}
