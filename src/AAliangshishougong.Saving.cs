/*
 * Saves a manually entered weighing in one pass through yuzhipizhongbaocun, reading the form's
 * controls and the settings held on Form1denglu.main. It first works out the settlement time and,
 * when statistics are on, the running count and totals for the record's group. It then inserts one
 * row into chengzhong over main.SQL and rewrites the emp table over strDSNbendi with the same
 * values. Only after both statements succeed does it lock the inputs and switch the buttons. Free
 * text is escaped by sqlzhuanyi because every statement is built by string concatenation. In ton
 * mode chengzhong receives weights multiplied by 1000, while emp keeps the typed text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class AAliangshishougong : Shougongjichu
    {
        /// <summary>
        /// Doubles every apostrophe so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil. Null is returned unchanged, and concatenating null adds nothing,
        /// so a null field ends up as ''.
        /// </summary>
        private static string sqlzhuanyi(string zhi)
        {
            if (zhi == null)
            {
                return zhi;
            }
            return zhi.Replace("'", "''");
        }

        /// <summary>
        /// Order of work: lingkou and the two weighing times, then the flow number and plate, then
        /// the optional day totals, then the INSERT into chengzhong, then the emp UPDATE, and
        /// finally locking the form. A parse error before the statistics block, including the
        /// net-weight test that opens it, reaches the caller. Errors inside the statistics block
        /// are swallowed. Errors in the save region end in the 保存失败 message.
        /// </summary>
        private void yuzhipizhongbaocun()
        {
            // lingkou is kept in kilograms. It is scaled only when wulianxiao is "重量" and the unit
            // is 吨, so 1.5 becomes 1500. For any other wulianxiao the typed number is kept
            // unscaled even in ton mode. An empty box leaves it at 0, and non-numeric text throws
            // before any handler.
            double lingkou = 0;
            if (textBox2.Text.Trim().Length > 0 && Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
            {
                lingkou = double.Parse(textBox2.Text.Trim()) * 1000;
            }
            else if (textBox2.Text.Trim().Length > 0)
            {
                lingkou = double.Parse(textBox2.Text.Trim());
            }


            DateTime jieshuriqi;
            DateTime maoriqi;
            DateTime piriqi;
            string jieshuri;
            string cph;
            // Running count, volume, weight (kg) and amount for this record's group. Both the
            // INSERT and the emp UPDATE write them.
            double leijicheci;
            double leijifang;
            double leijizhong;
            double leijijine;

            // Each time joins the date part of one picker with the time text of another:
            // dateTimePicker1 and dateTimePicker5 give the gross time, and dateTimePicker2 and
            // dateTimePicker3 the tare time. An unparsable time text throws here, outside any
            // handler.
            maoriqi = DateTime.Parse(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim());
            piriqi = DateTime.Parse(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim());
            // The settlement time is the later of the two weighings, because either weighing can
            // come first. Equal times take the tare value, which is the same instant.
            if (maoriqi > piriqi)
            {
                jieshuriqi = maoriqi;
            }
            else
            {
                jieshuriqi = piriqi;
            }

            // jieshuri is written to shijiliushui in both tables. It is today's date by default.
            // When liushuiguize is "dangri" it is the year, month and day labels joined by
            // hyphens.
            jieshuri = DateTime.Now.ToString("yyyy-MM-dd");
            if (Form1denglu.main.liushuiguize == "dangri")
            {
                jieshuri = nianl.Text + "-" + yuel.Text + "-" + ril.Text;
            }
            // Runs before any flow-number label is read later in this method.
            chanshengliushuihao();
            // The plate is the prefix combo followed directly by the number box, with no
            // separator.
            cph = chehaoBox.Text + textBox3.Text;
            // The totals start at 0 and are saved as 0 when statistics are off, when the net
            // weight is not positive, or when the chosen grouping field is empty.
            leijicheci = 0;
            leijifang = 0;
            leijizhong = 0;
            leijijine = 0;

            #region //判断是否启用统计
            // Statistics run only when qiyongtongji is "1" and the net weight (textBox8) parses
            // above 0. Non-numeric net weight throws here, before the try.
            if (Form1denglu.main.qiyongtongji == "1" && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0)
            {
                // Each grouping mode needs its field filled in. If it is empty, a notice says this
                // weighing stays out of the totals and no query runs. The chehao mode has no such
                // check.
                if (Form1denglu.main.tongjifangshi == "pinming" && comboBox4.Text.Trim().Length == 0)
                {
                    MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
                }
                else if (Form1denglu.main.tongjifangshi == "danwei" && comboBox5.Text.Trim().Length == 0)
                {
                    MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
                }
                else if (Form1denglu.main.tongjifangshi == "guige" && comboBox6.Text.Trim().Length == 0)
                {
                    MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
                }
                else if (Form1denglu.main.tongjifangshi == "bei1" && comboBox7.Text.Trim().Length == 0)
                {
                    MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
                }
                else if (Form1denglu.main.tongjifangshi == "bei2" && comboBox8.Text.Trim().Length == 0)
                {
                    MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
                }
                else
                {
                    try
                    {
                        try
                        {
                            // Counts earlier finished records and sums their shizhong, fangliang
                            // and feiyong within the same group.
                            string chelei11 = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                            // A record counts as finished when jingzhong > 0 if suodingmaopi is
                            // "1", otherwise when wancheng = '1'.
                            if (Form1denglu.main.suodingmaopi == "1")
                            {
                                chelei11 = chelei11 + " jingzhong > 0 ";
                            }
                            else
                            {
                                chelei11 = chelei11 + " wancheng='1' ";
                            }
                            // The group filter compares the grouping column with the escaped field
                            // text. A tongjifangshi value that matches none of these adds no
                            // filter, so the totals then cover every finished record that passes
                            // dangriziduan.
                            if (Form1denglu.main.tongjifangshi == "pinming")
                            {
                                chelei11 = chelei11 + "and pinming = '" + sqlzhuanyi(comboBox4.Text.Trim()) + "' ";
                            }
                            else if (Form1denglu.main.tongjifangshi == "danwei")
                            {
                                chelei11 = chelei11 + "and danwei = '" + sqlzhuanyi(comboBox5.Text.Trim()) + "' ";
                            }
                            else if (Form1denglu.main.tongjifangshi == "guige")
                            {
                                chelei11 = chelei11 + "and guige = '" + sqlzhuanyi(comboBox6.Text.Trim()) + "' ";
                            }
                            else if (Form1denglu.main.tongjifangshi == "bei1")
                            {
                                chelei11 = chelei11 + "and bei1 = '" + sqlzhuanyi(comboBox7.Text.Trim()) + "' ";
                            }
                            else if (Form1denglu.main.tongjifangshi == "bei2")
                            {
                                chelei11 = chelei11 + "and bei2 = '" + sqlzhuanyi(comboBox8.Text.Trim()) + "' ";
                            }
                            else if (Form1denglu.main.tongjifangshi == "chehao")
                            {
                                chelei11 = chelei11 + "and chehao = '" + sqlzhuanyi(cph) + "' ";
                            }
                            // dangriziduan is appended raw after "and", so it must be a complete
                            // SQL condition.
                            chelei11 = chelei11 + "and " + Form1denglu.main.dangriziduan;

                            DataTable table;
                            table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chelei11);
                            // An aggregate query with no GROUP BY returns exactly one row, so this
                            // body runs once.
                            foreach (DataRow row in table.Rows)
                            {
                                // Adding 1 includes the current weighing, so 6 earlier records
                                // give leijicheci 7.
                                leijicheci = double.Parse(row[0].ToString()) + 1;
                                // The stored sums are in kg, so this weighing is added in kg. The
                                // net weight (textBox8) is used when qiyonglingkou is "0",
                                // otherwise shizhong (textBox9). In ton mode the value is scaled
                                // first: a stored 20000 plus 1.5 t gives 21500.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    if (Form1denglu.main.qiyonglingkou == "0")
                                    {
                                        leijizhong = double.Parse(row[1].ToString()) + double.Parse(textBox8.Text.ToString());
                                    }
                                    else
                                    {
                                        leijizhong = double.Parse(row[1].ToString()) + double.Parse(textBox9.Text.ToString());
                                    }
                                }
                                else
                                {
                                    if (Form1denglu.main.qiyonglingkou == "0")
                                    {
                                        leijizhong = double.Parse(row[1].ToString()) + double.Parse(textBox8.Text.ToString()) * 1000;
                                    }
                                    else
                                    {
                                        leijizhong = double.Parse(row[1].ToString()) + double.Parse(textBox9.Text.ToString()) * 1000;
                                    }
                                }

                                // Volume and amount are added as typed, with no unit scaling.
                                leijifang = double.Parse(row[2].ToString()) + double.Parse(textBox34.Text.ToString());
                                leijijine = double.Parse(row[3].ToString()) + double.Parse(textBox13.Text.ToString());
                            }
                        }
                        catch
                        {
                            // With no matching records the SUM columns are DBNull and their
                            // ToString is empty. double.Parse then throws above, after leijicheci
                            // was already set to 0 + 1. This branch takes the totals from the
                            // current weighing alone. Any other failure leaves the totals at
                            // whatever was assigned before the exception.
                            try
                            {
                                if (leijicheci == 1)
                                {
                                    leijicheci = 1;
                                    try
                                    {
                                        if (Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                leijizhong = double.Parse(textBox8.Text.ToString());
                                            }
                                            else
                                            {
                                                leijizhong = double.Parse(textBox8.Text.ToString()) * 1000;
                                            }
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                leijizhong = double.Parse(textBox9.Text.ToString());
                                            }
                                            else
                                            {
                                                leijizhong = double.Parse(textBox9.Text.ToString()) * 1000;
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                    // A parse failure here is swallowed by the enclosing catch,
                                    // which keeps leijicheci 1 and the weight already set.
                                    leijifang = double.Parse(textBox34.Text.ToString());
                                    leijijine = double.Parse(textBox13.Text.ToString());
                                }
                            }
                            catch
                            {
                            }
                        }

                        #region //（锁定毛皮时候）进销流水
                        try
                        {
                            // jinxiaoneil gets a running number only when suodingmaopi is "1".
                            // Otherwise it keeps its earlier text, which the INSERT still writes
                            // to jinxiaoliushui.
                            if (Form1denglu.main.suodingmaopi == "1")
                            {
                                //显示进销流水
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    // Style "1" gives today's date, a space and the count padded
                                    // to 4 digits: a count of 7 ends in "0007".
                                    jinxiaoneil.Text = System.DateTime.Now.ToString("yyyy-MM-dd ") + leijicheci.ToString().PadLeft(4, '0');
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    // Style "3" removes hyphens and " 00" from liushuihaol, then
                                    // adds " #" and a 3-digit count, e.g. "#007".
                                    jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + leijicheci.ToString().PadLeft(3, '0');
                                }
                                else
                                {
                                    // Other styles use the padded count alone. When statistics
                                    // were skipped leijicheci is 0, so this gives "0000".
                                    jinxiaoneil.Text = leijicheci.ToString().PadLeft(4, '0');
                                }
                            }
                        }
                        catch
                        {
                        }
                        #endregion

                    }
                    catch
                    {
                    }
                }
            }
            #endregion

            #region //真正保存
            try
            {
                // The record is saved only for a positive net weight. An empty box goes to the
                // notice at the end, and non-numeric text goes to the catch below.
                if (textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0)
                {
                    // Runs before the INSERT, which reads yucunliushui, pzyichang, ycxinxi,
                    // hetongyue, zhongliang and shijikouliang.
                    diaoquchuliyucun();  //调取预存
                    string baocunshuju;
                    // Values are appended below in exactly this column order. A new column needs
                    // its value at the same position in both unit branches. jiesuan is written as
                    // '_' and wancheng as '1'.
                    baocunshuju = "INSERT INTO chengzhong(kahao,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,yucunliushui,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,shuifenkouzhong,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,feiyong2,danjia,bei1,guige,bei2,jinedaxie,fahuoyuan,zhuangtai,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6)";
                    baocunshuju = baocunshuju + "values( ";
                    // kahao gets kaohaoSS, the trimmed card label, and shijiliushui gets jieshuri.
                    // Every double.Parse must succeed, so an empty or non-numeric freight box
                    // (textBox43, 48, 49, 46, 53) throws to the outer catch and nothing is saved.
                    baocunshuju = baocunshuju + "'" + kaohaoSS + "','"  //流水号  
                              + jieshuri + "','"  //实际流水号
                              + sqlzhuanyi(jinxiaoneil.Text.Trim()) + "','"
                              + sqlzhuanyi(comboBox12.Text.Trim()) + "','"
                              + sqlzhuanyi(comboBox13.Text.Trim()) + "','"
                              + sqlzhuanyi(comboBox14.Text.Trim()) + "','"
                              + double.Parse(textBox43.Text.Trim()) + "','"
                              + double.Parse(textBox48.Text.Trim()) + "','"
                              + double.Parse(textBox49.Text.Trim()) + "','"
                              + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "','"
                              + double.Parse(textBox46.Text.Trim()) + "','"
                              + double.Parse(textBox53.Text.Trim()) + "','_','"
                              + yucunliushui + "','"
                              + sqlzhuanyi(comboBox9.Text) + "','" //北3
                              + sqlzhuanyi(comboBox10.Text) + "','" //北4
                              + sqlzhuanyi(comboBox11.Text) + "','" //北5

                              + sqlzhuanyi(zidingliushui.Text) + "','"  //自定义流水。

                              + Form1denglu.main.diqu + "','"  //地区
                              + Form1denglu.main.quhao + "','"  //区号
                              + Form1denglu.main.gongsi + "','"  //公司
                              + pzyichang + "','"  //皮重异常
                              + ycxinxi + "'";  //异常信息
                    // In kg mode the weights go in as typed. The other branch multiplies yuanfa,
                    // sunhao, maozhong, pizhong, jingzhong and shizhong by 1000, so chengzhong
                    // holds kilograms whenever kgdun is not "kg": a gross of 30.2 t is saved as
                    // 30200.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        baocunshuju = baocunshuju + ",'"
                            + hetongyue + "','"
                            + double.Parse(textBox11.Text.ToString().Trim()) + "','"
                            + double.Parse(textBox35.Text.ToString().Trim()) + "','"
                            + leijicheci + "','"
                            + leijifang + "','"
                            + leijizhong + "','"
                            + leijijine + "','"
                            + lingkou + "','"
                            + liushuihaol.Text.Trim() + "','"
                            + sqlzhuanyi(cph.Trim()) + "','"
                            + sqlzhuanyi(comboBox4.Text.Trim()) + "','"
                            + sqlzhuanyi(comboBox5.Text.Trim()) + "','"
                            + double.Parse(textBox6.Text.Trim()) + "','"
                            + double.Parse(textBox7.Text.Trim()) + "','"
                            + double.Parse(textBox8.Text.Trim()) + "','"
                            + sqlzhuanyi(comboBox1.Text.Trim()) + "','"
                            + sqlzhuanyi(comboBox2.Text.Trim()) + "','"
                            + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                            + dateTimePicker5.Text.Trim() + "','"
                            + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                            + dateTimePicker3.Text.Trim() + "','"
                            + jieshuriqi.ToString("yyyy-MM-dd HH:mm:ss") + "','"
                            + label25.Text.Trim() + "','"
                            + sqlzhuanyi(textBox32.Text.Trim()) + "','"
                            + sqlzhuanyi(textBox34.Text.Trim()) + "','"
                            + double.Parse(textBox13.Text.Trim()) + "','1','"
                            + zhongliang + "','"
                            + shijikouliang + "','"
                            + sqlzhuanyi(comboBox3.Text.Trim()) + ""
                            + "','" + sqlzhuanyi(textBox5.Text.Trim())

                            + "','" + double.Parse(textBox9.Text.Trim()) + "'";
                    }
                    else
                    {
                        // Same order as the kg branch; only the six weight values are scaled.
                        baocunshuju = baocunshuju + ",'"
                            + hetongyue + "','"
                            + double.Parse(textBox11.Text.ToString().Trim()) * 1000 + "','"
                            + double.Parse(textBox35.Text.ToString().Trim()) * 1000 + "','"
                            + leijicheci + "','"
                            + leijifang + "','"
                            + leijizhong + "','"
                            + leijijine + "','"
                            + lingkou + "','"
                            + liushuihaol.Text.Trim() + "','"
                            + sqlzhuanyi(cph.Trim()) + "','"
                            + sqlzhuanyi(comboBox4.Text.Trim()) + "','"
                            + sqlzhuanyi(comboBox5.Text.Trim()) + "','"
                            + double.Parse(textBox6.Text.Trim()) * 1000 + "','"
                            + double.Parse(textBox7.Text.Trim()) * 1000 + "','"
                            + double.Parse(textBox8.Text.Trim()) * 1000 + "','"
                            + sqlzhuanyi(comboBox1.Text.Trim()) + "','"
                            + sqlzhuanyi(comboBox2.Text.Trim()) + "','"
                            + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                            + dateTimePicker5.Text.Trim() + "','"
                            + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                            + dateTimePicker3.Text.Trim() + "','"
                            + jieshuriqi.ToString("yyyy-MM-dd HH:mm:ss") + "','"
                            + label25.Text.Trim() + "','"
                            + sqlzhuanyi(textBox32.Text.Trim()) + "','"
                            + sqlzhuanyi(textBox34.Text.Trim()) + "','"
                            + double.Parse(textBox13.Text.Trim()) + "','1','"
                            + zhongliang + "','"
                            + shijikouliang + "','"
                            + sqlzhuanyi(comboBox3.Text.Trim())
                            + "','" + sqlzhuanyi(textBox5.Text.Trim()) + "','" + double.Parse(textBox9.Text.Trim()) * 1000 + "'";
                    }
                    baocunshuju = baocunshuju + " "
                    + ",'" + double.Parse(label21.Text.Trim()) + "','" + sqlzhuanyi(textBox10.Text.Trim()) + "'"
                     + ",'" + sqlzhuanyi(comboBox7.Text.Trim()) + "','" + sqlzhuanyi(comboBox6.Text.Trim()) + "','" + sqlzhuanyi(comboBox8.Text.Trim()) + "'"
                     + ",'" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "'"
                     + ",'" + Form1denglu.main.getzhibanliushui() + "','手工录单'"
                     + ",'" + Convert.ToDouble(textBox66.Text.Trim()) + "'"
                     + ",'" + Convert.ToDouble(textBox58.Text.Trim()) + "'"
                     + ",'" + Convert.ToDouble(textBox76.Text.Trim()) + "'"
                     + ",'" + Convert.ToDouble(textBox64.Text.Trim()) + "'"
                     + ",'" + Convert.ToDouble(textBox57.Text.Trim()) + "'"
                     + ",'" + Convert.ToDouble(textBox75.Text.Trim()) + "')";
                    // A failed INSERT is rethrown to the outer handler, which shows 保存失败. The emp
                    // update then never runs and the form stays editable.
                    try
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, baocunshuju);
                    }
                    catch
                    {
                        throw;
                    }
                    // The print count saved to emp is one more than the current dayincishu.
                    double dayinshu = dayincishu + 1;
                    string baocun2;
                    // The UPDATE has no WHERE clause, so every emp row receives these values. It
                    // runs on strDSNbendi, not on the SQL connection used for the INSERT. Every
                    // segment up to riqi ends with a comma, and every later segment starts with
                    // one. Keep that pattern when adding a column.
                    baocun2 = "UPDATE emp set ";
                    // guigename is '数量' when the plate prefix is "牛", otherwise the configured
                    // guigename.
                    if (chehaoBox.Text == "牛")
                    {
                        baocun2 = baocun2 + "guigename = '数量'" + ",";
                    }
                    else
                    {
                        baocun2 = baocun2 + "guigename=" + "'" + Form1denglu.main.guigename + "',";
                    }

                    // Settings from main are copied in as they are. Text typed on the form goes
                    // through sqlzhuanyi.
                    baocun2 = baocun2 + "shijiliushui='" + jieshuri + "',"
                       + "bangfeiname='" + Form1denglu.main.bangfeiname + "',"
                       + "danweiname='" + Form1denglu.main.danweiname + "',"
                       + "dianhua='" + Form1denglu.main.dianhua + "',"
                       + "dibuwenzi='" + Form1denglu.main.dibuwenzi + "',"
                       + "jianbang='" + Form1denglu.main.jianbang + "',"
                       + "baoguan='" + Form1denglu.main.baoguan + "',"
                       + "siji='" + Form1denglu.main.siji + "',"
                       + "yilian='" + Form1denglu.main.yilian + "',"
                       + "erlian='" + Form1denglu.main.erlian + "',"
                       + "sanlian='" + Form1denglu.main.sanlian + "',"
                       + "silian='" + Form1denglu.main.silian + "',"
                       + "wulian='" + Form1denglu.main.wulian + "',";
                    // jiesuan is a single space here, while chengzhong received '_'.
                    baocun2 = baocun2 + "jinxiaoliushui='" + sqlzhuanyi(jinxiaoneil.Text.Trim()) + "',"
                                         + "jiesuan=' ',"
                                         + "leixing='" + sqlzhuanyi(comboBox12.Text.Trim()) + "',"
                                         + "bei6='" + sqlzhuanyi(comboBox13.Text.Trim()) + "',"
                                         + "bei7='" + sqlzhuanyi(comboBox14.Text.Trim()) + "',";

                    // kouliangname is the chosen deduction item (comboBox3) when gongshikouzhong
                    // is "相乘", otherwise the configured kouliangname.
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        baocun2 = baocun2 + "kouliangname = '" + sqlzhuanyi(comboBox3.Text) + "',";
                    }
                    else
                    {
                        baocun2 = baocun2 + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                    }

                    baocun2 = baocun2 + "bei3 = '" + sqlzhuanyi(comboBox9.Text) + "'"
                        + ",bei4 = '" + sqlzhuanyi(comboBox10.Text) + "'"
                        + ",bei5 = '" + sqlzhuanyi(comboBox11.Text) + "',";

                    // Same totals as the INSERT, so both tables show the same running values.
                    baocun2 = baocun2 + "leijicheci='" + leijicheci + "',"
                       + "leijifang='" + leijifang + "',"
                       + "leijizhong='" + leijizhong + "',"
                       + "leijijine='" + leijijine + "',";

                    baocun2 = baocun2 + "zidingliushui ='" + sqlzhuanyi(zidingliushui.Text) + "',"
                                       + "diqu = '" + Form1denglu.main.diqu + "',"
                                       + "quhao = '" + Form1denglu.main.quhao + "',"
                                       + "gongsi = '" + Form1denglu.main.gongsi + "',"
                                       + "yichangxinxi = '" + ycxinxi + "',";

                    // Optional fields follow one rule: an empty box or the exact text "0" becomes
                    // a single space, anything else is stored as its escaped text. "0.0" or "00"
                    // is stored as typed. The text is not scaled, so in ton mode emp holds 30.2
                    // where chengzhong holds 30200. An exception inside this block is swallowed,
                    // and the SET list keeps only the fields appended so far.
                    try
                    {
                        if (textBox66.Text.Trim().Length == 0 || textBox66.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "fujian1=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "fujian1='" + sqlzhuanyi(textBox66.Text) + "',";
                        }

                        if (textBox58.Text.Trim().Length == 0 || textBox58.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "fujian2=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "fujian2='" + sqlzhuanyi(textBox58.Text) + "',";
                        }
                        if (textBox76.Text.Trim().Length == 0 || textBox76.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "fujian3=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "fujian3='" + sqlzhuanyi(textBox76.Text) + "',";
                        }
                        if (textBox64.Text.Trim().Length == 0 || textBox64.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "fujian4=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "fujian4='" + sqlzhuanyi(textBox64.Text) + "',";
                        }
                        if (textBox57.Text.Trim().Length == 0 || textBox57.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "fujian5=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "fujian5='" + sqlzhuanyi(textBox57.Text) + "',";
                        }
                        if (textBox75.Text.Trim().Length == 0 || textBox75.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "fujian6=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "fujian6='" + sqlzhuanyi(textBox75.Text) + "',";
                        }


                        if (textBox11.Text.Trim().Length == 0 || textBox11.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "yuanfa=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "yuanfa='" + sqlzhuanyi(textBox11.Text) + "',";
                        }
                        if (textBox35.Text.Trim().Length == 0 || textBox35.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "sunhao=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "sunhao='" + sqlzhuanyi(textBox35.Text) + "',";
                        }
                        if (textBox10.Text.Trim().Length == 0 || textBox10.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "danjia=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "danjia='" + sqlzhuanyi(textBox10.Text) + "',";
                        }
                        // jinedaxie (via JinDaxie.ConvertSum) and feiyong are blanked or filled
                        // together, based on textBox13.
                        if (textBox13.Text.Trim().Length == 0 || textBox13.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "jinedaxie=' ',feiyong=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "jinedaxie='" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',feiyong='" + double.Parse(textBox13.Text.Trim()) + "',";
                        }
                        if (label21.Text.Trim().Length == 0 || label21.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "feiyong2=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "feiyong2='" + label21.Text.Trim() + "',";
                        }
                        if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "yunfeidanjia=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "yunfeidanjia='" + textBox43.Text.Trim() + "',";
                        }
                        // The freight test looks only at yunfeijine (textBox49). When it is zero,
                        // yingjieyunfei and yunfeidaxie are blanked too, even if textBox48 holds a
                        // value.
                        if (textBox49.Text.Trim().Length == 0 || textBox49.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "yingjieyunfei=' ',yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "yingjieyunfei='" + textBox48.Text.Trim() + "',yunfeijine='" + textBox49.Text.Trim() + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "',";
                        }


                        if (textBox2.Text.Trim().Length == 0 || textBox2.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "lingkou2=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "lingkou2='" + textBox2.Text.Trim() + "',";
                        }


                        if (textBox32.Text.Trim().Length == 0 || textBox32.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "zhefangxishu=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "zhefangxishu='" + sqlzhuanyi(textBox32.Text.Trim()) + "',";
                        }
                        if (textBox34.Text.Trim().Length == 0 || textBox34.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "fangliang=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "fangliang='" + sqlzhuanyi(textBox34.Text.Trim()) + "',";
                        }

                        if (textBox6.Text.Trim().Length == 0 || textBox6.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "maozhong=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "maozhong='" + textBox6.Text.ToString().Trim() + "',";
                        }
                        if (textBox7.Text.Trim().Length == 0 || textBox7.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "pizhong=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "pizhong='" + textBox7.Text.ToString().Trim() + "',";
                        }
                        // A blank net weight also blanks daxie. Otherwise daxie is copied from
                        // label25.
                        if (textBox8.Text.Trim().Length == 0 || textBox8.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "jingzhong=' ',daxie=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "jingzhong='" + textBox8.Text.ToString().Trim() + "',daxie='" + label25.Text.Trim() + "',";
                        }
                        if (textBox9.Text.Trim().Length == 0 || textBox9.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "shizhong=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "shizhong='" + textBox9.Text.Trim() + "',";
                        }
                        if (textBox5.Text.Trim().Length == 0 || textBox5.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "lingkou=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "lingkou='" + sqlzhuanyi(textBox5.Text.Trim()) + "',";
                        }
                        // shijikouliang is a string field, tested with the same empty-or-"0" rule.
                        if (shijikouliang.Trim().Length == 0 || shijikouliang.Trim() == "0")
                        {
                            baocun2 = baocun2 + "shijikouliang=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "shijikouliang='" + shijikouliang + "',";
                        }
                        if (textBox53.Text.Trim().Length == 0 || textBox53.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "kouhuokuan=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "kouhuokuan='" + textBox53.Text.Trim() + "',";
                        }
                        if (textBox46.Text.Trim().Length == 0 || textBox46.Text.Trim() == "0")
                        {
                            baocun2 = baocun2 + "kouyunfei=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "kouyunfei='" + textBox46.Text.Trim() + "',";
                        }
                        // hetongyue is numeric, so blank is decided by comparing with 0.
                        if (hetongyue == 0)
                        {
                            baocun2 = baocun2 + "hetongyue=' ',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "hetongyue='" + hetongyue.ToString() + "',";
                        }
                    }
                    catch
                    {
                    }
                    // When suodingmaopi is "0" and the style is "0", "No:" goes in noduan. The
                    // number is liushuihaol (rule "riqi") or zidingliushui, taken from the
                    // position kongge returns. Other styles move "No:" to nochang and store the
                    // whole text.
                    if (Form1denglu.main.suodingmaopi == "0")
                    {
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                baocun2 = baocun2 + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                            }
                            else
                            {
                                baocun2 = baocun2 + "noduan='No:',nochang = ' ',liushuihao='" + sqlzhuanyi(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + "',";
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                baocun2 = baocun2 + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                            }
                            else
                            {
                                baocun2 = baocun2 + "noduan=' ',nochang = 'No:',liushuihao='" + sqlzhuanyi(zidingliushui.Text) + "',";
                            }
                        }
                    }
                    else
                    {
                        // When suodingmaopi is "1" the number is jinxiaoneil from the totals step.
                        // Styles "1" and "3" put "No:" in nochang, and other styles put it in
                        // noduan.
                        if (Form1denglu.main.liushuiyangshi == "1")
                        {
                            baocun2 = baocun2 + "noduan=' ',nochang = 'No:',liushuihao='" + sqlzhuanyi(jinxiaoneil.Text) + "',";
                        }
                        else if (Form1denglu.main.liushuiyangshi == "3")
                        {
                            baocun2 = baocun2 + "noduan=' ',nochang = 'No:',liushuihao='" + sqlzhuanyi(jinxiaoneil.Text) + "',";
                        }
                        else
                        {
                            baocun2 = baocun2 + "noduan='No:',nochang = ' ',liushuihao='" + sqlzhuanyi(jinxiaoneil.Text) + "',";
                        }
                    }

                    // The times are built exactly as in the INSERT, and riqi is the later of the
                    // two. This segment ends without a comma.
                    baocun2 = baocun2 + "dayincishu='" + dayinshu + "',"
                                    + "kgdun='" + Form1denglu.main.kgdun + "',"
                                    + "chehao='" + sqlzhuanyi(cph.Trim()) + "',"
                                    + "pinming='" + sqlzhuanyi(comboBox4.Text.Trim()) + "',"
                                    + "danwei='" + sqlzhuanyi(comboBox5.Text.Trim()) + "',"
                                    + "maozhongsibang='" + sqlzhuanyi(comboBox1.Text.Trim()) + "',"
                                    + "pizhongsibang='" + sqlzhuanyi(comboBox2.Text.Trim()) + "',"
                                    + "maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker5.Text.Trim() + "',"
                                    + "pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") +
                                        dateTimePicker3.Text.Trim() + "',"
                                    + "riqi='" + jieshuriqi.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                    // Starts with a comma because the riqi segment closed without one.
                    baocun2 = baocun2 + ",gongsiname='" + Form1denglu.main.gongsiname + "'"
                               + ",zhongliang='" + zhongliang + "'"
                               + ",lingkoupinming='" + sqlzhuanyi(comboBox3.Text.Trim()) + "'";


                    // The earlier time becomes ruchangshijian and the later chuchangshijian. A
                    // gross at 10:20 and a tare at 08:05 on the same day give entry 08:05 and exit
                    // 10:20. These values use the pickers' displayed Text. If parsing fails, both
                    // columns are left out and the statement still runs.
                    try
                    {
                        DateTime yuny;
                        DateTime xiaoxiny;

                        yuny = System.DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                        xiaoxiny = System.DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                        if (yuny > xiaoxiny)
                        {
                            baocun2 = baocun2 + ",ruchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text
                                + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                        }
                        else
                        {
                            baocun2 = baocun2 + ",ruchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text
                               + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                        }
                    }
                    catch
                    {
                    }

                    // Last segment of the SET list, so it has no trailing comma.
                    baocun2 = baocun2 + ",bei1='" + sqlzhuanyi(comboBox7.Text.Trim()) +
                                        "',guige='" + sqlzhuanyi(comboBox6.Text.Trim()) +
                                        "',bei2='" + sqlzhuanyi(comboBox8.Text.Trim()) + "'";

                    try
                    {

                        // If this UPDATE fails, the empty catch hides it. The chengzhong row
                        // already exists, but the form stays editable and nothing below runs.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, baocun2);

                        // maopibangfei is set to "mao" only after both statements succeed.
                        Form1denglu.main.maopibangfei = "mao";

                        // The saved weights, fees, freight, attachments and weighbridge choices
                        // are locked so they cannot be changed after saving.
                        comboBox14.Enabled = false;
                        comboBox13.Enabled = false;
                        comboBox1.Enabled = false;
                        comboBox2.Enabled = false;
                        textBox46.ReadOnly = true;
                        textBox43.ReadOnly = true;
                        textBox53.ReadOnly = true;
                        textBox49.ReadOnly = true;
                        textBox48.ReadOnly = true;
                        textBox51.ReadOnly = true;
                        textBox66.Enabled = false;
                        textBox58.Enabled = false;
                        textBox75.Enabled = false;
                        textBox57.Enabled = false;
                        textBox76.Enabled = false;
                        textBox64.Enabled = false;
                        textBox2.ReadOnly = true;
                        textBox6.ReadOnly = true;
                        textBox7.ReadOnly = true;
                        textBox8.ReadOnly = true;
                        textBox9.ReadOnly = true;
                        textBox5.ReadOnly = true;
                        textBox11.ReadOnly = true;
                        textBox10.ReadOnly = true;
                        textBox13.ReadOnly = true;
                        textBox32.ReadOnly = true;
                        textBox34.ReadOnly = true;
                        textBox35.ReadOnly = true;
                        // The read-only weight and fee boxes get a white background.
                        textBox2.BackColor = Color.White;
                        textBox6.BackColor = Color.White;
                        textBox7.BackColor = Color.White;
                        textBox8.BackColor = Color.White;
                        textBox9.BackColor = Color.White;
                        textBox5.BackColor = Color.White;
                        textBox11.BackColor = Color.White;
                        textBox10.BackColor = Color.White;
                        textBox13.BackColor = Color.White;
                        textBox32.BackColor = Color.White;
                        textBox34.BackColor = Color.White;
                        textBox35.BackColor = Color.White;
                        // The save button (button5) is disabled and button6 is enabled and shown
                        // in pale green.
                        button5.BackColor = Color.Transparent;
                        button5.Enabled = false;
                        button6.Enabled = true;
                        button6.BackColor = Color.PaleGreen;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Shown when the net weight is empty or not positive. The message takes
                    // pizhongname and maozhongname from main.
                    string tishinnxinghao;
                    tishinnxinghao = "该车预置了" + Form1denglu.main.pizhongname + "," + "只输入" + Form1denglu.main.maozhongname + "即可出单!";
                    MessageBox.Show(tishinnxinghao);
                }

            }
            catch (Exception ex)
            {
                // Any parse or INSERT failure in the save region ends here with the exception
                // text, and no inputs are locked.
                MessageBox.Show("保存失败：" + ex.Message);
            }

            #endregion
        }
    }
}
