/*
 * Saves edits to a weighing record and keeps prepaid contract balances in step with them. baocun
 * fills blank numeric boxes with 0, then compares the company (textBox6), product (textBox7), fee
 * (textBox19) and weight (textBox15) with the values the record was loaded with. If the values
 * that matter for the active mode are unchanged, it just saves. Otherwise it works out how much to
 * give back to the old contract in yucunkuan (and, for money, the company row in danwei) and how
 * much to take from the new one. Paths that keep the edit end in FinishEdit, which saves,
 * refreshes the main form, reports, may upload and closes. RefundPrepayment instead credits the
 * original fee and weight back to all of a company's active contracts after a Yes/No prompt.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data;
namespace JALBELIO
{
    public partial class BalanceEditForm : ImeForm
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal, and turns null
        /// into an empty string. Example: O'Neil becomes O''Neil. Text values in the queries below
        /// pass through here, while numbers are concatenated directly after ToString.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region     【双击修改】
        /// <summary>
        /// The order matters. Blank boxes are filled and the weight is copied before anything is
        /// parsed, the zero-weight check runs next, and only then are prepaid balances touched. A
        /// refused edit returns without saving. Declining a confirmation or the contract dialog
        /// closes the form without saving.
        /// </summary>
        private void baocun()
        {
            try
            {
                // Blank numeric boxes become "0", so they hold a number rather than an empty
                // string when the record is saved.
                if ((textBox3.Text.Trim().Length) == 0)
                {
                    textBox3.Text = "0";
                }
                // This inner catch swallows a failure here on its own, so the remaining boxes are
                // still filled.
                try
                {
                    if ((textBox2.Text.Trim().Length) == 0)
                    {
                        textBox2.Text = "0";
                    }
                }
                catch
                { 
                }
               
                if ((textBox9.Text.Trim().Length) == 0)
                {
                    textBox9.Text = "0";
                }
                if ((textBox11.Text.Trim().Length) == 0)
                {
                    textBox11.Text = "0";
                }
                if ((textBox5.Text.Trim().Length) == 0)
                {
                    textBox5.Text = "0";
                }
                if ((textBox42.Text.Trim().Length) == 0)
                {
                    textBox42.Text = "0";
                }
                if ((textBox44.Text.Trim().Length) == 0)
                {
                    textBox44.Text = "0";
                }
                if ((textBox46.Text.Trim().Length) == 0)
                {
                    textBox46.Text = "0";
                }

                // When qiyonglingkou is not "1", textBox15, the weight used for prepaid balances
                // below, is copied from textBox10 so the two agree. When it is "1", textBox15
                // keeps its own value and is checked next.
                if (Form1denglu.main.qiyonglingkou != "1")
                {
                    textBox15.Text = textBox10.Text.Trim();
                }
             
            }
            catch { }
            // With qiyonglingkou on, a positive textBox10 paired with a zero or negative textBox15
            // is refused and nothing is saved. Example: 6000 and 0 stops here; 6000 and 5800
            // passes.
            if (Form1denglu.main.qiyonglingkou == "1"
             && double.Parse(textBox10.Text) > 0 && double.Parse(textBox15.Text) <= 0)
            {
                MessageBox.Show(Form1denglu.main.shizhongname + "不能小于等于0！！！", "保存失败！"); return;
            }
            // With neither prepaid mode on, this whole block is skipped and the final else saves
            // directly when editing is allowed.
            if (Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1")
            {
                // Money mode with the same company and the same fee leaves the contract untouched,
                // so the record is saved as is. The return also runs when EditAllowed is false,
                // and then nothing is saved.
                if (Form1denglu.main.qiyongyucunkuan == "1" && OriginalCompany == textBox6.Text.Trim()
                    && originalFee == double.Parse(textBox19.Text.Trim()))
                {

                        if (EditAllowed == true)
                        {

                            FinishEdit();
                        } return;
                   
                }
                else if(Form1denglu.main.qiyongyucundun =="1" && OriginalCompany == textBox6.Text.Trim()
                        &&yuanpinming.Trim()==textBox7.Text.Trim()&& yuanlaishizhong == double.Parse(textBox15.Text.Trim()))
                {
                        // Weight mode with company, product and weight all unchanged likewise
                        // leaves the contract alone and only saves.
                        if (EditAllowed == true)
                        {

                            FinishEdit();
                        } return;
                    
                }
                else if (yuanpinming.Trim()==textBox7.Text.Trim()&&OriginalCompany == textBox6.Text.Trim() && originalFee == double.Parse(textBox19.Text.Trim())
                    && yuanlaishizhong == double.Parse(textBox15.Text.Trim()))
                {

                        if (EditAllowed == true)
                        {
                            FinishEdit();

                        } return;
                   
                }

                else if (EditAllowed == true)
                {
                    // Same company: the balance change stays within that company's contracts. A
                    // company change is handled in the else branch further down.
                    if (OriginalCompany == textBox6.Text.Trim())
                    {
                        // Weight mode with no contract linked to the record yet. The record is
                        // matched to the company's active contract for the current product, and
                        // its weight is deducted for the first time.
                        if((PrepaySerial.Trim().Length==0)&&Form1denglu.main.qiyongyucundun =="1"){double dunshuyuanlai = 0;
                            try
                            {
                                // Only contracts marked 正在执行 match. If several rows come back, the
                                // last row's serial and tons are kept; a failed query leaves the
                                // serial empty.
                                string yongyucunliushuishusql = "select yucunliushui,yudun from yucunkuan where danwei = '" + EscapeSql(OriginalCompany) + "' and pinming = '" + EscapeSql(textBox7.Text.Trim()) + "' and biaozhi = '正在执行' ";
                                DataTable sd22li = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yongyucunliushuishusql);
                                foreach (DataRow hr22 in sd22li.Rows)
                                {
                                    PrepaySerial  = hr22[0].ToString();
                                     dunshuyuanlai= Convert.ToDouble(hr22["yudun"]);
                                }

                            }
                            catch
                            {

                            }
                            if (PrepaySerial.Trim().Length >0)
                            {
                                // The whole new weight comes off the contract, converted to tons
                                // when kgdun is "kg". Example: 50 t left and 6000 kg weighed gives
                                // 50 - 6 = 44.00, which textBox72 then shows.
                                double yudun = 0;
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    yudun = dunshuyuanlai - Convert.ToDouble(textBox15.Text.Trim()) / 1000;
                                }
                                else
                                { yudun = dunshuyuanlai - Convert.ToDouble(textBox15.Text.Trim()); }
                                textBox72.Text = yudun.ToString("f2");
                                try
                                {
                                    // Writes the contract's remaining tons, then stores the
                                    // contract serial on the weigh record (liushuihao from
                                    // textBox20) in chengzhong.
                                    string yushengxinsql = "UPDATE yucunkuan set yudun='" + yudun.ToString("f2") + "' where danwei = '" + EscapeSql(OriginalCompany) + "' and yucunliushui = '" + EscapeSql(PrepaySerial) + "'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yushengxinsql);
                                    tanchuyichang = false;
                                    string chengzhongshuaxinid = "UPDATE chengzhong set yucunliushui='" + EscapeSql(PrepaySerial) + "' where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chengzhongshuaxinid);
                                }
                                catch { }
                                   // Saving still runs if either update failed, because the catch
                                   // above swallows the error.
                                   FinishEdit();
                                return;
                            }
                            else
                            {
                                // No active contract exists for this product, so the record is
                                // saved with no balance change.
                                FinishEdit();
                                return;
                            }
                        
                       
                        
                        }

                        #region    预存款不用修改
                        // 9999999 marks "no contract row found". It survives only when the lookup
                        // below returns nothing or fails, and then the record is saved without a
                        // balance change.
                        string sheliushuihao = "9999999";
                        string sheshezhuangtai = "历史";
                        double sheyucunkuan = 0;
                        double sheyudun = 0;

                        try
                        {
                            // Reads the contract this record is already linked to, by company and
                            // serial. Its status (biaozhi), money left (yukuan) and tons left
                            // (yudun) drive the branches below; the last row wins.
                            string sqlcxyushengcun = "select yucunliushui,biaozhi,yukuan,yudun from yucunkuan where danwei='" + EscapeSql(OriginalCompany) + "' and yucunliushui='" + EscapeSql(PrepaySerial) + "' ";
                            DataTable dtyushengcun = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlcxyushengcun);
                            foreach (DataRow srow in dtyushengcun.Rows)
                            {
                                sheliushuihao = srow[0].ToString();
                                sheshezhuangtai = srow[1].ToString();
                                sheyucunkuan = Convert.ToDouble(srow["yukuan"]);
                                sheyudun = Convert.ToDouble(srow["yudun"]);
                            }
                        }
                        catch
                        { }
                        // The linked contract was found. Money mode is checked first, then weight
                        // mode split by whether the product changed.
                        if (sheliushuihao != "9999999")
                        {
                            //预存款
                            if (Form1denglu.main.qiyongyucunkuan == "1")
                            {
                                // Only a changed fee touches the balance; an unchanged fee falls
                                // straight through to the save.
                                if ((originalFee != Convert.ToDouble(textBox19.Text.Trim())))
                                {
                                    // The difference is settled only while the contract is active.
                                    // For any other status the edit is refused, and the return
                                    // skips FinishEdit, so nothing is saved.
                                    if (originalFee != Convert.ToDouble(textBox19.Text.Trim()) && sheshezhuangtai == "正在执行")
                                    {

                                        // The old fee is given back and the new one taken.
                                        // Example: 800 left, old fee 200 and new fee 250 gives 800
                                        // + 200 - 250 = 750.
                                        double shexinfeiyong = sheyucunkuan + originalFee - Convert.ToDouble(textBox19.Text.Trim());
                                        // The same figure goes to the company row in danwei and to
                                        // the contract row. Each write has its own catch, so one
                                        // can succeed while the other fails.
                                        try
                                        {
                                            string tuichudanweiyucunkuansql = "UPDATE danwei set yukuan='" + shexinfeiyong + "' where danweiname ='" + EscapeSql(OriginalCompany) + "'";
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, tuichudanweiyucunkuansql);

                                        }
                                        catch
                                        { }
                                        try
                                        {
                                            string tuichuyucunkuansql = "UPDATE yucunkuan set yukuan='" + shexinfeiyong + "' where danwei = '" + EscapeSql(OriginalCompany) + "' and yucunliushui='" + EscapeSql(PrepaySerial) + "'";
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, tuichuyucunkuansql);
                                            tanchuyichang = false;
                                        }
                                        catch
                                        { }
                                    }
                                    else
                                    {
                                        MessageBox.Show("关联订单合同预存款的客户 不允许修改 金额！！以免统计出错！", "修改失败！！！严重警告！！！"); return;
                                       
                                    }
                                   
                                }


                                FinishEdit();
                                return;
                            }
                            else if (Form1denglu.main.qiyongyucundun == "1" && yuanpinming.Trim() == textBox7.Text.Trim())
                            {
                              
                                // Weight mode with the same product: only a changed weight touches
                                // the balance.
                                if (yuanlaishizhong != Convert.ToDouble(textBox15.Text.Trim()))
                                {
                                    // As with money, the difference is settled only on an active
                                    // contract; otherwise the edit is refused without saving.
                                    if (yuanlaishizhong != Convert.ToDouble(textBox15.Text.Trim()) && sheshezhuangtai == "正在执行")
                                    {
                                        double shexinyudun = 0;
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            // Old weight back and new weight off, both in tons.
                                            // Example: 44 t left, 6000 kg before and 5000 kg now
                                            // gives 44 + 6 - 5 = 45.00, also shown in textBox72.
                                            shexinyudun = sheyudun + yuanlaishizhong / 1000 - Convert.ToDouble(textBox15.Text.Trim()) / 1000;
                                        }
                                        else
                                        {
                                            shexinyudun = sheyudun + yuanlaishizhong - Convert.ToDouble(textBox15.Text.Trim());
                                        }
                                        textBox72.Text = shexinyudun.ToString("f2");
                                        try
                                        {
                                            string xinyushengcun = "UPDATE yucunkuan set yudun='" + shexinyudun.ToString("f2") + "' where danwei = '" + EscapeSql(OriginalCompany) + "' and yucunliushui = '" + EscapeSql(PrepaySerial) + "'";
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, xinyushengcun);
                                            tanchuyichang = false;
                                        }
                                        catch
                                        { }
                                    }
                                    else
                                    {
                                        MessageBox.Show("关联订单合同预存款的客户 不允许修改 重量！！以免统计出错！", "修改失败！！！严重警告！！！"); return;
                                    }
                               
                                }
                                FinishEdit();
                                return;
                            }
                            else if (Form1denglu.main.qiyongyucundun == "1" && yuanpinming.Trim() != textBox7.Text.Trim())
                            {
                                // Product changed in weight mode. The old weight goes back to the
                                // old contract, and the new weight is to come from the active
                                // contract for the new product, if there is one. Example: 44 t
                                // left and 6000 kg before gives 50.00 for the old contract.
                                double yudunkfxn = 0;
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    yudunkfxn = sheyudun + yuanlaishizhong / 1000;
                                }
                                else
                                {
                                    yudunkfxn = sheyudun + yuanlaishizhong;
                                }
                              
                                // Built now, but run only after the user confirms in the contract
                                // dialog below.
                                string xinyushengcun = "UPDATE yucunkuan set yudun='" + yudunkfxn.ToString("f2") + "' where danwei = '" + EscapeSql(NewCompany) + "' and yucunliushui = '" + EscapeSql(PrepaySerial) + "'";

                                // Old side for the contract dialog: company, product, serial, tons
                                // left, tons being returned, and tons left after the return.
                                string[] kkjjllsa = {OriginalCompany,yuanpinming,PrepaySerial,sheyudun.ToString("f2")
                                                   ,Form1denglu.main.kgdun=="kg"?(yuanlaishizhong/1000).ToString("f2"):yuanlaishizhong.ToString("f2")
                                                    ,yudunkfxn.ToString("f2")};
                                // PrepaySerial is cleared, so it stays empty when no active
                                // contract for the new product is found, and the branch without a
                                // contract is taken.
                                PrepaySerial = "";
                                try
                                {
                                    // Looks up the active contract for the same company and the
                                    // new product; the last matching row wins.
                                    string yongyucunliushuishusql = "select yucunliushui,biaozhi,yukuan,yudun from yucunkuan where danwei='" + EscapeSql(OriginalCompany) + "' and pinming='" + EscapeSql(textBox7.Text) + "' and biaozhi = '正在执行' ";
                                    DataTable sd22li = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yongyucunliushuishusql);
                                    foreach (DataRow hr22 in sd22li.Rows)
                                    {
                                        PrepaySerial  = hr22[0].ToString();
                                        sheshezhuangtai = hr22[1].ToString();
                                        sheyucunkuan = Convert.ToDouble(hr22["yukuan"]);
                                        sheyudun = Convert.ToDouble(hr22["yudun"]);
                                    }
                                }
                                catch
                                { }
                                // New side for the dialog, in the same order as the old side. The
                                // last two entries are the new weight in tons and the balance
                                // after taking it. Example: 30 t left and 5000 kg gives 5.00 and
                                // 25.00.
                                string[] xinpinmingyucuckda ={ textBox6.Text,textBox7.Text
                                ,PrepaySerial,sheyudun.ToString("f2")
                                 ,Form1denglu.main.kgdun=="kg"?(Convert.ToDouble(textBox15.Text.Trim())/1000).ToString("f2"):Convert.ToDouble(textBox15.Text.Trim()).ToString("f2")
                                ,(sheyudun-(Form1denglu.main.kgdun=="kg"?(Convert.ToDouble(textBox15.Text.Trim())/1000):Convert.ToDouble(textBox15.Text.Trim()))).ToString("f2")
                                
                                
                                };

                             
                                // A contract exists for the new product. After a Yes and a dialog
                                // result of "1", the old contract gets its weight back, the new
                                // one is charged and the record is relinked. Declining either step
                                // closes the form without saving.
                                if(PrepaySerial.Length!=0)
                                {
                                    if (MessageBox.Show("此操作将把本次净重退回到原合同！且将扣掉新合同的余款! 您确定要继续执行修改吗？",
                                 "警告提示！修改更换了" + Form1denglu.main.pinmingname, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        string ssbbnn = "";
                                        // The dialog shows both sides and hands the user's choice
                                        // back through the ref string; only "1" goes ahead.
                                        AAxiugaiketongpinbu zndszszgyy = new AAxiugaiketongpinbu(kkjjllsa, xinpinmingyucuckda);
                                        zndszszgyy.ShowDialog(this, ref ssbbnn);
                                        if (ssbbnn == "1")
                                        {
                                            tanchuyichang = false;
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, xinyushengcun);
                                          
                                                textBox72.Text =  (sheyudun-(Form1denglu.main.kgdun=="kg"?(Convert.ToDouble(textBox15.Text.Trim())/1000):Convert.ToDouble(textBox15.Text.Trim()))).ToString("f2");

                                            
                                            try
                                            {
                                                // The new contract is matched by company, product
                                                // and serial, and gets the same balance just shown
                                                // in textBox72.
                                                string yucunkuanxinsql = "UPDATE yucunkuan set yudun='" + (sheyudun - (Form1denglu.main.kgdun == "kg" ? (Convert.ToDouble(textBox15.Text.Trim()) / 1000) : Convert.ToDouble(textBox15.Text.Trim()))).ToString("f2") + "' where danwei = '" + EscapeSql(textBox6.Text.Trim()) + "' and pinming='" + EscapeSql(textBox7.Text) + "' and yucunliushui = '" + EscapeSql(PrepaySerial) + "'";
                                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuanxinsql);

                                                string chengzhongshuaxinid = "UPDATE chengzhong set yucunliushui='" + EscapeSql(PrepaySerial) + "' where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chengzhongshuaxinid);
                                            }
                                            catch {}
                                        }
                                        else { Close(); return; }
                                    
                                    }
                                    else { Close(); return; }
                                
                                }else{
                                    // No active contract exists for the new product. The weight is
                                    // still returned to the old contract, but nothing is charged
                                    // and the record is unlinked.
                                    if (MessageBox.Show("经查实:【" + textBox6.Text.Trim() + "】并未预存【" + textBox7.Text.Trim() + "】的合同！您确定要继续执行修改吗？", 
                                    "警告提示！此操作将把本次净重退回到原合同！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        string ssbbnn = "";
                                        // The new side's serial and figures are blanked, so the
                                        // dialog shows no contract to charge.
                                        xinpinmingyucuckda[2] = ""; xinpinmingyucuckda[3] = ""; xinpinmingyucuckda[4] = ""; xinpinmingyucuckda[5] = "";
                                        AAxiugaiketongpinbu zndszszgyy = new AAxiugaiketongpinbu(kkjjllsa, xinpinmingyucuckda);
                                        zndszszgyy.ShowDialog(this, ref ssbbnn);
                                        if (ssbbnn == "1")
                                        {
                                            tanchuyichang = false;
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, xinyushengcun);
                                           
                                                textBox72.Text = "0";
                                            
                                            try
                                            {
                                                // The record is unlinked by setting yucunliushui to
                                                // a single space.
                                                string chengzhongshuaxinid = "UPDATE chengzhong set yucunliushui=' ' where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chengzhongshuaxinid);
                                            }
                                            catch { }
                                        }
                                        else { Close(); return; }
                                       
                                    }
                                    else { Close(); return; }
                                }

                                // Reached after a confirmed product change, with or without a new
                                // contract.
                                FinishEdit();
                                return;
                               
                            }
                        }
                        else
                        {
                            // No contract row matched the stored serial (the 9999999 marker is
                            // still set), so the record is saved without any balance change.
                            FinishEdit();
                            return;
                        }

                        #endregion

                    }
                    else
                    {


                        // Company changed: the old company's contract is credited back and the new
                        // company's active contract is charged, after the user confirms in the
                        // contract dialog. sheliushuihao starts empty here, so a missing or failed
                        // lookup shows up through its length.
                        string sheliushuihao = "";
                        double sheyucunkuan = 0;
                        double sheyudun = 0;


                        try
                        {
                            string sqlcxyushengcun = "select yucunliushui,biaozhi,yukuan,yudun from yucunkuan where danwei='" + EscapeSql(OriginalCompany) + "' and yucunliushui='" + EscapeSql(PrepaySerial) + "' ";
                            DataTable dtyushengcun = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlcxyushengcun);
                            foreach (DataRow srow in dtyushengcun.Rows)
                            {
                                sheliushuihao = srow["yucunliushui"].ToString();
                                string sheshezhuangtai = srow["biaozhi"].ToString();
                                sheyucunkuan = Convert.ToDouble(srow["yukuan"]);
                                sheyudun = Convert.ToDouble(srow["yudun"]);
                            }
                        }
                        catch
                        { }
                        double ahsetushou = 0;
                        // A serial longer than two characters counts as a real contract. Weight
                        // mode is checked first, so with both modes on only tons are given back.
                        // Example: 44 t left and 6000 kg gives 50; in money mode, 750 left and
                        // yuanjine 250 gives 1000.
                        if (sheliushuihao.Trim().Length > 2)
                        {
                            if (Form1denglu.main.qiyongyucundun == "1")
                            {
                                ahsetushou =Form1denglu.main.kgdun=="kg"? sheyudun + yuanlaishizhong/1000 : sheyudun + yuanlaishizhong;
                            }
                            else if (Form1denglu.main.qiyongyucunkuan == "1")
                            {
                                // yuanjine is held as text, so it is converted before being added.
                                ahsetushou = sheyucunkuan + Convert.ToDouble(yuanjine);
                            }
                        }
                        else
                        {
                            ahsetushou = 0;
                        }

                        // Both credit statements are prepared here but run only after the dialog.
                        // The danwei one stays empty in weight mode, which is why its later use
                        // checks money mode and a non-zero length.
                        string tuichudanweiyucunkuansql = "";
                        string tuichuyucunkuansql = "";
                        if (Form1denglu.main.qiyongyucundun == "1")
                        {

                            tuichuyucunkuansql = "UPDATE yucunkuan set yudun='" + ahsetushou.ToString("f2") + "' where danwei = '" + EscapeSql(OriginalCompany) + "' and yucunliushui = '" + EscapeSql(sheliushuihao) + "'";

                        }
                        else if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            tuichuyucunkuansql = "UPDATE yucunkuan set yukuan='" + ahsetushou.ToString("f2") + "' where danwei = '" + EscapeSql(OriginalCompany) + "' and yucunliushui = '" + EscapeSql(sheliushuihao) + "'";
                            tuichudanweiyucunkuansql = "UPDATE danwei set yukuan='" + ahsetushou.ToString("f2") + "' where danweiname = '" + EscapeSql(OriginalCompany) + "'";

                        }

                        // Old side for the dialog: company, product, serial, balance before,
                        // amount returned and balance after, in money or tons depending on the
                        // mode.
                        string[] kkjjllsa = {OriginalCompany,yuanpinming,sheliushuihao,
                         Form1denglu.main.qiyongyucunkuan=="1"?sheyucunkuan.ToString("f2"):sheyudun.ToString("f2")
                       ,Form1denglu.main.qiyongyucunkuan=="1"?yuanjine:(Form1denglu.main.kgdun=="kg"?(yuanlaishizhong/1000).ToString("f2"):yuanlaishizhong.ToString("f2"))
                        ,   ahsetushou.ToString("f2")   
                        
                        
                        };
                        // With no usable old serial, the figures are blanked so the dialog shows
                        // nothing to return.
                        if (sheliushuihao.Trim().Length < 2)
                        {
                            kkjjllsa[3] = "";
                            kkjjllsa[4] = "";
                            kkjjllsa[5] = "";
                        }

                        // These hold the new company's active contract; xinliushui stays empty
                        // when there is none.
                        string xinliushui = "";
                        double xinyukuan = 0;
                        double xinyudun = 0;

                        try
                        {
                            // In money mode any active contract of the new company matches, while
                            // weight mode also requires the product. The last row wins, and its
                            // serial also becomes PrepaySerial, which the charge and relink below
                            // use.
                            string sqlcxyushengcun = "select yucunliushui,yukuan,yudun from yucunkuan where danwei = '" + EscapeSql(textBox6.Text.Trim()) + "' and biaozhi = '正在执行' ";
                            if (Form1denglu.main.qiyongyucundun == "1")
                            {
                                sqlcxyushengcun += " and pinming = '" + EscapeSql(textBox7.Text.Trim()) + "'";
                            }
                            DataTable dtyushengcun = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlcxyushengcun);
                            foreach (DataRow srow in dtyushengcun.Rows)
                            {
                                xinliushui = srow["yucunliushui"].ToString();
                                PrepaySerial = xinliushui;
                                xinyukuan = Convert.ToDouble(srow["yukuan"]);
                                xinyudun = Convert.ToDouble(srow["yudun"]);
                            }
                        }
                        catch
                        { }
                        // New side for the dialog; every figure is blank when no contract was
                        // found. Otherwise the last entry is the balance after the charge, e.g.
                        // 1200 left and a fee of 250 gives 950.00.
                        string[] xinkkjjllsa ={ textBox6.Text,textBox7.Text
                        ,xinliushui,xinliushui.Trim().Length==0?"":Form1denglu.main.qiyongyucunkuan=="1"?xinyukuan.ToString("f2"):xinyudun.ToString("f2")
                        ,xinliushui.Trim().Length==0?"":Form1denglu.main.qiyongyucunkuan=="1"?Convert.ToDouble(textBox19.Text.Trim()).ToString("f2")
                        :Form1denglu.main.kgdun=="kg"?(Convert.ToDouble(textBox15.Text.Trim())/1000).ToString("f2"):Convert.ToDouble(textBox15.Text.Trim()).ToString("f2")
                       ,xinliushui.Trim().Length==0?"": Form1denglu.main.qiyongyucunkuan=="1"?(xinyukuan-Convert.ToDouble(textBox19.Text.Trim())).ToString("f2")
                        :(xinyudun-(Form1denglu.main.kgdun=="kg"?(Convert.ToDouble(textBox15.Text.Trim())/1000):Convert.ToDouble(textBox15.Text.Trim()))).ToString("f2")
                        
                        
                        };

                        string sszn = "";
                        AAxiugaiketongpinbu zndszszgyy = new AAxiugaiketongpinbu(kkjjllsa, xinkkjjllsa);
                        // Only a result of "1" applies anything; any other result closes the form
                        // without saving.
                        zndszszgyy.ShowDialog(this, ref sszn);
                        if (sszn == "1")
                        {
                            tanchuyichang = false;
                            // No contract at the new company: the old contract is credited,
                            // textBox72 shows 0 and the record is unlinked.
                            if (xinliushui.Trim().Length == 0)
                            {
                                textBox72.Text = "0";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, tuichuyucunkuansql);
                                if (Form1denglu.main.qiyongyucunkuan == "1" && tuichudanweiyucunkuansql.Length > 0)
                                {
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, tuichudanweiyucunkuansql);
                                }
                                try
                                {
                                    string chengzhongshuaxinid = "UPDATE chengzhong set yucunliushui=' ' where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chengzhongshuaxinid);
                                }
                                catch { }
                            }
                            else
                            {
                                // With a new contract, textBox72 shows its balance after the
                                // charge. Then the old side is credited, the new contract is
                                // charged and the record is relinked, and in money mode the new
                                // company's danwei row gets the same balance.
                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                {
                                    textBox72.Text = (xinyukuan - Convert.ToDouble(textBox19.Text.Trim())).ToString("f2");
                                }
                                else
                                {

                                    textBox72.Text =
                                        (xinyudun - (Form1denglu.main.kgdun == "kg" ? (Convert.ToDouble(textBox15.Text.Trim()) / 1000) : Convert.ToDouble(textBox15.Text.Trim()))).ToString("f2");

                                }
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, tuichuyucunkuansql);
                                if (Form1denglu.main.qiyongyucunkuan == "1" && tuichudanweiyucunkuansql.Length > 0)
                                {
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, tuichudanweiyucunkuansql);
                                }
                                string xinyucunkuansql = "UPDATE yucunkuan set ";

                                // Money mode matches the new contract by company and serial;
                                // weight mode adds the product as well.
                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                {
                                    xinyucunkuansql += "yukuan='" + (xinyukuan - Convert.ToDouble(textBox19.Text.Trim())).ToString("f2")
                                     + "' where danwei = '" + EscapeSql(textBox6.Text.Trim()) + "' and yucunliushui = '" + EscapeSql(PrepaySerial) + "'";
                                }
                                else
                                {
                                    xinyucunkuansql += "yudun='" + (xinyudun - (Form1denglu.main.kgdun == "kg" ? (Convert.ToDouble(textBox15.Text.Trim()) / 1000) : Convert.ToDouble(textBox15.Text.Trim()))).ToString("f2")
                                     + "' where danwei = '" + EscapeSql(textBox6.Text.Trim()) + "' and pinming='" + EscapeSql(textBox7.Text) + "' and yucunliushui = '" + EscapeSql(PrepaySerial) + "'";
                                }
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, xinyucunkuansql);
                                try
                                {
                                    string chengzhongshuaxinid = "UPDATE chengzhong set yucunliushui='" + EscapeSql(PrepaySerial) + "' where liushuihao='" + EscapeSql(textBox20.Text.Trim()) + "'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chengzhongshuaxinid);
                                }
                                catch { }
                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                {

                                    try
                                    {
                                        // The company-level balance is set to the contract's new
                                        // balance, not adjusted on its own.
                                        string xindanweiyucunkuansql = "UPDATE danwei set yukuan='" + (xinyukuan - Convert.ToDouble(textBox19.Text.Trim())).ToString("f2") + "' where danweiname ='" + EscapeSql(textBox6.Text.Trim()) + "'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, xindanweiyucunkuansql);
                                    }
                                    catch
                                    { }

                                }
                            }
                            // Reached only after the dialog returned "1".
                            FinishEdit();
                            return;

                        }
                        else
                        {
                            Close(); return;
                        }

                    }


               }
            }



            else if (EditAllowed == true)
            {
                // Neither prepaid mode is on, so the edit is saved directly when allowed;
                // otherwise nothing happens.
                FinishEdit();
            }

           

        }
        /// <summary>
        /// Saves the edited record, refreshes the main form, reports the result and closes this
        /// form; baocun calls it on every path that keeps an edit. tishiwenzi is read after
        /// SaveWeighRecordEdits has run, and the upload step is skipped when it contains 无修改.
        /// </summary>
        private void FinishEdit()
        {
            
            
            SaveWeighRecordEdits();
            Form1denglu.main.data();
            // Users named 仓库保管 get a fixed success text; everyone else gets tishiwenzi. In both
            // cases the caption shows the serial from textBox40 when liushuiguize is "chazhang",
            // and from textBox47 otherwise.
            if (Form1denglu.main.name == "仓库保管" )
            {
                if (Form1denglu.main.liushuiguize == "chazhang")
                {
                    MessageBox.Show("保存成功！", "流水号:"+textBox40.Text);}
                else
                {
                    MessageBox.Show("保存成功！", "流水号:" + textBox47.Text);
    }}
            else if (Form1denglu.main.liushuiguize == "chazhang")
            {
                MessageBox.Show(tishiwenzi, "流水号:" + textBox40.Text); }
            else
            {
                MessageBox.Show(tishiwenzi, 
                               "流水号:" + textBox47.Text);
}


            // Uploading is skipped when the message reports no change (无修改).
            if(!tishiwenzi.Contains("无修改"))
            {
                  // A record already marked 已上传 in textBox54 is sent again as a change with
                  // gaibiaozhi set. A record not yet uploaded is sent with jinjixiugai set, but
                  // only when textBox10 holds a positive number.
                  if (textBox54.Text.Contains("已上传"))
            {
                Form1denglu.main.gaibiaozhi = true;
                Form1denglu.main.shangchuangaifeicun();
            }

            else
            {
                if (textBox10.Text.Length > 0 && Convert.ToDouble(textBox10.Text) > 0)
                {
                    Form1denglu.main.jinjixiugai = true;
                    Form1denglu.main.shangchuanshuju();
                }
            }
            
                }
            // The form closes whether or not an upload ran.
            Close();

        }

        /// <summary>
        /// This gives the original fee and the weight the record was charged with back to the
        /// company, after a Yes/No confirmation. Example: yukuan 800 and originalFee 200 give
        /// 1000, and yudun 50 t plus 6000 kg gives 56.
        /// </summary>
        private void RefundPrepayment()
        {
         
            double danweiyukuan = 0;
            double danweiyundun = 0;
            try
            {
                string tuichudanweiyucunkuansql = "select yukuan,yudun from danwei where danweiname='" + EscapeSql(OriginalCompany) + "' ";

                DataTable dtdanweiyucunkuan = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, tuichudanweiyucunkuansql);
                // A missing company row leaves both figures at 0; a failed read stops the edit.
                // If several rows match, the last one wins.
                foreach (DataRow exwl in dtdanweiyucunkuan.Rows)
                {
                    danweiyukuan = double.Parse(exwl[0].ToString());
                    danweiyundun = double.Parse(exwl[1].ToString());
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // A blank fee box is set to "0" before the record is saved below.
            if (textBox19.Text.Trim().Length == 0)
            { textBox19.Text = "0"; }
            // Both totals are computed, and later written, whatever the mode; the settings below
            // change only the prompt.
            double gaibiaozhong = danweiyukuan + originalFee;
            double gaibiandun = 0;
            if (Form1denglu.main.kgdun == "kg")
            {
                gaibiandun = danweiyundun + yuanlaishizhong / 1000;
            }
            else
            {
                gaibiandun = danweiyundun + yuanlaishizhong;
            }
            // wentiij becomes the question and tuichuyucunkuansql becomes the message box caption;
            // neither is a query here.
            string wentiij = "";
            string tuichuyucunkuansql = "";
            // Only the setting pairs 1/0, 0/1 and 1/1 build a prompt; with any other pair both
            // strings stay empty.
            if (Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.qiyongyucundun == "0")
            {
                wentiij = "修改后将退回原来所扣" + originalFee.ToString() + "元 余款为:" + gaibiaozhong.ToString() + "元  您确定要修改么? 慎重!";
                tuichuyucunkuansql = OriginalCompany + " 原余款:" + danweiyukuan.ToString() + "元";
            }
            else if (Form1denglu.main.qiyongyucunkuan == "0" && Form1denglu.main.qiyongyucundun == "1")
            {
                if (Form1denglu.main.kgdun == "kg")
                {
                    // Tons are printed with two decimals and a trailing .00 removed, so 56.00
                    // shows as 56 while 56.50 stays 56.50.
                    wentiij = "修改后将退回原来所扣" + yuanlaishizhong / 1000 + "吨 退回后剩余:" + gaibiandun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                    tuichuyucunkuansql = OriginalCompany + " 原来所扣:" + yuanlaishizhong / 1000 + "吨  当前剩余:" + danweiyundun.ToString() + "吨";
                }
                else
                {
                    wentiij = "修改后将退回原来所扣" + yuanlaishizhong + "吨 退回后剩余:" + gaibiandun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                    tuichuyucunkuansql = OriginalCompany + " 原来所扣:" + yuanlaishizhong + "吨 当前剩余:" + danweiyundun.ToString() + "吨";

                }

            }
            else if (Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.qiyongyucundun == "1")
            {
                if (Form1denglu.main.kgdun == "kg")
                {
                    wentiij = "修改后将退回原来所扣" + originalFee.ToString() + "元 余款为:" + gaibiaozhong.ToString() + "元 退回存储后剩余:" + gaibiandun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                    tuichuyucunkuansql = OriginalCompany + " 原余款:" + danweiyukuan.ToString() + "元原来所扣:" + yuanlaishizhong / 1000 + "吨 当前剩余:" + danweiyundun.ToString() + "吨";

                }
                else
                {
                    wentiij = "修改后将退回原来所扣" + originalFee.ToString() + "元 余款为:" + gaibiaozhong.ToString() + "元  退回存储后剩余:" + gaibiandun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                    tuichuyucunkuansql = OriginalCompany + " 原余款:" + danweiyukuan.ToString() + "元原来所扣:" + yuanlaishizhong + "吨 当前剩余:" + danweiyundun.ToString() + "吨";

                }
            }


            try
            {
                // Declining does nothing. Any exception inside, including one from the record
                // save, is swallowed by the outer catch.
                if (System.Windows.Forms.MessageBox.Show(wentiij, tuichuyucunkuansql, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.Yes)
                {

                    // The record is saved before any balance is written. A failing balance write
                    // is shown instead of the success message and does not undo the save.
                    SaveWeighRecordEdits();
                    string updateError = null;
                    try
                    {


                        // Every active contract of the company gets the same two totals, not only
                        // the one linked to this record, and the tons use the same .00 trimming as
                        // the prompt.
                        string tishi1 = "UPDATE yucunkuan set yukuan = '" + gaibiaozhong + "',yudun='" + gaibiandun.ToString("f2").Replace(".00", "") + "' where danwei='" + EscapeSql(OriginalCompany) + "'and biaozhi= '正在执行'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, tishi1);
                    }
                    catch (Exception ex)
                    {
                        updateError = ex.Message;
                    }
                    // If both updates fail, the danwei error replaces the contract error, so only
                    // that one is shown.
                    try
                    {
                        string tishi = "UPDATE danwei set yukuan = '" + gaibiaozhong + "',yudun='" + gaibiandun.ToString("f2").Replace(".00", "") + "'  where danweiname='" + EscapeSql(OriginalCompany) + "'";

                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, tishi);

                    }
                    catch (Exception ex)
                    {
                        updateError = ex.Message;
                    }

                   


                    // The main form is refreshed and gaibiancunkuan is set whether or not the
                    // writes succeeded.
                    Form1denglu.main.data();
                    Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
                    if (updateError != null)
                    {
                        MessageBox.Show(updateError);
                    }
                    else
                    {
                        MessageBox.Show("修改成功 单号:" + textBox20.Text.Trim() + " 客户余款为:" + gaibiaozhong.ToString()+"元");
                    }


                }
            }
            catch
            {
                
            }
        
        }

        
        #endregion
    }
}
