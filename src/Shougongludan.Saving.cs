/*
 * Builds and saves one manually entered weighing record from the form's inputs. yuzhipizhongbaocun
 * first reads the lingkou2 value, the later of the two weighing times and the day for
 * shijiliushui, then, if totals are enabled, queries chengzhong for running totals of the chosen
 * group and may rebuild jinxiaoneil from the new count. It then inserts one complete row into
 * chengzhong on Form1denglu.main.SQL, builds an UPDATE of emp on Form1denglu.main.strDSNbendi with
 * the values used for printing, and finally locks the inputs. All settings are read from the
 * shared Form1denglu.main object, and SqlEscape is applied to most free text placed inside quoted
 * SQL literals.
 */
namespace JALBELIO
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Shougongludan : Shougongjichu
    {
        /// <summary>
        /// Doubles every single quote so the text can sit inside a '...' SQL literal, for example
        /// O'Neil becomes O''Neil; null is returned as null, which string.Concat then adds as
        /// nothing.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return (value == null) ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs in fixed order: derive num, times and the day; compute totals; INSERT into
        /// chengzhong; UPDATE emp; lock the form. The parses in the first part sit outside any try,
        /// so non-numeric text in textBox2 or textBox8, or picker text that is not a time, throws
        /// out of this method to the caller.
        /// </summary>
        private void yuzhipizhongbaocun()
        {
            // num becomes the lingkou2 column of the INSERT; an empty textBox2 gives 0.
            double num = 0.0;
            if (this.textBox2.Text.Trim().Length == 0)
            {
                num = 0.0;
            }
            else if ((Form1denglu.main.wulianxiao == "重量") && (Form1denglu.main.kgdun == "吨"))
            {
                // Only with wulianxiao "重量" and kgdun "吨" is the entry scaled to kg, so "1.5" is
                // stored as 1500; in every other setting the typed number is used unchanged.
                num = double.Parse(this.textBox2.Text.Trim()) * 1000.0;
            }
            else
            {
                num = double.Parse(this.textBox2.Text.Trim());
            }
            // Each timestamp is the picker's date plus the time text of its partner picker
            // (dateTimePicker1 with dateTimePicker5, dateTimePicker2 with dateTimePicker3).
            DateTime t = DateTime.Parse(this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker5.Text.Trim());
            DateTime time2 = DateTime.Parse(this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker3.Text.Trim());
            // time3 is the later of the two, whichever was entered first: with 10:05 on the first
            // pair and 09:40 on the second on the same day, time3 is the 10:05 one. It is stored
            // as riqi in both chengzhong and emp.
            DateTime time3 = (DateTime.Compare(t, time2) > 0) ? t : time2;
            // str holds the shijiliushui day for the INSERT (today, or the day shown in nianl,
            // yuel and ril under the "dangri" rule); from the emp step on, the same variable is
            // reused to build the UPDATE text.
            string str = DateTime.Now.ToString("yyyy-MM-dd");
            if (Form1denglu.main.liushuiguize == "dangri")
            {
                str = this.nianl.Text + "-" + this.yuel.Text + "-" + this.ril.Text;
            }
            // Called before liushuihaol and jinxiaoneil are read further down, so it must stay
            // ahead of every use of those labels.
            this.chanshengliushuihao();
            // The stored chehao is chehaoBox and textBox3 joined with no separator; textBox3 alone
            // also goes to zhenghao.
            string str2 = this.chehaoBox.Text + this.textBox3.Text;
            // num2 to num5 become leijicheci, leijifang, leijizhong and leijijine; they stay 0
            // whenever the totals step is skipped or fails before its first assignment.
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            // Totals are computed only when qiyongtongji is "1" and textBox8 holds a positive
            // number.
            if (((Form1denglu.main.qiyongtongji == "1") && (this.textBox8.Text.Trim().Length > 0)) && (double.Parse(this.textBox8.Text.Trim()) > 0.0))
            {
                // If the field chosen by tongjifangshi is empty, a notice is shown and the totals
                // are skipped, but the record is still saved below with zero totals.
                if ((Form1denglu.main.tongjifangshi == "pinming") && (this.comboBox4.Text.Trim().Length == 0))
                {
                    MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
                }
                else if ((Form1denglu.main.tongjifangshi == "danwei") && (this.comboBox5.Text.Trim().Length == 0))
                {
                    MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
                }
                else if ((Form1denglu.main.tongjifangshi == "guige") && (this.comboBox6.Text.Trim().Length == 0))
                {
                    MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
                }
                else if ((Form1denglu.main.tongjifangshi == "bei1") && (this.comboBox7.Text.Trim().Length == 0))
                {
                    MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
                }
                else if ((Form1denglu.main.tongjifangshi == "bei2") && (this.comboBox8.Text.Trim().Length == 0))
                {
                    MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
                }
                else
                {
                    try
                    {
                        string text1;
                        try
                        {
                            // The WHERE clause starts with pizhong > 0 or jingzhong > 0 when
                            // suodingmaopi is "1" (pizhong only for "pinming" grouping), otherwise
                            // wancheng='1', then adds an equality on the grouping column; "chehao"
                            // grouping compares with str2, and an unknown tongjifangshi adds
                            // nothing.
                            string[] textArray3 = new string[] { "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ", (Form1denglu.main.suodingmaopi == "1") ? ((Form1denglu.main.tongjifangshi == "pinming") ? " pizhong > 0 " : " jingzhong > 0 ") : " wancheng='1' ", ((Form1denglu.main.tongjifangshi == "pinming") ? ("and pinming = '" + SqlEscape(this.comboBox4.Text.Trim()) + "' ") : ((Form1denglu.main.tongjifangshi == "danwei") ? ("and danwei = '" + SqlEscape(this.comboBox5.Text.Trim()) + "' ") : ((Form1denglu.main.tongjifangshi == "guige") ? ("and guige = '" + SqlEscape(this.comboBox6.Text.Trim()) + "' ") : ((Form1denglu.main.tongjifangshi == "bei1") ? ("and bei1 = '" + SqlEscape(this.comboBox7.Text.Trim()) + "' ") : ((Form1denglu.main.tongjifangshi == "bei2") ? ("and bei2 = '" + SqlEscape(this.comboBox8.Text.Trim()) + "' ") : ((Form1denglu.main.tongjifangshi == "chehao") ? ("and chehao = '" + SqlEscape(str2) + "' ") : null)))))) };
                            text1 = string.Concat(textArray3);
                            // The extra condition held in dangriziduan is appended in every case
                            // except suodingmaopi "1" combined with "bei1" grouping, where totals
                            // are not limited by it.
                            if ((Form1denglu.main.suodingmaopi != "1") || (Form1denglu.main.tongjifangshi != "bei1"))
                            {
                                text1 = text1 + "and " + Form1denglu.main.dangriziduan;
                            }
                            // The aggregate query returns a single row, so this loop body runs
                            // once.
                            foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, text1).Rows)
                            {
                                // count(*) plus one counts the record being saved: with 4 earlier
                                // matches, leijicheci becomes 5.
                                num2 = double.Parse(row[0].ToString()) + 1.0;
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // The weight added is textBox8 when qiyonglingkou is "0",
                                    // otherwise textBox9; in tonne mode it is scaled to kg, so a
                                    // previous sum of 20000 plus "5.2" gives 25200.
                                    num4 = (Form1denglu.main.qiyonglingkou == "0") ? (double.Parse(row[1].ToString()) + double.Parse(this.textBox8.Text.ToString())) : (double.Parse(row[1].ToString()) + double.Parse(this.textBox9.Text.ToString()));
                                }
                                else
                                {
                                    num4 = (Form1denglu.main.qiyonglingkou == "0") ? (double.Parse(row[1].ToString()) + (double.Parse(this.textBox8.Text.ToString()) * 1000.0)) : (double.Parse(row[1].ToString()) + (double.Parse(this.textBox9.Text.ToString()) * 1000.0));
                                }
                                // When no earlier row matches, the SUM columns come back as
                                // DBNull, whose text is empty, so double.Parse throws here after
                                // num2 has already been set to 1 and control moves to the catch
                                // below.
                                num3 = double.Parse(row[2].ToString()) + double.Parse(this.textBox34.Text.ToString());
                                num5 = double.Parse(row[3].ToString()) + double.Parse(this.textBox13.Text.ToString());
                            }
                        }
                        catch
                        {
                            // This fallback handles the first record of a group: num2 equal to 1
                            // means the count was read but the sums were empty, so the totals
                            // become this record's own values. If the query itself failed, num2 is
                            // still 0 and all totals stay 0.
                            try
                            {
                                if (num2 == 1.0)
                                {
                                    num2 = 1.0;
                                    try
                                    {
                                        // Same weight choice and kg scaling as in the loop, taken
                                        // from the current record alone.
                                        if (Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                num4 = double.Parse(this.textBox8.Text.ToString());
                                            }
                                            else
                                            {
                                                num4 = double.Parse(this.textBox8.Text.ToString()) * 1000.0;
                                            }
                                        }
                                        else if (Form1denglu.main.kgdun == "kg")
                                        {
                                            num4 = double.Parse(this.textBox9.Text.ToString());
                                        }
                                        else
                                        {
                                            num4 = double.Parse(this.textBox9.Text.ToString()) * 1000.0;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // If textBox34 or textBox13 does not parse, the exception is
                                    // ignored and the totals not yet assigned keep their earlier
                                    // values.
                                    num3 = double.Parse(this.textBox34.Text.ToString());
                                    num5 = double.Parse(this.textBox13.Text.ToString());
                                }
                            }
                            catch
                            {
                            }
                        }
                        // jinxiaoneil is rebuilt from the new count only when suodingmaopi is "1";
                        // otherwise it keeps the text it already had, which is stored as
                        // jinxiaoliushui.
                        try
                        {
                            if (Form1denglu.main.suodingmaopi == "1")
                            {
                                // Style "1" gives today's date, a space and the count padded to
                                // four digits, so a count of 7 becomes "… 0007"; padding never
                                // shortens a longer count.
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    this.jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ") + num2.ToString().PadLeft(4, '0');
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    // Style "3" takes liushuihaol with its dashes and any " 00"
                                    // removed, then appends " #" and the count padded to three
                                    // digits, for example "… #007".
                                    this.jinxiaoneil.Text = this.liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + num2.ToString().PadLeft(3, '0');
                                }
                                else
                                {
                                    // Any other style stores the padded count alone, such as
                                    // "0007".
                                    this.jinxiaoneil.Text = num2.ToString().PadLeft(4, '0');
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
                }
            }
            // Any exception from here on, including a non-numeric value parsed while building the
            // INSERT, is reported in a message box and ends the method.
            try
            {
                // A record is saved only when textBox8 is a positive number; otherwise the message
                // below is shown and nothing is written.
                if (this.textBox8.Text.Trim().Length > 0 && double.Parse(this.textBox8.Text.Trim()) > 0.0)
                {
                    // Runs before any value below is read, so whatever it changes on the form is
                    // what gets stored.
                    this.diaoquchuliyucun();
                    // The 66 column names here must match, one for one and in the same order, the
                    // values appended below; every value, numbers included, is wrapped in single
                    // quotes.
                    string text2 = "INSERT INTO chengzhong(tebiewenzi,qitafei,kahao,beiyongjine,zhenghao,tiaoma,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,yucunliushui,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,shuifenkouzhong,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,feiyong2,danjia,bei1,guige,bei2,jinedaxie,fahuoyuan,zhuangtai)values( ";
                    // kgdun "kg" stores weights as typed; any other setting multiplies textBox11,
                    // textBox35, textBox6, textBox7, textBox8 and textBox9 by 1000, so "30.5"
                    // becomes 30500, while money fields and textBox55 are stored unscaled.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        // First half of the values, tebiewenzi through yichangxinxi: chalv goes to
                        // beiyongjine with two decimals, jiesuan is always '_', and yunfeidaxie is
                        // textBox49 written out by JinDaxie.ConvertSum.
                        object[] objArray1 = new object[] { text2, "'", SqlEscape(chazhangliushui.Text.Trim()), "','", double.Parse(this.textBox55.Text.Trim()), "','", kahaoSS, "','", chalv.ToString("f2"), "','", SqlEscape(this.textBox3.Text.Trim()), "','", tiaomacode, "','", str, "','", this.jinxiaoneil.Text.Trim(), "','", xianjinleixing, "','", SqlEscape(this.comboBox13.Text.Trim()), "','", SqlEscape(this.comboBox14.Text.Trim()), "','", double.Parse(this.textBox43.Text.Trim()), "','", double.Parse(this.textBox48.Text.Trim()), "','", double.Parse(this.textBox49.Text.Trim()), "','", JinDaxie.ConvertSum(this.textBox49.Text.Trim()), "','", double.Parse(this.textBox46.Text.Trim()), "','", double.Parse(this.textBox53.Text.Trim()), "','_','", yucunliushui, "','", SqlEscape(this.comboBox9.Text), "','", SqlEscape(this.comboBox10.Text), "','", SqlEscape(this.comboBox11.Text), "','", SqlEscape(this.zidingliushui.Text), "','", Form1denglu.main.diqu, "','", Form1denglu.main.quhao, "','", Form1denglu.main.gongsi, "','", pzyichang, "','", ycxinxi, "'," };
                        text2 = string.Concat(objArray1);
                        object obj2 = text2;
                        // Second half, shuifenkouzhong through shizhong: shuifenkouzhong takes
                        // hetongyue, the four totals follow yuanfa and sunhao, lingkou2 takes num,
                        // wancheng is always '1', and riqi is time3.
                        object[] objArray2 = new object[] { obj2, "'", this.hetongyue, "','", double.Parse(this.textBox11.Text.ToString().Trim()), "','", double.Parse(this.textBox35.Text.ToString().Trim()), "','", num2, "','", num3, "','", num4, "','", num5, "','", num, "','", this.liushuihaol.Text.Trim(), "','", SqlEscape(str2.Trim()), "','", SqlEscape(this.comboBox4.Text.Trim()), "','", SqlEscape(this.comboBox5.Text.Trim()), "','", double.Parse(this.textBox6.Text.Trim()), "','", double.Parse(this.textBox7.Text.Trim()), "','", double.Parse(this.textBox8.Text.Trim()), "','", SqlEscape(this.comboBox1.Text.Trim()), "','", SqlEscape(this.comboBox2.Text.Trim()), "','", this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker5.Text.Trim(), "','", this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker3.Text.Trim(), "','", time3.ToString("yyyy-MM-dd HH:mm:ss"), "','", this.label25.Text.Trim(), "','", SqlEscape(this.textBox32.Text.Trim()), "','", SqlEscape(this.textBox34.Text.Trim()), "','", double.Parse(this.textBox13.Text.Trim()), "','1','", zhongliang, "','", shijikouliang, "','", SqlEscape(this.comboBox3.Text.Trim()), "','", SqlEscape(this.textBox5.Text.Trim()), "','", double.Parse(this.textBox9.Text.Trim()), "'" };
                        text2 = string.Concat(objArray2);
                    }
                    else
                    {
                        // Same first half as the kg branch; none of these values are scaled.
                        object[] objArray3 = new object[] { text2, "'", SqlEscape(chazhangliushui.Text.Trim()), "','", double.Parse(this.textBox55.Text.Trim()), "','", kahaoSS, "','", chalv.ToString("f2"), "','", SqlEscape(this.textBox3.Text.Trim()), "','", tiaomacode, "','", str, "','", this.jinxiaoneil.Text.Trim(), "','", xianjinleixing, "','", SqlEscape(this.comboBox13.Text.Trim()), "','", SqlEscape(this.comboBox14.Text.Trim()), "','", double.Parse(this.textBox43.Text.Trim()), "','", double.Parse(this.textBox48.Text.Trim()), "','", double.Parse(this.textBox49.Text.Trim()), "','", JinDaxie.ConvertSum(this.textBox49.Text.Trim()), "','", double.Parse(this.textBox46.Text.Trim()), "','", double.Parse(this.textBox53.Text.Trim()), "','_','", yucunliushui, "','", SqlEscape(this.comboBox9.Text), "','", SqlEscape(this.comboBox10.Text), "','", SqlEscape(this.comboBox11.Text), "','", SqlEscape(this.zidingliushui.Text), "','", Form1denglu.main.diqu, "','", Form1denglu.main.quhao, "','", Form1denglu.main.gongsi, "','", pzyichang, "','", ycxinxi, "'," };
                        text2 = string.Concat(objArray3);
                        object obj3 = text2;
                        // Same second half as the kg branch, with the six weight fields multiplied
                        // by 1000 as described above.
                        object[] objArray4 = new object[] { obj3, "'", this.hetongyue, "','", double.Parse(this.textBox11.Text.ToString().Trim()) * 1000.0, "','", double.Parse(this.textBox35.Text.ToString().Trim()) * 1000.0, "','", num2, "','", num3, "','", num4, "','", num5, "','", num, "','", this.liushuihaol.Text.Trim(), "','", SqlEscape(str2.Trim()), "','", SqlEscape(this.comboBox4.Text.Trim()), "','", SqlEscape(this.comboBox5.Text.Trim()), "','", double.Parse(this.textBox6.Text.Trim()) * 1000.0, "','", double.Parse(this.textBox7.Text.Trim()) * 1000.0, "','", double.Parse(this.textBox8.Text.Trim()) * 1000.0, "','", SqlEscape(this.comboBox1.Text.Trim()), "','", SqlEscape(this.comboBox2.Text.Trim()), "','", this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker5.Text.Trim(), "','", this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker3.Text.Trim(), "','", time3.ToString("yyyy-MM-dd HH:mm:ss"), "','", this.label25.Text.Trim(), "','", SqlEscape(this.textBox32.Text.Trim()), "','", SqlEscape(this.textBox34.Text.Trim()), "','", double.Parse(this.textBox13.Text.Trim()), "','1','", zhongliang, "','", shijikouliang, "','", SqlEscape(this.comboBox3.Text.Trim()), "','", SqlEscape(this.textBox5.Text.Trim()), "','", double.Parse(this.textBox9.Text.Trim()) * 1000.0, "'" };
                        text2 = string.Concat(objArray4);
                    }
                    object obj1 = text2;
                    // Closes the VALUES list with feiyong2 from label21, danjia, bei1, guige,
                    // bei2, jinedaxie from textBox13, fahuoyuan from getzhibanliushui and the
                    // fixed zhuangtai '手工录单'.
                    text2 = string.Concat(new object[] { obj1, " ,'", double.Parse(this.label21.Text.Trim()), "','", SqlEscape(this.textBox10.Text.Trim()), "','", SqlEscape(this.comboBox7.Text.Trim()), "','", SqlEscape(this.comboBox6.Text.Trim()), "','", SqlEscape(this.comboBox8.Text.Trim()), "','", JinDaxie.ConvertSum(this.textBox13.Text.Trim()), "','", Form1denglu.main.getzhibanliushui(), "','手工录单')" });
                    try
                    {
                        // The record is written through the Form1denglu.main.SQL connection
                        // string, not the strDSNbendi one used for emp below.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, text2);
                    }
                    catch (Exception ex)
                    {
                        // On a failed INSERT the method returns before emp is touched and before
                        // the inputs are locked, so the form stays editable for another attempt.
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    // The emp dayincishu is set to the form's dayincishu plus one.
                    double num6 = this.dayincishu + 1.0;
                    // The UPDATE has no WHERE clause, so these columns are set on every row of
                    // emp; guigename becomes '数量' when chehaoBox reads "牛", else the configured
                    // guigename.
                    string text3 = "UPDATE emp set fuyongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + ((this.chehaoBox.Text == "牛") ? "guigename = '数量'," : ("guigename='" + Form1denglu.main.guigename + "',")) + "shijiliushui='" + str + "',bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                    // jiesuan is reset to a blank; kouliangname takes comboBox3 when
                    // gongshikouzhong is "相乘", otherwise the configured kouliangname.
                    str = text3 + "jinxiaoliushui='" + this.jinxiaoneil.Text.Trim() + "',jiesuan=' ',leixing='" + xianjinleixing + "',bei6='" + SqlEscape(this.comboBox13.Text.Trim()) + "',bei7='" + SqlEscape(this.comboBox14.Text.Trim()) + "'," + ((Form1denglu.main.gongshikouzhong.Trim() == "相乘") ? ("kouliangname = '" + SqlEscape(this.comboBox3.Text) + "',") : ("kouliangname = '" + Form1denglu.main.kouliangname + "',"));
                    str = str + "bei3 = '" + SqlEscape(this.comboBox9.Text) + "',bei4 = '" + SqlEscape(this.comboBox10.Text) + "',bei5 = '" + SqlEscape(this.comboBox11.Text) + "',";
                    object obj4 = str;
                    // The running totals are copied to emp exactly as they went into chengzhong.
                    obj1 = string.Concat(new object[] { obj4, "leijicheci='", num2, "',leijifang='", num3, "',leijizhong='", num4, "',leijijine='", num5, "'," });
                    str = string.Concat(new object[] { obj1, "zidingliushui ='", SqlEscape(this.zidingliushui.Text), "',diqu = '", Form1denglu.main.diqu, "',quhao = '", Form1denglu.main.quhao, "',gongsi = '", Form1denglu.main.gongsi, "',yichangxinxi = '", ycxinxi, "'," });
                    // Throughout this block an empty field or one reading "0" is written as a
                    // single space instead of a value. If any step throws, the catch keeps only
                    // the fields added so far and the UPDATE still runs without the rest.
                    try
                    {
                        // Unlike the INSERT, emp receives the typed text here, without the tonne
                        // scaling.
                        if ((this.textBox11.Text.Trim().Length == 0) || (this.textBox11.Text.Trim() == "0"))
                        {
                            str = str + "yuanfa=' ',";
                        }
                        else
                        {
                            str = str + "yuanfa='" + SqlEscape(this.textBox11.Text) + "',";
                        }
                        if ((this.textBox55.Text.Trim().Length == 0) || (this.textBox55.Text.Trim() == "0"))
                        {
                            str = str + "qitafei=' ',";
                        }
                        else
                        {
                            str = str + "qitafei='" + SqlEscape(this.textBox55.Text) + "',";
                        }
                        if ((this.textBox35.Text.Trim().Length == 0) || (this.textBox35.Text.Trim() == "0"))
                        {
                            str = str + "sunhao=' ',";
                        }
                        else
                        {
                            str = str + "sunhao='" + SqlEscape(this.textBox35.Text) + "',";
                        }
                        // All four money fields are blanked when beiyongX4 is "1" and 打印金额
                        // (checkBox4) is unchecked, or when yucunliushui is longer than two
                        // characters and erhao is "44"; otherwise each is filled or blanked on its
                        // own.
                        if ((Form1denglu.main.beiyongX4 == "1") && !this.checkBox4.Checked)
                        {
                            str = str + "danjia=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                        }
                        else if ((this.yucunliushui.Length > 2) && (Form1denglu.main.erhao == "44"))
                        {
                            str = str + "danjia=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                        }
                        else
                        {
                            if ((this.textBox10.Text.Trim().Length == 0) || (this.textBox10.Text.Trim() == "0"))
                            {
                                str = str + "danjia=' ',";
                            }
                            else
                            {
                                str = str + "danjia='" + SqlEscape(this.textBox10.Text) + "',";
                            }
                            if ((this.textBox13.Text.Trim().Length == 0) || (this.textBox13.Text.Trim() == "0"))
                            {
                                str = str + "jinedaxie=' ',feiyong=' ',";
                            }
                            else
                            {
                                object obj5 = str;
                                // feiyong is written as the parsed number and jinedaxie as its
                                // ConvertSum text, both from textBox13.
                                str = string.Concat(new object[] { obj5, "jinedaxie='", JinDaxie.ConvertSum(this.textBox13.Text.Trim()), "',feiyong='", double.Parse(this.textBox13.Text.Trim()), "'," });
                            }
                            // feiyong2 is copied from label21 as shown, without escaping.
                            if ((this.label21.Text.Trim().Length == 0) || (this.label21.Text.Trim() == "0"))
                            {
                                str = str + "feiyong2=' ',";
                            }
                            else
                            {
                                str = str + "feiyong2='" + this.label21.Text.Trim() + "',";
                            }
                        }
                        if ((this.textBox43.Text.Trim().Length == 0) || (this.textBox43.Text.Trim() == "0"))
                        {
                            str = str + "yunfeidanjia=' ',";
                        }
                        else
                        {
                            str = str + "yunfeidanjia='" + SqlEscape(this.textBox43.Text.Trim()) + "',";
                        }
                        // When erliannei is "11" and qiyongyunfei is not "0", yunfeidaxie is
                        // ConvertSum of textBox55 even when textBox49 is blank; in every other
                        // setting it follows textBox49.
                        if ((Form1denglu.main.erliannei == "11") && (Form1denglu.main.qiyongyunfei != "0"))
                        {
                            if ((this.textBox49.Text.Trim().Length == 0) || (this.textBox49.Text.Trim() == "0"))
                            {
                                str = str + "yingjieyunfei=' ',yunfeijine=' ',yunfeidaxie='" + JinDaxie.ConvertSum(this.textBox55.Text.Trim()) + "',";
                            }
                            else
                            {
                                str = str + "yingjieyunfei='" + SqlEscape(this.textBox48.Text.Trim()) + "',yunfeijine='" + SqlEscape(this.textBox49.Text.Trim()) + "',yunfeidaxie='" + JinDaxie.ConvertSum(this.textBox55.Text.Trim()) + "',";
                            }
                        }
                        else if ((this.textBox49.Text.Trim().Length == 0) || (this.textBox49.Text.Trim() == "0"))
                        {
                            str = str + "yingjieyunfei=' ',yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        else
                        {
                            str = str + "yingjieyunfei='" + SqlEscape(this.textBox48.Text.Trim()) + "',yunfeijine='" + SqlEscape(this.textBox49.Text.Trim()) + "',yunfeidaxie='" + JinDaxie.ConvertSum(this.textBox49.Text.Trim()) + "',";
                        }
                        // emp gets the raw textBox2 text, while the INSERT stored num, which may
                        // be scaled to kg.
                        if ((this.textBox2.Text.Trim().Length == 0) || (this.textBox2.Text.Trim() == "0"))
                        {
                            str = str + "lingkou2=' ',";
                        }
                        else
                        {
                            str = str + "lingkou2='" + SqlEscape(this.textBox2.Text.Trim()) + "',";
                        }
                        if ((this.textBox32.Text.Trim().Length == 0) || (this.textBox32.Text.Trim() == "0"))
                        {
                            str = str + "zhefangxishu=' ',";
                        }
                        else
                        {
                            str = str + "zhefangxishu='" + SqlEscape(this.textBox32.Text.Trim()) + "',";
                        }
                        if ((this.textBox34.Text.Trim().Length == 0) || (this.textBox34.Text.Trim() == "0"))
                        {
                            str = str + "fangliang=' ',";
                        }
                        else
                        {
                            str = str + "fangliang='" + SqlEscape(this.textBox34.Text.Trim()) + "',";
                        }
                        // maozhong, pizhong, jingzhong and shizhong follow the same
                        // blank-if-empty-or-zero rule and are written unscaled.
                        if ((this.textBox6.Text.Trim().Length == 0) || (this.textBox6.Text.Trim() == "0"))
                        {
                            str = str + "maozhong=' ',";
                        }
                        else
                        {
                            str = str + "maozhong='" + SqlEscape(this.textBox6.Text.ToString().Trim()) + "',";
                        }
                        if ((this.textBox7.Text.Trim().Length == 0) || (this.textBox7.Text.Trim() == "0"))
                        {
                            str = str + "pizhong=' ',";
                        }
                        else
                        {
                            str = str + "pizhong='" + SqlEscape(this.textBox7.Text.ToString().Trim()) + "',";
                        }
                        if ((this.textBox8.Text.Trim().Length == 0) || (this.textBox8.Text.Trim() == "0"))
                        {
                            str = str + "jingzhong=' ',daxie=' ',";
                        }
                        else
                        {
                            obj1 = str;
                            // daxie is taken from label25 alongside jingzhong and is not escaped.
                            str = string.Concat(new object[] { obj1, "jingzhong='", SqlEscape(this.textBox8.Text.ToString().Trim()), "',daxie='", this.label25.Text.Trim(), "'," });
                        }
                        if ((this.textBox9.Text.Trim().Length == 0) || (this.textBox9.Text.Trim() == "0"))
                        {
                            str = str + "shizhong=' ',";
                        }
                        else
                        {
                            str = str + "shizhong='" + SqlEscape(this.textBox9.Text.Trim()) + "',";
                        }
                        if ((this.textBox5.Text.Trim().Length == 0) || (this.textBox5.Text.Trim() == "0"))
                        {
                            str = str + "lingkou=' ',";
                        }
                        else
                        {
                            str = str + "lingkou='" + SqlEscape(this.textBox5.Text.Trim()) + "',";
                        }
                        // shijikouliang is a field, not a text box, and is written as it stands.
                        if ((shijikouliang.Trim().Length == 0) || (shijikouliang.Trim() == "0"))
                        {
                            str = str + "shijikouliang=' ',";
                        }
                        else
                        {
                            str = str + "shijikouliang='" + shijikouliang + "',";
                        }
                        if ((this.textBox53.Text.Trim().Length == 0) || (this.textBox53.Text.Trim() == "0"))
                        {
                            str = str + "kouhuokuan=' ',";
                        }
                        else
                        {
                            str = str + "kouhuokuan='" + SqlEscape(this.textBox53.Text.Trim()) + "',";
                        }
                        if ((this.textBox46.Text.Trim().Length == 0) || (this.textBox46.Text.Trim() == "0"))
                        {
                            str = str + "kouyunfei=' ',";
                        }
                        else
                        {
                            str = str + "kouyunfei='" + SqlEscape(this.textBox46.Text.Trim()) + "',";
                        }
                        // A hetongyue of 0 is written as a blank, any other value as its default
                        // ToString text.
                        if (this.hetongyue == 0.0)
                        {
                            str = str + "hetongyue=' ',";
                        }
                        else
                        {
                            str = str + "hetongyue='" + this.hetongyue.ToString() + "',";
                        }
                    }
                    catch
                    {
                    }
                    // Exactly one of noduan and nochang carries 'No:', depending on suodingmaopi
                    // and liushuiyangshi, and liushuihao gets the matching serial text.
                    if (Form1denglu.main.suodingmaopi == "0")
                    {
                        // With suodingmaopi "0", the serial comes from liushuihaol under the
                        // "riqi" rule and from zidingliushui otherwise; style "0" also puts 'No:'
                        // in noduan.
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                // Only the text from the index returned by kongge onward is kept;
                                // an index beyond the text length makes Substring throw, the outer
                                // catch reports it, and the chengzhong row already inserted stays.
                                str = str + "noduan='No:',nochang = ' ',liushuihao='" + this.liushuihaol.Text.Substring(this.kongge(this.liushuihaol.Text)) + "',";
                            }
                            else
                            {
                                str = str + "noduan='No:',nochang = ' ',liushuihao='" + SqlEscape(this.zidingliushui.Text.Substring(this.kongge(this.zidingliushui.Text))) + "',";
                            }
                        }
                        else if (Form1denglu.main.liushuiguize == "riqi")
                        {
                            str = str + "noduan=' ',nochang = 'No:',liushuihao='" + this.liushuihaol.Text + "',";
                        }
                        else
                        {
                            str = str + "noduan=' ',nochang = 'No:',liushuihao='" + SqlEscape(this.zidingliushui.Text) + "',";
                        }
                    }
                    else if (Form1denglu.main.liushuiyangshi == "1")
                    {
                        // With suodingmaopi not "0", liushuihao is always jinxiaoneil; styles "1"
                        // and "3" place 'No:' in nochang, any other style in noduan.
                        str = str + "noduan=' ',nochang = 'No:',liushuihao='" + this.jinxiaoneil.Text + "',";
                    }
                    else if (Form1denglu.main.liushuiyangshi == "3")
                    {
                        str = str + "noduan=' ',nochang = 'No:',liushuihao='" + this.jinxiaoneil.Text + "',";
                    }
                    else
                    {
                        str = str + "noduan='No:',nochang = ' ',liushuihao='" + this.jinxiaoneil.Text + "',";
                    }
                    // The last fields carry no trailing comma handling of their own: this array
                    // adds dayincishu, kgdun, chehao, names, scales, both weighing times, riqi,
                    // gongsiname, zhongliang and lingkoupinming.
                    object[] objArray5 = new object[] { str, "dayincishu='", num6, "',kgdun='", Form1denglu.main.kgdun, "',chehao='", SqlEscape(str2.Trim()), "',pinming='", SqlEscape(this.comboBox4.Text.Trim()), "',danwei='", SqlEscape(this.comboBox5.Text.Trim()), "',maozhongsibang='", SqlEscape(this.comboBox1.Text.Trim()), "',pizhongsibang='", SqlEscape(this.comboBox2.Text.Trim()), "',maozhongshijian='", this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd "), this.dateTimePicker5.Text.Trim(), "',pizhongshijian='", this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd "), this.dateTimePicker3.Text.Trim(), "',riqi='", time3.ToString("yyyy-MM-dd HH:mm:ss"), "',gongsiname='", Form1denglu.main.gongsiname, "',zhongliang='", zhongliang, "',lingkoupinming='", SqlEscape(this.comboBox3.Text.Trim()), "'" };
                    str = string.Concat(objArray5);
                    // ruchangshijian always gets the earlier of the two weighing times and
                    // chuchangshijian the later one; if either picker text does not parse, both
                    // columns are left out.
                    try
                    {
                        DateTime time5 = DateTime.Parse(this.dateTimePicker1.Text + " " + this.dateTimePicker5.Text);
                        DateTime time4 = DateTime.Parse(this.dateTimePicker2.Text + " " + this.dateTimePicker3.Text);
                        // With dateTimePicker1 and 5 at 11:00 and dateTimePicker2 and 3 at 08:30,
                        // the second pair becomes ruchangshijian and the first pair
                        // chuchangshijian.
                        if (DateTime.Compare(time5, time4) > 0)
                        {
                            obj1 = str;
                            str = string.Concat(new object[] { obj1, ",ruchangshijian='", this.dateTimePicker2.Text, " ", this.dateTimePicker3.Text, "',chuchangshijian='", this.dateTimePicker1.Text, " ", this.dateTimePicker5.Text, "'" });
                        }
                        else
                        {
                            obj1 = str;
                            str = string.Concat(new object[] { obj1, ",ruchangshijian='", this.dateTimePicker1.Text, " ", this.dateTimePicker5.Text, "',chuchangshijian='", this.dateTimePicker2.Text, " ", this.dateTimePicker3.Text, "'" });
                        }
                    }
                    catch
                    {
                    }
                    obj1 = str;
                    // The SET list ends here with no trailing comma, so a new emp column must be
                    // added earlier, after a preceding field and with its own comma.
                    str = string.Concat(new object[] { obj1, ",bei1='", SqlEscape(this.comboBox7.Text.Trim()), "',guige='", SqlEscape(this.comboBox6.Text.Trim()), "',bei2='", SqlEscape(this.comboBox8.Text.Trim()), "'" });
                    try
                    {
                        // Runs on strDSNbendi; if it throws, the catch below ignores it and the
                        // locking steps are skipped while the chengzhong row from the INSERT
                        // remains.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, str);
                        // Reached only after the UPDATE succeeded; maopibangfei on the shared main
                        // object is set to "mao".
                        Form1denglu.main.maopibangfei = "mao";
                        // Locks every value that was just stored so it cannot be changed after
                        // saving.
                        this.comboBox14.Enabled = false;
                        this.comboBox13.Enabled = false;
                        this.comboBox1.Enabled = false;
                        this.comboBox2.Enabled = false;
                        this.textBox46.ReadOnly = true;
                        this.textBox43.ReadOnly = true;
                        this.textBox53.ReadOnly = true;
                        this.textBox49.ReadOnly = true;
                        this.textBox48.ReadOnly = true;
                        this.textBox51.ReadOnly = true;
                        this.textBox2.ReadOnly = true;
                        this.textBox6.ReadOnly = true;
                        this.textBox7.ReadOnly = true;
                        this.textBox8.ReadOnly = true;
                        this.textBox9.ReadOnly = true;
                        this.textBox5.ReadOnly = true;
                        this.textBox11.ReadOnly = true;
                        this.textBox10.ReadOnly = true;
                        this.textBox13.ReadOnly = true;
                        this.textBox32.ReadOnly = true;
                        this.textBox34.ReadOnly = true;
                        this.textBox35.ReadOnly = true;
                        this.textBox2.BackColor = Color.White;
                        this.textBox6.BackColor = Color.White;
                        this.textBox7.BackColor = Color.White;
                        this.textBox8.BackColor = Color.White;
                        this.textBox9.BackColor = Color.White;
                        this.textBox5.BackColor = Color.White;
                        this.textBox11.BackColor = Color.White;
                        this.textBox10.BackColor = Color.White;
                        this.textBox13.BackColor = Color.White;
                        this.textBox32.BackColor = Color.White;
                        this.textBox34.BackColor = Color.White;
                        this.textBox35.BackColor = Color.White;
                        // Switches the action buttons: button5 is disabled and button6 enabled and
                        // highlighted PaleGreen for the next step.
                        this.button5.BackColor = Color.Transparent;
                        this.button5.Enabled = false;
                        this.button6.Enabled = true;
                        this.button6.BackColor = Color.PaleGreen;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Shown when textBox8 is empty or not positive: the message says the vehicle
                    // has a preset pizhongname value and only maozhongname needs entering.
                    string[] textArray1 = new string[] { "该车预置了", Form1denglu.main.pizhongname, ",只输入", Form1denglu.main.maozhongname, "即可出单!" };
                    MessageBox.Show(string.Concat(textArray1));
                }
            }
            catch (Exception ex)
            {
                // Reports any failure from the save section; if it came before the INSERT ran,
                // nothing was written, and if after, the chengzhong row already exists.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
