using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Jiabangdan : ImeForm
    {
        /// <summary>
        /// Position of the first space: where the date part of a stored time or serial ends.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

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
        /// Looks up the unit price for the entered spec. This applies only when pricing is enabled
        /// and the price comes from the spec (zhijiedanjia "3"). An empty spec sets the price to 0.
        /// </summary>
        private void guigedanjia()
        {
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "3")
            {
                if (textBox1.Text.Trim().Length > 0)
                {
                    try
                    {
                        // Single quotes are doubled so a spec name containing one still forms a
                        // valid literal.
                        string text = "select danjia from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                        DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, text);
                        // If several rows match, the last one wins. If none match, the price box
                        // keeps its old text, but jisuan still runs.
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            this.textBox3.Text = dataRow[0].ToString();
                        }
                        this.jisuan();
                    }
                    catch
                    {
                        textBox3.Text = "0";
                    }
                }
                else
                {
                    this.textBox3.Text = "0";
                }
            }
        }
        /// <summary>
        /// Opens the unit/customer picker. The result layout as used here is: 0 name, 2 spec, 3–7
        /// the extra fields bei1–bei5, and pairs (10,11) through (20,21) giving product name and
        /// agreed price. Underscores are removed from the spec and extra fields.
        /// </summary>
        private void tanchudanwei()
        {
            try
            {
                string[] array = new string[23];
                Danwei danwei = new Danwei(Form1denglu.main.name);
                danwei.ShowDialog(this, ref array);
                // An empty name keeps the current unit rather than clearing it.
                if (array[0].Trim().Length > 0)
                {
                    textBox6.Text = array[0];
                }
                if (Form1denglu.main.guanlianguige == "1")
                {
                    this.textBox1.Text = array[2].Replace("_", "");
                    if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "3" && this.textBox1.Text.Trim().Length > 0)
                    {
                        this.guigedanjia();
                    }
                }
                if (Form1denglu.main.guanlianbei1 == "1")
                {
                    this.textBox4.Text = array[3].Replace("_", "");
                }
                if (Form1denglu.main.guanlianbei2 == "1")
                {
                    this.textBox12.Text = array[4].Replace("_", "");
                }
                if (Form1denglu.main.guanlianbei3 == "1")
                {
                    this.textBox49.Text = array[5].Replace("_", "");
                }
                if (Form1denglu.main.guanlianbei4 == "1")
                {
                    this.textBox51.Text = array[6].Replace("_", "");
                }
                if (Form1denglu.main.guanlianbei5 == "1")
                {
                    this.textBox53.Text = array[7].Replace("_", "");
                }
                // A nonzero chexingjine blocks any price overwrite here. The agreed price applies
                // only to the product already entered in textBox7.
                if (Form1denglu.main.kehuliandanjia == "1" && this.chexingjine == 0.0 && this.textBox7.Text.Trim().Length > 0)
                {
                    // The first pair whose product name matches textBox7 exactly sets the price.
                    // The caption then becomes 订价 in dark red, and later steps test for that
                    // caption to avoid replacing the agreed price.
                    if (this.textBox7.Text == array[10])
                    {
                        this.textBox33.Text = "订价";
                        this.textBox33.ForeColor = System.Drawing.Color.DarkRed;
                        this.textBox3.Text = array[11];
                    }
                    else if (this.textBox7.Text == array[12])
                    {
                        this.textBox33.Text = "订价";
                        this.textBox33.ForeColor = System.Drawing.Color.DarkRed;
                        this.textBox3.Text = array[13];
                    }
                    else if (this.textBox7.Text == array[14])
                    {
                        this.textBox33.Text = "订价";
                        this.textBox33.ForeColor = System.Drawing.Color.DarkRed;
                        this.textBox3.Text = array[15];
                    }
                    else if (this.textBox7.Text == array[16])
                    {
                        this.textBox33.Text = "订价";
                        this.textBox33.ForeColor = System.Drawing.Color.DarkRed;
                        this.textBox3.Text = array[17];
                    }
                    else if (this.textBox7.Text == array[18])
                    {
                        this.textBox33.Text = "订价";
                        this.textBox33.ForeColor = System.Drawing.Color.DarkRed;
                        this.textBox3.Text = array[19];
                    }
                    else if (this.textBox7.Text == array[20])
                    {
                        this.textBox33.Text = "订价";
                        this.textBox33.ForeColor = System.Drawing.Color.DarkRed;
                        this.textBox3.Text = array[21];
                    }
                    else
                    {
                        this.textBox33.Text = Form1denglu.main.danjianame;
                        this.textBox33.ForeColor = System.Drawing.Color.Black;
                        if (this.textBox1.Text.Trim().Length > 0 && Form1denglu.main.qiyongdanjia == "1" && this.chexingjine == 0.0 && Form1denglu.main.zhijiedanjia == "3")
                        {
                            this.chexingjiance();
                        }
                    }
                }
                // These caret steps run only when nothing above throws. Any exception is swallowed
                // and skips them.
                this.textBox6.ReadOnly = false;
                this.textBox6.ImeMode = ImeMode.Hangul;
                this.textBox6.SelectionStart = this.textBox6.TextLength;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the product picker. The result layout as used here is: 0 name, 1 unit price, 2
        /// volume value, 3 deduction rate.
        /// </summary>
        private void tanchupinming()
        {
            try
            {
                string[] array = new string[5];
                pinming pinming = new pinming(Form1denglu.main.name);
                pinming.ShowDialog(this, ref array);
                if (array[0].Trim().Length > 0)
                {
                    this.textBox7.Text = array[0];
                }
                // The product's deduction rate goes to the first deduction when its formula is
                // "%". It goes to the second deduction when the formula is anything else.
                if (Form1denglu.main.guanliankoulv == "1")
                {
                    if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        this.textBox16.Text = array[3];
                    }
                    if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.gongshikouzhong != "%")
                    {
                        this.textBox42.Text = array[3];
                    }
                }
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia != "0")
                {
                    // The product price is used only in single-price mode, only when no
                    // chexingjine is set, and only when the price does not come from the spec.
                    if (Form1denglu.main.duodanjia == "0" && this.chexingjine == 0.0 && Form1denglu.main.zhijiedanjia != "3")
                    {
                        this.textBox3.Text = array[1];
                        this.jisuan();
                    }
                    // A price of 0 or non-numeric price text zeroes textBox21 and textBox19,
                    // unless chexingjine is set, and resets the window title.
                    try
                    {
                        if (double.Parse(this.textBox3.Text.Trim()) == 0.0)
                        {
                            if (this.chexingjine == 0.0)
                            {
                                this.textBox21.Text = "0";
                                this.textBox19.Text = "0";
                            }
                            this.Text = "修改磅单";
                        }
                    }
                    catch
                    {
                        if (this.chexingjine == 0.0)
                        {
                            this.textBox21.Text = "0";
                            this.textBox19.Text = "0";
                        }
                        this.Text = "修改磅单";
                    }
                }
                try
                {
                    // A volume value of "-" means none, so fangshu is not run. A failure here is
                    // swallowed and does not stop the rest of this method.
                    if (Form1denglu.main.qiyongfangliang != "0")
                    {
                        this.textBox2.Text = array[2];
                        if (this.textBox2.Text.Trim() != "-")
                        {
                            this.fangshu();
                        }
                    }
                }
                catch
                {
                }
                // With customer pricing on, the customer's last price is checked first. The spec
                // price is then applied only if no agreed price (订价) was set.
                if (Form1denglu.main.kehuliandanjia == "1" && this.textBox7.Text.Length > 0 && this.chexingjine == 0.0)
                {
                    this.jiancekehudanjia(this.textBox3.Text, "shangcidanjia");
                    if (this.textBox1.Text.Trim().Length > 0 && this.textBox33.Text != "订价" && Form1denglu.main.qiyongdanjia == "1" && this.chexingjine == 0.0 && Form1denglu.main.zhijiedanjia == "3")
                    {
                        this.chexingjiance();
                    }
                }
                else
                {
                    this.textBox33.ForeColor = System.Drawing.Color.Black;
                    this.textBox33.Text = Form1denglu.main.danjianame;
                }
                // In default-price mode the configured default replaces the price when the price
                // was edited away from yuandanjia. It also replaces it when the original
                // was 0 or less.
                if (Form1denglu.main.zhijiedanjia == "0" && this.textBox33.Text != "订价" && Form1denglu.main.qiyongdanjia == "1")
                {
                    // Because of ||, yuandanjia is parsed only when the box still equals
                    // it. A non-numeric original then throws, and the outer catch skips the caret
                    // steps below.
                    if (this.yuandanjia != this.textBox3.Text.Trim() || double.Parse(this.yuandanjia) <= 0.0)
                    {
                        this.textBox3.Text = Form1denglu.main.morendanjia.ToString();
                    }
                }
                this.textBox7.ReadOnly = false;
                this.textBox7.ImeMode = ImeMode.Hangul;
                this.textBox7.SelectionStart = this.textBox7.TextLength;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the spec picker. The result layout as used here is: 0 name, 1 chexing amount, 2
        /// unit price, 3 freight rate.
        /// </summary>
        private void tanchuguige()
        {
            try
            {
                Guige guige = new Guige(Form1denglu.main.name);
                string[] array = new string[5];
                guige.ShowDialog(this, ref array);
                if (array[0].Trim().Length > 0)
                {
                    this.textBox1.Text = array[0];
                }
                // A non-numeric chexing amount is ignored on its own and does not stop the rest of
                // this method.
                try
                {
                    if (Form1denglu.main.qiyongchexing == "1" && double.Parse(array[1].ToString()) > 0.0)
                    {
                        this.textBox19.Text = array[1];
                        this.Text = "修改磅单";
                    }
                }
                catch
                {
                }
                // The spec price does not override an agreed price (订价) or a set chexingjine.
                if (Form1denglu.main.qiyongdanjia == "1" && this.chexingjine == 0.0 && Form1denglu.main.zhijiedanjia == "3" && this.textBox33.Text != "订价")
                {
                    this.textBox3.Text = array[2];
                    this.jisuan();
                }
                // A positive spec freight rate goes into textBox66 and textBox69, and textBox65
                // and textBox63 are zeroed. Otherwise, when yunfeinei is "0", the default freight
                // rate is filled in and sunhao recalculates. A non-numeric rate throws, and the
                // outer catch skips everything below.
                if (Form1denglu.main.yunfeixiao == "1")
                {
                    double num = double.Parse(array[3]);
                    if (num > 0.0)
                    {
                        this.textBox66.Text = array[3];
                        this.textBox65.Text = "0";
                        this.textBox63.Text = "0";
                        this.textBox69.Text = array[3];
                    }
                    else if (Form1denglu.main.yunfeinei == "0")
                    {
                        this.textBox65.Text = Form1denglu.main.morenyunjia;
                        this.sunhao();
                    }
                }
                this.textBox1.ReadOnly = false;
                this.textBox1.ImeMode = ImeMode.Hangul;
                this.textBox1.SelectionStart = this.textBox1.TextLength;
            }
            catch
            {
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
        /// Checks an edited record before saving and stops at the first rule it breaks, showing a
        /// message. The record is saved only when every check passes.
        /// </summary>
        private void baocunpanduan()
        {
            try
            {
                // Blank numeric fields are set to "0" first, because the checks below call
                // double.Parse on several of them without checking for blank text.
                if (this.textBox42.Text.Trim().Length == 0)
                {
                    this.textBox42.Text = "0";
                }
                if (this.textBox16.Text.Trim().Length == 0)
                {
                    this.textBox16.Text = "0";
                }
                if (this.textBox65.Text.Trim().Length == 0)
                {
                    this.textBox65.Text = "0";
                }
                if (this.textBox66.Text.Trim().Length == 0)
                {
                    this.textBox66.Text = "0";
                }
                if (this.textBox63.Text.Trim().Length == 0)
                {
                    this.textBox63.Text = "0";
                }
                if (this.textBox69.Text.Trim().Length == 0)
                {
                    this.textBox69.Text = "0";
                }
                if (this.textBox61.Text.Trim().Length == 0)
                {
                    this.textBox61.Text = "0";
                }
                if (this.textBox72.Text.Trim().Length == 0)
                {
                    this.textBox72.Text = "0";
                }
                if (this.textBox76.Text.Trim().Length == 0)
                {
                    this.textBox76.Text = "0";
                }
                if (this.textBox10.Text.Trim().Length == 0)
                {
                    this.textBox10.Text = "0";
                }
                if (this.textBox77.Text.Trim().Length == 0)
                {
                    this.textBox77.Text = "0";
                }
                // When fees are not being calculated, the fee in textBox19 is copied into
                // textBox21.
                if (!this.shoufeijisuan)
                {
                    this.textBox21.Text = this.textBox19.Text;
                }
                // The minimum vehicle-number length does not apply when chehaoBox is "牛".
                if (this.textBox8.Text.Trim().Length < Form1denglu.main.chehaozuishao && this.chehaoBox.Text != "牛")
                {
                    MessageBox.Show("车号至少应为:" + Form1denglu.main.chehaozuishao.ToString() + "位!");
                }
                else if (this.textBox11.Text.Trim().Length > 0 && double.Parse(this.textBox11.Text.Trim()) > 0.0 && this.textBox5.Text.Trim().Length > 0 && double.Parse(this.textBox5.Text.Trim()) > 0.0 && double.Parse(this.textBox10.Text.Trim()) == 0.0)
                {
                    MessageBox.Show("净重为 0  修改失败！！！！！！！！！！！！！");
                }
                else
                {
                    // Forced charging: a record with a positive net weight needs a fee above zero,
                    // as long as either fee setting is enabled.
                    if (double.Parse(this.textBox10.Text.Trim()) > 0.0 && Form1denglu.main.bixushoufei == "1" && (this.textBox19.Text.Trim().Length == 0 || double.Parse(this.textBox19.Text.Trim()) <= 0.0) && (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia != "0"))
                    {
                        MessageBox.Show("启用了强制收费！但" + Form1denglu.main.bangfeiname + " 为0 不允许保存", "保存失败！");
                    }
                    else if (this.textBox8.Text.Trim().Length == 0 && this.chehaoBox.Text != "牛")
                    {
                        MessageBox.Show("保存失败！！必须输入车号!!");
                    }
                    else if (this.textBox11.Text.Trim().Length == 0 && this.textBox5.Text.Trim().Length == 0 && this.textBox10.Text.Trim().Length == 0 && this.textBox15.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("保存失败！！毛 、皮、 净、 实重 不能为空白，可设置为 0  ");
                    }
                    else if ((this.textBox11.Text.Trim().Length != 0 && double.Parse(this.textBox11.Text.Trim()) < 0.0) || (this.textBox5.Text.Trim().Length != 0 && double.Parse(this.textBox5.Text.Trim()) < 0.0) || (this.textBox10.Text.Trim().Length != 0 && double.Parse(this.textBox10.Text.Trim()) < 0.0) || (this.textBox15.Text.Trim().Length != 0 && double.Parse(this.textBox15.Text.Trim()) < 0.0))
                    {
                        MessageBox.Show("保存失败！！毛 、皮、 净、 实重 不能为空白和负数！！");
                    }
                    else if (this.textBox16.Text.Trim().Length == 0 && this.textBox21.Text.Trim().Length == 0 && this.textBox19.Text.Trim().Length == 0 && this.textBox19.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("保存失败！！扣量  磅费  不能为空 ！ 可设置为 0 ");
                    }
                    else if (Form1denglu.main.gongshikouzhong == "相乘" && Form1denglu.main.qiyonglingkou == "1" && double.Parse(this.textBox16.Text.Trim()) > 0.0 && this.comboBox1.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("必须选择另扣物名称！");
                    }
                    else if (this.textBox20.Text.Trim().Contains("预存") && this.textBox11.Text.Trim() != "0" && this.textBox10.Text.Trim() != "0")
                    {
                        MessageBox.Show("保存失败！！预存皮重，不允许直接修改为完整过磅记录！");
                        this.textBox11.Text = "0";
                        this.textBox10.Text = "0";
                    }
                    else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && this.yuandanwei != this.textBox6.Text && Form1denglu.main.tongjifangshi == "danwei")
                    {
                        MessageBox.Show("不允许修改【已累计】的当日" + Form1denglu.main.danweiname + " 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改：" + Form1denglu.main.danweiname + ":" + this.yuandanwei + " 已形成当日编号累计！" + this.textBox41.Text);
                    }
                    else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && this.yuanguige != this.textBox1.Text && Form1denglu.main.tongjifangshi == "guige")
                    {
                        MessageBox.Show("不允许修改【已累计】的当日" + Form1denglu.main.guigename + " 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改：" + Form1denglu.main.guigename + ":" + this.yuanguige + " 已形成当日编号累计！" + this.textBox41.Text);
                    }
                    else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && this.yuanpinming != this.textBox7.Text && Form1denglu.main.tongjifangshi == "pinming")
                    {
                        MessageBox.Show("不允许修改【已累计】的当日" + Form1denglu.main.pinmingname + " 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改：" + Form1denglu.main.pinmingname + ":" + this.yuanpinming + " 已形成当日编号累计！" + this.textBox41.Text);
                    }
                    else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && this.yuanbei1 != this.textBox4.Text && Form1denglu.main.tongjifangshi == "bei1")
                    {
                        MessageBox.Show("不允许修改【已累计】的当日" + Form1denglu.main.bei1name + " 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改：" + Form1denglu.main.bei1name + ":" + this.yuanbei1 + " 已形成当日编号累计！" + this.textBox41.Text);
                    }
                    else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && this.yuanbei2 != this.textBox12.Text && Form1denglu.main.tongjifangshi == "bei2")
                    {
                        MessageBox.Show("不允许修改【已累计】的当日" + Form1denglu.main.bei2name + " 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改：" + Form1denglu.main.bei2name + ":" + this.yuanbei2 + " 已形成当日编号累计！" + this.textBox41.Text);
                    }
                    else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && double.Parse(this.textBox10.Text.Trim()) == 0.0)
                    {
                        MessageBox.Show("不允许修改【已产生累计的单据】因为会影响当日累计流水！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!! 不允许修改：已形成当日累计编号:" + this.textBox41.Text);
                    }
                    else
                    {
                        if (double.Parse(this.textBox10.Text.Trim()) > 0.0 && (this.comboBox3.Text.Trim().Length == 0 || this.comboBox2.Text.Trim().Length == 0))
                        {
                            MessageBox.Show("保存失败！！请选择司磅员！");
                        }
                        else if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.bei4nei == "1" && this.textBox11.Text.Trim().Length > 0 && double.Parse(this.textBox11.Text) > 0.0 && (this.textBox66.Text.Trim().Length == 0 || double.Parse(this.textBox66.Text) <= 0.0))
                        {
                            MessageBox.Show("不要漏掉！！" + Form1denglu.main.yunfeiname, "修改失败!!!");
                        }
                        else
                        {
                            if (this.textBox49.Text.Trim().Length == 0)
                            {
                                this.textBox49.Text = " ";
                            }
                            if (this.textBox51.Text.Trim().Length == 0)
                            {
                                this.textBox51.Text = " ";
                            }
                            if (this.textBox53.Text.Trim().Length == 0)
                            {
                                this.textBox53.Text = " ";
                            }
                            if (this.textBox56.Text.Trim().Length == 0)
                            {
                                this.textBox56.Text = "_";
                            }
                            // These flags are set before every save path below.
                            Form1denglu.main.pibaocun = true;
                            Form1denglu.main.maobaocun = true;
                            // When this pricing mode is on and zhangdun is set, Yes runs zhixing
                            // before saving. No clears textBox46 to "0" and saves anyway.
                            if (Form1denglu.main.qiyongyuanfa == "2" && this.zhangdun)
                            {
                                string text = "是否按" + Form1denglu.main.yuanfaname + ":" + this.textBox44.Text.Trim() + "结算？";
                                if (MessageBox.Show(text, Form1denglu.main.yuanfaname + ":" + this.textBox44.Text.Trim() + Form1denglu.main.kgdun + " 但是实收却是:" + this.textBox10.Text + " " + Form1denglu.main.kgdun + " ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                {
                                    this.zhixing();
                                    this.xiuxiugai();
                                }
                                else
                                {
                                    this.textBox46.Text = "0";
                                    this.xiuxiugai();
                                }
                            }
                            else
                            {
                                this.xiuxiugai();
                            }
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("保存失败！！");
            }
        }
    }
}
