/*
 * Two methods adjust a unit's stored yukuan and yudun values when a weigh record is edited.
 * RevertPrepayment adds back to originalUnit what the record was charged, using originalFee and
 * yuanlaishizhong. xinjiadeyucun charges the unit named in textBox6 with the edited record's fee
 * and textBox15 weight. Each method reads the unit's row from danwei and builds a Yes/No prompt
 * chosen by the qiyongyucunkuan and qiyongyucundun flags. On Yes it calls SaveWeighRecordChanges
 * first, then writes the new values to yucunkuan and danwei, and finally calls
 * Form1denglu.main.data() and sets gaibiancunkuan.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace JALBELIO
{
    public partial class WeighRecordEditForm:ImeForm
    {


        /// <summary>
        /// Works only from the form's originalUnit, originalFee and yuanlaishizhong fields, not
        /// from the edited text boxes, so those fields must still hold the record's values from
        /// before the edit.
        /// </summary>
        private void RevertPrepayment()
        {
            double yukuan = 0;
            double yudun = 0;
            try
            {
                // Doubling single quotes keeps a unit name such as O'Neil inside the SQL string
                // literal.
                string sqlquery = "select yukuan,yudun from danwei where danweiname='" + originalUnit.Replace("'", "''") + "' ";
                DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlquery);
                // The last matching row wins. With no row, both balances stay 0.
                foreach (DataRow row in dataTable.Rows)
                {
                    yukuan = double.Parse(row[0].ToString());
                    yudun = double.Parse(row[1].ToString());
                }
            }
            catch (Exception ex)
            {
                // A failed query or a blank or non-numeric cell rejected by double.Parse ends up
                // here, and the return means no prompt and no update happen.
                MessageBox.Show(ex.Message);
                return;
            }

            // Blank fee boxes are set to "0" before the record is saved; xinjiadeyucun parses one
            // of them with double.Parse, which throws on an empty string.
            if (textBox19.Text.Trim().Length == 0)
            {
                textBox19.Text = "0";
            }
             if (textBox76.Text.Trim().Length == 0)
            {
                textBox76.Text = "0";
            }

             // The money charged is added straight back, for example 300 + 45 = 345, with no unit
             // conversion.
             double shuliang = yukuan + originalFee;

            // The weight the record was charged with is given back to stored tonnage, divided by
            // 1000 first in kg mode. For example, 2500 kg back to 10 t gives 12.5 t.
            double tuihuiyudun = 0;
            if (Form1denglu.main.kgdun == "kg")
            {
                tuihuiyudun = yudun + yuanlaishizhong / 1000;
            }
            else
            {
                tuihuiyudun = yudun + yuanlaishizhong;
            }

             string xiaoxi = "";
             string xiaoxi2 = "";
             // Only three flag combinations fill the prompt texts; with any other combination both
             // stay empty, yet the dialog still shows and Yes still applies the updates.
             if (Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.qiyongyucundun == "0")
             {
                 xiaoxi = "修改后将退回原来所扣" +originalFee+ "元 余款为:" + shuliang + "元  您确定要修改么? 慎重!";
                 xiaoxi2 = originalUnit + " 原余款:" + yukuan + "元";
             }
             else if (Form1denglu.main.qiyongyucunkuan == "0" && Form1denglu.main.qiyongyucundun == "1")
             {
                 if (Form1denglu.main.kgdun == "kg")
                 {
                     // ToString("f2").Replace(".00", "") rounds to two decimals and drops a
                     // whole-number ending, so 12.5 shows as "12.50" and 12 shows as "12".
                     xiaoxi = "修改后将退回原来所扣" + yuanlaishizhong / 1000 + "吨 退回后剩余:" + tuihuiyudun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                     xiaoxi2 = originalUnit + " 原来所扣:" + yuanlaishizhong / 1000 + "吨  当前剩余:" + yudun + "吨";
                 }
                 else
                 {
                     xiaoxi = "修改后将退回原来所扣" + yuanlaishizhong + "吨 退回后剩余:" + tuihuiyudun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                     xiaoxi2 = originalUnit + " 原来所扣:" + yuanlaishizhong + "吨 当前剩余:" + yudun + "吨";
                 }
             }
           else  if (Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.qiyongyucundun == "1")
             {
                 if (Form1denglu.main.kgdun == "kg")
                 {
                     xiaoxi = "修改后将退回原来所扣" + originalFee + "元 余款为:" + shuliang + "元 退回存储后剩余:" + tuihuiyudun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                     xiaoxi2 = originalUnit + " 原余款:" + yukuan + "元原来所扣:" + yuanlaishizhong / 1000 + "吨 当前剩余:" + yudun + "吨";
                 }
                 else
                 {
                     xiaoxi = "修改后将退回原来所扣" + originalFee + "元 余款为:" + shuliang + "元  退回存储后剩余:" + tuihuiyudun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                     xiaoxi2 = originalUnit + " 原余款:" + yukuan + "元原来所扣:" + yuanlaishizhong + "吨 当前剩余:" + yudun + "吨";
                 }
             }

            try
             {
                 // Nothing is written unless the user answers Yes; the bare catch below swallows
                 // any exception from this point on, including one from SaveWeighRecordChanges,
                 // and the method then ends silently.
                 if (MessageBox.Show(xiaoxi, xiaoxi2, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                 {
                     // The record is saved before the balances change, and a later failed update
                     // does not undo it.
                     SaveWeighRecordChanges();

                      bool gengxinchenggong = true;
                      // Only yucunkuan rows for this unit whose biaozhi equals the fixed marker
                      // text are changed; both values are written as quoted strings, with yudun in
                      // the trimmed two-decimal form.
                      string sqlquery0 = "UPDATE yucunkuan set yukuan = '" + shuliang + "',yudun='" + tuihuiyudun.ToString("f2").Replace(".00", "") + "' where danwei='" + originalUnit.Replace("'", "''") + "'"+
                                                     "and biaozhi= '正在执行'";
                     try
                     {
                         AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlquery0);
                     }
                     catch (Exception ex)
                     {
                         // Each update has its own try, so a failure here does not stop the danwei
                         // update; it only clears the flag that gates the success message.
                         gengxinchenggong = false;
                         MessageBox.Show(ex.Message);
                     }

                     // danwei gets the same two values as yucunkuan, so both tables end up
                     // agreeing for this unit.
                     string sqlquery = "UPDATE danwei set yukuan = '" + shuliang + "',yudun='" + tuihuiyudun.ToString("f2").Replace(".00", "") + "'  where danweiname='" + originalUnit.Replace("'", "''") + "'";
                     try
                     {
                         AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlquery);
                     }
                     catch (Exception ex)
                     {
                         gengxinchenggong = false;
                         MessageBox.Show(ex.Message);
                     }

                     // The refresh and the gaibiancunkuan marker run even when an update failed.
                     Form1denglu.main.data();
                     Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
                     if (gengxinchenggong)
                     {
                         // The message reports the record number from textBox20 and the money
                         // value computed before the write, not a value read back from the
                         // database.
                         MessageBox.Show("修改成功 单号:" + textBox20.Text.Trim() + " 客户余款为:" + shuliang + "元");
                     }
                 }
             }
             catch
             {
             }
        }


        /// <summary>
        /// Mirrors RevertPrepayment in the other direction: it reads the unit named in textBox6 and
        /// subtracts this record's fee and weight.
        /// </summary>
        private void xinjiadeyucun()
        { 
            double yukuan=0;
            double yudun = 0;
            try
            {
                string sqlquery = "select yukuan,yudun from danwei where danweiname='" + textBox6.Text.Trim().Replace("'", "''") + "' ";
                DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlquery);
                // As in RevertPrepayment, the last matching row wins; with no row both values stay
                // 0, so the subtraction starts from zero.
                foreach (DataRow row in dataTable.Rows)
                {
                    yukuan = double.Parse(row[0].ToString());
                    yudun = double.Parse(row[1].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            if (textBox19.Text.Trim().Length==0)
            {
                textBox19.Text = "0";
            }
             if (textBox76.Text.Trim().Length == 0)
            {
                textBox76.Text = "0";
            }

             double shuliang = 0;
             // When erliannei is "11", the fee comes from textBox76, otherwise from textBox19; for
             // example, 500 - 120 leaves 380.
             if (Form1denglu.main.erliannei == "11")
             {
                 shuliang = yukuan - double.Parse(textBox76.Text.Trim());
             }
             else
             {
                 shuliang = yukuan - double.Parse(textBox19.Text.Trim());
             }


             double shengyudun =0;
             // textBox15 is divided by 1000 in kg mode, so 3200 kg taken from 10 t leaves 6.8 t;
             // in any other mode it is subtracted as entered.
             if (Form1denglu.main.kgdun=="kg")
             {
                 shengyudun = yudun - double.Parse(textBox15.Text.Trim()) / 1000;
             }
             else
             {
                 shengyudun = yudun - double.Parse(textBox15.Text.Trim());
             }

             string xiaoxi = "";
             string xiaoxi2 = "";
             // Same three-way flag choice as RevertPrepayment; the fee shown in the prompt comes
             // from the same text box used to compute shuliang.
             if (Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.qiyongyucundun == "0")
             {
                 if (Form1denglu.main.erliannei == "11")
                 {
                     xiaoxi = "修改后将收" + textBox76.Text.Trim() + "元 余款为:" + shuliang + "元  您确定要修改么? 慎重!";
                 }
                 else
                 {
                     xiaoxi = "修改后将收" + textBox19.Text.Trim() + "元 余款为:" + shuliang + "元  您确定要修改么? 慎重!";
                 }
                 
                 xiaoxi2 = textBox6.Text.Trim() + " 原余款:" + yukuan + "元";
             }
             else if (Form1denglu.main.qiyongyucunkuan=="0"&&Form1denglu.main.qiyongyucundun=="1")
             {
                 if (Form1denglu.main.kgdun == "kg")
                 {
                     // Here the weight is parsed again from textBox15 for display, giving the same
                     // converted figure that was used for shengyudun.
                     xiaoxi = "重新启用后将把本次过磅" +double.Parse(textBox15.Text.Trim())/1000 + "吨 从存储中扣除! 扣除后剩余:" + shengyudun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                     xiaoxi2 = textBox6.Text.Trim() + " 本次扣除:" + double.Parse(textBox15.Text.Trim()) / 1000 + "吨  当前剩余:" + yudun + "吨";
                 }
                 else
                 {
                      xiaoxi = "重新启用后将把本次过磅" + textBox15.Text.Trim() + "吨 从存储中扣除! 扣除后剩余:" + shengyudun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                     xiaoxi2 = textBox6.Text.Trim() + " 本次扣除:" + textBox15.Text.Trim() + "吨 当前剩余:" + yudun + "吨";
                 }


             }
             else if (Form1denglu.main.qiyongyucunkuan=="1"&&Form1denglu.main.qiyongyucundun=="1")
             {
                 if (Form1denglu.main.kgdun == "kg")
                 {
                     if (Form1denglu.main.erliannei == "11")
                     {
                         xiaoxi = "修改后将收" + textBox76.Text.Trim() + "元 余款为:" + shuliang + "元 从存储中扣除后剩余:" + shengyudun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                     }
                     else
                     {
                         xiaoxi = "修改后将收" + textBox19.Text.Trim() + "元 余款为:" + shuliang + "元 从存储中扣除后剩余:" + shengyudun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                     }
                     
                     xiaoxi2 = textBox6.Text.Trim() + " 原余款:" + yukuan + "元本次扣除:" + double.Parse(textBox15.Text.Trim()) / 1000 + "吨 当前剩余:" + yudun + "吨";
                 }
                 else
                 {
                     if (Form1denglu.main.erliannei == "11")
                     {
                         xiaoxi = "修改后将收" + textBox76.Text.Trim() + "元 余款为:" + shuliang + "元 从存储中扣除后剩余:" + shengyudun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                     }
                     else
                     {
                         xiaoxi = "修改后将收" + textBox19.Text.Trim() + "元 余款为:" + shuliang + "元 从存储中扣除后剩余:" + shengyudun.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
                     }

                     xiaoxi2 = textBox6.Text.Trim() + " 原余款:" + yukuan + "元本次扣除:" + textBox15.Text.Trim() + "吨 当前剩余:" + yudun + "吨";
                 }
             }

             try
             {
                 if (MessageBox.Show(xiaoxi, xiaoxi2, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                 {
                     // As above, the edited record is saved before the balance writes and stays
                     // saved if they fail.
                     SaveWeighRecordChanges();//修改记录


                      bool gengxinchenggong = true;
                      // Same pair of updates as RevertPrepayment, keyed by the trimmed textBox6
                      // name instead of originalUnit.
                      string sqlquery0 = "UPDATE yucunkuan set yukuan = '" + shuliang + "',yudun='" + shengyudun.ToString("f2").Replace(".00", "") + "' where danwei='" + textBox6.Text.Trim().Replace("'", "''") + "'"+
                                                      "and biaozhi= '正在执行'";
                     try
                     {
                         AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlquery0);
                     }
                     catch (Exception ex)
                     {
                         gengxinchenggong = false;
                         MessageBox.Show(ex.Message);
                     }
                     string sqlquery = "UPDATE danwei set yukuan = '" + shuliang + "',yudun='" + shengyudun.ToString("f2").Replace(".00", "") + "' where danweiname='" + textBox6.Text.Trim().Replace("'", "''") + "'";
                     try
                     {
                         AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlquery);
                     }
                     catch (Exception ex)
                     {
                         gengxinchenggong = false;
                         MessageBox.Show(ex.Message);
                     }
                     // Runs whatever the update outcome; only the success message depends on
                     // gengxinchenggong.
                     Form1denglu.main.data();
                     Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
                     if (gengxinchenggong)
                     {
                         MessageBox.Show("修改成功 单号:" + textBox20.Text.Trim() + " 客户余款为:" + shuliang + "元");
                     }
                 }
             }
             catch
             {
             }
        }
    }
}
