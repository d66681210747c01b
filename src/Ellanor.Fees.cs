/*
 * Handles one confirmation on the Ellanor form and derives the amount shown for a weighing, using
 * settings held on Form1denglu.main and fields shared across the form. button4_Click may clear the
 * LED text and send a command string through zhixingPLCzhiling. It then runs rutongqueding, may
 * turn on shoufeijisuan and call shoufeipanduan, and always finishes with sunhao. rutongqueding
 * records a source marker for the mz side or the other side, may set the transaction type and unit
 * price, and, when shipin is "1", builds serial texts and passes them to zhuatupian. shoufei turns
 * the weight yyy into amount text in textBox9, textBox51 and label39, then applies the textBox43
 * adjustment and may call zhekoujisuan.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class Ellanor : ImeForm
	{
        /// <summary>
        /// The order matters. The LED and command step runs only when moshi is "2", cishusiji is
        /// reset before rutongqueding, and shoufeipanduan runs only after rutongqueding has set up
        /// the form. sunhao runs on every click, whatever the mode.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {

            if (Form1denglu.main.moshi == "2")
            {
                // The LED is cleared only while duisheledxianshiguo is true, and the flag is reset
                // first, so later clicks skip the clear until something sets the flag again.
                if (duisheledxianshiguo == true)
                {
                    duisheledxianshiguo = false;
                    xianglingLED(" ");
                }
                Form1denglu.main.zhixingPLCzhiling("@00RR00000001");
            }
            cishusiji = 0;
            rutongqueding();

            // The extra calculation needs all of these: shoufeimoshi2 "0", comboBox4 "代磅收费", the
            // mz side and bei33 equal to 1. shoufeijisuan must be set first because shoufei does
            // nothing but copy textBox9 while that flag is false.
            if (Form1denglu.main.shoufeimoshi2 == "0" && this.comboBox4.Text == "代磅收费")
            {
                if (maopi == "mz" && Form1denglu.main.bei33.ToString() == "1")
                {
                    shoufeijisuan = true;
                    shoufeipanduan();
                }
            }
            this.sunhao();
        }

        /// <summary>
        /// queding is skipped when tihuanguo is true. Everything after it runs in both cases.
        /// </summary>
        private void rutongqueding()
        {   
            if (this.tihuanguo == false)
            {  
               queding();
            }
            if (maopi == "mz")
            {
                // The marker depends on textBox10 and lianwangkehuduan. For example, "1号秤" with
                // lianwangkehuduan true gives "③" and tebieshu1 = 3. Any other textBox10 text,
                // including empty, gives 2 or 4.
                if (this.textBox10.Text == "1号秤")
                {
                    if (Form1denglu.main.lianwangkehuduan == false)
                    {
                        label33.Text = "①";
                        tebieshu1 = 1;
                    }
                    else
                    {
                        label33.Text = "③";//网络一号秤
                        tebieshu1 = 3;
                    }
                }
                else
                {
                    if (Form1denglu.main.lianwangkehuduan == false)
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
                    if (Form1denglu.main.bei6jin == "11" && !this.comboBox4.Text.Contains("特殊")
                        && this.label23.Text.Trim().Length > 0 && Convert.ToDouble(this.label23.Text.Trim()) > 0)
                    {
                        // The parsed value is not kept. The call only throws when pizhongshijias
                        // is not a date, including when it is empty, and that skips the rest of
                        // this block through the catch below. The other side's block has no such
                        // check.
                        DateTime.Parse(this.pizhongshijias);
                        // "买" is chosen only when pizhongshijias is filled and maozhongshijias is
                        // still empty.
                        if (pizhongshijias.Length > 0 && this.maozhongshijias.Length == 0)
                        {
                            this.comboBox4.Text = "买";
                            // A bei5jin of length 1 reads a unit price from guige. Any other
                            // length, including 0 or 2, goes to bei5butie instead.
                            if (Form1denglu.main.bei5jin.Length == 1)
                            {
                                double danjia = 0;
                                try
                                {
                                    // The lookup uses the comboBox4 text just set to "买", so it
                                    // reads the danjia of the guige row with that name.
                                    string ycc = "select danjia from guige where name='" + this.comboBox4.Text.Trim() + "' ";
                                    danjia = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, ycc).ToString());

                                }
                                catch
                                {
                                    // If the query fails or returns nothing parseable, danjia
                                    // stays 0, so textBox4 becomes "0", and chexingjine is also
                                    // zeroed.
                                    this.chexingjine = 0;
                                }
                                textBox4.Text = danjia.ToString();
                                // shoufeipanduan runs after textBox4 has been updated, so it sees
                                // the new price.
                                shoufeipanduan();
                            }
                            else
                            {
                                bei5butie();
                            }
                        }
                    }
                }
                catch { }
               
            }
            else
            {
                // Mirrors the mz mapping, but writes label36 and tebieshu2: 1 or 2 locally, 3 or 4
                // when lianwangkehuduan is true.
                if (this.textBox10.Text == "1号秤")
                {
                    if (Form1denglu.main.lianwangkehuduan == false)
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
                    if (Form1denglu.main.lianwangkehuduan == false)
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
                    if (Form1denglu.main.bei6jin == "11" && !this.comboBox4.Text.Contains("特殊")
                        && this.label23.Text.Trim().Length > 0 && Convert.ToDouble(this.label23.Text.Trim()) > 0)
                    {
                        // This side picks "卖" only when maozhongshijias is filled and
                        // pizhongshijias is empty. No date parse guards it here.
                        if (maozhongshijias.Length > 0 && this.pizhongshijias.Length == 0)
                        {
                            this.comboBox4.Text = "卖";
                            if (Form1denglu.main.bei5jin.Length == 1)
                            {
                                double danjia = 0;
                                try
                                {
                                    string ycc = "select danjia from guige where name='" + this.comboBox4.Text.Trim() + "' ";
                                    danjia = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, ycc).ToString());

                                }
                                catch
                                {
                                    this.chexingjine = 0;
                                }
                                textBox4.Text = danjia.ToString();
                                shoufeipanduan();
                            }
                            else
                            {
                                bei5butie();
                            }
                        }
                    }
                }
                catch { }
            }
            // With a two-character bei5jin, an empty comboBox9 is filled with "未签" before
            // bei5butie runs. A non-empty value is left alone.
            if (Form1denglu.main.bei5jin.Length == 2)
            {
                if (this.comboBox9.Text.Trim().Length == 0)
                {
                    this.comboBox9.Text = "未签";
                    bei5butie();
                }
            }
            // When zhuanhuanguo is set, both markers and both tebieshu numbers trade places. This
            // runs after the if/else above, so the value just written moves to the other label.
            if (this.zhuanhuanguo == true)
            {
                string tempstr = label33.Text;
                label33.Text = label36.Text;
                label36.Text = tempstr;
                double tempint = tebieshu1;
                tebieshu1 = tebieshu2;
                tebieshu2 = tempint;
            }
            // Serial texts are built only when shipin is "1". label44 is blanked first, so it
            // stays empty if building the serial fails.
            if (Form1denglu.main.shipin == "1")
            {
                label44.Text = "";
                bool qiyongpizhong = false;
                try
                {
                    // A non-numeric label23 throws inside double.Parse. The empty catch then
                    // leaves qiyongpizhong false.
                    if (Form1denglu.main.qiyongshurupizhong == "1" && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) != 0
                        && this.liushuihaol.Text.Trim().Length == 0)
                    {
                        qiyongpizhong = true;
                    }
                }
                catch { }
                // New numbers are drawn from the liushuihao table when liushuihaol is empty or
                // contains "预存". Otherwise the existing texts in liushuihaol, zidingliushui and
                // jinxiaoneil are reused.
                if (this.liushuihaol.Text.Trim().Length == 0 || this.liushuihaol.Text.Contains("预存") || qiyongpizhong == true)
                {
                    try
                    {
                        int zuidazhi = 0;
                        int bianhaozhi = 0;
                        int rijin = 0, rixiao=0, rinei=0;
                        // Every column is read with int.Parse. A null or non-integer value throws
                        // to the outer catch, which leaves label44 blank and label9 as it was.
                        string liushuibiao = "select zuida,jinliu,xiaoliu,neiliu,pingzhengbianhao from liushuihao";
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, liushuibiao);
                        // Only the last row's values survive the loop. An empty table leaves every
                        // counter at 0, so the serial becomes the date, liushuijihao and "000000".
                        foreach (DataRow rrr in dt.Rows)
                        {
                            // The next serial is the stored maximum plus one. For example, a
                            // stored zuida of 41 gives the date, then liushuijihao, then "000042",
                            // as chanshengliushuihao does.
                            zuidazhi = int.Parse(rrr[0].ToString()) + 1;
                            rijin = int.Parse(rrr[1].ToString());
                            rixiao = int.Parse(rrr[2].ToString());
                            rinei = int.Parse(rrr[3].ToString());
                            bianhaozhi = int.Parse(rrr[4].ToString()) + 1;
                        }
                        // The format is the date with a trailing space, then liushuijihao, then
                        // the six-digit padded counter. PadLeft never shortens, so 1234567 stays
                        // seven digits.
                        label44.Text = DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + zuidazhi.ToString().PadLeft(6, '0');
                        
                        // Under any rule other than "dangri", label9 simply repeats label44.
                        if (Form1denglu.main.liushuiguize != "dangri")
                        {
                            label9.Text = label44.Text;
                        }
                        else
                        {
                            if (Form1denglu.main.dangrishi == "yyyy-MM-dd")
                            {
                                // bianhaozhi is the stored pingzhengbianhao plus one, padded to
                                // four digits. For example, a stored 6 gives "0007".
                                label9.Text = Form1denglu.main.dangrishi + " " + bianhaozhi.ToString().PadLeft(4, '0');
                            }
                            else
                            {
                                // Rows in chengzhong are counted with dangriziduan as the where
                                // clause. The result plus one, padded to four digits, becomes the
                                // number. For example, 12 matching rows give "0013". If the count
                                // fails, huanjiu stays 0 and the number is "0001".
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
                                // dangrishi is overwritten with today's date in yyyy-MM-dd form
                                // before it is used as label9's prefix.
                                Form1denglu.main.dangrishi = DateTime.Now.ToString("yyyy-MM-dd");
                                label9.Text = Form1denglu.main.dangrishi + " " + huanjiu.ToString().PadLeft(4, '0');

                            }
                        }
                    }
                    catch
                    {
                        
                    }
                }
                else
                {
                    // Reused path: label44 takes liushuihaol. label9 takes zidingliushui under the
                    // "dangri" rule and jinxiaoneil otherwise.
                    label44.Text = this.liushuihaol.Text.Trim();
                    if (Form1denglu.main.liushuiguize == "dangri")
                    {
                        label9.Text = this.zidingliushui.Text.Trim();
                    }
                    else
                    {
                        label9.Text = this.jinxiaoneil.Text.Trim();
                    }
                }


                // The plate text passed on is chehaoBox followed by textBox3, both trimmed.
                string pz_chehao = chehaoBox.Text.Trim() + this.textBox3.Text.Trim();
                // The mz side sends "mao" with textBox8 and the other side sends "pi" with
                // textBox1. When zhuanhuanguo is set, the text boxes are swapped and "颠倒置换" is
                // added to the plate. maopibangfei always gets the same tag that was passed to
                // zhuatupian.
                if (maopi == "mz")
                {
                    if (this.zhuanhuanguo == false)
                    {
                        Form1denglu.main.zhuatupian("mao", this.label44.Text, pz_chehao, this.textBox8.Text, label9.Text);
                        Form1denglu.main.maopibangfei = "mao";
                    }
                    else
                    {
                        Form1denglu.main.zhuatupian("mao", this.label44.Text, pz_chehao + "颠倒置换", this.textBox1.Text, label9.Text);
                        Form1denglu.main.maopibangfei = "mao";
                    }

                }
                else
                {
                    if (this.zhuanhuanguo == false)
                    {
                        Form1denglu.main.zhuatupian("pi", this.label44.Text, pz_chehao, this.textBox1.Text, label9.Text);
                        Form1denglu.main.maopibangfei = "pi";
                    }
                    else
                    {

                        Form1denglu.main.zhuatupian("pi", this.label44.Text, pz_chehao + "颠倒置换", this.textBox8.Text, label9.Text);
                        Form1denglu.main.maopibangfei = "pi";
                    }
                }
            }
        }

        //根据重量计算金额
        void shoufei(double yyy)
        {
            // When shoufeijisuan is false, none of the calculation runs. The else branch at the
            // end only copies textBox9 into textBox51 and label39.
            if (this.shoufeijisuan == true)
            {
                // aaa sets the format only where ToString(aaa) is used. It starts as "f0", becomes
                // "f1" or "f2" from jinexiaoshuwei, and is forced to "f2" for a pre-stored serial
                // with guicinei "11" or for "合同挂帐". label39 is always formatted separately with
                // "f2".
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
                // These divisors scale the weight. For kgdun "kg", xiaoyangl is 1000, and
                // jinexiaoyangl is 1000 unless kgdunshoufei is also "kg". For example, yyy 25000
                // in kg gives 25 for the tiered paths.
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
                // The price-times-weight path for a two-character bei5jin. For example, yyy 25000,
                // jinexiaoyangl 1000 and price 40 give 1000. That doubles to 2000 when
                // shijindanjia is "1".
                if (Form1denglu.main.bei5jin.Length == 2 && this.comboBox4.Text.Trim() != "代磅收费")
                {
                    double yingshou = double.Parse(yyy.ToString()) / jinexiaoyangl * double.Parse(this.textBox4.Text.Trim());

                    if (Form1denglu.main.shijindanjia == "1")
                    {
                        yingshou = yingshou * 2;
                    }
                    // Replacing ".00" drops only whole-number cents, so 1000.00 shows as "1000"
                    // while 12.50 stays "12.50".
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
                    this.textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                    chexingjine = 0;
                    chexingjianse = false;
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
                    this.textBox51.Text = this.textBox9.Text;
                    this.label39.Text = this.textBox51.Text;
                    // dingxingjine keeps the amount before the textBox43 adjustment. Mode "1"
                    // subtracts and mode "2" adds. For example, 75 and 5 give "70" under mode "1".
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
                        // Parsing and re-printing with the default format normalises the text, so
                        // a tier value of "75.50" becomes "75.5".
                        dingxingjine = double.Parse(this.textBox9.Text);
                        this.textBox9.Text = dingxingjine.ToString();
                    }
                }
                else if (Form1denglu.main.qiyongdanjia == "1")
                {
                    // With zhijiedanjia "1", textBox4 is taken as the amount itself and is not
                    // multiplied by the weight.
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
                        // With jiluG "1", the quantity comes from textBox12 instead of yyy. A
                        // missing or non-positive textBox12 sets only textBox9 to "0" and leaves
                        // label39 and textBox51 unchanged.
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
                    // Mode "1" charges by weight with a floor. Any result of 1 or less becomes
                    // bilishoufei. For example, 500 kg with xiaoyangl 1000 and rate 2 gives 1, so
                    // the amount is the rate, 2.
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
                        // Mode "2" puts no lower bound on the first tier. If no tier matches,
                        // the fee is 0.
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
                        // label39 and textBox51 take the raw tier text. textBox9 then gets the
                        // normalised number, so they can differ in form, for example "30.0"
                        // against "30".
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
                        // Any other kaiqishoufei value zeroes all three amount fields.
                        this.textBox51.Text = "0";
                        this.textBox9.Text = "0";
                        this.label39.Text = "0";
                    }
                }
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
                    // An empty textBox43 is set to "0" so the parses below do not fail on it.
                    if (this.textBox43.Text.Trim().Length == 0)
                    {
                        this.textBox43.Text = "0";
                    }
                    // The adjustment runs only when label23 holds a positive number. Otherwise
                    // textBox9 keeps the amount computed above.
                    if (this.label23.Text.Length > 0 && double.Parse(this.label23.Text) > 0)
                    {
                        // When both settings are non-zero, textBox43 is recomputed as bei4jin
                        // times label23, divided by 1000 for kg. For example, 2 × 1500 kg gives
                        // "3.00". It is set to "0" when the amount is not positive. A parse
                        // failure leaves kgdh at 0 and writes "0.00".
                        if (Form1denglu.main.bei4jin != "0" && Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            if (double.Parse(this.textBox9.Text) > 0)
                            {
                                double kgdh = 0;
                                try
                                {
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
                        // For "代磅收费", the earlier dingxingjine is reused, so the adjustment starts
                        // again from the amount before adjustment and is not applied twice. Other
                        // types start from the current textBox9. For example, 1000 minus 3.00
                        // gives "997". Other qiyongkouhuokuan values leave textBox9 unchanged.
                        if (this.textBox43.Text.Length > 0 && double.Parse(this.textBox43.Text) > 0)
                        {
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
                            // With no adjustment, textBox9 is rewritten from dingxingjine, which
                            // for "代磅收费" is the value kept before any earlier adjustment.
                            dingxingjine = this.comboBox4.Text.Trim() == "代磅收费" ? dingxingjine : double.Parse(this.textBox9.Text);
                            this.textBox9.Text = dingxingjine.ToString();
                        }
                    }
                }
                catch
                {

                }

                // With qiyongdanjia "1", a zero chexingjine passes the final textBox9 text to
                // zhekoujisuan. Otherwise the window title is set to "毛重" for mz or mao and "皮重"
                // for anything else, with the fixed amount added when wuquanbuxian is true.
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
                // Nothing is computed on this path. The two display fields just mirror whatever
                // textBox9 already holds.
                this.textBox51.Text = this.textBox9.Text;
                this.label39.Text = this.textBox9.Text;
            }

        }
        
        /// <summary>
        /// Returns the position of the first "." in sss, or -1 when there is none. For example,
        /// "12.5" gives 2 and "125" gives -1. A null sss throws a NullReferenceException.
        /// </summary>
        public int konggedian(string sss)
        {
            int ggg = sss.IndexOf(".");
            return ggg;
        }
    }
}
