/*
 * Runs the save sequence for the form's current record. zhixingbaocun fills blank numeric boxes
 * with "0" and refreshes prepaid values from yucunkuan. It then checks prepaid balances through a
 * Lingdaoyijian dialog and walks a chain of required-field checks, where the first failure shows a
 * message and stops. A record that passes goes through cunhetong when hetong checking is on and
 * the danwei row exists, which compares YearToDateTotal plus this net weight against hetongliang,
 * and then to gelibaocun. gelibaocun sends a checkBox1 entry to yucunbaocun, which inserts or
 * updates the plate's chechehao row and moves its pi photos, and hands everything else to
 * baocunhanshu. Form fields such as pzyichang, AbnormalInfo, LeaderOpinion and the prepaid values
 * carry state between these steps, and many failures end in an empty catch.
 */
namespace JALBELIO
{
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    public partial class Ellanor123 : ImeForm
    {
        /// <summary>
        /// Entry point of the save chain. Every step runs inside one try whose catch is empty, so a
        /// parse failure anywhere, or an exception thrown back from a later step, ends the save
        /// with no message. At most one save routine runs per call: the first validation that fails
        /// shows its message and nothing is written.
        /// </summary>
        private void zhixingbaocun()
        {
            try
            {
                // Blank boxes become "0" so that the later double.Parse calls, such as the one on
                // textBox9 in the prepaid check, do not throw on an empty string.
                if (this.textBox9.Text.Length == 0)
                {
                    this.textBox9.Text = "0";
                }
                if (this.textBox37.Text.Length == 0)
                {
                    this.textBox37.Text = "0";
                }
                if (this.textBox39.Text.Length == 0)
                {
                    this.textBox39.Text = "0";
                }
                if (this.textBox43.Text.Length == 0)
                {
                    this.textBox43.Text = "0";
                }
                if (this.textBox41.Text.Length == 0)
                {
                    this.textBox41.Text = "0";
                }
                if (this.textBox51.Text.Length == 0)
                {
                    this.textBox51.Text = "0";
                }
                if (this.textBox46.Text.Length == 0)
                {
                    this.textBox46.Text = "0";
                }
                // "101" means neither prepaid check ran. "1" means a balance shortfall was
                // accepted with a leader opinion. "0" means it was refused. Only "0" blocks the
                // save, in the else-if chain below.
                string saveState = "101";
                double netTons = 0.0;
                string strSQL = "";
                // netTons stays 0.0 when label23 is empty or not numeric, because the parse throws
                // into the empty catch. When kgdun is "kg", label23 reading 25000 gives 25.0.
                // Otherwise the value is taken as already in tons.
                try
                {
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        netTons = double.Parse(this.label23.Text) / 1000.0;
                    }
                    else
                    {
                        netTons = double.Parse(this.label23.Text);
                    }
                }
                catch
                {
                }
                try
                {
                    // Refreshes the prepaid fields only when qiyongyucundun is "1" and chaoemoshi
                    // is not "0". If chaoemoshi is "0", the fields keep whatever an earlier call
                    // left in them. If qiyongyucundun is not "1", only PrepaidTonnage and
                    // bencicunshu are reset, and hetongyue and label37 are left unchanged.
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        if (Form1denglu.main.chaoemoshi != "0")
                        {
                            if (this.comboBox3.Text.Trim().Length <= 0)
                            {
                                this.hetongyue = 0.0;
                                this.label37.Text = "";
                                this.prepaidSerial = "";
                                this.PrepaidTonnage = 0.0;
                                this.bencicunshu = 0.0;
                            }
                            else if (this.comboBox2.Text.Trim().Length > 0)
                            {
                                // Both combo texts go through EscapeSql before being placed
                                // between quotes. The lookup needs both danwei and pinming, so a
                                // missing comboBox2 falls to the reset branch below.
                                strSQL = "select yucunliushui,yudun,bencicundun from yucunkuan where danwei='" + EscapeSql(this.comboBox3.Text) + "' and pinming = '" + EscapeSql(this.comboBox2.Text) + "'";
                                DataTable prepaidTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strSQL);
                                // With several matching rows the last one wins. With no rows the
                                // loop does nothing, so prepaidSerial and the tonnage fields keep
                                // their previous values rather than being cleared.
                                foreach (DataRow current in prepaidTable.Rows)
                                {
                                    this.prepaidSerial = current["yucunliushui"].ToString();
                                    this.PrepaidTonnage = Convert.ToDouble(current["yudun"]);
                                    this.bencicunshu = Convert.ToDouble(current["bencicundun"]);
                                    // A zero balance clears hetongyue and the label but keeps
                                    // prepaidSerial, so the tonnage check below still runs for
                                    // this customer and treats any positive netTons as a
                                    // shortfall.
                                    if (this.PrepaidTonnage != 0.0)
                                    {
                                        this.hetongyue = this.PrepaidTonnage;
                                        this.label37.Text = "余额:" + this.PrepaidTonnage.ToString() + " 吨";
                                    }
                                    else
                                    {
                                        this.hetongyue = 0.0;
                                        this.label37.Text = "";
                                    }
                                }
                            }
                            else
                            {
                                this.hetongyue = 0.0;
                                this.label37.Text = "";
                                this.prepaidSerial = "";
                                this.bencicunshu = 0.0;
                                this.PrepaidTonnage = 0.0;
                            }
                        }
                    }
                    else
                    {
                        this.PrepaidTonnage = 0.0;
                        this.bencicunshu = 0.0;
                    }
                }
                catch
                {
                }
                // The money check is tried first, and the tonnage check only runs if it does not
                // apply. Both need bei6jin not "11", chaoemoshi not "0", a non-empty label23 and a
                // prepaidSerial longer than two characters. The money check fires when the balance
                // is already negative or textBox9 exceeds it.
                if ((((Form1denglu.main.bei6jin != "11") && (Form1denglu.main.chaoemoshi != "0")) && ((Form1denglu.main.qiyongyucunkuan == "1") && (this.label23.Text.Length > 0))) && ((this.prepaidSerial.Length > 2) && ((this.PrepaidAmount < 0.0) || (double.Parse(this.textBox9.Text) > this.PrepaidAmount))))
                {
                    // With PrepaidAmount 100 and textBox9 reading 150, amountBalance is -50, shown
                    // as "-50.00". The dialog fills LeaderOpinion by reference.
                    double amountBalance = this.PrepaidAmount - double.Parse(this.textBox9.Text);
                    new Lingdaoyijian(this.chehaoBox.Text.Trim() + this.textBox3.Text, this.comboBox3.Text, this.textBox9.Text, this.PrepaidAmount.ToString(), amountBalance.ToString("f2")).ShowDialog(this, ref this.LeaderOpinion);
                    // An opinion of one character or less counts as a refusal. A longer one lets
                    // the save go on with pzyichang set to "1" and the shortfall and opinion
                    // appended to AbnormalInfo.
                    if (this.LeaderOpinion.Length > 1)
                    {
                        saveState = "1";
                        this.pzyichang = "1";
                        this.AbnormalInfo = this.AbnormalInfo + "本车欠款！" + amountBalance.ToString("f2") + "领导意见:" + this.LeaderOpinion;
                    }
                    else
                    {
                        saveState = "0";
                    }
                }
                else if ((((Form1denglu.main.bei6jin != "11") && (Form1denglu.main.chaoemoshi != "0")) && ((Form1denglu.main.qiyongyucundun == "1") && (this.label23.Text.Length > 0))) && ((this.prepaidSerial.Length > 2) && ((this.PrepaidTonnage < 0.0) || (netTons > this.PrepaidTonnage))))
                {
                    // Same flow in tons. With PrepaidTonnage 20 and netTons 25, tonnageBalance is
                    // -5, shown as "-5.00". This balance is appended to AbnormalInfo when a leader
                    // opinion is given.
                    double tonnageBalance = this.PrepaidTonnage - netTons;
                    new Lingdaoyijian(this.chehaoBox.Text.Trim() + this.textBox3.Text, this.comboBox3.Text, netTons.ToString(), this.PrepaidTonnage.ToString(), tonnageBalance.ToString("f2")).ShowDialog(this, ref this.LeaderOpinion);
                    if (this.LeaderOpinion.Length > 1)
                    {
                        saveState = "1";
                        this.pzyichang = "1";
                        this.AbnormalInfo = this.AbnormalInfo + "本车欠账！" + tonnageBalance.ToString("f2") + "领导意见:" + this.LeaderOpinion;
                    }
                    else
                    {
                        saveState = "0";
                    }
                }
                // Each check in this chain is tested in order and only the first failing one shows
                // its message. Most of them apply only when label23 has a value, so a record
                // without it skips straight to the saveState and contract steps.
                if ((this.label23.Text.Length > 0) && (this.comboBox2.Text.Trim().Length == 0) && Form1denglu.main.pinmingbixu.Equals("1"))
                {
                    MessageBox.Show("请填写" + Form1denglu.main.pinmingname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if ((this.label23.Text.Length > 0) && (Form1denglu.main.bixushoufei == "1") && ((this.textBox9.Text.Trim().Length == 0) || (double.Parse(this.textBox9.Text) <= 0.0)) && ((Form1denglu.main.kaiqishoufei != "0") || (Form1denglu.main.qiyongdanjia != "0")))
                {
                    // Refuses the save when bixushoufei is "1", textBox9 is zero or below, and
                    // either kaiqishoufei or qiyongdanjia is not "0". Because blanks were filled
                    // with "0" above, an empty box lands here as 0.
                    MessageBox.Show("启用了强制收费！但" + Form1denglu.main.bangfeiname + " 为0 不允许保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if ((this.label23.Text.Length > 0) && (this.comboBox3.Text.Trim().Length == 0) && (Form1denglu.main.danweibixu == "1"))
                {
                    MessageBox.Show("请填写" + Form1denglu.main.danweiname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if ((this.label23.Text.Length > 0) && (Form1denglu.main.qiyongguige == "1") && (this.comboBox4.Text.Trim().Length == 0) && (Form1denglu.main.guigebixu == "1"))
                {
                    MessageBox.Show("请填写" + Form1denglu.main.guigename + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if ((this.label23.Text.Length > 0) && (Form1denglu.main.qiyongbei1 == "1") && (this.comboBox5.Text.Trim().Length == 0) && (Form1denglu.main.bei1bixu == "1"))
                {
                    MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if ((this.label23.Text.Length > 0) && (Form1denglu.main.qiyongbei2 == "1") && (this.comboBox6.Text.Trim().Length == 0) && (Form1denglu.main.bei2bixu == "1"))
                {
                    MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if ((this.label23.Text.Length > 0) && (Form1denglu.main.qiyongbei3 == "1") && (this.comboBox7.Text.Trim().Length == 0) && (Form1denglu.main.bei3bixu == "1"))
                {
                    MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if ((this.label23.Text.Length > 0) && (Form1denglu.main.qiyongbei4 == "1") && (this.comboBox8.Text.Trim().Length == 0) && (Form1denglu.main.bei4bixu == "1"))
                {
                    MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if ((this.label23.Text.Length > 0) && (Form1denglu.main.qiyongbei5 == "1") && (this.comboBox9.Text.Trim().Length == 0) && (Form1denglu.main.bei5bixu == "1"))
                {
                    MessageBox.Show("请填写" + Form1denglu.main.bei5name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if ((Form1denglu.main.kouhuokuannei != "11") && ((this.label23.Text.Length > 0) && ((double.Parse(this.label23.Text) > 0.0) && ((this.label38.Text.Length > 0) && (double.Parse(this.label38.Text) <= 0.0)))))
                {
                    // Rejects a positive label23 paired with a label38 that is present but zero or
                    // negative, unless kouhuokuannei is "11". An empty label38 passes this check.
                    MessageBox.Show(Form1denglu.main.shizhongname + ": 不能为负数 或 0，请仔细核实！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (saveState == "0")
                {
                    // The message follows qiyongyucunkuan: the money wording when it is "1",
                    // otherwise the tonnage wording, whichever prepaid check set saveState to "0".
                    if (Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        MessageBox.Show("预存款客户:【" + this.comboBox3.Text + "】的余款不足！不允许保存！", "提示：余款" + this.PrepaidAmount.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("预存吨客户:【" + this.comboBox3.Text + "】的余吨不足！不允许保存！", "提示：余吨" + this.PrepaidTonnage.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if ((Form1denglu.main.qiyonghetong == "1") && (this.comboBox3.Text.Trim().Length > 0))
                {
                    // Stays false when the query throws or returns no row. That case is treated as
                    // an unknown danwei, and the user is asked to confirm instead of the save
                    // being blocked.
                    bool contractFound = false;
                    try
                    {
                        // Reads column 0 into hetongliang and column 1 into YearToDateTotal by
                        // position, so the select order must match those two assignments. A
                        // non-numeric value throws into the empty catch and leaves contractFound
                        // false.
                        strSQL = "select hetongliang,bennianleiji from danwei where danweiname = '" + EscapeSql(this.comboBox3.Text.Trim()) + "' ";
                        DataTable contractTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strSQL);
                        foreach (DataRow row in contractTable.Rows)
                        {
                            this.hetongliang = double.Parse(row[0].ToString());
                            this.YearToDateTotal = double.Parse(row[1].ToString());
                            contractFound = true;
                        }
                    }
                    catch
                    {
                    }
                    // Only a danwei with a stored row goes through the hetong limit check in
                    // cunhetong. An unlisted one is saved only after the Yes/No prompt, and
                    // answering No ends the call without saving.
                    if (contractFound)
                    {
                        this.cunhetong();
                    }
                    else
                    {
                        string text = "在已录入的" + Form1denglu.main.danweiname + "信息列表内没有找到:" + this.comboBox3.Text + " 您确定保存本条记录吗？";
                        if (MessageBox.Show(text, "信息警示！确认[" + this.comboBox3.Text + "]是临时输入的" + Form1denglu.main.danweiname + "么？", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            this.gelibaocun();
                        }
                    }
                }
                else
                {
                    // Reached when hetong checking is off or comboBox3 is blank, so no limit check
                    // applies.
                    this.gelibaocun();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks this record against the danwei's hetong limit before calling gelibaocun. It uses
        /// label38, not label23, for the net weight and relies on hetongliang and YearToDateTotal
        /// having just been loaded by zhixingbaocun.
        /// </summary>
        private void cunhetong()
        {
            double netTons = 0.0;
            try
            {
                // A missing or non-numeric label38 leaves netTons at 0, which skips the limit
                // check. For example, label38 reading 30000 with kgdun "kg" gives 30.0.
                if (Form1denglu.main.kgdun == "kg")
                {
                    netTons = double.Parse(this.label38.Text) / 1000.0;
                }
                else
                {
                    netTons = double.Parse(this.label38.Text);
                }
            }
            catch
            {
            }
            double total = this.YearToDateTotal + netTons;
            // With hetongliang 1000, YearToDateTotal 980 and netTons 30, total is 1010 and the
            // Chaohetongmima dialog opens. A hetongliang of 0 or below means no limit and saves
            // directly.
            if ((this.hetongliang > 0.0) && ((netTons > 0.0) && (total > this.hetongliang)))
            {
                string[] info = new string[2];
                // The dialog writes into info by reference. Only info[0] equal to "1" lets the
                // save continue, and any other value, including null, shows the cannot-save
                // message.
                new Chaohetongmima(this.hetongliang.ToString("f2"), total.ToString("f2"), this.comboBox3.Text).ShowDialog(this, ref info);
                if (info[0] == "1")
                {
                    // When no prepaid exception has been recorded yet, a reason must be entered in
                    // Chayixinxi. The save happens only if the returned text contains "原因", and
                    // that text then replaces AbnormalInfo instead of being appended to it.
                    if (this.pzyichang == "0")
                    {
                        this.pzyichang = "0";
                        string reason = "";
                        string message = Form1denglu.main.danweiname + ":" + this.comboBox3.Text + " 合同量:" + this.hetongliang.ToString("f2") + " 吨 本度累计:" + total.ToString("f2") + " 吨";
                        new Chayixinxi(message).ShowDialog(this, ref reason);
                        if (reason.Contains("原因"))
                        {
                            this.pzyichang = "1";
                            this.AbnormalInfo = reason;
                            this.gelibaocun();
                        }
                    }
                    else
                    {
                        // pzyichang is already "1" from the leader-opinion step, so the save goes
                        // ahead without asking for a second reason and keeps the existing
                        // AbnormalInfo.
                        this.gelibaocun();
                    }
                }
                else
                {
                    MessageBox.Show("无法保存！", "错误提示！");
                }
            }
            else
            {
                this.gelibaocun();
            }
        }

        /// <summary>
        /// Splits the save between the yucunbaocun path for checkBox1 entries and baocunhanshu for
        /// everything else. It has no try of its own, so a parse failure here falls back to the
        /// empty catch in zhixingbaocun.
        /// </summary>
        private void gelibaocun()
        {
            // checkBox1 and checkBox2 are mutually exclusive. Having both checked stops the save
            // with a message before anything is written.
            if (this.checkBox1.Checked)
            {
                if (this.checkBox2.Checked)
                {
                    MessageBox.Show("保存失败!! " + this.checkBox1.Text + " 和 " + this.checkBox2.Text + " 不能同时选中!", "保存失败!!!不能同时选中!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // yucunbaocun runs only when maopi is "pz" and textBox1 holds a positive number.
                // Otherwise a checked checkBox1 ends the call silently with nothing saved, and it
                // never falls through to baocunhanshu.
                if ((!(this.maopi != "pz") && (this.textBox1.Text.Length > 0)) && ((double.Parse(this.textBox1.Text.Trim()) > 0.0) && (double.Parse(this.textBox1.Text.Trim()) > 0.0)))
                {
                    this.yucunbaocun();
                }
            }
            else
            {
                // When qiyongyuanfa is "2" and zhangdun is set, the user chooses how to settle.
                // Yes runs zhixing before baocunhanshu, and No sets textBox7 to "0" first. Both
                // answers end in baocunhanshu.
                if ((Form1denglu.main.qiyongyuanfa == "2") && this.zhangdun)
                {
                    string text = "是否按" + Form1denglu.main.yuanfaname + ":" + this.textBox6.Text.Trim() + Form1denglu.main.kgdun + "结算？";
                    if (MessageBox.Show(text, Form1denglu.main.yuanfaname + ":" + this.textBox6.Text.Trim() + Form1denglu.main.kgdun + " 但是实收却是:" + this.label23.Text + " " + Form1denglu.main.kgdun + " ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        this.zhixing();
                        this.baocunhanshu();
                    }
                    else
                    {
                        this.textBox7.Text = "0";
                        this.baocunhanshu();
                    }
                }
                else
                {
                    this.baocunhanshu();
                }
            }
        }

        /// <summary>
        /// Stores a tare in chechehao for the plate built from chehaoBox and textBox3. It inserts a
        /// new row with a fresh serial when no usable tare exists and updates the existing row
        /// otherwise, and in both cases it then moves the pi photos and resets the form.
        /// </summary>
        private void yucunbaocun()
        {
            // chenghao is read here because qingchu runs in both branches before the scale flags
            // below are reset.
            string plate = this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim();
            string chenghao = this.textBox10.Text;
            try
            {
                // Same blank-to-"0" filling as in zhixingbaocun, over a wider set of boxes, so
                // that later parses and inserted values see a number.
                if (this.textBox11.Text.Trim().Length == 0)
                {
                    this.textBox11.Text = "0";
                }
                if (this.textBox12.Text.Trim().Length == 0)
                {
                    this.textBox12.Text = "0";
                }
                if (this.textBox4.Text.Trim().Length == 0)
                {
                    this.textBox4.Text = "0";
                }
                if (this.textBox9.Text.Trim().Length == 0)
                {
                    this.textBox9.Text = "0";
                }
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
                if (this.textBox37.Text.Length == 0)
                {
                    this.textBox37.Text = "0";
                }
                if (this.textBox39.Text.Length == 0)
                {
                    this.textBox39.Text = "0";
                }
                if (this.textBox43.Text.Length == 0)
                {
                    this.textBox43.Text = "0";
                }
                if (this.textBox41.Text.Length == 0)
                {
                    this.textBox41.Text = "0";
                }
                if (this.textBox51.Text.Length == 0)
                {
                    this.textBox51.Text = "0";
                }
                if (this.textBox2.Text.Trim().Length == 0)
                {
                    this.textBox2.Text = "0";
                }
                string tareTime = "";
                // The last matching row supplies tare and tareTime. A plate with no row, or with a
                // stored value of 0, takes the insert branch.
                string strSQL = "select pizhong,pizhongshijian,liushuihao from chechehao where chehao= '" + EscapeSql(plate) + "' ";
                double tare = 0.0;
                DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strSQL);
                foreach (DataRow current in table.Rows)
                {
                    tare = double.Parse(current[0].ToString());
                    tareTime = current[1].ToString();
                }
                // yucuntishi returns its answer through info, which starts as "1". Only an
                // unchanged or confirmed "1" saves. Any other value skips the save but still runs
                // the flag resets after the branch.
                if (tare == 0.0)
                {
                    string info = "1";
                    new yucuntishi(plate, this.textBox1.Text, "0", "").ShowDialog(this, ref info);
                    if (info == "1")
                    {
                        try
                        {
                            string serialSql = "select yucunliushui from liushuihao";
                            // The counter is written back after the chechehao insert, so a failed
                            // insert does not use up the number. With nextNumber 42 the serial ends
                            // in "预存 00042" after the yy-MM-dd prefix.
                            int nextNumber = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, serialSql).ToString()) + 1;
                            DateTime now = DateTime.Now;
                            string serial = now.ToString("yy-MM-dd") + "预存 " + nextNumber.ToString().PadLeft(5, '0');
                            this.zidingliushui.Text = serial;
                            this.jinxiaoneil.Text = serial;
                            // Builds a full chechehao row for the plate. leibie is fixed, beizhu
                            // is "_", kahaoepc is a single space, zhefangxishu is "0", and
                            // liushuihao gets the new serial. The text fields go through
                            // EscapeSql.
                            string insertSql = "INSERT INTO chechehao(name,leibie,beizhu,gongsi,diqu,chehao,liushuihao,kahaoepc,";
                            insertSql = insertSql + "pizhong,zhefangxishu,pinming,danwei,guige,bei1,bei2,bei3,";
                            insertSql = insertSql + "pizhongshijian,pizhongsibang,zhenghao,bei4,bei5)values(";
                            insertSql = string.Concat(new object[] { insertSql, "'", EscapeSql(plate), "','常用车号','_','", EscapeSql(Form1denglu.main.gongsi), "','", EscapeSql(Form1denglu.main.diqu), "','", EscapeSql(plate), "','", EscapeSql(serial), "',' '," });
                            // pizhong is stored in kg-scaled units. In "kg" mode textBox1 is
                            // written as entered, and otherwise it is multiplied by 1000, so 15.2
                            // tons is stored as 15200.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                insertSql = string.Concat(new object[] { insertSql, "'", double.Parse(this.textBox1.Text.Trim()), "','0'," });
                            }
                            else
                            {
                                insertSql = string.Concat(new object[] { insertSql, "'", double.Parse(this.textBox1.Text.Trim()) * 1000.0, "','0'," });
                            }
                            insertSql = string.Concat(new object[] { insertSql, "'", EscapeSql(this.comboBox2.Text), "','", EscapeSql(this.comboBox3.Text), "','", EscapeSql(this.comboBox4.Text), "','", EscapeSql(this.comboBox5.Text), "','", EscapeSql(this.comboBox6.Text), "','", EscapeSql(this.comboBox7.Text), "'," });
                            insertSql = insertSql + string.Concat(new string[] { "'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "','", EscapeSql(Form1denglu.main.name), "','", EscapeSql(this.textBox3.Text), "','", EscapeSql(this.comboBox8.Text), "','", EscapeSql(this.comboBox9.Text), "')" });
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, insertSql);
                            string updateSql = "UPDATE liushuihao set yucunliushui='" + nextNumber + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
                            // Runs only after both the insert and the counter update have
                            // succeeded. An exception before this point skips it along with the
                            // photo and reset steps.
                            this.zidongzhuangtai();
                            // Photo handling runs only when shipin is "1". zhuatupian is called
                            // with the new serial, and maopibangfei is set to "pi" right after.
                            if (Form1denglu.main.shipin == "1")
                            {
                                Form1denglu.main.zhuatupian("pi", serial, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), this.textBox1.Text, this.jinxiaoneil.Text);
                                Form1denglu.main.maopibangfei = "pi";
                                try
                                {
                                    // photoDir is the zhuapai folder named by the serial cut to
                                    // the length kongge returns for it. The same cut is used for
                                    // the linshi folder below.
                                    string photoDir = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serial.Substring(0, this.kongge(serial));
                                    string photo1 = photoDir + "\\" + serial.Trim() + "pi1.JPG";
                                    string photo2 = photoDir + "\\" + serial.Trim() + "pi2.JPG";
                                    string photo3 = photoDir + "\\" + serial.Trim() + "pi3.JPG";
                                    string photo4 = photoDir + "\\" + serial.Trim() + "pi4.JPG";
                                    try
                                    {
                                        // Removes any pi1 to pi4 files already under this serial
                                        // before the copy, so a photo that fails to copy is left
                                        // missing instead of showing an older image.
                                        if (File.Exists(photo1))
                                        {
                                            File.Delete(photo1);
                                        }
                                        if (File.Exists(photo2))
                                        {
                                            File.Delete(photo2);
                                        }
                                        if (File.Exists(photo3))
                                        {
                                            File.Delete(photo3);
                                        }
                                        if (File.Exists(photo4))
                                        {
                                            File.Delete(photo4);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        string tempDir = Form1denglu.main.tupianduanfile + "\\linshi\\" + serial.Substring(0, this.kongge(serial));
                                        string targetDir = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serial.Substring(0, this.kongge(serial));
                                        // Each photo is copied in its own try, so one missing file
                                        // in linshi does not stop the others. overwrite is true.
                                        try
                                        {
                                            File.Copy(tempDir + "\\" + serial + "pi1.JPG", targetDir + "\\" + serial + "pi1.JPG", true);
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            File.Copy(tempDir + "\\" + serial + "pi2.JPG", targetDir + "\\" + serial + "pi2.JPG", true);
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            File.Copy(tempDir + "\\" + serial + "pi3.JPG", targetDir + "\\" + serial + "pi3.JPG", true);
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            File.Copy(tempDir + "\\" + serial + "pi4.JPG", targetDir + "\\" + serial + "pi4.JPG", true);
                                        }
                                        catch
                                        {
                                        }
                                        // imgToDB is called with "insert" only when maopiriqi is
                                        // "11" and bei6jin is not "11". It reads from targetDir,
                                        // so it runs after the copies.
                                        if ((Form1denglu.main.maopiriqi == "11") && (Form1denglu.main.bei6jin != "11"))
                                        {
                                            Form1denglu.main.imgToDB(serial, targetDir, "pi", "insert");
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
                            // On success the form is cleared with qingchu and textBox3 is emptied.
                            // The form closes only when baocunguanbi is "1".
                            MessageBox.Show(plate + " 预存皮重为: " + this.textBox1.Text.Trim() + " " + Form1denglu.main.kgdun + " 以后直接过毛重即可!", "保存成功！");
                            this.qingchu();
                            this.textBox3.Text = "";
                            if (Form1denglu.main.baocunguanbi == "1")
                            {
                                base.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            // The rethrow is caught by the method's outer empty catch. The
                            // checkbox and scale-flag resets below are then skipped, while
                            // shijianqidian is still cleared at the end.
                            MessageBox.Show("保存失败!! " + ex.Message, "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            throw;
                        }
                    }
                }
                else
                {
                    string confirm = "1";
                    // tare came from pizhong, which is kg-scaled. In "吨" mode it is divided by
                    // 1000 for display, so a stored 15200 shows as 15.2.
                    if (Form1denglu.main.kgdun == "吨")
                    {
                        tare /= 1000.0;
                    }
                    // The dialog is shown with the old tare and tareTime next to the new textBox1
                    // value. Only confirm still equal to "1" performs the update.
                    new yucuntishi(plate, this.textBox1.Text, tare.ToString(), tareTime).ShowDialog(this, ref confirm);
                    if (confirm == "1")
                    {
                        try
                        {
                            // Updates the plate's row in place. Unlike the insert, it keeps the
                            // row's liushuihao and does not touch bei4, bei5 or zhenghao, and no
                            // new serial number is drawn.
                            string updateSql = string.Concat(new object[] { "UPDATE chechehao set diqu = '", EscapeSql(Form1denglu.main.diqu), "',gongsi = '", EscapeSql(Form1denglu.main.gongsi), "',pinming='", EscapeSql(this.comboBox2.Text.Trim()), "',danwei='", EscapeSql(this.comboBox3.Text.Trim()), "',guige='", EscapeSql(this.comboBox4.Text.Trim()), "',bei1='", EscapeSql(this.comboBox5.Text.Trim()), "',bei2='", EscapeSql(this.comboBox6.Text.Trim()), "',bei3='", EscapeSql(this.comboBox7.Text.Trim()), "'," });
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                updateSql = string.Concat(new object[] { updateSql, "pizhong='", double.Parse(this.textBox1.Text.Trim()), "'," });
                            }
                            else
                            {
                                updateSql = string.Concat(new object[] { updateSql, "pizhong='", double.Parse(this.textBox1.Text.Trim()) * 1000.0, "'," });
                            }
                            updateSql = string.Concat(new string[] { updateSql, "pizhongsibang='", EscapeSql(Form1denglu.main.name), "',pizhongshijian='", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "' where chehao='", EscapeSql(plate), "'" });
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
                            // Same photo steps as the insert branch, except that they are keyed on
                            // serialNumberLabel.Text instead of a newly built serial.
                            if (Form1denglu.main.shipin == "1")
                            {
                                Form1denglu.main.zhuatupian("pi", this.serialNumberLabel.Text, this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), this.textBox1.Text, this.jinxiaoneil.Text);
                                Form1denglu.main.maopibangfei = "pi";
                                try
                                {
                                    string photoDir = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.serialNumberLabel.Text.Substring(0, this.kongge(this.serialNumberLabel.Text));
                                    string photo1 = photoDir + "\\" + this.serialNumberLabel.Text.Trim() + "pi1.JPG";
                                    string photo2 = photoDir + "\\" + this.serialNumberLabel.Text.Trim() + "pi2.JPG";
                                    string photo3 = photoDir + "\\" + this.serialNumberLabel.Text.Trim() + "pi3.JPG";
                                    string photo4 = photoDir + "\\" + this.serialNumberLabel.Text.Trim() + "pi4.JPG";
                                    try
                                    {
                                        if (File.Exists(photo1))
                                        {
                                            File.Delete(photo1);
                                        }
                                        if (File.Exists(photo2))
                                        {
                                            File.Delete(photo2);
                                        }
                                        try
                                        {
                                            if (File.Exists(photo3))
                                            {
                                                File.Delete(photo3);
                                            }
                                            if (File.Exists(photo4))
                                            {
                                                File.Delete(photo4);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        string tempDir = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.serialNumberLabel.Text.Substring(0, this.kongge(this.serialNumberLabel.Text));
                                        string targetDir = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.serialNumberLabel.Text.Substring(0, this.kongge(this.serialNumberLabel.Text));
                                        try
                                        {
                                            File.Copy(tempDir + "\\" + this.serialNumberLabel.Text + "pi1.JPG", targetDir + "\\" + this.serialNumberLabel.Text + "pi1.JPG", true);
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            File.Copy(tempDir + "\\" + this.serialNumberLabel.Text + "pi2.JPG", targetDir + "\\" + this.serialNumberLabel.Text + "pi2.JPG", true);
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            File.Copy(tempDir + "\\" + this.serialNumberLabel.Text + "pi3.JPG", targetDir + "\\" + this.serialNumberLabel.Text + "pi3.JPG", true);
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            File.Copy(tempDir + "\\" + this.serialNumberLabel.Text + "pi4.JPG", targetDir + "\\" + this.serialNumberLabel.Text + "pi4.JPG", true);
                                        }
                                        catch
                                        {
                                        }
                                        if ((Form1denglu.main.maopiriqi == "11") && (Form1denglu.main.bei6jin != "11"))
                                        {
                                            Form1denglu.main.imgToDB(this.serialNumberLabel.Text, targetDir, "pi", "insert");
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
                            // Success follows the same reset and optional close as the insert
                            // branch.
                            MessageBox.Show(plate + " 更新预存皮重为: " + this.textBox1.Text.Trim() + " " + Form1denglu.main.kgdun, "更新预存皮重成功！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.qingchu();
                            this.textBox3.Text = "";
                            if (Form1denglu.main.baocunguanbi == "1")
                            {
                                base.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("保存失败!! " + ex.Message, "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            throw;
                        }
                    }
                }
                // Runs after either branch even if a dialog was declined, so checkBox1 is
                // unchecked and disabled and both pibaocun and maobaocun are set to true. It is
                // skipped only when an exception reaches the outer catch.
                this.checkBox1.Checked = false;
                this.checkBox1.Enabled = false;
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.maobaocun = true;
                // textBox10 reading "2号秤" on entry selects the second scale's flag (qingchu
                // empties it after a save). Every other value resets the first.
                if (Form1denglu.main.jiluB == "1")
                {
                    if (chenghao == "2号秤")
                    {
                        Form1denglu.main.baocunblg2 = false;
                    }
                    else
                    {
                        Form1denglu.main.baocunblg = false;
                    }
                }
            }
            catch
            {
            }
            // Sits outside the try, so shijianqidian is cleared on every exit from this method,
            // including after a swallowed exception.
            Form1denglu.main.shijianqidian = "";
        }

        /// <summary>
        /// Doubles every single quote so that the value can sit inside a quoted SQL literal, and
        /// turns null into an empty string. For example, a'b becomes a''b.
        /// </summary>
        private static string QuoteSqlText(string value)
        {
            return (value == null) ? "" : value.Replace("'", "''");
        }
    }
}
