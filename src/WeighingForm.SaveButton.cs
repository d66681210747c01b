/*
 * Saves a weighing record from this form. button5_Click calls rutongbaocun, which checks whether
 * the vehicle already has an open gross or tare record and, depending on the mode in
 * Form1denglu.main.chongfu, asks the operator before calling diancunbaole. diancunbaole fills
 * blank numeric boxes with "0", reloads the prepaid-ton balance, may require a leader's approval
 * when a prepaid balance would be overdrawn, and then checks the required fields. It then writes a
 * zero-net record directly or passes the record on to baobao. Shared form fields such as
 * pzyichang, AbnormalInfo, StockSerial, advanceTonBalance and huancheng are set by earlier steps
 * and read by later ones. Every query goes through AccessHelper with the connection string
 * Form1denglu.main.SQL, and text values pass through EscapeSqlText before they are concatenated
 * into the SQL.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a single-quoted SQL literal, e.g.
        /// a'b becomes a''b. A null value stays null, and concatenating null into a C# string adds
        /// nothing, so the literal comes out empty.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Sets a status text on the huayan row whose liushuihao equals the argument and links it
        /// to the current serial from SerialNumberLabel. If no row matches, the update changes
        /// nothing. Any exception is caught and dropped, so the caller never learns whether the
        /// update worked.
        /// </summary>
        private void ChangeZhuangTai(string huayanliushui)
        {
            try
            {
                string txtsql = @"update huayan set biaoji='已过磅',bangdanliushui='" + EscapeSqlText(SerialNumberLabel.Text) + "' where liushuihao='" + EscapeSqlText(huayanliushui) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, txtsql);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Retakes snapshots only when Form1denglu.main.shipin is "1" and label44 does not already
        /// hold the current serial. maopi "mz" selects the "mao" kind and any other value selects
        /// "pi". isSwapped adds a suffix to the path and exchanges which weight box is passed. Each
        /// branch also stores the kind in Form1denglu.main.maopibangfei. Exceptions are caught and
        /// dropped.
        /// </summary>
        private void buchongpaishe()
        {
            try
            {
                if (Form1denglu.main.shipin == "1" && label44.Text != SerialNumberLabel.Text)
                {
                    // The path key is the two vehicle-number boxes joined after trimming, e.g. "A"
                    // and "123" give "A123".
                    string filepath = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                    if (maopi == "mz")
                    {
                        // Without a swap, "mao" passes textBox8 and "pi" passes textBox1. With a
                        // swap the two boxes trade places, as the branches below show.
                        if (!isSwapped)
                        {
                            Form1denglu.main.zhuatupian("mao", SerialNumberLabel.Text.Trim(), filepath, textBox8.Text, SerialNumberLabel.Text.Trim());
                            Form1denglu.main.maopibangfei = "mao";
                        }
                        else
                        {
                            Form1denglu.main.zhuatupian("mao", SerialNumberLabel.Text.Trim(), filepath + "颠倒置换", textBox1.Text, SerialNumberLabel.Text.Trim());
                            Form1denglu.main.maopibangfei = "mao";
                        }
                    }
                    else if (!isSwapped)
                    {
                        Form1denglu.main.zhuatupian("pi", SerialNumberLabel.Text.Trim(), filepath, textBox1.Text, SerialNumberLabel.Text.Trim());
                        Form1denglu.main.maopibangfei = "pi";
                    }
                    else
                    {
                        Form1denglu.main.zhuatupian("pi", SerialNumberLabel.Text.Trim(), filepath + "颠倒置换", textBox8.Text, SerialNumberLabel.Text.Trim());
                        Form1denglu.main.maopibangfei = "pi";
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Recomputes a unit's running total for the current calendar year and writes it to
        /// danwei.bennianleiji. It runs only when comboBox3 holds a unit and label23 parses to a
        /// positive number. The double.Parse of label23 sits outside any try, so non-numeric text
        /// there throws to the caller.
        /// </summary>
        private void gengxinhetong()
        {
            if (comboBox3.Text.Length > 0 && label23.Text.Length > 0 && double.Parse(label23.Text) > 0)
            {
                double bennian = 0;
                try
                {
                    // Sums shizhong for the unit and divides by 1000. The date range and the
                    // wancheng = '1' filter are appended below.
                    string bennianSQL = "select sum(shizhong)/1000 from chengzhong where danwei='" + EscapeSqlText(comboBox3.Text) + "' and";
                    // The connection string decides the date syntax: a Jet OLE DB provider needs
                    // #-delimited dates, while any other provider gets quoted strings.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // The range runs from the first day of the current year to that day plus
                        // one year minus one day, i.e. the last day of the same year.
                        // ToShortDateString uses the current culture's short date format.
                        bennianSQL = bennianSQL + " riqi >= #" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).ToShortDateString() + "# and riqi <=#" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).AddYears(1).AddDays(-1).ToShortDateString() + "# and wancheng = '1' ";
                    }
                    else
                    {
                        bennianSQL = bennianSQL + " riqi >= '" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).ToShortDateString() + "' and riqi <='" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).AddYears(1).AddDays(-1).ToShortDateString() + "' and wancheng = '1' ";
                    }
                    // If the query or the parse fails for any reason, bennian stays 0 and the
                    // update below is skipped.
                    bennian = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, bennianSQL).ToString());
                }
                catch
                {
                }
                // Only a positive total is written, so a unit with no completed weighings this
                // year keeps its stored value.
                if (bennian > 0)
                {
                    try
                    {
                        // Formatting with "f2" and parsing again rounds to two decimals, e.g.
                        // 12.3456 becomes 12.35. That double is then concatenated using the
                        // current culture.
                        string gengxinheton = "UPDATE danwei SET bennianleiji = '" + double.Parse(bennian.ToString("f2")) + "' where danweiname = '" + EscapeSqlText(comboBox3.Text) + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, gengxinheton);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Delegates to rutongbaocun, which has its own catch that shows the error. This outer
        /// catch drops anything that still escapes.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                rutongbaocun();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Decides whether a save may start when the vehicle already has an open record.
        /// grossRecordCount is tested before tareRecordCount, so when both are positive only the
        /// gross prompts appear. For either kind, chongfu "1", "2" and "3" show a Yes/No box and
        /// call diancunbaole only on Yes. Mode "4" only shows a message and never saves. Any other
        /// chongfu value does nothing while an open record exists. label29 and label31 supply the
        /// previous weight and weighing time shown in the prompts.
        /// </summary>
        private void rutongbaocun()
        {
            try
            {
                if (grossRecordCount > 0)
                {
                    if (Form1denglu.main.chongfu == "2")
                    {
                        if (MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 尚未回皮！！！上次过磅时间:" + label31.Text + " 你是否要再过一次新的毛重！", "该车有记录尚未回皮！！  提示：管理员可在【特殊设置】设置处理方式！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            diancunbaole();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "3")
                    {
                        if (MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在！上次过磅时间:" + label31.Text + " 你是否要替换！", "提示：管理员 可在【特殊设置】设置处理方式！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            diancunbaole();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "1")
                    {
                        if (MessageBox.Show(Form1denglu.main.chehaoname + ":" + chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在！尚未回皮！！上次过磅时间:" + label31.Text + " 你是否要删除以前的未回皮记录！ 重新增加一条？", "提示：建议用管理员登陆软件，通过记录查询！修改或手工录单补充完整本车以前的未回皮记录！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            diancunbaole();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "4")
                    {
                            // Mode "4" blocks the save outright; the operator must handle the
                            // earlier record first.
                            MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + label31.Text);
                    }
                }
                else if (tareRecordCount > 0)
                {
                    if (Form1denglu.main.chongfu == "2")
                    {
                        if (MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！上次过磅时间:" + label31.Text + " 你是否要再过一次新的" + Form1denglu.main.pizhongname + "?", "提示：管理员 可在【特殊设置】设置处理方式！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            diancunbaole();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "3")
                    {
                        if (MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！上次过磅时间:" + label31.Text + " 你是否要替换！", "提示：管理员 可在【特殊设置】设置处理方式！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            diancunbaole();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "1")
                    {
                        if (MessageBox.Show(Form1denglu.main.chehaoname + ": " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！空车记录！！上次过磅时间:" + label31.Text + " 你是否要删除以前的空车记录！ 重新增加一条？", "提示：管理员 可在【特殊设置】设置处理方式，当前采用了提示删除的方式！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            diancunbaole();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "4")
                    {
                        // As in the gross branch, mode "4" only informs and never calls
                        // diancunbaole.
                        MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + label31.Text);
                    }
                }
                else
                {
                    // No open gross or tare record exists, so the save proceeds without a prompt.
                    diancunbaole();
                }
            }
            catch (Exception ex)
            {
                // Any exception during the prompts or the save resets textBox5 to "0" and shows
                // the error.
                textBox5.Text = "0";
                System.Windows.Forms.MessageBox.Show("保存失败！" + ex.Message, "保存失败！！！！");
            }
        }
        /// <summary>
        /// Runs the save checks in a fixed order. Blank boxes are defaulted, the scale-change flag
        /// is set, the load is converted to tons and the prepaid-ton balance is reloaded. The
        /// balance check then decides tongguo, and each validation can return early. The record is
        /// finally written either by the zero-net update here or through the confirmation path that
        /// ends in baobao.
        /// </summary>
        private void diancunbaole()
        {
            // These defaults come before any parsing, so the later double.Parse calls on textBox9,
            // textBox6 and textBox5 see "0" instead of empty text.
            if (textBox9.Text.Length == 0)
            {
                textBox9.Text = "0";
            }
            // tongguo stays "101" when no balance check ran, becomes "1" when a leader approved an
            // overdraw, and becomes "0" when approval was refused. Only "0" blocks the save
            // further down.
            string tongguo = "101";
            if (textBox2.Text.Length == 0)
            {
                textBox2.Text = "0";
            }
            if (textBox7.Text.Length == 0)
            {
                textBox7.Text = "0";
            }
            if (textBox6.Text.Length == 0)
            {
                textBox6.Text = "0";
            }
            if (textBox5.Text.Length == 0)
            {
                textBox5.Text = "0";
            }
            if (textBox11.Text.Length == 0)
            {
                textBox11.Text = "0";
            }
            // huancheng becomes true when the option bei6namexiao is "1", both scale numbers are
            // positive and differ (e.g. 1 and 2), and label23 is positive. Nothing in this method
            // sets it back to false.
            if (Form1denglu.main.bei6namexiao == "1" && tebieshu1 > 0 && tebieshu2 > 0 && tebieshu1 != tebieshu2 && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
            {
                huancheng = true;
            }
            // danceshidun is the load in tons. In "kg" mode label23 is divided by 1000, e.g.
            // "25300" gives 25.3; otherwise label23 is taken as tons already. A parse failure
            // leaves it at 0.
            double danceshidun = 0;
            try
            {
                if (Form1denglu.main.kgdun == "kg")
                {
                    danceshidun = double.Parse(label23.Text) / 1000;
                }
                else
                {
                    danceshidun = double.Parse(label23.Text);
                }
            }
            catch
            {
            }
            try
            {
                // Reloads the prepaid-ton account only when qiyongyucundun is "1" and chaoemoshi
                // is not "0". With both unit and product filled in, each matching yucunkuan row
                // overwrites the fields, so the last row wins. If no row matches, the previous
                // values stay. If either combo box is empty, the fields are cleared. When
                // qiyongyucundun is not "1", only bencicunshu and advanceTonBalance are zeroed and
                // StockSerial keeps its value.
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    if (Form1denglu.main.chaoemoshi != "0")
                    {
                        if (comboBox3.Text.Trim().Length > 0)
                        {
                            if (comboBox2.Text.Trim().Length > 0)
                            {
                                string hetongSQL = "select yucunliushui,yudun,bencicundun from yucunkuan where danwei='" + EscapeSqlText(comboBox3.Text) + "' and pinming = '" + EscapeSqlText(comboBox2.Text) + "'";
                                DataTable HETONG = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, hetongSQL);
                                foreach (DataRow rowhetong in HETONG.Rows)
                                {
                                    StockSerial = rowhetong["yucunliushui"].ToString();
                                    advanceTonBalance = Convert.ToDouble(rowhetong["yudun"]);
                                    bencicunshu = Convert.ToDouble(rowhetong["bencicundun"]);
                                    // A nonzero balance, negative ones included, is copied to
                                    // hetongyue and shown in label8. A zero balance clears both.
                                    if (advanceTonBalance != 0)
                                    {
                                        hetongyue = advanceTonBalance;
                                        this.label8.Text = "余额:" + advanceTonBalance.ToString() + " 吨";
                                    }
                                    else
                                    {
                                        hetongyue = 0;
                                        this.label8.Text = "";
                                    }
                                }
                            }
                            else
                            {
                                hetongyue = 0;
                                this.label8.Text = "";
                                StockSerial = "";
                                advanceTonBalance = 0;
                                bencicunshu = 0;
                            }
                        }
                        else
                        {
                            hetongyue = 0;
                            this.label8.Text = "";
                            StockSerial = "";
                            advanceTonBalance = 0;
                            bencicunshu = 0;
                        }
                    }
                }
                else
                {
                    bencicunshu = 0;
                    advanceTonBalance = 0;
                }
            }
            catch
            {

            }
            // Money check for prepaid customers. It applies when checkBox4 is unchecked, bei6jin
            // is not "11", chaoemoshi is not "0", qiyongyucunkuan is "1", label23 has text,
            // StockSerial is longer than two characters, and the balance is negative or below the
            // fee in textBox9. Example: balance 500 and fee 800 pass -300 to the Lingdaoyijian
            // dialog, whose reply comes back through LeaderOpinion.
            if (!checkBox4.Checked && Form1denglu.main.bei6jin != "11" && Form1denglu.main.chaoemoshi != "0" && Form1denglu.main.qiyongyucunkuan == "1" && label23.Text.Length > 0 && StockSerial.Length > 2 && (advanceMoneyBalance < 0 || double.Parse(textBox9.Text) > advanceMoneyBalance))
            {
                Lingdaoyijian frm = new Lingdaoyijian(chehaoBox.Text.Trim() + textBox3.Text, comboBox3.Text, textBox9.Text, advanceMoneyBalance.ToString(), (advanceMoneyBalance - double.Parse(textBox9.Text)).ToString());
                frm.ShowDialog(this, ref LeaderOpinion);
                // A reply of at least two characters counts as approval. The record is then marked
                // abnormal and the shortfall and opinion are appended to AbnormalInfo. A shorter
                // or empty reply sets tongguo to "0", which stops the save below.
                if (LeaderOpinion.Length > 1)
                {
                    tongguo = "1";
                    pzyichang = "1";
                    this.AbnormalInfo += "本车欠款！" + (advanceMoneyBalance - double.Parse(textBox9.Text)).ToString() + "领导意见:" + LeaderOpinion;
                }
                else
                {
                    tongguo = "0";
                }
            }
            else if (Form1denglu.main.beiyongX2 == "0" && Form1denglu.main.bei6jin != "11" && Form1denglu.main.chaoemoshi != "0" && Form1denglu.main.qiyongyucundun == "1" && label23.Text.Length > 0 && StockSerial.Length > 2)
            {
                // The ton check runs only when the money check's condition was false and beiyongX2
                // is "0". Example: a balance of 10 t and a 12.5 t load give -2.50 for the dialog
                // and AbnormalInfo. The local bencicunshu declared next hides the field of the
                // same name, so the field keeps the value loaded above.
                if (advanceTonBalance < 0 || danceshidun > advanceTonBalance)
                {
                    double bencicunshu = advanceTonBalance - danceshidun;
                    Lingdaoyijian frm = new Lingdaoyijian(chehaoBox.Text.Trim() + textBox3.Text, comboBox3.Text, danceshidun.ToString(), advanceTonBalance.ToString(), bencicunshu.ToString("f2"));
                    frm.ShowDialog(this, ref LeaderOpinion);
                    if (LeaderOpinion.Length > 1)
                    {
                        tongguo = "1";
                        pzyichang = "1";
                        this.AbnormalInfo += "本车欠账！" + bencicunshu.ToString("f2") + "领导意见:" + LeaderOpinion;
                    }
                    else
                    {
                        tongguo = "0";
                    }
                }
            }
            // Applies only in ton mode and only when qiyongyuanfa is not "0". For example, 250 in
            // textBox6 stops the save, while 250 in kg mode passes.
            if (Form1denglu.main.qiyongyuanfa != "0" && Form1denglu.main.kgdun == "吨" && textBox6.TextLength > 0 && double.Parse(textBox6.Text.Trim()) > 200)//超过200吨不允许保存
            {
                MessageBox.Show(Form1denglu.main.yuanfaname + "大于 200吨 ？不 符合实际 ！保存失败！！", "保存失败！！！！！！！！！！！");
                return;
            }
            // The product check comes before the scale-change branch, so it applies to every user,
            // including 管理员.
            if (label23.Text.Length > 0 && comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu == "1")
            {
                MessageBox.Show("请填写" + Form1denglu.main.pinmingname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // For any user other than 管理员, a scale change shows Shuangchengtishi and then ends the
            // method. Whatever the dialog returns, nothing is saved on this path.
            if (Form1denglu.main.name != "管理员" && huancheng)
            {
                string queren = "0";
                Shuangchengtishi frm = new Shuangchengtishi(Form1denglu.main.chehaoname + ":" + chehaoBox.Text.Trim() + textBox3.Text.Trim(), tebieshu1.ToString() + "号秤", tebieshu2.ToString() + "号秤", "两次过磅秤号不同!请司机换磅！", "解除此限制需用管理员登陆操作保存！或者 高级设置-综合设置- 一机双秤 可改此设置!", "司机换磅");
                frm.ShowDialog(this, ref queren);
            }
            else
            {
                // Mandatory fee: when bixushoufei is "1" and a net weight exists, a fee of zero or
                // less blocks the save if either kaiqishoufei or qiyongdanjia is not "0".
                if (label23.Text.Length > 0 && Form1denglu.main.bixushoufei == "1")
                {
                    if (textBox9.Text.Trim().Length == 0 || double.Parse(textBox9.Text) <= 0)
                    {
                        if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia != "0")
                        {
                            MessageBox.Show("启用了强制收费！但" + Form1denglu.main.bangfeiname + " 为0 不允许保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
                // Each required-field check below applies only when its field is enabled and
                // marked required. The first empty field returns with a prompt, so the operator
                // fixes fields one at a time.
                if (label23.Text.Length > 0 && comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                {
                    MessageBox.Show("请填写" + Form1denglu.main.danweiname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (label23.Text.Length > 0 && Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                {
                    MessageBox.Show("请填写" + Form1denglu.main.guigename + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                {
                    MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                {
                    MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                {
                    MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The value in label38 must be positive unless kouhuokuannei is "11". An empty
                // label38 skips this check.
                if (Form1denglu.main.kouhuokuannei != "11" && label23.Text.Length > 0 && label38.Text.Length > 0 && double.Parse(label38.Text) <= 0)
                {
                    MessageBox.Show(Form1denglu.main.shizhongname + ": 不能为负数 或 0，请仔细核实！！", "保存失败！！");
                    return;
                }
                // Without the vehicle-number part in textBox3 nothing is saved.
                if (textBox3.Text.Length == 0)
                {
                    MessageBox.Show("没有输入！！" + Form1denglu.main.chehaoname, "保存失败！！！！！！！！！！！");
                    return;
                }
                // A refused overdraw stops here. The message names the money balance when
                // qiyongyucunkuan is "1" and the ton balance otherwise, while the values "101" and
                // "1" pass.
                if (tongguo == "0")
                {
                    if (Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        MessageBox.Show("预存款客户:【" + comboBox3.Text + "】的余款不足！不允许保存！", "提示：余款" + advanceMoneyBalance.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("预存吨客户:【" + comboBox3.Text + "】的余吨不足！不允许保存！", "提示：余吨" + advanceTonBalance.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    
                }
                // Zero-net case: both weight boxes are positive but label23 parses to 0, e.g. the
                // same weight on both weighings. label23 is parsed without a guard, so empty text
                // there throws into rutongbaocun's catch.
                if (Form1denglu.main.kouhuokuannei != "11" && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0 && textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0 && double.Parse(label23.Text.Trim()) == 0)
                {
                    // A zero-net record is saved only when bei6jin is "11" and the Jingzhongwei0
                    // dialog returns "1". Otherwise the else branch rejects it and clears the
                    // form.
                    if (Form1denglu.main.bei6jin == "11")
                    {
                        string jinzhong = "";
                        Jingzhongwei0 shuchuliang = new Jingzhongwei0();
                        shuchuliang.ShowDialog(this, ref jinzhong);
                        if (jinzhong == "1")
                        {
                            string guoban = "";
                            // Weights are stored in kg. In "kg" mode textBox1 is stored as is;
                            // otherwise it is multiplied by 1000, e.g. 15.2 becomes 15200. Both
                            // maozhong and pizhong take textBox1, jingzhong and shizhong are '0',
                            // and wancheng is set to '1'.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                guoban = "UPDATE chengzhong set maozhong='" + double.Parse(textBox1.Text.Trim()) + "',pizhong='" + double.Parse(textBox1.Text.Trim()) + "',jingzhong='0',shizhong='0',tiaoma='" + EscapeSqlText(tiaomacode) + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + cumulativeDispatch + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + EscapeSqlText(this.chazhangliushui.Text.Trim()) + "',wancheng = '1' where liushuihao= '" + EscapeSqlText(this.SerialNumberLabel.Text) + "'";
                            }
                            else
                            {
                                guoban = "UPDATE chengzhong set maozhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',jingzhong='0',shizhong='0',tiaoma='" + EscapeSqlText(tiaomacode) + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + cumulativeDispatch + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + EscapeSqlText(this.chazhangliushui.Text.Trim()) + "',wancheng = '1' where liushuihao= '" + EscapeSqlText(this.SerialNumberLabel.Text) + "'";
                            }
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, guoban);
                            // After the update, the four numbered snapshots are copied from the
                            // linshi folder to the zhuapai folder, overwriting existing files. The
                            // folder name is the serial's prefix up to kongge's result. Each copy
                            // has its own try, so one missing image does not stop the rest.
                            if (Form1denglu.main.shipin == "1")
                            {
                                if (this.maopi == "mz")
                                {
                                    Form1denglu.main.maopibangfei = "mao";
                                    try
                                    {
                                        string yuanfiletupian = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                        string fuzhifiletupian = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.SerialNumberLabel.Text + "mao1.JPG", fuzhifiletupian + "\\" + this.SerialNumberLabel.Text + "mao1.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.SerialNumberLabel.Text + "mao2.JPG", fuzhifiletupian + "\\" + this.SerialNumberLabel.Text + "mao2.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.SerialNumberLabel.Text + "mao3.JPG", fuzhifiletupian + "\\" + this.SerialNumberLabel.Text + "mao3.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.SerialNumberLabel.Text + "mao4.JPG", fuzhifiletupian + "\\" + this.SerialNumberLabel.Text + "mao4.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        // With maopiriqi "11" the copied images are also stored
                                        // through imgToDB. "insert" is used when the serial
                                        // contains "预存" or lishipi is true, and "update"
                                        // otherwise.
                                        if (Form1denglu.main.maopiriqi == "11")
                                        {
                                            if (this.SerialNumberLabel.Text.Trim().Contains("预存") || lishipi == true)
                                            {
                                                Form1denglu.main.imgToDB(SerialNumberLabel.Text, fuzhifiletupian, "mao", "insert");
                                            }
                                            else
                                            {
                                                Form1denglu.main.imgToDB(SerialNumberLabel.Text, fuzhifiletupian, "mao", "update");
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
                                    // Same copy and storage steps as the gross branch, but for the
                                    // "pi" images.
                                    Form1denglu.main.maopibangfei = "pi";
                                    try
                                    {
                                        string yuanfiletupian = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                        string fuzhifiletupian = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.SerialNumberLabel.Text.Substring(0, kongge(this.SerialNumberLabel.Text));
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.SerialNumberLabel.Text + "pi1.JPG", fuzhifiletupian + "\\" + this.SerialNumberLabel.Text + "pi1.JPG", true);
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.SerialNumberLabel.Text + "pi2.JPG", fuzhifiletupian + "\\" + this.SerialNumberLabel.Text + "pi2.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.SerialNumberLabel.Text + "pi3.JPG", fuzhifiletupian + "\\" + this.SerialNumberLabel.Text + "pi3.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.SerialNumberLabel.Text + "pi4.JPG", fuzhifiletupian + "\\" + this.SerialNumberLabel.Text + "pi4.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        if (Form1denglu.main.maopiriqi == "11")
                                        {
                                            if (this.SerialNumberLabel.Text.Trim().Contains("预存") || lishipi == true)
                                            {
                                                Form1denglu.main.imgToDB(SerialNumberLabel.Text, fuzhifiletupian, "pi", "insert");
                                            }
                                            else
                                            {
                                                Form1denglu.main.imgToDB(SerialNumberLabel.Text, fuzhifiletupian, "pi", "update");
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            // Refreshes the main form's data before confirming and closing this
                            // form.
                            Form1denglu.main.data();
                            MessageBox.Show("保存成功！！！！！！");
                            Close();
                        }
                    }
                    else
                    {
                        // Without the bei6jin "11" option a zero-net record is rejected. textBox3
                        // is emptied, qingchu is called and textBox3 is focused for a new entry.
                        MessageBox.Show("净重为 0  保存失败！！！！！！！！！！！！！");
                        textBox3.Text = "";
                        qingchu();
                        textBox3.Focus();
                        textBox3.ImeMode = ImeMode.Hangul;
                        textBox3.SelectionStart = textBox3.Text.Length;
                        return;
                    }
                }
                else
                {
                    // queren defaults to "1". Only 管理员 with a scale change must confirm through
                    // Shuangchengtishi, and any reply other than "1" ends the method without
                    // saving.
                    string queren = "0";
                    if (Form1denglu.main.name == "管理员" && huancheng)
                    {
                        Shuangchengtishi frm1 = new Shuangchengtishi(Form1denglu.main.chehaoname + ":" + chehaoBox.Text.Trim() + textBox3.Text.Trim(), tebieshu1.ToString() + "号秤", tebieshu2.ToString() + "号秤", "两次过磅秤号不同!请司机换磅！", "过磅员不允许保存由于您是管理员-可提示选择!", "继续保存");
                        frm1.ShowDialog(this, ref queren);
                    }
                    else
                    {
                        queren = "1";
                    }
                    if (queren == "1")
                    {
                        // When deductions are multiplied, the extra-deduction option is on and
                        // textBox5 is positive, a name must be chosen in comboBox1. textBox5 was
                        // defaulted to "0" above, so the parse does not fail on a blank box.
                        if (Form1denglu.main.gongshikouzhong == "相乘" && Form1denglu.main.qiyonglingkou == "1" && double.Parse(textBox5.Text.Trim()) > 0 && comboBox1.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("必须选择另扣物名称！");
                            return;
                        }
                        // Tare comparison: it runs only when label27 shows the previous-tare
                        // caption and label29 still holds a number once the unit text is removed.
                        // The threshold quedingtishiG is in kg and is divided by 1000 in ton mode,
                        // e.g. "500" becomes 0.5. For example, a previous 8.2 and a current 9.0
                        // differ by 0.8, which exceeds 0.5 and triggers the warning.
                        if (Form1denglu.main.quedingtishiR == "1")
                        {
                            double jiaoyandaxiao = 0;
                            double qdts = 0;
                            try
                            {
                                if (this.label27.Text == "上次" + Form1denglu.main.pizhongname + ":" && this.label29.Text.Replace(Form1denglu.main.kgdun, "").Trim().Length > 0)
                                {
                                    jiaoyandaxiao = double.Parse(this.label29.Text.Replace(Form1denglu.main.kgdun, "").Trim());
                                    if (Form1denglu.main.kgdun == "吨")
                                    {
                                        qdts = double.Parse(Form1denglu.main.quedingtishiG) / 1000;
                                    }
                                    else
                                    {
                                        qdts = double.Parse(Form1denglu.main.quedingtishiG);
                                    }
                                    double chayizhong = Math.Abs(double.Parse(this.textBox1.Text) - jiaoyandaxiao);
                                    // Answering No in the warning ends the method without saving,
                                    // since there is no else branch. On Yes, the record is marked
                                    // abnormal, and Chayixinxi must return text containing "原因"
                                    // before baobao runs.
                                    if (chayizhong > qdts)
                                    {
                                        string shuchuxinxi = "";
                                        // liushuiguize "riqi" shows shangcipiliu as the previous
                                        // serial; any other rule shows shangcizidingliu. The
                                        // difference is formatted with "f2" and ".00" is removed,
                                        // so 1.00 prints as "1" and 0.80 stays "0.80".
                                        if (Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            shuchuxinxi = "上次:" + shangcipiliu + " " + Form1denglu.main.pizhongname + ":" + this.label29.Text.Replace(Form1denglu.main.kgdun, "") + "和本次" + Form1denglu.main.pizhongname + ":" + this.label22.Text + " 相差:" + chayizhong.ToString("f2").Replace(".00", "") + Form1denglu.main.kgdun;
                                        }
                                        else
                                        {
                                            shuchuxinxi = "上次:" + shangcizidingliu + " " + Form1denglu.main.pizhongname + ":" + this.label29.Text.Replace(Form1denglu.main.kgdun, "") + "和本次" + Form1denglu.main.pizhongname + ":" + this.label22.Text + " 相差:" + chayizhong.ToString("f2").Replace(".00", "") + Form1denglu.main.kgdun;
                                        }
                                        if (MessageBox.Show("两次" + Form1denglu.main.pizhongname + " 存在较大差异！！！警示！是否继续保存？", shuchuxinxi, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                        {
                                            pzyichang = "1";
                                            string shuru = "";
                                            Chayixinxi oo = new Chayixinxi(shuchuxinxi);
                                            oo.ShowDialog(this, ref shuru);
                                            if (shuru.Contains("原因"))
                                            {
                                                AbnormalInfo += shuru;
                                                 baobao();
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A flag already set to "1" (for example by an approved
                                        // overdraw) is kept together with its AbnormalInfo.
                                        // Otherwise both are reset before baobao.
                                        if (pzyichang != "1")
                                        {
                                            pzyichang = "0";
                                            AbnormalInfo = " ";
                                        }
                                        baobao();
                                    }
                                }
                                else
                                {
                                    if (pzyichang != "1")
                                    {
                                        pzyichang = "0";
                                        AbnormalInfo = " ";
                                    }
                                    baobao();
                                }
                            }
                            catch (Exception ex)
                            {
                                // This catch also receives exceptions from baobao and from the
                                // parses above, so it shows the error without resetting textBox5.
                                System.Windows.Forms.MessageBox.Show("保存失败！" + ex.Message, "保存失败！！！！");
                            }
                        }
                        else
                        {
                            if (pzyichang != "1")
                            {
                                pzyichang = "0";
                                AbnormalInfo = " ";
                            }
                            baobao();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks the unit's contract quantity before calling zhixingbaocun. The load comes from
        /// label38, not label23, and is converted to tons as in diancunbaole. It is then added to
        /// annualCumulative. Example: a contract of 1000 t, a cumulative 995.5 t and a 6 t load
        /// give 1001.5 t. That exceeds the contract and opens Chaohetongmima, which returns a
        /// string array. A contract of 0 or a load of 0 skips the check.
        /// </summary>
        private void cunhetong()
        {
            double danceshidun = 0;
            try
            {
                if (Form1denglu.main.kgdun == "kg")
                {
                    danceshidun = double.Parse(label38.Text) / 1000;
                }
                else
                {
                    danceshidun = double.Parse(label38.Text);
                }
            }
            catch
            {
            }
            double bencinianleijihezhi = annualCumulative + danceshidun;
            if (hetongliang > 0 && danceshidun > 0 && bencinianleijihezhi > hetongliang)
            {
                string[] dunshu = new string[2];
                Chaohetongmima frm = new Chaohetongmima(hetongliang.ToString("f2"), bencinianleijihezhi.ToString("f2"), comboBox3.Text);
                frm.ShowDialog(this, ref dunshu);
                // Only "1" in the first element lets the save continue. Any other value, null
                // included, leads to the refusal message.
                if (dunshu[0] == "1")
                {
                    // A record not yet marked abnormal must first get a reason containing "原因". A
                    // record already marked "1" goes straight to zhixingbaocun and keeps its
                    // AbnormalInfo.
                    if (pzyichang == "0")
                    {
                        pzyichang = "0";
                        string shuoming = "";
                        string lingdaoshuohua = Form1denglu.main.danweiname+":" + comboBox3.Text + " 合同量:" + hetongliang.ToString("f2") + " 吨 本度累计:" + bencinianleijihezhi.ToString("f2") + " 吨";
                        Chayixinxi
                            oo = new Chayixinxi(lingdaoshuohua);
                        oo.ShowDialog(this, ref shuoming);
                        if (shuoming.Contains("原因"))
                        {
                            this.pzyichang = "1";
                            // Here AbnormalInfo is replaced, not appended to, so only the contract
                            // reason is kept.
                            this.AbnormalInfo = shuoming;
                            zhixingbaocun();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        zhixingbaocun();
                    }
                }
                else
                {
                    MessageBox.Show("无法保存！","错误提示！");
                    return;
                }
            }
            else
            {
                zhixingbaocun();
            }
        }
    }
}
