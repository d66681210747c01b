/*
 * Handles the confirm click on the weighing form and the fee calculation that can follow it.
 * button4_Click may blank an LED display and send a command string through
 * Form1denglu.main.zhixingPLCzhiling, then calls rutongqueding. rutongqueding marks which scale
 * slot took the reading, may fill a unit price from the guige table, builds serial numbers from
 * the liushuihao table and passes them to zhuatupian. shoufei turns a weight into a fee in
 * textBox9, mirrors it to textBox51 and label39, applies the textBox43 adjustment and totals extra
 * items in textBox46. The methods share form fields such as maopi, isSwapped, shoufeijisuan,
 * chexingjine and dingxingjine, and read settings from Form1denglu.main.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows;
using System.Data.SqlClient;
using COAError = System.Int32;
using System.Security.Policy;
using Microsoft.Win32;

namespace JALBELIO
{
public partial class Ellanor123 : JALBELIO.ImeForm
{
private void button4_Click(object sender, EventArgs e)
    { 
        if (Form1denglu.main.moshi == "2")
        {
            // The flag is cleared before xianglingLED(" ") writes the blank, so later clicks do
            // not blank the display again until something sets the flag.
            if (duisheledxianshiguo)//if判断是否对射灯箱显示过
            {
                duisheledxianshiguo = false;
                xianglingLED(" ");
            }
            Form1denglu.main.zhixingPLCzhiling("@00RR00000001");//--对射放行
        }
        cishusiji = 0;
        // rutongqueding runs before the 代磅收费 check, so the fee step sees the slot labels and price
        // it has just set.
        rutongqueding();

        if (Form1denglu.main.shoufeimoshi2 == "0")
        {
            if (comboBox4.Text == "代磅收费" && maopi == "mz")
            {
                if(Form1denglu.main.bei33.ToString()=="1")
                {
                    // shoufei computes a fee only while shoufeijisuan is true, so the flag is
                    // raised before shoufeipanduan runs.
                    shoufeijisuan = true;
                    shoufeipanduan();
                }

            }
        }



    }

    /// <summary>
    /// 入通过确定
    /// </summary>
    private void rutongqueding()
    {
        // queding is called only while tihuanguo is false; the slot marking below runs either way.
        if (!tihuanguo)
        {
            queding();
        }
        // An mz reading records its slot in label33 and tebieshu1; any other reading uses label36
        // and tebieshu2 below. textBox10 equal to "1号秤" gives slot 1, any other text slot 2, and
        // lianwangkehuduan adds 2, so a second scale on a lianwangkehuduan client gives ④ and 4.
        if (maopi == "mz")
        {

            if (textBox10.Text == "1号秤")
            {
                if (!Form1denglu.main.lianwangkehuduan)
                {
                    label33.Text = "①";
                    tebieshu1 = 1;
                }
                else
                {
                    label33.Text = "③";
                    tebieshu1 = 3;
                }
            }
            else
            {
                if (!Form1denglu.main.lianwangkehuduan)
                {
                    label33.Text = "②";
                    tebieshu1 = 2;
                }
                else
                {
                    label33.Text = "④";
                    tebieshu1 = 4;
                }
            }

            
            try
            {
                try
                {
                    // Automatic pricing needs bei6jin "11", a comboBox4 text without 特殊 and a
                    // positive numeric label23. Any parse failure drops into the empty catch and
                    // leaves the fields unchanged.
                    if (Form1denglu.main.bei6jin == "11" && !comboBox4.Text.Contains("特殊"))
                    {
                        if (label23.Text.Trim().Length > 0 && System.Convert.ToDouble(label23.Text.Trim()) > 0)//if判断过磅
                        {
                            DateTime dt = DateTime.Now;
                            DateTime pizhongshijia = DateTime.Parse(pizhongshijias);
                            // Only a reading that has a pizhongshijias time and no maozhongshijias
                            // time is set to "买" and priced.
                            if (pizhongshijias.Length > 0 && maozhongshijias.Length == 0)
                            {
                                comboBox4.Text = "买";
                                // With a one-character bei5jin the danjia of the guige row named
                                // like comboBox4 becomes the unit price, with quotes doubled for
                                // the SQL literal; otherwise bei5butie takes over.
                                if (Form1denglu.main.bei5jin.Length == 1)
                                {
                                    double dd12 = 0;
                                    try
                                    {
                                        string sql12 = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                        dd12 = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql12).ToString());

                                    }
                                    catch
                                    {
                                        // A failed query or a missing row leaves dd12 at 0, so
                                        // textBox4 shows "0", and the fixed chexing amount is
                                        // cleared too.
                                        chexingjine = 0;

                                    }
                                    textBox4.Text = dd12.ToString();

                                    shoufeipanduan();
                                }
                                else
                                {
                                    bei5butie();
                                }


                            }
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
        else
        {
            // Same slot numbering as the mz branch, written to label36 and tebieshu2.
            if (textBox10.Text == "1号秤")
            {
                if (!Form1denglu.main.lianwangkehuduan)
                {
                    label36.Text = "①";
                    tebieshu2 = 1;
                }
                else
                {
                    label36.Text = "③";
                    tebieshu2 = 3;
                }
            }
            else
            {
                if (!Form1denglu.main.lianwangkehuduan)
                {
                    label36.Text = "②";
                    tebieshu2 = 2;
                }
                else
                {
                    label36.Text = "④";
                    tebieshu2 = 4;
                }
            }

           

            try
            {
                try
                {
                    if (Form1denglu.main.bei6jin == "11" && !comboBox4.Text.Contains("特殊"))
                    {
                        // The conditions mirror the mz branch: here a maozhongshijias time must be
                        // present and pizhongshijias empty, and the item becomes "卖".
                        if (label23.Text.Trim().Length > 0 && System.Convert.ToDouble(label23.Text.Trim()) > 0 && maozhongshijias.Length > 0 && pizhongshijias.Length == 0) //if判断过磅，毛重数据采集完成，皮重数据未采集完成
                        {
                            comboBox4.Text = "卖";
                            if (Form1denglu.main.bei5jin.Length == 1)
                            {
                                double dd13 = 0;
                                try
                                {
                                    string sql13 = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                    dd13 = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql13).ToString());

                                }
                                catch
                                {
                                    chexingjine = 0;

                                }
                                textBox4.Text = dd13.ToString();

                                shoufeipanduan();

                            }
                            else
                            {
                                bei5butie();

                            }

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
        // This runs for both reading types: a two-character bei5jin with an empty comboBox9 gets
        // "未签" before bei5butie.
        if (Form1denglu.main.bei5jin.Length == 2 && comboBox9.Text.Trim().Length == 0)
            {
                comboBox9.Text = "未签";
                bei5butie();
            }


        // The slot labels and numbers set above are exchanged, so an mz reading on slot ① ends
        // with label36 showing ① and tebieshu2 holding 1.
        if (isSwapped)//if判断过皮换毛
        {
            string s = label33.Text;
            label33.Text = label36.Text;
            label36.Text = s;

            double s2 = tebieshu1;
            tebieshu1 = tebieshu2;
            tebieshu2 = s2;
        }
        
        // Serial numbers and image capture happen only when shipin is "1"; label44 is cleared
        // first so a failed build leaves it empty.
        if (Form1denglu.main.shipin == "1")
        {

            label44.Text = "";
            bool yicunxiancai = false;
            try
            {
                if (Form1denglu.main.qiyongshurupizhong == "1" && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) != 0 && serialNumberLabel.Text.Trim().Length == 0)
                {
                    yicunxiancai = true;
                }
            }
            catch
            { }
            // A new serial is built when serialNumberLabel is blank, contains 预存, or yicunxiancai
            // is set; otherwise the stored serials are reused.
            if (serialNumberLabel.Text.Trim().Length == 0 || serialNumberLabel.Text.Contains("预存") || yicunxiancai)
            {

                try
                {
                    
                    // Any failure in this block is swallowed, leaving label44 empty and label9
                    // unchanged.
                    int zuida = 0, jinliu = 0, xiaoliu = 0, neiliu = 0, pingzhengbianhao2 = 0;
                    string sql99 = "select zuida,jinliu,xiaoliu,neiliu,pingzhengbianhao from liushuihao";
                    DataTable dt = new DataTable();
                    dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql99);
                    // Only the last row of liushuihao counts. With no rows zuida and
                    // pingzhengbianhao2 stay 0 without the +1, giving a serial ending in "000000".
                    foreach (DataRow row in dt.Rows)
                    {
                        zuida = int.Parse(row[0].ToString()) + 1;
                        jinliu = int.Parse(row[1].ToString());
                        xiaoliu = int.Parse(row[2].ToString());
                        neiliu = int.Parse(row[3].ToString());
                        pingzhengbianhao2 = int.Parse(row[4].ToString()) + 1;

                    }
                    // The serial is the date, liushuijihao and the next number padded to 6
                    // digits, as chanshengliushuihao builds it, e.g. a stored 41 gives
                    // "yyyy-MM-dd " + liushuijihao + "000042".
                    label44.Text = DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + zuida.ToString().PadLeft(6, '0');

                    // Under the dangri rule label9 gets a per-day voucher number; otherwise it
                    // repeats label44.
                    if (Form1denglu.main.liushuiguize == "dangri")
                    {
                        // When dangrishi equals the literal text "yyyy-MM-dd", the voucher is that
                        // text plus pingzhengbianhao2 padded to 4 digits, e.g. 7 gives "yyyy-MM-dd
                        // 0007".
                        if (Form1denglu.main.dangrishi == "yyyy-MM-dd")
                        {
                            label9.Text = Form1denglu.main.dangrishi + " " + pingzhengbianhao2.ToString().PadLeft(4, '0');
                        }
                        else
                        {
                            int sum5 = 0;
                            try
                            {
                                // dangriziduan is used as the whole WHERE clause. A failed count
                                // leaves sum5 at 0, so the voucher ends in 0001; 12 matching rows
                                // give today's date plus " 0013".
                                string sql09 = "select count(*) from chengzhong where " + Form1denglu.main.dangriziduan + "";
                                sum5 = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql09));
                            }
                            catch
                            {
                            }
                            sum5++;
                            Form1denglu.main.dangrishi = DateTime.Now.ToString("yyyy-MM-dd");
                            label9.Text = Form1denglu.main.dangrishi + " " + sum5.ToString().PadLeft(4, '0');
                        }

                    }
                    else
                    {
                        label9.Text = label44.Text;
                    }
                   
                }
                catch
                {
                }
            }
            else
            {
                // Reused serial: label9 takes zidingliushui under the dangri rule and jinxiaoneil
                // otherwise.
                label44.Text =serialNumberLabel.Text.Trim();
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    label9.Text = zidingliushui.Text.Trim();
                }
                else
                {
                    label9.Text = jinxiaoneil.Text.Trim();
                }
            }


            // kaiqi joins the two plate boxes and is the text passed to zhuatupian.
            string kaiqi = chehaoBox.Text.Trim() + textBox3.Text.Trim();
            
            // mz readings capture with the "mao" tag and others with "pi", and maopibangfei
            // records the same tag. With isSwapped, 颠倒置换 is appended and textBox1 and textBox8
            // exchange roles.
            if (maopi == "mz")
            {

                if (!isSwapped)
                {
                    Form1denglu.main.zhuatupian("mao",label44.Text,kaiqi,textBox8.Text,label9.Text);
                    Form1denglu.main.maopibangfei = "mao";
                }
                else
                {
                    Form1denglu.main.zhuatupian("mao", label44.Text, kaiqi + "颠倒置换", textBox1.Text, label9.Text);
                    Form1denglu.main.maopibangfei = "mao";
                }
            }
            else
            {
                if (!isSwapped)
                {
                    
                        Form1denglu.main.zhuatupian("pi", label44.Text, kaiqi, textBox1.Text, label9.Text);
                        Form1denglu.main.maopibangfei = "pi";
                }
                else
                {
                    Form1denglu.main.zhuatupian("pi", label44.Text, kaiqi + "颠倒置换", textBox8.Text, label9.Text);
                    Form1denglu.main.maopibangfei = "pi";
                }
            }

        }


    }


    /// <summary>
    /// 收费
    /// </summary>
    private void shoufei(double yyy)
    {
        // When shoufeijisuan is false the method only copies textBox9 into textBox51 and label39.
        if (shoufeijisuan)
        {
            // xiaoshuw is the number format for textBox9: f0 by default, f1 or f2 from
            // jinexiaoshuwei, forced to f2 for a prepaidSerial longer than 2 with guicinei "11",
            // or for 合同挂帐.
            string xiaoshuw = "f0";
            if (Form1denglu.main.jinexiaoshuwei == "1")
            {
                xiaoshuw = "f1";
            }
            else if (Form1denglu.main.jinexiaoshuwei == "2")
            {
                xiaoshuw = "f2";

            }
            if (prepaidSerial.Length > 2 && Form1denglu.main.guicinei == "11")
            {
                xiaoshuw = "f2";
            }

            if(comboBox4.Text =="合同挂帐")
            {
                xiaoshuw = "f2";
            }



            // cf scales the weight for bracket and rate modes, cf2 for unit-price modes. With
            // kgdun "kg" cf is 1000 and cf2 is 1000 only when kgdunshoufei is not "kg"; e.g. yyy
            // 25000 gives 25 for both, or with kgdunshoufei "kg" the price multiplies the full
            // 25000.
            double cf = 1;//除公斤吨
            double cf2 = 1;

            if (Form1denglu.main.kgdun == "kg")
            {

                if (Form1denglu.main.kgdunshoufei == "kg")
                {

                    cf = 1000;
                    cf2 = 1;
                }
                else
                {
                    cf = 1000;
                    cf2 = 1000;
                }
            }
            else
            {
                cf = 1;
                cf2 = 1;
            }

            // The branches are tried in order and the first match sets textBox9: two-character
            // bei5jin, fixed chexing amount, 代磅收费, qiyongdanjia, then kaiqishoufei 1, 2 or 3, else
            // 0.
            if (Form1denglu.main.bei5jin.Length == 2 && comboBox4.Text.Trim() != "代磅收费")
            {
                // E.g. yyy 25000, cf2 1000 and a price of 30 give 750, doubled to 1500 when
                // shijindanjia is "1"; label39 shows "1500" because the ".00" of f2 is stripped.
                double dd = (double.Parse(yyy.ToString()) / cf2) * (double.Parse(textBox4.Text.Trim()));
                if (Form1denglu.main.shijindanjia == "1")
                {
                    dd = dd * 2;
                }
                label39.Text = dd.ToString("f2").Replace(".00", "");
                textBox51.Text = label39.Text;
                textBox9.Text = dd.ToString(xiaoshuw);
            }
            else if (Form1denglu.main.qiyongchexing == "1" && comboBox4.Text.Trim().Length > 0 && chexingjine > 0 && comboBox4.Text.Trim() != "代磅收费")//如果是代磅按代磅算//if判断是否启用车型固定金额 ，如果启用if判断当前车型固定金额是否大于0
            {
                // The fixed amount replaces the unit price, so textBox4 is set to "0".
                textBox4.Text = "0";
                textBox9.Text = chexingjine.ToString();
                textBox51.Text = textBox9.Text;
                label39.Text = textBox51.Text;
            }
            else if (comboBox4.Text.Trim() == "代磅收费")
            {

                // 代磅收费 uses bilishoufei as its price. The baodi ranges and then four fenduan
                // ranges are checked in order and the first containing range wins, so overlaps go
                // to the earlier one; outside all ranges the fee is weight times bilishoufei, e.g.
                // 3.5 at 10 gives 35.
                textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                chexingjine = 0;
                chexingjianse = false;

                double gg3 = double.Parse(yyy.ToString()) / cf;
                if (gg3 >= double.Parse(Form1denglu.main.baodi11) && gg3 <= double.Parse(Form1denglu.main.baodi12))
                {

                    textBox9.Text = Form1denglu.main.baodifei1;
                }
                else if (gg3 >= double.Parse(Form1denglu.main.baodi21) && gg3 <= double.Parse(Form1denglu.main.baodi22))
                {
                    textBox9.Text = Form1denglu.main.baodifei2;
                }
                else if (gg3 >= Form1denglu.main.fenduan7 && gg3 <= Form1denglu.main.fenduan9)
                {
                    textBox9.Text = Form1denglu.main.qian2.ToString();
                }
                else if (gg3 >= Form1denglu.main.fenduan11 && gg3 <= Form1denglu.main.fenduan13)
                {
                    textBox9.Text = Form1denglu.main.qian3.ToString();
                }
                else if (gg3 >= Form1denglu.main.fenduan15 && gg3 <= Form1denglu.main.fenduan17)
                {
                    textBox9.Text = Form1denglu.main.qian55.ToString();
                }
                else if (gg3 >= Form1denglu.main.fenduan19 && gg3 <= Form1denglu.main.fenduan21)
                {
                    textBox9.Text = Form1denglu.main.qian66.ToString();
                }
                else
                {
                    double dd3 = gg3 * Form1denglu.main.bilishoufei;
                    textBox9.Text = dd3.ToString(xiaoshuw);
                }

                textBox51.Text = textBox9.Text;
                label39.Text = textBox51.Text;

                double zhongliang43;
                // The adjustment is applied here only when label23 does not hold a positive
                // number; with a positive label23 the shared step below applies it.
                // qiyongkouhuokuan "1" subtracts and "2" adds, e.g. 35 with 5 gives 30 or 40.
                if (textBox43.Text.Length > 0 && double.Parse(textBox43.Text) > 0 && !(double.TryParse(label23.Text, out zhongliang43) && zhongliang43 > 0))
                {
                    if (Form1denglu.main.qiyongkouhuokuan == "1")
                    {

                        dingxingjine = double.Parse(textBox9.Text);
                        double dd4 = dingxingjine - double.Parse(textBox43.Text);
                        textBox9.Text = dd4.ToString();
                    }
                    else if (Form1denglu.main.qiyongkouhuokuan == "2")
                    {
                        dingxingjine = double.Parse(textBox9.Text);
                        double dd4 = dingxingjine + double.Parse(textBox43.Text);
                        textBox9.Text = dd4.ToString();
                    }
                }
                else
                {
                    dingxingjine = double.Parse(textBox9.Text);
                    textBox9.Text = dingxingjine.ToString();
                }
            }


            else if (Form1denglu.main.qiyongdanjia == "1")
            {



                // zhijiedanjia "1" takes textBox4 itself as the fee, doubled under shijindanjia.
                // Otherwise textBox4 must be positive, and if it is not, no branch writes
                // textBox9, which keeps its earlier value.
                if (Form1denglu.main.zhijiedanjia == "1" && textBox4.Text.Trim().Length > 0)
                {


                    double dd10 = double.Parse(textBox4.Text.Trim());
                    if (Form1denglu.main.shijindanjia == "1")
                    {
                        dd10 = dd10 * 2;
                    }
                    label39.Text = dd10.ToString("f2").Replace(".00", "");
                    textBox51.Text = label39.Text;
                    textBox9.Text = dd10.ToString(xiaoshuw);
                }
                else if (Form1denglu.main.zhijiedanjia != "1" && textBox4.Text.Trim().Length > 0 && textBox4.Text.Trim().Length > 0 && double.Parse(textBox4.Text.Trim()) > 0)
                {

                    // jiluG "1" multiplies textBox12 by the price instead of the weight; a blank
                    // or non-positive textBox12 gives a fee of "0".
                    if (Form1denglu.main.jiluG == "1")
                    {

                        if (textBox12.Text.Trim().Length > 0 && double.Parse(textBox12.Text.Trim()) > 0)
                        {
                            double dd11 = double.Parse(textBox12.Text.Trim()) * (double.Parse(textBox4.Text.Trim()));
                            if (Form1denglu.main.shijindanjia == "1")
                            {
                                dd11 = dd11 * 2;
                            }
                            label39.Text = dd11.ToString("f2").Replace(".00", "");
                            textBox51.Text = label39.Text;
                            textBox9.Text = dd11.ToString(xiaoshuw);
                        }
                        else
                        {
                            textBox9.Text = "0";
                        }

                    }
                    else
                    {

                        // Same weight-times-price rule as the two-character bei5jin branch, scaled
                        // by cf2.
                        double dd10 = (double.Parse(yyy.ToString()) / cf2) * (double.Parse(textBox4.Text.Trim()));
                        if (Form1denglu.main.shijindanjia == "1")
                        {
                            dd10 = dd10 * 2;
                        }
                        label39.Text = dd10.ToString("f2").Replace(".00", "");
                        textBox51.Text = label39.Text;
                        textBox9.Text = dd10.ToString(xiaoshuw);
                    }
                }

            }
            else if (Form1denglu.main.kaiqishoufei == "1")//if判断是否当比例处理
            {
                // The rate has a floor: any amount of 1 or less becomes bilishoufei itself, e.g.
                // 0.05 at a rate of 10 gives 0.5, charged as 10.
                double zhongliang5 = double.Parse(yyy.ToString()) / cf;

                double jine1 = zhongliang5 * Form1denglu.main.bilishoufei;

                if (jine1 <= 1)
                {
                    jine1 = Form1denglu.main.bilishoufei;
                }
                label39.Text = jine1.ToString("f2").Replace(".00", "");
                textBox51.Text = label39.Text;
                textBox9.Text = jine1.ToString(xiaoshuw);

            }
            else if (Form1denglu.main.kaiqishoufei == "2")//if判断是否当包底处理
            {
                // The first bracket has no lower bound here, so any weight up to baodi12,
                // including 0, gets baodifei1.
                double gg = double.Parse(yyy.ToString()) / cf;
                if (gg <= double.Parse(Form1denglu.main.baodi12))
                {

                    textBox9.Text = Form1denglu.main.baodifei1;
                }
                else if (gg >= double.Parse(Form1denglu.main.baodi21) && gg <= double.Parse(Form1denglu.main.baodi22))
                {
                    textBox9.Text = Form1denglu.main.baodifei2;
                }
                else if (gg >= Form1denglu.main.fenduan7 && gg <= Form1denglu.main.fenduan9)
                {
                    textBox9.Text = Form1denglu.main.qian2.ToString();
                }
                else if (gg >= Form1denglu.main.fenduan11 && gg <= Form1denglu.main.fenduan13)
                {
                    textBox9.Text = Form1denglu.main.qian3.ToString();
                }
                else if (gg >= Form1denglu.main.fenduan15 && gg <= Form1denglu.main.fenduan17)
                {
                    textBox9.Text = Form1denglu.main.qian55.ToString();
                }
                else if (gg >= Form1denglu.main.fenduan19 && gg <= Form1denglu.main.fenduan21)
                {
                    textBox9.Text = Form1denglu.main.qian66.ToString();
                }
                else
                {
                    textBox9.Text = "0";
                }

                    // Mode 2 has no rate fallback. A weight outside every bracket is charged 0,
                    // and an empty or non-numeric bracket fee makes this Parse throw out of the
                    // method.
                    double dd5 = double.Parse(textBox9.Text);
                    // label39 keeps the bracket fee text as stored while textBox9 is reformatted
                    // through double, e.g. "50.0" stays in label39 and becomes "50" in textBox9.
                    label39.Text = textBox9.Text.Trim();
                    textBox51.Text = label39.Text;
                    textBox9.Text = dd5.ToString();
                
                
            }
            else if (Form1denglu.main.kaiqishoufei == "3")//3是包底与比例
            {
                // Same brackets and rate fallback as 代磅收费, but without its price reset and its own
                // adjustment step.
                double zhongliang4 = double.Parse(yyy.ToString()) / cf;
                if (zhongliang4 >= double.Parse(Form1denglu.main.baodi11) && zhongliang4 <= double.Parse(Form1denglu.main.baodi12))
                {

                    textBox9.Text = Form1denglu.main.baodifei1;
                }
                else if (zhongliang4 >= double.Parse(Form1denglu.main.baodi21) && zhongliang4 <= double.Parse(Form1denglu.main.baodi22))
                {
                    textBox9.Text = Form1denglu.main.baodifei2;
                }

                else if (zhongliang4 >= Form1denglu.main.fenduan7 && zhongliang4 <= Form1denglu.main.fenduan9)
                {
                    textBox9.Text = Form1denglu.main.qian2.ToString();
                }
                else if (zhongliang4 >= Form1denglu.main.fenduan11 && zhongliang4 <= Form1denglu.main.fenduan13)
                {
                    textBox9.Text = Form1denglu.main.qian3.ToString();
                }
                else if (zhongliang4 >= Form1denglu.main.fenduan15 && zhongliang4 <= Form1denglu.main.fenduan17)
                {
                    textBox9.Text = Form1denglu.main.qian55.ToString();
                }
                else if (zhongliang4 >= Form1denglu.main.fenduan19 && zhongliang4 <= Form1denglu.main.fenduan21)
                {
                    textBox9.Text = Form1denglu.main.qian66.ToString();
                }

                else
                {
                    double dd7 = zhongliang4 * Form1denglu.main.bilishoufei;
                    textBox9.Text = dd7.ToString(xiaoshuw);
                }
                double dd5 = double.Parse(textBox9.Text);
                label39.Text = textBox9.Text.Trim();
                textBox51.Text = label39.Text;
                textBox9.Text = dd5.ToString();
            }
            else
            {

                textBox51.Text = "0";
                textBox9.Text = "0";
                label39.Text = "0";
            }



            // An empty textBox9 is reset to zero before the adjustment step parses it.
            if (textBox9.Text.Length == 0)
            {
                textBox51.Text = "0";
                textBox9.Text = "0";
                label39.Text = "0";
            }


            try
            {
                if (textBox9.Text.Length == 0)
                {
                    textBox51.Text = "0";
                    textBox9.Text = "0";
                    label39.Text = "0";
                }
                // A blank adjustment becomes "0" so the parses below do not fail on it.
                if (textBox43.Text.Trim().Length == 0)
                {
                    textBox43.Text = "0";
                }
                // With a positive label23 and both bei4jin and qiyongkouhuokuan not "0", the
                // adjustment is recomputed as bei4jin times label23, divided by 1000 for kg, e.g.
                // 2 and 25000 kg give 50.00; a non-positive fee sets it to "0". A failed parse
                // leaves dd9 at 0.
                if (label23.Text.Length > 0 && double.Parse(label23.Text) > 0)
                {
                    if (Form1denglu.main.bei4jin != "0" && Form1denglu.main.qiyongkouhuokuan != "0")
                    {
                        if (double.Parse(textBox9.Text) > 0)
                        {
                            double dd9 = 0;

                            try
                            {
                                dd9 = double.Parse(Form1denglu.main.bei4jin) * double.Parse(label23.Text);
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    dd9 = dd9 / 1000;
                                }
                            }
                            catch
                            {
                            }
                            textBox43.Text = dd9.ToString("f2");

                        }
                        else
                        {
                            textBox43.Text = "0";
                        }
                    }

                    // dingxingjine keeps the fee before the adjustment, and that value feeds the
                    // textBox46 total below.
                    if (textBox43.Text.Length > 0 && double.Parse(textBox43.Text) > 0)
                    {
                        if (Form1denglu.main.qiyongkouhuokuan == "1")
                        {

                            dingxingjine = double.Parse(textBox9.Text);
                            double dd4 = dingxingjine - double.Parse(textBox43.Text);
                            textBox9.Text = dd4.ToString();
                        }
                        else if (Form1denglu.main.qiyongkouhuokuan == "2")
                        {
                            dingxingjine = double.Parse(textBox9.Text);
                            double dd4 = dingxingjine + double.Parse(textBox43.Text);
                            textBox9.Text = dd4.ToString();
                        }
                    }
                    else
                    {
                        dingxingjine = double.Parse(textBox9.Text);
                        textBox9.Text = dingxingjine.ToString();
                    }
                }

            }
            catch
            {
            }
            // Each extra item is its two boxes multiplied; an item that fails to parse adds 0 and
            // leaves its box unchanged. E.g. dingxingjine 750 plus 20 and 0 gives "770.00".
            try
            {
               
                double dd55 = 0;
                try
                {
                     dd55 = double.Parse(textBox59.Text.Trim()) * double.Parse(textBox53.Text.Trim());
                    textBox58.Text = dd55.ToString("f2");
                }
                catch
                {
                }
               
                double dd56 = 0;
                try
                {
                    dd56 = double.Parse(textBox63.Text.Trim()) * double.Parse(textBox55.Text.Trim());
                    textBox62.Text = dd56.ToString("f2");
                }
                catch
                {
                }
                double dd57 = 0;
                dd57 = dingxingjine + dd56 + dd55;
                textBox46.Text = dd57.ToString("f2");
            }
            catch
            {
            }

            // With no fixed chexing amount the fee goes through ApplyDiscount; with one, the form
            // title becomes 毛重 or 皮重 from maopi, and under wuquanbuxian the amount is appended to
            // it.
            if (Form1denglu.main.qiyongdanjia == "1")
            {
                if (chexingjine == 0)
                {
                    ApplyDiscount((textBox9.Text));//--折后需要重量价格计算
                }
                else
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
                    catch
                    {
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text = this.Text + "   车型固定金额：" + textBox9.Text + " 元";
                    }
                }
            }
        }
        else
        {
            // With shoufeijisuan off, textBox9 is kept and only mirrored.
            textBox51.Text = textBox9.Text;
            label39.Text = textBox9.Text;
        }
    }





    /// <summary>
    /// Returns the index of the first "." in sss, or -1 when there is none, e.g. "12.5" gives 2; a
    /// null sss throws.
    /// </summary>
    public int konggedian(string sss)
    {
        return sss.IndexOf(".");

    }     
}
}
