/*
 * Checks a confirm press on a weighing form and, when every check passes, fills the gross or tare
 * side from one of two scale readings, computes the net and enables the save button. queding first
 * rejects incomplete or zero readings, a wrong clock and a blocked parking position, then looks in
 * the chengzhong table for an open record of the same plate and asks whether to go on. The prompts
 * for an open record, the control box and the scale choice each set a form field (tishiyunxu,
 * tongyi or textBox10) and call queding again, so the new call skips the prompt already answered.
 * A net that is negative, or zero, offers to swap the two sides, and over-limit rules may then cap
 * or rewrite the weights. Form fields such as TotalWeight, maopi, quzhong and the label21/label22
 * pair carry values between calls and between this method and the rest of the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALBELIO;
using System.Media;

namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        #region 确定
        /// <summary>
        /// Confirm step. It can call itself again after a dialog changes form state: tishiyunxu
        /// after the open-record prompt, tongyi after the control-box prompt, and textBox10 after
        /// the scale choice. Every such re-entry is skipped once tihuanguo is true, that is, after
        /// gross and tare were swapped. An exception anywhere ends the call through the outer
        /// catch, and the form is left as far as it got.
        /// </summary>
        public void queding()
        {
            // Almost every step below calls double.Parse on scale text, settings or textbox
            // contents, such as getshuju, jingshiri, comsshijian or textBox8. A value that is not
            // numeric throws, and the call ends here with no message.
            try
            {

                //屏蔽信息
                if (Form1denglu.main.bei1cinei == 44)
                {
                    // When bei1cinei is 44, these labels are hidden on every call, including
                    // re-entries.
                    label21.Visible = false;
                    label22.Visible = false;
                    label23.Visible = false;
                    // Hiding does not clear the text. label38 is still read later as the deducted
                    // net, and label21 and label22 are still copied into textBox8 and textBox1.
                    label38.Visible = false;

                }
                //检查是否取完车头车尾重量
                if (TotalWeight < 0)
                {
                    // A negative TotalWeight means not every part has been weighed yet. Zero means
                    // the live scale readings are used below, and a positive value is taken as the
                    // weight directly.
                    System.Windows.Forms.MessageBox.Show("取完 车头 车尾 的重量后 才可以点【确定】！！！", "错误提示！取重不完整！");
                    // Returning here comes before the record lookups, so PendingGrossCount,
                    // PendingTareCount and tishiyunxu keep whatever earlier calls left in them.
                    return;
                }

                //计算时间差 2016年1月21日 新增
                TimeSpan tianshu = new TimeSpan();
                // A failed parse does not stop the weighing, because this inner catch swallows it.
                try
                {
                    // If either parse fails, tianshu stays zero and both clock checks below pass.
                    // The current time is formatted and parsed back to drop fractions of a second.
                    // For example, xitongshijian 3 days 5 hours earlier gives Days 3.
                    DateTime xitongs = DateTime.Parse(Form1denglu.main.xitongshijian);
                    DateTime dangqian = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The span is positive when xitongshijian lies in the past. It is negative
                    // when the PC clock is behind the stored time, and the blocking clock check
                    // further down tests exactly that case.
                    tianshu = dangqian.Subtract(xitongs);
                }
                catch
                {


                }



                //初始化插入数据的格式
                string[] shuju = new string[20];

                //当前是毛重在插毛重数据
                if (maopi == "mz")
                {

                    // Finds the open gross record (wancheng '0') for the plate made of chehaoBox
                    // plus textBox3, with single quotes doubled. With several rows, the last one
                    // fills shuju. PendingGrossCount is only ever set to 1 here and is never
                    // cleared in this method, so a value from an earlier call stays.
                    string sql = "select chehao,danwei,liushuihao,maozhong,riqi,maozhongsibang,pinming from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='0' ";
                    // A failed query is treated the same as an empty result. The weighing goes on
                    // with shuju left null and PendingGrossCount unchanged.
                    try
                    {
                        // The query runs through AccessHelper with Form1denglu.main.SQL as its
                        // first argument. The chehao filter holds the full plate, prefix plus
                        // number.
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                        // When no row matches, the loop body never runs. shuju stays all null and
                        // only the stored count decides whether the open-record branch is taken.
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Indexes follow the select list: 0 chehao, 1 danwei, 2 liushuihao, 3
                            // maozhong, 4 riqi, 5 maozhongsibang, 6 pinming. Only slots 0 to 6 of
                            // the 20 are ever filled.
                            shuju[0] = dr[0].ToString();//车号
                            shuju[1] = dr[1].ToString();//单位
                            shuju[2] = dr[2].ToString();//流水号
                            shuju[3] = dr[3].ToString();//毛重
                            shuju[4] = dr[4].ToString();//日期
                            shuju[5] = dr[5].ToString();//毛重司磅
                            shuju[6] = dr[6].ToString();//品名
                            // A count of 1 is what routes a later step of this same call into the
                            // open-gross prompt, provided tishiyunxu is still false.
                            PendingGrossCount = 1;//毛重存在数据
                        }
                    }
                    catch
                    {
                        //查询没数据
                        //没数据直接称重
                    }

                }

                //反之插入皮重数据
                else if (maopi == "pz")
                {
                  
                    // Same lookup for an open tare record, which is marked by wancheng '2'. It
                    // fills shuju and PendingTareCount the same way.
                    string sql = "select chehao,danwei,liushuihao,pizhong,riqi,pizhongsibang,pinming from chengzhong where chehao= '"+(chehaoBox.Text.Trim()+textBox3.Text.Trim()).Replace("'", "''")+"' and wancheng = '2' ";
                    // As on the gross side, a query failure is swallowed and treated as no open
                    // tare.
                    try
                    {
                        // The filter is the same as for gross, so the gross and tare records of
                        // one plate differ only in their wancheng value.
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                        foreach (DataRow dr in dt.Rows)
                        {
                            shuju[0] = dr[0].ToString();//车号
                            shuju[1] = dr[1].ToString();//单位
                            shuju[2] = dr[2].ToString();//流水号
                            // Slot 3 holds pizhong here, so the same shuju layout carries either
                            // weight depending on maopi. Chongfuguobang gets the matching label,
                            // pizhongname or maozhongname.
                            shuju[3] = dr[3].ToString();//皮重
                            shuju[4] = dr[4].ToString();//日期
                            shuju[5] = dr[5].ToString();//皮重司磅
                            shuju[6] = dr[6].ToString();//品名
                            PendingTareCount = 1;//皮重存在数据
                        }
                    }
                    catch
                    {
                        //查询没数据
                        //没数据直接称重
                    }
                }

                //判断时间差  提示用户修改系统时间在称重           
                if (Form1denglu.main.getshuliang() > 1)
                {
                    // Days truncates toward zero, so 2 days 23 hours counts as 2 and does not warn
                    // when jingshiri is "2". This warning does not stop the weighing.
                    if (tianshu.Days > double.Parse(Form1denglu.main.jingshiri))
                    {
                        // Both conditions must hold: the gap in whole days must exceed jingshiri,
                        // and shijianyujing must be "1". For example, xitongshijian 5 days back
                        // with jingshiri "3" shows the dialog, while jingshiri "5" does not.
                        if (Form1denglu.main.shijianyujing == "1")
                        {
                            Shijianchayi fromshijian = new Shijianchayi(tianshu.Days);
                            // The dialog is modal. After it closes, the checks below run as usual.
                            fromshijian.ShowDialog();
                        }
                    }
                }

                //小于1000的数据不影响
                bool shifouling = true;
                // With a two-character bei5jin and lishipi set, shifouling turns off the
                // zero-value check below.
                if (Form1denglu.main.bei5jin.Length == 2 && lishipi == true)
                {
                    // The same two-part condition later selects the temporary-tare lookup on the
                    // tare side. In that mode an all-zero reading may therefore reach the weighing
                    // steps.
                    shifouling = false;
                }


                // Only the exact text "000000" on both readings counts as no instrument link. The
                // form closes and nothing else in this else-if chain runs. A reading such as "0"
                // goes on to the zero check below.
                if (Form1denglu.main.getshuju().Equals("000000") && Form1denglu.main.getshuju2().Equals("000000"))
                {

                    // getshuju and getshuju2 are compared as raw text here. Only after this check
                    // are they parsed as numbers.
                    System.Windows.Forms.MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！", "1:仪表未打开？2:COM口损坏？3:未设置通讯？");
                    // Close is called from inside this handler. Because the rest of this method
                    // sits in the else branches, nothing else runs in this call.
                    this.Close();

                }
                else if (textBox3.TextLength == 0 && chehaoBox.Text != "牛")
                {

                    // A chehaoBox holding "牛" lets an empty number through, so the plate is just
                    // "牛" in the lookups above.
                    System.Windows.Forms.MessageBox.Show("请输入" + Form1denglu.main.chehaoname, "提示警告！");
                }
                //提示0值
                else if (shifouling && TotalWeight == 0 && double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) == 0 )
                {
                    // This check applies only when no part weight exists (TotalWeight 0) and
                    // neither scale reads anything. With shifouling false it is skipped entirely.
                    System.Windows.Forms.MessageBox.Show("0 值为无效数值 不能称重！");

                }
                else if (Form1denglu.main.getshuliang() > 1 && tianshu.Days < 0 && Form1denglu.main.yanlijingshi == "1")
                {
                    // A negative Days value means the PC clock is behind xitongshijian. For
                    // example, xitongshijian 1 day 2 hours ahead gives Days -1. Unlike the warning
                    // above, this branch ends the call after the dialog, with nothing weighed.
                    Shijianchayi fromshijian = new Shijianchayi(tianshu.Days);
                    fromshijian.ShowDialog();
                }
                else
                {

                    //判断当前电脑时间
                    if (Form1denglu.main.qiangzhicoms == "1")
                    {
                        // The year is compared as a number. With comsshijian "2015", any date in
                        // 2014 or earlier blocks weighing. The check applies only when
                        // qiangzhicoms is "1".
                        if (double.Parse(DateTime.Now.ToString("yyyy")) < double.Parse(Form1denglu.main.comsshijian))
                        {
                            // Because the year is compared as a number, setting comsshijian to the
                            // current year or earlier never blocks.
                            System.Windows.Forms.MessageBox.Show("当前电脑时间为: " + DateTime.Now.ToString("yyyy-MM-dd") + "  系统日期不正常!!!!不允许过磅!!!!!", "请先将 电脑日期 修改为正常!");
                            // Returning here comes before the open-record and control-box
                            // branches, so none of their state is touched.
                            return;
                        }

                    }

                    //检查停车位置

                    if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.moshi != "1")
                    {
                        // With the control enabled and moshi not "1", a Label_Response containing
                        // "遮挡" stops the weighing. duisheledxianshiguo is set before the LED text,
                        // the sound and the prompt.
                        if (Form1denglu.main.Label_Response.Contains("遮挡"))
                        {
                            // Setting duisheledxianshiguo before the LED text and sound lets other
                            // code of the form tell that the LED shows this warning.
                            duisheledxianshiguo = true;
                            xianglingLED("请注意停车位置  ");
                            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\停车位置.wav");
                            string youshi = "";
                            Duisheyinchang fromcc = new Duisheyinchang();
                            // Whatever the dialog writes into youshi, this call returns without
                            // weighing. The weighing is tried again only on a later call.
                            fromcc.ShowDialog(this, ref youshi);
                            return;
                        }
                    }


                    //(2011.9.2)
                    //清零没榜
                    if (TotalWeight == 0 && Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.yicunflg == true)
                    {

                        // This branch opens the else-if chain, so when it fires no open-record
                        // prompt or weighing runs in this call. yicunflg is only read here.
                        MessageBox.Show("本车重量已存！地磅尚未清零！请先空秤，再过磅！", "非法过磅警告!!");

                    }


            
                   
                    //如果毛重存在
                    else if (PendingGrossCount > 0 && tishiyunxu == false)
                    {


                        //判断本次数据
                        if (Form1denglu.main.chongfu == "2")//允许重复
                        {
                            // chongfu values "1", "2" and "3" all run this same prompt in this
                            // method. "4" always blocks. Any other value leaves an open record
                            // blocking with no message, so weighing does not go on.
                            string pd = "";
                            // Chongfuguobang gets the filled shuju array and the gross label. With
                            // a stored count but no row in this call, the slots are null.
                            Chongfuguobang sa = new Chongfuguobang(shuju, Form1denglu.main.maozhongname);
                            // pd is the dialog's answer. Only its length is checked below, and its
                            // content is never used.
                            sa.ShowDialog(this, ref pd);
                            // A pd longer than two characters sets tishiyunxu, so the re-entered
                            // call passes this branch and goes on to weigh. A shorter pd leaves
                            // the record blocking on the next click.
                            if (pd.Length > 2)
                            {
                                // tishiyunxu stays true after this call. This method sets it back
                                // to false only on a short answer or in the chongfu "4" branch, so
                                // later calls also skip the open-record prompt while it is true.
                                tishiyunxu = true;
                                if (tihuanguo == false)
                                {
                                    // After the re-entered call returns, this call leaves the
                                    // else-if chain with nothing more to do. The weighing
                                    // therefore happens once, inside the inner call.
                                    queding();

                                }
                                
                            }
                            else
                            {
                                // A short answer, including an empty one, leaves the open record
                                // blocking, and nothing is weighed in this call.
                                tishiyunxu = false;
                            }
                        }
                        else if (Form1denglu.main.chongfu == "3")//允许当天毛重
                        {
                            // The code is identical to the chongfu "2" branch. It has its own copy
                            // of the prompt, the tishiyunxu update and the re-entry.
                            string pd = "";
                            Chongfuguobang sa = new Chongfuguobang(shuju, Form1denglu.main.maozhongname);
                            sa.ShowDialog(this, ref pd);
                            if (pd.Length > 2)
                            {
                                tishiyunxu = true;
                                if (tihuanguo == false)
                                {
                                    // When tihuanguo is true, tishiyunxu is set but no re-entry
                                    // happens, and this call ends without weighing.
                                    queding();

                                }

                            }
                            else
                            {
                                tishiyunxu = false;
                            }
                        }
                        else if (Form1denglu.main.chongfu == "1")//允许当天一切
                        {

                            // The chongfu "1" branch runs the same steps as the "2" and "3"
                            // branches above.
                            string pd = "";
                            Chongfuguobang sa = new Chongfuguobang(shuju, Form1denglu.main.maozhongname);
                            sa.ShowDialog(this, ref pd);
                            if (pd.Length > 2)
                            {
                                tishiyunxu = true;
                                if (tihuanguo == false)
                                {
                                    queding();

                                }

                            }
                            else
                            {
                                tishiyunxu = false;
                            }
                        }
                        else if (Form1denglu.main.chongfu == "4")//不允许重复
                        {
                            // "4" never offers to continue. tishiyunxu is cleared, so every click
                            // hits this block while the record stays open.
                            tishiyunxu = false;
                            // A trailing space is appended after the plate for the Yijingcunzai
                            // message.
                            string chehaos = this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim() + " ";
                            // label29 and label31 are read as they stand on the form; this method
                            // never writes them. The message names the stored gross record as not
                            // yet reweighed.
                            string haoma = Form1denglu.main.maozhongname + ":" + this.label29.Text + " 已经存在! 尚未回皮！";
                            string shijian = "上次过磅时间:" + this.label31.Text;
                            Yijingcunzai fromyijingcunzai = new Yijingcunzai(chehaos, haoma, shijian);
                            // This is a plain modal dialog with no answer read back. The method
                            // then ends, because the else-if chain has no later step.
                            fromyijingcunzai.ShowDialog();
                        }



                    }

                    //如果皮重存在
                    else if (PendingTareCount > 0 && tishiyunxu == false)
                    {
                        //判断本次数据
                        if (Form1denglu.main.chongfu == "2")//允许重复
                        {
                            string pd = "";
                            // This is the tare counterpart. The dialog gets pizhongname, and shuju
                            // slot 3 holds the stored tare.
                            Chongfuguobang sa = new Chongfuguobang(shuju, Form1denglu.main.pizhongname);
                            sa.ShowDialog(this, ref pd);
                            if (pd.Length > 2)
                            {
                                tishiyunxu = true;
                                if (tihuanguo == false)
                                {
                                    // The re-entered call sees tishiyunxu true and skips both
                                    // record branches, so it reaches the control-box and weighing
                                    // steps.
                                    queding();

                                }

                            }
                            else
                            {
                                tishiyunxu = false;
                            }
                        }
                        else if (Form1denglu.main.chongfu == "3")//允许当天皮重
                        {
                            string pd = "";
                            // The chongfu "3" tare branch is the same as the "2" tare branch
                            // above.
                            Chongfuguobang sa = new Chongfuguobang(shuju, Form1denglu.main.pizhongname);
                            sa.ShowDialog(this, ref pd);
                            if (pd.Length > 2)
                            {
                                tishiyunxu = true;
                                if (tihuanguo == false)
                                {
                                    queding();

                                }

                            }
                            else
                            {
                                tishiyunxu = false;
                            }
                        }
                        else if (Form1denglu.main.chongfu == "1")//允许当天一切
                        {
                            string pd = "";
                            // The chongfu "1" tare branch is the same as the other tare prompts.
                            Chongfuguobang sa = new Chongfuguobang(shuju, Form1denglu.main.pizhongname);
                            sa.ShowDialog(this, ref pd);
                            if (pd.Length > 2)
                            {
                                tishiyunxu = true;
                                if (tihuanguo == false)
                                {
                                    queding();

                                }

                            }
                            else
                            {
                                tishiyunxu = false;
                            }
                        }

                        else if (Form1denglu.main.chongfu == "4")//不允许重复
                        {
                            // "4" never offers to continue. Every later call ends here while the
                            // open tare record stays.
                            tishiyunxu = false;
                            string chehaos = this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim() + " ";
                            // The message text differs from the gross case only in the name and
                            // suffix. label29 and label31 are read the same way.
                            string haoma = Form1denglu.main.pizhongname + ":" + this.label29.Text + " 已经存在! 尚未过重车！";
                            string shijian = "上次过磅时间:" + this.label31.Text;
                            Yijingcunzai fromyijingcunzai = new Yijingcunzai(chehaos, haoma, shijian);
                            // No answer is read. The method ends after the dialog closes.
                            fromyijingcunzai.ShowDialog();
                        }


                    }
                    else
                    {

                       
                        //是否写入地磅控制异常
                        if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.xieruyichang == "1")
                        {
                            // This prompt runs only while tongyi is not true, so the operator is
                            // asked once. Any answer other than "1" clears tongyi and stops this
                            // call. zhixingkaijiyichang runs first only when Label_Response is
                            // empty.
                            if ( Form1denglu.main.kongzhiyunxing==false ||   Form1denglu.main.Label_Response.Trim().Length==0)//没有通讯就是打开的
                            {
                                // tongyi stays true after a "1" answer. Later calls do not ask
                                // again until something clears it, and within this method only a
                                // non-"1" answer does that.
                                if (tongyi != true)
                                {
                                    if (Form1denglu.main.Label_Response.Trim().Length == 0)
                                    {
                                        // zhixingkaijiyichang runs only when Label_Response is
                                        // blank. A false kongzhiyunxing with some response text
                                        // goes straight to the prompt.
                                        Form1denglu.main.zhixingkaijiyichang(); 
                                    }
                                    string weizhi = "";
                                    Yichangtiti fromyiticheng = new Yichangtiti();
                                    // weizhi is the dialog's answer. Only the exact text "1"
                                    // counts as going on.
                                    fromyiticheng.ShowDialog(this, ref weizhi);
                                    if (weizhi == "1")
                                    {
                                        // tongyi is set before the re-entry, so the inner call
                                        // skips this prompt and the note is appended once.
                                        tongyi = true;
                                        // Both branches append the same note and re-enter. The
                                        // else branch also sets pzyichang, so pzyichang is "1"
                                        // after either path.
                                        if (pzyichang == "1")
                                        {

                                            if (maopi == "mz")
                                            {

                                                // AbnormalInfo only grows in this method; it is
                                                // never cleared here. Each accepted prompt adds one
                                                // sentence naming the side being weighed.
                                                AbnormalInfo = AbnormalInfo + " 称" + Form1denglu.main.maozhongname + "时,控制箱没开启!";
                                            }
                                            else
                                            {
                                                AbnormalInfo = AbnormalInfo + " 称" + Form1denglu.main.pizhongname + "时,控制箱没开启!";
                                            }
                                            // After a swap the note is kept, but the call does not
                                            // re-enter.
                                            if (tihuanguo == true)
                                            {
                                                return;
                                            }
                                            // The inner call does the weighing. The return right
                                            // after stops this call from running the reset checks
                                            // and weighing a second time.
                                            queding();
                                            return;
                                        }
                                        else
                                        {
                                            // pzyichang is set before the note, so the next
                                            // accepted prompt goes through the first branch. The
                                            // note and the re-entry are the same either way.
                                            pzyichang = "1";
                                            if (maopi == "mz")
                                            {

                                                AbnormalInfo = AbnormalInfo + " 称" + Form1denglu.main.maozhongname + "时,控制箱没开启!";
                                            }
                                            else
                                            {
                                                AbnormalInfo = AbnormalInfo + " 称" + Form1denglu.main.pizhongname + "时,控制箱没开启!";
                                            }
                                            if (tihuanguo == true)
                                            {
                                                return;
                                            }
                                            // The steps match the pzyichang "1" branch: re-enter
                                            // once, then return.
                                            queding();
                                            return;
                                        
                                        }
                                      
                                    }

                                    else
                                    {
                                        // Clearing tongyi means the next call asks again.
                                        // Returning here skips all weighing in this call.
                                        tongyi = false;
                                        return;


                                    }

                                }



                            }
                        }

                      

                        //新增2011年3月9日清零保存数据提示哦
                        if (TotalWeight == 0 && Form1denglu.main.jiluB == "1" && double.Parse(Form1denglu.main.getshuju()) > 0 &&
                    double.Parse(Form1denglu.main.getshuju2()) == 0 && Form1denglu.main.baocunblg == false)
                        {
                            // jiluB "1" with baocunblg false blocks a weighing when only scale 1
                            // reads weight. The else branch below, which holds the scale choice
                            // and all weighing, is skipped.
                            System.Windows.Forms.MessageBox.Show("不允许过磅！！需要先空秤！再上重车！！！！", "【警告】");

                        }
                        else if (TotalWeight == 0 && Form1denglu.main.jiluB == "1" && double.Parse(Form1denglu.main.getshuju()) == 0 &&
                    double.Parse(Form1denglu.main.getshuju2()) > 0 && Form1denglu.main.baocunblg2 == false)
                        {
                            // This is the same rule for scale 2, using baocunblg2.
                            System.Windows.Forms.MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】");

                        }

                        else
                        {

                            //新增判断过榜时候哪个秤在打开状态
                            if (TotalWeight == 0 && double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) > 0 && textBox10.Text.Trim().Length == 0)
                            {

                                // An exception from the dialog or the re-entry is swallowed here,
                                // and the return below still runs.
                                try
                                {
                                    String youshi = "";
                                    // Chenghao gets the same name value that the weighing steps
                                    // later write into the operator labels.
                                    Chenghao fromms = new Chenghao(name);
                                    fromms.ShowDialog(this, ref youshi);
                                    // Each of the two answers is checked against its own baocunblg
                                    // flag before textBox10 is set. Any other answer sets nothing
                                    // and leaves textBox10 empty.
                                    if (youshi == "1号秤")
                                    {
                                        if (Form1denglu.main.jiluB == "1" && Form1denglu.main.baocunblg == false)
                                        {
                                            System.Windows.Forms.MessageBox.Show("1号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");

                                        }
                                        else
                                        {
                                            // With textBox10 no longer empty, the re-entered call
                                            // passes this prompt and uses the chosen scale in the
                                            // stability and reading steps.
                                            textBox10.Text = youshi;
                                            if (tihuanguo == false)
                                            {

                                                queding();
                                            }  
                                      
                                        }
                                     
                                    }
                                    // This is a separate if rather than else-if. Since youshi
                                    // holds one answer, at most one of the two blocks acts.
                                    if (youshi == "2号秤")
                                    {
                                        if (Form1denglu.main.jiluB == "1" && Form1denglu.main.baocunblg2 == false)
                                        {
                                            System.Windows.Forms.MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");

                                        }
                                        else
                                        {
                                            // Scale 2 is chosen. The re-entered call reads
                                            // getshuju2 for textBox8 or textBox1 and for quzhong.
                                            textBox10.Text = youshi;
                                            if (tihuanguo == false)
                                            {

                                                queding();
                                            }  
                                       
                                        }
                                     

                                    }

                                }
                                catch
                                {


                                }
                                // This call always ends here. Any weighing happened in the
                                // re-entered call, and a refused or cancelled choice leaves the
                                // form unchanged.
                                return;
                            }


                            // （2011年）11月5号之后协议判断
                            double zhong1 = double.Parse(Form1denglu.main.getshuju());
                            // Both readings are parsed before the stability check, so a reading
                            // that is not numeric ends the call through the outer catch.
                            double zhong2 = double.Parse(Form1denglu.main.getshuju2());
                            // du is false only for a gross weighing with a stored TotalWeight. In
                            // that case neither scale is picked, and the check below accepts
                            // either stability flag.
                            bool du = !(maopi == "mz" && TotalWeight != 0);
                            // yong1 picks scale 1 when only scale 1 reads weight, or when the
                            // readings are not scale-2-only and textBox10 is "1号秤". For example,
                            // zhong1 25340 and zhong2 0 make yong1 true.
                            bool yong1 = du && ((zhong1 > 0 && zhong2 <= 0) || (!(zhong2 > 0 && zhong1 <= 0) && textBox10.Text.Trim() == "1号秤"));
                            // yong2 mirrors yong1 for scale 2. For example, with both readings
                            // positive and textBox10 "2号秤", yong1 is false and yong2 is true, so
                            // wendingd2 decides.
                            bool yong2 = du && ((zhong2 > 0 && zhong1 <= 0) || (!(zhong1 > 0 && zhong2 <= 0) && textBox10.Text.Trim() == "2号秤"));
                            // qiyongwending "0" turns the stability test off. Otherwise the chosen
                            // scale's flag must be true, or either flag when no scale is chosen.
                            if (Form1denglu.main.qiyongwending == "0" || (yong1 ? Form1denglu.main.wendingd1 : (yong2 ? Form1denglu.main.wendingd2 : (Form1denglu.main.wendingd1 || Form1denglu.main.wendingd2))))
                            {

                                //2011年11月5以后新增开启稳定自动保存
                                try
                                {

                                    // The gross side writes textBox8 and maozhong labels. The tare
                                    // side below writes textBox1 and pizhong labels. Both then
                                    // compute the net the same way.
                                    if (maopi == "mz")//毛重
                                    {

                                        // Scale 1 alone. With xiaoshuweis "1", textBox8 shows the
                                        // reading as is for kgdun "kg", and divided by 1000 with
                                        // zhongliangweishu decimals otherwise. For example, 25340
                                        // with zhongliangweishu "2" gives "25.34". Any other
                                        // xiaoshuweis shows the reading as is.
                                        if (TotalWeight == 0 && double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                        {


                                            // textBox10 records which scale gave the reading, so a
                                            // later call with both scales loaded keeps using it.
                                            textBox10.Text = "1号秤";
                                            if (Form1denglu.main.xiaoshuweis == "1")
                                            {

                                                if (Form1denglu.main.kgdun == "kg")
                                                {

                                                    textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim())).ToString();

                                                }
                                                else
                                                {


                                                    textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("f" + Form1denglu.main.zhongliangweishu);

                                                }
                                            }
                                            else
                                            {

                                                textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim())).ToString();


                                            }



                                            // quzhong takes the reading as is when xiaoshuweis is
                                            // "1" and multiplies it by 1000 otherwise, so a
                                            // reading of 25.34 gives 25340.
                                            if (Form1denglu.main.xiaoshuweis == "1")
                                            {

                                                quzhong = double.Parse(Form1denglu.main.getshuju().Trim());

                                            }
                                            else
                                            {

                                                quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                                            }



                                        }
                                        else if (TotalWeight == 0 && double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                                        {

                                            // textBox10 is set to scale 2 for the same reason, and
                                            // the reading comes from getshuju2.
                                            textBox10.Text = "2号秤";
                                            if (Form1denglu.main.xiaoshuweis == "1")
                                            {

                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                                }
                                                else
                                                {

                                                    textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("f" + Form1denglu.main.zhongliangweishu);
                                                }
                                            }
                                            else
                                            {

                                                textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();
                                            }

                                            // For scale 2, quzhong follows xiaoshuweis2, while the
                                            // display above follows xiaoshuweis.
                                            if (Form1denglu.main.xiaoshuweis2 == "1")
                                            {

                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                                            }
                                            else
                                            {


                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                                            }
                                        }
                                        else if (TotalWeight == 0)
                                        {
                                            // Reached when both readings are positive or both are
                                            // zero or less. The scale is taken from textBox10.
                                            // When textBox10 holds neither name, textBox8 and
                                            // quzhong keep their old values.
                                            if (textBox10.Text.Trim() == "1号秤")
                                            {
                                                if (Form1denglu.main.xiaoshuweis == "1")
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {

                                                        textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim())).ToString();
                                                    }
                                                    else
                                                    {

                                                        textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("f" + Form1denglu.main.zhongliangweishu);
                                                    }
                                                }
                                                else
                                                {

                                                    textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim())).ToString();
                                                }

                                                // In this textBox10 path, scale 1 again uses
                                                // xiaoshuweis for quzhong.
                                                if (Form1denglu.main.xiaoshuweis == "1")
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                                                }
                                                else
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;

                                                }
                                            }
                                            else if (textBox10.Text.Trim() == "2号秤")
                                            {

                                                if (Form1denglu.main.xiaoshuweis == "1")
                                                {

                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                                    }
                                                    else
                                                    {
                                                        textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("f" + Form1denglu.main.zhongliangweishu);

                                                    }
                                                }
                                                else
                                                {

                                                    textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();
                                                }
                                                // For scale 2, quzhong follows xiaoshuweis2 in this
                                                // path as well.
                                                if (Form1denglu.main.xiaoshuweis2 == "1")
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());

                                                }
                                                else
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;

                                                }

                                            }

                                        }
                                        else
                                        {
                                            // A positive TotalWeight is shown without any unit
                                            // change, and quzhong is left as it was.
                                            textBox8.Text = TotalWeight.ToString();
                                        }

                                        //显示毛重 数据
                                        if (double.Parse(textBox8.Text) < 0)
                                        {
                                            // This shows only a message. The deduction, over-limit
                                            // and fee steps after this if still run with the
                                            // current label texts.
                                            System.Windows.Forms.MessageBox.Show("请置零后再进行称重！");


                                        }
                                        else
                                        {
                                            //取时间几时秤
                                            maozhongsibangl.Text = name;
                                            // The gross time is the current clock, in the same
                                            // format as the pizhong time, so a later swap
                                            // exchanges comparable strings.
                                            maozhongshijianl.Text=DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            //启用保存
                                            button5.Enabled = true;
                                            button5.BackColor = Color.PaleGreen;
                                            // Save is enabled before the net is known. The swap
                                            // prompt or an over-limit cancel below may still clear
                                            // the form.
                                            button5.Focus();


                                            // textBox8 and textBox1 are reloaded from label21 and
                                            // label22, and the net below is computed from these
                                            // values.
                                            textBox8.Text = (label21.Text);
                                            // The reading written into textBox8 above is used only
                                            // for the negative check just before. From here on,
                                            // textBox8 and textBox1 show label21 and label22.
                                            textBox1.Text = (label22.Text);


                                            // Commas are removed before parsing, so "25,340" minus
                                            // "8,120" gives 17220.
                                            if (textBox1.Text.Trim().Length > 0)//有皮重时 可判断
                                            {
                                                // label2 is retitled only when a tare exists, that
                                                // is, when a full weighing can be shown.
                                                label2.Text = "过磅单";
                                                double haoma = double.Parse(textBox8.Text.Replace(",", "").Trim()) - double.Parse(textBox1.Text.Replace(",", "").Trim());

                                                //与皮重对比确定置换
                                                if (haoma < 0 || (Form1denglu.main.kouhuokuannei != "11" && haoma == 0))
                                                {

                                                    // For example, label21 8120 and label22 25340 give
                                                    // haoma -17220, and the prompt appears. With
                                                    // kouhuokuannei "11", a net of exactly 0 skips the
                                                    // prompt and is shown as 0.
                                                    if (System.Windows.Forms.MessageBox.Show(Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                                                    {

                                                        // Yes swaps the operator, time and weight between
                                                        // the gross and tare sides. The tihuanguo set below
                                                        // also stops every re-entrant queding call in this
                                                        // method.
                                                        isSwapped = true;

                                                        //转换 过磅单需要1 司磅员 2时间
                                                        //司磅员
                                                        string szz = maozhongsibangl.Text;
                                                        // The operator texts are swapped through a temporary
                                                        // variable, so neither value is lost.
                                                        maozhongsibangl.Text = pizhongsibangl.Text;
                                                        pizhongsibangl.Text = szz;
                                                        //时间

                                                        string szz2 = maozhongshijianl.Text;
                                                        maozhongshijianl.Text = pizhongshijianl.Text;
                                                        // The time labels are swapped the same way.
                                                        pizhongshijianl.Text = szz2;

                                                        string hh = "";
                                                        string hh2 = "";

                                                        hh = textBox8.Text.Trim();
                                                        hh2 = textBox1.Text.Trim();
                                                        textBox8.Text = hh2;
                                                        // The weights are swapped as trimmed text, and any
                                                        // thousands separators stay in place.
                                                        textBox1.Text = hh;


                                                        //防止按多两次保存              
                                                        tihuanguo = true;
                                                        label21.Text = textBox8.Text;
                                                        // The labels receive the swapped values, so later
                                                        // code that reads label21/label22 sees the corrected
                                                        // sides.
                                                        label22.Text = textBox1.Text;

                                                        // The net is recomputed after the swap. In kg it
                                                        // prints plain ("17220"); in other units, with
                                                        // zhongliangweishu "2", 17.22 prints "17.22".
                                                        double nihao = double.Parse(textBox8.Text.Replace(",", "").Trim()) - double.Parse(textBox1.Text.Replace(",", "").Trim());
                                                        if (Form1denglu.main.kgdun == "kg")
                                                        {

                                                            label23.Text = (nihao).ToString();


                                                        }
                                                        else
                                                        {


                                                            label23.Text = (nihao).ToString("f" + Form1denglu.main.zhongliangweishu);

                                                        }


                                                        // Disabled after a swap, together with the swapped
                                                        // labels.
                                                        button4.Enabled = false;
                                                        // button4 is also switched off, together with its
                                                        // highlight.
                                                        button4.BackColor = Color.Transparent;

                                                    }
                                                    else
                                                    {
                                                        // No clears the entry and returns the cursor to the
                                                        // end of textBox3.
                                                        qingchu();
                                                        // The entry is cleared through qingchu and
                                                        // shuruchehao before the cursor moves.
                                                        shuruchehao();
                                                        textBox3.Focus();//输入流水号
                                                        textBox3.SelectionStart = textBox3.Text.Length;//光标位置到最后
                                                    }



                                                }
                                                else
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {

                                                        label23.Text = (haoma).ToString();


                                                    }
                                                    else
                                                    {


                                                        // zhongliangweishu sets the decimal count, so 17.22
                                                        // with "3" prints "17.220".
                                                        label23.Text = (haoma).ToString("f" + Form1denglu.main.zhongliangweishu);

                                                    }


                                                    button5.Enabled = true;
                                                    button5.Focus();//保存
                                                    // On a positive net, save is enabled again and gets
                                                    // the focus.
                                                    button5.BackColor = Color.PaleGreen;
                                                }
                                            }
                                        }



                                    }
                                    else if (maopi == "pz")//皮重
                                    {
                                        //临时毛皮保存
                                        if (Form1denglu.main.bei5jin.Length == 2 && lishipi == true)
                                        {
                                               
                                            // The plate is built the same way as in the lookups at
                                            // the top.
                                            string chehaoid = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                                            // The columns are read by index below: 0 liushuihao, 3
                                            // maozhong, 4 maozhongshijian, 5 maozhongsibang.
                                            string cx = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang from chengzhong ";

                                            if (beijingshezhi == "√")
                                            {

                                                // When beijingshezhi is "√", dangriziduan is
                                                // inserted as raw condition text. Only the plate is
                                                // quote-escaped.
                                                cx = cx + " where " + Form1denglu.main.dangriziduan + " and  chehao = '" + chehaoid.Trim().Replace("'", "''") + "' and wancheng='0' ";

                                            }

                                            else
                                            {
                                                // Without beijingshezhi "√", every open gross record
                                                // of the plate matches, whatever its day.
                                                cx = cx + " where chehao = '" + chehaoid.Trim().Replace("'", "''") + "' and wancheng='0' ";

                                            }
                                            try
                                            {
                                                // In this mode the stored gross is loaded into the
                                                // form, and the live reading does not fill textBox1
                                                // or quzhong.
                                                DataTable dt2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cx);

                                                foreach (DataRow dr1 in dt2.Rows)
                                                {



                                                    //判断时间
                                                    DateTime dqshijian = DateTime.Now;
                                                    // A stored time that does not parse throws into the
                                                    // catch below. Rows read before it keep what they
                                                    // wrote.
                                                    DateTime lishishijian = DateTime.Parse(dr1[4].ToString());

                                                    // The span runs from the stored gross time to now.
                                                    // It is positive for a record in the past.
                                                    TimeSpan tianshu2 = dqshijian.Subtract(lishishijian);
                                                    // Whole minutes since the stored gross time, cut at
                                                    // the decimal point: 95.7 minutes gives 95.
                                                    int tiaoshu = int.Parse(tianshu2.TotalMinutes.ToString().Substring(0, tianshu2.TotalMinutes.ToString().IndexOf(".")));
                                                    // A negative gap shows the message and stops reading
                                                    // rows. A gap under the limit only fills limitInfo,
                                                    // and the row still fills the form.
                                                    if (xianzhishijian != 0)//不为0表示进行限制
                                                    {

                                                        //判断 限制时间内 不允许二次称重
                                                        if (tiaoshu < 0)
                                                        {
                                                            System.Windows.Forms.MessageBox.Show("上次过磅时间：" + lishishijian.ToString() + "！本次过磅时间" + dqshijian.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                                            // After the break, the fields filled by earlier rows
                                                            // stay, and the weighing steps after this if still
                                                            // run.
                                                            break;



                                                        }
                                                        if (tiaoshu < xianzhishijian)
                                                        {
                                                            // limitInfo is only ever set here, never cleared, so
                                                            // an earlier value remains when this row is outside
                                                            // the limit.
                                                            limitInfo = "该车号:上次过磅时间：" + lishishijian.ToString() + "！本次过磅时间" + dqshijian.ToString() + "！  " + xianzhishijian + "分钟内不允许二次称重!";

                                                        }



                                                    }

                                                    // serialNumberLabel takes liushuihao from the row,
                                                    // so the save ties to the stored record's number.
                                                    serialNumberLabel.Text = dr1[0].ToString();

                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {

                                                        // The stored gross is kept as is for kg; otherwise
                                                        // it is divided by 1000 without fixed decimals, so
                                                        // 25340 becomes "25.34". With several rows, the last
                                                        // one wins.
                                                        textBox8.Text = dr1[3].ToString();


                                                    }
                                                    else
                                                    {
                                                        // For example, a stored 25340 prints "25.34", and
                                                        // 25000 prints "25", since no fixed format is
                                                        // applied.
                                                        double ch = (double.Parse(dr1[3].ToString()) / 1000);
                                                        textBox8.Text = ch.ToString();

                                                    }


                                                    
                                                    maozhongsibangl.Text = dr1[5].ToString();
                                                    // The stored gross time is rewritten in the form's
                                                    // own time format, so it matches pizhongshijianl.
                                                    maozhongshijianl.Text = lishishijian.ToString("yyyy-MM-dd HH:mm:ss");




                                                }
                                            }
                                            catch
                                            {

                                            }

                                        }


                                        //选择1秤
                                        else if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                        {

                                            // Only scale 1 reads weight, so it gives the tare and
                                            // is recorded in textBox10.
                                            textBox10.Text = "1号秤";

                                            //返回本次皮重
                                            if (Form1denglu.main.xiaoshuweis == "1")
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {

                                                    textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim())).ToString();
                                                }
                                                else
                                                {

                                                    // For example, 8120 with zhongliangweishu "2" shows
                                                    // "8.12" in textBox1.
                                                    textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("f" + Form1denglu.main.zhongliangweishu);
                                                }
                                            }
                                            else
                                            {
                                                // A setting other than xiaoshuweis "1" shows the
                                                // reading without unit change, as on the gross side.
                                                textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim())).ToString();
                                            }

                                            if (Form1denglu.main.qiyongshurupizhong == "1")
                                            {

                                                textBox1.Text = textBox1.Text;

                                            }


                                            if (Form1denglu.main.xiaoshuweis == "1")
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju().Trim());

                                            }
                                            else
                                            {

                                                // quzhong again holds the reading in the larger
                                                // unit, times 1000 when xiaoshuweis is not "1".
                                                quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                                            }



                                        }

                                        else if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                                        {

                                            // Only scale 2 reads weight, so it gives the tare and
                                            // is recorded in textBox10.
                                            textBox10.Text = "2号秤";

                                            //返回本次皮重

                                            if (Form1denglu.main.xiaoshuweis == "1")
                                            {
                                                // For scale 2, only kgdun "kg" and "吨" write
                                                // textBox1 here. Any other kgdun with xiaoshuweis
                                                // "1" leaves textBox1 unchanged.
                                                if (Form1denglu.main.kgdun == "kg")
                                                {

                                                    textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                                }
                                                else if (Form1denglu.main.kgdun == "吨")
                                                {

                                                    textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("f" + Form1denglu.main.zhongliangweishu);
                                                }
                                            }
                                            else
                                            {

                                                // A setting other than xiaoshuweis "1" shows the
                                                // scale 2 reading as is.
                                                textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();
                                            }

                                            if (Form1denglu.main.qiyongshurupizhong == "1")
                                            {

                                                textBox1.Text = textBox1.Text;

                                            }

                                            // For scale 2, quzhong uses xiaoshuweis2, while
                                            // textBox1 above uses xiaoshuweis.
                                            if (Form1denglu.main.xiaoshuweis2 == "1")
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());

                                            }
                                            else
                                            {

                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                                            }

                                        }
                                        else
                                        {

                                            // The comparison is untrimmed here, while the gross
                                            // side trims. When textBox10 holds neither name,
                                            // textBox1 and quzhong keep their old values.
                                            if (textBox10.Text == "1号秤")
                                            {
                                                if (Form1denglu.main.xiaoshuweis == "1")
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {

                                                        textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim())).ToString();

                                                    }
                                                    else
                                                    {


                                                        // The unit conversion is the same as in the
                                                        // single-scale tare path above.
                                                        textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("f" + Form1denglu.main.zhongliangweishu);

                                                    }
                                                }
                                                else
                                                {

                                                    textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim())).ToString();
                                                }

                                                if (Form1denglu.main.xiaoshuweis == "1")
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju().Trim());

                                                }
                                                else
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;

                                                }

                                            }
                                            else if (textBox10.Text == "2号秤")
                                            {


                                                // Scale 2 display follows xiaoshuweis and kgdun, as
                                                // on the gross side.
                                                if (Form1denglu.main.xiaoshuweis == "1")
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {

                                                        textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();

                                                    }
                                                    else
                                                    {


                                                        textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("f" + Form1denglu.main.zhongliangweishu);

                                                    }
                                                }
                                                else
                                                {

                                                    textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim())).ToString();
                                                }

                                                // quzhong uses xiaoshuweis2, as in the other scale 2
                                                // paths.
                                                if (Form1denglu.main.xiaoshuweis2 == "1")
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());

                                                }
                                                else
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;

                                                }

                                            }


                                            if (Form1denglu.main.qiyongshurupizhong == "1")
                                            {

                                                textBox1.Text = textBox1.Text;

                                            }

                                        }

                                        //显示皮重数据
                                        if (double.Parse(textBox1.Text) < 0)
                                        {
                                            // As on the gross side, the message does not stop the
                                            // deduction and over-limit steps that follow.
                                            System.Windows.Forms.MessageBox.Show("请按仪表的置零键后再进行称重！");
                                        }
                                        else
                                        {
                                            pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            // The tare operator is the same name value the gross
                                            // side writes.
                                            pizhongsibangl.Text = name;
                                            //点击保存
                                            button5.Enabled = true;
                                            button5.BackColor = Color.PaleGreen;

                                            // Reloaded from the labels as on the gross side. A net
                                            // needs a non-empty gross text (the length is checked
                                            // untrimmed).
                                            textBox8.Text = (label21.Text);
                                            // The reading just placed in textBox1 served only the
                                            // negative check. The net uses label21 and label22.
                                            textBox1.Text = (label22.Text);



                                            if (textBox8.Text.Length > 0)//有毛重时 可判断
                                            {

                                                label2.Text = "过磅单";
                                                // Commas are stripped as on the gross side. Empty
                                                // tare text throws, and the call ends through the
                                                // catch around the weighing steps.
                                                double haoma2 = double.Parse(textBox8.Text.Replace(",", "").Trim()) -
                                                    double.Parse(textBox1.Text.Replace(",", "").Trim());


                                                //与皮重对比确定置换
                                                if (haoma2 < 0 || (Form1denglu.main.kouhuokuannei != "11" && haoma2 == 0))
                                                {
                                                    // This prompt has the same wording and choices as
                                                    // the gross side. Yes swaps, and No clears the
                                                    // entry.
                                                    if (System.Windows.Forms.MessageBox.Show(Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                                                    {
                                                        // isSwapped is set on the tare side as well, before
                                                        // the values are exchanged.
                                                        isSwapped = true;
                                                        //转换 过磅单需要1 司磅员 2时间
                                                        //司磅员
                                                        string szz = maozhongsibangl.Text;
                                                        maozhongsibangl.Text = this.pizhongsibangl.Text;
                                                        pizhongsibangl.Text = szz;
                                                        //时间
                                                        string szz2 = this.maozhongshijianl.Text;
                                                        maozhongshijianl.Text = this.pizhongshijianl.Text;
                                                        pizhongshijianl.Text = szz2;

                                                        string hh = "";
                                                        string hh2 = "";

                                                        hh = textBox8.Text.Trim();
                                                        hh2 = textBox1.Text.Trim();

                                                        textBox8.Text = (hh2.Trim());
                                                        textBox1.Text = (hh.Trim());


                                                        //防止按多两次保存              
                                                        tihuanguo = true;
                                                        // The labels are refreshed with the swapped sides.
                                                        label21.Text = textBox8.Text;
                                                        label22.Text = textBox1.Text;

                                                        // The net is recomputed from the swapped text. For
                                                        // example, gross 25340 and tare 8120 give 17220.
                                                        double HOAM = double.Parse(textBox8.Text.Replace(",", "").Trim()) - double.Parse(textBox1.Text.Replace(",", "").Trim());
                                                        if (Form1denglu.main.kgdun == "kg")
                                                        {

                                                            label23.Text = HOAM.ToString();
                                                        }
                                                        else
                                                        {
                                                            label23.Text = HOAM.ToString("f" + Form1denglu.main.zhongliangweishu);
                                                        }
                                                        // button4 is disabled here too, as in the gross-side
                                                        // swap.
                                                        button4.Enabled = false;
                                                        button4.BackColor = Color.Transparent;



                                                    }
                                                    else
                                                    {
                                                        // No clears the entry and puts the cursor back at
                                                        // the end of textBox3, as on the gross side.
                                                        qingchu();
                                                        shuruchehao();
                                                        textBox3.Focus();//输入流水号
                                                        textBox3.SelectionStart = textBox3.Text.Length;//光标位置到最后

                                                    }


                                                }
                                                else
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {

                                                        label23.Text = (haoma2).ToString();
                                                    }
                                                    else
                                                    {

                                                        // The net is formatted with zhongliangweishu
                                                        // decimals whenever kgdun is not "kg".
                                                        label23.Text = (haoma2).ToString("f" + Form1denglu.main.zhongliangweishu);
                                                    }
                                                    button5.Enabled = true;
                                                    button5.BackColor = Color.PaleGreen;
                                                    // As on the gross side, a positive net leaves save
                                                    // enabled and focused.
                                                    button5.Focus();//保存
                                                }

                                            }



                                        }




                                    }

                                    //扣重为0时直接显示净重
                                    if (textBox5.Text.Trim().Length == 0 || double.Parse(textBox5.Text.Trim()) == 0)
                                    {
                                        // With a non-zero textBox5, label38 keeps its old text.
                                        // Text in textBox5 that is not numeric throws, and the
                                        // rest of this block up to fangshu is skipped, though the
                                        // later over-limit blocks still run.
                                        label38.Text = label23.Text.Trim();

                                    }


                                    //如果启用零扣重 则进行本次验证
                                    if (Form1denglu.main.qiyonglingkou != "0")
                                    {

                                        //初始化扣重和扣比例
                                        if (textBox5.Text.Trim().Length == 0)
                                        {
                                            // Empty deduction fields are filled with "0", so later
                                            // parses of textBox5 and textBox2 have a number.
                                            textBox5.Text = "0";


                                        }
                                        if (textBox2.Text.Trim().Length == 0)
                                        {
                                            textBox2.Text = "0";


                                        }



                                        // bizhong stays 0 for a zero or negative net, and that
                                        // routes label25 to the net text.
                                        double bizhong = 0;
                                        // bizhong is computed only for a positive net. Otherwise
                                        // label25 falls back to the net text.
                                        if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                        {
                                            // shizhong is given the net parsed from label23. Its
                                            // result goes through a string and back to double.
                                            bizhong = double.Parse(shizhong(double.Parse(label23.Text)).ToString());

                                        }


                                        //2011-4-9号扣重是净重的异常数据进行判断
                                        if (label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) < 0)
                                        {
                                            // A negative label38 clears the form and resets
                                            // textBox9 to "0".
                                            System.Windows.Forms.MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
                                            qingchu();//清屏
                                            textBox9.Text = "0";//扣重
                                            // textBox3 restarts with the zimu prefix from
                                            // settings, and the cursor moves one place forward.
                                            textBox3.Text = Form1denglu.main.zimu.Trim();//自动
                                            textBox3.Focus();//输入流水号
                                            textBox3.SelectionStart = textBox3.SelectionStart + 1;

                                        }


                                        //根据净重出数量
                                        if (bizhong > 0)
                                        {
                                            //判断 如果扣重没引起净重负数
                                            label25.Text = Daxie.daxie(bizhong);




                                        }
                                        else if (label23.Text.Trim().Length > 0)
                                        {
                                            // Daxie.daxie gets the net from label23 when bizhong
                                            // is not positive.
                                            label25.Text = Daxie.daxie(double.Parse(label23.Text.Trim()));

                                        }
                                    }
                                    //启用零扣重
                                    else if (label23.Text.Trim().Length > 0)
                                    {
                                        // With qiyonglingkou "0", label25 gets Daxie.daxie of the
                                        // net directly.
                                        label25.Text = Daxie.daxie(double.Parse(label23.Text.Trim()));

                                    }
                                    try
                                    {
                                        // label25 ends up holding the value from label38 whenever
                                        // label38 parses. The assignments above remain only when
                                        // it does not.
                                        label25.Text = Daxie.daxie(double.Parse(label38.Text.Trim()));

                                    }
                                    catch
                                    {

                                    }

                                    //超限判断
                                    try
                                    {
                                        // qiyongchaoxian "2" checks the net. "1" and "3" check the
                                        // gross further down.
                                        if (Form1denglu.main.qiyongchaoxian == "2" && chaoxianzhong > 0 && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0 && double.Parse(label23.Text.Trim()) > chaoxianzhong)
                                        {



                                            string pds = "";
                                            Chaoxianle sc = new Chaoxianle(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), chaoxianzhong.ToString(), label23.Text.Trim());
                                            // pds is the dialog's answer. "0" cancels; any other
                                            // value goes on.
                                            sc.ShowDialog(this, ref pds);

                                            // With chaoxianbaocun "3", continuing caps the shown
                                            // net: a net of 52 with limit 49 shows "49". Gross and
                                            // tare text stay as they are. pds "0" clears the form
                                            // in either mode.
                                            if (Form1denglu.main.chaoxianbaocun == "3")
                                            {


                                                if (pds == "0")
                                                {

                                                    qingchu();
                                                    // Cancelling clears the form through qingchu and
                                                    // also empties textBox3.
                                                    this.textBox3.Text = "";


                                                }
                                                else 
                                                {
                                                    // Only label23 is capped. label38 and label25 keep
                                                    // the uncapped net.
                                                    label23.Text = chaoxianzhong.ToString();
                                                    button5.Focus();

                                                }
                                            }
                                            else
                                            {
                                                //取消保存
                                                if (pds == "0")
                                                {

                                                    qingchu();
                                                    // In this mode, cancelling clears the form in the
                                                    // same way but leaves every number as it was on
                                                    // going on.
                                                    this.textBox3.Text = "";



                                                }
                                                else 
                                                {
                                                    //超限就可以保存了
                                                    button5.Focus();

                                                }
                                            }


                                        }
                                    }
                                    catch
                                    {

                                    }

                                    //收费判断
                                    shoufeipanduan();
                                    //方数

                                    fangshu();


                                    //新增
                                    this.button5.Focus();



                                }
                                catch
                                {


                                }



                                //2011年8月11新增超限只限制毛重皮中出现，而净中超限在结果栏显示Mark

                                try
                                {



                                    // qiyongchaoxian "1" checks only the gross, and only on a
                                    // gross weighing. With chaoxianbaocun "3", continuing caps
                                    // textBox8 and falls through; otherwise the call returns after
                                    // the dialog.
                                    if (maopi.Equals("mz") && Form1denglu.main.qiyongchaoxian == "1" && chaoxianzhong > 0 && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0 && double.Parse(textBox8.Text.Trim()) > chaoxianzhong)
                                    {

                                        string pds2 = "";
                                        Chaoxianle sc = new Chaoxianle(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), chaoxianzhong.ToString(), textBox8.Text.Trim());

                                        // The dialog gets the plate, the limit and the gross text.
                                        // Its answer comes back in pds2.
                                        sc.ShowDialog(this, ref pds2);

                                        if (Form1denglu.main.chaoxianbaocun == "3")
                                        {


                                            if (pds2 == "0")
                                            {

                                                qingchu();
                                                this.textBox3.Text = "";
                                            }
                                            else 
                                            {

                                                // Only textBox8 is capped; label21 and the net are
                                                // left as they are. qiyongchaoxian is "1" here, so
                                                // the "3" rewrite below does not also run.
                                                this.textBox8.Text = chaoxianzhong.ToString();
                                                button5.Focus();
                                                
                                            }
                                        }
                                        else
                                        {

                                            //取消保存
                                            if (pds2 == "0")
                                            {

                                                qingchu();
                                                this.textBox3.Text = "";
                                                // Cancelling returns, which also skips the "3"
                                                // rewrite block.
                                                return;


                                            }
                                            else 
                                            {
                                                button5.Focus();
                                                // Going on in this mode also returns, with save
                                                // focused.
                                                return;
                                            }
                                        }



                                    }



                                }
                                catch
                                {


                                }





                                try
                                {
                                    // Rewrites an over-limit weighing so that gross equals the
                                    // limit and net stays the same. With gross 55, limit 49 and
                                    // tare 15, dll is 6 and the new tare dll2 is 9, and 49 - 9
                                    // equals 55 - 15. This runs only when gross, tare and net are
                                    // all positive.
                                    if (Form1denglu.main.qiyongchaoxian == "3" && chaoxianzhong > 0 && textBox8.Text.Trim().Length > 0 && Convert.ToDouble(textBox8.Text.Trim()) > 0 && Convert.ToDouble(textBox8.Text.Trim()) > chaoxianzhong && Convert.ToDouble(textBox1.Text.Trim()) > 0 && Convert.ToDouble(label23.Text.Trim()) > 0)
                                    {
                                        // dll is the amount the gross is over the limit.
                                        double dll = Convert.ToDouble(textBox8.Text.Trim()) - chaoxianzhong;
                                        // dll2 is formatted with two decimals and a trailing ".00"
                                        // is dropped, so 9 becomes "9" while 9.5 stays "9.50".
                                        double dll2 = Convert.ToDouble(textBox1.Text.Trim()) - dll;
                                        //取两位小数//去掉.00

                                        string chongliang = dll2.ToString("f2").Replace(".00","");
                                        // taman is the limit as text and becomes the new gross.
                                        string taman = chaoxianzhong.ToString();

                                        string shifoujixu = "";
                                        Chaoxiantishi22 sc = new Chaoxiantishi22(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), chaoxianzhong.ToString(), textBox8.Text.Trim(), textBox1.Text.Trim(), label23.Text.Trim(), taman, chongliang, label23.Text.Trim());
                                        // shifoujixu is the answer. Only "1" applies the rewrite,
                                        // and any other answer leaves the form as it is.
                                        sc.ShowDialog(this, ref shifoujixu);


                                        //继续
                                        if (shifoujixu == "1")
                                        {
                                            // pzyichang "1" is the same flag the control-box
                                            // prompt sets.
                                            pzyichang = "1";

                                            // The real gross and tare must be appended before
                                            // textBox8 and textBox1 are overwritten below, or they
                                            // are lost. pzyichang "1" goes with the abnormal note.
                                            AbnormalInfo = AbnormalInfo + "实际毛重:" + textBox8.Text + "实际皮重:" + textBox1.Text;




                                            // label23 is not recomputed after this rewrite. It
                                            // already holds the net, and the rewrite leaves the
                                            // net unchanged.
                                            textBox1.Text = chongliang;
                                            // After this, textBox8 shows the limit and textBox1
                                            // the lowered tare, while label21 and label22 still
                                            // hold the measured values.
                                            textBox8.Text = taman;




                                            //禁止从新计算
                                            button4.BackColor = Color.Transparent;
                                            // button4 is disabled, as after a swap.
                                            button4.Enabled = false;

                                        
                                        }




                                    }




                                }
                                catch
                                {


                                }


                            }
                            else
                            {

                                // Only a message; the save button state is left as it was.
                                System.Windows.Forms.MessageBox.Show("重量不稳定！");


                            }


                        }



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
