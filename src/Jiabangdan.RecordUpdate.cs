/*
 * Saves an edited copy of a weighing record from this form as a new row in chengzhong3, together
 * with a note listing each original value that differs from what is now on screen. xiuxiugai
 * compares the yuan* fields, which hold the record's earlier values, with the text boxes and
 * builds that note. It then removes any chengzhong3 row with the same liushuihao once the user
 * confirms, converts weights to kg, optionally totals matching chengzhong rows, and runs one
 * INSERT. Every switch, unit and field label it uses is read from Form1denglu.main. The small
 * helpers turn blank values into 0 and double single quotes for the SQL text, and the last methods
 * filter keys, fill the bei1 box from a picker, and find a dot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace JALBELIO
{
    public partial class Jiabangdan : ImeForm
    {
        /// <summary>
        /// Trims the value and parses it with double.Parse, so non-numeric text throws a
        /// FormatException. For example, " 12.5 " gives 12.5, and a DBNull cell gives 0 because its
        /// ToString is empty.
        /// </summary>
        private static double shuzhi(object zhi)
        {
            // An empty or null sum or box counts as 0.
            string s = zhi == null ? "" : zhi.ToString().Trim();
            return s.Length == 0 ? 0 : double.Parse(s);
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal. For example,
        /// O'Neil becomes O''Neil. A null value is returned unchanged.
        /// </summary>
        private static string sqlzhi(string zhi)
        {
            return zhi == null ? zhi : zhi.Replace("'", "''");
        }
        /// <summary>
        /// Steps run in this order: force values for 牛, build the change note, clear any earlier
        /// chengzhong3 row, parse and convert numbers, insert, then show jiajilu and close. The
        /// delete happens before the main try, so a later parse failure leaves the earlier row
        /// already removed and nothing inserted.
        /// </summary>
        private void xiuxiugai()
        {
            // bianxiu collects "原<label>:<old value> " segments, one for each changed field, in
            // the order the checks below run. The labels come from the configurable *name settings
            // rather than fixed text.
            string bianxiu = "";
            // For 牛, net and real weight take the gross value, and tare and both deductions become
            // 0. For example, a gross of 850 gives net 850, real 850 and tare 0. This happens
            // before the comparisons, so the note and the insert both see the forced values.
            if (chehaoBox.Text == "牛")
            {
                textBox10.Text = textBox11.Text;
                textBox15.Text = textBox11.Text;
                textBox5.Text = "0";
                textBox16.Text = "0";
                textBox42.Text = "0";
            }
            // The current plate is the prefix combo text plus the number box. For example, prefix
            // "A" and number "123" give "A123", which is compared with yuanchehao after trimming
            // both.
            string new_chehao = chehaoBox.Text.Trim() + textBox8.Text;
            if (yuanchehao.Trim() != new_chehao.Trim())
            {
                bianxiu = bianxiu + "原" + Form1denglu.main.chehaoname + ":" + yuanchehao + " ";
            }
            // For text fields, an empty original is written as 无 instead of a blank, so the note
            // reads "原<label>:无 ".
            if (yuanpinming.Trim() != textBox7.Text.Trim())
            {

                if (yuanpinming.Trim().Length > 0)
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.pinmingname + ":" + yuanpinming + " ";
                }
                else
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.pinmingname + ":无 ";
                }
            }
            if (yuandanwei.Trim() != textBox6.Text.Trim())
            {
                if (yuandanwei.Trim().Length > 0)
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.danweiname + ":" + yuandanwei + " ";
                }
                else
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.danweiname + ":无 ";
                }
            }
            // Optional fields are compared only when their qiyong* switch is not "0". A disabled
            // field never enters the note, even if its box changed.
            if (Form1denglu.main.qiyongguige != "0" && yuanguige.Trim() != textBox1.Text.Trim())
            {
                if (yuanguige.Trim().Length > 0)
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.guigename + ":" + yuanguige + " ";
                }
                else
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.guigename + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei1 != "0" && yuanbei1.Trim() != textBox4.Text.Trim())
            {
                if (yuanbei1.Trim().Length > 0)
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei1name + ":" + yuanbei1 + " ";
                }
                else
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei1name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei2 != "0" && yuanbei2.Trim() != textBox12.Text.Trim())
            {
                if (yuanbei2.Trim().Length > 0)
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei2name + ":" + yuanbei2 + " ";
                }
                else
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei2name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei3 != "0" && yuanbei3.Trim() != textBox49.Text.Trim())
            {
                if (yuanbei3.Trim().Length > 0)
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei3name + ":" + yuanbei3 + " ";
                }
                else
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei3name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei4 != "0" && yuanbei4.Trim() != textBox51.Text.Trim())
            {
                if (yuanbei4.Trim().Length > 0)
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei4name + ":" + yuanbei4 + " ";
                }
                else
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei4name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei5 != "0" && yuanbei5.Trim() != textBox53.Text.Trim())
            {
                if (yuanbei5.Trim().Length > 0)
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei5name + ":" + yuanbei5 + " ";
                }
                else
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei5name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei6 != "0" && yuanbei6.Trim() != textBox58.Text.Trim())
            {
                if (yuanbei6.Trim().Length > 0)
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei6name + ":" + yuanbei6 + " ";
                }
                else
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei6name + ":无 ";
                }
            }
            if (Form1denglu.main.qiyongbei7 != "0" && yuanbei7.Trim() != textBox60.Text.Trim())
            {
                if (yuanbei7.Trim().Length > 0)
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei7name + ":" + yuanbei7 + " ";
                }
                else
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bei7name + ":无 ";
                }
            }
            // Weights are compared as trimmed text, not as numbers, so "100" against "100.0" is
            // logged as a change.
            if (yuanmaozhong.Trim() != textBox11.Text.Trim())
            {
                bianxiu = bianxiu + "原" + Form1denglu.main.maozhongname + ":" + yuanmaozhong + " ";
            }
            if (yuanpizhong.Trim() != textBox5.Text.Trim())
            {
                bianxiu = bianxiu + "原" + Form1denglu.main.pizhongname + ":" + yuanpizhong + " ";
            }
            if (yuanjingzhong.Trim() != textBox10.Text.Trim())
            {
                bianxiu = bianxiu + "原" + Form1denglu.main.jingzhongname + ":" + yuanjingzhong + " ";
            }
            if (Form1denglu.main.qiyonglingkou != "0" && yuankou1.Trim() != textBox16.Text.Trim())
            {
                bianxiu = bianxiu + "原" + Form1denglu.main.kouliangname + ":" + yuankou1 + " ";
            }
            if (Form1denglu.main.qiyongkou2 == "1" && yuankou2.Trim() != textBox42.Text.Trim())
            {
                bianxiu = bianxiu + "原" + Form1denglu.main.lingkou2name + ":" + yuankou2 + " ";
            }
            // The real-weight change is skipped when the note already holds an original net weight
            // starting with 0. Because Contains matches a prefix, an original of "0.5" also
            // suppresses it.
            if (!bianxiu.Contains("原" + Form1denglu.main.jingzhongname + ":0"))
            {
                if (Form1denglu.main.qiyonglingkou != "0" && yuanshizhong.Trim() != textBox15.Text.Trim())
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.shizhongname + ":" + yuanshizhong + " ";
                }
            }
            if (Form1denglu.main.qiyongdanjia != "0" && yuandanjia.Trim() != textBox3.Text.Trim())
            {
                bianxiu = bianxiu + "原" + Form1denglu.main.danjianame + ":" + yuandanjia + " ";
            }
            // The fee amount is logged when either unit price or fee collection is enabled. The
            // three freight fields below need qiyongyunfei to be exactly "1".
            if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
            {
                if (yuanjine.Trim() != textBox19.Text.Trim())
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.bangfeiname + ":" + yuanjine + " ";
                }
            }
            if (Form1denglu.main.qiyongyunfei == "1")
            {
                if (yuanyunfeijine.Trim() != textBox66.Text.Trim())
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.yunfeiname + ":" + yuanyunfeijine + " ";
                }
                if (yuankouyunfei.Trim() != textBox63.Text.Trim())
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.kouyunfeiname + ":" + yuankouyunfei + " ";
                }
                if (yuanyunfeidanjia.Trim() != textBox65.Text.Trim())
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.yundanjianame + ":" + yuanyunfeidanjia + " ";
                }
            }
            if (Form1denglu.main.qiyongkouhuokuan != "0" && yuankouhuokuan.Trim() != textBox61.Text.Trim())
            {
                bianxiu = bianxiu + "原" + Form1denglu.main.koukuanname + ":" + yuankouhuokuan + " ";
            }
            // This entry uses the fixed label 合同余额 rather than a configurable name. It is checked
            // when either prepaid switch is "1".
            if (Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1")
            {
                if (yuanshuifenkouzhong.Trim() != textBox72.Text.Trim())
                {
                    bianxiu = bianxiu + "原合同余额:" + yuanshuifenkouzhong + " ";
                }
            }
            if (Form1denglu.main.qiyongfangliang != "0" && yuanfangliang.Trim() != textBox9.Text.Trim())
            {
                bianxiu = bianxiu + "原" + Form1denglu.main.fangliangname + ":" + yuanfangliang + " ";
            }
            if (Form1denglu.main.qiyongyuanfa != "0")
            {
                // Both checks depend on the original 原发 value not being "0". The 损耗 change is
                // therefore not logged when the original 原发 was 0, whatever 损耗 was.
                if (yuanyuanfa.Trim() != "0" && yuanyuanfa.Trim() != textBox44.Text.Trim())
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.yuanfaname + ":" + yuanyuanfa + " ";
                }
                if (yuanyuanfa.Trim() != "0" && yuansunhao.Trim() != textBox46.Text.Trim())
                {
                    bianxiu = bianxiu + "原" + Form1denglu.main.sunhaoname + ":" + yuansunhao + " ";
                }
            }
            // A scale operator change is logged only when an original operator exists, so filling
            // a previously empty operator adds nothing to the note.
            if (yuanmaozhongsibang.Trim() != comboBox3.Text.Trim() && yuanmaozhongsibang.Trim().Length > 0)
            {
                bianxiu = bianxiu + "原毛重司磅:" + yuanmaozhongsibang + " ";
            }
            if (yuanpizhongsibang.Trim() != comboBox2.Text.Trim() && yuanpizhongsibang.Trim().Length > 0)
            {
                bianxiu = bianxiu + "原皮重司磅:" + yuanpizhongsibang + " ";
            }
            // Each time is checked only when its original operator is non-empty. A parse failure
            // ends the whole block quietly, so a bad gross time also skips the tare-time check.
            try
            {
                if (yuanmaozhongsibang.Trim().Length > 0)
                {
                    // This reformats to yyyy-MM-dd HH:mm:ss and overwrites the field, so a later
                    // call parses the already formatted text. The comparison matches only when the
                    // two pickers display exactly that format.
                    yuanmaozhongshijian = DateTime.Parse(yuanmaozhongshijian).ToString("yyyy-MM-dd HH:mm:ss");
                    if (yuanmaozhongshijian != dateTimePicker1.Text + " " + dateTimePicker5.Text)
                    {
                        bianxiu = bianxiu + "原毛重时间:" + yuanmaozhongshijian + " ";
                    }
                }
                if (yuanpizhongsibang.Trim().Length > 0)
                {
                    yuanpizhongshijian = DateTime.Parse(yuanpizhongshijian).ToString("yyyy-MM-dd HH:mm:ss");
                    if (yuanpizhongshijian != dateTimePicker2.Text + " " + dateTimePicker6.Text)
                    {
                        bianxiu = bianxiu + "原皮重时间:" + yuanpizhongshijian + " ";
                    }
                }
            }
            catch { }

            // The prefix is added even when no field changed. As a result, the length check
            // further down always passes, and xiugaihou becomes "1" whenever xiugailiudang is "1".
            bianxiu = "造假磅单! " + bianxiu;
            tishiwenzi = "保存成功！";
            // An empty jiesuan box is written back as a single underscore, and that value is what
            // the insert stores.
            if (textBox56.Text.Trim().Length == 0)
            {
                textBox56.Text = "_";
            }
            int Acount = 0;
            // Each liushuihao keeps one row in chengzhong3 through this path. An existing row is
            // counted, confirmed with the user and deleted before the insert. Answering No returns
            // with nothing saved. A failed delete is ignored, and the insert still runs.
            string sqlstr = "select count(*) from chengzhong3 where liushuihao='" + sqlzhi(textBox20.Text) + "'";
            Acount = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlstr));
            if (Acount > 0)
            {
                DialogResult dr = MessageBox.Show("该条记录已经修改过,是否继续进行操作?", "询问!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No)
                {
                    return;
                }
                string sqlstrdel = "delete from chengzhong3 where liushuihao='" + sqlzhi(textBox20.Text.Trim()) + "'";
                try
                {
                    int t = AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlstrdel);
                }
                catch
                {

                }
            }
            // Everything below parses box text. Any FormatException or database error jumps to the
            // final catch, which shows the message and skips the insert.
            try
            {
                double Aleiji = 0;
                // Aleiji is the lingkou2 deduction stored in kg. In 重量 mode with 吨 units, 1.5
                // becomes 1500; in any other case the box value is used as is.
                if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
                {
                    Aleiji = double.Parse(textBox42.Text.Trim()) * 1000;
                }
                else
                {
                    Aleiji = double.Parse(textBox42.Text.Trim());
                }
                string xiugaihou = "";
                // The note is cut to its first 240 characters only when xiugailiudang is "1". In
                // that case xiugaihou "1" is written to the pizhongyichang column; otherwise that
                // column gets an empty string and the full note is kept.
                if (Form1denglu.main.xiugailiudang == "1" && bianxiu.Trim().Length > 0)
                {
                    if (bianxiu.Length > 240)
                    {
                        bianxiu = bianxiu.Substring(0, 240);
                    }
                    xiugaihou = "1";
                }
                // These take the 原发 box (textBox44) and the 损耗 box (textBox46) and are stored in
                // the yuanfa and sunhao columns. Any unit other than "kg" multiplies by 1000, so
                // 2.5 becomes 2500.
                double Amaozhong = 0;
                double Apizhong = 0;
                if (Form1denglu.main.kgdun == "kg")
                {
                    Amaozhong = Convert.ToDouble(textBox44.Text.Trim());
                    Apizhong = Convert.ToDouble(textBox46.Text.Trim());
                }
                else
                {
                    Amaozhong = Convert.ToDouble(textBox44.Text.Trim()) * 1000;
                    Apizhong = Convert.ToDouble(textBox46.Text.Trim()) * 1000;
                }

                // riqi is the later of the gross and tare picker times. For example, gross 08:10
                // and tare 09:30 on the same day give 09:30. If either time fails to parse, riqi
                // stays at the current time.
                DateTime Arq = DateTime.Now;
                try
                {
                    DateTime maoshijian = DateTime.Parse(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim());
                    DateTime pishijian = DateTime.Parse(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim());
                    if (maoshijian > pishijian)
                    {
                        Arq = maoshijian;
                    }
                    else
                    {
                        Arq = pishijian;
                    }
                }
                catch { }
                // cc becomes the chehao column value: the prefix plus the number when
                // qiyongshengfenzimu is "1", or the number alone otherwise. In kg mode, gross,
                // tare and net are parsed with commas removed. The deduction and real weight are
                // parsed as typed, and shijikouliang is copied as text.
                string cc = "";
                double Mao = 0;
                double Pi = 0;
                double Jin = 0;
                double Kou = 0;
                double Shi = 0;
                string Sha = "";
                if (Form1denglu.main.kgdun == "kg")
                {
                    if (Form1denglu.main.qiyongshengfenzimu == "1")
                    {
                        string fentime = chehaoBox.Text + textBox8.Text.Trim();
                        cc = fentime;
                        Mao = double.Parse(textBox11.Text.ToString().Trim().Replace(",", ""));
                        Pi = Convert.ToDouble(textBox5.Text.ToString().Trim().Replace(",", ""));
                        Jin = double.Parse(textBox10.Text.ToString().Trim().Replace(",", ""));
                        Sha = shijikouliang;
                        Kou = Convert.ToDouble(textBox16.Text.Trim());
                        Shi = Convert.ToDouble(textBox15.Text.Trim());
                    }
                    else
                    {
                        string mms = textBox8.Text.Trim();
                        cc = mms;
                        Mao = double.Parse(textBox11.Text.ToString().Trim().Replace(",", ""));
                        Pi = Convert.ToDouble(textBox5.Text.ToString().Trim().Replace(",", ""));
                        Jin = double.Parse(textBox10.Text.ToString().Trim().Replace(",", ""));
                        Sha = shijikouliang;
                        Kou = Convert.ToDouble(textBox16.Text.Trim());
                        Shi = Convert.ToDouble(textBox15.Text.Trim());
                    }
                }
                else
                {
                    // Under 吨 units, every weight is multiplied by 1000, and shijikouliang must
                    // parse as a number or the save aborts. With 相加, the deduction Kou is also
                    // multiplied by 1000.
                    if (Form1denglu.main.gongshikouzhong == "相加")
                    {
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            string fentime = chehaoBox.Text + textBox8.Text.Trim();
                            cc = fentime;
                            Mao = double.Parse(textBox11.Text.ToString().Trim().Replace(",", "")) * 1000;
                            Pi = double.Parse(textBox5.Text.ToString().Trim().Replace(",", "")) * 1000;
                            Jin = double.Parse(textBox10.Text.ToString().Trim().Replace(",", "")) * 1000;
                            double dd = double.Parse(shijikouliang) * 1000;
                            Sha = dd.ToString();
                            Kou = Convert.ToDouble(textBox16.Text.Trim()) * 1000;
                            Shi = Convert.ToDouble(textBox15.Text.Trim()) * 1000;
                        }
                        else
                        {
                            string mms = textBox8.Text.Trim();
                            cc = mms;
                            Mao = double.Parse(textBox11.Text.ToString().Trim().Replace(",", "")) * 1000;
                            Pi = double.Parse(textBox5.Text.ToString().Trim().Replace(",", "")) * 1000;
                            Jin = double.Parse(textBox10.Text.ToString().Trim().Replace(",", "")) * 1000;
                            double dd = double.Parse(shijikouliang) * 1000;
                            Sha = dd.ToString();
                            Kou = Convert.ToDouble(textBox16.Text.Trim()) * 1000;
                            Shi = Convert.ToDouble(textBox15.Text.Trim()) * 1000;
                        }
                    }
                    else
                    {
                        // Without 相加, Kou keeps the box's unit while the other weights are scaled.
                        // For example, net 1.2 and deduction 0.05 give Jin 1200 and Kou 0.05.
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            string fentime = chehaoBox.Text + textBox8.Text.Trim();
                            cc = fentime;
                            Mao = double.Parse(textBox11.Text.ToString().Trim().Replace(",", "")) * 1000;
                            Pi = double.Parse(textBox5.Text.ToString().Trim().Replace(",", "")) * 1000;
                            Jin = double.Parse(textBox10.Text.ToString().Trim().Replace(",", "")) * 1000;
                            double dd = double.Parse(shijikouliang) * 1000;
                            Sha = dd.ToString();
                            Kou = Convert.ToDouble(textBox16.Text.Trim());
                            Shi = Convert.ToDouble(textBox15.Text.Trim()) * 1000;
                        }
                        else
                        {
                            string mms = textBox8.Text.Trim();
                            cc = mms;
                            Mao = double.Parse(textBox11.Text.ToString().Trim().Replace(",", "")) * 1000;
                            Pi = double.Parse(textBox5.Text.ToString().Trim().Replace(",", "")) * 1000;
                            Jin = double.Parse(textBox10.Text.ToString().Trim().Replace(",", "")) * 1000;
                            double dd = double.Parse(shijikouliang) * 1000;
                            Sha = dd.ToString();
                            Kou = Convert.ToDouble(textBox16.Text.Trim());
                            Shi = Convert.ToDouble(textBox15.Text.Trim()) * 1000;
                        }
                    }
                }
                // ci, Aj, Af and Af2 become leijicheci, leijizhong, leijifang and leijijine. They
                // stay 0 unless qiyongtongji is "1" and the net box holds a positive number.
                double ci = 0;
                double Aj = 0;
                double Af = 0;
                double Af2 = 0;
                // The double.Parse here sits outside the inner try, so a non-numeric net box
                // throws to the outer catch and nothing is saved.
                if (Form1denglu.main.qiyongtongji == "1" && textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0)
                {
                    try
                    {
                        string A1 = chehaoBox.Text.Trim() + textBox8.Text.Trim();
                        // When suodingmaopi is "1", any chengzhong row with jingzhong > 0 counts;
                        // otherwise only rows with wancheng='1' count. dangriziduan is appended
                        // verbatim after "and", so it must be a complete SQL condition.
                        string s6 = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                        if (Form1denglu.main.suodingmaopi == "1")
                        {
                            s6 = s6 + " jingzhong > 0 ";
                        }
                        else
                        {
                            s6 = s6 + " wancheng='1' ";
                        }
                        // If tongjifangshi matches none of the six keys, no grouping filter is
                        // added. The totals then cover every row that passes the other conditions.
                        if (Form1denglu.main.tongjifangshi == "pinming")
                        {
                            s6 = s6 + "and pinming = '" + sqlzhi(textBox7.Text.Trim()) + "' ";
                        }
                        else if (Form1denglu.main.tongjifangshi == "danwei")
                        {
                            s6 = s6 + "and danwei = '" + sqlzhi(textBox6.Text.Trim()) + "' ";
                        }
                        else if (Form1denglu.main.tongjifangshi == "guige")
                        {
                            s6 = s6 + "and guige = '" + sqlzhi(textBox1.Text.Trim()) + "' ";
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei1")
                        {
                            s6 = s6 + "and bei1 = '" + sqlzhi(textBox4.Text.Trim()) + "' ";
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei2")
                        {
                            s6 = s6 + "and bei2 = '" + sqlzhi(textBox12.Text.Trim()) + "' ";
                        }
                        else if (Form1denglu.main.tongjifangshi == "chehao")
                        {
                            s6 = s6 + "and chehao = '" + sqlzhi(A1) + "' ";
                        }
                        s6 = s6 + " and " + Form1denglu.main.dangriziduan;
                        System.Data.DataTable dt6 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, s6);
                        foreach (System.Data.DataRow row6 in dt6.Rows)
                        {
                            // The count is increased by one so it includes this ticket, e.g. 4
                            // earlier tickets give 5. An empty sum or volume counts as 0; a query
                            // or parse failure is swallowed and the totals stay 0.
                            ci = double.Parse(row6[0].ToString()) + 1;
                            // Aj adds this ticket's weight in kg: net weight when qiyonglingkou is
                            // "0", otherwise real weight. For example, under 吨 a sum of 12000 plus
                            // a real weight of 1.5 gives 13500.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                if (Form1denglu.main.qiyonglingkou == "0")
                                {
                                    Aj = shuzhi(row6[1]) + double.Parse(textBox10.Text.ToString());
                                }
                                else
                                {
                                    Aj = shuzhi(row6[1]) + double.Parse(textBox15.Text.ToString());
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.qiyonglingkou == "0")
                                {
                                    Aj = shuzhi(row6[1]) + double.Parse(textBox10.Text.ToString()) * 1000;
                                }
                                else
                                {
                                    Aj = shuzhi(row6[1]) + double.Parse(textBox15.Text.ToString()) * 1000;
                                }
                            }
                            // Af reads the volume box through shuzhi, so an empty box adds 0. Af2
                            // uses double.Parse, so an empty fee box throws after ci, Aj and Af
                            // are already set, and those values are kept.
                            Af = shuzhi(row6[2]) + shuzhi(textBox9.Text);
                            Af2 = shuzhi(row6[3]) + double.Parse(textBox19.Text.ToString());
                        }
                    }
                    catch { }
                }
                // A9 goes into wancheng. 牛 gives "1". Gross and net both "0" give "2", or "3" when
                // the liushuihao contains 预存. Tare and net both "0" without 预存 give "0". Anything
                // else gives "1". The tests compare text, so "0.0" does not count as zero.
                string A9 = "";
                if (chehaoBox.Text == "牛")
                {
                    A9 = "1";
                }
                else if (textBox11.Text.Trim() == "0" && textBox10.Text.Trim() == "0" && !textBox20.Text.Trim().Contains("预存"))
                {
                    A9 = "2";
                }
                else if (textBox20.Text.Trim().Contains("预存") && textBox11.Text.Trim() == "0" && textBox10.Text.Trim() == "0")
                {
                    A9 = "3";
                }
                else if (!textBox20.Text.Trim().Contains("预存") && textBox5.Text.Trim() == "0" && textBox10.Text.Trim() == "0")
                {
                    A9 = "0";
                }
                else
                {
                    A9 = "1";
                }
                // Columns and values are matched by position, 56 of each. Adding or moving a
                // column needs the same change in the value list. Every value is quoted, and
                // numbers are written with the current culture's formatting.
                string sqlstr1 = "insert into chengzhong3(beiyongjine,jiesuan,zhenghao,zhefangxishu,fangliang,";
                sqlstr1 = sqlstr1 + "jinedaxie,lingkou2,qitafei,fajian1,fajian2,";
                sqlstr1 = sqlstr1 + "bei3,bei4,bei5,bei6,bei7,";
                sqlstr1 = sqlstr1 + "yunfeidaxie,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,";
                sqlstr1 = sqlstr1 + "kouhuokuan,shuifenkouzhong,zhuangtai,yichangxinxi,pizhongyichang,";
                sqlstr1 = sqlstr1 + "yuanfa,sunhao,riqi,chehao,pinming,";
                sqlstr1 = sqlstr1 + "danwei,maozhong,pizhong,jingzhong,maozhongsibang,";
                sqlstr1 = sqlstr1 + "pizhongsibang,maozhongshijian,pizhongshijian,daxie,feiyong,";
                sqlstr1 = sqlstr1 + "zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,";
                sqlstr1 = sqlstr1 + "danjia,bei1,feiyong2,bei2,guige,";
                sqlstr1 = sqlstr1 + "wancheng,leijicheci,leijifang,leijizhong,leijijine,";
                sqlstr1 = sqlstr1 + "liushuihao)values";
                sqlstr1 = sqlstr1 + "('" + chalv.ToString("f2") + "','" + sqlzhi(textBox56.Text) + "','" + sqlzhi(textBox8.Text.Trim()) + "','" + sqlzhi(textBox2.Text.Trim()) + "','" + sqlzhi(textBox9.Text.Trim()) + "',";
                sqlstr1 = sqlstr1 + " '" + JinDaxie.ConvertSum(textBox19.Text.Trim()) + "','" + Aleiji + "','" + double.Parse(textBox76.Text.Trim()) + "','" + bencicunshu + "','" + leijifahuo + "',";
                sqlstr1 = sqlstr1 + "'" + sqlzhi(textBox49.Text.Trim()) + "','" + sqlzhi(textBox51.Text.Trim()) + "','" + sqlzhi(textBox53.Text.Trim()) + "','" + sqlzhi(textBox58.Text.Trim()) + "','" + sqlzhi(textBox60.Text.Trim()) + "',";
                sqlstr1 = sqlstr1 + "'" + JinDaxie.ConvertSum(textBox66.Text.Trim()) + "','" + double.Parse(textBox65.Text.Trim()) + "','" + double.Parse(textBox69.Text.Trim()) + "','" + double.Parse(textBox66.Text.Trim()) + "','" + double.Parse(textBox63.Text.Trim()) + "',";
                sqlstr1 = sqlstr1 + " '" + double.Parse(textBox61.Text.Trim()) + "','" + double.Parse(textBox72.Text.Trim()) + "','假磅单','" + sqlzhi(bianxiu) + "','" + xiugaihou + "','" + Amaozhong + "',";
                sqlstr1 = sqlstr1 + "'" + Apizhong + "','" + Arq.ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhi(cc) + "','" + sqlzhi(textBox7.Text.Trim()) + "','" + sqlzhi(textBox6.Text.Trim()) + "',";
                sqlstr1 = sqlstr1 + "'" + Mao + "','" + Pi + "','" + Jin + "','" + sqlzhi(comboBox3.Text.Trim()) + "','" + sqlzhi(comboBox2.Text.Trim()) + "',";
                // The stored gross and tare times are the picker date plus the time text,
                // independent of the riqi value chosen above.
                sqlstr1 = sqlstr1 + " '" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim() + "','" + sqlzhi(textBox17.Text.Trim()) + "','" + double.Parse(textBox19.Text.Trim()) + "','" + zhongliang + "',";
                sqlstr1 = sqlstr1 + "'" + sqlzhi(Sha) + "','" + sqlzhi(comboBox1.Text.Trim()) + "','" + Kou + "','" + Shi + "','" + sqlzhi(textBox3.Text.Trim()) + "',";
                sqlstr1 = sqlstr1 + "'" + sqlzhi(textBox4.Text) + "','" + sqlzhi(textBox21.Text.Trim()) + "','" + sqlzhi(textBox12.Text.Trim()) + "','" + sqlzhi(textBox1.Text.Trim()) + "','" + A9 + "',";
                sqlstr1 = sqlstr1 + "'" + ci + "','" + Af + "','" + Aj + "','" + Af2 + "','" + sqlzhi(textBox20.Text.Trim()) + "')";
                // Unless crm is on and bianbhao is "√", jiluR in Color is set to the in-memory
                // jiluR plus 2. The UPDATE has no WHERE, so it affects every Color row. A
                // non-numeric jiluR or a database error is ignored, and this runs before the
                // insert is attempted.
                if (!Form1denglu.main.crm || Form1denglu.main.bianbhao != "√")
                {
                    try
                    {
                        int jiluR = int.Parse(Form1denglu.main.jiluR) + 2;
                        string strup = "UPDATE Color set jiluR = '" + jiluR.ToString() + "' ";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, strup);
                    }
                    catch
                    {

                    }
                }
                // Only a positive affected-row count shows success and opens jiajilu for this
                // liushuihao. The form closes after that dialog returns. A zero count leaves the
                // form open with no message.
                int Acc = AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlstr1);
                if (Acc > 0)
                {
                    MessageBox.Show("保存成功!", "操作提示!");
                    try
                    {
                        jiajilu mjj = new jiajilu(textBox20.Text.Trim());
                        mjj.ShowDialog();
                        this.Close();
                    }
                    catch { }
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message);
            }
        }
        /// <summary>
        /// Digits, '.', and backspace (code 8) are let through, while space and all other
        /// characters are swallowed. The dot check runs after the digit check and re-enables those
        /// two keys. More than one dot is accepted by this filter.
        /// </summary>
        private void textBox11_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    return;
                }
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
                if (e.KeyChar == '.' || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the bei1 picker modally with the logged-in name. A non-blank result replaces
        /// textBox4, and a blank one keeps its current text. In both cases textBox4 becomes
        /// editable, its IME is set to Hangul and the caret moves to the end. Exceptions are
        /// swallowed.
        /// </summary>
        private void tanchubei1()
        {
            try
            {
                string S1 = "";
                bei1 mb = new bei1(Form1denglu.main.name);
                mb.ShowDialog(this, ref S1);
                if (S1.Trim().Length > 0)
                {
                    textBox4.Text = S1;
                }
                textBox4.ReadOnly = false;
                textBox4.ImeMode = ImeMode.Hangul;
                textBox4.SelectionStart = textBox4.TextLength;
            }
            catch { }
        }
        /// <summary>
        /// Returns the index of the first '.', or -1 when there is none. For example, "12.50" gives
        /// 2 and "125" gives -1. A null argument throws.
        /// </summary>
        public int konggedian(string sss)
        {
            return sss.IndexOf(".");
        }
    }
}
