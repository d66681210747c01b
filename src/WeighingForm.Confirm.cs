/*
 * Confirms a scale reading on the weighing form and turns it into a gross or tare entry, chosen by
 * maopi being "mz" or "pz". queding() rejects incomplete axle sums, missing indicator data, an
 * empty plate and zero readings, and looks up an open record for the same plate. It then passes
 * configuration gates read from Form1denglu.main. Dialog answers are kept in form fields, and the
 * method calls itself so every gate is checked again with them set. A passing reading fills
 * textBox8 or textBox1 and quzhong, computes the net in label23, may offer a gross/tare swap, then
 * applies the deduction label, the amount in words, the overload rules and the bagged-goods
 * rounding, in that order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Drawing;
using System.IO.Ports;
using ZTimer = System.Timers.Timer;

namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// Entry point for confirming a reading. It runs again through itself after some dialogs: a
        /// duplicate-weighing approval, a control-box approval or a scale choice sets a field
        /// (tishiyunxu, tongyi or textBox10) and calls queding() so the whole chain is checked
        /// again with that field set. Once tihuanguo is true after a gross/tare swap, those re-runs
        /// are skipped. The outer catch swallows every exception, so any parse failure simply ends
        /// the step with no message.
        /// </summary>
        public void queding()
        {
            // The only handler is at the very end, so an exception part-way through leaves every
            // text box, label and flag already written as it is. Nothing done before the failure
            // is rolled back, and no message tells the operator that the step stopped.
            try
            {
                // A bei1cinei value of 44 hides the four result labels before any other check
                // runs.
                if (Form1denglu.main.bei1cinei == 44)
                {
                    // The labels are hidden on every call with bei1cinei 44, nested re-runs
                    // included, and this happens before the qiuhe check can stop the step.
                    label21.Visible = false;
                    label22.Visible = false;
                    label23.Visible = false;
                    label38.Visible = false;
                
                }

                // A negative qiuhe means the front and rear weights have not both been taken, and
                // the step stops at once.
                if (qiuhe < 0)
                {
                    MessageBox.Show("取完 车头 车尾 的重量后 才可以点【确定】！！！", "错误提示！取重不完整！");
                    // This return comes before the record lookups, so grossRecordCount and
                    // tareRecordCount keep whatever an earlier call left in them.
                    return;
                }
                // If either date fails to parse, ts stays at zero, so the day checks below see 0
                // days. DateTime.Now is formatted and parsed again, which drops the fraction of a
                // second.
                TimeSpan ts = new TimeSpan();
                try
                {
                    // ts is now minus xitongshijian, so a stored time later than the clock makes
                    // ts negative, and the yanlijingshi check further down relies on that sign.
                    // DateTime.Parse reads the stored text using the current culture's date rules.
                    DateTime dt1 = DateTime.Parse(Form1denglu.main.xitongshijian);
                    DateTime dt2 = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // Only ts.Days is used below. It counts whole days, truncated toward zero: 30
                    // hours gives 1, 23 hours gives 0 and minus 23 hours also gives 0. The clock
                    // must therefore be a full day behind xitongshijian before Days turns
                    // negative.
                    ts = dt2.Subtract(dt1);
                    // This trim runs only when both dates parse.
                    comboBox2.Text = comboBox2.Text.Trim();
                }
                catch
                {

                }
               

                // n carries the seven columns of the matched row to the repeat-weighing dialog,
                // and slots 7 to 19 stay null. If several rows match, the last row's values are
                // kept.
                string[] n = new string[20];
                //获取过磅单中需要的内容-记录必须是等待过磅状态
                
                if (maopi == "mz")
                {
                    // Gross lookup matches the plate (chehaoBox + textBox3, with single quotes
                    // doubled) and accepts only records with wancheng '0'. The tare lookup below
                    // accepts only wancheng '2'.
                    string strSel = "select chehao,danwei,liushuihao,maozhong,riqi,maozhongsibang,pinming from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='0' ";
                    // Only the plate and wancheng filter the rows. The query has no row limit and
                    // no ordering, so which matching row ends up in n depends on the order in
                    // which the database returns them.
                    try
                    {
                        // A failed query is swallowed, which leaves n empty and grossRecordCount
                        // unchanged.
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strSel);
                        // Every matching row sets grossRecordCount to 1, so the field works as a
                        // flag rather than a count. This method never sets it back to 0, so a
                        // match found on an earlier call still triggers the duplicate prompt on
                        // later calls.
                        foreach (DataRow r in dt.Rows)
                        {
                            // n[0] to n[6] follow the select list order: chehao, danwei,
                            // liushuihao, maozhong, riqi, maozhongsibang, pinming.
                            n[0] = r[0].ToString();
                            n[1] = r[1].ToString();
                            n[2] = r[2].ToString();
                            n[3] = r[3].ToString();
                            n[4] = r[4].ToString();
                            n[5] = r[5].ToString();
                            n[6] = r[6].ToString();
                            grossRecordCount = 1;
                        }
                    }
                    catch
                    {
                    }
                }
                else if (maopi == "pz")
                {
                    // Same shape as the gross query, except that slots 3 and 5 of n receive
                    // pizhong and pizhongsibang, so on this path the duplicate dialog is shown
                    // tare values.
                    string strSel = "select chehao,danwei,liushuihao,pizhong,riqi,pizhongsibang,pinming from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng = '2' ";
                    try
                    {
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strSel);
                        foreach (DataRow r in dt.Rows)
                        {
                            n[0] = r[0].ToString();
                            n[1] = r[1].ToString();
                            n[2] = r[2].ToString();
                            n[3] = r[3].ToString();
                            n[4] = r[4].ToString();
                            n[5] = r[5].ToString();
                            n[6] = r[6].ToString();
                            // tareRecordCount behaves like grossRecordCount: any match sets it to
                            // 1 and this method never clears it. A failed query is again swallowed
                            // and leaves n empty.
                            tareRecordCount = 1;
                        }

                    }
                    catch
                    {

                    }
                }
                // The warning about too many days since xitongshijian needs getshuliang() above 5,
                // shijianyujing "1" and more days than jingshiri. A non-numeric jingshiri throws
                // and ends the step.
                if (Form1denglu.main.getshuliang() > 5 && ts.Days > Double.Parse(Form1denglu.main.jingshiri) && Form1denglu.main.shijianyujing == "1")
                {
                    // The dialog receives the day count and its result is not read, so once it
                    // closes the confirm carries on to the checks below.
                    Shijianchayi sj = new Shijianchayi(ts.Days);
                    sj.ShowDialog();

                }
                if (Form1denglu.main.getshuliang() > 5 && ts.Days > Double.Parse(Form1denglu.main.jingshiri) && Form1denglu.main.shijianyujing == "1")
                {
                    Shijianchayi sj = new Shijianchayi(ts.Days);
                    sj.ShowDialog();

                }
               
                // The readings are compared as strings, so only the exact text "000000" on both
                // indicators counts as no data. The form closes and the confirm is abandoned.
                if (Form1denglu.main.getshuju().Equals("000000") && Form1denglu.main.getshuju2().Equals("000000"))
                {
                    // The test is on the raw indicator text, so a reading such as "0" or "000.00"
                    // is not caught here. Such readings reach the numeric zero check further down
                    // instead.
                    MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！", "1:仪表未打开？2:COM口损坏？3:未设置通讯？", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                   this.Close();
                   return;
                }
                else if (textBox3.Text.Length==0)
                {
                    // No return is needed here, because the remaining checks are in the same
                    // else-if chain.
                    MessageBox.Show("请输入" + Form1denglu.main.chehaoname, "提示警告！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (qiuhe == 0 && Double.Parse(Form1denglu.main.getshuju()) == 0 && Double.Parse(Form1denglu.main.getshuju2()) == 0)
                {
                    // Both readings are parsed here, so a non-numeric indicator text makes Parse
                    // throw and the outer catch ends the step with no message. For example,
                    // "000000" on one indicator and "0" on the other passes the text test above
                    // but is stopped here.
                    MessageBox.Show("0 值为无效数值 不能称重！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (Form1denglu.main.getshuliang() > 1 && ts.Days < 0 && Form1denglu.main.yanlijingshi == "1")
                {
                    // Reaching this arm means the clock is at least a whole day earlier than
                    // xitongshijian. The dialog only informs, but because this is an else-if arm,
                    // the weighing in the final else is skipped on this call.
                    Shijianchayi sj = new Shijianchayi(ts.Days);
                    sj.ShowDialog();
                }
                else
                {
                    // With qiangzhicoms "1", comsshijian must parse as a number. Otherwise Parse
                    // throws and the outer catch ends the step silently, with no date message.
                    if (Form1denglu.main.qiangzhicoms=="1")
                    {
                        // The current year is compared as a number with comsshijian. An earlier
                        // year blocks weighing while qiangzhicoms is "1".
                        if (Double.Parse(DateTime.Now.ToString("yyyy"))<Double.Parse(Form1denglu.main.comsshijian))
                        {
                            MessageBox.Show("当前电脑时间为: "+DateTime.Now.ToString("yyyy-MM-dd")+"  系统日期不正常!!!!不允许过磅!!!!!", "请先将 电脑日期 修改为正常!！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                        return;
                        }

                    }

                    // Any text in LimitInfo blocks the weighing and is itself the message shown.
                    if (LimitInfo.Length>0)
                    {
                        // This method only reads LimitInfo and never clears it, so every confirm
                        // stays blocked for as long as it holds text.
                        MessageBox.Show(LimitInfo, "二次过磅警告!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    
                    }

                    // When the control box reports "遮挡" and moshi is not "1", the LED message, the
                    // sound from the lingyin folder under StartupPath and a dialog are shown, and
                    // the step stops.
                    if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.moshi != "1" && Form1denglu.main.Label_Response.Contains("遮挡"))
                    {

                        // The flag is set before the LED and sound calls. This method only ever
                        // sets it to true.
                        duisheledxianshiguo = true;
                        xianglingLED("请注意停车位置  ");
                        Form1denglu.main.PlaySound(System.Windows.Forms.Application.StartupPath + "\\lingyin\\停车位置.wav");

                        string xxxxxxxx = "";
                        Duisheyinchang xiao_shuoming = new Duisheyinchang();
                        // The answer written into xxxxxxxx is not examined. Whatever the operator
                        // chooses, the step ends at the return below and must be confirmed again.
                        xiao_shuoming.ShowDialog(this, ref xxxxxxxx);
                        return;


                    }
                    else if (qiuhe == 0 && Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.yicunflg)
                    {
                        // Here yicunflg with a single reading (qiuhe 0) blocks the weighing. No
                        // return is needed, because this else-if arm is the last thing on this
                        // path.
                        MessageBox.Show("本车重量已存！地磅尚未清零！请先空秤，再过磅！", "非法过磅警告!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    //重复过磅
                    else if (grossRecordCount > 0 && !tishiyunxu)
                    {
                        // The four chongfu values share one pattern of dialog, approval and
                        // re-run. Any other value skips the dialog and, since this is an else-if
                        // arm, also skips the weighing on this call, so the confirm does nothing
                        // at all.
                        if (Form1denglu.main.chongfu == "2")
                        {
                            string xxxxxxxx = "";
                            // The dialog gets n and the gross label name. An answer longer than
                            // two characters counts as approval, and an empty or shorter answer
                            // counts as refusal.
                            Chongfuguobang xiao_qian = new Chongfuguobang(n, Form1denglu.main.maozhongname);
                            xiao_qian.ShowDialog(this, ref xxxxxxxx);
                            if (xxxxxxxx.Length > 2)
                            {
                                // Approval is stored before the nested call, so the nested pass
                                // fails this arm's !tishiyunxu test and goes on to the weighing.
                                // When tihuanguo is already true, the approval is only recorded
                                // and this call ends with nothing weighed.
                                tishiyunxu = true;
                                if (!tihuanguo)
                                {
                                    queding();
                                }

                            }
                            else
                            {
                                // On refusal nothing else runs in this arm, so the reading is not
                                // taken and the next confirm asks again.
                                tishiyunxu = false;
                        
                            }
                        }
                        else if (Form1denglu.main.chongfu == "3")
                        {
                            // Same handling as chongfu "2": dialog, approval on an answer longer
                            // than two characters, then a nested run unless a swap has happened.
                            string xxxxxxxx = "";
                            Chongfuguobang xiao_qian = new Chongfuguobang(n, Form1denglu.main.maozhongname);
                            xiao_qian.ShowDialog(this,ref xxxxxxxx);
                            if (xxxxxxxx.Length > 2)
                            {
                                tishiyunxu = true;
                                if (!tihuanguo)
                                {
                                    queding();
                                }

                            }
                            else
                            {
                                tishiyunxu = false;
                        
                            }
                        }
                        else if (Form1denglu.main.chongfu == "1")
                        {
                            // Same handling as chongfu "2".
                            string xxxxxxxx = "";
                            Chongfuguobang xiao_qian = new Chongfuguobang(n, Form1denglu.main.maozhongname);
                            xiao_qian.ShowDialog(this,ref xxxxxxxx);
                            if (xxxxxxxx.Length > 2)
                            {
                                tishiyunxu = true;
                                if (!tihuanguo)
                                {
                                    queding();
                                }

                            }
                            else 
                            {
                                tishiyunxu = false;
                        
                            }
                        }
                        else if (Form1denglu.main.chongfu == "4")
                        {
                            string xxxxxxxx = "";
                            Chongfuguobang xiao_qian = new Chongfuguobang(n, Form1denglu.main.maozhongname);
                            xiao_qian.ShowDialog(this, ref xxxxxxxx);
                            if (xxxxxxxx.Length > 2)
                            {
                                tishiyunxu = true;
                                if (!tihuanguo)
                                {
                                    // The nested run does the weighing with approval set. The
                                    // reset after this if/else takes effect only once that run has
                                    // returned.
                                    queding();
                                }

                            }
                            else
                            {
                                tishiyunxu = false;

                            }

                            // Under chongfu "4", the approval is cleared again after the nested
                            // run, so the next confirm asks once more.
                            tishiyunxu = false;
                        }
                    }
                    //重复过磅
                    else if (tareRecordCount > 0 && !tishiyunxu)
                    {
                        // Reached only when grossRecordCount is 0 or below and approval is not yet
                        // given, because a gross match without approval is taken by the arm above.
                        // It mirrors that arm but passes pizhongname to the dialog.
                        if (Form1denglu.main.chongfu == "2")
                        {
                            string xxxxxxxx = "";
                            Chongfuguobang xiao_qian = new Chongfuguobang(n, Form1denglu.main.pizhongname);
                            xiao_qian.ShowDialog(this, ref xxxxxxxx);
                            if (xxxxxxxx.Length > 2)
                            {
                                tishiyunxu = true;
                                if (!tihuanguo)
                                {
                                    queding();
                                }

                            }
                            else
                            {
                                tishiyunxu = false;
                        
                            }

                        }
                        else if (Form1denglu.main.chongfu == "3")
                        {

                            // Same handling as chongfu "2" in this arm.
                            string xxxxxxxx = "";
                            Chongfuguobang xiao_qian = new Chongfuguobang(n, Form1denglu.main.pizhongname);
                            xiao_qian.ShowDialog(this, ref xxxxxxxx);
                            if (xxxxxxxx.Length > 2)
                            {
                                tishiyunxu = true;
                                if (!tihuanguo)
                                {
                                    queding();
                                }

                            }
                            else
                            {
                                tishiyunxu = false;
                     
                            }
                        }
                        else if (Form1denglu.main.chongfu == "1")
                        {
                            string xxxxxxxx = "";
                            Chongfuguobang xiao_qian = new Chongfuguobang(n, Form1denglu.main.pizhongname);
                            xiao_qian.ShowDialog(this, ref xxxxxxxx);
                            if (xxxxxxxx.Length > 2)
                            {
                                tishiyunxu = true;
                                if (!tihuanguo)
                                {
                                    queding();
                                }

                            }
                            else
                            {
                                tishiyunxu = false;
                        
                            }
                        }
                        else if (Form1denglu.main.chongfu == "4")
                        {
                            string xxxxxxxx = "";
                            Chongfuguobang xiao_qian = new Chongfuguobang(n, Form1denglu.main.pizhongname);
                            xiao_qian.ShowDialog(this, ref xxxxxxxx);
                            if (xxxxxxxx.Length > 2)
                            {
                                tishiyunxu = true;
                                if (!tihuanguo)
                                {
                                    queding();
                                }

                            }
                            else
                            {
                                tishiyunxu = false;

                            }
                            // As in the gross arm, chongfu "4" drops the approval once the nested
                            // run has returned.
                            tishiyunxu = false;
                        }
                    }
                    else if (Form1denglu.main.beiyongX1 == "1" && maopi == "mz" &&  comboBox2.Text.Trim().Length == 0)
                    {
                        // beiyongX1 "1" makes a product in comboBox2 mandatory for gross weighing
                        // only, and tare weighing goes ahead with the box empty. Returning here
                        // skips the weighing and leaves every earlier flag as it was.
                        System.Windows.Forms.MessageBox.Show("请先选择" + Form1denglu.main.pinmingname + "!!!!!!!!!!!!!!!!!!!!!!!!!!!!", "不允许保存!");
                        return;
                    }
                    else
                    {
                        //如果控制箱没有开启 
                        if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.xieruyichang == "1")
                        {
                            // The prompt appears when the control box is not running or has
                            // reported nothing. Once tongyi is true this block is passed over and
                            // weighing continues, so each acceptance covers the nested re-run that
                            // follows it.
                            if (!Form1denglu.main.kongzhiyunxing ||Form1denglu.main.Label_Response.Trim().Length==0)
                            {
                                if (!tongyi)
                                {
                                    // An empty Label_Response triggers zhixingkaijiyichang()
                                    // before the dialog is shown.
                                    if (Form1denglu.main.Label_Response.Trim().Length == 0)
                                    {
                                        Form1denglu.main.zhixingkaijiyichang();
                                    }

                                    string xxxxxxxx = "";
                                    Yichangtiti xiao_yingguo = new Yichangtiti();
                                    // The dialog writes its answer into xxxxxxxx. Only the exact
                                    // text "1" counts as acceptance.
                                    xiao_yingguo.ShowDialog(this, ref xxxxxxxx);
                                    // Result "1" accepts weighing without the control box. Both
                                    // branches append the same note to AbnormalInfo and re-run
                                    // queding(). The second branch also sets pzyichang to "1", so
                                    // the first branch is taken on later passes. Any other result
                                    // sets tongyi to false and stops.
                                    if (xxxxxxxx == "1")
                                    {
                                        tongyi = true;
                                        if (pzyichang == "1")
                                        {
                                            if (maopi == "mz")
                                            {
                                                // The note names the gross or tare label according
                                                // to maopi and is added after whatever AbnormalInfo
                                                // already holds.
                                                AbnormalInfo = AbnormalInfo + " 称" + Form1denglu.main.maozhongname+ "时,控制箱没开启!";

                                            }
                                            else
                                            {
                                                AbnormalInfo = AbnormalInfo + " 称" + Form1denglu.main.pizhongname + "时,控制箱没开启!";

                                            }

                                            // With tihuanguo already true, the note is kept but no
                                            // re-run happens, so this call ends without weighing.
                                            if (tihuanguo)
                                            {
                                                return;

                                            }

                                            // The nested call finds tongyi true, skips this prompt
                                            // and reaches the weighing. The return after it keeps
                                            // this outer call from doing the same work a second
                                            // time.
                                            queding();

                                            return;
                                        }

                                        pzyichang = "1";
                                        if (maopi == "mz")
                                        {
                                            AbnormalInfo = AbnormalInfo + " 称" + Form1denglu.main.maozhongname + "时,控制箱没开启!";

                                        }
                                        else
                                        {
                                            AbnormalInfo = AbnormalInfo + " 称" + Form1denglu.main.pizhongname + "时,控制箱没开启!";

                                        }

                                        // The same tihuanguo rule applies on the first acceptance:
                                        // the note and pzyichang are kept, but no re-run happens.
                                        if (tihuanguo)
                                        {
                                            return;

                                        }

                                        queding();

                                        return;

                                    }
                                    else
                                    {

                                        // Keeping tongyi false means the prompt comes back on the
                                        // next confirm.
                                        tongyi = false;
                                        return;
                                    }
                                }

                            }


                        }
                        // Failures inside this try, such as a non-numeric reading, end the step
                        // quietly here, before the outer handler is reached.
                        try
                        {
                            // When jiluB is "1", a reading on one scale alone is refused unless
                            // that scale's baocunblg or baocunblg2 flag is set. The message says
                            // the scale must be emptied first.
                            if (qiuhe == 0 && Form1denglu.main.jiluB == "1" && Double.Parse(Form1denglu.main.getshuju()) > 0 && Double.Parse(Form1denglu.main.getshuju2()) == 0 && !Form1denglu.main.baocunblg)
                            {
                                MessageBox.Show("不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");
                                return;
                            }

                            else if (qiuhe == 0 && Form1denglu.main.jiluB == "1" && Double.Parse(Form1denglu.main.getshuju()) == 0 && Double.Parse(Form1denglu.main.getshuju2()) > 0 && !Form1denglu.main.baocunblg2)
                            {
                                MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");
                                return;
                            }


                            // When both scales read above zero and no scale has been chosen yet,
                            // the Chenghao dialog asks which one to use. Its answer goes into
                            // textBox10 and queding() runs again, so the nested call reads the
                            // chosen scale. The outer call always returns here, because the nested
                            // call has already done the work. Any other dialog answer leaves
                            // textBox10 empty and nothing happens.
                            if (qiuhe ==0 &&  Double.Parse(Form1denglu.main.getshuju()) > 0 && Double.Parse(Form1denglu.main.getshuju2()) > 0 && textBox10.Text.Trim().Length==0)
                            {
                                try
                                {
                                    string xxxxxxxx = "";
                                    // Chenghao receives name, the same value later stamped as the
                                    // operator on the gross or tare label. Its answer must be
                                    // exactly "1号秤" or "2号秤" to be acted on.
                                    Chenghao xiao_qian = new Chenghao(name);
                                    xiao_qian.ShowDialog(this, ref xxxxxxxx);
                                    if (xxxxxxxx == "1号秤")
                                    {
                                        // Choosing scale 1 while jiluB is "1" and baocunblg is off
                                        // refuses the weighing. textBox10 stays empty, so the next
                                        // confirm offers the scale choice again.
                                        if (Form1denglu.main.jiluB == "1" && !Form1denglu.main.baocunblg)
                                        {
                                            MessageBox.Show("1号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");
                                            return;

                                        }
                                        else
                                        {
                                            textBox10.Text = xxxxxxxx;
                                            if (!tihuanguo)
                                            {
                                                queding();
                                            }

                                        }
                                    
                                    
                                    }
                                    else if (xxxxxxxx == "2号秤")
                                    {
                                       // The same refusal rule as for scale 1, checked against
                                       // baocunblg2.
                                       if (Form1denglu.main.jiluB == "1" && !Form1denglu.main.baocunblg2)
                                        {
                                            MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");
                                            return;
                                        }
                                       else
                                       {

                                           // When tihuanguo is true, textBox10 is set but no
                                           // nested run follows, and the return below ends the
                                           // step with nothing weighed. The next confirm skips
                                           // this dialog because textBox10 is now filled.
                                           textBox10.Text = xxxxxxxx;
                                           if (!tihuanguo)
                                           {
                                               queding();
                                           }

                                       }
                                
                                    }

                                }
                                catch
                                {
                                
                                
                                }

                            
                                return;
                            }

                            // Weighing goes ahead when stability checking is off (qiyongwending
                            // "0") or when the scale being read reports stable: the one reading
                            // above zero alone, else the one named in textBox10. When no scale is
                            // read (an axle sum on the gross form), either flag is enough.
                            double zhong1 = Double.Parse(Form1denglu.main.getshuju());
                            double zhong2 = Double.Parse(Form1denglu.main.getshuju2());
                            bool du = !(maopi == "mz" && qiuhe != 0);
                            // For example, zhong1 12000 and zhong2 0 give yong1 true and yong2
                            // false, so only wendingd1 counts. With zhong1 8000, zhong2 9000 and
                            // textBox10 "2号秤", yong1 is false and yong2 is true, so wendingd2
                            // decides.
                            bool yong1 = du && ((zhong1 > 0 && zhong2 <= 0) || (!(zhong2 > 0 && zhong1 <= 0) && textBox10.Text.Trim() == "1号秤"));
                            bool yong2 = du && ((zhong2 > 0 && zhong1 <= 0) || (!(zhong1 > 0 && zhong2 <= 0) && textBox10.Text.Trim() == "2号秤"));
                            if (Form1denglu.main.qiyongwending == "0" || (yong1 ? Form1denglu.main.wendingd1 : (yong2 ? Form1denglu.main.wendingd2 : (Form1denglu.main.wendingd1 || Form1denglu.main.wendingd2))))
                            {
                                // A failure anywhere in this try moves focus to textBox3 and skips
                                // shoufeipanduan and fangshu. The overload checks and the
                                // bagged-goods rounding that follow are still attempted.
                                try
                                {
                                    // Display rule for textBox8: when xiaoshuweis is not "1" or
                                    // kgdun is "kg", the raw reading is shown. Otherwise the
                                    // reading is divided by 1000 and shown with zhongliangweishu
                                    // decimals, so 25340 with "2" shows "25.34".
                                    if (maopi == "mz")
                                    {
                                        // A scale is picked automatically only when it alone reads
                                        // above zero. When both read above zero, the choice made
                                        // earlier in textBox10 decides.
                                        if (qiuhe == 0 && Double.Parse(Form1denglu.main.getshuju()) > 0 && Double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                        {
                                            // textBox10 is overwritten to record the scale that
                                            // was read, replacing any earlier choice.
                                            textBox10.Text = "1号秤";

                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox8.Text = (Double.Parse(Form1denglu.main.getshuju().Trim())).ToString();

                                            }
                                            else if (Form1denglu.main.kgdun == "kg")
                                            {
                                                textBox8.Text = (Double.Parse(Form1denglu.main.getshuju().Trim())).ToString();

                                            }
                                            else
                                            {
                                                // The division by 1000 happens only for display.
                                                // quzhong below is worked out separately from the
                                                // raw reading, not from the displayed text.
                                                textBox8.Text = (Double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);


                                            }

                                            // quzhong is the reading times 1000 when xiaoshuweis
                                            // is not "1", so 25.34 gives 25340; otherwise it is
                                            // the raw reading. On scale 2 the display follows
                                            // xiaoshuweis but quzhong follows xiaoshuweis2.
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                quzhong = Double.Parse(Form1denglu.main.getshuju().Trim())*1000;

                                            }
                                            else
                                            {
                                                // With xiaoshuweis "1", quzhong equals the raw
                                                // reading, so 25340 stays 25340 whatever textBox8
                                                // shows.
                                                quzhong = Double.Parse(Form1denglu.main.getshuju().Trim());

                                            }
                                        }
                                        else if (qiuhe == 0 && Double.Parse(Form1denglu.main.getshuju2()) > 0 && Double.Parse(Form1denglu.main.getshuju()) <= 0)
                                        {
                                            // Same steps as for scale 1, reading getshuju2. The
                                            // display rule still follows xiaoshuweis.
                                            textBox10.Text = "2号秤";

                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox8.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                            }
                                            else if (Form1denglu.main.kgdun == "kg")
                                            {
                                                textBox8.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                            }
                                            else
                                            {
                                                textBox8.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);

                                            }
                                            if (Form1denglu.main.xiaoshuweis2 != "1")
                                            {
                                                quzhong = Double.Parse(Form1denglu.main.getshuju2().Trim())*1000;

                                            }
                                            else
                                            {
                                                quzhong = Double.Parse(Form1denglu.main.getshuju2().Trim());

                                            }
                                    
                                        }
                                        else if (qiuhe == 0)
                                        {
                                            // Reached when both readings are above zero or when
                                            // neither is. textBox10, filled by the scale choice,
                                            // decides, and if it names neither scale, textBox8 and
                                            // quzhong keep their earlier values.
                                            if (textBox10.Text.Trim() == "1号秤")
                                            {
                                                if (Form1denglu.main.xiaoshuweis != "1")
                                                {
                                                    textBox8.Text = (Double.Parse(Form1denglu.main.getshuju().Trim())).ToString();

                                                }
                                                else if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox8.Text = (Double.Parse(Form1denglu.main.getshuju().Trim())).ToString();

                                                }
                                                else
                                                {
                                                    textBox8.Text = (Double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);

                                                }

                                                if (Form1denglu.main.xiaoshuweis != "1")
                                                {
                                                    quzhong = Double.Parse(Form1denglu.main.getshuju().Trim())*1000;

                                                }
                                                else
                                                {
                                                    quzhong = Double.Parse(Form1denglu.main.getshuju().Trim());

                                                }
                                            }
                                            else if (textBox10.Text.Trim() == "2号秤")
                                            {
                                                if (Form1denglu.main.xiaoshuweis != "1")
                                                {
                                                    textBox8.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                                }
                                                else if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox8.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                                }
                                                else
                                                {
                                                    textBox8.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);

                                                }
                                                if (Form1denglu.main.xiaoshuweis2 != "1")
                                                {
                                                    quzhong = Double.Parse(Form1denglu.main.getshuju2().Trim())*1000;

                                                }
                                                else
                                                {
                                                    quzhong = Double.Parse(Form1denglu.main.getshuju2().Trim());

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A non-zero qiuhe is shown as it is, with no unit
                                            // conversion and no update to quzhong.
                                            textBox8.Text = qiuhe.ToString();

                                        }

                                        // A negative gross only shows a message. The steps from
                                        // the deduction onward still run.
                                        if (Double.Parse(textBox8.Text) < 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("请置零后再进行称重！");
                                        }
                                        else
                                        {
                                            // The operator name and the time are stamped only for
                                            // a non-negative gross. After a negative gross the
                                            // stamp labels and button5 are left as they were.
                                            maozhongsibangl.Text = name;
                                            maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                            button5.Enabled = true;
                                            button5.BackColor = Color.PaleGreen;
                                            button5.Focus();

                                            // A tare is already present, so net = gross - tare,
                                            // with commas stripped because the display may carry
                                            // group separators. A negative net, or a zero net
                                            // unless kouhuokuannei is "11", offers to swap the two
                                            // readings. For example, gross 15.20 and tare 32.50
                                            // give -17.30. After the swap, gross is 32.50, tare is
                                            // 15.20 and the net shown is 17.30.
                                            if (textBox1.Text.Trim().Length > 0)
                                            {
                                                // label2 is retitled and a net computed only when a
                                                // tare already exists. A gross with no tare leaves
                                                // label23 untouched here.
                                                label2.Text = "过磅单";
                                                double dss = Double.Parse(textBox8.Text.Replace(",", "").Trim()) - Double.Parse(textBox1.Text.Replace(",", "").Trim());
                                                if (dss < 0 || ((Form1denglu.main.kouhuokuannei != "11" && dss==0)))
                                                {
                                                    if (System.Windows.Forms.MessageBox.Show(Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.Yes)
                                                    {
                                                          // The swap exchanges the operator names, the times
                                                          // and the two weights together, so each label still
                                                          // matches its weight. tihuanguo is set to true,
                                                          // which stops any further recursive re-runs. button4
                                                          // is disabled after a swap.
                                                          isSwapped = true;
                                                        string maozhongsibangls;
                                                        maozhongsibangls = maozhongsibangl.Text;
                                                        maozhongsibangl.Text = pizhongsibangl.Text;
                                                        pizhongsibangl.Text = maozhongsibangls;

                                                        string maozhongshijianls;
                                                        maozhongshijianls = maozhongshijianl.Text;
                                                        maozhongshijianl.Text = pizhongshijianl.Text;
                                                        pizhongshijianl.Text = maozhongshijianls;




                                                        string maozhongs, pizhongs;

                                                        maozhongs = "";
                                                        pizhongs = "";
                                                        maozhongs = textBox8.Text.Trim();
                                                        pizhongs = textBox1.Text.Trim();
                                                        textBox8.Text = pizhongs;
                                                        textBox1.Text = maozhongs;

                                                        // label21 and label22 echo the swapped values, and
                                                        // the net is worked out again from the text boxes
                                                        // rather than by negating dss.
                                                        label21.Text = textBox8.Text;
                                                        label22.Text = textBox1.Text;
                                                        tihuanguo = true;
                                                       double ss= Double.Parse(textBox8.Text.Replace(",", "").Trim()) - Double.Parse(textBox1.Text.Replace(",", "").Trim());

                                                       // kg shows the raw difference. Any other unit uses
                                                       // zhongliangweishu decimals, so 17.3 with "2" shows
                                                       // "17.30".
                                                       if (Form1denglu.main.kgdun == "kg")
                                                       {
                                                           label23.Text = ss.ToString();

                                                       }
                                                       else
                                                       {
                                                           label23.Text = ss.ToString("F" + Form1denglu.main.zhongliangweishu);

                                                       }
                                                       
                                                       button4.Enabled = false;
                                                       button4.BackColor = Color.Transparent;
                                                    }
                                                    else
                                                    {
                                                        // Declining the swap clears the form and goes back
                                                        // to plate entry.
                                                        qingchu();
                                                        shuruchehao();
                                                        textBox3.Focus();
                                                        // The cursor goes to the end of whatever text
                                                        // textBox3 holds after the reset.
                                                        textBox3.SelectionStart = textBox3.Text.Length;

                                                    }
                                                }
                                                else
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        // A non-negative net that needs no swap is shown
                                                        // with the same unit rule as after a swap.
                                                        label23.Text = dss.ToString();

                                                    }
                                                    else
                                                    {
                                                        label23.Text = dss.ToString("F" + Form1denglu.main.zhongliangweishu);

                                                    }
                                                    button5.Enabled = true;
                                                    button5.Focus();
                                                    button5.BackColor = Color.PaleGreen;
                                                    
                                                }
                                            }
                                        }

                                    }

                                    else if (maopi == "pz")
                                    {
                                        // Unlike the gross path, the tare path does not look at
                                        // qiuhe, so it always reads one of the two indicators.
                                        if (Double.Parse(Form1denglu.main.getshuju()) > 0 && Double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                        {
                                            // As on the gross path, textBox10 records the scale
                                            // that was read, replacing any earlier choice.
                                            textBox10.Text = "1号秤";
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox1.Text = (Double.Parse(Form1denglu.main.getshuju().Trim())).ToString();

                                            }
                                            else if (Form1denglu.main.kgdun == "kg")
                                            {
                                                textBox1.Text = (Double.Parse(Form1denglu.main.getshuju().Trim())).ToString();

                                            }
                                            else
                                            {
                                                textBox1.Text = (Double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);

                                            }
                                            if (Form1denglu.main.qiyongshurupizhong == "1")
                                            {
                                                    textBox1.Text = textBox1.Text;

                                            }
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                quzhong = Double.Parse(Form1denglu.main.getshuju().Trim())*1000;

                                            }
                                            else
                                            {
                                                quzhong = Double.Parse(Form1denglu.main.getshuju().Trim());

                                            }
                                        }
                                        else if (Double.Parse(Form1denglu.main.getshuju2()) > 0 && Double.Parse(Form1denglu.main.getshuju()) <= 0)
                                        {
                                            textBox10.Text = "2号秤";
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox1.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                            }
                                            else if (Form1denglu.main.kgdun == "kg")
                                            {
                                                textBox1.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                            }
                                            else if (Form1denglu.main.kgdun == "吨")
                                            {
                                                // On this scale, the tonne conversion runs only when
                                                // kgdun is exactly "吨". With xiaoshuweis "1" and any
                                                // other unit text, textBox1 keeps its previous value
                                                // while quzhong is still updated.
                                                textBox1.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);


                                            }
                                            if (Form1denglu.main.qiyongshurupizhong == "1")
                                            {
                                                    textBox1.Text = textBox1.Text;

                                            }
                                            if (Form1denglu.main.xiaoshuweis2 != "1")
                                            {
                                                quzhong = Double.Parse(Form1denglu.main.getshuju2().Trim())*1000;

                                            }
                                            else
                                            {
                                                quzhong = Double.Parse(Form1denglu.main.getshuju2().Trim());

                                            }
                                          
                                    
                                        }
                                        else
                                        {
                                            // Reached when both readings, or neither, are above
                                            // zero. Here textBox10 is compared without Trim.
                                            if (textBox10.Text=="1号秤")
                                            {
                                                if (Form1denglu.main.xiaoshuweis != "1")
                                                {
                                                    textBox1.Text = (Double.Parse(Form1denglu.main.getshuju().Trim())).ToString();

                                                }
                                                else if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox1.Text = (Double.Parse(Form1denglu.main.getshuju().Trim())).ToString();

                                                }
                                                else
                                                {
                                                    textBox1.Text = (Double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);

                                                }
                                                if (Form1denglu.main.xiaoshuweis != "1")
                                                {
                                                    quzhong = Double.Parse(Form1denglu.main.getshuju().Trim())*1000;

                                                }
                                                else
                                                {
                                                    quzhong = Double.Parse(Form1denglu.main.getshuju().Trim());

                                                }
                                            }
                                            else if (textBox10.Text=="2号秤")
                                            {
                                                if (Form1denglu.main.xiaoshuweis != "1")
                                                {
                                                    textBox1.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                                }
                                                else if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox1.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                                }
                                                else if (Form1denglu.main.kgdun == "吨")
                                                {
                                                    textBox1.Text = (Double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);


                                                }
                                                if (Form1denglu.main.xiaoshuweis2 != "1")
                                                {
                                                    quzhong = Double.Parse(Form1denglu.main.getshuju2().Trim())*1000;

                                                }
                                                else
                                                {
                                                    quzhong = Double.Parse(Form1denglu.main.getshuju2().Trim());

                                                }
                                              
                                            }
                                            if (Form1denglu.main.qiyongshurupizhong == "1")
                                            {
                                                    textBox1.Text = textBox1.Text;

                                            }
                                        }
                                        // A negative tare only warns. The net, the deduction and
                                        // the later steps still run on it.
                                        if (Double.Parse(textBox1.Text) < 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("请按仪表的置零键后再进行称重！");
                                        }
                                        else
                                        {
                                            // The time and operator are written to the tare labels
                                            // only for a non-negative tare.
                                            pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            pizhongsibangl.Text = name;
                                            button5.Enabled = true;
                                            // Unlike the gross path, button5 is not focused at
                                            // this point. Focus comes later, from the net branch
                                            // or from the end of the step.
                                            button5.BackColor = Color.PaleGreen;

                                            // This mirrors the check on the gross path, with the
                                            // same swap, the same zero rule for kouhuokuannei and
                                            // the same reset when the swap is declined.
                                            if (textBox8.Text.Length > 0)
                                            {
                                                label2.Text = "过磅单";
                                                // Here the new tare is subtracted from the gross
                                                // already in textBox8. For example, gross 32.50 and
                                                // new tare 15.20 give 17.30.
                                                double dss = Double.Parse(textBox8.Text.Replace(",", "").Trim()) - Double.Parse(textBox1.Text.Replace(",", "").Trim());

                                                if (dss < 0 || ((Form1denglu.main.kouhuokuannei != "11" && dss==0)))
                                                {
                                                    if (System.Windows.Forms.MessageBox.Show(Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.Yes)
                                                    {
                                                        isSwapped = true;
                                                      
                                                        
                                                        string maozhongsibangls;
                                                        maozhongsibangls = maozhongsibangl.Text;
                                                        maozhongsibangl.Text = pizhongsibangl.Text;
                                                        pizhongsibangl.Text = maozhongsibangls;

                                                        string maozhongshijianls;
                                                        maozhongshijianls = maozhongshijianl.Text;
                                                        maozhongshijianl.Text = pizhongshijianl.Text;
                                                        pizhongshijianl.Text = maozhongshijianls;


                                                        string maozhongs, pizhongs;

                                                        maozhongs = "";
                                                        pizhongs = "";
                                                        maozhongs = textBox8.Text.Trim();
                                                        pizhongs = textBox1.Text.Trim();
                                                        // Both values are trimmed once more before the
                                                        // exchange, which gives the same result as on the
                                                        // gross path.
                                                        textBox8.Text = pizhongs.Trim();
                                                        textBox1.Text = maozhongs.Trim();
                                                        label21.Text = textBox8.Text;
                                                        label22.Text = textBox1.Text;
                                                        tihuanguo = true;
                                                        double ss = Double.Parse(textBox8.Text.Replace(",", "").Trim()) - Double.Parse(textBox1.Text.Replace(",", "").Trim());

                                                        if (Form1denglu.main.kgdun == "kg")
                                                        {
                                                            label23.Text = ss.ToString();

                                                        }
                                                        else
                                                        {
                                                            label23.Text = ss.ToString("F" + Form1denglu.main.zhongliangweishu);

                                                        }
                                                        button4.Enabled = false;
                                                        button4.BackColor = Color.Transparent;
                                                    }
                                                    else
                                                    {
                                                        // Declining clears the form and returns to plate
                                                        // entry, as on the gross path.
                                                        qingchu();
                                                        shuruchehao();
                                                        textBox3.Focus();
                                                        textBox3.SelectionStart = textBox3.Text.Length;
                                                    }
                                                }
                                                else
                                                {
                                                    // A net that needs no swap is shown with the same
                                                    // unit rule as after a swap.
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        label23.Text = dss.ToString();

                                                    }
                                                    else
                                                    {
                                                        label23.Text = dss.ToString("F" + Form1denglu.main.zhongliangweishu);

                                                    }
                                                    button5.Enabled = true;
                                                    button5.BackColor = Color.PaleGreen;
                                                    button5.Focus();
                                                }
                                            }


                                        }
                                    }
                                    // When the deduction is empty or zero, label38 takes the net
                                    // from label23 unchanged.
                                    if (textBox5.Text.Trim().Length == 0 || Double.Parse(textBox5.Text.Trim()) == 0)
                                    {
                                        // This method does not change label38 when a deduction is
                                        // present.
                                        label38.Text = label23.Text.Trim();
                                    }

                                    //计算重量大写
                                    if (Form1denglu.main.qiyonglingkou == "1")
                                    {
                                        // Empty deduction boxes are set to "0" so the later parses
                                        // succeed.
                                        if (textBox5.Text.Trim().Length == 0)
                                        {
                                            textBox5.Text = "0";
                                        }
                                        if (textBox2.Text.Trim().Length == 0)
                                        {
                                            textBox2.Text = "0";
                                        }
                                        // shizhongzhi stays 0 unless the net is positive, and that
                                        // makes the amount in words fall back to the net itself.
                                        double shizhongzhi = 0;
                                        // shizhong() is applied only to a positive net. The amount
                                        // in words uses its result when that is positive and
                                        // otherwise uses the net itself.
                                        if (label23.Text.Trim().Length > 0 && Double.Parse(label23.Text.Trim()) > 0)
                                        {
                                            // The result of shizhong is turned into text and
                                            // parsed back. It must format as a number, or the step
                                            // ends through the catch.
                                            shizhongzhi = Double.Parse(shizhong(Double.Parse(label23.Text)).ToString());
                                        }
                                        // A negative net after deduction clears the form and puts
                                        // the plate back to zimu, with the cursor moved one place
                                        // to the right.
                                        if (label38.Text.Trim().Length > 0 && Double.Parse(label38.Text.Trim()) < 0)
                                        {
                                            MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
                                            qingchu();
                                            textBox9.Text = "0";
                                            textBox3.Text = Form1denglu.main.zimu.Trim();
                                            textBox3.Focus();
                                            textBox3.SelectionStart = textBox3.SelectionStart + 1;
                                        }
                                        if (shizhongzhi > 0)
                                        {
                                            // The words use the adjusted weight when shizhong gave
                                            // a positive value and otherwise the raw net. An empty
                                            // label23 leaves label25 unchanged.
                                            label25.Text = Daxie.daxie(shizhongzhi);
                                        }
                                        else if (label23.Text.Trim().Length > 0)
                                        {
                                            label25.Text = Daxie.daxie(Double.Parse(label23.Text.Trim()));
                                        }
                                    }
                                    else if (label23.Text.Trim().Length > 0)
                                    {
                                        // With qiyonglingkou off, the words always come from the
                                        // net in label23.
                                        label25.Text = Daxie.daxie(Double.Parse(label23.Text.Trim()));
                                    }

                                    try
                                    {
                                        // When qiyongchaoxian is "2", the net (label23) is
                                        // compared with chaoxianzhong. Dialog result "0" clears
                                        // the form. Under chaoxianbaocun "3", any other result
                                        // caps the net at chaoxianzhong.
                                        if (Form1denglu.main.qiyongchaoxian == "2" && chaoxianzhong > 0 && label23.Text.Trim().Length > 0 && Double.Parse(label23.Text.Trim()) > 0 && Double.Parse(label23.Text.Trim()) > chaoxianzhong)
                                        {
                                            string chaoxianfanhui = "";
                                            // The dialog gets the full plate, the limit as text
                                            // and the net.
                                            Chaoxianle chaoxian = new Chaoxianle(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), label23.Text.Trim());
                                            chaoxian.ShowDialog(this, ref chaoxianfanhui);
                                            if (Form1denglu.main.chaoxianbaocun == "3")
                                            {
                                                if (chaoxianfanhui == "0")
                                                {
                                                    qingchu();
                                                    textBox3.Text = "";
                                                }
                                                else
                                                {
                                                    // Only label23 is capped. textBox8, textBox1 and the
                                                    // words already in label25 keep their earlier
                                                    // values.
                                                    label23.Text = chaoxianzhong.ToString();
                                                    button5.Focus();
                                                }
                                            }
                                            else if (chaoxianfanhui == "0")
                                            {
                                                // Outside chaoxianbaocun "3", result "0" still
                                                // clears the form, and any other result only moves
                                                // focus and keeps the net as weighed.
                                                qingchu();
                                                textBox3.Text = "";
                                            }
                                            else
                                            {
                                                button5.Focus();
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // These run only when everything above completed without
                                    // throwing.
                                    shoufeipanduan();
                                    fangshu();
                                    button5.Focus();

                                }
                                catch
                                {
                                    // Only the focus moves. Nothing written before the failure is
                                    // cleared.
                                    textBox3.Focus();
                                }

                                try
                                {
                                    // When qiyongchaoxian is "1", the gross in textBox8 is
                                    // checked, on the gross path only. Capping changes textBox8
                                    // but leaves label23, so the net shown is not recomputed.
                                    if (maopi == "mz" && Form1denglu.main.qiyongchaoxian == "1" && chaoxianzhong > 0 && textBox8.Text.Trim().Length > 0 && Double.Parse(textBox8.Text.Trim()) > 0 && Double.Parse(textBox8.Text.Trim()) > chaoxianzhong)
                                    {
                                        string chaoxianfanhui = "";
                                        // This time the dialog is shown the gross in textBox8
                                        // instead of the net.
                                        Chaoxianle chaoxian = new Chaoxianle(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), textBox8.Text.Trim());
                                        chaoxian.ShowDialog(this, ref chaoxianfanhui);
                                        if (Form1denglu.main.chaoxianbaocun == "3")
                                        {
                                            if (chaoxianfanhui == "0")
                                            {
                                                qingchu();
                                                textBox3.Text = "";
                                            }
                                            else
                                            {
                                                // The cap uses the default double format, so a limit
                                                // of 49 becomes "49" whatever zhongliangweishu says.
                                                textBox8.Text = chaoxianzhong.ToString();
                                                button5.Focus();
                                            }
                                        }
                                        else if (chaoxianfanhui == "0")
                                        {
                                            // Result "0" clears the form whatever chaoxianbaocun
                                            // holds.
                                            qingchu();
                                            textBox3.Text = "";
                                        }
                                        else
                                        {
                                            button5.Focus();
                                        }
                                    }
                                }
                                catch
                                {
                                }

                                try
                                {
                                    // When qiyongchaoxian is "3", the excess over chaoxianzhong is
                                    // moved from gross to tare so the net stays the same. For
                                    // example, gross 50, limit 49 and tare 15 give an excess of 1,
                                    // a new tare of "14" and a new gross of "49", and the net is
                                    // still 35. Because of "f2" followed by Replace(".00", ""),
                                    // whole numbers lose their decimals ("14.00" becomes "14") but
                                    // "14.50" keeps them. label23 is not recalculated, since the
                                    // net is unchanged by construction.
                                    if (Form1denglu.main.qiyongchaoxian == "3" && chaoxianzhong > 0 && textBox8.Text.Trim().Length > 0 && Convert.ToDouble(textBox8.Text.Trim()) > 0 && Convert.ToDouble(textBox8.Text.Trim()) > chaoxianzhong && Convert.ToDouble(textBox1.Text.Trim()) > 0 && Convert.ToDouble(label23.Text.Trim()) > 0)
                                    {
                                        // chaochu is the amount by which the gross exceeds the
                                        // limit. The block runs only when the tare and the net are
                                        // already above zero.
                                        double chaochu = Convert.ToDouble(textBox8.Text.Trim()) - chaoxianzhong;
                                        string xinpizhong = (Convert.ToDouble(textBox1.Text.Trim()) - chaochu).ToString("f2").Replace(".00", "");
                                        string xinmaozhong = chaoxianzhong.ToString();
                                        string tishifanhui = "";
                                        // The dialog receives the plate, the limit, the current
                                        // gross, tare and net, the proposed gross and tare, and
                                        // the net again as the unchanged result.
                                        Chaoxiantishi22 tishi = new Chaoxiantishi22(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), textBox8.Text.Trim(), textBox1.Text.Trim(), label23.Text.Trim(), xinmaozhong, xinpizhong, label23.Text.Trim());
                                        tishi.ShowDialog(this, ref tishifanhui);
                                        // Only result "1" applies the new weights. The real gross
                                        // and tare are appended to AbnormalInfo before textBox1
                                        // and textBox8 are overwritten, so the measured values
                                        // stay on record. pzyichang is set to "1".
                                        if (tishifanhui == "1")
                                        {
                                            pzyichang = "1";
                                            AbnormalInfo = AbnormalInfo + "实际毛重:" + textBox8.Text + "实际皮重:" + textBox1.Text;
                                            textBox1.Text = xinpizhong;
                                            textBox8.Text = xinmaozhong;
                                            button4.BackColor = Color.Transparent;
                                            button4.Enabled = false;
                                        }
                                    }
                                }
                                catch
                                {
                                }

                                // Bagged-goods rounding applies only to gross weighing with
                                // beiyongX1 "1", a product containing "袋装" and a net already
                                // shown. jiajiandaizhuang holds the adjustment and button27 is
                                // shown only when that adjustment is non-zero.
                                if (comboBox2.Text.Contains("袋装") && Form1denglu.main.beiyongX1 == "1" && maopi == "mz" && label23.Text.Trim().Length > 0)
                                {
                                    // The parsed value is discarded. This line only makes a
                                    // non-numeric net throw, which ends the step through the outer
                                    // catch before any Substring call.
                                    Double.Parse(label23.Text.Trim());
                                    // A decimal point decides which scale the rounding works on:
                                    // fractions of a whole for a net with decimals, and the last
                                    // three digits for a whole number.
                                    if (label23.Text.Trim().Contains("."))
                                    {
                                        // The fractional part is taken from the index konggedian()
                                        // returns. Below 0.05 it is rounded down, for example a
                                        // part of .03 gives -0.03. Above 0.5 it is rounded up to
                                        // the next whole, for example .70 gives +0.30. Anything
                                        // from 0.05 to 0.5 is left as it is.
                                        string xiaoshu = label23.Text.Substring(konggedian(label23.Text.Trim()));
                                        if (Double.Parse(xiaoshu) < 0.05)
                                        {
                                            jiajiandaizhuang = -Double.Parse(xiaoshu);
                                            // This method only sets jiajiandaizhuang and
                                            // button27's visibility here. Nothing in it adds the
                                            // adjustment to the net.
                                            button27.Visible = true;
                                        }
                                        else if (Double.Parse(xiaoshu) > 0.5)
                                        {
                                            button27.Visible = true;
                                            jiajiandaizhuang = 1 - Double.Parse(xiaoshu);
                                        }
                                        else
                                        {
                                            // Between the thresholds, the adjustment is cleared
                                            // and button27 is hidden, so a value left from an
                                            // earlier confirm does not carry over.
                                            button27.Visible = false;
                                            jiajiandaizhuang = 0;
                                        }
                                    }
                                    else
                                    {
                                        // With no decimal point, the last three digits are
                                        // compared against the 50 and 500 thresholds. For example,
                                        // 32040 gives -40, 32700 gives +300 and 32300 gives 0. A
                                        // net shorter than three characters makes Substring throw,
                                        // and the outer catch ends the step silently.
                                        string weishu = label23.Text.Substring(label23.Text.Length - 3);
                                        if (Double.Parse(weishu) < 50)
                                        {
                                            button27.Visible = true;
                                            jiajiandaizhuang = -Double.Parse(weishu);
                                        }
                                        else if (Double.Parse(weishu) > 500)
                                        {
                                            button27.Visible = true;
                                            // 1000 minus the last three digits makes the adjusted
                                            // net the next multiple of 1000.
                                            jiajiandaizhuang = 1000 - Double.Parse(weishu);
                                        }
                                        else
                                        {
                                            button27.Visible = false;
                                            jiajiandaizhuang = 0;
                                        }
                                    }
                                }
                            }



                            else
                            {
                                // This is reached only when stability checking is on and the
                                // scale being read does not report stable.
                                MessageBox.Show("重量不稳定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            }
                        }
                        catch
                        {

                        }
                    }
                  
                }

                
            }
            catch
            {
                
            }
        }

    }
 

    
}
