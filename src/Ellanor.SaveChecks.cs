/*
 * Validates a weighing record and then hands it to the saving routines. zhixingbaocun reads the
 * prepaid-tonnage balance for the chosen company and product. It may ask for a leader's opinion
 * when the prepaid money or tonnage falls short, then runs the required-field, fee and net-weight
 * checks in an if/else chain that stops at the first failure. Records that pass reach gelibaocun
 * directly, or through cunhetong when contract checking is on and the company is found, where an
 * override dialog and a reason may be required. The form fields pzyichang and ycxinxi carry the
 * exception flag and note across these steps.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace JALBELIO
{

    public partial class Ellanor : ImeForm
    {

        /// <summary>
        /// Runs the save checks in order: prepaid balance, required fields, mandatory fee, net
        /// weight and yearly contract. Only the last step reaches gelibaocun. Any exception ends
        /// the whole save, and the outer catch shows its message to the user.
        /// </summary>
        private void zhixingbaocun()
        {
            try
            {
                // Blank amount boxes become "0" so that later double.Parse calls on them, such as
                // textBox9 in the balance and fee checks, do not throw on an empty string.
                if (textBox9.Text.Length == 0) { textBox9.Text = "0"; }
                if (textBox37.Text.Length == 0) { textBox37.Text = "0"; }
                if (textBox39.Text.Length == 0) { textBox39.Text = "0"; }
                if (textBox43.Text.Length == 0) { textBox43.Text = "0"; }
                if (textBox41.Text.Length == 0) { textBox41.Text = "0"; }
                if (textBox51.Text.Length == 0) { textBox51.Text = "0"; }
                if (textBox46.Text.Length == 0) { textBox46.Text = "0"; }


                // "101" means no balance prompt ran, "1" means a leader's opinion was entered and
                // the save may go on, and "0" means the prompt was left empty, which later blocks
                // the save. The tonnage check only runs while this is still "101", so at most one
                // prompt appears per save.
                string shuru = "101";//用于控制是否输入领导意见；



                // Net weight in tonnes, taken from label23; if the text does not parse it stays 0,
                // which keeps the tonnage comparison below from firing.
                double rshizhong = 0;
                try
                {
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        // With the kg unit the value is scaled to tonnes, e.g. label23 "25000"
                        // gives 25.
                        rshizhong = double.Parse(label23.Text) / 1000;
                    }
                    else
                    {
                        rshizhong = double.Parse(label23.Text);
                    }

                }
                catch
                {


                }

                string yucunsql;
                DataTable mydt;
                try
                {
                    // Balance lookup happens only with prepaid tonnage on and chaoemoshi not "0".
                    // With chaoemoshi "0", none of the fields are touched. With prepaid tonnage
                    // off, only yudun1 and bencicunshu are zeroed and yucunliushui keeps its
                    // earlier value.
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        if (Form1denglu.main.chaoemoshi != "0")
                        {
                            if (comboBox3.Text.Trim().Length > 0)
                            {
                                if (comboBox2.Text.Trim().Length > 0)
                                {
                                    // Both company and product must be chosen. Single quotes are
                                    // doubled so names containing an apostrophe still form a valid
                                    // string literal.
                                    yucunsql = "select yucunliushui,yudun,bencicundun from yucunkuan where danwei='" + comboBox3.Text.Replace("'", "''") + "' and pinming = '" + comboBox2.Text.Replace("'", "''") + "'";
                                    mydt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yucunsql);


                                    // With several matching rows the last one wins. With no rows,
                                    // yucunliushui, yudun1 and bencicunshu keep whatever they held
                                    // before this save.
                                    foreach (DataRow rdr in mydt.Rows)
                                    {
                                        yucunliushui = rdr["yucunliushui"].ToString();
                                        yudun1 = Convert.ToDouble(rdr["yudun"]);

                                        bencicunshu = Convert.ToDouble(rdr["bencicundun"]);

                                        // The balance text in label37 is shown only for a nonzero
                                        // remaining tonnage; zero clears both the label and
                                        // hetongyue.
                                        if (yudun1 != 0)
                                        {
                                            hetongyue = yudun1;
                                            label37.Text = "余额:" + yudun1.ToString() + " 吨";
                                        }
                                        else
                                        {
                                            hetongyue = 0;
                                            label37.Text = "";
                                        }

                                    }

                                }
                                else
                                {
                                    // A missing product clears the balance state, so the tonnage
                                    // check below is skipped because yucunliushui is then shorter
                                    // than 3 characters.
                                    hetongyue = 0;
                                    label37.Text = "";
                                    yucunliushui = "";
                                    bencicunshu = 0;
                                    yudun1 = 0;

                                }
                            }
                            else
                            {

                                hetongyue = 0;
                                label37.Text = "";
                                yucunliushui = "";
                                yudun1 = 0;
                                bencicunshu = 0;
                            }
                        }



                    }
                    else
                    {
                        //不存账
                        yudun1 = 0;
                        bencicunshu = 0;

                    }
                }
                catch
                {


                }








                //预存账判断是否余额小于0
                if (checkBox4.Checked == false && Form1denglu.main.bei6jin != "11" && Form1denglu.main.chaoemoshi != "0" && Form1denglu.main.qiyongyucunkuan == "1" && label23.Text.Length > 0 && yucunliushui.Length > 2)
                {

                    // Prompts when the balance is already negative or the fee in textBox9 exceeds
                    // it. Example: yukuan1 300 and fee 500 give zhi = -200.00, which is passed to
                    // the dialog as the shortfall.
                    if (yukuan1 < 0 || double.Parse(textBox9.Text) > yukuan1)
                    {

                        double zhi;
                        zhi = yukuan1 - double.Parse(textBox9.Text);
                        Lingdaoyijian lingdaoyijian = new Lingdaoyijian(chehaoBox.Text.Trim() + textBox3.Text, comboBox3.Text, textBox9.Text, yukuan1.ToString(), zhi.ToString("f2"));
                        // The dialog writes the entered opinion back into the lingdaoyijian field
                        // through the ref argument; more than one character counts as an answer.
                        lingdaoyijian.ShowDialog(this, ref this.lingdaoyijian);
                        if (this.lingdaoyijian.Length > 1)
                        {
                            shuru = "1";
                            // Marks the record as an exception and appends, rather than replaces,
                            // the shortfall and opinion in ycxinxi.
                            pzyichang = "1"; ycxinxi += "本车欠款！" + zhi.ToString("f2") + "领导意见:" + this.lingdaoyijian;
                        }
                        else
                        {
                            shuru = "0";
                        }


                    }



                }
                //预存吨判断是否余吨小于0

                if (shuru == "101" && Form1denglu.main.beiyongX2 == "0" && Form1denglu.main.bei6jin != "11" && Form1denglu.main.chaoemoshi != "0" && Form1denglu.main.qiyongyucundun == "1" && label23.Text.Length > 0 && yucunliushui.Length > 2)
                {

                    // Same rule for tonnage, comparing the net weight in tonnes with yudun1.
                    // Example: 20 t left and 25 t weighed give zhi = -5.00.
                    if (yudun1 < 0 || rshizhong > yudun1)
                    {

                        double zhi;
                        zhi = yudun1 - rshizhong;
                        Lingdaoyijian lingdaoyijian = new Lingdaoyijian(chehaoBox.Text.Trim() + textBox3.Text, comboBox3.Text, rshizhong.ToString(), yudun1.ToString(), zhi.ToString("f2"));
                        lingdaoyijian.ShowDialog(this, ref this.lingdaoyijian);
                        if (this.lingdaoyijian.Length > 1)
                        {
                            shuru = "1";
                            pzyichang = "1";
                            ycxinxi += "本车欠账！" + zhi.ToString("f2") + "领导意见:" + this.lingdaoyijian;
                        }
                        else
                        {
                            shuru = "0";
                        }
                    }
                }



                //为了强制填写货物信息
                if (label23.Text.Length > 0 && comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu.Equals("1"))
                {
                    // Only a message is shown here, so nothing below runs and the record is not
                    // saved.
                    MessageBox.Show("请填写" + Form1denglu.main.pinmingname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {
                    //强制收费检查
                    if (label23.Text.Length > 0 && Form1denglu.main.bixushoufei == "1")
                    {
                        // A fee of zero or less blocks the save only when charging or unit pricing
                        // is switched on. The return leaves the method before the remaining
                        // checks.
                        if (textBox9.Text.Trim().Length == 0 || (double.Parse(textBox9.Text) <= 0))
                        {
                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia != "0")
                            {
                                MessageBox.Show("启用了强制收费！但" + Form1denglu.main.bangfeiname + " 为0 不允许保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }


                    //强制单位名称检查
                    if (label23.Text.Length > 0 && comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.danweiname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    //强制规格检查
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.guigename + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    //强制备用1检查
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    //强制备用2检查
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    //强制备用3检查
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    //强制备用4检查
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei4 == "1" && comboBox8.Text.Trim().Length == 0 && Form1denglu.main.bei4bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    //强制备用5检查
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei5 == "1" && comboBox9.Text.Trim().Length == 0 && Form1denglu.main.bei5bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei5name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    //强制实重检查
                    else if (Form1denglu.main.kouhuokuannei != "11" && label23.Text.Length > 0 && double.Parse(label23.Text) > 0 && label38.Text.Length > 0 && double.Parse(label38.Text) <= 0)
                    {
                        MessageBox.Show(Form1denglu.main.shizhongname + ": 不能为负数 或 0，请仔细核实！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    else if (shuru == "0")
                    {

                        // The wording is chosen by the prepaid-money setting alone, not by which
                        // of the two checks set shuru to "0".
                        if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            MessageBox.Show("预存款客户:【" + comboBox3.Text + "】的余款不足！不允许保存！", "提示：余款" + yukuan1.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                        else
                        {
                            MessageBox.Show("预存吨客户:【" + comboBox3.Text + "】的余吨不足！不允许保存！", "提示：余吨" + yudun1.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }


                    }
                    else
                    {
                        //如果启用合同检查的化
                        if (Form1denglu.main.qiyonghetong == "1" && comboBox3.Text.Trim().Length > 0)
                        {
                            bool dianjibiaozhi = false;
                            try
                            {
                                //合同检查
                                string sql = "select hetongliang,bennianleiji from danwei where danweiname = '" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                                // The contract amount and this year's total are read from the
                                // company table; dianjibiaozhi is set only once a row has been
                                // read without a parse error.
                                DataTable MyDT = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                                foreach (DataRow rdr in MyDT.Rows)
                                {
                                    hetongliang = double.Parse(rdr[0].ToString());
                                    bennianleiji = double.Parse(rdr[1].ToString());
                                    dianjibiaozhi = true;


                                }


                            }
                            catch
                            {
                            }
                            if (dianjibiaozhi == true)
                            {
                                // A known company goes through the contract limit check. An
                                // unknown company, or one whose row failed to read, needs a Yes in
                                // the confirmation before gelibaocun runs.
                                cunhetong();
                            }
                            else
                            {
                                string neirong = "在已录入的" + Form1denglu.main.danweiname + "信息列表内没有找到:" + comboBox3.Text + " 您确定保存本条记录吗？";
                                DialogResult dr = MessageBox.Show(neirong, "信息警示！确认[" + comboBox3.Text + "]是临时输入的" + Form1denglu.main.danweiname + "么？", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                if (dr == DialogResult.Yes)
                                {
                                    gelibaocun();
                                }

                            }
                        }
                        else
                        {
                            gelibaocun();
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败!! " + ex.Message, "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Checks the company's yearly contract limit, using hetongliang and bennianleiji loaded by
        /// zhixingbaocun, before the record is saved.
        /// </summary>
        private void cunhetong()
        {
            double shizhong1 = 0;
            try
            {
                if (Form1denglu.main.kgdun == "kg")
                {
                    // Net weight from label38 is put in tonnes like the gross weight above; a
                    // parse failure leaves 0, which skips the limit check.
                    shizhong1 = double.Parse(label38.Text) / 1000;
                }
                else
                {
                    shizhong1 = double.Parse(label38.Text);
                }

            }
            catch
            {


            }
            double zhong1 = bennianleiji + shizhong1;



            // Example: contract 1000 t, 990 t already this year and 25000 kg weighed give zhong1 =
            // 1015 > 1000, so the override dialog appears. A contract amount of 0 means no limit.
            if (hetongliang > 0 && shizhong1 > 0 && zhong1 > hetongliang)
            {

                string[] mm = new string[2];
                Chaohetongmima haohetongmima = new Chaohetongmima(hetongliang.ToString("f2"), zhong1.ToString("f2"), comboBox3.Text);
                // The dialog fills mm through the ref argument; only "1" in mm[0] lets the save
                // continue.
                haohetongmima.ShowDialog(this, ref mm);



                if (mm[0] == "1")
                {
                    // When no earlier balance exception was flagged, a reason is asked for. When
                    // one was already flagged, the record saves with that earlier note kept.
                    if (pzyichang == "0")
                    {
                        pzyichang = "0";
                        string yichangxinxi = "";
                        string cc = Form1denglu.main.danweiname + ":" + comboBox3.Text + " 合同量:" + hetongliang.ToString("f2") + " 吨 本度累计:" + zhong1.ToString("f2") + " 吨";
                        Chayixinxi chayixinxi = new Chayixinxi(cc);
                        chayixinxi.ShowDialog(this, ref yichangxinxi);
                        // The entered text must contain "原因" to count as a reason. It then
                        // replaces, not appends to, ycxinxi; any other text cancels the save.
                        if (yichangxinxi.Contains("原因"))
                        {
                            pzyichang = "1";
                            ycxinxi = yichangxinxi;
                            gelibaocun();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        gelibaocun();
                    }

                }
                else
                {
                    MessageBox.Show("无法保存！", "错误提示！");
                }





            }
            else
            {
                // No contract amount, no net weight or a total within the limit saves without any
                // prompt.
                gelibaocun();
            }



        }

        /// <summary>
        /// Chooses the save routine. With checkBox1 checked the record goes to yucunbaocun, but
        /// only if checkBox2 is unchecked, maopi is "pz" and textBox1 holds a positive number;
        /// otherwise nothing is saved. Without checkBox1 it goes to baocunhanshu.
        /// </summary>
        private void gelibaocun()
        {
            if (checkBox1.Checked == true)
            {
                if (checkBox2.Checked == true)
                {
                    // The two options exclude each other, so the record is not saved while both
                    // are checked.
                    MessageBox.Show("保存失败!! " + checkBox1.Text + " 和 " + checkBox2.Text + " 不能同时选中!", "保存失败!!!不能同时选中!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {
                    //预存袋数后判断

                    if (maopi == "pz" && textBox1.Text.Length > 0 && (double.Parse(textBox1.Text.Trim()) > 0) && (double.Parse(textBox1.Text.Trim()) > 0))
                    {
                        yucunbaocun();

                    }

                }
            }
            else
            {
                // For settings "3" and "2" with zhangdun set, the user chooses whether to settle
                // on the textBox6 amount. Yes runs zhixing2 or zhixing first. No sets textBox7 to
                // "0". Both then call baocunhanshu.
                if (Form1denglu.main.qiyongyuanfa == "3" && zhangdun == true)
                {
                    string xinxi = "是否按" + Form1denglu.main.yuanfaname + ":" + textBox6.Text.Trim() + Form1denglu.main.kgdun + "结算？";
                    DialogResult dr = MessageBox.Show(xinxi, Form1denglu.main.yuanfaname + ":" + textBox6.Text.Trim() + Form1denglu.main.kgdun + " 但是实发却是:" + label23.Text + " " + Form1denglu.main.kgdun + " ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (dr == DialogResult.Yes)
                    {
                        zhixing2();
                        baocunhanshu();
                    }
                    else { textBox7.Text = "0"; baocunhanshu(); }
                }
                else if (Form1denglu.main.qiyongyuanfa == "2" && zhangdun == true)
                {
                    string xinxi = "是否按" + Form1denglu.main.yuanfaname + ":" + textBox6.Text.Trim() + Form1denglu.main.kgdun + "结算？";
                    DialogResult dr = MessageBox.Show(xinxi, Form1denglu.main.yuanfaname + ":" + textBox6.Text.Trim() + Form1denglu.main.kgdun + " 但是实收却是:" + label23.Text + " " + Form1denglu.main.kgdun + " ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (dr == DialogResult.Yes)
                    {
                        zhixing();
                        baocunhanshu();
                    }
                    else { textBox7.Text = "0"; baocunhanshu(); }
                }
                else
                {
                    // Every other case saves directly. On the path from zhixingbaocun, exceptions
                    // thrown by these routines reach its outer catch and are shown as a failed
                    // save.
                    baocunhanshu();

                }
            }
        }

    }

}
