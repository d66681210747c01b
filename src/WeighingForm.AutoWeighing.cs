/*
 * Finishes the work that follows a weighing on WeighingForm: printing or uploading the ticket,
 * choosing which weight is passed to shoufei, applying settings to controls, looking up a
 * customer's fixed unit price, and laying out the panels. For automatic weighing, zidongzhuangtai
 * picks scale 1 or 2 from settings. If that scale has a pending serial it completes the record
 * (danchengzi or erhaozidong); if not, it tries the exit update (tuichuzidong1 or tuichuzidong2).
 * These methods compare the current weight quzhong with a weight stored on Form1denglu.main, write
 * one UPDATE to chengzhong1 or chengzhong2, and then clear the pending fields on Form1denglu.main,
 * which is the state every part here shares. SQL is built by string concatenation, with text
 * values passed through EscapeSqlLiteral, and most methods discard exceptions in empty catch
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;
using System.Data.Odbc;

namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// 正常打印
        /// </summary>
        private void zhengchangdayin()
        {
            // Every exception here is discarded, so a failed print or dialog leaves the form as it
            // was, with no message.
            try
            {
                // With qiyongpaiche "2", an outbound value in comboBox5 (any of the five listed
                // words) skips both the dialog and the upload thread. The ticket is printed at
                // once by serial number, and then xiaochaqu runs.
                if (Form1denglu.main.qiyongpaiche == "2" && (comboBox5.Text == "出货" || comboBox5.Text == "出库" || comboBox5.Text == "销售" || comboBox5.Text == "发料" || comboBox5.Text == "发货"))
                {
                    try
                    {
                        yulan3.dayin(SerialNumberLabel.Text.Trim());
                        xiaochaqu();
                        // The button is disabled only when bei2xiao is "0". For any other value it
                        // stays usable after printing.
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
                    // The dialog appears only when qiyongpaiche is "1" and dayintishi is "1". Any
                    // other combination outside the outbound case above goes to the final else and
                    // starts the upload thread without asking.
                    if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "1")
                    {
                        string guiguai = "";
                        Dayintishi dayintishila = new Dayintishi();
                        // The dialog returns the choice through the ref string. "1" starts the
                        // upload thread, "2" prints directly, and any other value, including the
                        // initial empty string, does nothing.
                        dayintishila.ShowDialog(this, ref guiguai);
                        if (guiguai == "1")
                        {
                            Running11 = true;
                            // shangchuancc runs on its own thread, so this method returns without
                            // waiting for it. Running11 is set before the thread starts.
                            this.thread1 = new Thread(new ThreadStart(shangchuancc));
                            this.thread1.Start();
                            this.thread1.IsBackground = true;
                            if (Form1denglu.main.bei2xiao == "0")
                            {
                                button6.Enabled = false;
                            }
                        }
                        else if (guiguai == "2")
                        {
                            try
                            {
                                yulan3.dayin(SerialNumberLabel.Text.Trim());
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
                        // Same upload start as the dialog's "1" choice, used when no prompt is
                        // configured.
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

        /// <summary>
        /// 收费判断
        /// </summary>
        private void shoufeipanduan()  //收费判断
        {
            // A double.Parse failure on any text box or label, such as a letter typed into
            // textBox1, lands in the empty catch, so shoufei is not called and nothing is
            // reported.
            try
            {
                // Three top-level cases, tested in order. First, bei33 is "1". Second,
                // kaiqishoufei is anything but "0". Third, only qiyongdanjia is considered. Each
                // case picks one weight source and passes it to shoufei once.
                if (Form1denglu.main.bei33.ToString() == "1")
                {
                    // When comboBox4 holds 代磅收费, the weight source is chosen by shoufeimoshi2, the
                    // same way as in the kaiqishoufei case. Any other comboBox4 text uses the
                    // zongzhongshoufei / maozhongshoufei priority chain.
                    if (comboBox4.Text == "代磅收费")
                    {
                        if (Form1denglu.main.shoufeimoshi2 == "2")
                        {
                            // In mode "2" the source follows maopi. When it is "mz", textBox8 is
                            // used with commas removed, so "1,250.5" becomes 1250.5. Otherwise
                            // textBox1 is used.
                            if(maopi == "mz") 
                            {
                                if (textBox8.Text.Trim().Length > 0)
                                {
                                    shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
                                }
                            }
                            else
                            {
                                // The && stops at an empty textBox1 before parsing. A value of 0
                                // or below skips charging, and label39 then stays unchanged.
                                if (textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                                {
                                    shoufei(double.Parse(textBox1.Text.Trim()));
                                    // label39 is copied from textBox9 only after shoufei has run
                                    // for the textBox1 weight.
                                    label39.Text = textBox9.Text.Trim();
                                }
                            }
                        }
                        else if (Form1denglu.main.shoufeimoshi2 == "0")
                        {
                            // Mode "0" always uses textBox8, whatever maopi holds.
                            if (textBox8.Text.Trim().Length > 0)
                            {
                                shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
                            }
                        }
                        else
                        {
                            // Every other mode value uses label38 when qiyonglingkou is "1" and
                            // label23 otherwise. The label text is parsed as it stands, without
                            // removing commas.
                            if (Form1denglu.main.qiyonglingkou == "1")
                            {
                                if (label38.Text.Trim().Length > 0)
                                {
                                    shoufei(double.Parse(label38.Text));
                                }
                            }
                            else if (label23.Text.Trim().Length > 0)
                            {
                                shoufei(double.Parse(label23.Text));
                            }
                        }
                    }
                    else
                    {
                        // The flags are tested in priority order: zongzhongshoufei, then
                        // maozhongshoufei, then qiyonglingkou, then label23. Only the first one
                        // that matches picks the weight.
                        if (Form1denglu.main.zongzhongshoufei == "1")
                        {
                            // Same maopi split as in mode "2": textBox8 when maopi is "mz",
                            // otherwise a positive textBox1 followed by the label39 copy.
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
                        else if (Form1denglu.main.qiyonglingkou == "1")
                        {
                            if (label38.Text.Trim().Length > 0)
                            {
                                shoufei(double.Parse(label38.Text));
                            }
                        }
                        else if (label23.Text.Trim().Length > 0)
                        {
                            shoufei(double.Parse(label23.Text));
                        }
                    }
                }
                else if (Form1denglu.main.kaiqishoufei != "0")
                {
                    if (Form1denglu.main.shoufeimoshi2 == "2")
                    {
                        if(maopi == "mz") 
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
                        else if (label23.Text.Trim().Length > 0)
                        {
                            shoufei(double.Parse(label23.Text));
                        }
                    }
                }
                else
                {
                    // Reached only when bei33 is not "1" and kaiqishoufei is "0". A weight is
                    // charged only if qiyongdanjia is "1", using the same priority chain as the
                    // non-代磅收费 branch.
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
                                else if (label23.Text.Trim().Length > 0)
                                {
                                    shoufei(double.Parse(label23.Text));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据设置调整控件显示
        /// </summary>
        private void ApplyUiSettings()
        {
            // Each block maps one string flag to a control state. Only the exact value tested
            // selects the first state, and every other value, including an empty one, selects the
            // else state.
            if (Form1denglu.main.qiyongshurupizhong == "0")
            {
                textBox1.Visible = false;
            }
            else
            {
                textBox1.Visible = true;
            }

            // quedingtishiB "1" shows the editable textBox8 in place of label21. The two controls
            // are never both visible.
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

            // bei44 is compared as a number here, while the other flags are compared as strings.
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

            // The amount box can be edited when yunxujinebianji is "1" or the user name is 管理员.
            // The else branch only disables it and leaves ReadOnly as it was.
            if (Form1denglu.main.yunxujinebianji == "1" || Form1denglu.main.name == "管理员")
            {
                textBox9.Enabled = true;
                textBox9.ReadOnly = false;
            }
            else
            {
                textBox9.Enabled = false;
            }

            // In DropDownList mode only listed items can be chosen. The eight-space item is
            // removed and then added again, so exactly one copy stays at the end of the list, and
            // selecting it gives a blank-looking default. In DropDown mode that item is removed
            // and the text cleared, so free typing starts empty.
            if (Form1denglu.main.pinmingxiala == "1")//品名下拉
            {
                comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox2.Items.Remove((object)"        ");
                comboBox2.Items.Add((object)"        ");
                comboBox2.SelectedIndex = comboBox2.Items.IndexOf((object)"        ");
            }
            else
            {
                comboBox2.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox2.Items.Remove((object)"        ");
                comboBox2.Text = "";
            }

            // Same blank-item handling as comboBox2, driven by danweixiala.
            if (Form1denglu.main.danweixiala == "1") //单位下拉
            {
                comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox3.Items.Remove((object)"        ");
                comboBox3.Items.Add((object)"        ");
                comboBox3.SelectedIndex = comboBox3.Items.IndexOf((object)"        ");
            }
            else
            {
                comboBox3.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox3.Items.Remove((object)"        ");
                comboBox3.Text = "";
            }

            // Same blank-item handling, driven by guigexiala. comboBox4 is also the box whose 代磅收费
            // value shoufeipanduan tests.
            if (Form1denglu.main.guigexiala == "1") //规格下拉
            {
                comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox4.Items.Remove((object)"        ");
                comboBox4.Items.Add((object)"        ");
                comboBox4.SelectedIndex = comboBox4.Items.IndexOf((object)"        ");
            }
            else
            {
                comboBox4.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox4.Items.Remove((object)"        ");
                comboBox4.Text = "";
            }

            // Same blank-item handling for comboBox5, whose text zhengchangdayin checks for the
            // outbound words.
            if (Form1denglu.main.bei1xiala == "1") //自定1下拉
            {
                comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox5.Items.Remove((object)"        ");
                comboBox5.Items.Add((object)"        ");
                comboBox5.SelectedIndex = comboBox5.Items.IndexOf((object)"        ");
            }
            else
            {
                comboBox5.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox5.Items.Remove((object)"        ");
                comboBox5.Text = "";
            }

            // Same blank-item handling, driven by bei2xiala.
            if (Form1denglu.main.bei2xiala == "1") //自定2下拉
            {
                comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox6.Items.Remove((object)"        ");
                comboBox6.Items.Add((object)"        ");
                comboBox6.SelectedIndex = comboBox6.Items.IndexOf((object)"        ");
            }
            else
            {
                comboBox6.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox6.Items.Remove((object)"        ");
                comboBox6.Text = "";
            }

            // Same blank-item handling, driven by bei3xiala.
            if (Form1denglu.main.bei3xiala == "1")
            {
                comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox7.Items.Remove((object)"        ");
                comboBox7.Items.Add((object)"        ");
                comboBox7.SelectedIndex = comboBox7.Items.IndexOf((object)"        ");
            }
            else
            {
                comboBox7.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox7.Items.Remove((object)"        ");
                comboBox7.Text = "";
            }
        }

        /// <summary>
        /// 自动称重状态处理
        /// </summary>
        private void zidongzhuangtai()
        {
            // When danshuang is "1", scale 1 is always used. Otherwise textBox10 must read exactly
            // 1号秤 to choose scale 1, and any other text chooses scale 2. For each scale, a pending
            // zidongliushui serial takes precedence over zdliushui, and if both are blank after
            // Trim nothing happens.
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
            // Completes a pending scale-2 automatic record. The difference from the stored weight
            // and the minutes since the stored time are written to the row whose liushuihao is
            // zidongliushui2.
            double bangcha = 0;
            int minute = 0;
            // A positive value means the current weight is higher than the stored one. For
            // example, quzhong 15300 and zidongzhong2 15050 give 250, which is over 200.
            bangcha = quzhong - Form1denglu.main.zidongzhong2;
            try
            {
                // If zidongshijian2 is empty or cannot be parsed, the exception is swallowed and
                // shijiancha is saved as 0. The whole span is stored in minutes, so 1 h 5 min
                // stores 65.
                DateTime t1 = System.DateTime.Parse(Form1denglu.main.zidongshijian2);
                DateTime t2 = System.DateTime.Now;
                // Truncates toward zero, so 65.9 minutes becomes 65.
                minute = (int)(t2 - t1).TotalMinutes;
            }
            catch
            {
            }

            try
            {
                // As on scale one, a bangcha over 200 marks the record 磅差过大.
                string sql3 = "UPDATE chengzhong2 set shangchuan='未上传',zhuangtai='" + (Math.Abs(bangcha) > 200 ? "磅差过大" : "正常") + "',beiyong1 = '" + EscapeSqlLiteral(this.SerialNumberLabel.Text) + "'";
                // The liushuiguize setting "dangri" stores zidingliushui's text as jinxiaoliushui.
                // Any other value stores the trimmed jinxiaoneil text.
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    sql3 = sql3 + ",jinxiaoliushui='" + EscapeSqlLiteral(this.zidingliushui.Text) + "'";
                }
                else
                {
                    sql3 = sql3 + ",jinxiaoliushui='" + EscapeSqlLiteral(jinxiaoneil.Text.Trim()) + "'";
                }
                // bangcha is formatted with "f2" and converted back, so it is stored rounded to
                // two decimals, for example 3.14159 becomes 3.14. baocunshijian uses a fixed
                // yyyy-MM-dd HH:mm:ss text.
                sql3 = sql3 + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(bangcha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + minute + "' ";
                // This WHERE clause matches only the serial, without the status filter that
                // tuichuzidong2 uses.
                sql3 = sql3 + " where liushuihao='" + EscapeSqlLiteral(Form1denglu.main.zidongliushui2) + "'";
                // The pending fields are cleared only after the UPDATE returns. If it throws, the
                // catch skips the clearing, so the serial stays set and a later zidongzhuangtai
                // call takes this path again.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                Form1denglu.main.zidongliushui2 = "";
                Form1denglu.main.zidongzhong2 = 0;
                Form1denglu.main.zidongshijian2 = "";

                // Clearing the zd fields as well stops a later zidongzhuangtai call from running
                // tuichuzidong2 for the same weighing.
                Form1denglu.main.zdzliang2 = 0;
                Form1denglu.main.zdliushui2 = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// 一号秤退出自动称重
        /// </summary>
        private void tuichuzidong1()
        {
            // Exit path for scale 1. The row named by zdliushui1 is updated only when the exit is
            // recent and the weight has barely changed. In every case where no exception is
            // thrown, the zd fields and the Gongsi column are cleared.
            try
            {
                double bangcha = 0;
                int minute2 = 0;
                TimeSpan nCha;
                int hour = 0;
                // Compared with zdzliang1, not with zidongzhong1, which danchengzi uses.
                bangcha = quzhong - Form1denglu.main.zdzliang1;

                // zdtuishi1 is a DateTime, so no parsing is needed. A zdtuishi1 later than now
                // gives a negative span.
                nCha = System.DateTime.Now - Form1denglu.main.zdtuishi1;
                try
                {
                    int day = nCha.Days;
                    minute2 = (int)nCha.TotalMinutes; ;//获取相差的分钟数
                    // Hours is a part of the span, not a total. Stripping "-" turns a negative
                    // value into its size, e.g. -1 becomes 1, so a zdtuishi1 slightly in the
                    // future still counts as close.
                    hour = int.Parse(nCha.Hours.ToString().Replace("-", ""));
                    // The stored minute count is made non-negative by removing the sign, so -15
                    // becomes 15.
                    minute2 = int.Parse(minute2.ToString().Replace("-", ""));
                }
                catch
                {

                }


                // Days is the signed whole-day part and hour is the unsigned hour part. For
                // example, 90 minutes ago with bangcha 50 passes. Three hours ago, a bangcha of
                // 150, or a bangcha of -1 or below fails, and then only the zd fields and Gongsi
                // are cleared.
                if (nCha.Days == 0 && hour < 2 && bangcha > -1 && bangcha < 120)
                {
                    try
                    {
                        // zhuangtai is set to 正常 unconditionally here, because the range check
                        // above already kept bangcha between -1 and 120.
                        string sql3 = "UPDATE chengzhong1 set shangchuan='未上传',zhuangtai='正常',beiyong1 = '" + EscapeSqlLiteral(this.SerialNumberLabel.Text) + "',beiyong2='" + EscapeSqlLiteral(xianjinleixing) + "'";

                        sql3 = sql3 + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(bangcha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + minute2 + "' ";
                        if (Form1denglu.main.liushuiguize == "dangri")
                        {
                            sql3 = sql3 + ",jinxiaoliushui='" + EscapeSqlLiteral(this.zidingliushui.Text) + "'";
                        }
                        else
                        {
                            sql3 = sql3 + ",jinxiaoliushui='" + EscapeSqlLiteral(jinxiaoneil.Text.Trim()) + "'";
                        }
                        // The condition zhuangtai <> '正常' limits the UPDATE to rows not already
                        // marked 正常, so running it again does not overwrite a completed row.
                        sql3 = sql3 + " where liushuihao='" + EscapeSqlLiteral(Form1denglu.main.zdliushui1) + "' and zhuangtai <> '正常'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                        // On success both sets of pending fields are cleared before Gongsi is
                        // updated. If the UPDATE throws, none of them are cleared and Gongsi is
                        // left alone.
                        Form1denglu.main.zidongliushui1 = "";
                        Form1denglu.main.zidongzhong1 = 0;
                        Form1denglu.main.zidongshijian1 = "";


                        Form1denglu.main.zdzliang1 = 0;
                        Form1denglu.main.zdliushui1 = "";
                        gengxingongsi1();
                    }
                    catch
                    {
                    }
                }
                else
                {

                    // When the check fails, zidongliushui1, zidongzhong1 and zidongshijian1 are
                    // kept. Only the zd fields and the stored Gongsi value are reset.
                    Form1denglu.main.zdzliang1 = 0;
                    Form1denglu.main.zdliushui1 = "";
                    gengxingongsi1();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 二号秤退出自动称重
        /// </summary>
        private void tuichuzidong2()
        {
            // Scale-2 counterpart of tuichuzidong1, with the same time and weight window. It uses
            // zdzliang2, zdtuishi2 and zdliushui2.
            try
            {
                double bangcha = 0;
                int minute2 = 0;
                TimeSpan nCha;
                int hour = 0;
                bangcha = quzhong - Form1denglu.main.zdzliang2;

                nCha = System.DateTime.Now - Form1denglu.main.zdtuishi2;
                try
                {
                    int day = nCha.Days;
                    minute2 = (int)nCha.TotalMinutes; ;//获取相差的分钟数
                    // As on scale 1, the hour part and the minute total have their sign removed,
                    // so a zdtuishi2 slightly in the future still counts as recent.
                    hour = int.Parse(nCha.Hours.ToString().Replace("-", ""));
                    minute2 = int.Parse(minute2.ToString().Replace("-", ""));
                }
                catch
                {

                }


                // The same window as on scale 1: the same day, an hour part under 2, and bangcha
                // greater than -1 and less than 120.
                if (nCha.Days == 0 && hour < 2 && bangcha > -1 && bangcha < 120)
                {
                    try
                    {
                        // Unlike scale 1, zhuangtai is appended after jinxiaoliushui instead of
                        // being set in the first part of the statement.
                        string sql3 = "UPDATE chengzhong2 set shangchuan='未上传',beiyong1 = '" + EscapeSqlLiteral(this.SerialNumberLabel.Text) + "',beiyong2='" + EscapeSqlLiteral(xianjinleixing) + "'";

                        sql3 = sql3 + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(bangcha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + minute2 + "'";
                        if (Form1denglu.main.liushuiguize == "dangri")
                        {
                            sql3 = sql3 + ",jinxiaoliushui='" + EscapeSqlLiteral(this.zidingliushui.Text) + "'";
                        }
                        else
                        {
                            sql3 = sql3 + ",jinxiaoliushui='" + EscapeSqlLiteral(jinxiaoneil.Text.Trim()) + "'";
                        }
                        if (Math.Abs(bangcha) > 200)
                        {
                            sql3 = sql3 + ",zhuangtai='磅差过大'";
                        }
                        else
                        {
                            sql3 = sql3 + ",zhuangtai='正常'";
                        }
                        // As on scale 1, rows already marked 正常 are not touched.
                        sql3 = sql3 + " where liushuihao='" + EscapeSqlLiteral(Form1denglu.main.zdliushui2) + "' and zhuangtai <> '正常'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                        Form1denglu.main.zidongliushui2 = "";
                        Form1denglu.main.zidongzhong2 = 0;
                        Form1denglu.main.zidongshijian2 = "";

                        Form1denglu.main.zdzliang2 = 0;
                        Form1denglu.main.zdliushui2 = "";
                        gengxingongsi2();
                    }
                    catch
                    {
                    }
                }
                else
                {

                    // On failure only the zd fields and Gongsi are reset, and the zidong fields
                    // are kept.
                    Form1denglu.main.zdzliang2 = 0;
                    Form1denglu.main.zdliushui2 = "";
                    gengxingongsi2();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 一号秤更新公式
        /// </summary>
        private void gengxingongsi1()
        {
            // This statement has no WHERE clause, so every Gongsi row gets zdliushui1 set to a
            // single space rather than an empty string.
            string sql = "UPDATE Gongsi set zdliushui1=' '";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
        }
        /// <summary>
        /// 二号秤更新公式
        /// </summary>
        private void gengxingongsi2()
        {
            // This statement has no WHERE clause, so every Gongsi row gets zdliushui2 set to a
            // single space.
            string sql = "UPDATE Gongsi set zdliushui2=' '";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil. A null value becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 一号秤单程自动称重
        /// </summary>
        private void danchengzi()
        {
            // Completes a pending scale-1 automatic record, the same way erhaozidong does for
            // scale 2. The row is matched by zidongliushui1 and compared with zidongzhong1.
            double bangcha = 0;
            int minute = 0;
            // For example, quzhong 8000 and zidongzhong1 8150 give -150. Its absolute value is not
            // over 200, so the status is 正常.
            bangcha = quzhong - Form1denglu.main.zidongzhong1;
            try
            {
                // If zidongshijian1 is empty or cannot be parsed, shijiancha is saved as 0. The
                // whole span is stored in minutes, so 1 h 5 min stores 65.
                DateTime t1 = System.DateTime.Parse(Form1denglu.main.zidongshijian1);
                DateTime t2 = System.DateTime.Now;
                minute = (int)(t2 - t1).TotalMinutes;
            }
            catch
            {
            }

            try
            {
                string sql3 = "UPDATE chengzhong1 set shangchuan='未上传',beiyong1 = '" + EscapeSqlLiteral(this.SerialNumberLabel.Text) + "'";
                // The same liushuiguize choice as on scale 2 decides which serial is stored as
                // jinxiaoliushui.
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    sql3 = sql3 + ",jinxiaoliushui='" + EscapeSqlLiteral(this.zidingliushui.Text) + "'";
                }
                else
                {
                    sql3 = sql3 + ",jinxiaoliushui='" + EscapeSqlLiteral(jinxiaoneil.Text.Trim()) + "'";
                }
                // The 200 limit applies to the absolute difference, so both -201 and 201 are
                // marked 磅差过大.
                if (Math.Abs(bangcha) > 200)
                {
                    sql3 = sql3 + ",zhuangtai='磅差过大'";
                }
                else
                {
                    sql3 = sql3 + ",zhuangtai='正常'";
                }

                sql3 = sql3 + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(bangcha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + minute + "' ";
                sql3 = sql3 + " where liushuihao='" + EscapeSqlLiteral(Form1denglu.main.zidongliushui1) + "'";
                // As on scale 2, a failed UPDATE leaves the pending serial and weight in place, so
                // the completion runs again on a later call.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                Form1denglu.main.zidongliushui1 = "";
                Form1denglu.main.zidongzhong1 = 0;
                Form1denglu.main.zidongshijian1 = "";

                Form1denglu.main.zdzliang1 = 0;
                Form1denglu.main.zdliushui1 = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// 指定客户单价
        /// </summary>
        private void CheckCustomerUnitPrice(string s, string laiyuan)
        {
            // The lookup runs only when kehuliandanjia is "1", chexingjine is 0, and both
            // comboBox3 and comboBox2 have text. Otherwise jiancepinpin is called, but only if the
            // product text is not blank.
            if (Form1denglu.main.kehuliandanjia == "1" && this.chexingjine == 0 && comboBox3.Text.Length > 0 && comboBox2.Text.Length > 0)
            {
                // panduan stays "0" only if the query returns no rows. Each row sets it to "1"
                // first, and then to a matched price or to "aas".
                string panduan = "0";
                try
                {
                    // Each danwei row holds up to six product/price pairs (pin1/dan1 to pin6/dan6)
                    // and a liushui value. Only rows with youdanjia '1' for this customer are
                    // read.
                    string sql = "select pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,liushui from danwei where danweiname='" + EscapeSqlLiteral(comboBox3.Text.Trim()) + "' and youdanjia ='1' ";
                    DataTable drr = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    // If several rows match, they are processed in order and the last row's
                    // results stay in the text boxes and in panduan.
                    foreach (DataRow list in drr.Rows)
                    {
                        panduan = "1";
                        // The pairs are tested in order and the first product equal to comboBox2's
                        // untrimmed text wins. Its price goes to textBox4, and textBox24 shows 订价
                        // in dark red.
                        if (comboBox2.Text == list[0].ToString())//筛选
                        {
                            textBox24.Text = "订价";
                            textBox24.ForeColor = Color.DarkRed;
                            panduan = list[1].ToString();
                            textBox4.Text = panduan;

                        }
                        else if (comboBox2.Text == list[2].ToString())//筛选
                        {
                            textBox24.Text = "订价";
                            textBox24.ForeColor = Color.DarkRed;
                            panduan = list[3].ToString();
                            textBox4.Text = panduan;

                        }
                        else if (comboBox2.Text == list[4].ToString())//筛选
                        {
                            textBox24.Text = "订价";
                            textBox24.ForeColor = Color.DarkRed;
                            panduan = list[5].ToString();
                            textBox4.Text = panduan;

                        }
                        else if (comboBox2.Text == list[6].ToString())//筛选
                        {
                            textBox24.Text = "订价";
                            textBox24.ForeColor = Color.DarkRed;
                            panduan = list[7].ToString();
                            textBox4.Text = panduan;

                        }
                        else if (comboBox2.Text == list[8].ToString())//筛选
                        {
                            textBox24.Text = "订价";
                            textBox24.ForeColor = Color.DarkRed;
                            panduan = list[9].ToString();
                            textBox4.Text = panduan;

                        }
                        else if (comboBox2.Text == list[10].ToString())//筛选
                        {
                            textBox24.Text = "订价";
                            textBox24.ForeColor = Color.DarkRed;
                            panduan = list[11].ToString();
                            textBox4.Text = panduan;

                        }
                        else
                        {
                            // When no pair matches, the label goes back to danjianame in black and
                            // panduan becomes "aas". jiancepinpin runs at once if a product is
                            // entered.
                            textBox24.Text = Form1denglu.main.danjianame;
                            textBox24.ForeColor = Color.Black;
                            panduan = "aas";

                            if (comboBox2.Text.Trim().Length > 0 )
                            {
                                jiancepinpin();
                            }
                        }

                        //余额
                        if(Form1denglu.main.qiyongyucunkuan == "1") {
                            // With qiyongyucunkuan on, the row's liushui value is kept in
                            // StockSerial. The price and amount controls are hidden only when it
                            // is longer than two characters, erhao is "44" and the user is not
                            // 管理员. Otherwise they are shown again.
                            StockSerial = list[12].ToString();
                            if (StockSerial.Length>2 && Form1denglu.main.erhao == "44"  && Form1denglu.main.name != "管理员") 
                            {
                                textBox24.Visible = false;
                                textBox4.Visible = false;
                                label35.Visible = false;
                                textBox25.Visible = false;
                                textBox9.Visible = false;
                                label43.Visible = false;
                            }else {
                                textBox24.Visible = true;
                                textBox4.Visible = true;
                                label35.Visible = true;
                                textBox25.Visible = true;
                                textBox9.Visible = true;
                                label43.Visible = true;
                            }
                        }
                        
                        
                    }
                }
                catch
                {
                }

                // Only a price taken from the customer table loads the product's fangxi and koulv
                // values.
                if (textBox24.Text == "订价")
                {
                    // && binds tighter than ||. The test is qiyongfangliang "1", or qiyonglingkou
                    // "1" with "%" gongshikouzhong, or qiyongkou2 "1" with any other
                    // gongshikouzhong.
                    if (Form1denglu.main.qiyongfangliang == "1" || Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%" || Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.gongshikouzhong != "%") 
                    {
                        try
                        {
                            string sql1 = "select fangxi,koulv from pinming where pinmingname = '" + EscapeSqlLiteral(comboBox2.Text.Trim()) + "' ";
                            DataTable list1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql1);
                            foreach (DataRow befor1 in list1.Rows)
                            {
                                if (Form1denglu.main.qiyongfangliang == "1")
                                {
                                    textBox11.Text = befor1[0].ToString();
                                }
                                if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                                {
                                    textBox5.Text = befor1[1].ToString();
                                }
                                // In the loop, the textBox2 copy depends on wulianxiao, not on the
                                // gongshikouzhong test used in the outer condition.
                                if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                                {
                                    textBox2.Text = befor1[1].ToString();
                                }
                            }
                        }
                        catch
                        {
                            // A failed pinming query sets only textBox11 to "0", and the other
                            // boxes keep their values.
                            textBox11.Text = "0";
                        }
                    }
                }
                try
                {
                    // With no customer rows, jiancepinpin runs. Any other outcome, including "aas"
                    // where jiancepinpin has already run, goes to shoufeipanduan.
                    if (panduan == "0")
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
                jiancepinpin();
            }
        }
        /// <summary>
        /// 设置大小
        /// </summary>
        private void ApplyPanelSizes()
        {
            // youce above 1 uses a fixed layout that depends only on qiyongkou2 and LeftColumnMax.
            // Otherwise LeftColumnMax thresholds choose among four layouts. Size sets the whole
            // form's size each time.
            if (youce > 1)
            {
                panel1.Location = new Point(6, 81);
                panel6.Location = new Point(15, 60);
                panel4.Location = new Point(7, 59);
                if (Form1denglu.main.qiyongkou2 == "1")
                {
                    // With qiyongkou2 on, more than 5 left-column rows hide panel5 and make the
                    // form 505 tall. Five or fewer show panel5 below panel2 at 490.
                    if (LeftColumnMax > 5)
                    {
                        panel5.Visible = false;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(7, 400);
                        panel3.Location = new Point(5, 8);
                        panel2.Size = new Size(510, 54);

                        Size = new System.Drawing.Size(632, 505);

                    }
                    else
                    {
                        // panel5 is hidden and then shown again in this branch, so it ends up
                        // visible.
                        panel5.Visible = false;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel5.Visible = true;

                        panel5.Location = new Point(7, 390);
                        panel5.Size = new Size(511, 88);
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(7, 359);
                        panel3.Location = new Point(5, 8);
                        panel2.Size = new Size(510, 54);

                        Size = new System.Drawing.Size(632, 490);

                    }
                }
                else
                {
                    panel5.Visible = false;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(7, 400);
                    panel3.Location = new Point(5, 8);
                    panel2.Size = new Size(510, 54);

                    Size = new System.Drawing.Size(632, 505);
                }
            }
            else
            {
                // This branch covers youce of 1 or below. When charging is on and youce is exactly
                // 1, the unit-price controls are hidden and the amount controls are moved left.
                // The column-based layout below is still applied afterwards.
                if (Form1denglu.main.kaiqishoufei != "0" && youce == 1)
                {
                    panel1.Location = new Point(6, 81);
                    panel6.Location = new Point(15, 60);
                    panel4.Location = new Point(7, 59);
                    textBox24.Visible = false;
                    textBox4.Visible = false;
                    label35.Visible = false;
                    textBox25.Location = new Point(314, 172);
                    textBox9.Location = new Point(390, 168);
                    label43.Location = new Point(474, 174);
                }

                // The layouts are tested from the most columns down. 6 or more hides panel5 with a
                // height of 515, 5 shows panel5 with a height of 503, 4 or youce 1 gives 472, and
                // anything else gives 456. For example, LeftColumnMax 3 with youce 1 gets the
                // third layout.
                if (LeftColumnMax >= 6)
                {
                    panel1.Location = new Point(6, 81);
                    panel6.Location = new Point(15, 60);
                    panel4.Location = new Point(7, 59);
                    panel5.Visible = false;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(7, 400);
                    panel3.Location = new Point(5, 8);
                    panel2.Size = new Size(510, 54);

                    Size = new System.Drawing.Size(632, 515);

                }
                else if (LeftColumnMax >= 5)
                {
                    panel1.Location = new Point(6, 81);
                    panel6.Location = new Point(15, 60);
                    panel4.Location = new Point(7, 59);
                    panel5.Visible = false;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel5.Visible = true;

                    panel5.Location = new Point(7, 430);
                    panel5.Size = new Size(511, 128);
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(7, 359);
                    panel3.Location = new Point(5, 21);
                    panel2.Size = new Size(510, 74);

                    Size = new System.Drawing.Size(632, 503);
                }
                else if (LeftColumnMax >= 4 || youce == 1)
                {
                    panel1.Location = new Point(6, 81);
                    panel6.Location = new Point(17, 60);
                    panel4.Location = new Point(7, 59);
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel5.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(7, 321);
                    panel3.Location = new Point(5, 17);
                    panel5.Location = new Point(7, 396);
                    // 128 - 40 is 88 for panel5, and 512 - 40 below is 472 for the form height.
                    panel5.Size = new Size(511, 128 - 40);

                    panel2.Size = new Size(510, 74);

                    Size = new System.Drawing.Size(632, 512 - 40);

                }
                else
                {
                    // The fewest-column layout moves the top panels down a little and gives panel5
                    // and panel2 the most height, 288 and 174.
                    panel1.Location = new Point(6, 93);
                    panel6.Location = new Point(15, 70);
                    panel4.Location = new Point(7, 65);
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel5.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(7, 295);
                    panel3.Location = new Point(5, 21);
                    panel5.Location = new Point(7, 373);
                    panel5.Size = new Size(511, 288);

                    panel2.Size = new Size(510, 174);
                    Size = new System.Drawing.Size(632, 456);
                }
            }
        }
    }
}
