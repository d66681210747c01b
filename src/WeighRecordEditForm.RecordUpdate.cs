/*
 * Writes the edited record shown in this form back to the chengzhong row whose liushuihao equals
 * the trimmed text of textBox20. Before writing, it builds a text log of every compared field
 * whose trimmed control text differs from the value held earlier in the yuan* and original*
 * fields. When the settings ask for it, the log is shown in the Chayixinxi dialog, which either
 * returns replacement text or cancels the save through editAllowed. After the main UPDATE it may
 * recount matching rows to store running totals and a jinxiaoliushui serial on the same row, then
 * advances jiluR in the Color table. Settings read from Form1denglu.main decide which fields are
 * logged, whether weights are multiplied by 1000, and how rows are grouped for totals.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.OleDb;

namespace JALBELIO
{
    public partial class WeighRecordEditForm : ImeForm
    {
        /// <summary>
        /// Doubles every single quote so the text can sit inside a single-quoted SQL literal in the
        /// statements built below, for example a'b becomes a''b. A null input is returned as null,
        /// and every other character passes through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Works in three stages that share the log in yuanyin, the editAllowed gate and the
        /// tishiwenzi message. First the log is built by comparing originals with control text.
        /// Then the dialog may replace the log or cancel the save. Then, only while editAllowed is
        /// true, the row is updated, totals are refreshed and jiluR is advanced. Nothing is
        /// returned; the outcome is left in tishiwenzi and editAllowed.
        /// </summary>
        private void SaveWeighRecordChanges()
        {
            //********************************************开启修改处
            string yuanyin = "";

            // When chehaoBox shows 牛, textBox10 and textBox15 are forced to the textBox11 value
            // and three boxes are set to "0" before any comparison. The log and the UPDATE both
            // see these forced values, and the same case later fixes wancheng at '1'.
            if (chehaoBox.Text == "牛")
            {
                textBox10.Text = textBox11.Text;
                textBox15.Text = textBox11.Text;
                textBox5.Text = "0";
                textBox16.Text = "0";
                textBox42.Text = "0";
            }
            // Set before any check, so youcaozuo ends up true even when the dialog later cancels
            // the save or the UPDATE fails.
            Form1denglu.main.youcaozuo = true;
            // The current value joins the trimmed chehaoBox text with the untrimmed textBox8 text,
            // e.g. A and 123 give A123. Both sides are trimmed only for the comparison on the next
            // line.
            string chehaoxin = chehaoBox.Text.Trim() + textBox8.Text;
            if (yuanchehao.Trim() != chehaoxin.Trim())
            {
                yuanyin += "原" + Form1denglu.main.chehaoname + ":" + yuanchehao + " ";

            }
            // Text fields log 无 in place of an empty original, so filling a field that was blank
            // still produces an entry such as 原, the label, then :无.
            if (yuanpinming.Trim() != textBox7.Text.Trim())
            {
                if (yuanpinming.Trim().Length > 0)
                {
                    yuanyin += "原" + Form1denglu.main.pinmingname + ":" + yuanpinming + " ";
                }
                else
                {
                    yuanyin += "原" + Form1denglu.main.pinmingname + ":无 ";
                }
            }
            if (originalUnitName.Trim() != textBox6.Text.Trim())
            {
                if (originalUnitName.Trim().Length > 0)
                {
                    yuanyin += "原" + Form1denglu.main.danweiname + ":" + originalUnitName + " ";
                }
                else
                {
                    yuanyin += "原" + Form1denglu.main.danweiname + ":无 ";
                }
            }
            // Optional fields are compared only while their enable setting is not "0"; a disabled
            // field is never logged even if its box changed. The same pattern repeats for bei1
            // through bei7, each tied to its own original field and text box.
            if (Form1denglu.main.qiyongguige != "0" && yuanguige.Trim() != textBox1.Text.Trim())
            {
                if (yuanguige.Trim().Length > 0)
                {
                    yuanyin += "原" + Form1denglu.main.guigename + ":" + yuanguige + " ";
                }
                else
                {
                    yuanyin += "原" + Form1denglu.main.guigename + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei1 != "0" && originalExtra1.Trim() != textBox4.Text.Trim())
            {
                if (originalExtra1.Trim().Length > 0)
                {
                    yuanyin += "原" + Form1denglu.main.bei1name + ":" + originalExtra1 + " ";
                }
                else
                {
                    yuanyin += "原" + Form1denglu.main.bei1name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei2 != "0" && originalExtra2.Trim() != textBox12.Text.Trim())
            {
                if (originalExtra2.Trim().Length > 0)
                {
                    yuanyin += "原" + Form1denglu.main.bei2name + ":" + originalExtra2 + " ";
                }
                else
                {
                    yuanyin += "原" + Form1denglu.main.bei2name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei3 != "0" && yuanbei3.Trim() != textBox49.Text.Trim())
            {
                if (yuanbei3.Trim().Length > 0)
                {
                    yuanyin += "原" + Form1denglu.main.bei3name + ":" + yuanbei3 + " ";
                }
                else
                {
                    yuanyin += "原" + Form1denglu.main.bei3name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei4 != "0" && yuanbei4.Trim() != textBox51.Text.Trim())
            {
                if (yuanbei4.Trim().Length > 0)
                {
                    yuanyin += "原" + Form1denglu.main.bei4name + ":" + yuanbei4 + " ";
                }
                else
                {
                    yuanyin += "原" + Form1denglu.main.bei4name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei5 != "0" && yuanbei5.Trim() != textBox53.Text.Trim())
            {
                if (yuanbei5.Trim().Length > 0)
                {
                    yuanyin += "原" + Form1denglu.main.bei5name + ":" + yuanbei5 + " ";
                }
                else
                {
                    yuanyin += "原" + Form1denglu.main.bei5name + ":无 ";
                }
            }

            if (Form1denglu.main.qiyongbei6 != "0" && yuanbei6.Trim() != textBox58.Text.Trim())
            {
                if (yuanbei6.Trim().Length > 0)
                {
                    yuanyin += "原" + Form1denglu.main.bei6name + ":" + yuanbei6 + " ";
                }
                else
                {
                    yuanyin += "原" + Form1denglu.main.bei6name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei7 != "0" && yuanbei7.Trim() != textBox60.Text.Trim())
            {
                if (yuanbei7.Trim().Length > 0)
                {
                    yuanyin += "原" + Form1denglu.main.bei7name + ":" + yuanbei7 + " ";
                }
                else
                {
                    yuanyin += "原" + Form1denglu.main.bei7name + ":无 ";
                }
            }

            // Weights are compared as trimmed text, not as numbers, so an original of 100 against
            // a box showing 100.0 is logged as a change.
            if (yuanmaozhong.Trim() != textBox11.Text.Trim())
            {
                yuanyin += "原" + Form1denglu.main.maozhongname + ":" + yuanmaozhong + " ";
            }
            if (yuanpizhong.Trim() != textBox5.Text.Trim())
            {
                yuanyin += "原" + Form1denglu.main.pizhongname + ":" + yuanpizhong + " ";
            }
            if (yuanjingzhong.Trim() != textBox10.Text.Trim())
            {
                yuanyin += "原" + Form1denglu.main.jingzhongname + ":" + yuanjingzhong + " ";
            }
            // The first deduction is checked when qiyonglingkou is anything but "0", while the
            // second needs qiyongkou2 to be exactly "1"; any other value of qiyongkou2 skips it.
            if (Form1denglu.main.qiyonglingkou != "0" && yuankou1.Trim() != textBox16.Text.Trim())
            {
                yuanyin += "原" + Form1denglu.main.kouliangname + ":" + yuankou1 + " ";
            }
            if (Form1denglu.main.qiyongkou2 == "1" && yuankou2.Trim() != textBox42.Text.Trim())
            {
                yuanyin += "原" + Form1denglu.main.lingkou2name + ":" + yuankou2 + " ";
            }
            // The textBox15 change is skipped when the log already holds 原, the net label and :0,
            // which only happens if the net entry was added above. Contains matches a prefix, so
            // an old net of 0, 0.5 or 05 suppresses this entry, while an old net of 12 does not.
            if (!yuanyin.Contains("原" + Form1denglu.main.jingzhongname + ":0"))
            {
                if (Form1denglu.main.qiyonglingkou != "0" && yuanshizhong.Trim() != textBox15.Text.Trim())
                {
                    yuanyin += "原" + Form1denglu.main.shizhongname + ":" + yuanshizhong + " ";
                }
            }
            if (Form1denglu.main.qiyongdanjia != "0" && originalUnitPrice.Trim() != textBox3.Text.Trim())
            {
                yuanyin += "原" + Form1denglu.main.danjianame + ":" + originalUnitPrice + " ";
            }
            // The amount in textBox19 is compared when either unit prices or charging are enabled,
            // so it can be logged even while prices are switched off.
            if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
            {
                if (yuanjine.Trim() != textBox19.Text.Trim())
                {
                    yuanyin += "原" + Form1denglu.main.bangfeiname + ":" + yuanjine + " ";
                }
            }
            // The three freight values are compared only when qiyongyunfei is exactly "1"; they
            // have no separate enable settings of their own.
            if (Form1denglu.main.qiyongyunfei == "1")
            {
                if (yuanyunfeijine.Trim() != textBox66.Text.Trim())
                {
                    yuanyin += "原" + Form1denglu.main.yunfeiname + ":" + yuanyunfeijine + " ";
                }
                if (yuankouyunfei.Trim() != textBox63.Text.Trim())
                {
                    yuanyin += "原" + Form1denglu.main.kouyunfeiname + ":" + yuankouyunfei + " ";
                }
                if (yuanyunfeidanjia.Trim() != textBox65.Text.Trim())
                {
                    yuanyin += "原" + Form1denglu.main.yundanjianame + ":" + yuanyunfeidanjia + " ";
                }
            }
            if (Form1denglu.main.qiyongkouhuokuan != "0" && yuankouhuokuan.Trim() != textBox61.Text.Trim())
            {
                yuanyin += "原" + Form1denglu.main.koukuanname + ":" + yuankouhuokuan + " ";
            }
            // Unlike the other entries, this one uses the fixed label 原合同余额 rather than a
            // configured name, and it is checked when either of the two prepay settings is "1".
            if (Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1")
            {
                if (yuanshuifenkouzhong.Trim() != textBox72.Text.Trim())
                {
                    yuanyin += "原合同余额:" + yuanshuifenkouzhong + " ";
                }
            }
            if (Form1denglu.main.qiyongfangliang != "0")
            {
                if (yuanfangliang.Trim() != textBox9.Text.Trim())
                {
                    yuanyin += "原" + Form1denglu.main.fangliangname + ":" + yuanfangliang + " ";
                }
            }

            // Both entries here require the original yuanyuanfa to be something other than "0".
            // The second compares yuansunhao with textBox46 but is still gated on yuanyuanfa, so a
            // record whose original yuanfa was "0" logs neither.
            if (Form1denglu.main.qiyongyuanfa != "0")
            {
                if (yuanyuanfa.Trim() != "0" && yuanyuanfa.Trim() != textBox44.Text.Trim())
                {
                    yuanyin += "原" + Form1denglu.main.yuanfaname + ":" + yuanyuanfa + " ";
                }
                if (yuanyuanfa.Trim() != "0" && yuansunhao.Trim() != textBox46.Text.Trim())
                {
                    yuanyin += "原" + Form1denglu.main.sunhaoname + ":" + yuansunhao + " ";
                }
            }
            // Operator names are logged only when the original was non-empty, so choosing an
            // operator for a record that had none adds no entry.
            if (yuanmaozhongsibang.Trim() != comboBox3.Text.Trim() && yuanmaozhongsibang.Trim().Length > 0)
            {
                yuanyin += "原毛重司磅:" + yuanmaozhongsibang + " ";
            }
            if (yuanpizhongsibang.Trim() != comboBox2.Text.Trim() && yuanpizhongsibang.Trim().Length > 0)
            {
                yuanyin += "原皮重司磅:" + yuanpizhongsibang + " ";
            }
            try
            {
                if (yuanmaozhongsibang.Trim().Length > 0)
                {
                    // The original time is parsed and rewritten in place as yyyy-MM-dd HH:mm:ss,
                    // so the field keeps the normalized text after this call. It is then compared
                    // with the two picker texts joined by one space, so a match depends on the
                    // pickers showing date and time in that same layout.
                    originalGrossTime = DateTime.Parse(originalGrossTime).ToString("yyyy-MM-dd HH:mm:ss");
                    if (originalGrossTime != dateTimePicker1.Text + " " + dateTimePicker5.Text)
                    {
                        yuanyin += "原毛重时间:" + originalGrossTime + " ";
                    }
                }
                if (yuanpizhongsibang.Trim().Length > 0)
                {
                    // Runs only when a tare operator was recorded originally. Both time checks
                    // share one try with an empty catch, so a gross time that cannot be parsed
                    // ends the block and the tare time is then never compared.
                    yuanpizhongshijian = DateTime.Parse(yuanpizhongshijian).ToString("yyyy-MM-dd HH:mm:ss");
                    if (yuanpizhongshijian != dateTimePicker2.Text + " " + dateTimePicker6.Text)
                    {
                        yuanyin += "原皮重时间:" + yuanpizhongshijian + " ";
                    }
                }
            }
            catch
            {

            }
            //***单包装修改
            if (teshuqingkuang)
            {
                // When teshuqingkuang is set, every entry gathered above is discarded. Whether the
                // row is still marked as modified then depends on the branches below, since the
                // prefix added when tanchuyichang is false makes the log non-empty again.
                yuanyin = "";
            }
            // The dialog is used only when xiugaiyuanyin is "1" and tanchuyichang is true. With an
            // empty log no dialog appears and editAllowed is unchanged. If tanchuyichang is true
            // but xiugaiyuanyin is not "1", neither branch runs and the log is kept without the
            // prefix.
            if (Form1denglu.main.xiugaiyuanyin == "1" && tanchuyichang)//要修改原因
            {
                if (yuanyin.Trim().Length > 0)
                {
                    yuanyin = "磅单修改! " + yuanyin;
                    string tishi9 = "";
                    // The dialog receives the prefixed log, and its ShowDialog overload hands back
                    // the text it ends with through the ref argument tishi9.
                    Chayixinxi guiji = new Chayixinxi(yuanyin);
                    guiji.ShowDialog(this, ref tishi9);
                    // The save goes on only if the returned text contains 原因, and that text then
                    // replaces the log, so it is what later reaches yichangxinxi. Any other
                    // return, including the empty string tishi9 started with, clears editAllowed.
                    if (tishi9.Contains("原因"))
                    {
                        yuanyin = tishi9;
                        tishiwenzi = "修改成功！";
                    }
                    else
                    {
                        editAllowed = false;
                        tishiwenzi = "取消修改！";
                    }
                }
            }
            //***单包装修改
            else if (!tanchuyichang)
            {
                // When tanchuyichang is false the prefix is added even to an empty log, so the log
                // is never empty from here on and the row is always stamped as modified at the
                // status step below.
                yuanyin = "磅单修改! " + yuanyin;
                tishiwenzi = "修改成功！";
            }
            // When editAllowed is false nothing is written at all, and tishiwenzi keeps the value
            // set above.
            if (editAllowed)//是否允许修改
            {
                // An empty textBox56 is replaced by an underscore in the control itself, so the
                // form shows the underscore after saving and the jiesuan column never receives an
                // empty string.
                if (textBox56.Text.Trim().Length == 0)
                {
                    textBox56.Text = "_";
                }
                try
                {
                    // The statement is one UPDATE assembled piece by piece. Every piece up to the
                    // weight block ends with a comma, the weight block ends with a space and no
                    // comma, and the wancheng clause starts with its own comma, so the pieces must
                    // keep this order. chalv is written with two decimals, e.g. 3.456 gives 3.46.
                    string conn = "UPDATE chengzhong set beiyongjine='" + chalv.ToString("f2") + "',jiesuan='" + EscapeSql(textBox56.Text) + "',zhenghao='" + EscapeSql(textBox8.Text.Trim()) + "',zhefangxishu='" + EscapeSql(textBox2.Text.Trim()) + "',fangliang='" + EscapeSql(textBox9.Text.Trim()) + "',jinedaxie='" + JinDaxie.ConvertSum(textBox19.Text.Trim()) + "',";

                    // leixing holds a check mark when checkBox4 is ticked and a single space
                    // otherwise, never an empty string.
                    if (checkBox4.Checked)
                    {
                        conn += " leixing = '" + "√" + "'" + ",";
                    }
                    else
                    {
                        conn += " leixing = '" + " " + "'" + ",";
                    }
                    // lingkou2 is multiplied by 1000 only when wulianxiao is 重量 and kgdun is 吨,
                    // e.g. 0.25 is stored as 250; every other combination stores the parsed number
                    // unchanged.
                    if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
                    {
                        conn += "lingkou2 ='" + double.Parse(textBox42.Text.Trim()) * 1000 + "'" + ",";
                    }
                    else
                    {
                        conn += "lingkou2 ='" + double.Parse(textBox42.Text.Trim()) + "'" + ",";
                    }
                    // Each double.Parse here throws on an empty or non-numeric box. The exception
                    // reaches the outer catch before ExecuteNonQuery runs, so one bad box leaves
                    // the row untouched and shows the failure message.
                    conn += "zhuangxiefei ='" + double.Parse(textBox92.Text.Trim()) + "'" + ",";
                    conn += "qitafei ='" + double.Parse(textBox76.Text.Trim()) + "'" + ",";
                    conn += "fajian1 = '" + bencicunshu + "'" + ",fajian2 = '" + accumulatedDeduction + "'" + ",";
                    conn += "bei3 ='" + EscapeSql(textBox49.Text.Trim()) + "'" + ",";
                    conn += "bei4 ='" + EscapeSql(textBox51.Text.Trim()) + "'" + ",";
                    conn += "bei5 ='" + EscapeSql(textBox53.Text.Trim()) + "'" + ",";
                    conn += "bei6 ='" + EscapeSql(textBox58.Text.Trim()) + "'" + ",";
                    conn += "bei7 ='" + EscapeSql(textBox60.Text.Trim()) + "'" + ",";
                    conn += "bianhao ='" + EscapeSql(textBox78.Text.Trim()) + "'" + ",";
                    // yunfeidaxie is derived from the freight amount in textBox66 by
                    // JinDaxie.ConvertSum, in the same way jinedaxie is derived from textBox19.
                    conn += "yunfeidaxie='" + JinDaxie.ConvertSum(textBox66.Text.Trim()) + "'" + ",";
                    conn += "yunfeidanjia='" + double.Parse(textBox65.Text.Trim()) + "'" + ",";
                    conn += "yingjieyunfei='" + double.Parse(textBox69.Text.Trim()) + "'" + ",";
                    conn += "yunfeijine='" + double.Parse(textBox66.Text.Trim()) + "'" + ",";
                    conn += "kouyunfei='" + double.Parse(textBox63.Text.Trim()) + "'" + ",";
                    conn += "kouhuokuan='" + double.Parse(textBox61.Text.Trim()) + "'" + ",";
                    conn += "shuifenkouzhong='" + double.Parse(textBox72.Text.Trim()) + "'" + ",";
                    conn += "kou3='" + double.Parse(textBox80.Text.Trim()) + "'" + ",";
                    conn += "kou4='" + double.Parse(textBox82.Text.Trim()) + "'" + ",";
                    conn += "danjia2='" + double.Parse(textBox83.Text.Trim()) + "'" + ",";
                    conn += "danjia3='" + double.Parse(textBox84.Text.Trim()) + "'" + ",";
                    conn += "jine2='" + double.Parse(textBox88.Text.Trim()) + "'" + ",";
                    conn += "jine3='" + double.Parse(textBox89.Text.Trim()) + "'" + ",";

                    // The modification markers are added only for a non-empty log; otherwise the
                    // row keeps its xiugaishijian and zhuangtai, and the message reports that
                    // nothing changed.
                    if (yuanyin.Trim().Length > 0)
                    {
                        // If textBox54 contains 已上传, shangchuan is set to 已上传又改过; otherwise the
                        // shangchuan column is not touched by this statement.
                        if (textBox54.Text.Contains("已上传"))
                        {
                            conn += "shangchuan='已上传又改过'" + ",";
                        }
                        conn += "xiugaishijian ='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'" + ",";
                        conn += "zhuangtai = '修改过'" + ",";
                        tishiwenzi = "修改成功！";
                    }
                    else
                    {
                        tishiwenzi = "完成！无修改！";
                    }

                    // The log itself is stored only when xiugailiudang is "1"; storing it also
                    // sets pizhongyichang to '1'.
                    if (Form1denglu.main.xiugailiudang == "1" && yuanyin.Trim().Length > 0)
                    {
                        // The log is cut to its first 240 characters before EscapeSql runs, e.g. a
                        // 300-character log keeps characters 0 to 239.
                        if (yuanyin.Length > 240)
                        {
                            yuanyin = yuanyin.Substring(0, 240);
                        }
                        conn += "yichangxinxi = '" + EscapeSql(yuanyin) + "',pizhongyichang = '1',";
                    }
                    // In kg mode yuanfa and sunhao are stored as the text typed. In any other mode
                    // both are parsed and multiplied by 1000, e.g. 1.2 becomes 1200, so both boxes
                    // must then hold numbers.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        conn += "yuanfa = '" + EscapeSql(textBox44.Text.Trim()) + "',sunhao =  '" + EscapeSql(textBox46.Text.Trim()) + "'"
                            + ",";
                    }
                    else
                    {
                        conn += "yuanfa ='" + (double.Parse(textBox44.Text.Trim()) * 1000).ToString() + "',sunhao ='" + (double.Parse(textBox46.Text.Trim()) * 1000).ToString() + "'"
                            + ",";
                    }

                    // All three values start as the current time. date changes only if both picker
                    // pairs parse, so a failure on either leaves riqi at the moment of saving.
                    DateTime date = DateTime.Now;
                    DateTime date1 = DateTime.Now;
                    DateTime date2 = DateTime.Now;
                    try
                    {
                        // Each timestamp is the picker's date as yyyy-MM-dd plus the time picker's
                        // text. Gross at 08:10 and tare at 09:30 on the same day give date1 <
                        // date2, so riqi takes the tare time; equal times also take date2.
                        date1 = DateTime.Parse(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim());
                        date2 = DateTime.Parse(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim());
                        if (date1 > date2)
                        {
                            date = date1;
                        }
                        else
                        {
                            date = date2;
                        }
                    }
                    catch
                    {
                    }
                    conn += "riqi='" + date.ToString("yyyy-MM-dd HH:mm:ss") + "'" + ",";
                    // Four near-identical weight blocks follow: kg mode, or ton mode split by
                    // whether gongshikouzhong is 相加. Inside each, qiyongshengfenzimu decides
                    // whether chehaoBox text is stored in front of the textBox8 text.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            // With qiyongshengfenzimu set to "1", chehao stores the untrimmed
                            // chehaoBox text followed by the trimmed textBox8 text, e.g. A and 123
                            // give A123.
                            string beicunchehao = chehaoBox.Text + textBox8.Text.Trim();
                            // Commas are removed before the weights are parsed, e.g. 1,250 becomes
                            // 1250. The two time columns are built from picker values and do not
                            // pass through EscapeSql, and zhongliang and shijikouliang come from
                            // form fields rather than controls.
                            conn += " chehao='" + EscapeSql(beicunchehao) + "',pinming='" + EscapeSql(textBox7.Text.Trim()) + "',danwei='" + EscapeSql(textBox6.Text.Trim()) + "',"
                               + "maozhong='" + double.Parse(textBox11.Text.ToString().Trim().Replace(",", "")) + "',pizhong='" + double.Parse(textBox5.Text.ToString().Trim().Replace(",", "")) + "',jingzhong='" + double.Parse(textBox10.Text.ToString().Trim().Replace(",", ""))
                                 + "',maozhongsibang='" + EscapeSql(comboBox3.Text.Trim()) + "',pizhongsibang='" + EscapeSql(comboBox2.Text.Trim()) + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim() + "',"
                                   + "daxie='" + EscapeSql(textBox17.Text.Trim()) + "',feiyong='" + double.Parse(textBox19.Text.Trim()) + "',zhongliang='" + EscapeSql(zhongliang) + "',shijikouliang='" + EscapeSql(shijikouliang) + "',lingkoupinming='" + EscapeSql(comboBox1.Text.Trim()) + "',lingkou='" + EscapeSql(textBox16.Text.Trim())
                                   + "',shizhong='" + EscapeSql(textBox15.Text.Trim()) + "',danjia='" + EscapeSql(textBox3.Text.Trim()) + "',bei1='" + EscapeSql(textBox4.Text) + "',feiyong2='" + EscapeSql(textBox21.Text.Trim()) + "',bei2='" + EscapeSql(textBox12.Text.Trim()) + "',guige='" + EscapeSql(textBox1.Text.Trim()) + "'"
                                   + " ";
                        }
                        else
                        {
                            // Same columns as the block above, except that chehao holds only the
                            // textBox8 text.
                            conn += " chehao='" + EscapeSql(textBox8.Text.Trim()) + "',pinming='" + EscapeSql(textBox7.Text.Trim()) + "',danwei='" + EscapeSql(textBox6.Text.Trim()) + "',"
                                       + "maozhong='" + double.Parse(textBox11.Text.ToString().Trim().Replace(",", "")) + "',pizhong='" + double.Parse(textBox5.Text.ToString().Trim().Replace(",", "")) + "',jingzhong='" + double.Parse(textBox10.Text.ToString().Trim().Replace(",", ""))
                                         + "',maozhongsibang='" + EscapeSql(comboBox3.Text.Trim()) + "',pizhongsibang='" + EscapeSql(comboBox2.Text.Trim()) + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim() + "',"
                                           + "daxie='" + EscapeSql(textBox17.Text.Trim()) + "',feiyong='" + double.Parse(textBox19.Text.Trim()) + "',zhongliang='" + EscapeSql(zhongliang) + "',shijikouliang='" + EscapeSql(shijikouliang) + "',lingkoupinming='" + EscapeSql(comboBox1.Text.Trim()) + "',lingkou='" + EscapeSql(textBox16.Text.Trim())
                                           + "',shizhong='" + EscapeSql(textBox15.Text.Trim()) + "',danjia='" + EscapeSql(textBox3.Text.Trim()) + "',bei1='" + EscapeSql(textBox4.Text) + "',feiyong2='" + EscapeSql(textBox21.Text.Trim()) + "',bei2='" + EscapeSql(textBox12.Text.Trim()) + "',guige='" + EscapeSql(textBox1.Text.Trim()) + "'"
                                           + " ";
                        }
                    }
                    else
                    {
                        // In ton mode gross, tare, net, shizhong and shijikouliang are multiplied
                        // by 1000 on the way in, e.g. 2.5 becomes 2500. The 相加 setting only
                        // decides whether lingkou is scaled too.
                        if (Form1denglu.main.gongshikouzhong == "相加")
                        {
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                string beicunchehao = chehaoBox.Text + textBox8.Text.Trim();
                                // In this 相加 branch lingkou is multiplied by 1000 as well.
                                // shijikouliang is parsed from the field before scaling, so the
                                // field must hold a number here, unlike kg mode where it is stored
                                // as text.
                                conn += " chehao='" + EscapeSql(beicunchehao) + "',pinming='" + EscapeSql(textBox7.Text.Trim()) + "',danwei='" + EscapeSql(textBox6.Text.Trim()) + "',"
                                   + "maozhong='" + double.Parse(textBox11.Text.ToString().Trim().Replace(",", "")) * 1000 + "',pizhong='" + double.Parse(textBox5.Text.ToString().Trim().Replace(",", "")) * 1000 + "',jingzhong='" + double.Parse(textBox10.Text.ToString().Trim().Replace(",", "")) * 1000
                                     + "',maozhongsibang='" + EscapeSql(comboBox3.Text.Trim()) + "',pizhongsibang='" + EscapeSql(comboBox2.Text.Trim()) + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim() + "',"
                                       + "daxie='" + EscapeSql(textBox17.Text.Trim()) + "',feiyong='" + double.Parse(textBox19.Text.Trim()) + "',zhongliang='" + EscapeSql(zhongliang) + "',shijikouliang='" + (double.Parse(shijikouliang) * 1000).ToString() + "',lingkoupinming='" + EscapeSql(comboBox1.Text.Trim()) + "',lingkou='" + (double.Parse(textBox16.Text.Trim()) * 1000).ToString()
                                       + "',shizhong='" + (double.Parse(textBox15.Text.Trim()) * 1000).ToString() + "',danjia='" + EscapeSql(textBox3.Text.Trim()) + "',bei1='" + EscapeSql(textBox4.Text) + "',feiyong2='" + EscapeSql(textBox21.Text.Trim()) + "',bei2='" + EscapeSql(textBox12.Text.Trim()) + "',guige='" + EscapeSql(textBox1.Text.Trim()) + "'"
                                       + " ";
                            }
                            else
                            {
                                conn += " chehao='" + EscapeSql(textBox8.Text.Trim()) + "',pinming='" + EscapeSql(textBox7.Text.Trim()) + "',danwei='" + EscapeSql(textBox6.Text.Trim()) + "',"
                                       + "maozhong='" + double.Parse(textBox11.Text.ToString().Trim().Replace(",", "")) * 1000 + "',pizhong='" + double.Parse(textBox5.Text.ToString().Trim().Replace(",", "")) * 1000 + "',jingzhong='" + double.Parse(textBox10.Text.ToString().Trim().Replace(",", "")) * 1000
                                         + "',maozhongsibang='" + EscapeSql(comboBox3.Text.Trim()) + "',pizhongsibang='" + EscapeSql(comboBox2.Text.Trim()) + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim() + "',"
                                           + "daxie='" + EscapeSql(textBox17.Text.Trim()) + "',feiyong='" + double.Parse(textBox19.Text.Trim()) + "',zhongliang='" + EscapeSql(zhongliang) + "',shijikouliang='" + (double.Parse(shijikouliang) * 1000).ToString() + "',lingkoupinming='" + EscapeSql(comboBox1.Text.Trim()) + "',lingkou='" + (double.Parse(textBox16.Text.Trim()) * 1000).ToString()
                                           + "',shizhong='" + (double.Parse(textBox15.Text.Trim()) * 1000).ToString() + "',danjia='" + EscapeSql(textBox3.Text.Trim()) + "',bei1='" + EscapeSql(textBox4.Text) + "',feiyong2='" + EscapeSql(textBox21.Text.Trim()) + "',bei2='" + EscapeSql(textBox12.Text.Trim()) + "',guige='" + EscapeSql(textBox1.Text.Trim()) + "'"
                                           + " ";
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                string beicunchehao = chehaoBox.Text + textBox8.Text.Trim();
                                // Outside the 相加 setting lingkou is written as the parsed number
                                // without scaling, e.g. 0.3 stays 0.3, while shizhong and
                                // shijikouliang are still multiplied by 1000.
                                conn += " chehao='" + EscapeSql(beicunchehao) + "',pinming='" + EscapeSql(textBox7.Text.Trim()) + "',danwei='" + EscapeSql(textBox6.Text.Trim()) + "',"
                                   + "maozhong='" + double.Parse(textBox11.Text.ToString().Trim().Replace(",", "")) * 1000 + "',pizhong='" + double.Parse(textBox5.Text.ToString().Trim().Replace(",", "")) * 1000 + "',jingzhong='" + double.Parse(textBox10.Text.ToString().Trim().Replace(",", "")) * 1000
                                     + "',maozhongsibang='" + EscapeSql(comboBox3.Text.Trim()) + "',pizhongsibang='" + EscapeSql(comboBox2.Text.Trim()) + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim() + "',"
                                       + "daxie='" + EscapeSql(textBox17.Text.Trim()) + "',feiyong='" + double.Parse(textBox19.Text.Trim()) + "',zhongliang='" + EscapeSql(zhongliang) + "',shijikouliang='" + (double.Parse(shijikouliang) * 1000).ToString() + "',lingkoupinming='" + EscapeSql(comboBox1.Text.Trim()) + "',lingkou='" + double.Parse(textBox16.Text.Trim()).ToString()
                                       + "',shizhong='" + (double.Parse(textBox15.Text.Trim()) * 1000).ToString() + "',danjia='" + EscapeSql(textBox3.Text.Trim()) + "',bei1='" + EscapeSql(textBox4.Text) + "',feiyong2='" + EscapeSql(textBox21.Text.Trim()) + "',bei2='" + EscapeSql(textBox12.Text.Trim()) + "',guige='" + EscapeSql(textBox1.Text.Trim()) + "'"
                                       + " ";
                            }
                            else
                            {
                                conn += " chehao='" + EscapeSql(textBox8.Text.Trim()) + "',pinming='" + EscapeSql(textBox7.Text.Trim()) + "',danwei='" + EscapeSql(textBox6.Text.Trim()) + "',"
                                   + "maozhong='" + double.Parse(textBox11.Text.ToString().Trim().Replace(",", "")) * 1000 + "',pizhong='" + double.Parse(textBox5.Text.ToString().Trim().Replace(",", "")) * 1000 + "',jingzhong='" + double.Parse(textBox10.Text.ToString().Trim().Replace(",", "")) * 1000
                                     + "',maozhongsibang='" + EscapeSql(comboBox3.Text.Trim()) + "',pizhongsibang='" + EscapeSql(comboBox2.Text.Trim()) + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim() + "',"
                                       + "daxie='" + EscapeSql(textBox17.Text.Trim()) + "',feiyong='" + double.Parse(textBox19.Text.Trim()) + "',zhongliang='" + EscapeSql(zhongliang) + "',shijikouliang='" + (double.Parse(shijikouliang) * 1000).ToString() + "',lingkoupinming='" + EscapeSql(comboBox1.Text.Trim()) + "',lingkou='" + double.Parse(textBox16.Text.Trim()).ToString()
                                       + "',shizhong='" + (double.Parse(textBox15.Text.Trim()) * 1000).ToString() + "',danjia='" + EscapeSql(textBox3.Text.Trim()) + "',bei1='" + EscapeSql(textBox4.Text) + "',feiyong2='" + EscapeSql(textBox21.Text.Trim()) + "',bei2='" + EscapeSql(textBox12.Text.Trim()) + "',guige='" + EscapeSql(textBox1.Text.Trim()) + "'"
                                       + " ";
                            }
                        }
                    }

                    // wancheng is picked in order: 牛 gives '1'. Then gross "0" with net "0" gives
                    // '2', or '3' when textBox20 contains 预存. Then tare "0" with net "0" and no 预存
                    // gives '0', and everything else gives '1'. The tests compare text, so 0.00
                    // does not count as "0".
                    if (chehaoBox.Text == "牛")
                    {
                        conn += ",wancheng='1' where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                    }
                    else
                        if (textBox11.Text.Trim() == "0" && textBox10.Text.Trim() == "0" && !textBox20.Text.Trim().Contains("预存"))
                        {
                            conn += ",wancheng='2' where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                        }
                        else
                            if (textBox20.Text.Trim().Contains("预存") && textBox11.Text.Trim() == "0" && textBox10.Text.Trim() == "0")
                            {
                                conn += ",wancheng='3' where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                            }
                            else
                                if (!textBox20.Text.Trim().Contains("预存") && textBox5.Text.Trim() == "0" && textBox10.Text.Trim() == "0")
                                {
                                    conn += ",wancheng='0' where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                                }
                                else
                                {
                                    conn += ",wancheng='1' where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                                }


                    // From here on the main row is already written, so a later exception still
                    // shows the failure message even though the changes were saved.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, conn);

                    // These totals stay 0 whenever statistics are skipped, and in that case the
                    // UPDATE below writes zeros into the four running-total columns.
                    double checi = 0;
                    double faz = 0;
                    double zongz = 0;
                    double jine = 0;

                    // Totals are refreshed only when qiyongtongji is "1" and the net box holds a
                    // positive number; the length test runs first, so an empty box never reaches
                    // Double.Parse.
                    if (Form1denglu.main.qiyongtongji == "1" && textBox10.Text.Trim().Length > 0 && Double.Parse(textBox10.Text.Trim()) > 0)
                    {
                        string beichehao = chehaoBox.Text.Trim() + textBox8.Text.Trim();
                        // In a grouping mode that needs a field, an empty field shows a message
                        // and skips the totals. The chehao mode has no such check and always runs.
                        if (Form1denglu.main.tongjifangshi == "pinming" && textBox7.Text.Trim().Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else
                            if (Form1denglu.main.tongjifangshi == "danwei" && textBox6.Text.Trim().Length == 0)
                            {
                                System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
                            }
                            else
                                if (Form1denglu.main.tongjifangshi == "guige" && textBox1.Text.Trim().Length == 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
                                }
                                else
                                    if (Form1denglu.main.tongjifangshi == "bei1" && textBox4.Text.Trim().Length == 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
                                    }
                                    else
                                        if (Form1denglu.main.tongjifangshi == "bei2" && textBox12.Text.Trim().Length == 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
                                        }
                                        else
                                        {
                                            try
                                            {
                                                string sql100;
                                                // With suodingmaopi set to "1" every row with
                                                // positive jingzhong is counted; otherwise only rows
                                                // with wancheng='1'. The row just written is
                                                // included whenever it meets the same filters.
                                                if (Form1denglu.main.suodingmaopi == "1")
                                                {
                                                    sql100 = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where  jingzhong > 0 ";
                                                }
                                                else
                                                {
                                                    sql100 = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where wancheng='1' ";
                                                }
                                                //剔除不统计数据
                                                if (Form1denglu.main.tongjifangshi == "pinming")
                                                {
                                                    sql100 += "and pinming = '" + EscapeSql(textBox7.Text.Trim()) + "' ";
                                                }
                                                else
                                                    if (Form1denglu.main.tongjifangshi == "danwei")
                                                    {
                                                        sql100 += "and danwei = '" + EscapeSql(textBox6.Text.Trim()) + "' ";
                                                    }
                                                    else
                                                        if (Form1denglu.main.tongjifangshi == "guige")
                                                        {
                                                            sql100 += "and guige = '" + EscapeSql(textBox1.Text.Trim()) + "' ";
                                                        }
                                                        else
                                                            if (Form1denglu.main.tongjifangshi == "bei1")
                                                            {
                                                                sql100 += "and bei1 = '" + EscapeSql(textBox4.Text.Trim()) + "' ";
                                                            }
                                                            else
                                                                if (Form1denglu.main.tongjifangshi == "bei2")
                                                                {
                                                                    sql100 += "and bei2 = '" + EscapeSql(textBox12.Text.Trim()) + "' ";
                                                                }
                                                                else if (Form1denglu.main.tongjifangshi == "chehao")
                                                                {
                                                                    sql100 += "and chehao = '" + EscapeSql(beichehao) + "' ";
                                                                }
                                                // dangriziduan is appended as a raw condition after
                                                // " and ". A tongjifangshi value not listed above
                                                // adds no grouping filter before it, so all rows
                                                // passing the first condition and dangriziduan are
                                                // summed.
                                                sql100 += " and " + Form1denglu.main.dangriziduan;

                                                // An aggregate query without GROUP BY gives one row,
                                                // so the loop below runs once.
                                                DataTable datatable1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql100);
                                                foreach (DataRow datarow in datatable1.Rows)
                                                {
                                                    {
                                                        // The count is parsed first, so checi already holds
                                                        // it if a later sum is null. A null sum turns into
                                                        // an empty string, which makes double.Parse throw
                                                        // and sends control to the catch.
                                                        checi = (double.Parse(datarow[0].ToString()));

                                                        // All four branches assign the same sum(shizhong)
                                                        // unchanged, so kgdun and qiyonglingkou do not
                                                        // change zongz on this path.
                                                        if (Form1denglu.main.kgdun == "kg")
                                                        {
                                                            if (Form1denglu.main.qiyonglingkou == "0")
                                                            {
                                                                zongz = (double.Parse(datarow[1].ToString()));//***kg
                                                            }
                                                            else
                                                            {
                                                                zongz = (double.Parse(datarow[1].ToString()));//***kg
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Form1denglu.main.qiyonglingkou == "0")
                                                            {
                                                                zongz = double.Parse(datarow[1].ToString());
                                                            }
                                                            else
                                                            {
                                                                zongz = (double.Parse(datarow[1].ToString()));//***kg
                                                            }
                                                        }



                                                        faz = (double.Parse(datarow[2].ToString()));
                                                        jine = (double.Parse(datarow[3].ToString()));
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                // Fallback when the query or a sum fails. If exactly
                                                // one row was counted, the totals are rebuilt from
                                                // this record's own boxes. Otherwise they keep
                                                // whatever was assigned before the failure, which
                                                // may be the count alone.
                                                try
                                                {
                                                    if (checi == 1)
                                                    {
                                                        checi = 1;
                                                        try
                                                        {
                                                            // The total weight comes from the net box when
                                                            // qiyonglingkou is "0" and from textBox15 otherwise;
                                                            // outside kg mode it is multiplied by 1000, e.g. a
                                                            // net of 2.5 gives 2500.
                                                            if (Form1denglu.main.qiyonglingkou == "0")
                                                            {
                                                                if (Form1denglu.main.kgdun == "kg")
                                                                {
                                                                    zongz = Double.Parse(textBox10.Text.ToString());//***kg
                                                                }
                                                                else
                                                                {
                                                                    zongz = Double.Parse(textBox10.Text.ToString()) * 1000;//***吨
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (Form1denglu.main.kgdun == "kg")
                                                                {
                                                                    zongz = Double.Parse(textBox15.Text.ToString());//***kg
                                                                }
                                                                else
                                                                {
                                                                    zongz = Double.Parse(textBox15.Text.ToString()) * 1000;//***吨
                                                                }
                                                            }
                                                        }
                                                        catch
                                                        {

                                                        }

                                                        // These parses sit outside the inner try, so a bad
                                                        // volume or amount box ends the fallback with faz or
                                                        // jine left at its earlier value.
                                                        faz = Double.Parse(textBox9.Text.ToString());
                                                        jine = Double.Parse(textBox19.Text.ToString());
                                                    }
                                                }
                                                catch (Exception)
                                                {

                                                }

                                            }

                                        }



                        // A jinxiaoliushui serial is assigned only with suodingmaopi set to "1",
                        // and only when the original net was zero or less and the new net is
                        // positive, that is when the record first gets a net weight.
                        string liushuiqueren = "";

                        try
                        {
                            if (Form1denglu.main.suodingmaopi == "1" && Double.Parse(yuanjingzhong) <= 0 && Double.Parse(textBox10.Text.Trim()) > 0)
                            {

                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    // checi.ToString() of a whole count has no decimals, so with
                                    // style "1" a count of 7 gives today's date text, a space and
                                    // 0007.
                                    liushuiqueren = DateTime.Now.ToString("yyyy-MM-dd ") + checi.ToString().PadLeft(4, '0');
                                }
                                else
                                    if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        // With style "3", the textBox20 text with every "-" and
                                        // every " 00" removed is followed by a space, # and the
                                        // count padded to three digits, e.g. #007 for 7.
                                        liushuiqueren = textBox20.Text.Trim().Replace("-", "").Replace(" 00", "") + " #" + checi.ToString().PadLeft(3, '0');
                                    }
                                    else
                                    {
                                        // Every other style value stores only the count padded to
                                        // four digits, e.g. 12 becomes 0012.
                                        liushuiqueren = checi.ToString().PadLeft(4, '0');
                                    }
                                // This statement passes the serial and the liushuihao as
                                // parameters @p0 and @p1 instead of concatenating them. The new
                                // serial is also shown in textBox41.
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE chengzhong set jinxiaoliushui=@p0 where liushuihao=@p1", liushuiqueren, textBox20.Text.Trim());
                                textBox41.Text = liushuiqueren;
                            }
                        }
                        catch
                        {

                        }


                    }

                    // The running totals are written to the same row in a second UPDATE, matched
                    // by the same liushuihao as the main statement.
                    string cunxin = "UPDATE chengzhong set leijicheci='" + checi + "',leijifang='" + faz + "',leijizhong='" + zongz + "',leijijine='" + jine + "'"
                        + " where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cunxin);
                }
                catch
                {
                    // One message covers every failure in building or running the statements
                    // above, whether or not the main UPDATE already ran.
                    System.Windows.Forms.MessageBox.Show(" 保存 失败！ 请检查 时间、日期格式 数字是否正确！其它内容是否符合规则！");
                }
                // Runs after the try whether or not the save failed, unless crm is on and bianbhao
                // is √.
                if (!Form1denglu.main.crm || Form1denglu.main.bianbhao != "√")
                {

                    try
                    {
                        // Reads the jiluR text held by Form1denglu.main and adds 2, e.g. 10
                        // becomes 12; the value held on Form1denglu.main itself is not changed
                        // here, and a non-numeric value skips the update silently.
                        int xinjiluR = Int32.Parse(Form1denglu.main.jiluR) + 2;
                        string conn1 = "UPDATE Color set jiluR = '" + xinjiluR.ToString() + "' ";
                        // The statement has no WHERE clause, so every row of the Color table
                        // receives the new jiluR.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, conn1);
                    }
                    catch
                    {

                    }
                }

            }
            //********************************************开启修改结束
        }
    }
}
