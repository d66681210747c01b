using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    // 本窗体调用而源文件中缺少的部分: 与 BalanceEditForm 的同名部分相同 (两窗体各用自己的控件, 不能共用)
    public partial class WeighRecordEditForm
    {
        /// <summary>
        /// Applies the display settings to this form: which fields show and where they sit. Fields
        /// shown here are set visible, but the later blocks only ever hide, so a field left visible
        /// by the designer stays visible unless its flag is exactly "0". Rows are about 45–53 px
        /// apart: labels at y 82, 134, 186, 234, 282, 327, 369, 414, 461, 514, with each text box 4
        /// px above its label.
        /// </summary>
        private void shezhixian()
        {
            // Counts the enabled fields placed so far. The later optional fields (bei2 to bei7)
            // use this count to pick the row right after them, so the order of these blocks
            // decides the layout.
            int jishuandingweibei = 0;
            if (Form1denglu.main.chehaojin == "0")
            {
                this.textBox14.Visible = false;
                this.chehaoBox.Visible = false;
                this.textBox8.Visible = false;
            }
            if (Form1denglu.main.pinmingjin == "1")
            {
                this.textBox22.Visible = true;
                this.textBox7.Visible = true;
                // The first four fields each take a configured slot from 1 to 4. Any other value
                // falls back to slot 1. Two fields given the same slot are not kept apart.
                if (Form1denglu.main.pincijin == 1)
                {
                    this.textBox22.Location = new System.Drawing.Point(3, 82);
                    this.textBox7.Location = new System.Drawing.Point(85, 78);
                }
                else if (Form1denglu.main.pincijin == 2)
                {
                    this.textBox22.Location = new System.Drawing.Point(3, 134);
                    this.textBox7.Location = new System.Drawing.Point(85, 130);
                }
                else if (Form1denglu.main.pincijin == 3)
                {
                    this.textBox22.Location = new System.Drawing.Point(3, 186);
                    this.textBox7.Location = new System.Drawing.Point(85, 182);
                }
                else if (Form1denglu.main.pincijin == 4)
                {
                    this.textBox22.Location = new System.Drawing.Point(3, 234);
                    this.textBox7.Location = new System.Drawing.Point(85, 230);
                }
                else
                {
                    this.textBox22.Location = new System.Drawing.Point(3, 82);
                    this.textBox7.Location = new System.Drawing.Point(85, 78);
                }
                // Counted even if another field already holds this slot.
                jishuandingweibei = jishuandingweibei + 1;
            }
            else
            {
                this.textBox22.Visible = false;
                this.textBox7.Visible = false;
            }
            if (Form1denglu.main.danweijin == "1")
            {
                this.textBox23.Visible = true;
                this.textBox6.Visible = true;
                if (Form1denglu.main.dancijin == 1)
                {
                    this.textBox23.Location = new System.Drawing.Point(3, 82);
                    this.textBox6.Location = new System.Drawing.Point(85, 78);
                }
                else if (Form1denglu.main.dancijin == 2)
                {
                    this.textBox23.Location = new System.Drawing.Point(3, 134);
                    this.textBox6.Location = new System.Drawing.Point(85, 130);
                }
                else if (Form1denglu.main.dancijin == 3)
                {
                    this.textBox23.Location = new System.Drawing.Point(3, 186);
                    this.textBox6.Location = new System.Drawing.Point(85, 182);
                }
                else if (Form1denglu.main.dancijin == 4)
                {
                    this.textBox23.Location = new System.Drawing.Point(3, 234);
                    this.textBox6.Location = new System.Drawing.Point(85, 230);
                }
                else
                {
                    this.textBox23.Location = new System.Drawing.Point(3, 82);
                    this.textBox6.Location = new System.Drawing.Point(85, 78);
                }
                jishuandingweibei = jishuandingweibei + 1;
            }
            else
            {
                this.textBox23.Visible = false;
                this.textBox6.Visible = false;
            }
            if (Form1denglu.main.guigejin == "1")
            {
                this.textBox24.Visible = true;
                this.textBox1.Visible = true;
                if (Form1denglu.main.guicijin == 1)
                {
                    this.textBox24.Location = new System.Drawing.Point(3, 82);
                    this.textBox1.Location = new System.Drawing.Point(85, 78);
                }
                else if (Form1denglu.main.guicijin == 2)
                {
                    this.textBox24.Location = new System.Drawing.Point(3, 134);
                    this.textBox1.Location = new System.Drawing.Point(85, 130);
                }
                else if (Form1denglu.main.guicijin == 3)
                {
                    this.textBox24.Location = new System.Drawing.Point(3, 186);
                    this.textBox1.Location = new System.Drawing.Point(85, 182);
                }
                else if (Form1denglu.main.guicijin == 4)
                {
                    this.textBox24.Location = new System.Drawing.Point(3, 234);
                    this.textBox1.Location = new System.Drawing.Point(85, 230);
                }
                else
                {
                    this.textBox24.Location = new System.Drawing.Point(3, 82);
                    this.textBox1.Location = new System.Drawing.Point(85, 78);
                }
                jishuandingweibei = jishuandingweibei + 1;
            }
            else
            {
                this.textBox24.Visible = false;
                this.textBox1.Visible = false;
            }
            if (Form1denglu.main.qiyongbei1 == "1")
            {
                this.textBox26.Visible = true;
                this.textBox4.Visible = true;
                if (Form1denglu.main.bei1cijin == 1)
                {
                    this.textBox26.Location = new System.Drawing.Point(3, 82);
                    this.textBox4.Location = new System.Drawing.Point(85, 78);
                }
                else if (Form1denglu.main.bei1cijin == 2)
                {
                    this.textBox26.Location = new System.Drawing.Point(3, 134);
                    this.textBox4.Location = new System.Drawing.Point(85, 130);
                }
                else if (Form1denglu.main.bei1cijin == 3)
                {
                    this.textBox26.Location = new System.Drawing.Point(3, 186);
                    this.textBox4.Location = new System.Drawing.Point(85, 182);
                }
                else if (Form1denglu.main.bei1cijin == 4)
                {
                    this.textBox26.Location = new System.Drawing.Point(3, 234);
                    this.textBox4.Location = new System.Drawing.Point(85, 230);
                }
                else
                {
                    this.textBox26.Location = new System.Drawing.Point(3, 82);
                    this.textBox4.Location = new System.Drawing.Point(85, 78);
                }
                jishuandingweibei = jishuandingweibei + 1;
            }
            else
            {
                this.textBox26.Visible = false;
                this.textBox4.Visible = false;
            }
            if (Form1denglu.main.qiyongbei2 == "1")
            {
                this.textBox27.Visible = true;
                this.textBox12.Visible = true;
                // Stacked by count, not by a setting. For example, with product and spec enabled
                // the count is 2, so this field goes to the third row (186). With a count of 0 no
                // branch matches and the designer position stays.
                if (jishuandingweibei == 4)
                {
                    this.textBox27.Location = new System.Drawing.Point(3, 282);
                    this.textBox12.Location = new System.Drawing.Point(85, 278);
                }
                else if (jishuandingweibei == 3)
                {
                    this.textBox27.Location = new System.Drawing.Point(3, 234);
                    this.textBox12.Location = new System.Drawing.Point(85, 230);
                }
                else if (jishuandingweibei == 2)
                {
                    this.textBox27.Location = new System.Drawing.Point(3, 186);
                    this.textBox12.Location = new System.Drawing.Point(85, 182);
                }
                else if (jishuandingweibei == 1)
                {
                    this.textBox27.Location = new System.Drawing.Point(3, 134);
                    this.textBox12.Location = new System.Drawing.Point(85, 130);
                }
                jishuandingweibei = jishuandingweibei + 1;
            }
            else
            {
                this.textBox27.Visible = false;
                this.textBox12.Visible = false;
            }
            if (Form1denglu.main.qiyongbei3 == "1")
            {
                this.textBox48.Visible = true;
                this.textBox49.Visible = true;
                // Same stacking rule. The count can be at most 5 here because only five fields
                // come before this one.
                if (jishuandingweibei == 5)
                {
                    this.textBox48.Location = new System.Drawing.Point(3, 327);
                    this.textBox49.Location = new System.Drawing.Point(85, 323);
                }
                else if (jishuandingweibei == 4)
                {
                    this.textBox48.Location = new System.Drawing.Point(3, 282);
                    this.textBox49.Location = new System.Drawing.Point(85, 278);
                }
                else if (jishuandingweibei == 3)
                {
                    this.textBox48.Location = new System.Drawing.Point(3, 234);
                    this.textBox49.Location = new System.Drawing.Point(85, 230);
                }
                else if (jishuandingweibei == 2)
                {
                    this.textBox48.Location = new System.Drawing.Point(3, 186);
                    this.textBox49.Location = new System.Drawing.Point(85, 182);
                }
                else if (jishuandingweibei == 1)
                {
                    this.textBox48.Location = new System.Drawing.Point(3, 134);
                    this.textBox49.Location = new System.Drawing.Point(85, 130);
                }
                jishuandingweibei = jishuandingweibei + 1;
            }
            else
            {
                this.textBox48.Visible = false;
                this.textBox49.Visible = false;
            }
            if (Form1denglu.main.qiyongbei4 == "1")
            {
                this.textBox50.Visible = true;
                this.textBox51.Visible = true;
                // Same stacking rule. Possible counts here run from 0 to 6.
                if (jishuandingweibei == 6)
                {
                    this.textBox50.Location = new System.Drawing.Point(3, 369);
                    this.textBox51.Location = new System.Drawing.Point(85, 365);
                }
                else if (jishuandingweibei == 5)
                {
                    this.textBox50.Location = new System.Drawing.Point(3, 327);
                    this.textBox51.Location = new System.Drawing.Point(85, 323);
                }
                else if (jishuandingweibei == 4)
                {
                    this.textBox50.Location = new System.Drawing.Point(3, 282);
                    this.textBox51.Location = new System.Drawing.Point(85, 278);
                }
                else if (jishuandingweibei == 3)
                {
                    this.textBox50.Location = new System.Drawing.Point(3, 234);
                    this.textBox51.Location = new System.Drawing.Point(85, 230);
                }
                else if (jishuandingweibei == 2)
                {
                    this.textBox50.Location = new System.Drawing.Point(3, 186);
                    this.textBox51.Location = new System.Drawing.Point(85, 182);
                }
                else if (jishuandingweibei == 1)
                {
                    this.textBox50.Location = new System.Drawing.Point(3, 134);
                    this.textBox51.Location = new System.Drawing.Point(85, 130);
                }
                jishuandingweibei = jishuandingweibei + 1;
            }
            else
            {
                this.textBox50.Visible = false;
                this.textBox51.Visible = false;
            }
            if (Form1denglu.main.qiyongbei5 == "1")
            {
                this.textBox52.Visible = true;
                this.textBox53.Visible = true;
                // Same stacking rule. Possible counts here run from 0 to 7.
                if (jishuandingweibei == 7)
                {
                    this.textBox52.Location = new System.Drawing.Point(3, 414);
                    this.textBox53.Location = new System.Drawing.Point(85, 410);
                }
                else if (jishuandingweibei == 6)
                {
                    this.textBox52.Location = new System.Drawing.Point(3, 369);
                    this.textBox53.Location = new System.Drawing.Point(85, 365);
                }
                else if (jishuandingweibei == 5)
                {
                    this.textBox52.Location = new System.Drawing.Point(3, 327);
                    this.textBox53.Location = new System.Drawing.Point(85, 323);
                }
                else if (jishuandingweibei == 4)
                {
                    this.textBox52.Location = new System.Drawing.Point(3, 282);
                    this.textBox53.Location = new System.Drawing.Point(85, 278);
                }
                else if (jishuandingweibei == 3)
                {
                    this.textBox52.Location = new System.Drawing.Point(3, 234);
                    this.textBox53.Location = new System.Drawing.Point(85, 230);
                }
                else if (jishuandingweibei == 2)
                {
                    this.textBox52.Location = new System.Drawing.Point(3, 186);
                    this.textBox53.Location = new System.Drawing.Point(85, 182);
                }
                else if (jishuandingweibei == 1)
                {
                    this.textBox52.Location = new System.Drawing.Point(3, 134);
                    this.textBox53.Location = new System.Drawing.Point(85, 130);
                }
                jishuandingweibei = jishuandingweibei + 1;
            }
            else
            {
                this.textBox52.Visible = false;
                this.textBox53.Visible = false;
            }
            if (Form1denglu.main.qiyongbei6 == "1")
            {
                this.textBox57.Visible = true;
                this.textBox58.Visible = true;
                // Same stacking rule. The eighth row is placed at x 5 rather than 3.
                if (jishuandingweibei == 8)
                {
                    this.textBox57.Location = new System.Drawing.Point(5, 461);
                    this.textBox58.Location = new System.Drawing.Point(85, 457);
                }
                else if (jishuandingweibei == 7)
                {
                    this.textBox57.Location = new System.Drawing.Point(3, 414);
                    this.textBox58.Location = new System.Drawing.Point(85, 410);
                }
                else if (jishuandingweibei == 6)
                {
                    this.textBox57.Location = new System.Drawing.Point(3, 369);
                    this.textBox58.Location = new System.Drawing.Point(85, 365);
                }
                else if (jishuandingweibei == 5)
                {
                    this.textBox57.Location = new System.Drawing.Point(3, 327);
                    this.textBox58.Location = new System.Drawing.Point(85, 323);
                }
                else if (jishuandingweibei == 4)
                {
                    this.textBox57.Location = new System.Drawing.Point(3, 282);
                    this.textBox58.Location = new System.Drawing.Point(85, 278);
                }
                else if (jishuandingweibei == 3)
                {
                    this.textBox57.Location = new System.Drawing.Point(3, 234);
                    this.textBox58.Location = new System.Drawing.Point(85, 230);
                }
                else if (jishuandingweibei == 2)
                {
                    this.textBox57.Location = new System.Drawing.Point(3, 186);
                    this.textBox58.Location = new System.Drawing.Point(85, 182);
                }
                else if (jishuandingweibei == 1)
                {
                    this.textBox57.Location = new System.Drawing.Point(3, 134);
                    this.textBox58.Location = new System.Drawing.Point(85, 130);
                }
                jishuandingweibei = jishuandingweibei + 1;
            }
            else
            {
                this.textBox57.Visible = false;
                this.textBox58.Visible = false;
            }
            if (Form1denglu.main.qiyongbei7 == "1")
            {
                this.textBox59.Visible = true;
                this.textBox60.Visible = true;
                // Same stacking rule. This field is the last in the order, so it can reach the
                // tenth row (514).
                if (jishuandingweibei == 9)
                {
                    this.textBox59.Location = new System.Drawing.Point(5, 514);
                    this.textBox60.Location = new System.Drawing.Point(85, 510);
                }
                else if (jishuandingweibei == 8)
                {
                    this.textBox59.Location = new System.Drawing.Point(5, 461);
                    this.textBox60.Location = new System.Drawing.Point(85, 457);
                }
                else if (jishuandingweibei == 7)
                {
                    this.textBox59.Location = new System.Drawing.Point(3, 414);
                    this.textBox60.Location = new System.Drawing.Point(85, 410);
                }
                else if (jishuandingweibei == 6)
                {
                    this.textBox59.Location = new System.Drawing.Point(3, 369);
                    this.textBox60.Location = new System.Drawing.Point(85, 365);
                }
                else if (jishuandingweibei == 5)
                {
                    this.textBox59.Location = new System.Drawing.Point(3, 327);
                    this.textBox60.Location = new System.Drawing.Point(85, 323);
                }
                else if (jishuandingweibei == 4)
                {
                    this.textBox59.Location = new System.Drawing.Point(3, 282);
                    this.textBox60.Location = new System.Drawing.Point(85, 278);
                }
                else if (jishuandingweibei == 3)
                {
                    this.textBox59.Location = new System.Drawing.Point(3, 234);
                    this.textBox60.Location = new System.Drawing.Point(85, 230);
                }
                else if (jishuandingweibei == 2)
                {
                    this.textBox59.Location = new System.Drawing.Point(3, 186);
                    this.textBox60.Location = new System.Drawing.Point(85, 182);
                }
                else if (jishuandingweibei == 1)
                {
                    this.textBox59.Location = new System.Drawing.Point(3, 134);
                    this.textBox60.Location = new System.Drawing.Point(85, 130);
                }
                jishuandingweibei = jishuandingweibei + 1;
            }
            else
            {
                this.textBox59.Visible = false;
                this.textBox60.Visible = false;
            }
            // The first deduction's caption is set even when that deduction is hidden below.
            this.textBox31.Text = Form1denglu.main.kouliangname;
            // Hides the price fields. textBox62 and textBox61 are among them, so they also
            // disappear when deduction from payment is still enabled.
            if (Form1denglu.main.danjiajin == "0")
            {
                this.textBox33.Visible = false;
                this.textBox3.Visible = false;
                this.textBox34.Visible = false;
                this.textBox19.Visible = false;
                this.textBox62.Visible = false;
                this.textBox61.Visible = false;
            }
            if (Form1denglu.main.kou1jin == "0")
            {
                this.label23.Visible = false;
                this.textBox31.Visible = false;
                this.comboBox1.Visible = false;
                this.textBox16.Visible = false;
            }
            if (Form1denglu.main.kou2jin == "0")
            {
                this.label1.Visible = false;
                this.textBox25.Visible = false;
                this.textBox42.Visible = false;
            }
            // The unit shown beside the second deduction matches how shizhong reads it: a weight
            // in weight mode, otherwise a percent of the net weight.
            if (Form1denglu.main.wulianxiao == "重量")
            {
                this.label1.Text = Form1denglu.main.kgdun;
            }
            else
            {
                this.label1.Text = "%";
            }
            // The net-after-deduction row is hidden only when both deductions are off.
            if (Form1denglu.main.kou1jin == "0" && Form1denglu.main.kou2jin == "0")
            {
                this.label24.Visible = false;
                this.textBox32.Visible = false;
                this.textBox15.Visible = false;
            }
            if (Form1denglu.main.qiyongkouhuokuan == "0")
            {
                this.textBox62.Visible = false;
                this.textBox61.Visible = false;
            }
            if (Form1denglu.main.yunfeijin == "0")
            {
                this.textBox68.Visible = false;
                this.textBox65.Visible = false;
                this.textBox70.Visible = false;
                this.textBox69.Visible = false;
                this.textBox67.Visible = false;
                this.textBox66.Visible = false;
                this.textBox64.Visible = false;
                this.textBox63.Visible = false;
            }
            // These two are already hidden by the freight switch. This flag can only hide them
            // further, never bring them back.
            if (Form1denglu.main.kouyunfeijin == "0")
            {
                this.textBox64.Visible = false;
                this.textBox63.Visible = false;
            }
            if (Form1denglu.main.fangxijin == "0")
            {
                this.textBox13.Visible = false;
                this.textBox9.Visible = false;
                this.label30.Visible = false;
                this.textBox18.Visible = false;
                this.textBox2.Visible = false;
            }
            if (Form1denglu.main.yuanfajin == "0")
            {
                this.label3.Visible = false;
                this.textBox43.Visible = false;
                this.textBox44.Visible = false;
                this.textBox45.Visible = false;
                this.textBox46.Visible = false;
            }
        }

        /// <summary>
        /// Applies the deductions to the net weight. It writes the shown net-after-deduction into
        /// textBox15 and the total deducted amount into shijikouliang. The return value covers only
        /// the first deduction. When the first deduction is off, num3 stays 0 and "0" is returned,
        /// formatted to zhongliangweishu decimals (for example "0.00" for 2).
        /// </summary>
        private string shizhong(double jingzhong)
        {
            // Held true while this method writes the text boxes. Every exception is swallowed, so
            // the reset at the end always runs.
            this.zhengzaizhixing = true;
            double num = 0.0;
            double num2 = 0.0;
            // Empty or non-numeric deduction text counts as 0, because double.Parse throws on it
            // and the catch below supplies 0.
            try
            {
                if (this.textBox42.Text.Trim().Length == 0)
                {
                    num2 = 0.0;
                }
                if (double.Parse(this.textBox42.Text.Trim()) == 0.0)
                {
                    num2 = 0.0;
                }
                else
                {
                    num2 = double.Parse(this.textBox42.Text.Trim());
                }
            }
            catch
            {
                num2 = 0.0;
            }
            try
            {
                if (this.textBox16.Text.Trim().Length == 0)
                {
                    num = 0.0;
                }
                if (double.Parse(this.textBox16.Text.Trim()) == 0.0)
                {
                    num = 0.0;
                }
                else
                {
                    num = double.Parse(this.textBox16.Text.Trim());
                }
            }
            catch
            {
                num = 0.0;
            }
            double num3 = 0.0;
            try
            {
                if (Form1denglu.main.qiyonglingkou.Trim() == "1")
                {
                    // Multiply formula. With no item picked in comboBox1, num is taken as a weight
                    // and deducted directly. With an item picked, the per-item weight from
                    // lingkoujiegou is multiplied by num.
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        if (num == 0.0)
                        {
                            this.textBox15.Text = this.textBox10.Text.Trim();
                            this.shijikouliang = "0";
                            this.zhongliang = "0";
                        }
                        if (this.comboBox1.Text.Trim().Length == 0)
                        {
                            double num4 = num;
                            num3 = jingzhong - num4;
                            // In this branch textBox15 shows the deducted net held in num3.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.textBox15.Text = num3.ToString("F" + Form1denglu.main.baoliuweishu);
                                this.shijikouliang = num4.ToString("F" + Form1denglu.main.zhongliangweishu);
                            }
                            else
                            {
                                this.textBox15.Text = num3.ToString("F" + Form1denglu.main.zhongliangweishu);
                                this.shijikouliang = num4.ToString("F" + Form1denglu.main.zhongliangweishu);
                            }
                            this.zhongliang = "0";
                        }
                        else
                        {
                            try
                            {
                                // Single quotes are doubled so the item name forms a valid
                                // literal. If no row matches, zhongliang keeps its previous value.
                                // If the value is non-numeric, the parse below throws and the
                                // whole calculation is skipped.
                                string cmdText = "select zhongliang from lingkoujiegou where lingkouwu='" + this.comboBox1.Text.Trim().Replace("'", "''") + "'";
                                DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
                                foreach (DataRow dataRow in dataTable.Rows)
                                {
                                    this.zhongliang = dataRow[0].ToString();
                                }
                            }
                            catch
                            {
                            }
                            double num5 = double.Parse(this.zhongliang);
                            double num6 = num;
                            // For example, a per-item weight of 0.5 with num = 20 deducts 10, so
                            // 1000 becomes 990.
                            double num7 = num5 * num6;
                            num3 = jingzhong - num7;
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.textBox15.Text = num3.ToString("F" + Form1denglu.main.baoliuweishu);
                                this.shijikouliang = num7.ToString("F" + Form1denglu.main.zhongliangweishu);
                            }
                            else
                            {
                                this.shijikouliang = num7.ToString("F" + Form1denglu.main.zhongliangweishu);
                                this.textBox15.Text = num3.ToString("F" + Form1denglu.main.zhongliangweishu);
                            }
                        }
                    }
                    else if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                    {
                        // Add formula: num is a weight deducted directly, so 1000 − 15 = 985.
                        this.zhongliang = "0";
                        num3 = jingzhong - num;
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.shijikouliang = num.ToString();
                            this.textBox15.Text = num3.ToString("F" + Form1denglu.main.baoliuweishu);
                        }
                        else
                        {
                            this.shijikouliang = num.ToString("F" + Form1denglu.main.zhongliangweishu);
                            this.textBox15.Text = num3.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    else
                    {
                        // Any other formula treats num as a percent of the net. For example, 1000
                        // with 2 deducts 20, leaving 980.
                        this.zhongliang = "0";
                        num3 = jingzhong - jingzhong * num / 100.0;
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.textBox15.Text = num3.ToString("F" + Form1denglu.main.baoliuweishu);
                            this.shijikouliang = (jingzhong * num / 100.0).ToString("F" + Form1denglu.main.baoliuweishu);
                        }
                        else
                        {
                            this.shijikouliang = (jingzhong * num / 100.0).ToString("F" + Form1denglu.main.zhongliangweishu);
                            this.textBox15.Text = num3.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    // Nothing entered and no item picked restores the shown value to the
                    // undeducted net, whichever formula ran.
                    if (num == 0.0 && this.comboBox1.Text.Trim().Length == 0)
                    {
                        this.zhongliang = "0";
                        this.shijikouliang = "0";
                        this.textBox15.Text = this.textBox10.Text.Trim();
                    }
                }
                // The second deduction adds to shijikouliang, so shijikouliang must already hold a
                // number when this step runs. The displayed result subtracts the total from the
                // original net, not from num3.
                if (Form1denglu.main.qiyongkou2 == "1")
                {
                    double num8 = 0.0;
                    double num9 = 0.0;
                    // When guobiao is set, only the part of num2 above it counts, as a percent of
                    // the net. For example: net 1000, guobiao 14, num2 16, first deduction 10.
                    // That gives 10 + 1000 × 2 / 100 = 30, so 970 is shown.
                    if (Form1denglu.main.guobiao > 0.0)
                    {
                        if (num2 < Form1denglu.main.guobiao)
                        {
                            // Below guobiao the second deduction adds nothing, so only the first
                            // deduction's amount is kept.
                            num9 = double.Parse(this.shijikouliang);
                            num8 = jingzhong - num9;
                            this.shijikouliang = num9.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                        else
                        {
                            num9 = double.Parse(this.shijikouliang) + jingzhong * (num2 - Form1denglu.main.guobiao) / 100.0;
                            num8 = jingzhong - num9;
                            this.shijikouliang = num9.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    else
                    {
                        // Without guobiao, num2 is a weight in weight mode (10 adds 10). Otherwise
                        // it is a percent of the net (2% of 1000 adds 20).
                        if (Form1denglu.main.wulianxiao == "重量")
                        {
                            num9 = double.Parse(this.shijikouliang) + num2;
                        }
                        else
                        {
                            num9 = double.Parse(this.shijikouliang) + jingzhong * num2 / 100.0;
                        }
                        num8 = jingzhong - num9;
                        this.shijikouliang = num9.ToString("F" + Form1denglu.main.zhongliangweishu);
                    }
                    // In kg the shown net uses baoliuweishu decimals. Otherwise it uses
                    // zhongliangweishu decimals.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        this.textBox15.Text = num8.ToString("F" + Form1denglu.main.baoliuweishu);
                    }
                    else
                    {
                        this.textBox15.Text = num8.ToString("F" + Form1denglu.main.zhongliangweishu);
                    }
                }
            }
            catch
            {
            }
            this.zhengzaizhixing = false;
            return num3.ToString("F" + Form1denglu.main.zhongliangweishu);
        }

        /// <summary>
        /// Applies a customer's agreed unit price for the entered product, taken from that
        /// customer's row in danwei, and labels the price box to match. Runs only while kezhixing
        /// is set. The lookup and the follow-up calculation swallow their exceptions separately, so
        /// a failed query still leads to jiancepinpin.
        /// </summary>
        private void CheckCustomerPrice(string s, string laiyuan)
        {
            if (kezhixing)
            {
                // "0" means no customer row was read. Each row that is read replaces it, with a
                // matched price or with "aas". A matched price stored as exactly "0" therefore
                // still reads as no customer.
                string zt = "0";

                // Customer pricing needs the setting on, chexingjine at zero, and both customer
                // and product filled. Otherwise only product-based pricing runs, and only if a
                // product is entered.
                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && textBox6.Text.Length > 0 && textBox7.Text.Length > 0)
                {
                    try
                    {
                        // Single quotes in the name are doubled so the text stays inside the SQL
                        // literal.
                        string SQL = "select pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6 from danwei where danweiname='" + textBox6.Text.Trim().Replace("'", "''") + "' ";
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SQL);
                        // When several rows share the name, each one is applied in turn, so the
                        // last row decides the price and the label.
                        foreach (DataRow r in dt.Rows)
                        {
                            zt = "1";

                            // Pairs are tried in order 1 to 6, and the first product name equal to
                            // textBox7.Text wins. The comparison is exact, with no trimming or
                            // case folding.
                            if (textBox7.Text == r[0].ToString())
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[1].ToString();       //价格1
                                textBox3.Text = zt;
                            }
                            else if (textBox7.Text == r[2].ToString())  //价格2
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[3].ToString();
                                textBox3.Text = zt;
                            }
                            else if (textBox7.Text == r[4].ToString())  //价格3
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[5].ToString();
                                textBox3.Text = zt;
                            }
                            else if (textBox7.Text == r[6].ToString())  //价格4
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[7].ToString();
                                textBox3.Text = zt;
                            }
                            else if (textBox7.Text == r[8].ToString())  //价格5
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[9].ToString();
                                textBox3.Text = zt;
                            }
                            else if (textBox7.Text == r[10].ToString())  //价格6
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[11].ToString();
                                textBox3.Text = zt;
                            }
                            else                                          //没检查到单价，重新算
                            {
                                textBox33.Text = Form1denglu.main.danjianame;
                                textBox33.ForeColor = Color.Black;
                                // Any value but "0" makes the step after the loop call jisuan.
                                zt = "aas";

                                // This is the fallback when the product is in none of the six
                                // pairs. With these settings it uses spec-based pricing via
                                // chexingjiance, with price 0 when no spec is entered. Otherwise
                                // it uses product-based pricing.
                                if (Form1denglu.main.qiyongdanjia == "1" && chexingjine == 0 && Form1denglu.main.zhijiedanjia == "3")
                                {
                                    if (textBox1.Text.Trim().Length > 0)
                                    {
                                        chexingjiance();
                                    }
                                    else
                                    {
                                        textBox3.Text = "0";
                                    }
                                }
                                else
                                {
                                    if (textBox7.Text.Trim().Length > 0)
                                    {
                                        jiancepinpin();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    try
                    {
                        // A missing customer, or a price stored as "0", falls back to
                        // product-based pricing. Otherwise the totals are recomputed with the
                        // price just written.
                        if (zt == "0")          //没检查到匹配客户
                        {
                            jiancepinpin();
                        }
                        else
                        {
                            jisuan();
                        }
                    }
                    catch { }
                }
                else
                {
                    if (textBox7.Text.Trim().Length > 0)
                    {
                        jiancepinpin();
                    }
                }
            }
        }

        /// <summary>
        /// 方数派生值
        /// </summary>
        private void fangshu()
        {
            if (kezhixing)
            {
                try
                {
                    // With volume disabled, both density and volume are forced to "0".
                    if (Form1denglu.main.qiyongfangliang != "0")
                    {
                        // If textBox15 is empty, its parse throws and textBox9 keeps its old
                        // value.
                        if (textBox10.Text.Trim().Length > 0 && (double.Parse(textBox10.Text.Trim()) > 0))
                        {
                            if (textBox2.Text.Trim().Length > 0 && double.Parse(textBox2.Text.Trim()) > 0)
                            {
                                double z = 0;

                                // beiyong1 picks the formula, with the weight from textBox15 and
                                // textBox2 as the factor. With kgdun "kg", 25000 and factor 2.5:
                                // modes "0"/"3" give 25 / 2.5 = 10, modes "1"/"2" give 25 * 2.5 =
                                // 62.5, mode "4" gives 62500 and mode "5" gives 10000. Any other
                                // mode leaves z at 0.
                                if (Form1denglu.main.beiyong1 == "0" || Form1denglu.main.beiyong1 == "3")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        z = (double.Parse(textBox15.Text.Trim()) / 1000) / double.Parse(textBox2.Text.Trim());     //将公斤转换成吨
                                    }
                                    else
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) / double.Parse(textBox2.Text.Trim());
                                    }
                                }
                                else if (Form1denglu.main.beiyong1 == "1" || Form1denglu.main.beiyong1 == "2")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) / 1000 * double.Parse(textBox2.Text.Trim());
                                    }
                                    else
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) * double.Parse(textBox2.Text.Trim());
                                    }
                                }
                                else if (Form1denglu.main.beiyong1 == "4")
                                {
                                    if (Form1denglu.main.kgdun == "kg")//当单位是公斤时
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) * double.Parse(textBox2.Text.Trim());
                                    }
                                    else
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) * 1000 * double.Parse(textBox2.Text.Trim());
                                    }
                                }
                                else if (Form1denglu.main.beiyong1 == "5")
                                {
                                    if (Form1denglu.main.kgdun == "kg")//当单位是公斤时
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) / double.Parse(textBox2.Text.Trim());
                                    }
                                    else
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) * 1000 / double.Parse(textBox2.Text.Trim());
                                    }
                                }

                                // Mode "a" truncates by formatting one digit more than wanted and
                                // then cutting characters off the end. Example: 10.46 as "f2" is
                                // "10.46", cut to "10.4". With setting "0", "f1" gives "10.5", cut
                                // by two to "10". The cut works on the rounded text, so 9.96 with
                                // setting "0" becomes "10.0" and then "10".
                                if (Form1denglu.main.fangshi == "a")
                                {
                                    if (Form1denglu.main.fangweishu1 == "1")
                                    {
                                        textBox9.Text = z.ToString("f2");
                                        try
                                        {
                                            string zz = textBox9.Text.Trim();
                                            textBox9.Text = zz.Substring(0, zz.Length - 1);
                                        }
                                        catch { }
                                    }
                                    else if (Form1denglu.main.fangweishu1 == "2")
                                    {
                                        textBox9.Text = z.ToString("f3");
                                        try
                                        {
                                            string zz = textBox9.Text.Trim();
                                            textBox9.Text = zz.Substring(0, zz.Length - 1);
                                        }
                                        catch { }
                                    }
                                    else if (Form1denglu.main.fangweishu1 == "0")
                                    {
                                        textBox9.Text = z.ToString("f1");
                                        try
                                        {
                                            string zz = textBox9.Text.Trim();
                                            textBox9.Text = zz.Substring(0, zz.Length - 2);
                                        }
                                        catch { }
                                    }
                                }
                                else if (Form1denglu.main.fangshi == "b")
                                {
                                    // Mode "b" rounds normally. ".00" is removed only from
                                    // two-decimal text, so 10.00 shows "10" while a one-decimal
                                    // "10.0" stays.
                                    if (Form1denglu.main.fangweishu2 == "1")
                                    {
                                        textBox9.Text = z.ToString("f1").Replace(".00", "");
                                    }
                                    else if (Form1denglu.main.fangweishu2 == "2")
                                    {
                                        textBox9.Text = z.ToString("f2").Replace(".00", "");
                                    }
                                    else if (Form1denglu.main.fangweishu2 == "0")
                                    {
                                        textBox9.Text = z.ToString("f0").Replace(".00", "");
                                    }
                                }
                                else
                                {
                                    // Any other mode uses two rounded decimals, with ".00"
                                    // dropped.
                                    textBox9.Text = z.ToString("f2").Replace(".00", "");
                                }
                            }
                            else
                            {
                                // A density that is empty or not positive shows a volume of 0. A
                                // missing net weight leaves the volume untouched.
                                textBox9.Text = "0";
                            }
                        }
                    }
                    else
                    {
                        textBox2.Text = "0";
                        textBox9.Text = "0";
                    }
                }
                catch { }
            }
        }

        private void shoufeibianhua()
        {
            try
            {
                if (kezhixing && textBox21.TextLength > 0)
                {
                    // With qiyonglingkou "1", shizhong runs on the net weight in textBox10 and
                    // fees are taken from textBox15. Otherwise fees are taken from textBox10.
                    // Commas are removed first so grouped numbers such as "28,500" parse.
                    if (Form1denglu.main.qiyonglingkou == "1")
                    {
                        if (textBox10.TextLength > 0 && zhengzaizhixing == false)
                        {
                            shizhong(double.Parse(textBox10.Text.Trim().Replace(",", "")));
                        }
                        if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") && textBox15.Text.Trim().Length > 0)
                        {
                            shoufei(double.Parse(textBox15.Text.Trim().Replace(",", "")));
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                        {
                            if (textBox10.Text.Trim().Length > 0)
                            {
                                shoufei(double.Parse(textBox10.Text.Trim().Replace(",", "")));
                            }
                        }
                    }

                    // Gross-weight fees run in addition to the fees above when maozhongshoufei is
                    // "1" and the gross weight is positive.
                    if (Form1denglu.main.maozhongshoufei == "1" && textBox11.Text.Trim().Length > 0 && double.Parse(textBox11.Text.Trim()) > 0)
                    {
                        shoufei(double.Parse(textBox11.Text.Trim()));
                    }
                }
            }
            catch
            {
            }
        }

		private void tanchubei3()//是备注
		{
			try {
				string beizhu="";
				bei3 frm=new bei3(Form1denglu.main.name);
				frm.ShowDialog(this,ref beizhu);
				if(beizhu.Trim().Length>0) {
					textBox49.Text=beizhu;
				}
				textBox49.ImeMode=System.Windows.Forms.ImeMode.Hangul;//这就回到输入法
				textBox49.SelectionStart=textBox49.TextLength;//回到末尾
			}
			catch {}
		}

		private void textBox16_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				// With no deduction, net weight falls back to gross minus tare, unless qiyongkou2
				// is on and textBox42 is nonzero. If the text does not parse, e.g. "-", the catch
				// applies the fallback only when qiyongkou2 is "0".
				if(textBox16.Text.Trim().Length==0||double.Parse(textBox16.Text.Trim())==0) {
					if(Form1denglu.main.qiyongkou2=="0"||textBox42.Text=="0") {
						textBox15.Text=textBox10.Text;//为零的时候使用了毛重-皮重
					}
				}
			}
			catch {
				if(Form1denglu.main.qiyongkou2=="0") {
					textBox15.Text=textBox10.Text;//为零的时候使用了毛重-皮重
				}
			}
			if(textBox16.Text.Trim()!="-") {
				jisuan();
				fangshu();
				//运费结算提示
				jiesuanyunfei();
				//运费折扣
				ApplyFreightRounding(double.Parse(textBox66.Text));
			}
		}

		private void textBox5_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				// An empty or zero tare clears both net weight fields. Text that does not parse
				// does the same through the catch.
				if(textBox5.Text.Trim().Length==0||double.Parse(textBox5.Text.Trim())==0)
				{
					textBox10.Text="0";
					textBox15.Text="0";
				}
			}
			catch {
				textBox10.Text="0";
				textBox15.Text="0";
			}
			try {
				if(textBox16.Text.Trim()!="-") {
					jisuan();
				}
				jiesuanyunfei();
				ApplyFreightRounding(double.Parse(textBox66.Text));
			}
			catch  {

			}
		}

		private void textBox11_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if(textBox11.Text.Trim().Length==0||double.Parse(textBox11.Text.Trim())==0)
				{
					textBox10.Text="0";
					textBox15.Text="0";
				}
			}
			catch {
				textBox10.Text="0";
				textBox15.Text="0";
			}
			if(textBox16.Text.Trim()!="-") {
				jisuan();
			}
			jiesuanyunfei();
			ApplyFreightRounding(double.Parse(textBox66.Text));
		}

		private void textBox15_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(textBox16.Text.Trim()!="-") {
				jisuan();
			}
		}

		private void textBox3_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			gaidanjia();
		}

		private void gaidanjia() {
			if(kezhixing) {
				if(textBox3.Text.Length>0) {
					if(Form1denglu.main.qiyongdanjia=="1"&&Form1denglu.main.zhijiedanjia=="1") {
						// In flat-price mode the actual charge follows the price as it is typed,
						// before jisuan recomputes.
						textBox19.Text=textBox3.Text;//应收跟着单价实时改变
					}
					if(textBox16.Text.Trim()!="-") {
						jisuan();
					}
					try {
						if(Form1denglu.main.qiyongdanjia=="1") {
							// A zero price clears both amounts, but only when no vehicle-type
							// amount is set.
							if(textBox3.Text.Trim().Length==0||textBox3.Text.Replace("..","").Trim().Length>0&&double.Parse(textBox3.Text.Trim())==0) {
								if(chexingjine==0) {
									textBox19.Text="0";
									textBox21.Text="0";
								}
							}
						}
						jiesuanyunfei();
						//运费折扣
						ApplyFreightRounding(double.Parse(textBox66.Text));
					}
					catch {

					}
				}
				else {
					if(Form1denglu.main.qiyongdanjia=="1") {
						if(chexingjine==0) {
							textBox21.Text="0";
							textBox19.Text="0";
						}
						this.Text="修改磅单";
					}
				}
			}
		}

		private void jisuan() {
			if(kezhixing) {
				// A number still being typed (a lone "." in the net or final weight box) does not
				// parse: the sums then wait for the next key instead of throwing out of it.
				try {
				// Net weight is recomputed only when gross and tare are both present and nonzero;
				// otherwise textBox10 keeps its value. In kg it is shown unchanged. In tons it
				// uses zhongliangweishu decimals, e.g. 35.2 - 12.85 with 2 gives "22.35".
				if(textBox11.Text.Trim().Length>0&&double.Parse(textBox11.Text.Trim())!=0&&textBox5.Text.Trim().Length>0&&double.Parse(textBox5.Text.Trim())!=0) {
					double totalzhong=double.Parse(textBox11.Text.Trim())-double.Parse(textBox5.Text.Trim());
					if(Form1denglu.main.kgdun=="kg") {
						textBox10.Text=totalzhong.ToString();
					}
					else {
						textBox10.Text=totalzhong.ToString("F"+Form1denglu.main.zhongliangweishu);
					}

				}
				#region
				if(Form1denglu.main.qiyonglingkou=="1") {
					if(textBox16.Text.Trim().Length==0) {
						textBox16.Text="0";
					}
					// With the 相乘 formula the deduction depends on comboBox1, so with nothing
					// entered there the deduction is forced to 0.
					if(Form1denglu.main.gongshikouzhong=="相乘"&&comboBox1.Text.Trim().Length==0) {
						textBox16.Text="0";
					}
					if(textBox10.Text.Trim().Length>0&&double.Parse(textBox10.Text.Trim())>0&&!zhengzaizhixing) {
						shizhong(double.Parse(textBox10.Text.Trim()));
					}
					textBox17.Text=Daxie.daxie(double.Parse(textBox15.Text.Trim()));
				}
				#endregion
				else {
					textBox15.Text=textBox10.Text;
					textBox17.Text=Daxie.daxie(double.Parse(textBox10.Text.Trim()));
				}
				fangshu();
				}
				catch {
				}
			}

		}

        private void textBox4_DoubleClick(object sender, EventArgs e)
        {
            tanchubei1();
        }
    }
}
