/*
 * Clears, fills and prints the per-record form, with most branches steered by string flags on the
 * shared Form1denglu.main object. CheckCustomerUnitPrice reads a six-slot price row for the name
 * in comboBox3 and the item in comboBox2, then passes control to jiancepinpin or shoufeipanduan.
 * shoufeipanduan picks which weight to hand to shoufei. qingchu puts every per-record field and
 * control back to a blank, mostly disabled state, and button7_Click wraps it with PLC, temp-folder
 * and card-field clearing. dayin and zhengchangdayin choose a print route, and some routes print
 * on a worker thread that posts CloseAfterPrint back to the UI. Many steps end in empty catch
 * blocks, so a failure stops the step without any message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Drawing.Drawing2D;

namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        #region 检测客户单价

        /// <summary>
        /// Runs the lookup only when the kehuliandanjia flag is "1", chexingjine is zero, and both
        /// comboBox3 and comboBox2 hold text. Otherwise it just calls jiancepinpin when an item is
        /// entered. The s and laiyuan arguments are not read here.
        /// </summary>
        private void CheckCustomerUnitPrice(string s,string laiyuan)//检测客户单价
        {
            if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && comboBox3.Text.Length > 0 && comboBox2.Text.Length > 0)
            {
                // After the loop, hasdanjia is "0" if no row came back. It holds the matched price
                // string if a slot matched, or "aas" if rows existed but none matched. The final
                // dispatch sends "0" to jiancepinpin and every other value to shoufeipanduan.
                string hasdanjia = "0";
                try
                {
                    // Single quotes in the trimmed comboBox3 text are doubled, so a name
                    // containing ' still forms a valid literal. Only rows flagged youdanjia='1'
                    // are read. Columns come back as six pin/dan pairs at indexes 0–11, with
                    // liushui at index 12.
                    string vsql1 = "select pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,liushui from danwei where danweiname='" + comboBox3.Text.Trim().Replace("'", "''") + "' and youdanjia ='1' ";
                    DataTable tab1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, vsql1);
                    // If several rows come back, each one is processed in turn. The last row
                    // decides the final textBox4, textBox22, prepaidSerial and field visibility.
                    foreach (DataRow row in tab1.Rows)
                    {
                        // Set as soon as any row exists, so a found row can never fall into the
                        // "0" branch later, even if a slot matched with an empty price.
                        hasdanjia = "1";
                        // Slots are tried in order pin1 to pin6, and the first exact,
                        // case-sensitive match against the untrimmed comboBox2 text wins. Example:
                        // pin2 = "A", dan2 = "12.5" and comboBox2 = "A" gives textBox4 "12.5" and
                        // the DarkRed "订价" marker.
                        if (comboBox2.Text == row[0].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";

                            hasdanjia = row[1].ToString();
                            textBox4.Text = hasdanjia;
                        }
                        else if (comboBox2.Text == row[2].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            hasdanjia = row[3].ToString();
                            textBox4.Text = hasdanjia;
                        }
                        else if (comboBox2.Text == row[4].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            hasdanjia = row[5].ToString();
                            textBox4.Text = hasdanjia;
                        }
                        else if (comboBox2.Text == row[6].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            hasdanjia = row[7].ToString();
                            textBox4.Text = hasdanjia;
                        }
                        else if (comboBox2.Text == row[8].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            hasdanjia = row[9].ToString();
                            textBox4.Text = hasdanjia;
                        }
                        else if (comboBox2.Text == row[10].ToString())
                        {
                            textBox22.ForeColor = System.Drawing.Color.DarkRed;
                            textBox22.Text = "订价";
                            hasdanjia = row[11].ToString();
                            textBox4.Text = hasdanjia; ;
                        }
                        else
                        {
                            // No slot matched: the label goes back to the configured danjianame in
                            // black and hasdanjia becomes "aas". jiancepinpin is called here for a
                            // non-blank item, and because hasdanjia is not "0", shoufeipanduan
                            // also runs at the end.
                            textBox22.ForeColor = System.Drawing.Color.Black;
                            textBox22.Text = Form1denglu.main.danjianame;
                            hasdanjia = "aas";
                            if (comboBox2.Text.Trim().Length > 0)
                            {
                                jiancepinpin();
                            }
                        }
                        // With the qiyongyucunkuan flag on, the row's liushui value is kept in
                        // prepaidSerial. The six price and amount controls are hidden only when
                        // that value is longer than two characters, erhao is "44" and the user
                        // name is not "管理员". In every other case they are shown again.
                        if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            prepaidSerial = row[12].ToString();
                            if (prepaidSerial.Length > 2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name!="管理员")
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
                catch
                {
                }

                // The "订价" text is the signal that a slot matched. qingchu resets it, so it cannot
                // be left over from an earlier record.
                if (textBox22.Text == "订价")
                {
                    // The item lookup runs only if at least one flag combination needs the values
                    // it returns: fangxi when qiyongfangliang is not "0", or koulv when either
                    // deduction mode is on.
                    if (Form1denglu.main.qiyongfangliang != "0" || (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%") || (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.gongshikouzhong != "%"))
                    {
                        try
                        {

                            // Same quote doubling as the price query, this time matching the
                            // trimmed item name against pinmingname.
                            string vsql = "select fangxi,koulv from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "' ";
                            DataTable tabb = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, vsql);
                            foreach (DataRow row in tabb.Rows)
                            {
                                #region 方量

                                // fangxi goes to textBox11 whenever qiyongfangliang is anything
                                // other than "0".
                                if (Form1denglu.main.qiyongfangliang != "0")
                                {
                                    textBox11.Text = row[0].ToString();
                                }
                                #endregion 

                                #region 扣率
                                // koulv is copied only when guanliankoulv is "1". It goes to
                                // textBox5 for the percent deduction mode, and to textBox2 when
                                // qiyongkou2 is on and wulianxiao is not "重量". Both targets can be
                                // written from the same row.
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
                                #endregion


                            }
                        }
                        catch
                        {
                            // A failed query leaves textBox11 at "0" but does not touch textBox5
                            // or textBox2.
                            textBox11.Text = "0";
                        }
                    }
                }

                // Dispatch on the lookup result. Exceptions thrown by either callee are swallowed
                // here.
                try
                {
                    if (hasdanjia == "0")
                    {
                        jiancepinpin();
                    }
                    else
                    {
                        shoufeipanduan();
                    }
                }
                catch
                {
                }
            }
            else if (comboBox2.Text.Trim().Length > 0)
            {
                // Fallback when price lookup is off or its preconditions fail: only a non-blank
                // item triggers jiancepinpin.
                jiancepinpin();
            }


        }
        #endregion
        #region 清楚
        /// <summary>
        /// Resets all per-record state and controls. It has no try/catch, so an exception here, for
        /// example from Color.FromArgb, propagates to the caller. It runs after shared settings
        /// have been applied; button7_Click calls it between setting chehaoBox and choosing the
        /// window title.
        /// </summary>
        private void qingchu()
        {
            ankoujieguo = 0;


            // These six extra entry boxes are both emptied and disabled. shoufeipanduan later
            // turns an empty text into "0".
            textBox53.Enabled = false;
            textBox55.Enabled = false;
            textBox59.Enabled = false;
            textBox63.Enabled = false;
            textBox58.Enabled = false;
            textBox62.Enabled = false;
            textBox53.Text = "";
            textBox55.Text = "";
            textBox59.Text = "";
            textBox63.Text = "";
            textBox58.Text = "";
            textBox62.Text = "";
            textBox49.Text = "";
            textBox47.Text = "";

            yuanlaifeiyong = 0;
            textBox46.Enabled = false;
            textBox46.Text = "";

            linshiyucunliushui = "";
            button24.Visible = false;
            chengzhongzhuangtai = "正常";
            shangciriqi = "";
            maijinpizhong = 0;
            maichupizhong = 0;
            teshudanjia1 = 0;
            teshudanjia2 = 0;
            maozhongshijias = "";
            pizhongshijias = "";
            ConsumptionLimitText = "";
            chalv = 0;
            yukuantixing = 0;
            yuduntixing = 0;
            // When bei1cinei is 44, the four result labels are also hidden, not just emptied.
            if (Form1denglu.main.bei1cinei == 44)
            {
                label21.Visible = false;
                label22.Visible = false;
                label23.Visible = false;
                label38.Visible = false;
            }

            tiaomacode = "0";
            // speechBuffer restarts from its fixed initial value for the next record.
            speechBuffer = "[s4]";

            TotalWeight = 0;
            button21.Text = "取车头重";
            button22.Text = "取车尾重";
            button21.ForeColor = System.Drawing.Color.DimGray;
            button22.ForeColor = System.Drawing.Color.DimGray;
            button21.Enabled = false;
            button22.Enabled = false;

            label42.Text = "";
            fengding = 0;
            fengding2 = 0;

            bencicunshu = 0;
            CumulativeShipment = 0;
            cishusiji = 0;
            huayanlishui = "";
            // maopipanduan runs here mid-reset. The BackColor, window title, checkBox2 caption and
            // label2 it sets survive. The name it writes into maozhongsibangl or pizhongsibangl is
            // blanked again further down this method.
            if (Form1denglu.main.qiyongxiaoshou != "0")
            {
                maopipanduan();
            }
            hetongyue = 0;
            depositRemaining = 0;
            creditRemaining = 0;
            // Unlike the neighbouring fields, these two restart at 0.044 rather than 0. Any code
            // that tests them against zero sees a non-zero value right after a clear.
            depositAmount = 0.04400;
            yudundun = 0.04400;
            depositProcessed = false;


            Form1denglu.main.chechess = "";

            label37.Text = "";

            originalFreightUpper = "";
            originalFreight = "0";

            label33.Text = "";
            label36.Text = "";

            yunfeijine = 0;

            huancheng = false;
            tebieshu1 = 0;
            tebieshu2 = 0;
            chazhangliushui.Text = "";
            label9.Text = "";

            isSwapped = false;
            LeaderOpinion = "0";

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
            jinxiaoneil.Text = "";
            // With freight on and yunfeinei "0", textBox37 takes morenyunjia unless that setting
            // is "0", in which case it is left empty. Otherwise both freight boxes get "0". The
            // next step empties textBox39 in every case, so only textBox37 keeps the value chosen
            // here.
            if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.yunfeinei == "0")
            {
                if (Form1denglu.main.morenyunjia == "0")
                {
                    textBox37.Text = "";
                }
                else
                {
                    textBox37.Text = Form1denglu.main.morenyunjia;
                }
            }
            else
            {
                textBox39.Text = "0";
                textBox37.Text = "0";
            }
            textBox39.Text = "";
            textBox41.Text = "";
            textBox43.Text = "";
            textBox48.Text = "";

            textBox37.Enabled = false;
            textBox41.Enabled = false;
            textBox39.Enabled = false;
            textBox43.Enabled = false;

            comboBox11.Enabled = false;
            comboBox12.Enabled = false;

            PrepaidAmount = 0;
            PrepaidTonnage = 0;
            prepaidSerial = "0";




            // Undoes the DarkRed "订价" marker that CheckCustomerUnitPrice may have set, so its
            // later check starts from the default label.
            textBox22.ForeColor = System.Drawing.Color.Black;
            textBox22.Text = Form1denglu.main.danjianame;




            quzhong = 0;
            PendingGrossCount = 0;
            tishiyunxu = false;


            PendingTareCount = 0;
            limitInfo = "";

            tongyi = false;



            comboBox7.Enabled = false;
            comboBox8.Enabled = false;
            comboBox9.Enabled = false;

            hetongliang = 0;
            YearToDateTotal = 0;

            button17.Enabled = false;
            button18.Enabled = false;
            button16.Enabled = false;

            shangcipiliu = "";
            shangcizidingliu = "";

            pzyichang = "0";
            AbnormalInfo = " ";

            zidingliushui.Text = "";
            textBox8.Enabled = false;
            previousUnit = "";
            yiqiandanjia = 0;
            yiqianpinming = "";


            // Text colour comes from the configured ziR/ziG/ziB components. Color.FromArgb throws
            // if any of them is outside 0–255, and nothing here catches that.
            Color hui = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
            textBox7.ForeColor = hui;
            textBox6.ForeColor = hui;
            textBox6.Text = "";
            textBox7.Text = "";
            textBox6.Enabled = false;
            textBox7.Enabled = false;
            textBox6.ReadOnly = true;
            textBox7.ReadOnly = true;


            textBox1.ReadOnly = true;
            textBox8.ReadOnly = true;
            textBox4.ReadOnly = true;
            textBox12.ReadOnly = true;
            textBox11.ReadOnly = true;
            textBox9.ReadOnly = true;
            textBox5.ReadOnly = true;

            zhangdun = false;

            textBox10.Text = "";
            textBox2.Text = "0";
            textBox2.Enabled = false;

            // Shared flag on the main object, put back to "maoshoufei" for each new record.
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
            // In drop-down-list mode the Text property cannot take arbitrary text, so the
            // eight-space placeholder entry is selected instead. IndexOf returns -1 when the entry
            // is absent, and setting SelectedIndex to -1 just clears the selection.
            // ApplyControlSettings adds this entry for comboBox2 to comboBox9.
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



            textBox11.Text = "";
            textBox12.Text = "";


            textBox4.Enabled = false;
            textBox11.Enabled = false;
            textBox12.Enabled = false;




            label31.Text = "";
            label29.Text = "";

            shangcipiliu = "";
            shangcizidingliu = "";

            textBox9.Text = "0";
            comboBox1.Text = "";
            textBox5.Text = "0";
            label38.Text = "";


            button5.BackColor = Color.Transparent;
            pizhongsibangl.Text = "";
            textBox8.Text = "";
            textBox1.Text = "";
            label23.Text = "";
            maozhongsibangl.Text = "";
            pizhongsibangl.Text = "";
            pizhongshijianl.Text = "";
            maozhongshijianl.Text = "";
            serialNumberLabel.Text = "";
            button4.BackColor = Color.Transparent;

            textBox5.ReadOnly = true;
            comboBox1.Enabled = false;
            textBox5.Enabled = false;
            button4.Enabled = false;
            button5.Enabled = false;
            button6.Enabled = false;
            button6.BackColor = Color.White;

            // Year, month and day labels are refreshed from the local clock at each clear, not
            // when the form opens.
            nianl.Text = DateTime.Now.Year.ToString();
            MonthLabel.Text = DateTime.Now.Month.ToString();
            DayLabel.Text = DateTime.Now.Day.ToString();
            // When unit pricing is on and zhijiedanjia is "0", textBox4 is pre-filled with the
            // configured default price, replacing the empty value set earlier.
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
            {
                textBox4.Text = Form1denglu.main.morendanjia.ToString();
            }
            // When the configured company name contains this text, the item box is pre-filled with
            // the same fixed text.
            if (Form1denglu.main.gongsiname.Contains("万寿菊"))
            {
                comboBox2.Text = "万寿菊";
            }
            // The two foreground colours go back to black unless chehaoBox holds that specific
            // text, in which case whatever colour they had is kept.
            if (chehaoBox.Text != "牛")
            {
                textBox17.ForeColor = System.Drawing.Color.Black;
                textBox19.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion

        #region 清身份证清零
        /// <summary>
        /// Hides pictureBox2 and blanks the card number label plus the shenfenname and Address
        /// fields. button7_Click calls it before qingchu.
        /// </summary>
        private void qingshenfenzheng()
        {
            pictureBox2.Visible = false;
            CardNumberLabel.Text = "";
            shenfenname = "";
            Address = "";
        }
        #endregion



        #region 清空
        /// <summary>
        /// Clear button handler. It optionally sends a PLC command, removes the temp folder, clears
        /// card fields, resets checkboxes and prefixes, then calls qingchu. After that it sets the
        /// window title from maopi and returns focus to textBox3.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // The PLC step needs qiyongkongzhi and morenfangxiang both "1" and moshi "2".
            // duankaiflg00 is cleared before the fixed command string is sent through
            // zhixingPLCzhiling. A failure of either is ignored.
            if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.morenfangxiang == "1")
            {
                try
                {
                    if (Form1denglu.main.moshi == "2")
                    {
                        Form1denglu.main.duankaiflg00 = false;
                        Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                    }
                }
                catch
                {

                }
            }
            label8.Visible = false;
            try
            {
                // With the shipin flag on, the linshi folder under the start-up path is deleted
                // recursively. Directory.Delete throws if the folder is missing or locked, and the
                // empty catch lets the clear continue.
                if (Form1denglu.main.shipin == "1")
                {
                    Directory.Delete(Application.StartupPath + "\\linshi\\", true);
                }
            }
            catch
            {
            }
            qingshenfenzheng();
            // Click counter. Clicks one to five only count up; the sixth makes it 6, which is
            // above 5, so pibaocun and maobaocun are set true and the count goes back to 0.
            leijidianji++;
            if (leijidianji > 5)
            {
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.maobaocun = true;
                leijidianji = 0;
            }


            checkBox1.Checked = false;
            checkBox2.Checked = false;
            checkBox2.Enabled = false;
            checkBox3.Checked = false;
            shougongxiala = false;

            // chehaoBox and textBox19 get their configured default prefixes before qingchu runs.
            // qingchu only recolours textBox19 and never empties these two.
            chehaoBox.Text = Form1denglu.main.chehaoshengfen;
            textBox19.Text = Form1denglu.main.guigename;
            qingchu();
            // Overrides the "毛重" or "皮重" title that maopipanduan may have set inside qingchu with
            // the configured names. Any other maopi value keeps the earlier title.
            if (maopi == "mz")
            {
                Text = Form1denglu.main.maozhongname;
            }
            else if (maopi == "pz")
            {
                Text = Form1denglu.main.pizhongname;
            }
            textBox3.Text = Form1denglu.main.zimu.Trim();
            textBox3.Focus();
            // After textBox3 gets the trimmed zimu prefix, the caret moves one place forward so
            // typing continues after the first prefilled character.
            textBox3.SelectionStart = textBox3.SelectionStart + 1;
        }
        #endregion


        #region 毛皮判断

        /// <summary>
        /// Styles the form for the current maopi value: "mz" uses maoc and the gross captions, "pz"
        /// uses pictureColor and the tare captions. checkBox2's caption always names the opposite
        /// kind. Any other value leaves colours and texts unchanged, apart from label2's fixed
        /// position.
        /// </summary>
        private void maopipanduan()
        {
            label2.Location = new Point(210, 19);
            if (maopi.Equals("mz"))
            {
                BackColor = maoc;
                maozhongsibangl.Text = name;
                Text = "毛重";
                checkBox2.Text = "作为下次" + Form1denglu.main.pizhongname;
                label2.Text = Form1denglu.main.maozhongname + "过磅单";
            }
            else if (maopi.Equals("pz"))
            {
                BackColor = pictureColor;
                checkBox2.Text = "作为下次" + Form1denglu.main.maozhongname;
                pizhongsibangl.Text = name;
                Text = "皮重";
                label2.Text = Form1denglu.main.pizhongname + "过磅单";
            }
        }
        #endregion




        #region 小查曲
        /// <summary>
        /// Post-print step. When bei2xiao is "0", button6 is disabled and made transparent; when
        /// dayinguanbi is "1", the form closes. It is called directly on the UI thread, or posted
        /// with BeginInvoke from the print worker.
        /// </summary>
        private void CloseAfterPrint()
        {
            if (Form1denglu.main.bei2xiao == "0")
            {
                button6.Enabled = false;
                button6.BackColor = System.Drawing.Color.Transparent;
            }
            if (Form1denglu.main.dayinguanbi == "1")
            {
                Close();
            }
        }


        #endregion





        #region 打印带照片


        /// <summary>
        /// Stores the photo path in a4lujing, then chooses between the yulan2 preview print and
        /// zhengchangdayin. Any exception, including a bad Substring length or an unparsable
        /// number, is swallowed and nothing prints.
        /// </summary>
        public void dayin()
        {
            try
            {
                // The path is zhaopianlujing, then the serial cut to the length kongge returns, a
                // backslash, and the full serial. If kongge returned 4 for serial "AB12-0005", the
                // result would be zhaopianlujing + "AB12\AB12-0005". A negative or too-large
                // length makes Substring throw.
                Form1denglu.main.a4lujing = zhaopianlujing + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text)) + "\\" + serialNumberLabel.Text;
                // The yulan2 route is open only when qiyongxp is "1". bei66 = 999 also needs a
                // positive number in textBox1, 888 needs one in textBox8, and 777 needs nothing
                // more. Every other case goes to zhengchangdayin.
                if (Form1denglu.main.qiyongxp == "1")
                {
                    if (Form1denglu.main.bei66 == 999 && textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                    {
                        // The yulan2 print is used only when label23 is empty or "0". A non-zero
                        // label23 switches back to zhengchangdayin. The same rule applies in all
                        // three bei66 branches.
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            yulan2.dayin(serialNumberLabel.Text.Trim(), 0);
                            CloseAfterPrint();
                            if (Form1denglu.main.bei3nei == "0")
                            {
                                bobaohanshu();
                            }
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
                            yulan2.dayin(serialNumberLabel.Text.Trim(), 0);
                            CloseAfterPrint();
                            if (Form1denglu.main.bei3nei == "0")
                            {
                                bobaohanshu();
                            }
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
                            yulan2.dayin(serialNumberLabel.Text.Trim(), 0);
                            CloseAfterPrint();
                            if (Form1denglu.main.bei3nei == "0")
                            {
                                bobaohanshu();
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
                }
                else
                {
                    zhengchangdayin();
                }

            }
            catch
            {
            }


        }
        /// <summary>
        /// Worker-thread body started by zhengchangdayin. Running11 is cleared before printing, so
        /// one start gives one print. Another print happens only if Running11 is set true again
        /// while the thread sleeps.
        /// </summary>
        void shangchuancc()
        {
            try
            {
                while (Running11)
                {
                    Running11 = false;
                    // Prints through yulan with the default ticket layout morenbangdan, the
                    // trimmed serial and the current dayincishu count.
                    yulan.dayin(Form1denglu.main.morenbangdan, serialNumberLabel.Text.Trim(), dayincishu.ToString());

                    // Controls belong to the UI thread, so CloseAfterPrint is queued there with
                    // BeginInvoke instead of being called from the worker.
                    BeginInvoke(new MethodInvoker(CloseAfterPrint));
                    Thread.Sleep(800);
                }
            }
            catch
            {
                // A print failure clears the flag so the loop cannot spin again. The exception is
                // not reported.
                Running11 = false;
            }
        }
        /// <summary>
        /// Chooses between the background yulan print and the synchronous yulan3 print. When
        /// qiyongpaiche and dayintishi are both "1", the choice comes from the record or from a
        /// dialog; otherwise the background print is used directly.
        /// </summary>
        private void zhengchangdayin()
        {
            try
            {
                if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "1")
                {
                    string dayingdingdan = "";
                    // With this bei1name and paichetaitou pair, no dialog is shown: a comboBox5
                    // value of "进货" picks route "1", and anything else, including empty, picks
                    // "2".
                    if (Form1denglu.main.bei1name == "进出货" && Form1denglu.main.paichetaitou == "发货单")
                    {
                        if (comboBox5.Text == "进货")
                        {
                            dayingdingdan = "1";
                        }
                        else
                        {
                            dayingdingdan = "2";
                        }
                    }
                    else
                    {
                        // The modal Dayintishi dialog writes its choice into dayingdingdan by
                        // reference. If the choice stays anything other than "1" or "2", nothing
                        // is printed.
                        Dayintishi dayintishi = new Dayintishi();
                        dayintishi.ShowDialog(this, ref dayingdingdan);
                    }
                    if (dayingdingdan == "1")
                    {
                        // Running11 must be true before Start, or the worker loop exits without
                        // printing. bobaohanshu is called right after the thread starts, so it can
                        // run before the print finishes.
                        Running11 = true;
                        thread1 = new Thread(shangchuancc);
                        thread1.Start();
                        thread1.IsBackground = true;
                        if (Form1denglu.main.bei3nei == "0")
                        {
                            bobaohanshu();
                        }
                    }
                    else if (dayingdingdan == "2")
                    {
                        try
                        {
                            // Route "2" prints on the UI thread, so CloseAfterPrint can be called
                            // directly. A failure skips both CloseAfterPrint and bobaohanshu.
                            yulan3.dayin(serialNumberLabel.Text.Trim());
                            CloseAfterPrint();
                            if (Form1denglu.main.bei3nei == "0")
                            {
                                bobaohanshu();
                            }
                        }
                        catch
                        {

                        }
                    }


                }
                else
                {
                    Running11 = true;
                    thread1 = new Thread(shangchuancc);
                    thread1.Start();
                    thread1.IsBackground = true;
                    if (Form1denglu.main.bei3nei == "0")
                    {
                        bobaohanshu();
                    }
                }
            }
            catch
            {
            }

        }
        #endregion

        #region 收费判断

        /// <summary>
        /// Puts "0" into empty entry boxes so that later parses see numbers, then picks which
        /// weight to pass to shoufei. The first exception ends the whole method silently.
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
                if (textBox53.Text.Length == 0)
                {
                    textBox53.Text = "0";
                }
                if (textBox55.Text.Length == 0)
                {
                    textBox55.Text = "0";
                }
                if (textBox59.Text.Length == 0)
                {
                    textBox59.Text = "0";
                }
                if (textBox63.Text.Length == 0)
                {
                    textBox63.Text = "0";
                }
                if (textBox58.Text.Length == 0)
                {
                    textBox58.Text = "0";
                }
                if (textBox62.Text.Length == 0)
                {
                    textBox62.Text = "0";
                }



                // Without shoufeijisuan, no charge is computed: textBox9's amount is copied into
                // textBox51 and label39 as it stands.
                if (shoufeijisuan)
                {
                    // Three configurations lead to the same weight choices. bei33 = 1 uses the
                    // shoufeimoshi2 rules for comboBox4 "代磅收费" and the zongzhong/maozhong rules
                    // otherwise. kaiqishoufei not "0" uses the shoufeimoshi2 rules. Otherwise the
                    // zongzhong/maozhong rules apply only when qiyongdanjia is "1".
                    if (Form1denglu.main.bei33.ToString() == "1")
                    {
                        #region+++++++++++++++++++++++++++++++++++++++
                        if (comboBox4.Text == "代磅收费")
                        {
                            // Mode "2", like zongzhongshoufei "1", follows maopi. A gross record
                            // charges on textBox8 with commas removed, so "12,340" gives
                            // shoufei(12340). A tare record charges on textBox1 only when it is
                            // positive, then copies textBox9 into label39 as it stands after
                            // shoufei returns.
                            if (Form1denglu.main.shoufeimoshi2 == "2")
                            {
                                if (maopi == "mz")
                                {

                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));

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
                                // Mode "0", like maozhongshoufei "1", always charges on textBox8
                                // with commas removed, whatever the record type. It does not touch
                                // label39.
                                if (textBox8.Text.Trim().Length > 0)
                                {
                                    shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));

                                }
                            }
                            else
                            {
                                // In the remaining mode, the weight comes from label38 when
                                // qiyonglingkou is "1", otherwise from label23. Either label is
                                // parsed without removing commas, and a blank label means no
                                // shoufei call.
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



                        else
                        {
                            if (Form1denglu.main.zongzhongshoufei == "1")
                            {
                                if (maopi == "mz")
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));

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
                            else if (Form1denglu.main.maozhongshoufei == "1")
                            {
                                if (textBox8.Text.Trim().Length > 0)
                                {
                                    shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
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
                        #endregion++++++++++++++++++++++++++++++++++++
                    }
                    else
                    {
                        // A kaiqishoufei value other than "0" turns charging on and uses the same
                        // three shoufeimoshi2 modes as the "代磅收费" case.
                        if (Form1denglu.main.kaiqishoufei != "0")//代表打开收费功能
                        {
                            #region+++++++++++++++++++++++++++++++++++++++
                            if (Form1denglu.main.shoufeimoshi2 == "2")
                            {
                                if (maopi == "mz")
                                {

                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));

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
                                    shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));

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
                            #endregion++++++++++++++++++++++++++++++++++++

                        }
                        else//////代表关闭收费功能
                        {
                            // With charging off, a charge is still computed from weight, but only
                            // when qiyongdanjia is "1".
                            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.qiyongdanjia == "1")
                            {
                                #region+++++++++++++++++++++++++++++++++++++++
                                if (Form1denglu.main.zongzhongshoufei == "1")
                                {
                                    if (maopi == "mz")
                                    {
                                        if (textBox8.Text.Trim().Length > 0)
                                        {
                                            shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));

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
                                else if (Form1denglu.main.maozhongshoufei == "1")
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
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
                                #endregion+++++++++++++++++++++++++++++
                            }
                        }
                    }
                }
                else
                {
                    textBox51.Text = textBox9.Text;
                    label39.Text = textBox9.Text;
                }
            }
            catch
            {
            }


        }
        #endregion


        #region 封风格
        /// <summary>
        /// Applies configuration flags to control visibility, editability and combo-box style.
        /// Because every placeholder entry is removed before it is re-added, calling this more than
        /// once never leaves duplicate placeholder entries.
        /// </summary>
        private void ApplyControlSettings()
        {
            // textBox1 is shown only when qiyongshurupizhong is not "0".
            if (Form1denglu.main.qiyongshurupizhong == "0")
            {
                textBox1.Visible = false;
            }
            else
            {
                textBox1.Visible = true;
            }
            // textBox8 and label21 are mutually exclusive: quedingtishiB "1" shows the text box,
            // any other value shows the label.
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
            // The clear-content menu item is shown only when bei44 is exactly 1.
            if (Form1denglu.main.bei44 == 1)
            {
                清除内容ToolStripMenuItem.Visible = true;
            }
            else
            {
                清除内容ToolStripMenuItem.Visible = false;
            }
            // button8 is hidden when qiehuan is "1" and shown otherwise.
            if (Form1denglu.main.qiehuan == "1")
            {
                button8.Visible = false;
            }
            else
            {
                button8.Visible = true;
            }
            // When yunxujinebianji is "1", the amount boxes textBox9 and textBox46 become
            // editable. Otherwise they are only disabled and their ReadOnly state is left as it
            // was.
            if (Form1denglu.main.yunxujinebianji == "1")
            {
                textBox9.Enabled = true;
                textBox9.ReadOnly = false;
                textBox46.Enabled = true;
                textBox46.ReadOnly = false;
            }
            else
            {
                textBox9.Enabled = false;
                textBox46.Enabled = false;
            }
            // In list mode the eight-space placeholder is removed and re-added at the end of the
            // list, then selected so the box looks blank. Free-text mode drops the placeholder and
            // empties the text. qingchu relies on this same placeholder when it clears comboBox2
            // to comboBox9.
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
        #endregion



    }
}
