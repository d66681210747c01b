/*
 * Lets the operator pick a product, customer, spec and first remark through modal dialogs, then
 * works out the unit price, flat vehicle-type amount and prepaid balance that the chosen values
 * imply. Each dialog fills a string array through a ref argument. The picker copies its slots into
 * the combo boxes and text boxes, then hands on to chakehuguanlian, jiancepinpin, chexingjiance,
 * pinmdanjiashoufei or shoufeipanduan to settle the price. These steps share form fields:
 * chexingjine and chexingjianse hold the vehicle-type amount and whether it was checked, textBox24
 * reading "订价" marks an agreed price that later steps keep, and hetongyue with label8 hold the
 * balance. After a weighing, chuliyucun writes the reduced prepayment back to the database, and
 * bobaohanshu and xianglingLED pass announcement text to the main form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// The members that WeighingForm calls and its files lack, as its sibling forms (Ellanor,
    /// Ellanor123) hold them, on this form's controls: textBox24 is the price caption, label8 the
    /// balance, StockSerial the prepaid serial. This form has no bei4/bei5 boxes and no freight
    /// boxes, so their lines are not here.
    /// </summary>
    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// Reads the first-side weight by calling dianji with button21, button22 and the caption
        /// "取车头重"; all the work is done in dianji.
        /// </summary>
        private void dianji1()//取第一侧重量
        {
            dianji(button21, button22, "取车头重");
        }

        /// <summary>
        /// Sends yuyinaa to the main form's two voice outputs, and only when guigenamenei contains
        /// "^". Each output has its own gate in Ledneirong1: entries 0 and 10 must be "11" and "1"
        /// for yuyinzhuji, and entries 2 and 23 must both be "1" for yuyinzhuji2. The two tests are
        /// independent, so both outputs can speak the same text. Element 23 is read, so Ledneirong1
        /// needs at least 24 entries.
        /// </summary>
        private void xianglingLED(string yuyinaa)
        {
            if (Form1denglu.main.guigenamenei.Contains("^"))
            {
                if ((Form1denglu.main.Ledneirong1[0] == "11") && (Form1denglu.main.Ledneirong1[10] == "1"))
                {
                    Form1denglu.main.yuyinzhuji(yuyinaa);
                }
                if ((Form1denglu.main.Ledneirong1[2] == "1") && (Form1denglu.main.Ledneirong1[23] == "1"))
                {
                    Form1denglu.main.yuyinzhuji2(yuyinaa);
                }
            }
        }

        private void 关闭窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the identity-card display: the photo is hidden and the card number, shenfenname
        /// and Address are emptied, so the next card reading starts blank.
        /// </summary>
        private void qingshenfenzheng()
        {
            this.pictureBox2.Visible = false;
            CardNumberLabel.Text = "";
            shenfenname = "";
            Address = "";
        }

        /// <summary>
        /// 语音播报: net weight before tare before gross; the plate (bei3xiao "2") or the amount
        /// (bei3xiao "3") as set.
        /// </summary>
        void bobaohanshu()
        {
            // Any failed number parse jumps to the empty catch, so no announcement plays and the
            // main form's strings may be left partly updated.
            try
            {
                // bei3xiao "0" turns the weight text off; after that, only xiangling decides
                // whether a bare announcement plays.
                if (Form1denglu.main.bei3xiao != "0")
                {
                    // At most one of chechess and jiness is written per call. Mode "2" sets the
                    // plate and leaves jiness as it was. Mode "3" with a positive amount sets
                    // jiness and leaves chechess. Every other case empties jiness.
                    if (Form1denglu.main.bei3xiao == "2")
                    {
                        // The plate text is chehaoBox followed by textBox3, both trimmed.
                        Form1denglu.main.chechess = "车号" + chehaoBox.Text.Trim() + textBox3.Text.Trim();
                    }
                    else if (Form1denglu.main.bei3xiao == "3" && textBox9.Text.Trim().Length > 0 && Convert.ToDouble(textBox9.Text.Trim()) > 0)
                    {
                        // JinDaxie.ConvertSum turns the amount text into its spoken form; this
                        // branch needs textBox9 to parse and be above 0.
                        Form1denglu.main.jiness = "金额" + JinDaxie.ConvertSum(textBox9.Text.Trim());
                    }
                    else
                    {
                        Form1denglu.main.jiness = "";
                    }
                    // The first positive label wins: net (label23), then tare (label22), then
                    // gross (label21). For example, label23 "0" and label22 "15.2" give "皮重" plus
                    // Daxie.daxie(15.2), and gross is never read. The parse inside strips spaces
                    // and the kgdun unit text before converting.
                    if (label23.Text.Trim().Length > 0 && Convert.ToDouble(label23.Text.Trim()) > 0)
                    {
                        Form1denglu.main.daxiess = "净重" + Daxie.daxie(double.Parse(label23.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                    }
                    else if (label22.Text.Trim().Length > 0 && Convert.ToDouble(label22.Text.Trim()) > 0)
                    {
                        Form1denglu.main.daxiess = "皮重" + Daxie.daxie(double.Parse(label22.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                    }
                    else if (label21.Text.Trim().Length > 0 && Convert.ToDouble(label21.Text.Trim()) > 0)
                    {
                        Form1denglu.main.daxiess = "毛重" + Daxie.daxie(double.Parse(label21.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                    }
                    else
                    {
                        // With no positive weight, daxiess is emptied so the announcement carries
                        // no weight.
                        Form1denglu.main.daxiess = "";
                    }
                    // bofangyuyin runs only after all strings are set, so it reads the values from
                    // this call.
                    Form1denglu.main.bofangyuyin();
                }
                else if (Form1denglu.main.xiangling == "1")//播报
                {
                    // Clears daxiess before playback so a weight left from an earlier call is not
                    // spoken.
                    Form1denglu.main.daxiess = "";
                    Form1denglu.main.bofangyuyin();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 处理过完磅 剩余预存: takes this weighing's amount (textBox9) or weight (label38) off the
        /// customer's running prepayment (0.044 = none) and shows what is left.
        /// </summary>
        private void chuliyucun()
        {
            // The first try only loads the active prepayment. If the query or a parse fails, the
            // method returns without touching the database.
            try
            {
                // Only the customer's rows whose biaozhi is "正在执行" are read.
                string SelectSQL = "select yukuan,yudun,yucunliushui,bencicundun,bencicunkuan,yuduntixing,yukuantixing from yucunkuan where danwei='" + EscapeSqlLiteral(comboBox3.Text.Trim()) + "' and biaozhi= '正在执行' ";
                // In per-product tonnes mode, the rows are further narrowed to the chosen product.
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    SelectSQL = SelectSQL + " and pinming='" + EscapeSqlLiteral(comboBox2.Text.Trim()) + "'";
                }
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SelectSQL);
                // If several rows match, each overwrites the fields, so the last row's values are
                // used. With no rows, the fields keep whatever an earlier call left in them.
                foreach (DataRow dtrow in dt.Rows)
                {
                    // yukuan goes to ThresholdRate and yudun to yudundun. Both are parsed as
                    // doubles, so a blank column throws into the catch.
                    ThresholdRate = double.Parse(dtrow[0].ToString());
                    yudundun = double.Parse(dtrow[1].ToString());
                    StockSerial = dtrow["yucunliushui"].ToString();
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        // bencicunshu comes from the tonnes column in per-product tonnes mode and
                        // from the money column otherwise.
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
            try
            {
                // Deduction runs when at least one of the two balances differs from 0.044.
                if (ThresholdRate != 0.044 || yudundun != 0.044)
                {
                    // em is ThresholdRate less this weighing's amount in textBox9. A non-numeric
                    // textBox9 throws into the silent catch, and nothing is written.
                    em = ThresholdRate - double.Parse(textBox9.Text);
                    dun = 0d;
                    // A kg reading is divided by 1000 before it is taken off yudundun. For
                    // example, yudundun 50 and label38 "12000" give 50 - 12 = 38.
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
                    // Picks which columns to write: money only, tonnes only, or both when both
                    // balances differ from 0.044.
                    if (ThresholdRate != 0.044 && yudundun == 0.044)
                    {
                        SQLCommand = "UPDATE Danwei set  yukuan= '" + em + "'  where danweiname='" + EscapeSqlLiteral(comboBox3.Text.Trim()) + "'";
                        SQLCommandchucun = "UPDATE yucunkuan set  yukuan= '" + em + "'  where danwei='" + EscapeSqlLiteral(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                    }
                    else if (yudundun != 0.044 && ThresholdRate == 0.044)
                    {
                        // Tonnes are formatted with two decimals and a ".00" removed. So 38 is
                        // written as "38", while 37.5 stays "37.50".
                        SQLCommand = "UPDATE Danwei set  yudun = '" + dun.ToString("f2").Replace(".00", "") + "'  where danweiname='" + EscapeSqlLiteral(comboBox3.Text.Trim()) + "'";
                        SQLCommandchucun = "UPDATE yucunkuan set yudun= '" + dun.ToString("f2").Replace(".00", "") + "'  where danwei='" + EscapeSqlLiteral(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                    }
                    else
                    {
                        SQLCommand = "UPDATE Danwei set yukuan= '" + em + "',yudun = '" + dun.ToString("f2").Replace(".00", "") + "' where danweiname='" + EscapeSqlLiteral(comboBox3.Text.Trim()) + "'";
                        SQLCommandchucun = "UPDATE yucunkuan set yukuan= '" + em + "',yudun = '" + dun.ToString("f2").Replace(".00", "") + "' where danwei='" + EscapeSqlLiteral(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                    }
                    // In per-product tonnes mode, only the matching yucunkuan row is updated and
                    // Danwei is left alone. Otherwise Danwei is updated before yucunkuan, and both
                    // are filtered by customer only.
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        SQLCommandchucun = SQLCommandchucun + " and pinming='" + EscapeSqlLiteral(comboBox2.Text.Trim()) + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommandchucun);
                    }
                    else
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommand);
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommandchucun);
                    }
                    // The shown balance and hetongyue follow em when qiyongyucunkuan is "1", and
                    // the tonne result otherwise.
                    if (Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        hetongyue = em;
                        label8.Text = "余额:" + em.ToString();
                    }
                    else
                    {
                        hetongyue = Convert.ToDouble(dun.ToString("f2").Replace(".00", ""));
                        label8.Text = "余额:" + dun.ToString("f2").Replace(".00", "");
                    }
                    // cumulativeDispatch is bencicunshu less hetongyue, rounded the same way; for
                    // example, 100 - 38 gives 62.
                    cumulativeDispatch = Convert.ToDouble((bencicunshu - hetongyue).ToString("f2").Replace(".00", ""));
                    // yucunyichulu records that this weighing's deduction has been applied.
                    yucunyichulu = true;
                    // gaibiancunkuan on the main form is set only when qiyongyuancheng is "1" and
                    // shangchuanmoshi is "0".
                    if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.shangchuanmoshi == "0")
                    {
                        try
                        {
                            if (new Random().Next(0, 10) < 7)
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
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prepaid tonnes by product: fills the goods list with the customer's prepaid products,
        /// or shows the balance of the chosen one.
        /// </summary>
        private void jianchayudun()
        {
            // The two branches are exclusive. An empty goods box with an empty list gets filled. A
            // chosen product with a chosen customer shows that product's tonne balance. Any other
            // state does nothing.
            try
            {
                // Both tests must hold, so a list that already has items is never reloaded here.
                if (this.comboBox2.Text.Trim().Length == 0 && this.comboBox2.Items.Count == 0)
                {
                    this.comboBox2.Items.Clear();
                    // Product names come from all of the customer's yucunkuan rows, whatever their
                    // biaozhi.
                    string cmdText = "select distinct pinming from yucunkuan where danwei = '" + EscapeSqlLiteral(this.comboBox3.Text.Trim()) + "' ";
                    DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        this.comboBox2.Items.Add(dataRow[0].ToString());
                    }
                }
                else if (this.comboBox2.Text.Trim().Length > 0 && this.comboBox3.Text.Trim().Length > 0)
                {
                    string cmdText2 = "select yudun from yucunkuan where danwei ='" + EscapeSqlLiteral(this.comboBox3.Text.Trim()) + "' and pinming ='" + EscapeSqlLiteral(this.comboBox2.Text.Trim()) + "' ";
                    DataTable dataTable2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText2);
                    // With several matching rows, the last one's yudun is shown. The unit text is
                    // always "吨", whatever kgdun holds.
                    foreach (DataRow dataRow2 in dataTable2.Rows)
                    {
                        this.label8.Text = "余额:" + dataRow2[0].ToString() + "吨";
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Looks up the chosen customer in danwei and applies what the record links to: the prepaid
        /// serial and the visibility of the price fields, the spec and remark boxes, an agreed
        /// price for the chosen product, the contract and yearly totals, and the shown balance.
        /// When no agreed price is found, it falls back to the spec price, jiancepinpin or
        /// shoufeipanduan, and may then apply morendanjia.
        /// </summary>
        private void chakehuguanlian()
        {
            // With no customer, the balance state is reset and StockSerial becomes "0". The test
            // below then fails as well, so only the price caption is reset.
            if (comboBox3.Text.Trim().Length == 0)
            {
                hetongyue = 0;
                label8.Text = "";
                StockSerial = "0";
            }
            // kezhixing is overwritten with the result of this test, whatever its earlier value,
            // and is cleared again inside. The lookup needs a customer name and at least one link,
            // prepaid or customer-price option.
            if (kezhixing = comboBox3.Text.Trim().Length > 0 && (Form1denglu.main.qiyongguanlian == "1"
                || Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1" || Form1denglu.main.kehuliandanjia == "1"))
            {
                // The label is cleared before the lookup, so an error, or a customer with no
                // balance, leaves no earlier figure on screen.
                label8.Text = "";
                kezhixing = false;
                // panduan stays false when no row is found or the lookup throws, which sends
                // pricing to the fallback below.
                bool panduan = false;
                try
                {
                    // Single quotes in the name are doubled so the name stays one SQL literal.
                    string sql = "select liushui,guige,bei1,bei2,bei3,bei4,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,bei5,hetongliang,bennianleiji,yukuan,qianyueyukuan from danwei where danweiname ='" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                    DataTable Dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);

                    // Columns are read by position, so their order must match the select list
                    // above. For example, pin1/dan1 are at 6/7 and the balance is at 21.
                    foreach (DataRow myRow in Dt.Rows)
                    {
                        //预存款
                        if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            StockSerial = myRow[0].ToString();
                            // For a customer whose liushui is longer than two characters, the
                            // price and charge fields are hidden when erhao is "44" and the user
                            // is not "管理员".
                            if (StockSerial.Length > 2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name != "管理员")
                            {
                                textBox24.Visible = false;
                                textBox4.Visible = false;
                                label35.Visible = false;
                                textBox25.Visible = false;
                                textBox9.Visible = false;
                                label43.Visible = false;
                            }
                            else
                            {
                                textBox24.Visible = true;
                                textBox4.Visible = true;
                                label35.Visible = true;
                                textBox25.Visible = true;
                                textBox9.Visible = true;
                                label43.Visible = true;
                            }
                        }
                        if (Form1denglu.main.guanlianguige == "1")
                        {
                            // Underscores are stripped from the linked values before they are
                            // shown.
                            comboBox4.Text = (myRow[1].ToString()).Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei1 == "1")
                        {
                            comboBox5.Text = (myRow[2].ToString()).Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei2 == "1")
                        {
                            comboBox6.Text = (myRow[3].ToString()).Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei3 == "1")
                        {
                            comboBox7.Text = (myRow[4].ToString()).Replace("_", "");
                        }



                        // A customer's agreed price is applied only when there is no vehicle-type
                        // amount, a product has been chosen, and the type is not "代磅收费". The
                        // product is compared in turn with the record's six product slots.
                        if (Form1denglu.main.kehuliandanjia == "1" &&chexingjine==0 && comboBox2.Text.Length>0 && comboBox4.Text.Trim() != "代磅收费")
                        {
                            if (comboBox2.Text == myRow[6].ToString())
                            {
                                textBox24.Text = "订价";
                                textBox24.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[7].ToString();
                            }
                            else if (comboBox2.Text == myRow[8].ToString())
                            {
                                textBox24.Text = "订价";
                                textBox24.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[9].ToString();
                            }
                            else if (comboBox2.Text == myRow[10].ToString())
                            {
                                textBox24.Text = "订价";
                                textBox24.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[11].ToString();
                            }
                            else if (comboBox2.Text == myRow[12].ToString())
                            {
                                textBox24.Text = "订价";
                                textBox24.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[13].ToString();
                            }
                            else if (comboBox2.Text == myRow[14].ToString())
                            {
                                textBox24.Text = "订价";
                                textBox24.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[15].ToString();
                            }
                            else if (comboBox2.Text == myRow[16].ToString())
                            {
                                textBox24.Text = "订价";
                                textBox24.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[17].ToString();
                            }
                            else
                            {
                                textBox24.ForeColor = Color.Black;
                                textBox24.Text = Form1denglu.main.danjianame;
                            }
                        }
                        // panduan records whether an agreed price was found. If not, the price is
                        // taken from the type or product further down.
                        if (textBox24.Text == "订价")
                        {
                            panduan = true;
                        }
                        else
                        {
                            panduan = false;
                        }

                        // A blank contract or yearly total keeps the previous values.
                        try
                        {
                            hetongliang = Double.Parse(myRow[19].ToString()); //合同量
                            annualCumulative = Double.Parse(myRow[20].ToString()); //本年累计
                        }
                        catch
                        {
                        }

                        try
                        {
                            // advanceMoneyBalance comes from yukuan, position 21 of the select
                            // list.
                            advanceMoneyBalance = Double.Parse(myRow[21].ToString()); //预存款
                            // The balance is shown only when wuquanbuxian is set. If parsing
                            // fails, both the balance and hetongyue go to 0.
                            if (Form1denglu.main.wuquanbuxian)
                            {
                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                {
                                    if (advanceMoneyBalance != 0)
                                    {
                                        hetongyue = advanceMoneyBalance;
                                        label8.Text = "余额:" + advanceMoneyBalance.ToString();
                                    }
                                    else
                                    {
                                        hetongyue = 0;
                                        label8.Text = "";
                                    }

                                }
                                else if (Form1denglu.main.qiyongyucundun == "1")
                                {
                                    // Tonne balances are not read from danwei; jianchayudun looks
                                    // them up per product in yucunkuan.
                                    jianchayudun();
                                }
                                else
                                {
                                    hetongyue = 0;
                                    label8.Text = "";
                                }
                            }

                        }
                        catch
                        {
                            hetongyue = 0;
                            advanceMoneyBalance = 0;
                        }
                    }
                    // shoufeipanduan runs once after the loop, even when no row matched.
                    shoufeipanduan();
                }
                catch
                {
                    // A failed query or display step clears the balance figure. panduan keeps the
                    // value it had reached.
                    hetongyue = 0;
                    label8.Text = "";
                }
                try
                {
                    if (panduan == false)
                    {
                        // Without an agreed price: zhijiedanjia "3" takes the price from the
                        // guige table (a failed lookup gives 0), else the goods' price.
                        {
                            textBox24.ForeColor = Color.Black;
                            textBox24.Text = Form1denglu.main.danjianame;

                            // The spec price is used only in price mode "3", when guigeduodanjia
                            // is "0" and a spec is chosen.
                            if ((Form1denglu.main.zhijiedanjia == "3") && Form1denglu.main.guigeduodanjia == "0" && comboBox4.Text.Trim().Length > 0)
                            {
                                // chexingjine is reset first, so a vehicle-type amount from an
                                // earlier spec no longer counts.
                                chexingjine = 0;
                                double danjiazhuangtai = 0;
                                try
                                {
                                    string sqcx = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                    // If the lookup or the parse fails, danjiazhuangtai stays 0,
                                    // so the price box shows "0".
                                    danjiazhuangtai = Double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqcx).ToString());
                                }
                                catch
                                {
                                    chexingjine = 0;
                                }
                                textBox4.Text = danjiazhuangtai.ToString();
                                
                            }
                            else if (comboBox2.Text.Trim().Length > 0)
                            {
                                // Without the spec route, a chosen product sends pricing to
                                // jiancepinpin.
                                jiancepinpin();

                            }
                            else
                            {
                                // With neither a spec route nor a product, shoufeipanduan decides
                                // the charge.
                                shoufeipanduan();
                            }
                            
                        }
                    }

                    // When there is no direct price, no agreed price and no earlier price,
                    // morendanjia is used as the default.
                    if (Form1denglu.main.zhijiedanjia == "0" && textBox24.Text != "订价" && Form1denglu.main.qiyongdanjia == "1" && yiqiandanjia <= 0 )
                    {
                        textBox4.Text = Form1denglu.main.morendanjia.ToString();
                    }
                }
                catch
                {
                }
                
            }
            else
            {
                textBox24.ForeColor = Color.Black;
                textBox24.Text = Form1denglu.main.danjianame;
            }
        }

        /// <summary>
        /// Applies the chosen product's settings. It resets the price caption, sets the window
        /// title from maopi, and copies the product's volume factor, deduction rate and, in price
        /// mode "2", its price. A vehicle-type amount or pinmdanjiashoufei then settles the charge.
        /// Because the caption is reset first, an earlier "订价" mark does not survive a product
        /// change.
        /// </summary>
        private void jiancepinpin()
        {
            textBox24.ForeColor = Color.Black;
            textBox24.Text = Form1denglu.main.danjianame;
            try
            {
                // maopi "mz" or "mao" titles the window 毛重; any other value, including empty,
                // gives 皮重.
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

            // The product table is read only when at least one of price, volume or deduction is
            // enabled.
            if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.qiyongfangliang == "1" || Form1denglu.main.qiyonglingkou == "1")
            {
                try
                {
                    // If several products share the name, each row overwrites the boxes, so the
                    // last row's values stay.
                    string sql = "select fangxi,koulv,pinmingdanjia from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "'";
                    DataTable Dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);

                    foreach (DataRow myRow in Dt.Rows)
                    {
                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            // fangxi, the first column, fills textBox11 only when volume is
                            // enabled.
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


                        // The product's own price is used only in price mode "2" and only when no
                        // vehicle-type amount is set.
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
                if (Form1denglu.main.qiyongchexing == "1" && SerialNumberLabel.Text.Length > 0)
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
                    // Without vehicle-type billing, or before a serial number exists,
                    // pinmdanjiashoufei settles the charge.
                    pinmdanjiashoufei();
                }
                // The default price applies here only when label29 is also blank.
                if (Form1denglu.main.zhijiedanjia == "0" && textBox24.Text != "订价" && Form1denglu.main.qiyongdanjia == "1" && yiqiandanjia <= 0 && label29.Text.Trim().Length==0)
                {
                    textBox4.Text = Form1denglu.main.morendanjia.ToString();
                }
            }
        }

        /// <summary>
        /// Opens the product dialog and applies the choice. The dialog fills s: slot 0 is the name,
        /// slot 1 goes to the price box, slot 2 to the volume box and slot 3 to the deduction
        /// boxes. The price is then set by mode: the proportional fee for "代磅收费", the product price
        /// or vehicle-type amount in mode "2", and a vehicle-type recompute in mode "3", with a
        /// customer-price check on top. The whole body sits in one try with an empty catch, so an
        /// error stops the remaining steps silently.
        /// </summary>
        private void tanchupinming()
        {
            try
            {
                string[] s = new string[22];

                pinming y = new pinming("mmmmmmmm");

                y.ShowDialog(this, ref s);
                // A "pinming" value in gaibian means the product table was edited inside the
                // dialog. The dropdown is rebuilt, and the marker is renamed so the rebuild
                // happens only once.
                if (Form1denglu.main.gaibian == "pinming")
                {
                    Form1denglu.main.gaibian = "31pinming";
                    comboBox2.Items.Clear();
                    try
                    {
                        // The loop stops at Length - 1, so the last element of pinmingzu is never
                        // added.
                        for (int i = 0; i < Form1denglu.main.pinmingzu.Length - 1; i++)
                        {
                            comboBox2.Items.Add(Form1denglu.main.pinmingzu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                // An empty name leaves the current selection as it is; the price and deduction
                // steps below still run.
                if (s[0].Trim().Length > 0)
                {
                    // In dropdown mode the chosen name is removed and re-added before it is
                    // selected. This keeps it listed exactly once, at the end.
                    if (Form1denglu.main.pinmingxiala == "1")
                    {
                        comboBox2.Items.Remove(s[0]);
                        comboBox2.Items.Add(s[0]);
                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(s[0]);
                    }
                    else
                    {
                        // Typed mode writes the name into the box without changing the list.
                        comboBox2.Text = s[0];
                    }
                }
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2")
                {
                    // Weighing-service charging ("代磅收费") uses the proportional fee instead of a
                    // product price. It also resets the vehicle-type amount. The total is zeroed
                    // only if label23 is empty or zero; if it fails to parse, the total is left as
                    // it was.
                    if (comboBox4.Text.Trim() == "代磅收费")
                    {
                        // bilishoufei replaces the price for weighing-service charging.
                        textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                        chexingjine = 0;
                        chexingjianse = false;
                        try
                        {
                            if (label23.Text.Trim().Length == 0 || double.Parse(label23.Text.Trim()) == 0)
                            {
                                textBox9.Text = "0";
                            }

                        }
                        catch { }
                    }
                    else if (chexingjine == 0)
                    {
                        // Slot 1 goes to the price box first; vehicle-type billing may then
                        // replace it.
                        textBox4.Text = s[1];
                        if (Form1denglu.main.qiyongchexing == "1")
                        {
                            if (!chexingjianse)
                            {
                                chexingjiance();
                            }
                            if (chexingjianse)
                            {
                                // A positive vehicle-type amount replaces the unit price with a
                                // flat total. This applies only once a serial number exists,
                                // meaning the second weighing.
                                if (chexingjine > 0)
                                {
                                    if (this.SerialNumberLabel.Text.Length > 0)
                                    {
                                        textBox4.Text = "0";
                                        textBox9.Text = chexingjine.ToString();
                                    }

                                }
                                else
                                {
                                    if (this.SerialNumberLabel.Text.Length > 0)
                                    {
                                        pinmdanjiashoufei();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With vehicle types off, pinmdanjiashoufei settles the charge
                            // directly.
                            pinmdanjiashoufei();
                        }
                    }

                }
                // Any value other than "0" copies slot 2 into the volume box.
                if (Form1denglu.main.qiyongfangliang != "0")
                {
                    textBox11.Text = s[2];
                }

                // The product's deduction rate is copied only when deductions are linked to
                // products. The percentage deduction box and the second deduction box each take it
                // only under their own settings.
                if (Form1denglu.main.guanliankoulv == "1")
                {
                    if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = s[3];
                    }
                    if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                    {
                        textBox2.Text = s[3];
                    }
                }
                // When customer-specific pricing is on, it can override the price just set.
                // Otherwise the price label goes back to its default text in black.
                if (Form1denglu.main.kehuliandanjia == "1" && this.comboBox2.Text.Length > 0)
                {
                    // The current price is passed to CheckCustomerUnitPrice together with
                    // "shangcidanjia".
                    CheckCustomerUnitPrice(this.textBox4.Text, "shangcidanjia");
                }
                else
                {
                    textBox24.ForeColor = Color.Black;
                    textBox24.Text = Form1denglu.main.danjianame;
                }
                // Under price mode "3", the price is recomputed from the vehicle type after the
                // product has been chosen.
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "3")
                {
                    // chexingxuan is set before chexingjiance is called.
                    chexingxuan = true;
                    chexingjiance();
                }
                // Focus goes to button4 when it is enabled, else to button5.
                if (this.button4.Enabled)
                {
                    this.button4.Focus();
                }
                else
                {
                    this.button5.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the customer dialog and applies its 27-slot result: slot 0 name, 1 prepaid serial,
        /// 2 spec, 3 to 5 remarks, 8 and 9 contract and yearly totals, 10 to 21 six product-price
        /// pairs, 22 and 23 money and tonne balances. Unlike chakehuguanlian, it takes these values
        /// from the array instead of querying danwei. Any error ends in the outer catch, which only
        /// blanks the balance label.
        /// </summary>
        private void tanchudanwei()
        {
            try
            {
                string[] s = new string[27];

                Danwei d = new Danwei("mmmmmmmm");

                d.ShowDialog(this, ref s);
                // The balance label is cleared first, so a failed lookup leaves no stale balance
                // showing.
                label8.Text = "";
                if (Form1denglu.main.gaibian == "danwei")
                {
                    // As in the product picker, the "31" prefix keeps the list from being rebuilt
                    // again for the same edit.
                    Form1denglu.main.gaibian = "31danwei";
                    try
                    {
                        comboBox3.Items.Clear();
                        for (int i = 0; i < Form1denglu.main.danweizu.Length - 1; i++)
                        {
                            comboBox3.Items.Add(Form1denglu.main.danweizu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                if (s[0].Trim().Length > 0)
                {
                    // The same remove-and-add as in the product picker, so the name ends up once
                    // at the end of the list.
                    if (Form1denglu.main.danweixiala == "1")
                    {
                        comboBox3.Items.Remove(s[0]);
                        comboBox3.Items.Add(s[0]);
                        comboBox3.SelectedIndex = comboBox3.Items.IndexOf(s[0]);
                    }
                    else
                    {
                        comboBox3.Text = s[0];
                    }
                }
                if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    // In prepaid money mode, StockSerial takes slot 1 even when no customer name
                    // was returned.
                    StockSerial = s[1];
                }
                if (Form1denglu.main.guanlianguige == "1")
                {
                    // A single "_" in a slot stands for an empty value and clears the box.
                    if (s[2] == "_")
                    {
                        comboBox4.Text = "";
                    }
                    else
                    {
                        comboBox4.Text = s[2];
                    }
                }
                // A remark field is filled only when it is both enabled and linked to the
                // customer.
                if (Form1denglu.main.guanlianbei1 == "1" && Form1denglu.main.qiyongbei1 == "1")
                {
                    if (s[3] == "_")
                    {
                        comboBox5.Text = "";
                    }
                    else
                    {
                        comboBox5.Text = s[3];
                    }
                }
                if (Form1denglu.main.guanlianbei2 == "1" && Form1denglu.main.qiyongbei2 == "1")
                {
                    if (s[4] == "_")
                    {
                        comboBox6.Text = "";
                    }
                    else
                    {
                        comboBox6.Text = s[4];
                    }
                }
                if (Form1denglu.main.guanlianbei3 == "1" && Form1denglu.main.qiyongbei3 == "1")
                {
                    if (s[5] == "_")
                    {
                        comboBox7.Text = "";
                    }
                    else
                    {
                        comboBox7.Text = s[5];
                    }
                }
                try
                {
                    // If either number fails to parse, the earlier values are kept. The parse of
                    // s[9] is skipped when s[8] fails.
                    hetongliang = double.Parse(s[8]);
                    annualCumulative = double.Parse(s[9]);
                }
                catch
                {
                }
                // The current product is matched against up to six agreed-price pairs. The first
                // match sets the price and marks it "订价" in dark red. With no match, pricing falls
                // back to spec-based or product-based lookup.
                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && this.comboBox2.Text.Trim().Length > 0)
                {
                    // The pairs are tried in order, so a product listed twice takes the first
                    // price.
                    if (comboBox2.Text == s[10])
                    {
                        textBox24.ForeColor = Color.DarkRed;
                        textBox24.Text = "订价";
                        textBox4.Text = s[11];

                    }
                    else if (comboBox2.Text == s[12])
                    {
                        textBox24.ForeColor = Color.DarkRed;
                        textBox24.Text = "订价";
                        textBox4.Text = s[13];
                    }
                    else if (comboBox2.Text == s[14])
                    {
                        textBox24.ForeColor = Color.DarkRed;
                        textBox24.Text = "订价";
                        textBox4.Text = s[15];
                    }
                    else if (comboBox2.Text == s[16])
                    {
                        textBox24.ForeColor = Color.DarkRed;
                        textBox24.Text = "订价";
                        textBox4.Text = s[17];
                    }
                    else if (comboBox2.Text == s[18])
                    {
                        textBox24.ForeColor = Color.DarkRed;
                        textBox24.Text = "订价";
                        textBox4.Text = s[19];
                    }
                    else if (comboBox2.Text == s[20])
                    {
                        textBox24.ForeColor = Color.DarkRed;
                        textBox24.Text = "订价";
                        textBox4.Text = s[21];
                    }
                    else
                    {
                        textBox24.ForeColor = Color.Black;
                        textBox24.Text = Form1denglu.main.danjianame;
                        // In mode "3" with guigeduodanjia "0", the spec decides the price, but
                        // only if a spec is chosen. Otherwise jiancepinpin applies the product's
                        // settings.
                        if (Form1denglu.main.zhijiedanjia == "3" && Form1denglu.main.guigeduodanjia == "0")
                        {
                            if (this.comboBox4.Text.Trim().Length > 0)
                            {
                                chexingxuan = true;
                                chexingjiance();
                            }
                        }
                        else
                        {                        
                            if(this.comboBox2.Text.Trim().Length>0)
                            {
                                jiancepinpin();
                            }
                        }
                        
                    }
                }
                try
                {
                    // A failed parse of s[22] skips s[23]. The catch then sets all three values to
                    // 0, while label8 keeps the blank set after the dialog.
                    advanceMoneyBalance = double.Parse(s[22]);
                    advanceTonBalance = double.Parse(s[23]);
                    // The balance is shown only under this permission setting. Prepaid money takes
                    // priority over prepaid weight. A zero balance shows no label and sets
                    // hetongyue to 0.
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        // Money mode is tested here as not "0", so any other value counts as on.
                        if (Form1denglu.main.qiyongyucunkuan != "0")
                        {
                            if (advanceMoneyBalance != 0)
                            {
                                hetongyue = advanceMoneyBalance;
                                label8.Text = "余额:" + advanceMoneyBalance.ToString();
                            }
                            else
                            {
                                hetongyue = 0;
                                label8.Text = "";
                            }
                        }
                        else if (Form1denglu.main.qiyongyucundun == "1")
                        {
                            if (advanceTonBalance != 0)
                            {
                                hetongyue = advanceTonBalance;
                                label8.Text = "余额:" + advanceTonBalance.ToString();
                            }
                            else
                            {
                                hetongyue = 0;
                                label8.Text = "";
                            }
                        }
                        else
                        {
                            hetongyue = 0;
                            label8.Text = "";
                        }
                    }
                }
                catch
                {
                    hetongyue = 0;
                    advanceMoneyBalance = 0;
                    advanceTonBalance = 0;
                }

                // After the choice, the box is set to ImeMode.Hangul and the caret moves past the
                // last character.
                comboBox3.ImeMode = ImeMode.Hangul;
                comboBox3.SelectionStart = comboBox3.Text.Length;
                if (this.button4.Enabled)
                {
                    this.button4.Focus();
                }
                else
                {
                    this.button5.Focus();
                }
            }
            catch
            {
                label8.Text = "";
            }
        }

        /// <summary>
        /// Opens the first remark dialog, which returns a single string, but only when textBox3 has
        /// text. A change to the remark table rebuilds comboBox5 from bei1zu, and the chosen value
        /// is selected as in the other pickers. Focus ends on button4 when it is enabled, else on
        /// button5.
        /// </summary>
        private void tanchubei1()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string s = "";
                    bei1 p;
                    p = new bei1("mmmmmmmm");

                    p.ShowDialog(this, ref s);
                    if (Form1denglu.main.gaibian == "bei1")
                    {
                        Form1denglu.main.gaibian = "31bei1";
                        try
                        {
                            comboBox5.Items.Clear();
                            // In dropdown mode a blank entry is kept at the top so the field can
                            // be cleared.
                            if (Form1denglu.main.bei1xiala == "1")
                            {
                                comboBox5.Items.Remove("        ");
                                comboBox5.Items.Add("        ");
                            }
                            for (int i = 0; i < Form1denglu.main.bei1zu.Length - 1; i++)
                            {
                                comboBox5.Items.Add(Form1denglu.main.bei1zu[i].Trim());
                            }
                        }
                        catch
                        {
                        }
                    }
                    // An empty result keeps the current remark.
                    if (s.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei1xiala == "1")
                        {
                            comboBox5.Items.Remove(s);
                            comboBox5.Items.Add(s);
                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(s);
                        }
                        else
                        {
                            comboBox5.Text = s;
                        }
                    }
                    // Same IME and caret handling as the customer box.
                    comboBox5.ImeMode = ImeMode.Hangul;
                    comboBox5.SelectionStart = comboBox5.Text.Length;
                    this.button4.Focus();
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
            catch
            {
            }
        }

        /// <summary>
        /// Opens the spec dialog when textBox3 has text and applies its five-slot result: slot 0
        /// the spec name, slot 1 the vehicle-type amount, slot 2 the spec price. chexingjianse is
        /// set true on every path that gets that far, so later calls in jiancepinpin or
        /// tanchupinming skip chexingjiance. The method ends with shoufeipanduan.
        /// </summary>
        private void tanchuguige()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    Guige w = new Guige("mmmmmmmm");

                    string[] s = new string[5];
                    w.ShowDialog(this, ref s);
                    if (Form1denglu.main.gaibian == "guige")
                    {
                        Form1denglu.main.gaibian = "31guige";
                        try
                        {
                            comboBox4.Items.Clear();
                            if (Form1denglu.main.guigexiala == "1")
                            {
                                comboBox4.Items.Remove("        ");
                                comboBox4.Items.Add("        ");
                            }
                            for (int i = 0; i < Form1denglu.main.guigezu.Length - 1; i++)
                            {
                                // "代磅收费" is filtered out of the list and added back at the end
                                // only when bei33 is "1".
                                if (Form1denglu.main.guigezu[i].Trim() != "代磅收费")
                                {
                                    comboBox4.Items.Add(Form1denglu.main.guigezu[i].Trim());
                                }
                            }
                            // bei33 "1" puts "代磅收费" last in the list.
                            if (Form1denglu.main.bei33.ToString() == "1")
                            {
                                comboBox4.Items.Add("代磅收费");
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (s[0].Trim().Length > 0)
                    {
                        if (Form1denglu.main.guigexiala == "1")
                        {
                            comboBox4.Items.Remove(s[0]);
                            comboBox4.Items.Add(s[0]);
                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(s[0]);
                        }
                        else
                        {
                            comboBox4.Text = s[0];
                        }
                    }
                    {
                        // Vehicle-type billing needs both the setting and a returned spec name.
                        if (Form1denglu.main.qiyongchexing == "1" && s[0].Trim().Length > 0)
                        {
                            // A positive amount switches billing to a flat vehicle-type total.
                            // With no spec chosen, the amount resets to 0 but still counts as
                            // checked.
                            if (double.Parse(s[1]) > 0)
                            {
                                chexingjine = double.Parse(s[1]);
                                chexingjianse = true;
                                textBox9.Text = s[1];
                                label39.Text = chexingjine.ToString();
                            }
                            else
                            {
                                chexingjine = 0;
                                chexingjianse = true;
                            }
                        }
                        else
                        {
                            chexingjine = 0;
                            chexingjianse = true;
                        }
                        // The spec price is used in price mode "3" only when there is no
                        // vehicle-type amount.
                        if (Form1denglu.main.qiyongdanjia == "1" && chexingjine == 0 && Form1denglu.main.zhijiedanjia == "3")
                        {
                            // A price already set by the customer agreement ("订价") is not
                            // overwritten by the spec price.
                            if (textBox24.Text != "订价")
                            {
                                textBox4.Text = s[2];
                            }

                        }
                        // Runs last, so charging is decided with every value set above.
                        shoufeipanduan();
                    }
                }
            }
            catch
            {
            }
        }

    }
}
