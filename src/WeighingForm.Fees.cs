/*
 * Turns a weighing into its record numbers and fee on the weighing form, reading settings from
 * Form1denglu.main and writing results into the form's labels and text boxes. button4_Click may
 * blank the LED and signal the PLC, then zhenggequeding runs queding, previews or reuses a serial
 * in label44 and label5 for the picture capture, and marks the scale in label6 and label7. shoufei
 * converts a weight into an amount in textBox9 and a display value in label39 under the configured
 * fee mode. ApplyChangeRounding then rewrites the last digit of textBox9 by the renqing rule.
 * chanshengliushuihao commits the next counters to the liushuihao table and fills the serial
 * fields.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// Confirm handler. In moshi "2" it first blanks the LED if duisheledxianshiguo says text
        /// was shown, then sends a fixed command through the main form's PLC call. cishusiji is
        /// reset and the confirm sequence runs in every mode.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            if (Form1denglu.main.moshi == "2")
            {
                // The flag is cleared before the LED call, so later clicks send the blank text
                // again only after something sets the flag back to true.
                if (duisheledxianshiguo)
                {
                    duisheledxianshiguo = false;
                    xianglingLED(" ");
                }
                // The command goes out after the LED reset and before the confirm steps below, so
                // the PLC is signalled even if zhenggequeding later throws.
                Form1denglu.main.zhixingPLCzhiling("@00RR00000001");
            }
            // Reset on every click, not only in moshi "2".
            cishusiji = 0;
            zhenggequeding();
        }

        /// <summary>
        /// Runs the confirm step, then, when shipin is "1", settles the serial shown in label44 and
        /// the number in label5 and passes them to zhuatupian. Last, it records which scale was
        /// used for the mz or other side in label6/tebieshu1 or label7/tebieshu2, swapping the pair
        /// when isSwapped is set.
        /// </summary>
        void zhenggequeding()
        {
            // When tihuanguo is set, queding is skipped but the serial, capture and scale marking
            // below still run.
            if (!tihuanguo)
            {
                queding();
            }
            if (Form1denglu.main.shipin == "1")
            {
                // label44 is cleared first, so if the lookup below throws and the empty catch
                // swallows it, label44 stays empty rather than keeping the previous record's
                // serial.
                label44.Text = "";
                // pdddxiang turns true only when qiyongshurupizhong is "1", label23 holds a
                // nonzero number and SerialNumberLabel is empty.
                bool pdddxiang = false;
                try
                {
                    if (Form1denglu.main.qiyongshurupizhong == "1")
                    {
                        // A non-numeric label23 makes double.Parse throw; the empty catch leaves
                        // pdddxiang false and execution continues.
                        if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) != 0)
                        {
                            if (SerialNumberLabel.Text.Trim().Length == 0)
                            {
                                pdddxiang = true;
                            }
                        }
                    }
                }
                catch (Exception ddex)
                {
                }
                // With no serial yet, or a serial containing "预存", a fresh preview number is built
                // from the liushuihao table. Otherwise the else branch reuses the numbers
                // chanshengliushuihao already put on the form.
                if (SerialNumberLabel.Text.Trim().Length == 0 || SerialNumberLabel.Text.Contains("预存") || pdddxiang)
                {
                    try
                    {
                        int jserr = 0;
                        int cyerr = 0;
                        // Only zuida and pingzhengbianhao feed the result, but all five columns go
                        // through int.Parse, so a non-integer in any of them throws. The catch
                        // then leaves label44 empty and label5 unchanged.
                        string readary = "select zuida,jinliu,xiaoliu,neiliu,pingzhengbianhao from liushuihao";
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, readary);
                        // With several rows the last one wins. With no rows jserr and cyerr stay
                        // 0, so label44 ends in "000000" and label5 in "0000".
                        foreach (DataRow row in dt.Rows)
                        {
                            // The +1 previews the next number without writing it back;
                            // chanshengliushuihao does the increment and UPDATE, so repeated calls
                            // here show the same value until the table changes.
                            jserr = int.Parse(row[0].ToString()) + 1;
                            int.Parse(row[1].ToString());
                            int.Parse(row[2].ToString());
                            int.Parse(row[3].ToString());
                            // cyerr is read from pingzhengbianhao and used only under the "dangri"
                            // rule when dangrishi still holds the literal text "yyyy-MM-dd".
                            cyerr = int.Parse(row[4].ToString()) + 1;
                        }
                        // This uses liushuijihao and 6 digits, as chanshengliushuihao does. For
                        // example, zuida 41 gives the date, then liushuijihao, then "000042".
                        label44.Text = System.DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + jserr.ToString().PadLeft(6, '0');

                        // Under any rule other than "dangri", label5 is the same text as label44.
                        if (Form1denglu.main.liushuiguize != "dangri")
                        {
                            label5.Text = label44.Text;
                        }
                        else
                        {
                            if (Form1denglu.main.dangrishi == "yyyy-MM-dd")
                            {
                                label5.Text = Form1denglu.main.dangrishi + " " + cyerr.ToString().PadLeft(4, '0');
                            }
                            else
                            {
                                // Here the next per-day number comes from counting chengzhong rows
                                // that match the condition held in dangriziduan, plus one. For
                                // example, 12 matching rows give the date and then "0013". If the
                                // count query throws, dangricyerr stays 0 and label5 ends in
                                // "0001".
                                int dangricyerr = 0;
                                try
                                {
                                    string sqlstr7 = "select count(*) from chengzhong where " + Form1denglu.main.dangriziduan + "";     
                                    dangricyerr = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlstr7).ToString()); 
                                }
                                catch (Exception ex3)
                                {
                                }
                                dangricyerr++;
                                // dangrishi is overwritten with today's date, and label5 then
                                // shows that date before the padded count.
                                Form1denglu.main.dangrishi = System.DateTime.Now.ToString("yyyy-MM-dd");
                                label5.Text = Form1denglu.main.dangrishi + " " + dangricyerr.ToString().PadLeft(4, '0');
                            }
                        }
                    }
                    catch
                    {
                    }

                }
                else
                {
                    // The serial already assigned is kept; label5 comes from zidingliushui under
                    // "dangri" and from jinxiaoneil otherwise, which chanshengliushuihao fills in
                    // its non-dangri branch.
                    label44.Text = SerialNumberLabel.Text.Trim();
                    if (Form1denglu.main.liushuiguize == "dangri")
                    {
                        label5.Text = zidingliushui.Text.Trim();
                    }
                    else
                    {
                        label5.Text = jinxiaoneil.Text.Trim();
                    }
                }
                // chehaoBox and textBox3 are joined with no separator and passed as one argument
                // to zhuatupian.
                string yyy = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                // maopi "mz" selects the "mao" tag, anything else "pi"; maopibangfei gets the same
                // tag in both branches. When isSwapped is set, "颠倒置换" is appended to the joined
                // text and the fourth argument comes from the other text box (textBox1 instead of
                // textBox8 for mz, and the reverse for pi).
                if (maopi == "mz")
                {
                    if (!isSwapped)
                    {
                        Form1denglu.main.zhuatupian("mao", label44.Text, yyy, textBox8.Text, label5.Text);
                        Form1denglu.main.maopibangfei = "mao";
                    }
                    else
                    {
                        Form1denglu.main.zhuatupian("mao", label44.Text, yyy + "颠倒置换", textBox1.Text, label5.Text);
                        Form1denglu.main.maopibangfei = "mao";
                    }
                }
                else
                {
                    if (!isSwapped)
                    {
                        Form1denglu.main.zhuatupian("pi", label44.Text, yyy, textBox1.Text, label5.Text);
                        Form1denglu.main.maopibangfei = "pi";
                    }
                    else
                    {
                        Form1denglu.main.zhuatupian("pi", label44.Text, yyy + "颠倒置换", textBox8.Text, label5.Text);
                        Form1denglu.main.maopibangfei = "pi";
                    }
                }
            }
            // Scale marker: textBox10 equal to "1号秤" gives ① (or ③ on a lianwangkehuduan client),
            // any other text gives ② (or ④). The mz side writes label6 and tebieshu1, the other
            // side label7 and tebieshu2. For example, a networked client on a scale other than
            // "1号秤" weighing the pi side gets label7 "④" and tebieshu2 4.
            if (maopi == "mz")
            {
                if (textBox10.Text == "1号秤")
                {
                    if (!Form1denglu.main.lianwangkehuduan)
                    {
                        label6.Text = "①"; tebieshu1 = 1;
                    }
                    else
                    {
                        label6.Text = "③"; tebieshu1 = 3;
                    }
                }
                else
                {
                    if (!Form1denglu.main.lianwangkehuduan)
                    {
                        label6.Text = "②"; tebieshu1 = 2;
                    }
                    else
                    {
                        label6.Text = "④"; tebieshu1 = 4;
                    }
                }
            }
            else
            {
                if (textBox10.Text == "1号秤")
                {
                    if (!Form1denglu.main.lianwangkehuduan)
                    {
                        label7.Text = "①"; tebieshu2 = 1;
                    }
                    else
                    {
                        label7.Text = "③"; tebieshu2 = 3;
                    }
                }
                else
                {
                    if (!Form1denglu.main.lianwangkehuduan)
                    {
                        label7.Text = "②"; tebieshu2 = 2;
                    }
                    else
                    {
                        label7.Text = "④"; tebieshu2 = 4;
                    }
                }
            }
            // The swap runs after the marker is set, so the value just written ends up on the
            // opposite side. For example, mz on scale 1 with no network puts "①" in label6 and 1
            // in tebieshu1, then both move to label7 and tebieshu2, while label6 and tebieshu1
            // take the earlier values of the other side.
            if (isSwapped)
            {
                string ddd = label6.Text;
                label6.Text = label7.Text;
                label7.Text = ddd;
                double sdd = tebieshu1;
                tebieshu1 = tebieshu2;
                tebieshu2 = sdd;
            }
        }

        /// <summary>
        /// Computes the fee for weight yyy into textBox9, the amount later charged, and label39,
        /// the value shown before rounding. It runs only when shoufeijisuan is set, otherwise
        /// label39 just mirrors textBox9. The first matching mode wins: vehicle-type fixed amount,
        /// then "代磅收费", then unit price when qiyongdanjia is "1", then the kaiqishoufei modes.
        /// </summary>
        void shoufei(double yyy)
        {

            if (shoufeijisuan)
            {
                // The amount format defaults to "f0"; jinexiaoshuwei "1" or "2" selects "f1" or
                // "f2", and any other value keeps "f0".
                string jinexiaoshuwei = "f0";
                if (Form1denglu.main.jinexiaoshuwei == "1")
                {
                    jinexiaoshuwei = "f1";
                }
                else if (Form1denglu.main.jinexiaoshuwei == "2")
                {
                    jinexiaoshuwei = "f2";
                }
                // A StockSerial longer than two characters together with guicinei "11" forces two
                // decimals. ApplyChangeRounding returns early on the same condition, so such
                // amounts keep their two decimals unrounded.
                if (StockSerial.Length > 2)
                {
                    if (Form1denglu.main.guicinei == "11")
                    {
                        jinexiaoshuwei = "f2";
                    }
                }
                // xd divides the weight for the band and rate modes, bd for the unit-price mode.
                // For example, yyy 25000 with kg weighing and kg fees gives bands 25 but a
                // unit-price base of 25000. With kg weighing and any other fee unit both give 25,
                // and with non-kg weighing neither divides.
                double xd = 1; double bd = 1;
                if (Form1denglu.main.kgdun == "kg")
                {
                    if (Form1denglu.main.kgdunshoufei == "kg")
                    {
                        bd = 1; xd = 1000;
                    }
                    else
                    {
                        bd = 1000; xd = 1000;
                    }
                }
                else
                {
                    bd = 1; xd = 1;
                }

                // A configured vehicle-type amount overrides everything else: the unit price shows
                // 0 and textBox9 takes chexingjine. label39 is not touched here, and because
                // chexingjine stays nonzero, the block at the end sets the title instead of
                // rounding.
                if (Form1denglu.main.qiyongchexing == "1" && comboBox4.Text.Trim().Length > 0 && chexingjine > 0 && comboBox4.Text.Trim() != "代磅收费")
                {
                    textBox4.Text = "0";
                    textBox9.Text = chexingjine.ToString();
                }
                else if (comboBox4.Text.Trim() == "代磅收费")
                {
                    // Resetting chexingjine to 0 here makes the end block take the rounding path
                    // when qiyongdanjia is "1", and ApplyChangeRounding then only sets the title
                    // for "代磅收费".
                    textBox4.Text = dangqianbili.ToString();
                    chexingjine = 0;
                    chexingjianse = false;
                    double ttt = yyy / xd;
                    // Bands are tested in order and the first match wins, so where ranges overlap
                    // the earlier band decides. The baodi strings are parsed on every call with no
                    // catch, so a non-numeric setting throws out of shoufei. label39 is not set in
                    // this branch.
                    if (ttt >= double.Parse(Form1denglu.main.baodi11) && ttt <= double.Parse(Form1denglu.main.baodi12))
                    {
                        textBox9.Text = Form1denglu.main.baodifei1;
                    }
                    else if (ttt >= double.Parse(Form1denglu.main.baodi21) && ttt <= double.Parse(Form1denglu.main.baodi22))
                    {
                        textBox9.Text = Form1denglu.main.baodifei2;
                    }
                    else if (ttt >= Form1denglu.main.fenduan7 && ttt <= Form1denglu.main.fenduan9)
                    {
                        textBox9.Text = Form1denglu.main.qian2.ToString();
                    }
                    else if (ttt >= Form1denglu.main.fenduan11 && ttt <= Form1denglu.main.fenduan13)
                    {
                        textBox9.Text = Form1denglu.main.qian3.ToString();
                    }
                    else if (ttt >= Form1denglu.main.fenduan15 && ttt <= Form1denglu.main.fenduan17)
                    {
                        textBox9.Text = Form1denglu.main.qian55.ToString();
                    }
                    else if (ttt >= Form1denglu.main.fenduan19 && ttt <= Form1denglu.main.fenduan21)
                    {
                        textBox9.Text = Form1denglu.main.qian66.ToString();
                    }
                    else
                    {
                        // Outside every band the amount is tonnage times dangqianbili. For
                        // example, 30 at a rate of 2.5 with "f1" gives "75.0".
                        double dddd = ttt * dangqianbili;
                        textBox9.Text = dddd.ToString(jinexiaoshuwei);
                    }
                }
                else
                {

                    // Unit-price mode. When zhijiedanjia is "1", textBox4 is taken as the amount
                    // itself; label39 is formatted to two decimals with ".00" removed, so "12"
                    // stays "12" but "12.5" shows "12.50".
                    if (Form1denglu.main.qiyongdanjia == "1")
                    {
                        if (Form1denglu.main.zhijiedanjia == "1" && textBox4.Text.Trim().Length > 0)
                        {
                            label39.Text = double.Parse(textBox4.Text.Trim()).ToString("f2").Replace(".00", "");
                            textBox9.Text = double.Parse(textBox4.Text.Trim()).ToString(jinexiaoshuwei);
                        }
                        else
                        {
                            if (Form1denglu.main.zhijiedanjia != "1" && textBox4.Text.Trim().Length > 0)
                            {
                                // An empty, zero or negative unit price leaves textBox9 as it was.
                                if (textBox4.Text.Trim().Length > 0 && double.Parse(textBox4.Text.Trim()) > 0)
                                {
                                    // With jiluG "1" the amount is textBox12 times the unit price
                                    // and the weight is ignored; an empty or non-positive
                                    // textBox12 gives 0.
                                    if (Form1denglu.main.jiluG == "1")
                                    {
                                        if (textBox12.Text.Trim().Length > 0 && double.Parse(textBox12.Text.Trim()) > 0)
                                        {
                                            double uuuu = double.Parse(textBox12.Text.Trim()) * double.Parse(textBox4.Text.Trim());
                                            if (Form1denglu.main.shijindanjia == "1")
                                            {
                                                uuuu = uuuu * 2;
                                            }
                                            label39.Text = uuuu.ToString("f2").Replace(".00", "");
                                            textBox9.Text = uuuu.ToString(jinexiaoshuwei);
                                        }
                                        else
                                        {
                                            textBox9.Text = "0";
                                        }
                                    }
                                    else
                                    {
                                        // Weight divided by bd, times the unit price, doubled when
                                        // shijindanjia is "1". For example, 25000 kg, bd 1000 and
                                        // price 8 give 200, or 400 when doubled, shown as "400" in
                                        // both label39 and an "f0" textBox9.
                                        double qdd = double.Parse(yyy.ToString()) / bd * double.Parse(textBox4.Text.Trim());
                                        if (Form1denglu.main.shijindanjia == "1")
                                        {
                                            qdd = qdd * 2;
                                        }
                                        label39.Text = qdd.ToString("f2").Replace(".00", "");
                                        textBox9.Text = qdd.ToString(jinexiaoshuwei);
                                    }
                                }
                            }
                        }
                        // When chexingjine is 0, the block at the end of the method calls this
                        // again on the textBox9 value already adjusted here.
                        ApplyChangeRounding();
                    }
                    else
                    {
                        if (Form1denglu.main.kaiqishoufei == "1")
                        {
                            // Per-tonnage rate with a floor: any product at or below 1 is replaced
                            // by dangqianbili itself. For example, 0.3 t at rate 2 gives 0.6, so
                            // the fee becomes 2.
                            double qqqq = yyy / xd * dangqianbili;
                            if (qqqq <= 1)
                            {
                                qqqq = dangqianbili;
                            }
                            label39.Text = qqqq.ToString("f2").Replace(".00", "");
                            textBox9.Text = qqqq.ToString(jinexiaoshuwei);
                        }
                        else if (Form1denglu.main.kaiqishoufei == "2")
                        {
                            double ttt = yyy / xd;
                            // The first band here has no lower bound, so any tonnage up to baodi12
                            // gets baodifei1. Outside every band the fee is 0, and label39 copies
                            // textBox9.
                            if (ttt <= double.Parse(Form1denglu.main.baodi12))
                            {
                                textBox9.Text = Form1denglu.main.baodifei1;
                            }
                            else if (ttt >= double.Parse(Form1denglu.main.baodi21) && ttt <= double.Parse(Form1denglu.main.baodi22))
                            {
                                textBox9.Text = Form1denglu.main.baodifei2;
                            }
                            else if (ttt >= Form1denglu.main.fenduan7 && ttt <= Form1denglu.main.fenduan9)
                            {
                                textBox9.Text = Form1denglu.main.qian2.ToString();
                            }
                            else if (ttt >= Form1denglu.main.fenduan11 && ttt <= Form1denglu.main.fenduan13)
                            {
                                textBox9.Text = Form1denglu.main.qian3.ToString();
                            }
                            else if (ttt >= Form1denglu.main.fenduan15 && ttt <= Form1denglu.main.fenduan17)
                            {
                                textBox9.Text = Form1denglu.main.qian55.ToString();
                            }
                            else if (ttt >= Form1denglu.main.fenduan19 && ttt <= Form1denglu.main.fenduan21)
                            {
                                textBox9.Text = Form1denglu.main.qian66.ToString();
                            }
                            else
                            {
                                textBox9.Text = "0";
                            }
                            label39.Text = textBox9.Text.Trim();
                        }
                        else if (Form1denglu.main.kaiqishoufei == "3")
                        {
                            // Same band table as "代磅收费", including its lower bound on the first
                            // band, with the same tonnage-times-rate fallback; here label39 then
                            // copies the result.
                            double ttt = yyy / xd;
                            if (ttt >= double.Parse(Form1denglu.main.baodi11) && ttt <= double.Parse(Form1denglu.main.baodi12))
                            {
                                textBox9.Text = Form1denglu.main.baodifei1;
                            }
                            else if (ttt >= double.Parse(Form1denglu.main.baodi21) && ttt <= double.Parse(Form1denglu.main.baodi22))
                            {
                                textBox9.Text = Form1denglu.main.baodifei2;
                            }
                            else if (ttt >= Form1denglu.main.fenduan7 && ttt <= Form1denglu.main.fenduan9)
                            {
                                textBox9.Text = Form1denglu.main.qian2.ToString();
                            }
                            else if (ttt >= Form1denglu.main.fenduan11 && ttt <= Form1denglu.main.fenduan13)
                            {
                                textBox9.Text = Form1denglu.main.qian3.ToString();
                            }
                            else if (ttt >= Form1denglu.main.fenduan15 && ttt <= Form1denglu.main.fenduan17)
                            {
                                textBox9.Text = Form1denglu.main.qian55.ToString();
                            }
                            else if (ttt >= Form1denglu.main.fenduan19 && ttt <= Form1denglu.main.fenduan21)
                            {
                                textBox9.Text = Form1denglu.main.qian66.ToString();
                            }
                            else
                            {
                                double dddd = ttt * dangqianbili;
                                textBox9.Text = dddd.ToString(jinexiaoshuwei);
                            }
                            label39.Text = textBox9.Text.Trim();
                        }
                        else
                        {
                            // Any other kaiqishoufei value charges nothing.
                            textBox9.Text = "0";
                            label39.Text = "0";
                        }
                    }
                }
                // Only in unit-price mode: with no vehicle-type amount the result is rounded;
                // otherwise the title is reset to "毛重" for maopi "mz" or "mao" and "皮重" for
                // anything else, dropping any earlier title text.
                if (Form1denglu.main.qiyongdanjia == "1")
                {
                    if (chexingjine == 0)
                    {
                        ApplyChangeRounding();
                    }
                    else
                    {
                        try
                        {
                            if (maopi == "mz" || maopi == "mao")
                            {
                                this.Text = "毛重";
                            }
                            else
                            {
                                this.Text = "皮重";
                            }
                        }
                        catch (Exception chxerr)
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text = this.Text + "   车型固定金额：" + textBox9.Text + " 元";
                        }
                    }
                }
            }
            else
            {
                // With fee calculation off, label39 copies whatever textBox9 already holds.
                label39.Text = textBox9.Text;
            }
        }

        /// <summary>
        /// Returns the index of the first "." or -1 when there is none. Callers pass it to
        /// Substring(0, …), where -1 throws and their catch handles the no-dot case.
        /// </summary>
        public int konggedian(string sss)
        {
            return sss.IndexOf(".");
        }

        /// <summary>
        /// Adjusts textBox9 by the change rule in renqing, using moweishu, the last digit of
        /// label39 formatted to jinexiaoshuwei decimals. When wuquanbuxian is set it also writes
        /// the due and received amounts into the window title. The renqing "2", "4" and "3" rules
        /// form one chain and the renqing "1", renqing11 "1" and renqing "5" rules a second,
        /// independent chain, so with renqing "2"–"4" and renqing11 "1" both adjustments apply in
        /// turn.
        /// </summary>
        void ApplyChangeRounding()
        {
            // Same condition that forced "f2" in shoufei; such amounts leave here untouched.
            if (StockSerial.Length > 2)
            {
                if (Form1denglu.main.guicinei == "11")
                {
                    return;
                }
            }
            // textBox9 is parsed with no catch, so a non-numeric value throws to the caller; zero
            // or negative amounts skip all rounding.
            if (double.Parse(textBox9.Text) > 0)
            {
                // "代磅收费" amounts are never rounded; only the title changes, and only if it was set
                // to "毛重" or "皮重" first.
                if (comboBox4.Text.Trim() == "代磅收费")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        if (this.Text.Contains("毛重"))
                        {
                            this.Text = "毛重   对外代磅营业模式 采用了分段收费";
                        }
                        else
                        {
                            this.Text = "皮重   对外代磅营业模式 采用了分段收费";
                        }
                    }
                    return;
                }
                // moweishu is the last digit of label39 in fixed-point form. For example, 23.47
                // with jinexiaoshuwei "1" formats to "23.5", giving "5"; with "0" it formats to
                // "23", giving "3".
                string label39shu = "";
                string moweishu = "";
                double xiaoshusa = double.Parse(label39.Text);
                label39shu = xiaoshusa.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                moweishu = label39shu.Substring(label39shu.Length - 1);

                if (Form1denglu.main.renqing == "2")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        // bangfeiname has "应收" stripped before "应收" is prefixed, so the word is
                        // not doubled when the setting already starts with it.
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  金额取整后实收:";
                    }
                    try
                    {
                        string jy;
                        // Takes the integer part of textBox9 and zeroes its last digit. For
                        // example, "237.5" becomes "237" and then "230". With no dot the catch
                        // zeroes the last character of the whole text, so "237" also gives "230".
                        jy = textBox9.Text.Trim().Substring(0, konggedian(textBox9.Text.Trim()));
                        textBox9.Text = jy.Substring(0, jy.Length - 1) + "0";
                    }
                    catch
                    {
                        textBox9.Text = textBox9.Text.Substring(0, textBox9.Text.Length - 1) + "0";
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text = this.Text + textBox9.Text;
                    }
                }
                else if (Form1denglu.main.renqing == "4")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + " 尾数四舍五入后实收:";
                    }
                    // Digits 5–9 round up to the next multiple of ten steps; lower digits zero the
                    // last place. For example, 27 at "f0" gives 27 + 3 × 1 = 30, and 12.46 at "f1"
                    // formats to "12.5" and gives 12.5 + 5 × 0.1 = 13.
                    if (double.Parse(moweishu) >= 5)
                    {
                        string label39shu1 = "0";
                        double jinxjinxm = 1;
                        try
                        {
                            double xiaoshusa1 = double.Parse(label39.Text);
                            label39shu1 = xiaoshusa1.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch
                        {
                        }
                        // jinxjinxm is one unit of the last displayed decimal place; values other
                        // than "0", "1" and "2" use 1.
                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            jinxjinxm = 1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            jinxjinxm = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            jinxjinxm = 0.01;
                        }
                        else
                        {
                            jinxjinxm = 1;
                        }
                        if (moweishu == "5")
                        {
                            textBox9.Text = (double.Parse(label39shu1) + 5 * jinxjinxm).ToString();
                        }
                        else if (moweishu == "6")
                        {
                            textBox9.Text = (double.Parse(label39shu1) + 4 * jinxjinxm).ToString();
                        }
                        else if (moweishu == "7")
                        {
                            textBox9.Text = (double.Parse(label39shu1) + 3 * jinxjinxm).ToString();
                        }
                        else if (moweishu == "8")
                        {
                            textBox9.Text = (double.Parse(label39shu1) + 2 * jinxjinxm).ToString();
                        }
                        else if (moweishu == "9")
                        {
                            textBox9.Text = (double.Parse(label39shu1) + 1 * jinxjinxm).ToString();
                        }
                    }
                    else
                    {
                        // Below 5 the last formatted digit becomes 0. For example, 23 at "f0"
                        // gives "20" and 12.34 at "f1" formats to "12.3" and gives "12.0".
                        try
                        {
                            double xiaoshusa1 = double.Parse(label39.Text);
                            string jy;
                            jy = xiaoshusa1.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = jy.Substring(0, jy.Length - 1) + "0";
                        }
                        catch
                        {
                        }
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text = this.Text + textBox9.Text;
                    }
                }
                else if (Form1denglu.main.renqing == "3")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + " 舍去小数后实收:";
                    }
                    try
                    {
                        string jy;
                        // Unlike renqing "2", this cuts label39, not textBox9, at the dot, so
                        // 23.47 yields "23". Without a dot the catch leaves textBox9 as it was.
                        jy = label39.Text.Trim().Substring(0, konggedian(label39.Text.Trim()));
                        textBox9.Text = jy.Substring(0, jy.Length);
                    }
                    catch
                    {
                        textBox9.Text = textBox9.Text.Substring(0, textBox9.Text.Length);
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text = this.Text + textBox9.Text;
                    }
                }


                if (Form1denglu.main.renqing == "1")
                {
                    // Digits 5–9 set the last character of textBox9 to "5", lower digits set it to
                    // "0". The test uses moweishu from label39 while the edit applies to
                    // textBox9's own last character. For example, textBox9 "238" with moweishu 8
                    // gives "235", and "233" gives "230".
                    if ((double.Parse(moweishu) - 5) >= 0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                        }
                        try
                        {
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "5";
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text = this.Text + textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text = this.Text + " 代磅收费模式";
                            }
                        }
                    }
                    else
                    {
                        // moweishu is one digit from fixed-point text, so amounts below 10 with a
                        // last digit of 0–4 return unchanged here.
                        if (!moweishu.Contains("."))
                        {
                            if (double.Parse(textBox9.Text) < 10)
                            {
                                return;
                            }
                        }

                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                        }
                        try
                        {
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "0";
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text = this.Text + textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text = this.Text + " 代磅收费模式";
                            }
                        }
                    }
                }
                else if (Form1denglu.main.renqing11 == "1")
                {
                    // Last digit 0–2 becomes 0, 3–7 becomes 5, and 8–9 rounds up to the next ten
                    // steps. For example, at "f0", 42 gives "40", 44 gives "45", and 48 gives 50.
                    if (double.Parse(moweishu) <= 2)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                        }
                        string label39shu1 = "0";
                        try
                        {
                            // With one or two decimals, a textBox9 already containing ".0" or
                            // ".00" is left as it is; only other values are rebuilt from label39
                            // with the last digit zeroed.
                            if (Form1denglu.main.jinexiaoshuwei == "1" && textBox9.Text.Contains(".0"))
                            {
                            }
                            else if (Form1denglu.main.jinexiaoshuwei == "2" && textBox9.Text.Contains(".00"))
                            {
                            }
                            else
                            {
                                double xiaoshusa1 = double.Parse(label39.Text);
                                label39shu1 = xiaoshusa1.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox9.Text = label39shu1.Substring(0, label39shu1.Length - 1) + "0";
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text = this.Text + textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text = this.Text + " 代磅收费模式";
                            }
                        }
                    }
                    else if (double.Parse(moweishu) >= 3 && double.Parse(moweishu) <= 7)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                        }
                        string label39shu1 = "0";
                        try
                        {
                            double xiaoshusa1 = double.Parse(label39.Text);
                            label39shu1 = xiaoshusa1.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = label39shu1.Substring(0, label39shu1.Length - 1) + "5";
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text = this.Text + textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text = this.Text + " 代磅收费模式";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                        }
                        string label39shu1 = "0";
                        double jinxjinxm = 1;
                        try
                        {
                            double xiaoshusa1 = double.Parse(label39.Text);
                            label39shu1 = xiaoshusa1.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            jinxjinxm = 1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            jinxjinxm = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            jinxjinxm = 0.01;
                        }
                        else
                        {
                            jinxjinxm = 1;
                        }
                        // The remaining digits 8 and 9 add 2 or 1 steps to reach the next ten: 38
                        // becomes 40 and 39 becomes 40.
                        if (moweishu == "8")
                        {
                            textBox9.Text = (double.Parse(label39shu1) + 2 * jinxjinxm).ToString();
                        }
                        else if (moweishu == "9")
                        {
                            textBox9.Text = (double.Parse(label39shu1) + 1 * jinxjinxm).ToString();
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text = this.Text + textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text = this.Text + " 代磅收费模式";
                            }
                        }
                    }
                }
                else if (Form1denglu.main.renqing == "5")
                {
                    // Last digit 0–4 becomes 0 and 6–9 becomes 5, while exactly 5 is left
                    // unchanged and only the title is updated. For example, 43 gives "40", 47
                    // gives "45" and 45 stays "45". The skip for ".0" and ".00" works as in the
                    // renqing11 rule.
                    if (double.Parse(moweishu) <= 4)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                        }
                        string label39shu1 = "0";
                        try
                        {
                            if (Form1denglu.main.jinexiaoshuwei == "1" && textBox9.Text.Contains(".0"))
                            {
                            }
                            else if (Form1denglu.main.jinexiaoshuwei == "2" && textBox9.Text.Contains(".00"))
                            {
                            }
                            else
                            {
                                double xiaoshusa1 = double.Parse(label39.Text);
                                label39shu1 = xiaoshusa1.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox9.Text = label39shu1.Substring(0, label39shu1.Length - 1) + "0";
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text = this.Text + textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text = this.Text + " 代磅收费模式";
                            }
                        }
                    }
                    else if (double.Parse(moweishu) >= 6 && double.Parse(moweishu) <= 9)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                        }
                        string label39shu1 = "0";
                        try
                        {
                            double xiaoshusa1 = double.Parse(label39.Text);
                            label39shu1 = xiaoshusa1.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = label39shu1.Substring(0, label39shu1.Length - 1) + "5";
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text = this.Text + textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text = this.Text + " 代磅收费模式";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + label39.Text + "  找零折扣后实收:";
                            }
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text = this.Text + textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text = this.Text + " 代磅收费模式";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first space or -1. In chanshengliushuihao, -1 makes Substring
        /// throw, and the surrounding catch leaves jinxiaoneil unchanged.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// Commits the next record numbers. Outside the "dangri" rule it increments zuida and
        /// zuidashi in liushuihao, writes them back, and builds SerialNumberLabel, zidingliushui,
        /// chazhangliushui, jinxiaoneil and, when enabled, tiaomacode from them; under "dangri" it
        /// hands everything to dangrileijiliu.
        /// </summary>
        void chanshengliushuihao()
        {
            int jserr = 0;
            int cyerr = 0;
            if (Form1denglu.main.liushuiguize != "dangri")
            {
                try
                {
                    // Unlike the preview in zhenggequeding, the second counter here is zuidashi,
                    // not pingzhengbianhao, and both new values are written back. For example,
                    // zuida 41 and zuidashi 9 store 42 and 10, SerialNumberLabel ends in
                    // liushuijihao followed by "000042", and chazhangliushui becomes "000010".
                    string readary = "select zuida,jinliu,xiaoliu,neiliu,pingzhengbianhao,zuidashi from liushuihao";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, readary);
                    foreach (DataRow row in dt.Rows)
                    {
                        jserr = int.Parse(row[0].ToString()) + 1;
                        int.Parse(row[1].ToString());
                        int.Parse(row[2].ToString());
                        int.Parse(row[3].ToString());
                        int.Parse(row[4].ToString());
                        cyerr = int.Parse(row[5].ToString()) + 1;
                    }
                    // The UPDATE has no WHERE clause, so every row of liushuihao gets the same two
                    // values, stored as quoted text.
                    string sqlstr6 = "UPDATE liushuihao set zuida='" + jserr + "',zuidashi='" + cyerr + "'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlstr6);
                    SerialNumberLabel.Text = System.DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + jserr.ToString().PadLeft(6, '0');
                    // Under "ziding" the zidingliushui setting replaces the date part; any other
                    // rule copies SerialNumberLabel as is.
                    if (Form1denglu.main.liushuiguize == "ziding")
                    {
                        zidingliushui.Text = Form1denglu.main.zidingliushui + " " + Form1denglu.main.liushuijihao + jserr.ToString().PadLeft(6, '0');
                    }
                    else
                    {
                        zidingliushui.Text = SerialNumberLabel.Text;
                    }
                    chazhangliushui.Text = cyerr.ToString().PadLeft(6, '0');
                    // With suodingmaopi "0" jinxiaoneil simply copies zidingliushui. Otherwise,
                    // when label23 is positive or the pinming counting conditions hold and
                    // liushuiyangshi is "3", it is prefixed with SerialNumberLabel minus every "-"
                    // and every " 00".
                    if (Form1denglu.main.suodingmaopi == "0")
                    {
                        jinxiaoneil.Text = zidingliushui.Text;
                    }
                    else
                    {
                        try
                        {
                            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                            {
                                if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    // For a "预存" entry only the part before the first space is
                                    // replaced by the new prefix; the text from the space onward
                                    // is kept.
                                    if (jinxiaoneil.Text.Contains("预存"))
                                    {
                                        jinxiaoneil.Text = SerialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text.Substring(kongge(jinxiaoneil.Text));
                                    }
                                    else
                                    {
                                        jinxiaoneil.Text = SerialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text;
                                    }
                                }
                            }
                            else if (Form1denglu.main.tongjifangshi == "pinming" && Form1denglu.main.qiyongtongji == "1"
                            && Form1denglu.main.suodingmaopi == "1")
                            {
                                if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    if (jinxiaoneil.Text.Contains("预存"))
                                    {
                                        jinxiaoneil.Text = SerialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text.Substring(kongge(jinxiaoneil.Text));
                                    }
                                    else
                                    {
                                        jinxiaoneil.Text = SerialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text;
                                    }
                                }
                            }
                            else
                            if (Form1denglu.main.liushuiyangshi == "1")
                            {
                                jinxiaoneil.Text = System.DateTime.Now.ToString("yyyy-MM-dd ----");
                            }
                            else if (Form1denglu.main.liushuiyangshi == "3")
                            {
                                jinxiaoneil.Text = SerialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #---";
                            }
                            else
                            {
                                jinxiaoneil.Text = "----";
                            }
                        }
                        catch
                        {
                        }
                    }

                }
                catch (Exception ee)
                {
                    // A failed read, parse or update is shown to the user; jserr keeps whatever
                    // value it had reached.
                    MessageBox.Show(ee.Message);
                }
                try
                {
                    if (Form1denglu.main.qiyongtiaoma == "1")
                    {
                        // The barcode is the prefix, today's yyMMdd, the suffix and the six-digit
                        // jserr. If the counter read failed before jserr was set, it is 0 here and
                        // the code ends in "000000".
                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + jserr.ToString().PadLeft(6, '0');
                    }
                }
                catch (Exception tmx)
                {
                }
            }
            else
            {
                // Under "dangri" none of the counters, labels or barcode above are handled here.
                dangrileijiliu();
            }
        }
    }
}
