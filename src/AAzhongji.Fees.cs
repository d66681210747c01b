using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {
        private void button4_Click(object sender, System.EventArgs e)
        {
            // In moshi "2", the LED is cleared only once per display, since the flag is reset. A
            // fixed PLC command is then sent before the weighing is confirmed.
            if (Form1denglu.main.moshi == "2")
            {
                if (duisheledxianshiguo)
                {
                    duisheledxianshiguo = false;
                    xianglingLED(" ");
                }
                Form1denglu.main.zhixingPLCzhiling("@00RR00000001");
            }
            cishusiji = 0;
            rutongqueding();
        }

        /// <summary>
        /// Marks which scale took this weight: local scales are 1 and 2, a networked client uses 3
        /// and 4. With cameras on it also works out the serial the record will get and takes the
        /// snapshots under it.
        /// </summary>
        private void rutongqueding()
        {   
            // queding is skipped once tihuanguo is set, so the weight is not stored again after a
            // swap.
            if (this.tihuanguo == false)
            {  
               queding();
            }
            // "mz" is the gross pass. The gross scale goes to tebieshu1, the tare scale to
            // tebieshu2.
            if (maopi == "mz")
            {
                if (this.textBox10.Text == "1号秤")
                {
                    if (Form1denglu.main.lianwangkehuduan == false)
                    {
                        tebieshu1 = 1;
                    }
                    else
                    {
                        tebieshu1 = 3;//网络一号秤
                    }
                }
                else
                {
                    if (Form1denglu.main.lianwangkehuduan == false)
                    {
                        tebieshu1 = 2;
                    }
                    else
                    {
                        tebieshu1 = 4;
                    }
                }
            }
            else
            {
                if (this.textBox10.Text == "1号秤")
                {
                    if (Form1denglu.main.lianwangkehuduan == false)
                    {
                        tebieshu2 = 1;
                    }
                    else
                    {
                        tebieshu2 = 3;
                    }
                }
                else
                {
                    if (Form1denglu.main.lianwangkehuduan == false)
                    {
                        tebieshu2 = 2;
                    }
                    else
                    {
                        tebieshu2 = 4;
                    }
                }
            }
            // When the weights were swapped, the tebieshu values are exchanged after being set.
            // The photo capture below still picks its text box from zhuanhuanguo.
            if (this.zhuanhuanguo == true)
            {
                double tempint = tebieshu1;
                tebieshu1 = tebieshu2;
                tebieshu2 = tempint;
            }
            if (Form1denglu.main.shipin == "1")
            {
                // label44 takes the serial the record will be saved under, jinxiao the one
                // written on the pictures.
                label44.Text = "";
                string jinxiao = "";
                bool qiyongpizhong = false;
                try
                {
                    // A manually entered nonzero tare with no existing serial forces a new serial.
                    // A parse failure leaves this false.
                    if (Form1denglu.main.qiyongshurupizhong == "1" && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) != 0
                        && this.liushuihaol.Text.Trim().Length == 0)
                    {
                        qiyongpizhong = true;
                    }
                }
                catch { }
                // An existing serial is reused unless it is a prestored one, marked "预存". In that
                // case a fresh serial is drawn.
                if (this.liushuihaol.Text.Trim().Length == 0 || this.liushuihaol.Text.Contains("预存") || qiyongpizhong == true)
                {
                    try
                    {
                        int zuidazhi = 0;
                        int bianhaozhi = 0;
                        string liushuibiao = "select zuida,jinliu,xiaoliu,neiliu,pingzhengbianhao from liushuihao";
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, liushuibiao);
                        // Only the last row's values survive the loop. An empty table leaves every
                        // counter at 0, so the serial ends in "000000".
                        foreach (DataRow rrr in dt.Rows)
                        {
                            // The next serial is the stored maximum plus one. For example, a
                            // stored zuida of 41 gives the date, liushuijihao and "000042".
                            zuidazhi = int.Parse(rrr[0].ToString()) + 1;
                            bianhaozhi = int.Parse(rrr[4].ToString()) + 1;
                        }
                        label44.Text = DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + zuidazhi.ToString().PadLeft(6, '0');
                        
                        // Unless the daily rule is on, the display serial is the same as the
                        // global one.
                        if (Form1denglu.main.liushuiguize != "dangri")
                        {
                            jinxiao = label44.Text;
                        }
                        else
                        {
                            if (Form1denglu.main.dangrishi == "yyyy-MM-dd")
                            {
                                // This uses the voucher counter plus one, padded to 4 digits. For
                                // example, a stored value of 8 gives "0009".
                                jinxiao = Form1denglu.main.dangrishi + " " + bianhaozhi.ToString().PadLeft(4, '0');
                            }
                            else
                            {
                                // Otherwise the serial counts the existing rows that match the
                                // configured daily condition.
                                int huanjiu = 0;
                                try
                                {
                                    string sqlstr = "select count(*) from chengzhong where " + Form1denglu.main.dangriziduan + "";
                                    huanjiu = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlstr));

                                }
                                catch
                                {

                                }
                                huanjiu = huanjiu + 1;
                                Form1denglu.main.dangrishi = DateTime.Now.ToString("yyyy-MM-dd");
                                jinxiao = Form1denglu.main.dangrishi + " " + huanjiu.ToString().PadLeft(4, '0');

                            }
                        }
                    }
                    catch
                    {
                        
                    }
                }
                else
                {
                    // Reusing an existing ticket keeps its stored serials. The display serial
                    // depends on which numbering rule is active.
                    label44.Text = this.liushuihaol.Text.Trim();
                    if (Form1denglu.main.liushuiguize == "dangri")
                    {
                        jinxiao = this.zidingliushui.Text.Trim();
                    }
                    else
                    {
                        jinxiao = this.jinxiaoneil.Text.Trim();
                    }
                }


                // The plate is the prefix box joined with the number box. It is used in the photo
                // file naming.
                string pz_chehao = chehaoBox.Text.Trim() + this.textBox3.Text.Trim();
                if (maopi == "mz")
                {
                    // On a swapped weighing, the photo takes the other weight box and gets the
                    // suffix "颠倒置换". maopibangfei records which pass the photo belongs to.
                    if (this.zhuanhuanguo == false)
                    {
                        Form1denglu.main.zhuatupian("mao", this.label44.Text, pz_chehao, this.textBox8.Text, jinxiao);
                        Form1denglu.main.maopibangfei = "mao";
                    }
                    else
                    {
                        Form1denglu.main.zhuatupian("mao", this.label44.Text, pz_chehao + "颠倒置换", this.textBox1.Text, jinxiao);
                        Form1denglu.main.maopibangfei = "mao";
                    }

                }
                else
                {
                    if (this.zhuanhuanguo == false)
                    {
                        Form1denglu.main.zhuatupian("pi", this.label44.Text, pz_chehao, this.textBox1.Text, jinxiao);
                        Form1denglu.main.maopibangfei = "pi";
                    }
                    else
                    {

                        Form1denglu.main.zhuatupian("pi", this.label44.Text, pz_chehao + "颠倒置换", this.textBox8.Text, jinxiao);
                        Form1denglu.main.maopibangfei = "pi";
                    }
                }
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            if (Form1denglu.main.guigepinming == "1")
            {
                this.tanchupinming2();
            }
            else
            {
                this.tanchupinming();
            }
            if (this.button4.Enabled)
            {
                this.button4.Focus();
            }
            else
            {
                this.button5.Focus();
            }
        }

        private void button11_Click_1(object sender, EventArgs e)
        {
            this.tanchudanwei();
            this.comboBox3.Focus();
        }

        /// <summary>
        /// Mirrors tare into label22 and sets which of label21, label22, label23 and label38 are
        /// visible. When gross and tare are both positive, it recomputes the net and everything
        /// derived from it.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox1.Text.Length > 0)
            {
                this.label22.Text = this.textBox1.Text;
                if (Form1denglu.main.qiyongshurupizhong == "1")
                {
                    this.label22.Visible = false;
                }
                else
                {
                    this.label22.Visible = true;
                }
                // bei1cinei is compared as a number, unlike the string flags elsewhere. Only 44
                // switches to visibility driven by the record state.
                if (Form1denglu.main.bei1cinei == 44)
                {
                    this.label22.Visible = false;
                    // With a serial number and both save buttons disabled, all weights show. With
                    // button4 enabled and maopi "mz", only label22 shows.
                    if (this.liushuihaol.Text.Trim().Length > 0 && !this.button4.Enabled && !this.button5.Enabled)
                    {
                        this.label21.Visible = true;
                        this.label22.Visible = true;
                        this.label23.Visible = true;
                        if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            this.label38.Visible = true;
                        }
                    }
                    else if (this.liushuihaol.Text.Trim().Length > 0 && this.button4.Enabled && this.maopi == "mz")
                    {
                        this.label22.Visible = true;
                        this.label21.Visible = false;
                        this.label23.Visible = false;
                        this.label38.Visible = false;
                    }
                    // When zhuanhuanguo is set, label21 is shown in place of label22.
                    if (this.zhuanhuanguo && this.label22.Visible)
                    {
                        this.label21.Visible = true;
                        this.label22.Visible = false;
                    }
                }
                try
                {
                    if (this.textBox8.Text.Length > 0 && double.Parse(this.textBox8.Text) > 0.0 && this.textBox1.Text.Length > 0 && double.Parse(this.textBox1.Text) > 0.0)
                    {
                        // net = gross (textBox8) minus tare (textBox1), for example 30.5 - 12.25 =
                        // 18.25. Both must be positive before anything is derived.
                        double jing = double.Parse(this.textBox8.Text) - double.Parse(this.textBox1.Text);
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.label23.Text = jing.ToString();
                        }
                        else
                        {
                            // For "kg" the raw double text is used. Otherwise zhongliangweishu
                            // sets the number of decimals and an exact ".00" is removed: with 2
                            // digits, 18.00 shows "18" and 18.25 stays "18.25".
                            this.label23.Text = System.Text.RegularExpressions.Regex.Replace(jing.ToString("f" + Form1denglu.main.zhongliangweishu), @"\.00$", "");
                        }
                        // Assigning label23.Text has already fired label23_TextChanged, so sunhao
                        // has run once before this point. shizhong then reads the net back from
                        // the label in its formatted form.
                        this.shizhong(double.Parse(this.label23.Text));
                        try
                        {
                            // Wrapped on its own so that a failing fee check does not stop fangshu
                            // and sunhao.
                            this.shoufeipanduan();
                        }
                        catch { }
                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            this.fangshu();
                        }
                        this.sunhao();
                    }
                }
                catch
                {
                }
            }
        }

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

        private void rutongbaocun()
        {
            try
            {
                // A pending gross record is checked before a tare record, so when both counts are
                // positive only the gross prompts appear. Modes 1–3 differ here only in wording
                // and each calls diancunbaole on Yes. Mode 4 always refuses, and any other chongfu
                // value saves nothing.
                if (maoi > 0)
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
                            MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + label31.Text);
                    }
                }
                else if (pii > 0)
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
                        MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + label31.Text);
                    }
                }
                else
                {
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

        private void diancunbaole()
        {
            // Blank numeric boxes become "0" so the later double.Parse calls on textBox9, textBox6
            // and textBox5 do not throw on empty input.
            if (textBox9.Text.Length == 0)
            {
                textBox9.Text = "0";
            }
            // "101" means no balance check ran, "1" means an over-limit save was approved, and "0"
            // means refused. Only "0" blocks the save, at the tongguo check below.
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
            // This is the only place that sets huancheng, and it is never cleared here. Once two
            // different scale numbers are seen, it stays true for later saves on this form.
            if (Form1denglu.main.bei6namexiao == "1" && tebieshu1 > 0 && tebieshu2 > 0 && tebieshu1 != tebieshu2 && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
            {
                huancheng = true;
            }
            // This converts label23 to tonnes. Example: in kg mode 32500 becomes 32.5. Unparseable
            // text leaves 0, which never exceeds a non-negative balance.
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
                // The prepaid-tonnage balance is reloaded from yucunkuan by customer and product.
                // With several matching rows the last one wins, and with none the previous values
                // stay. When chaoemoshi is "0", nothing here is touched.
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    if (Form1denglu.main.chaoemoshi != "0")
                    {
                        if (comboBox3.Text.Trim().Length > 0)
                        {
                            if (comboBox2.Text.Trim().Length > 0)
                            {
                                string hetongSQL = "select yucunliushui,yudun,bencicundun from yucunkuan where danwei='" + SqlText(comboBox3.Text) + "' and pinming = '" + SqlText(comboBox2.Text) + "'";
                                DataTable HETONG = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, hetongSQL);
                                foreach (DataRow rowhetong in HETONG.Rows)
                                {
                                    yucunliushui = rowhetong["yucunliushui"].ToString();
                                    yudun1 = Convert.ToDouble(rowhetong["yudun"]);
                                    bencicunshu = Convert.ToDouble(rowhetong["bencicundun"]);
                                    if (yudun1 != 0)
                                    {
                                        hetongyue = yudun1;
                                        this.label56.Text = "余额:" + yudun1.ToString() + " 吨";
                                    }
                                    else
                                    {
                                        hetongyue = 0;
                                        this.label56.Text = "";
                                    }
                                }
                            }
                            else
                            {
                                hetongyue = 0;
                                this.label56.Text = "";
                                yucunliushui = "";
                                yudun1 = 0;
                                bencicunshu = 0;
                            }
                        }
                        else
                        {
                            hetongyue = 0;
                            this.label56.Text = "";
                            yucunliushui = "";
                            yudun1 = 0;
                            bencicunshu = 0;
                        }
                    }
                }
                else
                {
                    // Only the tonnage figures are cleared here. yucunliushui keeps whatever it
                    // held.
                    bencicunshu = 0;
                    yudun1 = 0;
                }
            }
            catch
            {

            }
            // The money check is skipped when bei6jin is "11" or chaoemoshi is "0". It needs a yucunliushui longer than two characters. It fires when the balance
            // is already negative or the fee in textBox9 exceeds it. yukuan1 is not
            // reloaded in this method. Example: balance 300 and fee 450 show -150 to the approver.
            if (Form1denglu.main.bei6jin != "11" && Form1denglu.main.chaoemoshi != "0" && Form1denglu.main.qiyongyucunkuan == "1" && label23.Text.Length > 0 && yucunliushui.Length > 2 && (yukuan1 < 0 || double.Parse(textBox9.Text) > yukuan1))
            {
                Lingdaoyijian frm = new Lingdaoyijian(chehaoBox.Text.Trim() + textBox3.Text, comboBox3.Text, textBox9.Text, yukuan1.ToString(), (yukuan1 - double.Parse(textBox9.Text)).ToString());
                frm.ShowDialog(this, ref lingdaoyijian);
                // Any opinion longer than one character counts as approval. The approval flags the
                // record as abnormal and appends the opinion to ycxinxi.
                if (lingdaoyijian.Length > 1)
                {
                    tongguo = "1";
                    pzyichang = "1";
                    this.ycxinxi += "本车欠款！" + (yukuan1 - double.Parse(textBox9.Text)).ToString() + "领导意见:" + lingdaoyijian;
                }
                else
                {
                    tongguo = "0";
                }
            }
            else if (Form1denglu.main.beiyongX2 == "0" && Form1denglu.main.bei6jin != "11" && Form1denglu.main.chaoemoshi != "0" && Form1denglu.main.qiyongyucundun == "1" && label23.Text.Length > 0 && yucunliushui.Length > 2)
            {
                if (yudun1 < 0 || danceshidun > yudun1)
                {
                    // This is the shortfall after this load. Example: balance 20 t and load 32.5 t
                    // give -12.50.
                    double bencicunshu = yudun1 - danceshidun;
                    Lingdaoyijian frm = new Lingdaoyijian(chehaoBox.Text.Trim() + textBox3.Text, comboBox3.Text, danceshidun.ToString(), yudun1.ToString(), bencicunshu.ToString("f2"));
                    frm.ShowDialog(this, ref lingdaoyijian);
                    if (lingdaoyijian.Length > 1)
                    {
                        tongguo = "1";
                        pzyichang = "1";
                        this.ycxinxi += "本车欠账！" + bencicunshu.ToString("f2") + "领导意见:" + lingdaoyijian;
                    }
                    else
                    {
                        tongguo = "0";
                    }
                }
            }
            // The 200-ton limit is only checked when the unit is tonnes. In kg mode textBox6 is
            // not limited.
            if (Form1denglu.main.qiyongyuanfa != "0" && Form1denglu.main.kgdun == "吨" && textBox6.TextLength > 0 && double.Parse(textBox6.Text.Trim()) > 200)//超过200吨不允许保存
            {
                MessageBox.Show(Form1denglu.main.yuanfaname + "大于 200吨 ？不 符合实际 ！保存失败！！", "保存失败！！！！！！！！！！！");
                return;
            }
            // This check and the 200-ton check run before the scale-change test. The other
            // required-field checks are skipped when label23 is empty.
            if (label23.Text.Length > 0 && comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu == "1")
            {
                MessageBox.Show("请填写" + Form1denglu.main.pinmingname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Non-administrators whose two weighings were on different scales (huancheng) only see
            // a notice. The dialog's answer is never read, so this path never saves.
            if (Form1denglu.main.name != "管理员" && huancheng)
            {
                string queren = "0";
                Shuangchengtishi frm = new Shuangchengtishi(Form1denglu.main.chehaoname + ":" + chehaoBox.Text.Trim() + textBox3.Text.Trim(), tebieshu1.ToString() + "号秤", tebieshu2.ToString() + "号秤", "两次过磅秤号不同!请司机换磅！", "解除此限制需用管理员登陆操作保存！或者 高级设置-综合设置- 一机双秤 可改此设置!", "司机换磅");
                frm.ShowDialog(this, ref queren);
            }
            else
            {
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
                // Net weight in label38 must be positive unless kouhuokuannei is "11".
                if (Form1denglu.main.kouhuokuannei != "11" && label23.Text.Length > 0 && label38.Text.Length > 0 && double.Parse(label38.Text) <= 0)
                {
                    MessageBox.Show(Form1denglu.main.shizhongname + ": 不能为负数 或 0，请仔细核实！！", "保存失败！！");
                    return;
                }
                if (textBox3.Text.Length == 0)
                {
                    MessageBox.Show("没有输入！！" + Form1denglu.main.chehaoname, "保存失败！！！！！！！！！！！");
                    return;
                }
                // The message depends on qiyongyucunkuan: money wording when it is "1", tonnage
                // wording otherwise.
                if (tongguo == "0")
                {
                    if (Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        MessageBox.Show("预存款客户:【" + comboBox3.Text + "】的余款不足！不允许保存！", "提示：余款" + yukuan1.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("预存吨客户:【" + comboBox3.Text + "】的余吨不足！不允许保存！", "提示：余吨" + yudun1.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    
                }
                // Both weights are positive but the net in label23 is 0. A zero-net save is only
                // possible when bei6jin is "11" and the dialog returns "1". Otherwise the input is
                // cleared.
                if (Form1denglu.main.kouhuokuannei != "11" && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0 && textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0 && double.Parse(label23.Text.Trim()) == 0)
                {
                    if (Form1denglu.main.bei6jin == "11")
                    {
                        string jinzhong = "";
                        Jingzhongwei0 shuchuliang = new Jingzhongwei0();
                        shuchuliang.ShowDialog(this, ref jinzhong);
                        if (jinzhong == "1")
                        {
                            string guoban = "";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // In kg mode textBox1 is stored as typed. In the other branch it
                                // is multiplied by 1000, so the table always holds kg. Example:
                                // 18.5 t is stored as 18500. Gross and tare both take textBox1,
                                // and net and shizhong are forced to 0.
                                guoban = "UPDATE chengzhong set maozhong='" + double.Parse(textBox1.Text.Trim()) + "',pizhong='" + double.Parse(textBox1.Text.Trim()) + "',jingzhong='0',shizhong='0',tiaoma='" + SqlText(tiaomacode) + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + SqlText(this.chazhangliushui.Text.Trim()) + "',wancheng = '1' where liushuihao= '" + SqlText(this.liushuihaol.Text) + "'";
                            }
                            else
                            {
                                guoban = "UPDATE chengzhong set maozhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',jingzhong='0',shizhong='0',tiaoma='" + SqlText(tiaomacode) + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + SqlText(this.chazhangliushui.Text.Trim()) + "',wancheng = '1' where liushuihao= '" + SqlText(this.liushuihaol.Text) + "'";
                            }
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, guoban);
                            if (Form1denglu.main.shipin == "1")
                            {
                                if (this.maopi == "mz")
                                {
                                    Form1denglu.main.maopibangfei = "mao";
                                    try
                                    {
                                        // Photos move from linshi to zhuapai, in a folder named by
                                        // the serial prefix that kongge marks. Each of the four
                                        // shots is copied in its own try, so a missing file does
                                        // not stop the rest. Existing files are overwritten.
                                        string yuanfiletupian = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                        string fuzhifiletupian = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.liushuihaol.Text + "mao1.JPG", fuzhifiletupian + "\\" + this.liushuihaol.Text + "mao1.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.liushuihaol.Text + "mao2.JPG", fuzhifiletupian + "\\" + this.liushuihaol.Text + "mao2.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.liushuihaol.Text + "mao3.JPG", fuzhifiletupian + "\\" + this.liushuihaol.Text + "mao3.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.liushuihaol.Text + "mao4.JPG", fuzhifiletupian + "\\" + this.liushuihaol.Text + "mao4.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        // Photos are written to the database only when maopiriqi
                                        // is "11". Serials containing "预存", and lishipi records,
                                        // get an insert. All other records update the existing
                                        // image row.
                                        if (Form1denglu.main.maopiriqi == "11")
                                        {
                                            if (this.liushuihaol.Text.Trim().Contains("预存") || lishipi == true)
                                            {
                                                Form1denglu.main.imgToDB(liushuihaol.Text, fuzhifiletupian, "mao", "insert");
                                            }
                                            else
                                            {
                                                Form1denglu.main.imgToDB(liushuihaol.Text, fuzhifiletupian, "mao", "update");
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
                                    Form1denglu.main.maopibangfei = "pi";
                                    try
                                    {
                                        string yuanfiletupian = Form1denglu.main.tupianduanfile + "\\linshi\\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                        string fuzhifiletupian = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + this.liushuihaol.Text.Substring(0, Form1denglu.main.kongge(this.liushuihaol.Text));
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.liushuihaol.Text + "pi1.JPG", fuzhifiletupian + "\\" + this.liushuihaol.Text + "pi1.JPG", true);
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.liushuihaol.Text + "pi2.JPG", fuzhifiletupian + "\\" + this.liushuihaol.Text + "pi2.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.liushuihaol.Text + "pi3.JPG", fuzhifiletupian + "\\" + this.liushuihaol.Text + "pi3.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            System.IO.File.Copy(yuanfiletupian + "\\" + this.liushuihaol.Text + "pi4.JPG", fuzhifiletupian + "\\" + this.liushuihaol.Text + "pi4.JPG", true);
                                        }
                                        catch
                                        {

                                        }
                                        if (Form1denglu.main.maopiriqi == "11")
                                        {
                                            if (this.liushuihaol.Text.Trim().Contains("预存") || lishipi == true)
                                            {
                                                Form1denglu.main.imgToDB(liushuihaol.Text, fuzhifiletupian, "pi", "insert");
                                            }
                                            else
                                            {
                                                Form1denglu.main.imgToDB(liushuihaol.Text, fuzhifiletupian, "pi", "update");
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            // The main form's list is refreshed before this form closes.
                            Form1denglu.main.data();
                            MessageBox.Show("保存成功！！！！！！");
                            Close();
                        }
                    }
                    else
                    {
                        // After a refused zero-net save the plate entry is cleared and refocused.
                        // Because the text is now empty, the caret goes to position 0.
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
                    string queren = "0";
                    // Only administrators get a choice to continue after a scale change. Everyone
                    // else reaches here with huancheng false and saves directly.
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
                        // In multiply deduction mode, a positive deduction in textBox5 requires a
                        // deduction name in comboBox1.
                        if (Form1denglu.main.gongshikouzhong == "相乘" && Form1denglu.main.qiyonglingkou == "1" && double.Parse(textBox5.Text.Trim()) > 0 && comboBox1.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("必须选择另扣物名称！");
                            return;
                        }
                        // The tare-difference warning applies only when label27 shows the
                        // previous-tare caption and label29 holds a number. The threshold
                        // quedingtishiG is in kg and becomes tonnes in tonnes mode. Example: 200 →
                        // 0.2 t, so 15.30 then 15.65 (a difference of 0.35) warns.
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
                                    if (chayizhong > qdts)
                                    {
                                        string shuchuxinxi = "";
                                        if (Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            shuchuxinxi = "上次:" + shangcipiliu + " " + Form1denglu.main.pizhongname + ":" + this.label29.Text.Replace(Form1denglu.main.kgdun, "") + "和本次" + Form1denglu.main.pizhongname + ":" + this.label22.Text + " 相差:" + chayizhong.ToString("f2").Replace(".00", "") + Form1denglu.main.kgdun;
                                        }
                                        else
                                        {
                                            shuchuxinxi = "上次:" + shangcizidingliu + " " + Form1denglu.main.pizhongname + ":" + this.label29.Text.Replace(Form1denglu.main.kgdun, "") + "和本次" + Form1denglu.main.pizhongname + ":" + this.label22.Text + " 相差:" + chayizhong.ToString("f2").Replace(".00", "") + Form1denglu.main.kgdun;
                                        }
                                        // Answering No, or giving a reason without "原因", saves
                                        // nothing. A reason that passes is appended to
                                        // ycxinxi rather than replacing it.
                                        if (MessageBox.Show("两次" + Form1denglu.main.pizhongname + " 存在较大差异！！！警示！是否继续保存？", shuchuxinxi, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                        {
                                            pzyichang = "1";
                                            string shuru = "";
                                            Chayixinxi oo = new Chayixinxi(shuchuxinxi);
                                            oo.ShowDialog(this, ref shuru);
                                            if (shuru.Contains("原因"))
                                            {
                                                ycxinxi += shuru;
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
                                        // The note is reset only if no earlier step flagged the
                                        // record. This keeps a leader's approval text from being
                                        // wiped.
                                        if (pzyichang != "1")
                                        {
                                            pzyichang = "0";
                                            ycxinxi = " ";
                                        }
                                        baobao();
                                    }
                                }
                                else
                                {
                                    if (pzyichang != "1")
                                    {
                                        pzyichang = "0";
                                        ycxinxi = " ";
                                    }
                                    baobao();
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show("保存失败！" + ex.Message, "保存失败！！！！");
                            }
                        }
                        else
                        {
                            if (pzyichang != "1")
                            {
                                pzyichang = "0";
                                ycxinxi = " ";
                            }
                            baobao();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 保存确认
        /// </summary>
        private void baobao()
        {
            //客户电子档案验证
            if ((Form1denglu.main.qiyonghetong == "1") && (comboBox3.Text.Trim().Length > 0))
            {
                bool cunzai = false;
                try
                {
                    string sqlStr = "select hetongliang,bennianleiji from danwei where danweiname = '" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                    DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlStr);
                    // cunzai becomes true only after both columns parse. A row with an empty or
                    // non-numeric figure throws into the empty catch, and the customer is then
                    // treated as not found, which brings up the warning below.
                    foreach (DataRow row in table.Rows)
                    {
                        hetongliang = double.Parse(row[0].ToString());
                        bennianleiji = double.Parse(row[1].ToString());
                        cunzai = true;
                    }
                }
                catch { }
                // Known customers go to cunhetong; this method does not call zhixingbaocun on that
                // path.
                if (cunzai)
                {
                    //保存合同（如果启用的话）
                    cunhetong();
                }
                else
                {
                    string zifuchuan = "在已录入的" + Form1denglu.main.danweiname + "信息列表内没有找到:" + comboBox3.Text + " 您确定保存本条记录吗？";
                    // Answering No saves nothing and leaves the form as it is.
                    if (MessageBox.Show(zifuchuan, "信息警示！确认[" + comboBox3.Text + "]是临时输入的" + Form1denglu.main.danweiname + "么？", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        zhixingbaocun();
                    }
                }
            }
            else
            {
                // No customer lookup is done when qiyonghetong is not "1" or when no customer is
                // entered.
                zhixingbaocun();
            }
        }

        /// <summary>
        /// This checks the customer's yearly total against the contract before calling
        /// zhixingbaocun. It uses label38, whereas diancunbaole uses label23.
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
            // Example: a yearly total of 950 t plus a 60.5 t load gives 1010.5 t. Against a 1000 t
            // contract, that prompts for a password.
            double bencinianleijihezhi = bennianleiji + danceshidun;
            // A contract quantity of 0 or less means no limit, and a zero load never triggers the
            // prompt.
            if (hetongliang > 0 && danceshidun > 0 && bencinianleijihezhi > hetongliang)
            {
                string[] dunshu = new string[2];
                Chaohetongmima frm = new Chaohetongmima(hetongliang.ToString("f2"), bencinianleijihezhi.ToString("f2"), comboBox3.Text);
                frm.ShowDialog(this, ref dunshu);
                if (dunshu[0] == "1")
                {
                    // If the record is not yet flagged abnormal, a reason containing "原因" is
                    // required. That reason replaces ycxinxi instead of being appended. Any
                    // other pzyichang value saves without asking.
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
                            this.ycxinxi = shuoming;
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
                    // Only a dialog result of "1" allows an over-contract save.
                    MessageBox.Show("无法保存！","错误提示！");
                    return;
                }
            }
            else
            {
                zhixingbaocun();
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void zhixingbaocun()
        {
            try
            {
                // Having both boxes checked is refused with a message. A pre-store also needs "pz"
                // mode and a positive textBox1. If those tests fail nothing is saved, yet
                // youcaozuo is still set below.
                if (checkBox1.Checked)
                {
                    if (checkBox2.Checked)
                    {
                        MessageBox.Show("保存失败!! " + checkBox1.Text + " 和 " + checkBox2.Text + " 不能同时选中!", "保存失败!!!不能同时选中!!!");
                    }
                    //预存保存
                    else if (maopi == "pz" && textBox1.Text.Length > 0 && double.Parse(textBox1.Text.Trim()) > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                    {
                        yucunbaocun();
                    }
                }
                else
                {
                    // With qiyongyuanfa "2" and zhangdun set, the operator chooses. Yes runs
                    // zhixing before baocunhanshu; No zeroes textBox7 and then saves.
                    if (Form1denglu.main.qiyongyuanfa == "2" && zhangdun)
                    {
                        string zifujj = "是否按" + Form1denglu.main.yuanfaname + ":" + textBox6.Text.Trim() + Form1denglu.main.kgdun + "结算？";
                        if (MessageBox.Show(zifujj, Form1denglu.main.yuanfaname + ":" + textBox6.Text.Trim() + Form1denglu.main.kgdun + " 但是实收却是:" + label23.Text + " " + Form1denglu.main.kgdun + " ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            zhixing();
                            baocunhanshu();
                        }
                        else
                        {
                            textBox7.Text = "0";//人工处理吧
                            baocunhanshu();
                        }
                    }
                    else
                    {
                        baocunhanshu();
                    }
                }
                // Reached only if nothing above threw. A non-numeric textBox1 makes double.Parse
                // throw, and this line is skipped.
                Form1denglu.main.youcaozuo = true;
            }
            catch { }
        }

        /// <summary>
        /// 预存保存
        /// </summary>
        private void yucunbaocun()
        {
            string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
            string chenghao = textBox10.Text;
            try
            {
                // Blank fields are filled with "0" so the form holds numeric text after a
                // pre-store.
                if (textBox5.Text.Trim().Length == 0) { textBox5.Text = "0"; }
                if (textBox4.Text.Trim().Length == 0) { textBox4.Text = "0"; }
                if (textBox11.Text.Trim().Length == 0) { textBox11.Text = "0"; }
                if (textBox9.Text.Trim().Length == 0) { textBox9.Text = "0"; }
                if (textBox12.Text.Trim().Length == 0) { textBox12.Text = "0"; }
                if (textBox6.Text.Trim().Length == 0) { textBox6.Text = "0"; }
                if (textBox7.Text.Trim().Length == 0) { textBox7.Text = "0"; }
                if (label39.Text.Trim().Length == 0) { label39.Text = "0"; }
                if (label38.Text.Trim().Length == 0) { label38.Text = "0"; }
                if (textBox4.Text.Trim().Length == 0) { textBox4.Text = "0"; }
                if (textBox2.Text.Trim().Length == 0) { textBox2.Text = "0"; }
                string ff = "";
                string liushui = "0";
                string sqlStr = "select pizhong,pizhongshijian,liushuihao from chechehao where chehao= '" + chehao.Replace("'", "''") + "'";
                double pizhong = 0;
                DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlStr);
                foreach (DataRow row in table.Rows)
                {
                    pizhong = double.Parse(row[0].ToString());
                    ff = row[1].ToString();
                    liushui = row[2].ToString();
                }
                // A zero tare sends this path to INSERT a new chechehao row; otherwise the
                // existing row is UPDATEd by chehao. No row, or a stored tare of 0, both land
                // here. With several rows for the plate, the last row read supplies pizhong, ff
                // and liushui.
                if (pizhong == 0)
                {
                    string futo = "1";
                    yucuntishi yt = new yucuntishi(chehao, textBox1.Text, "0", "");
                    // futo starts as "1" and is passed by ref, and the save goes ahead only if it
                    // is still "1" after the dialog. If the operator declines, nothing is written,
                    // but checkBox1 is still unchecked and disabled below.
                    yt.ShowDialog(this, ref futo);
                    if (futo == "1")
                    {
                        try
                        {
                            string riqi = "";
                            sqlStr = "select yucunliushui from liushuihao";
                            // The pre-store counter is read, incremented and written back after the
                            // INSERT runs. If the INSERT throws, the number stays free and the catch
                            // below shows the error.
                            int xuhao = (int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlStr).ToString())) + 1;
                            // The serial is "yy-MM-dd" followed by "预存 " and a five-digit counter.
                            // With 41 stored, xuhao is 42 and the serial ends in "预存 00042". The
                            // space before the digits is part of the stored value.
                            riqi = DateTime.Now.ToString("yy-MM-dd") + "预存 " + xuhao.ToString().PadLeft(5, '0');
                            zidingliushui.Text = riqi;
                            jinxiaoneil.Text = riqi;
                            chazhangliushui.Text = "预存 " + xuhao.ToString().PadLeft(5, '0');
                            sqlStr = "INSERT INTO chechehao(name,leibie,beizhu,gongsi,diqu,chehao,liushuihao,kahaoepc,";
                            sqlStr += "pizhong,zhefangxishu,pinming,danwei,guige,bei1,bei2,bei3,";
                            sqlStr += "pizhongshijian,pizhongsibang,zhenghao,bei4,bei5)values(";
                            sqlStr += "'" + chehao.Replace("'", "''") + "','常用车号','_','" + Form1denglu.main.gongsi.Replace("'", "''") + "','" + Form1denglu.main.diqu.Replace("'", "''") + "','" + chehao.Replace("'", "''") + "','" + riqi.Replace("'", "''") + "',' ',";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                sqlStr += "'" + double.Parse(textBox1.Text.Trim()) + "','0',";
                            }
                            else
                            {
                                // Tare is stored in kilograms. In tonne mode the entry is
                                // multiplied by 1000, so 12.5 becomes 12500. The test is kgdun ==
                                // "kg", so any other unit string is treated as tonnes.
                                sqlStr += "'" + double.Parse(textBox1.Text.Trim()) * 1000 + "','0',";
                            }
                            sqlStr += "'" + comboBox2.Text.Replace("'", "''") + "','" + comboBox3.Text.Replace("'", "''") + "','" + comboBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "',";
                            sqlStr += "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + Form1denglu.main.name.Replace("'", "''") + "','" + textBox3.Text.Replace("'", "''") + "',' ',' ')";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr);
                            sqlStr = "UPDATE liushuihao set yucunliushui='" + xuhao + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr);
                            zidongzhuangtai();
                            if (Form1denglu.main.shipin == "1")
                            {
                                Form1denglu.main.zhuatupian("pi", riqi, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zidingliushui.Text.Trim());
                                Form1denglu.main.maopibangfei = "pi";
                                try
                                {
                                    // The first Form1denglu.main.kongge(riqi) characters of the serial name the
                                    // subfolder under tupianduanfile\zhuapai.
                                    string shijixielujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + riqi.Substring(0, Form1denglu.main.kongge(riqi));
                                    string dizhi1 = shijixielujing + "\\" + riqi.Trim() + "pi1.JPG";
                                    string dizhi2 = shijixielujing + "\\" + riqi.Trim() + "pi2.JPG";
                                    string dizhi3 = shijixielujing + "\\" + riqi.Trim() + "pi3.JPG";
                                    string dizhi4 = shijixielujing + "\\" + riqi.Trim() + "pi4.JPG";
                                    try
                                    {
                                        // Old photos for this serial are deleted first. The
                                        // temporary captures are then copied over from linshi with
                                        // overwrite on.
                                        if (System.IO.File.Exists(dizhi1)) { System.IO.File.Delete(dizhi1); }
                                        if (System.IO.File.Exists(dizhi2)) { System.IO.File.Delete(dizhi2); }
                                        if (System.IO.File.Exists(dizhi3)) { System.IO.File.Delete(dizhi3); }
                                        if (System.IO.File.Exists(dizhi4)) { System.IO.File.Delete(dizhi4); }
                                    }
                                    catch { }
                                    try
                                    {
                                        string dizhi11 = Form1denglu.main.tupianduanfile + "\\linshi\\" + riqi.Substring(0, Form1denglu.main.kongge(riqi));
                                        string dizhi12 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + riqi.Substring(0, Form1denglu.main.kongge(riqi));
                                        // Each copy has its own catch, so a missing capture skips
                                        // only that one file.
                                        try { System.IO.File.Copy(dizhi11 + "\\" + riqi + "pi1.JPG", dizhi12 + "\\" + riqi + "pi1.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + riqi + "pi2.JPG", dizhi12 + "\\" + riqi + "pi2.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + riqi + "pi3.JPG", dizhi12 + "\\" + riqi + "pi3.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + riqi + "pi4.JPG", dizhi12 + "\\" + riqi + "pi4.JPG", true); }
                                        catch { }
                                        // Photos go into the database only when maopiriqi is "11";
                                        // otherwise they exist only as files.
                                        if (Form1denglu.main.maopiriqi == "11") { Form1denglu.main.imgToDB(riqi, dizhi12, "pi", "insert"); }
                                    }
                                    catch { }
                                }
                                catch { }
                            }
                            MessageBox.Show(chehao + " 预存皮重为: " + textBox1.Text.Trim() + " " + Form1denglu.main.kgdun + " 以后直接过毛重即可!", "保存成功！");
                            qingchu();
                            textBox3.Text = "";
                            if (Form1denglu.main.baocunguanbi == "1")
                            {
                                Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("保存失败!! " + ex.Message, "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            throw;
                        }
                    }
                }
                else
                {
                    string futo = "1";
                    if (Form1denglu.main.kgdun == "吨")
                    {
                        // The stored tare is in kilograms and is divided by 1000 only when kgdun
                        // is exactly "吨", so 12500 shows as 12.5. The write below tests for "kg"
                        // instead.
                        pizhong = pizhong / 1000;
                    }
                    yucuntishi yt = new yucuntishi(chehao, textBox1.Text, "" + pizhong, ff);
                    yt.ShowDialog(this, ref futo);
                    if (futo == "1")
                    {
                        try
                        {
                            sqlStr = "UPDATE chechehao set diqu = '" + Form1denglu.main.diqu.Replace("'", "''") + "',gongsi = '" + Form1denglu.main.gongsi.Replace("'", "''") + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',guige='" + comboBox4.Text.Trim().Replace("'", "''") + "',bei1='" + comboBox5.Text.Trim().Replace("'", "''") + "',bei2='" + comboBox6.Text.Trim().Replace("'", "''") + "',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                sqlStr += "pizhong='" + double.Parse(textBox1.Text.Trim()) + "',";
                            }
                            else
                            {
                                sqlStr += "pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',";
                            }
                            sqlStr += "pizhongsibang='" + Form1denglu.main.name.Replace("'", "''") + "',pizhongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where chehao='" + chehao.Replace("'", "''") + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr);
                            // The update path keeps the serial already stored for this plate, so
                            // the photos are filed under that serial rather than a new one.
                            liushuihaol.Text = liushui;
                            zidingliushui.Text = liushui;
                            jinxiaoneil.Text = liushui;
                            zidongzhuangtai();
                            if (Form1denglu.main.shipin == "1")
                            {
                                Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zidingliushui.Text.Trim());
                                Form1denglu.main.maopibangfei = "pi";
                                try
                                {
                                    string shijixielujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, Form1denglu.main.kongge(liushuihaol.Text));
                                    string dizhi1 = shijixielujing + "\\" + liushuihaol.Text.Trim() + "pi1.JPG";
                                    string dizhi2 = shijixielujing + "\\" + liushuihaol.Text.Trim() + "pi2.JPG";
                                    string dizhi3 = shijixielujing + "\\" + liushuihaol.Text.Trim() + "pi3.JPG";
                                    string dizhi4 = shijixielujing + "\\" + liushuihaol.Text.Trim() + "pi4.JPG";
                                    try
                                    {
                                        if (System.IO.File.Exists(dizhi1)) { System.IO.File.Delete(dizhi1); }
                                        if (System.IO.File.Exists(dizhi2)) { System.IO.File.Delete(dizhi2); }
                                        try
                                        {
                                            if (System.IO.File.Exists(dizhi3)) { System.IO.File.Delete(dizhi3); }
                                            if (System.IO.File.Exists(dizhi4)) { System.IO.File.Delete(dizhi4); }
                                        }
                                        catch { }
                                    }
                                    catch { }
                                    try
                                    {
                                        string dizhi11 = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, Form1denglu.main.kongge(liushuihaol.Text));
                                        string dizhi12 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, Form1denglu.main.kongge(liushuihaol.Text));
                                        try { System.IO.File.Copy(dizhi11 + "\\" + liushuihaol.Text + "pi1.JPG", dizhi12 + "\\" + liushuihaol.Text + "pi1.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + liushuihaol.Text + "pi2.JPG", dizhi12 + "\\" + liushuihaol.Text + "pi2.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + liushuihaol.Text + "pi3.JPG", dizhi12 + "\\" + liushuihaol.Text + "pi3.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + liushuihaol.Text + "pi4.JPG", dizhi12 + "\\" + liushuihaol.Text + "pi4.JPG", true); }
                                        catch { }
                                        if (Form1denglu.main.maopiriqi == "11") { Form1denglu.main.imgToDB(liushuihaol.Text, dizhi12, "pi", "insert"); }
                                    }
                                    catch { }
                                }
                                catch { }
                            }
                            MessageBox.Show(chehao + " 更新预存皮重为: " + textBox1.Text.Trim() + " " + Form1denglu.main.kgdun, "更新预存皮重成功！");
                            qingchu();
                            textBox3.Text = "";
                            if (Form1denglu.main.baocunguanbi == "1")
                            {
                                Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("保存失败!! " + ex.Message, "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            throw;
                        }
                    }
                }
                // Runs after either branch, confirmed or declined, unless something above threw.
                // checkBox1 stays disabled until qingchu enables it again.
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.maobaocun = true;
            }
            catch { }
            // Both save branches call qingchu before this point, and qingchu empties textBox10.
            // The scale name is therefore read at the start of this method, so baocunblg2 is
            // cleared whenever textBox10 read "2号秤" on entry.
            if (Form1denglu.main.jiluB == "1")
            {
                if (chenghao == "2号秤") { Form1denglu.main.baocunblg2 = false; }
                else { Form1denglu.main.baocunblg = false; }
            }
            // Cleared on every exit from this method, including after an exception.
            Form1denglu.main.shijianqidian = "";
        }

        private void ChangeZhuangTai(string huayanliushui)
        {
            try
            {
                // The lab record is marked as weighed and linked to this ticket's serial. Errors
                // are swallowed, so a failure leaves the lab row unchanged with no message.
                string txtsql = @"update huayan set biaoji='已过磅',bangdanliushui='" + SqlText(liushuihaol.Text) + "' where liushuihao='" + SqlText(huayanliushui) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, txtsql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The yearly total is recomputed from completed records only. label23 must parse as a
        /// number, or double.Parse throws out of this method.
        /// </summary>
        private void gengxinhetong()
        {
            if (comboBox3.Text.Length > 0 && label23.Text.Length > 0 && double.Parse(label23.Text) > 0)
            {
                double bennian = 0;
                try
                {
                    // The query ends with "and", so each branch must add a condition that starts
                    // with a space. Dividing by 1000 turns the kg sum into tonnes. Example: 25000
                    // + 31500 → 56.5.
                    string bennianSQL = "select sum(shizhong)/1000 from chengzhong where danwei='" + SqlText(comboBox3.Text) + "' and";
                    // Jet needs # around dates, while other providers take quoted strings. The
                    // range runs from the first to the last day of the current year and is
                    // formatted in the current culture.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        bennianSQL = bennianSQL + " riqi >= #" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).ToShortDateString() + "# and riqi <=#" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).AddYears(1).AddDays(-1).ToShortDateString() + "# and wancheng = '1' ";
                    }
                    else
                    {
                        bennianSQL = bennianSQL + " riqi >= '" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).ToShortDateString() + "' and riqi <='" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).AddYears(1).AddDays(-1).ToShortDateString() + "' and wancheng = '1' ";
                    }
                    // With no matching rows the sum is null and the parse throws. bennian then
                    // stays 0, so the stored total is not updated.
                    bennian = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, bennianSQL).ToString());
                }
                catch
                {
                }
                if (bennian > 0)
                {
                    try
                    {
                        // The total is rounded to two decimals before storing. Example: 56.4567 →
                        // 56.46.
                        string gengxinheton = "UPDATE danwei SET bennianleiji = '" + double.Parse(bennian.ToString("f2")) + "' where danweiname = '" + SqlText(comboBox3.Text) + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, gengxinheton);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 播报函
        /// </summary>
        void bobaohanshu()
        {
            try
            {//开启播报1
                if (Form1denglu.main.bei3xiao != "0")
                {
                    if (Form1denglu.main.bei3xiao == "2")
                    {
                        Form1denglu.main.chechess = "车号" + chehaoBox.Text.Trim() + textBox3.Text.Trim();
                    }
                    else if (Form1denglu.main.bei3xiao == "3" && textBox9.Text.Trim().Length > 0 && Convert.ToDouble(textBox9.Text.Trim()) > 0)
                    {
                        Form1denglu.main.jiness = "金额" + JinDaxie.ConvertSum(textBox9.Text.Trim());
                    }
                    else
                    {
                        Form1denglu.main.jiness = "";
                    }
                    // Net weight wins over tare, and tare wins over gross. Only the first
                    // positive one is announced.
                    if (label23.Text.Trim().Length > 0 && Convert.ToDouble(label23.Text.Trim()) > 0)
                    {
                        Form1denglu.main.daxiess = "净重" + Daxie.daxie(double.Parse(label23.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                        Form1denglu.main.bofangyuyin();
                    }
                    else if (label22.Text.Trim().Length > 0 && Convert.ToDouble(label22.Text.Trim()) > 0)
                    {
                        Form1denglu.main.daxiess = "皮重" + Daxie.daxie(double.Parse(label22.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                        Form1denglu.main.bofangyuyin();
                    }
                    else if (label21.Text.Trim().Length > 0 && Convert.ToDouble(label21.Text.Trim()) > 0)
                    {
                        Form1denglu.main.daxiess = "毛重" + Daxie.daxie(double.Parse(label21.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                        Form1denglu.main.bofangyuyin();
                    }
                    else
                    {
                        Form1denglu.main.daxiess = "";
                        Form1denglu.main.bofangyuyin();
                    }
                    if (Form1denglu.main.bei6jin == "11")
                    {
                        try
                        {
                            string xiaofeiedu = "";
                            // A top-up is suggested once the balance is no more than twice
                            // this amount. For example, an amount of 50 with a balance of 100
                            // triggers it, and a balance of 101 does not.
                            if (textBox9.Text.Trim().Length > 0 && Convert.ToDouble(textBox9.Text.Trim()) > 0 && hetongyue <= (Convert.ToDouble(textBox9.Text.Trim()) * 2))
                            {
                                xiaofeiedu = "建议充值";
                            }
                            // The suggestion is appended to the amount text when there is one,
                            // otherwise to the weight text.
                            if (Form1denglu.main.jiness.Length > 0)
                            {
                                Form1denglu.main.jiness = Form1denglu.main.jiness + xiaofeiedu;
                            }
                            else
                            {
                                Form1denglu.main.daxiess = Form1denglu.main.daxiess + xiaofeiedu;
                            }


                        }
                        catch { }
                    }
                }
                else if (Form1denglu.main.xiangling == "1")//播报
                {
                    // When voice announcing is off but xiangling is "1", playback runs with empty
                    // weight text.
                    Form1denglu.main.daxiess = "";
                    Form1denglu.main.bofangyuyin();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Issues the next ticket, stock and barcode numbers.
        /// </summary>
        void chanshengliushuihao()
        {
            int jserr = 0;
            int cyerr = 0;
            if (Form1denglu.main.liushuiguize != "dangri")
            {
                try
                {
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
                    // Writes both incremented counters back at once, so the number shown is
                    // reserved and the next call issues the following one. The UPDATE has no
                    // WHERE, so every row of liushuihao gets these values, and the read loop keeps
                    // the last row's counters.
                    string sqlstr6 = "UPDATE liushuihao set zuida='" + jserr + "',zuidashi='" + cyerr + "'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlstr6);
                    // For example, zuida 41 gives the date, then liushuijihao, then "000042".
                    liushuihaol.Text = System.DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + jserr.ToString().PadLeft(6, '0');
                    if (Form1denglu.main.liushuiguize == "ziding")
                    {
                        zidingliushui.Text = Form1denglu.main.zidingliushui + " " + Form1denglu.main.liushuijihao + jserr.ToString().PadLeft(6, '0');
                    }
                    else
                    {
                        zidingliushui.Text = liushuihaol.Text;
                    }
                    chazhangliushui.Text = cyerr.ToString().PadLeft(6, '0');
                    // With suodingmaopi "0", jinxiaoneil simply copies zidingliushui. Otherwise it
                    // depends on label23 holding a positive number and on liushuiyangshi. A
                    // label23 that does not parse leaves jinxiaoneil unchanged.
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
                                    if (jinxiaoneil.Text.Contains("预存"))
                                    {
                                        // Dashes are dropped, and " 00" is removed together with
                                        // the space. For example, "YYYY-MM-DD 000042" becomes
                                        // "YYYYMMDD0042". " 00" is only present when the padded
                                        // number starts with two zeros right after the space. For
                                        // a "预存" value, its own text before the first space is
                                        // replaced and the rest is kept.
                                        jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text.Substring(Form1denglu.main.kongge(jinxiaoneil.Text));
                                    }
                                    else
                                    {
                                        jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text;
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
                                        // kongge returns -1 when there is no space, so Substring
                                        // throws and the outer catch leaves jinxiaoneil unchanged.
                                        jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text.Substring(Form1denglu.main.kongge(jinxiaoneil.Text));
                                    }
                                    else
                                    {
                                        jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text;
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
                                jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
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
                    MessageBox.Show(ee.Message);
                }
                // jserr holds whatever value it had when the block above stopped; if the read
                // failed, it is 0 here. The barcode shares this counter with the ticket: prefix +
                // yyMMdd + suffix + 6 digits. In dangri mode no barcode is built here.
                try
                {
                    if (Form1denglu.main.qiyongtiaoma == "1")
                    {
                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + jserr.ToString().PadLeft(6, '0');
                    }
                }
                catch (Exception tmx)
                {
                }
            }
            else
            {
                // In dangri mode liushuihao is neither read nor updated by this method.
                dangrileijiliu();
            }
        }

        /// <summary>
        /// 当日最大记录，生成流水号
        /// </summary>
        private void dangrileijiliu() {
            // Both stay 0 when liushuihao returns no rows, and those zeros then reach the labels
            // and the update. A failed read ends the method.
            int num = 0;
            int num2 = 0;
            try {
                string sql = "select zuida,jinliu,xiaoliu,neiliu,pingzhengbianhao,xitongshijian,zuidashi from liushuihao";
                System.Data.DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                // With several rows, the last row's values win.
                foreach (DataRow row in table.Rows) {
                    // The next serial is the stored maximum plus one, so 41 becomes 42, shown as
                    // "000042".
                    num = int.Parse(row[0].ToString()) + 1;
                    int num3 = int.Parse(row[1].ToString());
                    int num4 = int.Parse(row[2].ToString());
                    int num5 = int.Parse(row[3].ToString());
                    int num6 = int.Parse(row[4].ToString());
                    Form1denglu.main.dangrishi = row[5].ToString().Trim();
                    num2 = int.Parse(row[6].ToString()) + 1;
                    this.chazhangliushui.Text = num2.ToString().PadLeft(6, '0');
                }
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
                return;
            }
            
            {
                int num7 = 0;
                {
                    string sql2;
                    try
                    {
                        sql2 = "select count(*) from chengzhong where " + Form1denglu.main.dangriziduan + "";
                        num7 = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql2).ToString());
                    }
                    catch
                    {
                        num7 = 0;
                    }
                    // The day's number is today's record count plus one, so 5 records give "0006";
                    // a failed count gives 1.
                    num7++;
                    // This replaces the stored date just read, so the update always saves today's
                    // date.
                    Form1denglu.main.dangrishi = System.DateTime.Now.ToString("yyyy-MM-dd");
                    
                    {
                        string sql3;
                        try
                        {
                            this.liushuihaol.Text = (System.DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + num.ToString().PadLeft(6, '0'));
                            // With no WHERE clause, every liushuihao row gets these counters.
                            sql3 = "UPDATE liushuihao set zuida='" + num + "',zuidashi='" + num2 + "',pingzhengbianhao='" + num7 + "',xitongshijian='" + Form1denglu.main.dangrishi.Trim() + "'";
                            this.zidingliushui.Text = Form1denglu.main.dangrishi + " " + num7.ToString().PadLeft(4, '0');
                            // The labels are filled before the save, so they still show if the
                            // update fails.
                            this.jinxiaoneil.Text = this.liushuihaol.Text;                            
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show(ee.Message);
                        }



                        try
                        {
                            if (Form1denglu.main.qiyongtiaoma == "1")
                            {
                                // This uses the same num as the serial label, so both end in the
                                // same six digits.
                                this.tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + num.ToString().PadLeft(6, '0');
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        //根据重量计算金额
        void shoufei(double yyy)
        {
            if (this.shoufeijisuan == true)
            {
                // The fee is formatted with 0, 1 or 2 decimals from jinexiaoshuwei. Prestored
                // tickets under guicinei "11" and contract accounts always use 2 decimals.
                string aaa = "f0";
                if (Form1denglu.main.jinexiaoshuwei == "1")
                {
                    aaa = "f1";
                }
                else if (Form1denglu.main.jinexiaoshuwei == "2")
                {
                    aaa = "f2";
                }
                if (this.yucunliushui.Length > 2 && Form1denglu.main.guicinei == "11")
                {
                    aaa = "f2";
                }
                if (this.comboBox4.Text == "合同挂帐")
                {
                    aaa = "f2";
                }
                // These divisors convert the weight into the charging unit. With a kg scale and
                // per-tonne pricing, 25000 kg at a price of 30 gives 25000 / 1000 * 30 = 750.
                // Tiers and proportional rates always use tonnes on a kg scale.
                double xiaoyangl = 1, jinexiaoyangl = 1;
                if (Form1denglu.main.kgdun == "kg")
                {
                    if (Form1denglu.main.kgdunshoufei == "kg")
                    {
                        jinexiaoyangl = 1; 
                        xiaoyangl = 1000;
                    }
                    else
                    {
                        jinexiaoyangl = 1000; 
                        xiaoyangl = 1000;
                    }
                }
                else
                {
                    jinexiaoyangl = 1; 
                    xiaoyangl = 1;
                }
                // The two-character bei5jin mode takes priority over every other pricing rule
                // except agency fee.
                if (Form1denglu.main.bei5jin.Length == 2 && this.comboBox4.Text.Trim() != "代磅收费")
                {
                    double yingshou = double.Parse(yyy.ToString()) / jinexiaoyangl * double.Parse(this.textBox4.Text.Trim());

                    if (Form1denglu.main.shijindanjia == "1")
                    {
                        // shijindanjia doubles the amount. For example, 750 becomes 1500.
                        yingshou = yingshou * 2;
                    }
                    // "f2" with ".00" removed shows whole amounts without decimals. For example,
                    // 750.00 shows "750", while 750.50 stays "750.50".
                    this.label39.Text = yingshou.ToString("f2").Replace(".00", "");
                    this.textBox51.Text = this.label39.Text;
                    this.textBox9.Text = yingshou.ToString(aaa);
                }
                else if (Form1denglu.main.qiyongchexing == "1" && this.comboBox4.Text.Trim().Length > 0 && chexingjine > 0 && this.comboBox4.Text.Trim() != "代磅收费")
                {
                    this.textBox4.Text = "0";
                    this.textBox9.Text = this.chexingjine.ToString();
                    this.textBox51.Text = this.textBox9.Text;
                    this.label39.Text = this.textBox51.Text;
                }
                else if (this.comboBox4.Text.Trim() == "代磅收费")
                {
                    // Agency fee resets the vehicle-type amount so the fixed-amount path does not
                    // apply later.
                    this.textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                    chexingjine = 0;
                    chexingjianse = false;
                    double zhongfl = double.Parse(yyy.ToString()) / xiaoyangl;
                    // The tiers are tested in order and the first matching range wins. A weight in
                    // no range falls back to weight times bilishoufei.
                    if (zhongfl >= double.Parse(Form1denglu.main.baodi11) && zhongfl <= double.Parse(Form1denglu.main.baodi12))
                    {
                        this.textBox9.Text = Form1denglu.main.baodifei1;
                    }
                    else if (zhongfl >= double.Parse(Form1denglu.main.baodi21) && zhongfl <= double.Parse(Form1denglu.main.baodi22))
                    {
                        this.textBox9.Text = Form1denglu.main.baodifei2;
                    }
                    else if (zhongfl >= Form1denglu.main.fenduan7 && zhongfl <= Form1denglu.main.fenduan9)
                    {
                        this.textBox9.Text = Form1denglu.main.qian2.ToString();
                    }
                    else if (zhongfl >= Form1denglu.main.fenduan11 && zhongfl <= Form1denglu.main.fenduan13)
                    {
                        this.textBox9.Text = Form1denglu.main.qian3.ToString();
                    }
                    else if (zhongfl >= Form1denglu.main.fenduan15 && zhongfl <= Form1denglu.main.fenduan17)
                    {
                        this.textBox9.Text = Form1denglu.main.qian55.ToString();
                    }
                    else if (zhongfl >= Form1denglu.main.fenduan19 && zhongfl <= Form1denglu.main.fenduan21)
                    {
                        this.textBox9.Text = Form1denglu.main.qian66.ToString();
                    }
                    else
                    {
                        double zfd4 = zhongfl * Form1denglu.main.bilishoufei;
                        this.textBox9.Text = zfd4.ToString(aaa);
                    }
                    this.textBox51.Text = this.textBox9.Text;
                    this.label39.Text = this.textBox51.Text;
                    // The deduction is applied here with the current textBox43. Mode 1 subtracts
                    // it and mode 2 adds it.
                    if (this.textBox43.Text.Length > 0 && double.Parse(this.textBox43.Text) > 0)
                    {
                        if (Form1denglu.main.qiyongkouhuokuan == "1")
                        {
                            dingxingjine = double.Parse(this.textBox9.Text);
                            double jieyu = dingxingjine - double.Parse(this.textBox43.Text);
                            this.textBox9.Text = jieyu.ToString();
                        }
                        else if (Form1denglu.main.qiyongkouhuokuan == "2")
                        {
                            dingxingjine = double.Parse(this.textBox9.Text);
                            double jieyu = dingxingjine + double.Parse(this.textBox43.Text);
                            this.textBox9.Text = jieyu.ToString();
                        }
                    }
                    else
                    {
                        dingxingjine = double.Parse(this.textBox9.Text);
                        this.textBox9.Text = dingxingjine.ToString();
                    }
                }
                else if (Form1denglu.main.qiyongdanjia == "1")
                {
                    // In direct-price mode the unit price box is the fee itself, and weight is
                    // ignored.
                    if (Form1denglu.main.zhijiedanjia == "1" && this.textBox4.Text.Trim().Length > 0)
                    {
                        double yenshou = double.Parse(this.textBox4.Text.Trim());
                        if (Form1denglu.main.shijindanjia == "1")
                        {
                            yenshou = yenshou * 2;
                        }
                        this.label39.Text = yenshou.ToString("f2").Replace(".00", "");
                        this.textBox51.Text = this.label39.Text;
                        this.textBox9.Text = yenshou.ToString(aaa);
                    }
                    else if (Form1denglu.main.zhijiedanjia != "1" && this.textBox4.Text.Trim().Length > 0 && this.textBox4.Text.Trim().Length > 0 && double.Parse(this.textBox4.Text.Trim()) > 0)
                    {
                        // With jiluG on, the fee is quantity in textBox12 times the unit price
                        // instead of weight. A missing quantity gives 0.
                        if (Form1denglu.main.jiluG == "1")
                        {
                            if (this.textBox12.Text.Trim().Length > 0 && double.Parse(this.textBox12.Text.Trim()) > 0)
                            {
                                double yenshou = double.Parse(this.textBox12.Text.Trim()) * double.Parse(this.textBox4.Text.Trim());
                                if (Form1denglu.main.shijindanjia == "1")
                                {
                                    yenshou = yenshou * 2;
                                }
                                this.label39.Text = yenshou.ToString("f2").Replace(".00", "");
                                this.textBox51.Text = this.label39.Text;
                                this.textBox9.Text = yenshou.ToString(aaa);
                            }
                            else
                            {
                                this.textBox9.Text = "0";
                            }

                        }
                        else
                        {
                            double yenshou = double.Parse(yyy.ToString()) / jinexiaoyangl * double.Parse(this.textBox4.Text.Trim());
                            if (Form1denglu.main.shijindanjia == "1")
                            {
                                yenshou = yenshou * 2;
                            }
                            this.label39.Text = yenshou.ToString("f2").Replace(".00", "");
                            this.textBox51.Text = this.label39.Text;
                            this.textBox9.Text = yenshou.ToString(aaa);
                        }
                    }
                }
                else
                {
                    // With kaiqishoufei "1", the proportional fee has a floor. Any result of 1 or
                    // less is charged bilishoufei instead.
                    if (Form1denglu.main.kaiqishoufei == "1")
                    {
                        double yenshou = double.Parse(yyy.ToString()) / xiaoyangl * Form1denglu.main.bilishoufei;
                        if (yenshou <= 1)
                        {
                            yenshou = Form1denglu.main.bilishoufei;
                        }
                        this.label39.Text = yenshou.ToString("f2").Replace(".00", "");
                        this.textBox51.Text = this.label39.Text;
                        this.textBox9.Text = yenshou.ToString(aaa);
                    }
                    else if (Form1denglu.main.kaiqishoufei == "2")
                    {
                        double zhongfl1 = double.Parse(yyy.ToString()) / xiaoyangl;
                        // Mode "2" puts no lower bound on the first tier. Outside every tier the
                        // fee is 0.
                        if (zhongfl1 <= double.Parse(Form1denglu.main.baodi12))
                        {
                            this.textBox9.Text = Form1denglu.main.baodifei1;
                        }
                        else if (zhongfl1 >= double.Parse(Form1denglu.main.baodi21) && zhongfl1 <= double.Parse(Form1denglu.main.baodi22))
                        {
                            this.textBox9.Text = Form1denglu.main.baodifei2;
                        }
                        else if (zhongfl1 >= Form1denglu.main.fenduan7 && zhongfl1 <= Form1denglu.main.fenduan9)
                        {
                            this.textBox9.Text = Form1denglu.main.qian2.ToString();
                        }
                        else if (zhongfl1 >= Form1denglu.main.fenduan11 && zhongfl1 <= Form1denglu.main.fenduan13)
                        {
                            this.textBox9.Text = Form1denglu.main.qian3.ToString();
                        }
                        else if (zhongfl1 >= Form1denglu.main.fenduan15 && zhongfl1 <= Form1denglu.main.fenduan17)
                        {
                            this.textBox9.Text = Form1denglu.main.qian55.ToString();
                        }
                        else if (zhongfl1 >= Form1denglu.main.fenduan19 && zhongfl1 <= Form1denglu.main.fenduan21)
                        {
                            this.textBox9.Text = Form1denglu.main.qian66.ToString();
                        }
                        else
                        {
                            this.textBox9.Text = "0";
                        }
                        // The value is reparsed to normalise the tier text. A non-numeric tier
                        // value throws here and leaves the method.
                        double dyenshou = double.Parse(this.textBox9.Text);
                        this.label39.Text = this.textBox9.Text.Trim();
                        this.textBox51.Text = this.label39.Text;
                        this.textBox9.Text = dyenshou.ToString();
                    }
                    else if (Form1denglu.main.kaiqishoufei == "3")
                    {
                        double zhongfl = double.Parse(yyy.ToString()) / xiaoyangl;
                        if (zhongfl >= double.Parse(Form1denglu.main.baodi11) && zhongfl <= double.Parse(Form1denglu.main.baodi12))
                        {
                            this.textBox9.Text = Form1denglu.main.baodifei1;
                        }
                        else if (zhongfl >= double.Parse(Form1denglu.main.baodi21) && zhongfl <= double.Parse(Form1denglu.main.baodi22))
                        {
                            this.textBox9.Text = Form1denglu.main.baodifei2;
                        }
                        else if (zhongfl >= Form1denglu.main.fenduan7 && zhongfl <= Form1denglu.main.fenduan9)
                        {
                            this.textBox9.Text = Form1denglu.main.qian2.ToString();
                        }
                        else if (zhongfl >= Form1denglu.main.fenduan11 && zhongfl <= Form1denglu.main.fenduan13)
                        {
                            this.textBox9.Text = Form1denglu.main.qian3.ToString();
                        }
                        else if (zhongfl >= Form1denglu.main.fenduan15 && zhongfl <= Form1denglu.main.fenduan17)
                        {
                            this.textBox9.Text = Form1denglu.main.qian55.ToString();
                        }
                        else if (zhongfl >= Form1denglu.main.fenduan19 && zhongfl <= Form1denglu.main.fenduan21)
                        {
                            this.textBox9.Text = Form1denglu.main.qian66.ToString();
                        }
                        else
                        {
                            double zfd4 = zhongfl * Form1denglu.main.bilishoufei;
                            this.textBox9.Text = zfd4.ToString(aaa);
                        }
                        double dyenshou = double.Parse(this.textBox9.Text);
                        this.label39.Text = this.textBox9.Text.Trim();
                        this.textBox51.Text = this.label39.Text;
                        this.textBox9.Text = dyenshou.ToString();
                    }
                    else
                    {
                        this.textBox51.Text = "0";
                        this.textBox9.Text = "0";
                        this.label39.Text = "0";
                    }
                }
                // This guarantees the fee fields are never left blank for the deduction step
                // below.
                if (this.textBox9.Text.Length == 0)
                {
                    this.textBox51.Text = "0";
                    this.textBox9.Text = "0";
                    this.label39.Text = "0";
                }
                try
                {
                    if (this.textBox9.Text.Length == 0)
                    {
                        this.textBox51.Text = "0";
                        this.textBox9.Text = "0";
                        this.label39.Text = "0";
                    }
                    if (this.textBox43.Text.Trim().Length == 0)
                    {
                        this.textBox43.Text = "0";
                    }
                    // The deduction only runs with a positive tare. Any parse failure in this
                    // block leaves the fee as it already stands.
                    if (this.label23.Text.Length > 0 && double.Parse(this.label23.Text) > 0)
                    {
                        if (Form1denglu.main.bei4jin != "0" && Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            if (double.Parse(this.textBox9.Text) > 0)
                            {
                                double kgdh = 0;
                                try
                                {
                                    // deduction = bei4jin × tare, converted to tonnes on a kg
                                    // scale. For example, 2 × 15000 kg / 1000 = 30.00. A zero fee
                                    // forces the deduction to 0.
                                    kgdh = double.Parse(Form1denglu.main.bei4jin) * double.Parse(this.label23.Text);
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        kgdh = kgdh / 1000;
                                    }
                                }
                                catch
                                {
                                }
                                this.textBox43.Text = kgdh.ToString("f2");
                            }
                            else
                            {
                                this.textBox43.Text = "0";
                            }
                        }
                        if (this.textBox43.Text.Length > 0 && double.Parse(this.textBox43.Text) > 0)
                        {
                            // Mode "1" subtracts the deduction from the fee, and mode "2" adds it.
                            if (Form1denglu.main.qiyongkouhuokuan == "1")
                            {
                                dingxingjine = this.comboBox4.Text.Trim() == "代磅收费" ? dingxingjine : double.Parse(this.textBox9.Text);
                                double jieyu = dingxingjine - double.Parse(this.textBox43.Text);
                                this.textBox9.Text = jieyu.ToString();
                            }
                            else if (Form1denglu.main.qiyongkouhuokuan == "2")
                            {
                                dingxingjine = this.comboBox4.Text.Trim() == "代磅收费" ? dingxingjine : double.Parse(this.textBox9.Text);
                                double jieyu = dingxingjine + double.Parse(this.textBox43.Text);
                                this.textBox9.Text = jieyu.ToString();
                            }
                        }
                        else
                        {
                            dingxingjine = this.comboBox4.Text.Trim() == "代磅收费" ? dingxingjine : double.Parse(this.textBox9.Text);
                            this.textBox9.Text = dingxingjine.ToString();
                        }
                    }
                }
                catch
                {

                }

                // The discount applies only when no fixed vehicle-type amount is in use. Otherwise
                // the title shows the fixed amount.
                if (Form1denglu.main.qiyongdanjia == "1")
                {
                    if (this.chexingjine == 0)
                    {
                        zhekoujisuan(this.textBox9.Text);
                    }
                    else
                    {
                        try
                        {
                            if (this.maopi == "mz" || this.maopi == "mao")
                            {
                                this.Text = "毛重";
                            }
                            else
                            {
                                this.Text = "皮重";
                            }
                        }
                        catch { }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text = this.Text + "   车型固定金额：" + this.textBox9.Text + " 元";
                        }
                    }
                }
            }
            else
            {             
                // When calculation is off, the displays just copy the current fee.
                this.textBox51.Text = this.textBox9.Text;
                this.label39.Text = this.textBox9.Text;
            }

        }

        /// <summary>
        /// Rounds the weighing fee in textBox9 by the change-rounding rule in renqing (or
        /// renqing11), and also rounds textBox51 whenever qiyongkouhuokuan is not "0". When
        /// wuquanbuxian is set, it writes the due and collected amounts into the form title. The
        /// result is kept in dingxingjine.
        /// </summary>
        private void zhekoujisuan(string zhekoutext)
        {
            // Rounding is skipped for a pre-stored serial (yucunliushui longer than 2 characters)
            // when guicinei is "11", and also for contract-account billing.
            if (yucunliushui.Length > 2 && Form1denglu.main.guicinei == "11")
            {
                return;
            }
            if (comboBox4.Text == "合同挂帐")
            {
                return;
            }
            // A fee of zero or less skips all rounding and resets the title to just "毛重" or "皮重".
            // double.Parse throws here if textBox9 does not hold a number.
            if (double.Parse(textBox9.Text) > 0.0)
            {
                string text = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                // text2 is the last digit of the amount after formatting with jinexiaoshuwei
                // decimals. For example, "123.47" with two decimals gives "7", and 123 with zero
                // decimals gives "3". Every rounding rule below keys on this digit.
                string text2 = text.Substring(text.Length - 1);
                if (Form1denglu.main.renqing == "2")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  金额取整后实收:";
                    }
                    try
                    {
                        // Rule "2" cuts textBox9 at the position konggedian returns and then
                        // zeroes the last kept character. If that throws, the catch zeroes the
                        // last character of the whole text.
                        string text3 = textBox9.Text.Trim().Substring(0, Form1denglu.main.konggedian(textBox9.Text.Trim()));
                        textBox9.Text = text3.Substring(0, text3.Length - 1) + "0";
                        // textBox51 gets the same rounding as textBox9, but only while
                        // qiyongkouhuokuan is not "0".
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            string text4 = textBox51.Text.Trim().Substring(0, Form1denglu.main.konggedian(textBox51.Text.Trim()));
                            textBox51.Text = text4.Substring(0, text4.Length - 1) + "0";
                        }
                    }
                    catch
                    {
                        textBox9.Text = textBox9.Text.Substring(0, textBox9.Text.Length - 1) + "0";
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text += textBox9.Text;
                    }
                }
                else if (Form1denglu.main.renqing == "4")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + " 尾数四舍五入后实收:";
                    }
                    // Rule "4" rounds half up on the last digit. The digit's unit num is 1, 0.1 or
                    // 0.01, depending on jinexiaoshuwei. For example, 12.37 with two decimals
                    // becomes 12.37 + 3 × 0.01 = 12.4. The sum goes through ToString() without a
                    // format, so trailing zeros are dropped.
                    if (double.Parse(text2) >= 5.0)
                    {
                        string s = "0";
                        string s2 = "0";
                        double num = 1.0;
                        try
                        {
                            s = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            s2 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch
                        {
                        }
                        // jinexiaoshuwei values other than "0", "1" or "2" fall back to a unit of
                        // 1. The "f" format above still uses the configured count, though.
                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            num = 1.0;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            num = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            num = 0.01;
                        }
                        else
                        {
                            num = 1.0;
                        }
                        if (text2 == "5")
                        {
                            textBox9.Text = (double.Parse(s) + 5.0 * num).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(s2) + 5.0 * num).ToString();
                            }
                        }
                        else if (text2 == "6")
                        {
                            textBox9.Text = (double.Parse(s) + 4.0 * num).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(s2) + 4.0 * num).ToString();
                            }
                        }
                        else if (text2 == "7")
                        {
                            textBox9.Text = (double.Parse(s) + 3.0 * num).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(s2) + 3.0 * num).ToString();
                            }
                        }
                        else if (text2 == "8")
                        {
                            textBox9.Text = (double.Parse(s) + 2.0 * num).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(s2) + 2.0 * num).ToString();
                            }
                        }
                        else if (text2 == "9")
                        {
                            textBox9.Text = (double.Parse(s) + 1.0 * num).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(s2) + 1.0 * num).ToString();
                            }
                        }
                    }
                    else
                    {
                        // A last digit under 5 is set to zero. For example, 12.34 becomes 12.30.
                        try
                        {
                            string text5 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = text5.Substring(0, text5.Length - 1) + "0";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string text6 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = text6.Substring(0, text6.Length - 1) + "0";
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text += textBox9.Text;
                    }
                }
                else if (Form1denglu.main.renqing == "3")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + " 舍去小数后实收:";
                    }
                    try
                    {
                        // Rule "3" takes the collected amount from label39, not from textBox9, cut
                        // at the konggedian position. The Substring with the full length leaves
                        // the cut text unchanged.
                        string text7 = label39.Text.Trim().Substring(0, Form1denglu.main.konggedian(label39.Text.Trim()));
                        textBox9.Text = text7.Substring(0, text7.Length);
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            string text8 = textBox51.Text.Trim().Substring(0, Form1denglu.main.konggedian(textBox51.Text.Trim()));
                            textBox51.Text = text8.Substring(0, text8.Length);
                        }
                    }
                    catch
                    {
                        textBox9.Text = textBox9.Text.Substring(0, textBox9.Text.Length);
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text += textBox9.Text;
                    }
                }
                // This is a new if, not an else-if. After the "2", "3" or "4" branch has run, the
                // renqing11 branch below can still run on the changed textBox9.
                if (Form1denglu.main.renqing == "1")
                {
                    // Rule "1" works on the current textBox9 text, not on zhekoutext. A last digit
                    // of 5 to 9 becomes "5". For example, 47 becomes 45.
                    if (double.Parse(text2) - 5.0 >= 0.0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            // The title is rebuilt from scratch, so the gross ("毛重") or tare
                            // prefix is carried over from the current title.
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        try
                        {
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = textBox51.Text.Trim().Substring(0, textBox51.Text.Trim().Length - 1) + "5";
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                    else if (!(double.Parse(text2) < 5.0) || text2.Contains(".") || !(double.Parse(textBox9.Text) < 10.0))
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        try
                        {
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "0";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = textBox51.Text.Trim().Substring(0, textBox51.Text.Trim().Length - 1) + "0";
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                }
                else if (Form1denglu.main.renqing11 == "1")
                {
                    // Rule renqing11: digits 0–2 become 0, digits 3–7 become 5, and 8–9 round up
                    // to the next ten.
                    if (double.Parse(text2) <= 2.0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        string text9 = "0";
                        try
                        {
                            // With one or two decimals, the change is skipped if textBox9 already
                            // contains ".0" or ".00".
                            if (Form1denglu.main.jinexiaoshuwei != "1" || !textBox9.Text.Contains(".0"))
                            {
                                if (Form1denglu.main.jinexiaoshuwei != "2" || !textBox9.Text.Contains(".00"))
                                {
                                    text9 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                    textBox9.Text = text9.Substring(0, text9.Length - 1) + "0";
                                    if (Form1denglu.main.qiyongkouhuokuan != "0")
                                    {
                                        string text10 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                        textBox51.Text = text10.Substring(0, text10.Length - 1) + "0";
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                    else if (double.Parse(text2) >= 3.0 && double.Parse(text2) <= 7.0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        string text11 = "0";
                        try
                        {
                            text11 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = text11.Substring(0, text11.Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string text12 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = text12.Substring(0, text12.Length - 1) + "5";
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        string s3 = "0";
                        double num2 = 1.0;
                        try
                        {
                            s3 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            num2 = 1.0;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            num2 = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            num2 = 0.01;
                        }
                        else
                        {
                            num2 = 1.0;
                        }
                        // Only 8 and 9 reach this point. The missing amount is added; for example,
                        // 18 becomes 18 + 2 = 20.
                        if (text2 == "8")
                        {
                            textBox9.Text = (double.Parse(s3) + 2.0 * num2).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string s4 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = (double.Parse(s4) + 2.0 * num2).ToString();
                            }
                        }
                        else if (text2 == "9")
                        {
                            textBox9.Text = (double.Parse(s3) + 1.0 * num2).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string s5 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = double.Parse(s5) + 1.0 * num2 + "";
                            }
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                }
                else if (Form1denglu.main.renqing == "5")
                {
                    // Rule "5": digits 0–4 become 0 and digits 6–9 become 5. A last digit of
                    // exactly 5 goes to the final else, which only rewrites the title and leaves
                    // the amount as it is.
                    if (double.Parse(text2) <= 4.0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        string text13 = "0";
                        try
                        {
                            if (Form1denglu.main.jinexiaoshuwei != "1" || !textBox9.Text.Contains(".0"))
                            {
                                if (Form1denglu.main.jinexiaoshuwei != "2" || !textBox9.Text.Contains(".00"))
                                {
                                    text13 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                    textBox9.Text = text13.Substring(0, text13.Length - 1) + "0";
                                    if (Form1denglu.main.qiyongkouhuokuan != "0")
                                    {
                                        string text14 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                        textBox51.Text = text14.Substring(0, text14.Length - 1) + "0";
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                    else if (double.Parse(text2) >= 6.0 && double.Parse(text2) <= 9.0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        string text15 = "0";
                        try
                        {
                            text15 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = text15.Substring(0, text15.Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string s6 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = s6.Substring(0, s6.Length - 1) + "5";
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                }
            }
            else if (Text.Contains("毛重"))
            {
                Text = "毛重";
            }
            else
            {
                Text = "皮重";
            }
            // An empty box is set to "0" so that the parse below gets a number. Any other
            // non-numeric text still throws.
            if (textBox9.Text.Length == 0)
            {
                textBox9.Text = "0";
            }
            dingxingjine = double.Parse(textBox9.Text);
        }

        /// <summary>
        /// 计算预存罐余额
        /// </summary>
        private void chuliyucun()
        {
            // Any failure in reading or parsing is swallowed here, and no deduction is made.
            try
            {
                string SelectSQL = "select yukuan,yudun,yucunliushui,bencicundun,bencicunkuan,yuduntixing,yukuantixing from yucunkuan where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi= '正在执行' ";
                // With per-product prepayment enabled ("1"), the balance row is also matched on
                // the product name, so one customer can hold a separate balance per product.
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    SelectSQL = SelectSQL + " and pinming='" + sqlzhuanyi(comboBox2.Text.Trim()) + "'";
                }
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SelectSQL);
                foreach (DataRow dtrow in dt.Rows)
                {
                    // The query can return several rows. Each row overwrites the fields, so the
                    // last row read wins. With no rows, the fields keep whatever values they held
                    // before this call.
                    ccd = double.Parse(dtrow[0].ToString());
                    yudundun = double.Parse(dtrow[1].ToString());
                    yucunliushui = dtrow["yucunliushui"].ToString();
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        bencicunshu = Convert.ToDouble(dtrow["bencicundun"]);
                    }
                    else
                    {
                        bencicunshu = Convert.ToDouble(dtrow["bencicunkuan"]);
                    }
                    yuduntixing = Convert.ToDouble(dtrow["yuduntixing"]);
                    yukuantixing = Convert.ToDouble(dtrow["yukuantixing"]);
                }
            }
            catch { return; }
            {
                try
                {
                    // The value 0.044 is the "not set" sentinel for both balances. The money
                    // balance is updated only when ccd differs from it, and the tonnage balance
                    // only when yudundun does. If both equal 0.044, nothing is written and the
                    // label is left unchanged.
                    if (ccd != 0.044 || yudundun != 0.044)
                    {
                        em = ccd - double.Parse(textBox9.Text);
                        dun = 0d;
                        // The net weight in label38 is in kg when kgdun is "kg", so it is divided
                        // by 1000 to match the tonnage balance. For example, 12.5 t prepaid minus
                        // 3400 kg gives 12.5 - 3.4 = 9.1.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            dun = yudundun - double.Parse(label38.Text.Trim()) / 1000d;
                        }
                        else
                        {
                            dun = yudundun - double.Parse(label38.Text.Trim());
                        }
                        string SQLCommand = "";
                        string SQLCommandchucun = "";
                        if (ccd != 0.044 && yudundun == 0.044)
                        {
                            SQLCommand = "UPDATE Danwei set  yukuan= '" + em + "'  where danweiname='" + sqlzhuanyi(comboBox3.Text.Trim()) + "'";
                            SQLCommandchucun = "UPDATE yucunkuan set  yukuan= '" + em + "'  where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }
                        else if (yudundun != 0.044 && ccd == 0.044)
                        {
                            // Tonnage is written with two decimals, and a trailing ".00" is
                            // stripped. So 9.10 stays "9.10", but 9.00 becomes "9".
                            SQLCommand = "UPDATE Danwei set  yudun = '" + dun.ToString("f2").Replace(".00", "") + "'  where danweiname='" + sqlzhuanyi(comboBox3.Text.Trim()) + "'";
                            SQLCommandchucun = "UPDATE yucunkuan set yudun= '" + dun.ToString("f2").Replace(".00", "") + "'  where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }
                        else if (ccd != 0.044 && yudundun != 0.044)
                        {
                            SQLCommand = "UPDATE Danwei set yukuan= '" + em + "',yudun = '" + dun.ToString("f2").Replace(".00", "") + "' where danweiname='" + sqlzhuanyi(comboBox3.Text.Trim()) + "'";
                            SQLCommandchucun = "UPDATE yucunkuan set yukuan= '" + em + "',yudun = '" + dun.ToString("f2").Replace(".00", "") + "' where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }

                        // In per-product mode only the prepayment table is updated, because the
                        // customer table keeps a single balance per customer. Otherwise both
                        // tables are updated, the customer table first.
                        if (Form1denglu.main.qiyongyucundun == "1")
                        {
                            SQLCommandchucun = SQLCommandchucun + " and pinming='" + sqlzhuanyi(comboBox2.Text.Trim()) + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommandchucun);
                        }
                        else
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommand);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommandchucun);
                        }

                        // The displayed balance and hetongyue follow the money balance when money
                        // prepayment is enabled, and the tonnage balance otherwise.
                        if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            hetongyue = em;
                            label56.Text = "余额:" + em.ToString();
                        }
                        else
                        {
                            hetongyue = Convert.ToDouble(dun.ToString("f2").Replace(".00", ""));
                            label56.Text = "余额:" + dun.ToString("f2").Replace(".00", "");
                        }
                        // The amount delivered so far is this deposit minus the remaining balance.
                        // For example, a deposit of 50 with 9.1 left gives 40.9.
                        leijifahuo = Convert.ToDouble((bencicunshu - hetongyue).ToString("f2").Replace(".00", ""));
                        // This marks the prepaid deduction as already applied.
                        yucunyichulu = true;
                        if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.shangchuanmoshi == "0")
                        {
                            try
                            {
                                Random secently = new Random();
                                if (secently.Next(0, 10) < 7)
                                {
                                    Form1denglu.main.gaibiancunkuan = comboBox3.Text;
                                }
                                else
                                {
                                    Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
                                }
                            }
                            catch { }
                        }
                        if (textBox9.Text.Contains("-") && Form1denglu.main.bei5jin.Length == 2 && comboBox9.Text.Contains("买签"))
                        {
                            comboBox8.Text = "已向卡内充值补贴★★★★★★";
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes into textBox12 a value derived from the weight in label38 and the factor in
        /// textBox11, scaled by the beiyong1 mode and the kgdun unit. When label38 is empty, zero
        /// or negative, textBox12 is left as it was. When textBox11 is empty, zero or negative,
        /// textBox12 is set to "0". The textBox11 &gt; 0 check also keeps every division below off
        /// a zero divisor. A parse failure drops into the outer catch and changes nothing.
        /// </summary>
        private void fangshu()
        {
            try
            {
                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    if ((this.label38.Text.Trim().Length > 0) && (double.Parse(this.label38.Text.Trim()) > 0.0))
                    {
                        if ((this.textBox11.Text.Trim().Length > 0) && (double.Parse(this.textBox11.Text.Trim()) > 0.0))
                        {
                            // Stays 0 for a beiyong1 value outside "0" to "5", so the formatting
                            // below then shows a zero.
                            double num = 0.0;
                            if ((Form1denglu.main.beiyong1 == "0") || (Form1denglu.main.beiyong1 == "3"))
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // A kg weight is taken to tonnes first: 15000 kg with factor
                                    // 1.5 gives 15000 / 1000 / 1.5 = 10.
                                    num = (double.Parse(this.label38.Text.Trim()) / 1000.0) / double.Parse(this.textBox11.Text.Trim());
                                }
                                else
                                {
                                    num = double.Parse(this.label38.Text.Trim()) / double.Parse(this.textBox11.Text.Trim());
                                }
                            }
                            else if ((Form1denglu.main.beiyong1 == "1") || (Form1denglu.main.beiyong1 == "2"))
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    num = (double.Parse(this.label38.Text.Trim()) / 1000.0) * double.Parse(this.textBox11.Text.Trim());
                                }
                                else
                                {
                                    num = double.Parse(this.label38.Text.Trim()) * double.Parse(this.textBox11.Text.Trim());
                                }
                            }
                            else if (Form1denglu.main.beiyong1 == "4")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    num = double.Parse(this.label38.Text.Trim()) * double.Parse(this.textBox11.Text.Trim());
                                }
                                else
                                {
                                    // Modes "4" and "5" work in kg, so here a tonne weight is
                                    // scaled up instead: 15 with factor 2 gives 15 * 1000 * 2 =
                                    // 30000.
                                    num = (double.Parse(this.label38.Text.Trim()) * 1000.0) * double.Parse(this.textBox11.Text.Trim());
                                }
                            }
                            else if (Form1denglu.main.beiyong1 == "5")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    num = double.Parse(this.label38.Text.Trim()) / double.Parse(this.textBox11.Text.Trim());
                                }
                                else
                                {
                                    num = (double.Parse(this.label38.Text.Trim()) * 1000.0) / double.Parse(this.textBox11.Text.Trim());
                                }
                            }
                            // Mode "a" formats with one decimal more than it keeps, then cuts the
                            // last character (two for "0"). The kept digits therefore come from a
                            // value rounded one place further: 2.349 with fangweishu1 "1" gives
                            // "2.35" and then "2.3", and with "0" 3.96 gives "4.0" and then "4".
                            if (Form1denglu.main.fangshi == "a")
                            {
                                if (Form1denglu.main.fangweishu1 == "1")
                                {
                                    // Each assignment to textBox12 raises textBox12_TextChanged.
                                    // With jiluG "1" the fee is therefore worked out from this
                                    // intermediate text and again from the shortened one.
                                    this.textBox12.Text = num.ToString("f2");
                                    try
                                    {
                                        string text1 = this.textBox12.Text.Trim();
                                        this.textBox12.Text = text1.Substring(0, text1.Length - 1);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (Form1denglu.main.fangweishu1 == "2")
                                {
                                    this.textBox12.Text = num.ToString("f3");
                                    try
                                    {
                                        string text2 = this.textBox12.Text.Trim();
                                        this.textBox12.Text = text2.Substring(0, text2.Length - 1);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (Form1denglu.main.fangweishu1 == "0")
                                {
                                    this.textBox12.Text = num.ToString("f1");
                                    try
                                    {
                                        string text3 = this.textBox12.Text.Trim();
                                        this.textBox12.Text = text3.Substring(0, text3.Length - 2);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            else if (Form1denglu.main.fangshi == "b")
                            {
                                // Mode "b" rounds to fangweishu2 decimals. With "2", a whole value
                                // drops its ".00", so 10.004 shows as "10".
                                if (Form1denglu.main.fangweishu2 == "1")
                                {
                                    this.textBox12.Text = num.ToString("f1").Replace(".00", "");
                                }
                                else if (Form1denglu.main.fangweishu2 == "2")
                                {
                                    this.textBox12.Text = num.ToString("f2").Replace(".00", "");
                                }
                                else if (Form1denglu.main.fangweishu2 == "0")
                                {
                                    this.textBox12.Text = num.ToString("f0").Replace(".00", "");
                                }
                            }
                            else
                            {
                                // Any other fangshi shows two decimals, and a whole value is shown
                                // without ".00".
                                this.textBox12.Text = num.ToString("f2").Replace(".00", "");
                            }
                        }
                        else
                        {
                            this.textBox12.Text = "0";
                        }
                    }
                }
                else
                {
                    // With the feature off, both fields are emptied. textBox11_TextChanged then
                    // does not call back here, since it checks the same flag.
                    this.textBox11.Text = "";
                    this.textBox12.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as tanchubei2, for comboBox7 with bei3zu and bei3xiala. Here gaibian is set to
        /// "31bei3" after the catch, so it changes even when the rebuild failed.
        /// </summary>
        private void tanchubei3()
        {
            try
            {
                if (this.textBox3.Text.Trim().Length > 0)
                {
                    string param = "";
                    new bei3("mmmmmmmm").ShowDialog(this, ref param);
                    if (Form1denglu.main.gaibian == "bei3")
                    {
                        try
                        {
                            this.comboBox7.Items.Clear();
                            if (Form1denglu.main.bei3xiala == "1")
                            {
                                this.comboBox7.Items.Remove("        ");
                                this.comboBox7.Items.Add("        ");
                            }
                            for (int i = 0; i < (Form1denglu.main.bei3zu.Length - 1); i++)
                            {
                                this.comboBox7.Items.Add(Form1denglu.main.bei3zu[i].Trim());
                            }
                        }
                        catch
                        {
                        }
                        Form1denglu.main.gaibian = "31bei3";
                    }
                    if (param.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei3xiala == "1")
                        {
                            this.comboBox7.Items.Remove(param);
                            this.comboBox7.Items.Add(param);
                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(param);
                        }
                        else
                        {
                            this.comboBox7.Text = param;
                        }
                    }
                    this.comboBox7.ImeMode = ImeMode.Hangul;
                    this.comboBox7.SelectionStart = this.comboBox7.Text.Length;
                    this.button4.Focus();
                }
            }
            catch
            {
            }
        }

        private void buchongpaishe()
        {
            try
            {
                // Photos are taken only when video is enabled and this serial has not already been
                // captured, as recorded in label44.
                if (Form1denglu.main.shipin == "1" && label44.Text != liushuihaol.Text)
                {
                    string filepath = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                    // Gross captures ("mz") use textBox8 and tare captures use textBox1. When the
                    // weighings are swapped the boxes trade places and the path gets a suffix.
                    // maopibangfei always matches the capture kind.
                    if (maopi == "mz")
                    {
                        if (!zhuanhuanguo)
                        {
                            Form1denglu.main.zhuatupian("mao", liushuihaol.Text.Trim(), filepath, textBox8.Text, liushuihaol.Text.Trim());
                            Form1denglu.main.maopibangfei = "mao";
                        }
                        else
                        {
                            Form1denglu.main.zhuatupian("mao", liushuihaol.Text.Trim(), filepath + "颠倒置换", textBox1.Text, liushuihaol.Text.Trim());
                            Form1denglu.main.maopibangfei = "mao";
                        }
                    }
                    else if (!zhuanhuanguo)
                    {
                        Form1denglu.main.zhuatupian("pi", liushuihaol.Text.Trim(), filepath, textBox1.Text, liushuihaol.Text.Trim());
                        Form1denglu.main.maopibangfei = "pi";
                    }
                    else
                    {
                        Form1denglu.main.zhuatupian("pi", liushuihaol.Text.Trim(), filepath + "颠倒置换", textBox8.Text, liushuihaol.Text.Trim());
                        Form1denglu.main.maopibangfei = "pi";
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        private void shezhiyanse()
        {
            try
            {
                // If building or applying the colour fails, the catch applies a fixed blue to a
                // subset of the controls instead.
                Color colorr = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                chehaoBox.ForeColor = colorr;
                textBox3.ForeColor = colorr;
                comboBox2.ForeColor = colorr;
                comboBox3.ForeColor = colorr;
                comboBox4.ForeColor = colorr;
                textBox4.ForeColor = colorr;
                comboBox5.ForeColor = colorr;
                textBox2.ForeColor = colorr;
                textBox5.ForeColor = colorr;
                comboBox6.ForeColor = colorr;
                comboBox7.ForeColor = colorr;
                comboBox8.ForeColor = colorr;
                comboBox9.ForeColor = colorr;
                textBox43.ForeColor = colorr;
                textBox48.ForeColor = colorr;
                textBox41.ForeColor = colorr;
                textBox37.ForeColor = colorr;
                textBox39.ForeColor = colorr;
                textBox11.ForeColor = colorr;
                textBox12.ForeColor = colorr;
                comboBox1.ForeColor = colorr;
                textBox9.ForeColor = colorr;
                textBox10.ForeColor = colorr;
                textBox1.ForeColor = colorr;
                textBox6.ForeColor = colorr;
                textBox7.ForeColor = colorr;
                textBox8.ForeColor = colorr;
                textBox9.ForeColor = colorr;
                textBox51.ForeColor = colorr;
                comboBox11.ForeColor = colorr;
                comboBox12.ForeColor = colorr;
                textBox24.BackColor = Color.FromArgb(249, 255, 230);
                textBox18.BackColor = Color.FromArgb(249, 255, 230);
                textBox17.BackColor = Color.FromArgb(249, 255, 230);
                textBox19.BackColor = Color.FromArgb(249, 255, 230);
                textBox20.BackColor = Color.FromArgb(249, 255, 230);
                textBox21.BackColor = Color.FromArgb(249, 255, 230);
                textBox31.BackColor = Color.FromArgb(249, 255, 230);
                textBox32.BackColor = Color.FromArgb(249, 255, 230);
                textBox33.BackColor = Color.FromArgb(249, 255, 230);
                textBox25.BackColor = Color.FromArgb(249, 255, 230);
                textBox13.BackColor = Color.FromArgb(249, 255, 230);
                textBox14.BackColor = Color.FromArgb(249, 255, 230);
                textBox15.BackColor = Color.FromArgb(249, 255, 230);
                textBox27.BackColor = Color.FromArgb(249, 255, 230);
                textBox16.BackColor = Color.FromArgb(249, 255, 230);
                textBox22.BackColor = Color.FromArgb(249, 255, 230);
                textBox23.BackColor = Color.FromArgb(249, 255, 230);
                textBox28.BackColor = Color.FromArgb(249, 255, 230);
                textBox29.BackColor = Color.FromArgb(249, 255, 230);
                textBox30.BackColor = Color.FromArgb(249, 255, 230);
                textBox36.BackColor = Color.FromArgb(249, 255, 230);
                textBox38.BackColor = Color.FromArgb(249, 255, 230);
                textBox40.BackColor = Color.FromArgb(249, 255, 230);
                textBox42.BackColor = Color.FromArgb(249, 255, 230);
                textBox50.BackColor = Color.FromArgb(249, 255, 230);
                textBox45.BackColor = Color.FromArgb(249, 255, 230);
            }
            catch
            {
                Color colorr = Color.FromArgb(11, 96, 210);
                textBox8.ForeColor = colorr;
                chehaoBox.ForeColor = colorr;
                textBox3.ForeColor = colorr;
                comboBox2.ForeColor = colorr;
                comboBox3.ForeColor = colorr;
                comboBox4.ForeColor = colorr;
                textBox4.ForeColor = colorr;
                comboBox5.ForeColor = colorr;
                textBox11.ForeColor = colorr;
                textBox12.ForeColor = colorr;
                textBox5.ForeColor = colorr;
                comboBox6.ForeColor = colorr;
                textBox2.ForeColor = colorr;
                comboBox1.ForeColor = colorr;
                textBox6.ForeColor = colorr;
                textBox7.ForeColor = colorr;
                textBox10.ForeColor = colorr;
                textBox9.ForeColor = colorr;
                comboBox7.ForeColor = colorr;
                comboBox8.ForeColor = colorr;
                comboBox9.ForeColor = colorr;
            }
        }

        /// <summary>
        /// 清除称重信息 函数化 11.04后期 
        /// </summary>
        private void qingchu()
        {
            if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
            {
                lab_kaohao.Text = "";
            }
            chalv = 0;
            yukuantixing = 0;
            yuduntixing = 0;
            if (Form1denglu.main.bei1cinei == 44)
            {
                label21.Visible = false;
                label22.Visible = false;
                label23.Visible = false;
                label38.Visible = false;
            }
            tiaomacode = "0";
            yuyinbobao = "[s4]";
            fengding = 0;
            bencicunshu = 0;
            leijifahuo = 0;
            cishusiji = 0;
            huayanlishui = "";
            if (Form1denglu.main.qiyongxiaoshou != "0")
            {
                maopipanduan();//判断 是否毛重 皮重 
            }
            hetongyue = 0;
            em = 0;
            dun = 0;//吨
            ccd = 0.044;
            yudundun = 0.044;
            yucunyichulu = false;
            Form1denglu.main.chechess = "";
            label56.Text = "";
            yuanlaiyunfeidaxie = "";//11.10增加
            yuanlaiyunfei = "0";//11.10增加
            yunfeijine = 0;//11.12
            huancheng = false;
            tebieshu1 = 0;/////11.13
            tebieshu2 = 0;
            chazhangliushui.Text = "";
            zhuanhuanguo = false;
            lingdaoyijian = "0";
            label21.Text = "";
            label22.Text = "";
            label23.Text = "";
            label38.Text = "";
            tihuanguo = false;
            dingxingjine = 0;
            dingxingyufei = 0;
            comboBox11.Text = "";
            comboBox12.Text = "";
            textBox43.Text = "";
            textBox51.Text = "";
            jinxiaoneil.Text = "";//11.15增加
            if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.yunfeinei == "0")
            {
                if (Form1denglu.main.morenyunjia == "0")
                {
                    textBox37.Text = "";
                }
                else
                {
                    textBox37.Text = Form1denglu.main.morenyunjia;//11.13
                }
            }
            else
            {
                textBox39.Text = "0";//11.13
                textBox37.Text = "0";
            }
            textBox39.Text = "";
            textBox41.Text = "";
            textBox43.Text = "";
            textBox48.Text = "";//11.19

            textBox37.Enabled = false;
            textBox41.Enabled = false;
            textBox39.Enabled = false;
            textBox43.Enabled = false;
            comboBox11.Enabled = false;
            comboBox12.Enabled = false;
            yukuan1 = 0;
            yudun1 = 0;
            yucunliushui = "0";
            textBox22.ForeColor = System.Drawing.Color.Black;
            textBox22.Text = Form1denglu.main.danjianame;
            quzhong = 0;
            maoi = 0;
            tishiyunxu = false;
            pii = 0;
            xianzhixinxi = "";
            tongyi = false;
            comboBox7.Enabled = false;
            comboBox8.Enabled = false;
            comboBox9.Enabled = false;
            hetongliang = 0;
            bennianleiji = 0;
            button17.Enabled = false;
            button18.Enabled = false;
            button16.Enabled = false;
            shangcipiliu = "";
            shangcizidingliu = "";
            pzyichang = "0";
            ycxinxi = " ";
            zidingliushui.Text = "";
            textBox8.Enabled = false;

            yiqiandanwei = "";
            yiqiandanjia = 0;
            yiqianpinming = "";
            System.Drawing.Color kuang = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
            textBox7.ForeColor = kuang;
            textBox6.ForeColor = kuang;
            textBox6.Text = "";
            textBox7.Text = "";
            textBox6.Enabled = false;
            textBox7.Enabled = false;
            textBox6.ReadOnly = true;
            textBox7.ReadOnly = true;
            textBox1.ReadOnly = true;
            textBox8.ReadOnly = true;
            textBox4.ReadOnly = true;
            textBox12.ReadOnly = true;//方量
            textBox11.ReadOnly = true;//方量订价
            textBox9.ReadOnly = true;
            textBox5.ReadOnly = true;
            zhangdun = false;
            textBox10.Text = "";
            textBox2.Text = "0";
            textBox2.Enabled = false;
            Form1denglu.main.shimaoshipi = "maoshoufei";
            checkBox1.Enabled = true;
            chexingjianse = false;
            chexingjine = 0;
            chaoxianzhong = 0;
            lishipi = false;
            textBox1.Text = "";
            textBox1.Enabled = false;
            textBox8.Enabled = false;
            comboBox3.Text = "";
            comboBox5.Text = "";
            comboBox6.Text = "";
            checkBox2.Enabled = false;
            checkBox2.Checked = false;
            button10.Enabled = false;
            button11.Enabled = false;
            button12.Enabled = false;
            button13.Enabled = false;
            button14.Enabled = false;
            dayincishu = 0;

            label45.Text = "0";
            label39.Text = "0";
            label40.Text = "0";
            textBox4.Text = "";
            comboBox2.Enabled = false;
            comboBox3.Enabled = false;
            comboBox4.Enabled = false;
            comboBox5.Enabled = false;
            comboBox6.Enabled = false;
            if (Form1denglu.main.pinmingxiala == "1")
            {
                comboBox2.SelectedIndex = comboBox2.Items.IndexOf("        ");
            }
            else
            {
                comboBox2.Text = "";
            }
            if (Form1denglu.main.danweixiala == "1")
            {
                comboBox3.SelectedIndex = comboBox3.Items.IndexOf("        ");
            }
            else
            {
                comboBox3.Text = "";
            }
            if (Form1denglu.main.guigexiala == "1")
            {
                comboBox4.SelectedIndex = comboBox4.Items.IndexOf("        ");
            }
            else
            {
                comboBox4.Text = "";
            }
            if (Form1denglu.main.bei1xiala == "1")
            {
                comboBox5.SelectedIndex = comboBox5.Items.IndexOf("        ");
            }
            else
            {
                comboBox5.Text = "";
            }
            if (Form1denglu.main.bei2xiala == "1")
            {
                comboBox6.SelectedIndex = comboBox6.Items.IndexOf("        ");
            }
            else
            {
                comboBox6.Text = "";
            }
            if (Form1denglu.main.bei3xiala == "1")
            {
                comboBox7.SelectedIndex = comboBox7.Items.IndexOf("        ");
            }
            else
            {
                comboBox7.Text = "";
            }
            if (Form1denglu.main.bei4xiala == "1")
            {
                comboBox8.SelectedIndex = comboBox8.Items.IndexOf("        ");
            }
            else
            {
                comboBox8.Text = "";
            }
            if (Form1denglu.main.bei5xiala == "1")
            {
                comboBox9.SelectedIndex = comboBox9.Items.IndexOf("        ");
            }
            else
            {
                comboBox9.Text = "";
            }
            if (Form1denglu.main.bei6xiala == "1")
            {
                comboBox11.SelectedIndex = comboBox11.Items.IndexOf("        ");
            }
            else
            {
                comboBox11.Text = "";
            }
            if (Form1denglu.main.bei7xiala == "1")
            {
                comboBox12.SelectedIndex = comboBox12.Items.IndexOf("        ");
            }
            else
            {
                comboBox12.Text = "";
            }

            textBox11.Text = "";//方量订价
            textBox12.Text = "";//方量
            textBox4.Enabled = false;
            textBox11.Enabled = false;//方量订价
            textBox12.Enabled = false;//方量
            label31.Text = "";
            label29.Text = "";

            shangcipiliu = "";
            shangcizidingliu = "";
            textBox9.Text = "0";
            comboBox1.Text = "";
            textBox5.Text = "0";
            label38.Text = "";
            button5.BackColor = System.Drawing.Color.Transparent;
            pizhongsibangl.Text = "";
            textBox8.Text = "";
            textBox1.Text = "";
            label23.Text = "";
            maozhongsibangl.Text = "";
            pizhongsibangl.Text = "";
            pizhongshijianl.Text = "";
            maozhongshijianl.Text = "";
            liushuihaol.Text = "";
            button4.BackColor = System.Drawing.Color.Transparent;
            textBox5.ReadOnly = true;
            comboBox1.Enabled = false;
            textBox5.Enabled = false;
            button4.Enabled = false;
            button5.Enabled = false;
            button6.Enabled = false;
            button6.BackColor = System.Drawing.Color.White;
            nianl.Text = System.DateTime.Now.Year.ToString();
            yuel.Text = System.DateTime.Now.Month.ToString();
            ril.Text = System.DateTime.Now.Day.ToString();

            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
            {
                textBox4.Text = Form1denglu.main.morendanjia.ToString();
            }
            if (Form1denglu.main.gongsiname.Contains("万寿菊"))
            {
                comboBox2.Text = "万寿菊";
            }
            if (chehaoBox.Text != "牛")
            {
                textBox17.ForeColor = System.Drawing.Color.Black;
                textBox19.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 检测客户单价
        /// </summary>
        private void jiancekehudanjia(string s, string laiyuan)
        {
            if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && comboBox3.Text.Length > 0 && comboBox2.Text.Length > 0)
            {
                string tttt = "0";
                try
                {
                    string sql = "select pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,liushui from danwei where danweiname='" + comboBox3.Text.Trim() + "' and youdanjia ='1' ";
                    System.Data.DataTable Date = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    foreach (System.Data.DataRow row in Date.Rows)
                    {
                        tttt = "1";
                        if (comboBox2.Text == row[0].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            tttt = row[1].ToString();
                            textBox4.Text = tttt;
                        }
                        else if (comboBox2.Text == row[2].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            tttt = row[3].ToString();
                            textBox4.Text = tttt;
                        }
                        else if (comboBox2.Text == row[4].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            tttt = row[5].ToString();
                            textBox4.Text = tttt;
                        }
                        else if (comboBox2.Text == row[6].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            tttt = row[7].ToString();
                            textBox4.Text = tttt;
                        }
                        else if (comboBox2.Text == row[8].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            tttt = row[9].ToString();
                            textBox4.Text = tttt;
                        }
                        else if (comboBox2.Text == row[10].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            tttt = row[11].ToString();
                            textBox4.Text = tttt;
                        }
                        else
                        {
                            textBox22.ForeColor = System.Drawing.Color.Black;
                            textBox22.Text = Form1denglu.main.danjianame;
                            tttt = "aas";

                            if (comboBox2.Text.Trim().Length > 0)//210518增加
                            {
                                jiancepinpin();
                            }
                        }
                        //客户余额
                        if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            yucunliushui = row[12].ToString();
                            if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name != "管理员")
                            {
                                textBox22.Visible = false;
                                textBox4.Visible = false;
                                label35.Visible = false;
                                textBox23.Visible = false;
                                textBox9.Visible = false;
                                label43.Visible = false;
                            }
                            else
                            {
                                textBox22.Visible = true;
                                textBox4.Visible = true;
                                label35.Visible = true;
                                textBox23.Visible = true;
                                textBox9.Visible = true;
                                label43.Visible = true;
                            }
                        }
                    }
                }
                catch { }
                if (textBox22.Text == "订价")
                {


                    //方量订价
                    if (Form1denglu.main.qiyongfangliang != "0" || (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%") || (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.gongshikouzhong != "%"))
                    {
                        try//如果是方量加订价
                        {
                            string sql = "select fangxi,koulv from pinming where pinmingname = '" + comboBox2.Text.Trim() + "' ";
                            System.Data.DataTable date = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                            foreach (System.Data.DataRow row in date.Rows)
                            {
                                if (Form1denglu.main.qiyongfangliang != "0")
                                {
                                    textBox11.Text = row[0].ToString();
                                }
                                if (Form1denglu.main.guanliankoulv == "1")
                                {
                                    if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                                    {
                                        textBox5.Text = row[1].ToString();
                                    }
                                    if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                                    {
                                        textBox2.Text = row[1].ToString();
                                    }
                                }
                            }
                        }
                        catch { textBox11.Text = "0"; }
                    }
                }
                try
                {
                    if (tttt == "0")
                    {
                        //没有客户订价
                        jiancepinpin();
                    }
                    else
                    {
                        shoufeipanduan();

                    }
                }
                catch { }

            }
            else
            {
                if (comboBox2.Text.Trim().Length > 0)//210518增加
                {
                    jiancepinpin();
                }
            }
        }

        /// <summary>
        /// Clears the identity-card photo, card number, name and address that were read for the
        /// previous vehicle.
        /// </summary>
        private void qingshenfenzheng()
        {
            this.pictureBox2.Visible = false;
            lab_kaohao.Text = "";
            shenfenname = "";
            Address = "";
        }

        /// <summary>
        /// 毛皮判断
        /// </summary>
        private void maopipanduan()
        {
            label2.Location = new System.Drawing.Point(215, 12);
            // A maopi value other than "mz" or "pz" changes only label2's position.
            if (maopi == "mz")
            {
                this.BackColor = maoc;
                maozhongsibangl.Text = name;
                this.Text = "毛重";
                checkBox2.Text = "作为下次" + Form1denglu.main.pizhongname;
                label2.Text = Form1denglu.main.maozhongname + "过磅单";
            }
            else if (maopi == "pz")
            {
                this.BackColor = pic;
                checkBox2.Text = "作为下次" + Form1denglu.main.maozhongname;
                pizhongsibangl.Text = name;
                this.Text = "皮重";
                label2.Text = Form1denglu.main.pizhongname + "过磅单";
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void dayin()
        {
            // A non-numeric weight makes double.Parse throw into the empty catch. Nothing is
            // printed and bobaohanshu is skipped.
            try
            {
                Form1denglu.main.a4lujing = zhaopianlujing + liushuihaol.Text.Substring(0, Form1denglu.main.kongge(liushuihaol.Text)) + "\\" + liushuihaol.Text;
                if (Form1denglu.main.qiyongxp == "1")
                {
                    // The three codes differ only in their weight check: 999 needs a positive
                    // textBox1, 888 a positive textBox8, and 777 none. If the check fails, the
                    // chain reaches the final else and prints normally.
                    if (Form1denglu.main.bei66 == 999 && textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                    {
                        // A blank or "0" label23 prints through yulan2 with 0 and then runs
                        // xiaochaqu; any other value goes through zhengchangdayin.
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            yulan2.dayin(liushuihaol.Text.Trim(), 0);
                            xiaochaqu();
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else if (Form1denglu.main.bei66 == 888 && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0)
                    {
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            yulan2.dayin(liushuihaol.Text.Trim(), 0);
                            xiaochaqu();
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else if (Form1denglu.main.bei66 == 777)
                    {
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            yulan2.dayin(liushuihaol.Text.Trim(), 0);
                            xiaochaqu();
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else
                    {
                        zhengchangdayin();
                    }
                }
                else
                {
                    zhengchangdayin();
                }
                // The broadcast runs only after printing and only when bei3nei is "0".
                if (Form1denglu.main.bei3nei == "0")
                {
                    bobaohanshu();
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on the worker thread. The flag is cleared before printing, so the loop body runs
        /// once per start. An exception only resets the flag.
        /// </summary>
        private void shangchuancc()
        {
            try
            {
                while (Running11)
                {
                    Running11 = false;
                    yulan.dayin(morenbangdan, liushuihaol.Text.Trim(), dayincishu.ToString());
                    this.BeginInvoke(new MethodInvoker(xiaochaqu));
                    Thread.Sleep(800);
                }
            }
            catch
            {
                Running11 = false;
            }


        }

        /// <summary>
        /// 正常打印
        /// </summary>
        private void zhengchangdayin()
        {
            // Any exception, including one from the print path, is swallowed, so the caller gets
            // no sign of failure.
            try
            {
                // Outbound records (出货, 出库, 销售, 发料, 发货) under qiyongpaiche "2" are printed
                // directly and never go through the upload thread.
                if (Form1denglu.main.qiyongpaiche == "2" && (comboBox5.Text == "出货" || comboBox5.Text == "出库" || comboBox5.Text == "销售" || comboBox5.Text == "发料" || comboBox5.Text == "发货"))
                {
                    try
                    {
                        yulan3.dayin(liushuihaol.Text.Trim());
                        xiaochaqu();
                        if (Form1denglu.main.bei2xiao == "0")
                        {
                            button6.Enabled = false;
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "1")
                    {
                        string guiguai = "";
                        Dayintishi dayintishila = new Dayintishi();
                        // guiguai comes back "1" to upload and "2" to print. Any other value, such
                        // as closing the dialog, does neither and leaves button6 enabled.
                        dayintishila.ShowDialog(this, ref guiguai);
                        if (guiguai == "1")
                        {
                            // Running11 is set before the thread starts, so it is already true
                            // when shangchuancc begins.
                            Running11 = true;
                            this.thread1 = new Thread(new ThreadStart(shangchuancc));
                            this.thread1.Start();
                            this.thread1.IsBackground = true;
                            // button6 is disabled only when bei2xiao is "0"; with any other value
                            // it stays usable after the upload starts.
                            if (Form1denglu.main.bei2xiao == "0")
                            {
                                button6.Enabled = false;
                            }
                        }
                        else if (guiguai == "2")
                        {
                            try
                            {
                                yulan3.dayin(liushuihaol.Text.Trim());
                                xiaochaqu();
                                if (Form1denglu.main.bei2xiao == "0")
                                {
                                    button6.Enabled = false;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        // Without the print prompt, every record that is not outbound under
                        // qiyongpaiche "2" is uploaded without printing.
                        Running11 = true;
                        this.thread1 = new Thread(new ThreadStart(shangchuancc));
                        this.thread1.Start();
                        this.thread1.IsBackground = true;
                        if (Form1denglu.main.bei2xiao == "0")
                        {
                            button6.Enabled = false;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void xiaochaqu()
        {
            // Runs after each print. With dayinguanbi "1" the form closes right after printing.
            if (Form1denglu.main.bei2xiao == "0")
            {
                button6.Enabled = false;
                button6.BackColor = Color.Transparent;
            }
            if (Form1denglu.main.dayinguanbi == "1")
            {
                Close();
            }
        }

        /// <summary>
        /// Computes the fee through shoufei from one weight source picked by settings. Empty boxes
        /// are set to "0" first so later parses of them do not throw. label23 and label38 are only
        /// checked for length, so non-numeric text in them ends the method through the catch.
        /// </summary>
        private void shoufeipanduan()
        {



            try
            {

                if (textBox43.Text.Length == 0)
                {
                    textBox43.Text = "0";
                }
                if (textBox5.Text.Length == 0)
                {
                    textBox5.Text = "0";
                }
                if (textBox4.Text.Length == 0)
                {
                    textBox4.Text = "0";
                }
                if (textBox2.Text.Length == 0)
                {
                    textBox2.Text = "0";
                }
                if (textBox11.Text.Length == 0)
                {
                    textBox11.Text = "0";
                }
                if (textBox37.Text.Length == 0)
                {
                    textBox37.Text = "0";
                }


                if (shoufeijisuan)
                {
                    if (Form1denglu.main.bei6jin != "11")
                    {

                        // This blocks the calling thread for 600 ms, except when bei6jin is "11".
                        Thread.Sleep(600);
                    }

                    if (Form1denglu.main.bei33.ToString() == "1")
                    {
                        if (comboBox4.Text == "代磅收费")
                        {
                            if (Form1denglu.main.shoufeimoshi2 == "2")
                            {
                                if (maopi == "mz")
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        // The weight is read with thousands separators removed,
                                        // e.g. "12,340" becomes 12340. textBox1 is parsed without
                                        // removing commas.
                                        shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else
                                {
                                    if (textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                                    {
                                        shoufei(double.Parse(textBox1.Text.Trim()));
                                        // For tare-side weighings the displayed amount is copied
                                        // from textBox9 right after shoufei.
                                        label39.Text = textBox9.Text.Trim();
                                    }

                                }

                            }
                            else if (Form1denglu.main.shoufeimoshi2 == "0")
                            {
                                if (textBox8.Text.Trim().Length > 0)
                                {
                                    shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                }

                            }
                            else
                            {
                                if (Form1denglu.main.qiyonglingkou == "1")
                                {

                                    // With qiyonglingkou "1" the fee uses label38; otherwise it
                                    // uses label23.
                                    if (label38.Text.Trim().Length > 0)
                                    {
                                        shoufei(double.Parse(label38.Text));
                                    }
                                }
                                else
                                {

                                    if (label23.Text.Trim().Length > 0)
                                    {
                                        shoufei(double.Parse(label23.Text));
                                    }
                                }
                            }





                        }
                        else
                        {
                            if (Form1denglu.main.zongzhongshoufei == "1")
                            {
                                if (maopi == "mz")
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else
                                {
                                    if (textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                                    {
                                        shoufei(double.Parse(textBox1.Text.Trim()));
                                        label39.Text = textBox9.Text.Trim();
                                    }

                                }

                            }
                            else
                            {
                                if (Form1denglu.main.maozhongshoufei == "1")
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {

                                        shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                    }

                                }
                                else
                                {
                                    if (Form1denglu.main.qiyonglingkou == "1")
                                    {

                                        if (label38.Text.Trim().Length > 0)
                                        {
                                            shoufei(double.Parse(label38.Text));
                                        }
                                    }
                                    else
                                    {
                                        if (label23.Text.Trim().Length > 0)
                                        {
                                            shoufei(double.Parse(label23.Text));
                                        }
                                    }



                                }
                            }
                        }


                    }
                    else
                    {
                        if (Form1denglu.main.kaiqishoufei != "0")
                        {

                            if (Form1denglu.main.shoufeimoshi2 == "2")
                            {
                                if (maopi == "mz")
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else
                                {
                                    if (textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                                    {
                                        shoufei(double.Parse(textBox1.Text.Trim()));
                                        label39.Text = textBox9.Text.Trim();
                                    }

                                }
                            }
                            else if (Form1denglu.main.shoufeimoshi2 == "0")
                            {
                                if (textBox8.Text.Trim().Length > 0)
                                {
                                    shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.qiyonglingkou == "1")
                                {

                                    if (label38.Text.Trim().Length > 0)
                                    {
                                        shoufei(double.Parse(label38.Text));
                                    }
                                }
                                else
                                {
                                    if (label23.Text.Trim().Length > 0)
                                    {

                                        shoufei(double.Parse((label23.Text)));
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.qiyongdanjia == "1")
                            {

                                if (Form1denglu.main.qiyongdanjia == "1")
                                {
                                    if (Form1denglu.main.zongzhongshoufei == "1")
                                    {
                                        if (maopi == "mz")
                                        {
                                            if (textBox8.Text.Trim().Length > 0)
                                            {
                                                shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                            }
                                        }
                                        else
                                        {
                                            if (textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                                            {
                                                shoufei(double.Parse(textBox1.Text.Trim()));
                                                label39.Text = textBox9.Text.Trim();
                                            }

                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.maozhongshoufei == "1")
                                        {
                                            if (textBox8.Text.Trim().Length > 0)
                                            {
                                                shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                            }


                                        }
                                        else
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "1")
                                            {

                                                if (label38.Text.Trim().Length > 0)
                                                {
                                                    shoufei(double.Parse(label38.Text));
                                                }
                                            }
                                            else
                                            {
                                                if (label23.Text.Trim().Length > 0)
                                                {
                                                    shoufei(double.Parse((label23.Text)));
                                                }
                                            }




                                        }
                                    }
                                }
                            }


                        }
                    }
                }
                else
                {
                    // When no fee calculation is requested, the amount in textBox9 is only
                    // mirrored to the two display fields.
                    textBox51.Text = textBox9.Text;
                    label39.Text = textBox9.Text;
                }

            }
            catch
            {
            }





        }

        /// <summary>
        /// Applies the display settings to the form. Each combo in list mode gets an eight-space
        /// item, selected, as its blank choice. It is removed before it is added, so repeated calls
        /// never leave two copies. In free-text mode the item is removed and the text cleared.
        /// </summary>
        private void fengfengge()
        {

            if (Form1denglu.main.qiyongshurupizhong == "0")
            {
                textBox1.Visible = false;
            }
            else
            {
                textBox1.Visible = true;
            }

            if (Form1denglu.main.quedingtishiB == "1")
            {
                label21.Visible = false;
                textBox8.Visible = true;
            }
            else
            {
                label21.Visible = true;
                textBox8.Visible = false;
            }

            if (Form1denglu.main.bei44 == 1)
            {
                清除内容ToolStripMenuItem.Visible = true;
            }
            else
            {
                清除内容ToolStripMenuItem.Visible = false;
            }


            if (Form1denglu.main.qiehuan == "1")
            {
                button8.Visible = false;
            }
            else
            {
                button8.Visible = true;
            }

            if (Form1denglu.main.yunxujinebianji == "1")
            {
                textBox9.Enabled = true;
                textBox9.ReadOnly = false;
            }
            else
            {
                // When editing is off, the box is only disabled. ReadOnly is left as an earlier
                // call set it.
                textBox9.Enabled = false;
            }

            if (Form1denglu.main.pinmingxiala == "1")
            {
                comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox2.Items.Remove("        ");
                comboBox2.Items.Add("        ");
                comboBox2.SelectedIndex = comboBox2.Items.IndexOf("        ");
            }
            else
            {
                comboBox2.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox2.Items.Remove("        ");
                comboBox2.Text = "";

            }
            if (Form1denglu.main.danweixiala == "1")
            {
                comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox3.Items.Remove("        ");
                comboBox3.Items.Add("        ");
                comboBox3.SelectedIndex = comboBox3.Items.IndexOf("        ");
            }
            else
            {
                comboBox3.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox3.Items.Remove("        ");
                comboBox3.Text = "";

            }
            if (Form1denglu.main.guigexiala == "1")
            {
                comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox4.Items.Remove("        ");
                comboBox4.Items.Add("        ");
                comboBox4.SelectedIndex = comboBox4.Items.IndexOf("        ");

            }
            else
            {
                comboBox4.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox4.Items.Remove("        ");
                comboBox4.Text = "";

            }
            if (Form1denglu.main.bei1xiala == "1")
            {
                comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox5.Items.Remove("        ");
                comboBox5.Items.Add("        ");
                comboBox5.SelectedIndex = comboBox5.Items.IndexOf("        ");
            }
            else
            {
                comboBox5.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox5.Items.Remove("        ");
                comboBox5.Text = "";

            }
            if (Form1denglu.main.bei2xiala == "1")
            {
                comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox6.Items.Remove("        ");
                comboBox6.Items.Add("        ");
                comboBox6.SelectedIndex = comboBox6.Items.IndexOf("        ");

            }
            else
            {
                comboBox6.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox6.Items.Remove("        ");
                comboBox6.Text = "";

            }
            if (Form1denglu.main.bei3xiala == "1")
            {
                comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox7.Items.Remove("        ");
                comboBox7.Items.Add("        ");
                comboBox7.SelectedIndex = comboBox7.Items.IndexOf("        ");

            }
            else
            {
                comboBox7.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox7.Items.Remove("        ");
                comboBox7.Text = "";


            }
            if (Form1denglu.main.bei4xiala == "1")
            {
                comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox8.Items.Remove("        ");
                comboBox8.Items.Add("        ");
                comboBox8.SelectedIndex = comboBox8.Items.IndexOf("        ");

            }
            else
            {
                comboBox8.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox8.Items.Remove("        ");
                comboBox8.Text = "";


            }
            if (Form1denglu.main.bei5xiala == "1")
            {
                comboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox9.Items.Remove("        ");
                comboBox9.Items.Add("        ");
                comboBox9.SelectedIndex = comboBox9.Items.IndexOf("        ");
            }
            else
            {
                comboBox9.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox9.Items.Remove("        ");
                comboBox9.Text = "";


            }
        }

        /// <summary>
        /// 自动称重状态处理
        /// </summary>
        private void zidongzhuangtai()
        {
            // When danshuang is "1", only scale one is checked, whatever textBox10 shows. For
            // either scale, a pending zidongliushui closes the record through the normal path and
            // takes precedence over a pending exit in zdliushui.
            if (Form1denglu.main.danshuang == "1")
            {
                if (Form1denglu.main.zidongliushui1.Trim().Length > 0)
                {
                    danchengzi();
                }
                else if (Form1denglu.main.zdliushui1.Trim().Length > 0)
                {
                    tuichuzidong1();
                }
            }
            else if (textBox10.Text.Trim() == "1号秤")
            {
                if (Form1denglu.main.zidongliushui1.Trim().Length > 0)
                {
                    danchengzi();
                }
                else if (Form1denglu.main.zdliushui1.Trim().Length > 0)
                {
                    tuichuzidong1();
                }
            }
            else
            {
                if (Form1denglu.main.zidongliushui2.Trim().Length > 0)
                {
                    erhaozidong();
                }
                else if (Form1denglu.main.zdliushui2.Trim().Length > 0)
                {
                    tuichuzidong2();
                }
            }
        }

        /// <summary>
        /// 二号秤自动称重
        /// </summary>
        private void erhaozidong()
        {
            double bangcha = 0;
            int minute = 0;
            // bangcha is the current weight minus the weight stored when the record was opened,
            // e.g. 10300 - 10000 = 300.
            bangcha = quzhong - Form1denglu.main.zidongzhong2;
            try
            {
                // If zidongshijian2 is empty or cannot be parsed, the exception is swallowed and
                // shijiancha is saved as 0. The whole span is stored in minutes, so 1 h 5 min
                // stores 65.
                DateTime t1 = System.DateTime.Parse(Form1denglu.main.zidongshijian2);
                DateTime t2 = System.DateTime.Now;
                minute = (int)(t2 - t1).TotalMinutes;
            }
            catch
            {
            }

            try
            {
                // As on scale one, a bangcha over 200 marks the record 磅差过大.
                string sql3 = "UPDATE chengzhong2 set shangchuan='未上传',zhuangtai='" + (Math.Abs(bangcha) > 200 ? "磅差过大" : "正常") + "',beiyong1 = '" + SqlText(this.liushuihaol.Text) + "'";
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    sql3 = sql3 + ",jinxiaoliushui='" + SqlText(this.zidingliushui.Text) + "'";
                }
                else
                {
                    sql3 = sql3 + ",jinxiaoliushui='" + SqlText(jinxiaoneil.Text.Trim()) + "'";
                }
                // Formatting with "f2" and parsing back rounds bangcha to two decimals, e.g.
                // 12.3456 becomes 12.35.
                sql3 = sql3 + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(bangcha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + minute + "' ";
                sql3 = sql3 + " where liushuihao='" + SqlText(Form1denglu.main.zidongliushui2) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                // The in-memory pending state is cleared only after the UPDATE returns. If the
                // UPDATE throws, the catch keeps these values, so the record stays pending.
                Form1denglu.main.zidongliushui2 = "";
                Form1denglu.main.zidongzhong2 = 0;
                Form1denglu.main.zidongshijian2 = "";

                Form1denglu.main.zdzliang2 = 0;
                Form1denglu.main.zdliushui2 = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks up koulv, the price and fangxi for the name in comboBox2 and applies them. With
        /// several matching rows the last one wins. With none, danjia and fangxi stay empty.
        /// </summary>
        private void pinmdanjiashoufei()
        {
            if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zhijiedanjia == "2"))
            {
                string danjia = "";
                string fangxi = "";
                try
                {
                    string cmdText = "select koulv,pinmingdanjia,fangxi from pinming where pinmingname='" + this.comboBox2.Text.Trim().Replace("'", "''") + "' ";
                    DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
                    foreach (DataRow row in table.Rows)
                    {
                        if ((Form1denglu.main.qiyonglingkou == "1") && (Form1denglu.main.gongshikouzhong == "%"))
                        {
                            this.textBox5.Text = row[0].ToString();
                        }
                        danjia = row[1].ToString();
                        fangxi = row[2].ToString();
                    }
                }
                catch
                {
                }
                if (this.comboBox4.Text.Trim() == "代磅收费")
                {
                    this.textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                    this.chexingjine = 0.0;
                    this.chexingjianse = false;
                    try
                    {
                        if ((this.label23.Text.Trim().Length == 0) || (double.Parse(this.label23.Text.Trim()) == 0.0))
                        {
                            this.textBox9.Text = "0";
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // The earlier price is kept when both the name and the unit match the
                        // earlier ones. Otherwise the catalogue price is used only when duodanjia
                        // is "0", and for any other duodanjia textBox4 is left alone.
                        if ((this.yiqianpinming.Trim().Length > 0) && (this.yiqiandanjia > 0.0))
                        {
                            if (this.comboBox2.Text.Trim() == this.yiqianpinming.Trim())
                            {
                                if (this.comboBox3.Text.Trim() == this.yiqiandanwei.Trim())
                                {
                                    this.textBox4.Text = this.yiqiandanjia.ToString();
                                }
                                else if (Form1denglu.main.duodanjia == "0")
                                {
                                    this.textBox4.Text = danjia;
                                }
                            }
                            else if (Form1denglu.main.duodanjia == "0")
                            {
                                this.textBox4.Text = danjia;
                            }
                        }
                        else if (Form1denglu.main.duodanjia == "0")
                        {
                            this.textBox4.Text = danjia;
                        }
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // textBox11 is filled from fangxi only when it holds exactly "0", so a factor
                    // the user typed is not overwritten.
                    if ((Form1denglu.main.qiyongfangliang == "1") && (this.textBox11.Text == "0"))
                    {
                        // This assignment already raises textBox11_TextChanged, which runs fangshu
                        // as well.
                        this.textBox11.Text = fangxi;
                        if (this.textBox11.Text.Trim() != "-")
                        {
                            this.fangshu();
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // The fee is recomputed first. A zero or unparseable price then overrides it
                    // with "0".
                    this.shoufeipanduan();
                    try
                    {
                        if (double.Parse(this.textBox4.Text.Trim()) == 0.0)
                        {
                            this.textBox9.Text = "0";
                            this.label40.Text = "0";
                            if ((maopi != "mz") && (maopi != "mao"))
                            {
                                this.Text = "皮重";
                            }
                            else
                            {
                                this.Text = "毛重";
                            }
                        }
                    }
                    catch
                    {
                        this.textBox9.Text = "0";
                        this.label40.Text = "0";
                        if ((maopi != "mz") && (maopi != "mao"))
                        {
                            this.Text = "皮重";
                        }
                        else
                        {
                            this.Text = "毛重";
                        }
                    }
                }
                catch
                {
                }
            }
        }

        void chexingjiance()
        {
            // chexingxuan is cleared at the end, so one selection triggers at most one lookup
            // pass.
            if (chexingxuan)
            {
                // The method does nothing unless vehicle-type fees, spec-based pricing
                // (zhijiedanjia "3") or freight by spec is enabled.
                if (Form1denglu.main.qiyongchexing == "1" ||
                    Form1denglu.main.zhijiedanjia == "3" ||
                    Form1denglu.main.yunfeixiao != "0")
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
                    catch { }

                    if (comboBox4.Text.Trim().Length > 0)
                    {
                        // The fixed-fee option bypasses the spec tables and uses the ratio fee
                        // with no vehicle-type fee.
                        if (comboBox4.Text.Trim() == "代磅收费")
                        {
                            textBox22.ForeColor = Color.Black;
                            textBox22.Text = Form1denglu.main.danjianame;

                            textBox4.Text = Form1denglu.main.bilishoufei.ToString();   //设置单价
                            chexingjine = 0;
                            chexingjianse = false;

                            try
                            {
                                if (label23.Text.Trim().Length == 0 || Double.Parse(label23.Text.Trim()) == 0)
                                {
                                    textBox9.Text = "0";
                                }
                                else
                                {
                                    shoufeipanduan();
                                }
                            }
                            catch { }

                        }
                        else
                        {
                            //查询规格对应的金额
                            if (Form1denglu.main.qiyongchexing == "1")
                            {
                                try
                                {
                                    // The query fetches the spec's fixed fee (jine) and its
                                    // freight amount (yunfeijine). If several rows match, the last
                                    // row's values win.
                                    string sql5 = "select jine,yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

                                    DataTable dt5 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql5);
                                    foreach (DataRow row in dt5.Rows)
                                    {
                                        // A value that will not parse jumps to the catch, which
                                        // resets chexingjine to 0. The freight fields for that row
                                        // then stay unchanged.
                                        chexingjine = Double.Parse(row[0].ToString());
                                        label39.Text = chexingjine.ToString();                                     

                                        //用户端一次性选择的时候需要判断下
                                        if (Form1denglu.main.yunfeixiao == "1")
                                        {
                                            // Freight is overwritten only when no earlier freight
                                            // was recorded, or when this pass was triggered by a
                                            // fresh selection.
                                            if (yuanlaiyunfei == "0" || chexingxuan == true)
                                            {
                                                yunfeijine = Double.Parse(row[1].ToString());
                                                textBox39.Text = yunfeijine.ToString();

                                                // A positive flat freight replaces per-unit freight,
                                                // so the transport unit price and the related field
                                                // are zeroed. For example, a freight of 50 gives
                                                // textBox37 = "0" and textBox48 = "50".
                                                if (yunfeijine>0)
                                                {
                                                    textBox37.Text ="0";  //加入车型收费选择了时候，清掉运输单价
                                                    textBox41.Text ="0";

                                                    textBox48.Text = yunfeijine.ToString();
                                                }
                                                else if (Form1denglu.main.yunfeinei == "0")
                                                {
                                                    textBox37.Text = Form1denglu.main.morenyunjia;

                                                    sunhao();
                                                }
                                            }
                                        }
                                        else if (Form1denglu.main.yunfeixiao == "2")
                                        {
                                            textBox37.Text = row[1].ToString();
                                        }
                                    }
                                }
                                catch
                                {
                                    chexingjine = 0;
                                }

                                // A positive vehicle-type fee sets the unit price to 0 and puts
                                // the fee directly into textBox9. For example, jine 30 gives price
                                // 0 and fee 30.
                                if (chexingjine > 0)
                                {
                                    textBox4.Text = "0";
                                    textBox9.Text = chexingjine.ToString();
                                    chexingjianse = true;

                                    textBox22.ForeColor = Color.Black;
                                    textBox22.Text = Form1denglu.main.danjianame;
                                }
                                else
                                {
                                    // With no vehicle-type fee, the price falls back to the
                                    // customer-linked price or to the product price.
                                    chexingjine = 0;
                                    chexingjianse = true;

                                    // The Double.Parse here is outside any try. The fee is only
                                    // zeroed while there is no net weight.
                                    if (label23.Text.Trim().Length == 0 || Double.Parse(label23.Text.Trim()) == 0)
                                    {
                                        textBox9.Text = "0";
                                    }

                                    if (Form1denglu.main.kehuliandanjia == "1")
                                    {
                                         chakehuguanlian();
                                    }
                                    else
                                    {
                                        pinmdanjiashoufei();
                                    }
                                }

                                shoufeipanduan();
                            }
                            else if (Form1denglu.main.zhijiedanjia == "3" &&
                                     Form1denglu.main.guigeduodanjia == "0" &&
                                     textBox22.Text != "订价") //之前如果手动调价，这里就不用重设调价
                            {
                                // This path only runs when bei5jin has exactly one character.
                                if (Form1denglu.main.bei5jin.Length == 1)
                                {
                                    chexingjine = 0;

                                    double danjiaV = 0;

                                    try
                                    {
                                        string sqla = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

                                       
                                        // A missing row makes ExecuteScalar's result unusable, so
                                        // the catch leaves danjiaV at 0 and the price becomes 0.
                                        danjiaV = Double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqla).ToString());
                                    }
                                    catch
                                    {
                                        chexingjine = 0;
                                    }

                                    textBox4.Text = danjiaV.ToString();                                   
                                    shoufeipanduan();
                                }
                            }                         
                            else if (Form1denglu.main.yunfeixiao == "1")
                            { 
                               // Same freight rule as in the vehicle-type branch, except the spec
                               // fee (jine) is not looked up.
                               if(yuanlaiyunfei == "0" || chexingxuan == true)
                               {
                                   try
                                   {
                                       string sql4 = "select yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

                                    
                                       yunfeijine =Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql4));
                                       textBox39.Text = yunfeijine.ToString();

                                       if (yunfeijine > 0)
                                       {
                                           textBox37.Text = "0"; //加入车型收费选择了时候，清掉运输单价
                                           textBox41.Text = "0";

                                           textBox48.Text = yunfeijine.ToString();
                                       }
                                       else if (Form1denglu.main.yunfeinei == "0")
                                       {
                                           textBox37.Text = Form1denglu.main.morenyunjia;

                                           sunhao();
                                       }
                                   }
                                   catch
                                   {
                                       yunfeijine = 0;
                                   }
                               }                  
                            }
                            else if (Form1denglu.main.yunfeixiao == "2")
                            {
                                // For yunfeixiao "2" the spec's freight value becomes the
                                // transport unit price, but only on a fresh selection.
                                if (chexingxuan == true)
                                {
                                    try
                                    {
                                        string sql4 = "select yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                        textBox37.Text = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql4)).ToString();
                                    }
                                    catch{}
                                }
                            }
                            else if (textBox22.Text != "订价" && 
                                Form1denglu.main.qiyongdanjia == "1"
                                    && Form1denglu.main.zhijiedanjia == "0" && yiqiandanjia <= 0)
                            {
                                textBox4.Text = Form1denglu.main.morendanjia.ToString();   //设置单价，选择客户后 不再 设置费用0
                            }
                        }
                    }
                    else
                    {
                        // An empty spec clears fengding and the vehicle-type fee. The freight
                        // either goes back to the previously saved value or resets to the default
                        // rate.
                        fengding = 0;

                        if (Form1denglu.main.yunfeixiao == "1")
                        {
                            // yuanlaiyunfei "0" means there is no saved freight to restore.
                            if (yuanlaiyunfei == "0")
                            {
                                yunfeijine = 0;
                                textBox39.Text = "0";
                                if (Form1denglu.main.yunfeinei == "0")
                                {
                                    textBox37.Text = Form1denglu.main.morenyunjia;

                                    sunhao();
                                }
                            }
                            else
                            {                                
                                textBox39.Text = yuanlaiyunfei;
                            }
                        }
                        else if (Form1denglu.main.yunfeixiao == "2")
                        {
                            textBox37.Text = Form1denglu.main.morenyunjia;
                        }

                        chexingjine = 0;

                        // cishusiji limits this price recalculation to once per empty spec.
                        // Clicking the customer combo resets the counter to 0, which allows it
                        // again.
                        if (comboBox4.Text.Trim().Length == 0 && cishusiji < 1)
                        {
                           
                            cishusiji++;

                            // The customer-linked price takes priority, then the product price,
                            // then a fee based only on the net weight. With none of these, the fee
                            // is 0.
                            if (Form1denglu.main.kehuliandanjia == "1")
                            {
                                textBox9.Text = "0";
                                chakehuguanlian();
                            }
                            else if (Form1denglu.main.qiyongdanjia == "1")
                            {
                                pinmdanjiashoufei();
                            }
                            else if (label23.Text.Length > 0)
                            {
                                shoufeipanduan();
                            }
                            else
                            {
                                textBox9.Text = "0";
                            }
                        }

                        if (textBox22.Text != "订价" && Form1denglu.main.qiyongdanjia == "1"
                                && Form1denglu.main.zhijiedanjia == "0" && yiqiandanjia <= 0)
                        {
                            textBox4.Text = Form1denglu.main.morendanjia.ToString();   //设置单价，选择客户后 不再 设置费用0
                        }
                    }

                    // Cleared so that later text changes in this combo do not repeat the lookup
                    // until a new selection sets it again.
                    chexingxuan = false;
                }
            }
        }

        /// <summary>
        /// Resets the price caption and title, then fills the volume factor, deduction rate and
        /// product price from the pinming record. After that it decides between the vehicle-type
        /// amount and product pricing.
        /// </summary>
        private void jiancepinpin()
        {
            textBox22.ForeColor = Color.Black;
            textBox22.Text = Form1denglu.main.danjianame;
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
            catch
            {
            }

            if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.qiyongfangliang == "1" || Form1denglu.main.qiyonglingkou == "1")
            {
                try
                {
                    string sql = "select fangxi,koulv,pinmingdanjia from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "'";
                    DataTable Dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);

                    foreach (DataRow myRow in Dt.Rows)
                    {
                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            textBox11.Text = myRow[0].ToString();
                        }
                        // The product deduction rate goes to textBox5 only for percentage
                        // deductions, and to textBox2 unless wulianxiao is "重量".
                        string kouv = myRow[1].ToString();
                        if (Form1denglu.main.guanliankoulv == "1")
                        {
                            if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                            {
                                textBox5.Text = kouv;
                            }
                            if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                            {
                                textBox2.Text = kouv;
                            }
                        }


                        if (chexingjine == 0 && Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2")
                        {
                            textBox4.Text = myRow[2].ToString();
                        }
                    }
                }

                catch
                {
                    // Any failure in the product lookup leaves the volume factor at "0".
                    textBox11.Text = "0";
                }
            }
            //调用车型金额 车型名称在本地
            if (comboBox2.Text.Trim().Length > 0 && chexingjine == 0 && Form1denglu.main.qiyongdanjia == "1")
            {
                // chexingjiance runs at most until chexingjianse becomes true. A positive vehicle
                // amount replaces the unit price, with the price set to 0 and the amount placed in
                // textBox9.
                if (Form1denglu.main.qiyongchexing == "1" && liushuihaol.Text.Length > 0)
                {
                    if (!chexingjianse)
                    {
                        chexingjiance();
                    }
                    if (chexingjianse)
                    {
                        if (chexingjine > 0 && comboBox4.Text.Trim().Length > 0)
                        {
                            textBox4.Text = "0";
                            textBox9.Text = chexingjine.ToString();
                        }
                        else
                        {
                            pinmdanjiashoufei();
                        }
                    }
                }
                else
                {
                    pinmdanjiashoufei();
                }
                // The default price applies here only when label29 is also blank.
                if (Form1denglu.main.zhijiedanjia == "0" && textBox22.Text != "订价" && Form1denglu.main.qiyongdanjia == "1" && yiqiandanjia <= 0 && label29.Text.Trim().Length==0)
                {
                    textBox4.Text = Form1denglu.main.morendanjia.ToString();
                }
            }
        }

    }
}
