/*
 * Runs the confirm step of a weighing on this form: it reads the two live scale readings exposed
 * by Form1denglu.main, checks them against a chain of settings, and fills the gross or tare box,
 * the net label and its written-out form. The string field maopi picks the flow: "mz" fills the
 * gross side and "pz" the tare side, after a lookup in the chengzhong table for an unfinished
 * record with the same chehao. Several checks open a dialog and then call queding() again. On that
 * call the fields tishiyunxu and tongyi skip the step already answered, and tihuanguo stops any
 * re-entry once a swap has happened. Fields such as qiuhe, maoi, pii, pzyichang and ycxinxi carry
 * state between calls, so the order of the checks matters.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Net.Sockets;
using JALBELIO;


namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {

        #region 普通过磅
        //普通过磅
        public void queding()
        {
            // The outer try covers the whole method and its catch is empty. Any exception, for
            // example double.Parse on a non-numeric reading or setting, leaves the form as far as
            // it got and shows nothing.
            try
            {
                // When bei1cinei is 44, labels 21, 22, 23 and 38 are hidden. They still receive
                // values below, because later steps read and write their Text whatever their
                // visibility.
                if (Form1denglu.main.bei1cinei == 44)
                {
                    label21.Visible = false;
                    label22.Visible = false;
                    label23.Visible = false;
                    label38.Visible = false;
                }


                #region 过磅时间检测是否一致
                // ts stays zero when xitongshijian cannot be parsed, so both day-gap checks below
                // then see zero days.
                TimeSpan ts = new TimeSpan();
                try
                {
                    DateTime md = DateTime.Parse(Form1denglu.main.xitongshijian);
                    // Now is formatted and parsed back, which drops fractions of a second. ts is
                    // now minus the stored time: a stored time ten days back gives ts.Days 10, and
                    // a PC clock set earlier than xitongshijian gives negative days.
                    DateTime dd = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    ts = dd.Subtract(md);
                }
                catch
                {

                }


                #endregion

                // A negative qiuhe means the axle sum is still incomplete. Zero means the live
                // scale readings are used. A positive value becomes the gross text directly
                // further down.
                if (qiuhe < 0)
                {
                    MessageBox.Show("取完 车头 车尾 的重量后 才可以点【确定】！！！", "错误提示！取重不完整！");
                    return;
                }
                string[] s;
                // s receives the first seven columns of a matching record and is passed whole to
                // the Chongfuguobang dialog. Only indexes 0 to 6 are ever filled; the rest stay
                // null.
                s = new string[20];
                string mq;
                #region 毛重
                // On the gross side the lookup wants a record with wancheng '0' for the same
                // chehao. Single quotes are doubled, so a quote typed in textBox3 stays inside the
                // SQL literal.
                if (maopi == "mz")
                {

                    mq = "select chehao,danwei,liushuihao,maozhong,riqi,maozhongsibang,pinming from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='0' ";
                    try
                    {
                        // If the query fails, the empty catch leaves s all null and maoi at
                        // whatever it held before.
                        DataTable sthbb1 = null;

                        sthbb1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, mq);

                        // When several rows match, each overwrites s, so s ends with the last row
                        // returned. maoi is set to 1 on any row and this method never sets it back
                        // to zero, so an earlier hit still counts on a later call.
                        foreach (DataRow cEvents in sthbb1.Rows)
                        {
                            s[0] = cEvents[0].ToString();
                            s[1] = cEvents[1].ToString();
                            s[2] = cEvents[2].ToString();
                            s[3] = cEvents[3].ToString();
                            s[4] = cEvents[4].ToString();
                            s[5] = cEvents[5].ToString();
                            s[6] = cEvents[6].ToString();
                            maoi = 1;

                        }
                    }
                    catch
                    {

                    }
                }
                #endregion
                #region 皮重
                else if (maopi == "pz")
                {
                    string pz;

                    // The tare side looks for wancheng '2' instead. It reads pizhong and
                    // pizhongsibang in positions 3 and 5 and flags a hit in pii.
                    pz = "select chehao,danwei,liushuihao,pizhong,riqi,pizhongsibang,pinming from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng = '2' ";
                    try
                    {
                        DataTable sthbb1 = null;
                        sthbb1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, pz);

                        foreach (DataRow cEvents in sthbb1.Rows)
                        {
                            s[0] = cEvents[0].ToString();
                            s[1] = cEvents[1].ToString();
                            s[2] = cEvents[2].ToString();
                            s[3] = cEvents[3].ToString();
                            s[4] = cEvents[4].ToString();
                            s[5] = cEvents[5].ToString();
                            s[6] = cEvents[6].ToString();
                            pii = 1;

                        }
                    }
                    catch
                    {
                    }

                }
                #endregion

                #region 过磅前检查
                // A clock gap above jingshiri days only warns: the dialog is modal, but queding
                // carries on after it closes. Worked: xitongshijian 40 days back, jingshiri "30",
                // getshuliang() 2 and shijianyujing "1" show the dialog with 40. jingshiri is
                // parsed only once getshuliang() is above 1.
                if (Form1denglu.main.getshuliang() > 1 && ts.Days > double.Parse(Form1denglu.main.jingshiri) && Form1denglu.main.shijianyujing == "1")
                {
                    Shijianchayi cShijian = new Shijianchayi(ts.Days);
                    cShijian.ShowDialog();
                }

                // youxiaozhi is false only for the offline tare (bei5jin two characters long and
                // lishipi true). That case takes its gross from a stored record, so it is exempt
                // from the all-zero check and feeds du in the stability test.
                bool youxiaozhi = true;
                if (Form1denglu.main.bei5jin.Length == 2 && lishipi == true)
                {
                    youxiaozhi = false;
                }

                // The test is on the raw strings, so only the literal "000000" on both readings
                // closes the form. "0" or "0.00" do not match and are left to the zero check
                // further down.
                if (Form1denglu.main.getshuju().Equals("000000") && Form1denglu.main.getshuju2().Equals("000000"))
                {
                    MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！", "1:仪表未打开？2:COM口损坏？3:未设置通讯？");
                    Close();
                    return;
                }
                // An empty textBox3 blocks the step unless chehaoBox holds "牛". In that case
                // chehaoBox alone made up the chehao used in the lookups above.
                if (textBox3.TextLength == 0 && chehaoBox.Text != "牛")
                {
                    MessageBox.Show("请输入" + Form1denglu.main.chehaoname, "提示警告！");
                    return;
                }
                // With no axle sum and both scales at zero there is nothing to weigh. The offline
                // tare passes because youxiaozhi is false there.
                if (youxiaozhi && qiuhe == 0 && double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) == 0)
                {
                    MessageBox.Show("0 值为无效数值 不能称重！");
                    return;
                }
                // Unlike the warning above, a clock behind xitongshijian (negative ts.Days) stops
                // the step after the dialog when yanlijingshi is "1".
                if (Form1denglu.main.getshuliang() > 1 && ts.Days < 0 && Form1denglu.main.yanlijingshi == "1")
                {
                    Shijianchayi cShijian2 = new Shijianchayi(ts.Days);
                    cShijian2.ShowDialog();
                    return;
                }
                // The current year and comsshijian are compared as numbers, so a clock year below
                // comsshijian refuses the weighing while qiangzhicoms is "1".
                if (Form1denglu.main.qiangzhicoms == "1" && double.Parse(DateTime.Now.ToString("yyyy")) < double.Parse(Form1denglu.main.comsshijian))
                {
                    MessageBox.Show("当前电脑时间为: " + DateTime.Now.ToString("yyyy-MM-dd") + "  系统日期不正常!!!!不允许过磅!!!!!", "请先将 电脑日期 修改为正常!");
                    return;
                }
                // When beiyongX1 is "1", a gross weighing needs a choice in comboBox2. The same
                // flag, with a comboBox2 text containing "袋装", drives the bag adjustment at the
                // end of the method.
                if (Form1denglu.main.beiyongX1 == "1" && maopi == "mz" && comboBox2.Text.Trim().Length == 0)
                {
                    MessageBox.Show("请先选择" + Form1denglu.main.pinmingname + "!!!!!!!!!!!!!!!!!!!!!!!!!!!!", "不允许保存!");
                    return;
                }
                // With qiyongkongzhi "1" and moshi other than "1", a Label_Response containing
                // "遮挡" stops the step. duisheledxianshiguo is set, text goes to xianglingLED, and
                // a wav file from the lingyin folder under the start-up path is played. Then a
                // modal dialog opens, and its ref result is not read.
                if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.moshi != "1" && Form1denglu.main.Label_Response.Contains("遮挡"))
                {
                    duisheledxianshiguo = true;
                    xianglingLED("请注意停车位置  ");
                    Form1denglu.main.PlaySound(System.Windows.Forms.Application.StartupPath + "\\lingyin\\停车位置.wav");
                    string tingcheweizhi = "";
                    Duisheyinchang cDuishe = new Duisheyinchang();
                    cDuishe.ShowDialog(this, ref tingcheweizhi);
                    return;
                }
                #endregion

                #region 重复提示

                // With control on and yicunflg set, a live-scale weighing is refused. The check is
                // skipped when qiuhe is non-zero, because the weight then comes from the axle sum.
                if (qiuhe == 0 && Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.yicunflg)
                {
                    MessageBox.Show("本车重量已存！地磅尚未清零！请先空秤，再过磅！", "非法过磅警告!!");
                    return;
                }

                #region 如果记录表中存在车号则提示是否继续
                // maoi set means the lookup found an unfinished gross record for this chehao.
                // tishiyunxu true means the operator already let it through, so the nested call
                // skips this block. The block always ends with return, so the current call never
                // goes past it; only a nested queding() can.
                if (maoi > 0 && tishiyunxu == false)
                {
                    // Settings "1", "2" and "3" behave alike: the dialog gets s and maozhongname.
                    // An answer longer than two characters sets tishiyunxu and re-enters queding
                    // unless a swap has happened (tihuanguo). A shorter or empty answer leaves
                    // tishiyunxu false and the step stops.
                    if (Form1denglu.main.chongfu == "2")
                    {
                        string chongfuguobang = "";
                        Chongfuguobang cRemarkswu1 = new Chongfuguobang(s, Form1denglu.main.maozhongname);
                        cRemarkswu1.ShowDialog(this, ref chongfuguobang);
                        if (chongfuguobang.Length > 2)
                        {
                            tishiyunxu = true;
                            if (tihuanguo == false)
                            {
                                // The nested call starts again from the top. It repeats the lookup
                                // and every earlier check, and passes this block only because
                                // tishiyunxu is now true.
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
                        string chongfuguobang = "";
                        Chongfuguobang cRemarkswu1 = new Chongfuguobang(s, Form1denglu.main.maozhongname);
                        cRemarkswu1.ShowDialog(this, ref chongfuguobang);
                        if (chongfuguobang.Length > 2)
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
                    else if (Form1denglu.main.chongfu == "1")
                    {
                        string chongfuguobang = "";
                        Chongfuguobang cRemarkswu1 = new Chongfuguobang(s, Form1denglu.main.maozhongname);
                        cRemarkswu1.ShowDialog(this, ref chongfuguobang);
                        if (chongfuguobang.Length > 2)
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
                    else if (Form1denglu.main.chongfu == "4")
                    {
                        // Setting "4" never lets the duplicate through. It only shows the chehao
                        // with label29 and label31 as they stand, and the return below ends the
                        // step.
                        tishiyunxu = false;
                        string bt1 = chehaoBox.Text.Trim() + textBox3.Text.Trim() + " ";
                        string bt2 = Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在! 尚未回皮！";
                        string bt3 = "上次过磅时间:" + label31.Text;
                        Yijingcunzai cycz = new Yijingcunzai(bt1, bt2, bt3);
                        cycz.ShowDialog();

                    }
                    // Reached for every chongfu value, including values no branch matches, which
                    // stop without any message.
                    return;
                }
                #endregion

                #region 如果记录表中存在车号则提示是否继续

                // Same handling for an existing tare-side record (pii), using pizhongname and its
                // own notice for setting "4". tishiyunxu is shared by both blocks, so an answer
                // given for one side also lets the other side's block pass on the nested call.
                if (pii > 0 && tishiyunxu == false)
                {
                    if (Form1denglu.main.chongfu == "2")
                    {
                        string chongfuguobang = "";
                        Chongfuguobang cRemarkswu2 = new Chongfuguobang(s, Form1denglu.main.pizhongname);
                        cRemarkswu2.ShowDialog(this, ref chongfuguobang);
                        if (chongfuguobang.Length > 2)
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
                    else if (Form1denglu.main.chongfu == "3")
                    {
                        string chongfuguobang = "";
                        Chongfuguobang cRemarkswu2 = new Chongfuguobang(s, Form1denglu.main.pizhongname);
                        cRemarkswu2.ShowDialog(this, ref chongfuguobang);
                        if (chongfuguobang.Length > 2)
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
                    else if (Form1denglu.main.chongfu == "1")
                    {
                        string chongfuguobang = "";
                        Chongfuguobang cRemarkswu2 = new Chongfuguobang(s, Form1denglu.main.pizhongname);
                        cRemarkswu2.ShowDialog(this, ref chongfuguobang);
                        if (chongfuguobang.Length > 2)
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
                    else if (Form1denglu.main.chongfu == "4")
                    {
                        tishiyunxu = false;
                        string bt1 = chehaoBox.Text.Trim() + textBox3.Text.Trim() + " ";
                        string bt2 = Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在! 尚未过重车！";
                        string bt3 = "上次过磅时间:" + label31.Text;
                        Yijingcunzai cycz2 = new Yijingcunzai(bt1, bt2, bt3);
                        cycz2.ShowDialog();

                    }
                    return;
                }
                #endregion


                #endregion

                #region 判定控制箱
                // This check runs only when qiyongkongzhi and xieruyichang are both "1". A running
                // box with a non-empty Label_Response goes straight on. Otherwise a dialog asks
                // whether to continue, unless tongyi shows it was already accepted.
                if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.xieruyichang == "1")
                {

                    if (Form1denglu.main.kongzhiyunxing && Form1denglu.main.Label_Response.Trim().Length > 0)
                    {
                        //正常
                    }
                    else
                    {
                        if (tongyi == false)
                        {
                            // zhixingkaijiyichang is called only when no response text has arrived
                            // at all, before the dialog opens.
                            if (Form1denglu.main.Label_Response.Trim().Length == 0)
                            {
                                Form1denglu.main.zhixingkaijiyichang();
                            }
                            string pypp = "";

                            Yichangtiti cYichangtishires = new Yichangtiti();
                            cYichangtishires.ShowDialog(this, ref pypp);

                            // Answer "1" sets tongyi, so the nested call skips this dialog. It
                            // also appends a note to ycxinxi naming the gross or tare label. Both
                            // inner paths add the same note; only the second also sets pzyichang
                            // to "1", so pzyichang is "1" after either path. Once tihuanguo is set
                            // the step ends here without re-entering.
                            if (pypp == "1")
                            {
                                tongyi = true;
                                if (pzyichang == "1")
                                {
                                    if (maopi == "mz")
                                    {

                                        ycxinxi = ycxinxi + " 称" + Form1denglu.main.maozhongname + "时,控制箱没开启!";
                                    }
                                    else
                                    {

                                        ycxinxi = ycxinxi + " 称" + Form1denglu.main.pizhongname + "时,控制箱没开启!";
                                    }

                                    if (tihuanguo)
                                    {
                                        return;
                                    }
                                    queding();
                                    return;
                                }
                                pzyichang = "1";
                                if (maopi == "mz")
                                {

                                    ycxinxi = ycxinxi + " 称" + Form1denglu.main.maozhongname + "时,控制箱没开启!";
                                }
                                else
                                {

                                    ycxinxi = ycxinxi + " 称" + Form1denglu.main.pizhongname + "时,控制箱没开启!";
                                }
                                if (tihuanguo)
                                {
                                    return;
                                }
                                queding();
                                return;

                            }
                            else
                            {
                                // Any other answer leaves tongyi false and stops, so the dialog
                                // opens again on the next confirm.
                                tongyi = false;
                                return;
                            }
                        }
                    }
                }
                #endregion

                #region 仪表归零检查

                // With jiluB "1", a reading on one scale alone is refused until that scale's flag
                // is true: baocunblg for scale 1, baocunblg2 for scale 2. This method never sets
                // those flags, and the check is skipped when qiuhe is not zero.
                if (qiuhe == 0 && Form1denglu.main.jiluB == "1" && double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) == 0 && Form1denglu.main.baocunblg == false)
                {
                    MessageBox.Show("不允许过磅！！需要先空秤！再上重车！！！！", "【警告】");
                    return;
                }
                if (qiuhe == 0 && Form1denglu.main.jiluB == "1" && double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) > 0 && Form1denglu.main.baocunblg2 == false)
                {
                    MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】");
                    return;
                }


                #region 1，2号秤

                // When both scales read above zero and textBox10 is empty, the scale is unclear,
                // so the Chenghao dialog asks which one and is given the name field. Every path
                // here ends with return, including an empty answer and any exception.
                if (qiuhe == 0 && double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) > 0 &&
                   textBox10.Text.Trim().Length == 0)
                {
                    try
                    {
                        string ccr = "";
                        Chenghao cRedTemp = new Chenghao(name);
                        cRedTemp.ShowDialog(this, ref ccr);
                        // After a choice, the zero-flag check is repeated for that scale.
                        // textBox10 then records the choice and queding re-enters, so the
                        // stability block reads the chosen scale.
                        if (ccr == "1号秤")
                        {
                            if (Form1denglu.main.jiluB == "1" && Form1denglu.main.baocunblg == false)
                            {
                                MessageBox.Show("1号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");
                                return;
                            }
                            // With textBox10 filled, the nested call no longer meets the condition
                            // above and goes to the else branch below.
                            textBox10.Text = ccr;
                            
                            if (tihuanguo == false)
                            {
                                queding();
                            }
                        }
                        else if (ccr == "2号秤")
                        {
                            if (Form1denglu.main.jiluB == "1" && Form1denglu.main.baocunblg2 == false)
                            {
                                MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");
                                return;
                            }
                            textBox10.Text = ccr;
                            if (tihuanguo == false)
                            {
                                queding();
                            }
                        }
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }
                #endregion

                else
                {
                    #region 稳定性多个判断

                    // Weighing goes on if stability checking is off (qiyongwending "0") or the
                    // scale being read reports stable: the one reading above zero alone, else the
                    // one named in textBox10. When no scale is read (an axle sum on the gross
                    // form, or an offline tare), either flag is enough.
                    double zhong1 = double.Parse(Form1denglu.main.getshuju());
                    double zhong2 = double.Parse(Form1denglu.main.getshuju2());
                    bool du = !(maopi == "mz" && qiuhe != 0) && !(maopi == "pz" && !youxiaozhi);
                    // Worked: mz with qiuhe 0 and readings 12.5 and 0 gives yong1 true and yong2
                    // false, so wendingd1 alone decides. Readings 0 and 0 with textBox10 "2号秤"
                    // give yong1 false and yong2 true. Readings both positive with textBox10 "1号秤"
                    // give yong1 true.
                    bool yong1 = du && ((zhong1 > 0 && zhong2 <= 0) || (!(zhong2 > 0 && zhong1 <= 0) && textBox10.Text.Trim() == "1号秤"));
                    bool yong2 = du && ((zhong2 > 0 && zhong1 <= 0) || (!(zhong1 > 0 && zhong2 <= 0) && textBox10.Text.Trim() == "2号秤"));
                    if (Form1denglu.main.qiyongwending == "0" || (yong1 ? Form1denglu.main.wendingd1 : (yong2 ? Form1denglu.main.wendingd2 : (Form1denglu.main.wendingd1 || Form1denglu.main.wendingd2))))
                    {
                        // This inner try holds the gross and tare filling, the written-out weight
                        // and the mode "2" overload check. If something in it throws,
                        // shoufeipanduan and fangshu are skipped, but the mode "1" and "3" checks
                        // and the bag adjustment below still run.
                        try
                        {
                            //第一个时毛重
                            if (maopi == "mz")
                            {

                                #region 最右边

                                // Whichever scale alone reads above zero is written into
                                // textBox10. The display goes to textBox8 and the number to
                                // quzhong. quzhong is multiplied by 1000 when xiaoshuweis is not
                                // "1". The display is divided by 1000 only when xiaoshuweis is "1"
                                // and kgdun is not "kg".
                                if (qiuhe == 0 && double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                {

                                    textBox10.Text = "1号秤";
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        // Worked: reading "23.46" with xiaoshuweis "0" shows 23.46
                                        // and gives quzhong 23460. Reading "23460" with
                                        // xiaoshuweis "1", kgdun not "kg" and zhongliangweishu "2"
                                        // shows "23.46" and also gives quzhong 23460.
                                        textBox8.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            textBox8.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                        }
                                        else
                                        {
                                            textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                        }
                                    }
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                                    }
                                    else
                                    {
                                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                                    }

                                }
                                else if (qiuhe == 0 && double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                                {
                                    textBox10.Text = "2号秤";

                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        textBox8.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            textBox8.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                        }
                                        else
                                        {
                                            textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                        }
                                    }

                                    // For scale 2 the display still follows xiaoshuweis, but
                                    // quzhong follows xiaoshuweis2, so the two settings can differ
                                    // for this scale.
                                    if (Form1denglu.main.xiaoshuweis2 != "1")
                                    {
                                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                                    }
                                    else
                                    {
                                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                                    }

                                }

                                else
                                {
                                    //0的情况
                                    if (qiuhe == 0 && textBox10.Text.Trim() == "1号秤")
                                    {
                                        // Reached when neither scale alone is above zero, for
                                        // instance both above zero after the Chenghao choice. The
                                        // scale named in textBox10 is read under the same unit
                                        // rules.
                                        if (Form1denglu.main.xiaoshuweis != "1")
                                        {
                                            textBox8.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                textBox8.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                            }
                                            else
                                            {
                                                textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                            }
                                        }

                                        if (Form1denglu.main.xiaoshuweis != "1")
                                        {
                                            quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                                        }
                                        else
                                        {
                                            quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                                        }

                                    }
                                    else if (qiuhe == 0 && textBox10.Text.Trim() == "2号秤")
                                    {

                                        if (Form1denglu.main.xiaoshuweis != "1")
                                        {
                                            textBox8.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                textBox8.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                            }
                                            else
                                            {
                                                textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                            }
                                        }
                                        if (Form1denglu.main.xiaoshuweis2 != "1")
                                        {
                                            quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                                        }
                                        else
                                        {
                                            quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                                        }

                                    }

                                    else if (qiuhe != 0)
                                    {
                                        // With an axle sum, the sum itself becomes the gross text,
                                        // unconverted and without touching quzhong or textBox10.
                                        textBox8.Text = qiuhe.ToString();

                                    }
                                }


                                #endregion

                                // A negative gross only shows the message. There is no return, so
                                // the code after the gross and tare branches still runs on the
                                // labels as they are.
                                if (double.Parse(textBox8.Text) < 0)
                                {
                                    MessageBox.Show("请置零后再进行称重！");
                                }
                                else
                                {
                                    // The weigher name and time go to the gross side, and button5
                                    // is enabled, coloured and focused.
                                    maozhongsibangl.Text = name;
                                    maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    button5.Enabled = true;
                                    button5.BackColor = System.Drawing.Color.PaleGreen;
                                    button5.Focus();
                                    // textBox8 and textBox1 are reloaded from label21 and label22.
                                    // The value just written to textBox8 is replaced by label21's
                                    // text, and the net below comes from these texts, not from
                                    // quzhong.
                                    textBox8.Text = label21.Text;
                                    textBox1.Text = label22.Text;


                                    // A net is worked out only when a tare text exists. Commas are
                                    // stripped first, so grouped text such as "8,200" parses.
                                    if (textBox1.Text.Trim().Length > 0)
                                    {

                                        label2.Text = "过磅单";
                                        double cczz = double.Parse(textBox8.Text.Replace(",", "").Trim()) - double.Parse(textBox1.Text.Replace(",", "").Trim());
                                        // Because && binds before ||, the swap prompt appears for
                                        // any negative net. It also appears for a net of exactly
                                        // zero unless kouhuokuannei is "11".
                                        if (cczz < 0 || cczz == 0 && Form1denglu.main.kouhuokuannei != "11")
                                        {
                                            if (MessageBox.Show(Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                            {
                                                // Yes swaps the weigher names, the times and the two
                                                // weights, so the larger weight becomes gross.
                                                // Worked: textBox8 "8,200" and textBox1 "15,600"
                                                // give -7400; after the swap textBox8 holds
                                                // "15,600", textBox1 "8,200" and label23 7400 in kg
                                                // mode.
                                                zhuanhuanguo = true;
                                                string mm = maozhongsibangl.Text;
                                                maozhongsibangl.Text = pizhongsibangl.Text;
                                                pizhongsibangl.Text = mm;

                                                string mm1 = maozhongshijianl.Text;
                                                maozhongshijianl.Text = pizhongshijianl.Text;
                                                pizhongshijianl.Text = mm1;

                                                string labeltextnext = "";
                                                string labeltextbefore = "";
                                                labeltextnext = textBox8.Text.Trim();
                                                labeltextbefore = textBox1.Text.Trim();
                                                textBox8.Text = labeltextbefore;
                                                textBox1.Text = labeltextnext;
                                                // tihuanguo set here stops the dialog paths earlier
                                                // in the method from calling queding again on this
                                                // weighing.
                                                tihuanguo = true;
                                                label21.Text = textBox8.Text;
                                                label22.Text = textBox1.Text;
                                                double mmm = double.Parse(textBox8.Text.Replace(",", "").Trim()) - double.Parse(textBox1.Text.Replace(",", "").Trim());
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    label23.Text = mmm.ToString();
                                                }
                                                else
                                                {
                                                    label23.Text = mmm.ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }

                                                // button4 is disabled after a swap; the mode "3"
                                                // overload adjustment below disables it the same
                                                // way.
                                                button4.Enabled = false;
                                                button4.BackColor = Color.Transparent;
                                            }
                                            else
                                            {
                                                // No clears the form through qingchu and shuruchehao
                                                // and puts the caret at the end of textBox3 for a
                                                // new entry.
                                                qingchu();
                                                shuruchehao();
                                                textBox3.Focus();
                                                textBox3.SelectionStart = textBox3.Text.Length;
                                            }
                                        }
                                        else
                                        {
                                            // A positive net goes to label23 unchanged in kg mode,
                                            // otherwise with zhongliangweishu decimals: 7.4 with
                                            // "2" gives "7.40".
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                label23.Text = cczz.ToString();
                                            }
                                            else
                                            {
                                                label23.Text = cczz.ToString("F" + Form1denglu.main.zhongliangweishu);
                                            }
                                            button5.Enabled = true;
                                            button5.Focus();

                                            button5.BackColor = System.Drawing.Color.PaleGreen;
                                        }
                                    }
                                }
                            }

                            #region 皮重

                            else if (maopi == "pz")
                            //第一个时皮重
                            {

                                #region  离线
                                // In the offline tare, the gross side comes from the unfinished
                                // record (wancheng '0') for this chehao rather than from a scale.
                                // When beijingshezhi is "√", the dangriziduan condition from
                                // Form1denglu.main is added to the WHERE clause.
                                if (Form1denglu.main.bei5jin.Length == 2 && lishipi == true)
                                {
                                    string xcc = chehaoBox.Text.Trim() + textBox3.Text.Trim();

                                    string lsde = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang from chengzhong ";
                                    if (beijingshezhi == "√")
                                    {
                                        lsde = lsde + " where " + Form1denglu.main.dangriziduan + " and  chehao = '" + xcc.Trim().Replace("'", "''") + "' and wancheng='0' ";
                                    }
                                    else
                                    {
                                        lsde = lsde + " where chehao = '" + xcc.Trim().Replace("'", "''") + "' and wancheng='0' ";
                                    }
                                    try
                                    {
                                        DataTable sthbb2 = null; ;

                                        sthbb2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, lsde);

                                        foreach (DataRow cEvents in sthbb2.Rows)
                                        {

                                            DateTime end1 = DateTime.Now;
                                            DateTime begin1 = DateTime.Parse(cEvents[4].ToString());
                                            TimeSpan time1 = end1.Subtract(begin1);
                                            double ddd1 = time1.TotalMinutes;
                                            string aa1 = ddd1.ToString();
                                            int aaa1 = 0;
                                            int mm1 = 0;
                                            // mm1 is the whole number of minutes since the stored
                                            // gross time, taken as the text before the decimal
                                            // point. 95.5 minutes prints "95.5", the point is at
                                            // index 2, and mm1 is 95. A value printed with no
                                            // point makes IndexOf return -1, Substring throws, and
                                            // the catch below leaves that row unloaded.
                                            mm1 = int.Parse(aa1.Substring(aaa1, time1.TotalMinutes.ToString().IndexOf(".")));
                                            // A xianzhishijian of zero turns the time limit off. A
                                            // negative gap shows the message and breaks out before
                                            // the row is loaded. A gap under the limit only fills
                                            // xianzhixinxi; this method does not read that field
                                            // and still loads the row.
                                            if (xianzhishijian != 0)
                                            {
                                                #region 二次称重
                                                if (mm1 < 0)
                                                {
                                                    MessageBox.Show("上次过磅时间：" + begin1.ToString() + "！本次过磅时间"
                                      + end1.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");

                                                    break;
                                                }
                                                if (mm1 < xianzhishijian)
                                                {
                                                    xianzhixinxi = "该车号:上次过磅时间：" + begin1.ToString() + "！本次过磅时间"
                                        + end1.ToString() + "！  " + xianzhishijian + "分钟内不允许二次称重!";
                                                }
                                                #endregion

                                            }

                                            // Each matching row overwrites these fields, so the
                                            // last row wins. The stored sequence number goes to
                                            // liushuihaol and the stored weigher and time to the
                                            // gross side.
                                            liushuihaol.Text = cEvents[0].ToString();

                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                textBox8.Text = cEvents[3].ToString();

                                            }
                                            else
                                            {
                                                // Outside kg mode the stored maozhong is divided by
                                                // 1000 with no fixed format, so 23460 shows as
                                                // "23.46".
                                                double maozhongzhijianl = (double.Parse(cEvents[3].ToString()) / 1000);
                                                textBox8.Text = maozhongzhijianl.ToString();
                                            }

                                            maozhongsibangl.Text = cEvents[5].ToString();
                                            maozhongshijianl.Text = begin1.ToString("yyyy-MM-dd HH:mm:ss");

                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                #endregion

                                #region 非离线
                                else
                                {
                                    // For a live tare, the scale is picked the same way as on the
                                    // gross side, but the value goes to textBox1. qiuhe plays no
                                    // part here.
                                    if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                    {
                                        textBox10.Text = "1号秤";
                                        if (Form1denglu.main.xiaoshuweis != "1")
                                        {
                                            textBox1.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                textBox1.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                            }
                                            else
                                            {
                                                textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                            }
                                        }

                                        if (Form1denglu.main.qiyongshurupizhong == "1")
                                        {
                                            textBox1.Text = textBox1.Text;
                                        }
                                        if (Form1denglu.main.xiaoshuweis != "1")
                                        {
                                            quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                                        }
                                        else
                                        {
                                            quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                                        }

                                    }
                                    else if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                                    {
                                        textBox10.Text = "2号秤";
                                        if (Form1denglu.main.xiaoshuweis != "1")
                                        {
                                            textBox1.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                        }
                                        else
                                        {
                                            // For scale 2 the divided value is written only when
                                            // kgdun is exactly "吨". Any other unit text leaves
                                            // textBox1 with what it held before.
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                textBox1.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                            }
                                            else if (Form1denglu.main.kgdun == "吨")
                                            {
                                                textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                            }
                                        }

                                        if (Form1denglu.main.qiyongshurupizhong == "1")
                                        {
                                            textBox1.Text = textBox1.Text;
                                        }
                                        if (Form1denglu.main.xiaoshuweis2 != "1")
                                        {
                                            quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                                        }
                                        else
                                        {
                                            quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                                        }

                                    }


                                    else
                                    {
                                        //0的情况
                                        if (textBox10.Text == "1号秤")
                                        {

                                            // When neither scale alone is positive, textBox10
                                            // picks the scale. If it names neither, textBox1 and
                                            // quzhong keep their previous values.
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox1.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox1.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                                }
                                                else
                                                {
                                                    textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                            }
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                                            }
                                            else
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                                            }
                                        }
                                        else if (textBox10.Text == "2号秤")
                                        {
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox1.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox1.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                                }
                                                else
                                                {
                                                    textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                            }

                                            if (Form1denglu.main.xiaoshuweis2 != "1")
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                                            }
                                            else
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                                            }
                                        }


                                        if (Form1denglu.main.qiyongshurupizhong == "1")
                                        {
                                            textBox1.Text = textBox1.Text;
                                        }

                                    }
                                }
                                #endregion
                                // textBox1 is parsed as filled above, or as left unchanged in the
                                // offline case. A negative tare shows the message and skips the
                                // rest of this branch without returning.
                                if (double.Parse(textBox1.Text) < 0)
                                {
                                    MessageBox.Show("请按仪表的置零键后再进行称重！");
                                }
                                else
                                {
                                    pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                    pizhongsibangl.Text = name;
                                    button5.Enabled = true;
                                    button5.BackColor = System.Drawing.Color.PaleGreen;
                                    // Same reload from label21 and label22 as on the gross side.
                                    // Here the net needs a gross text, so the test is on textBox8.
                                    textBox8.Text = label21.Text;

                                    textBox1.Text = label22.Text;

                                    if (textBox8.Text.Length > 0)
                                    {


                                        label2.Text = "过磅单";
                                        double cczz = double.Parse(textBox8.Text.Replace(",", "").Trim()) - double.Parse(textBox1.Text.Replace(",", "").Trim());
                                        // Same swap rule and outcome as on the gross side. In the
                                        // offline case a swap moves the loaded gross and this tare
                                        // between the two sides.
                                        if (cczz < 0 || cczz == 0 && Form1denglu.main.kouhuokuannei != "11")
                                        {
                                            if (MessageBox.Show(Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                            {
                                                zhuanhuanguo = true;
                                                string mm = maozhongsibangl.Text;
                                                maozhongsibangl.Text = pizhongsibangl.Text;
                                                pizhongsibangl.Text = mm;
                                                string mm1 = maozhongshijianl.Text;
                                                maozhongshijianl.Text = pizhongshijianl.Text;
                                                pizhongshijianl.Text = mm1;

                                                string labeltextnext = "";
                                                string labeltextbefore = "";
                                                labeltextnext = textBox8.Text.Trim();
                                                labeltextbefore = textBox1.Text.Trim();
                                                textBox8.Text = labeltextbefore.Trim();
                                                textBox1.Text = labeltextnext.Trim();
                                                tihuanguo = true;
                                                label21.Text = textBox8.Text;
                                                label22.Text = textBox1.Text;
                                                double mmm = double.Parse(textBox8.Text.Replace(",", "").Trim()) - double.Parse(textBox1.Text.Replace(",", "").Trim());
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    label23.Text = mmm.ToString();
                                                }
                                                else
                                                {
                                                    label23.Text = mmm.ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                                button4.Enabled = false;
                                                button4.BackColor = Color.Transparent;
                                            }
                                            else
                                            {

                                                qingchu();
                                                shuruchehao();
                                                textBox3.Focus();
                                                textBox3.SelectionStart = textBox3.Text.Length;

                                            }
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                label23.Text = cczz.ToString();
                                            }
                                            else
                                            {
                                                label23.Text = cczz.ToString("F" + Form1denglu.main.zhongliangweishu);
                                            }

                                            button5.Enabled = true;
                                            button5.BackColor = System.Drawing.Color.PaleGreen;
                                            button5.Focus();
                                        }
                                    }
                                }
                            }
                            #endregion

                            // label38 takes the net when textBox5 is empty or zero. With a
                            // non-zero textBox5 it keeps its current text.
                            if (textBox5.Text.Trim().Length == 0 || double.Parse(textBox5.Text.Trim()) == 0)
                            {
                                label38.Text = label23.Text.Trim();
                            }

                            #region 四舍五入
                            // When qiyonglingkou is not "0", empty textBox5 and textBox2 are first
                            // set to "0". shizhongy holds the shizhong result for a positive net
                            // and stays 0 otherwise. label25 then spells out shizhongy if it is
                            // positive, or the plain net if not.
                            if (Form1denglu.main.qiyonglingkou != "0")
                            {
                                if (textBox5.Text.Trim().Length == 0)
                                {
                                    textBox5.Text = "0";
                                }
                                if (textBox2.Text.Trim().Length == 0)
                                {
                                    textBox2.Text = "0";
                                }

                                double shizhongy = 0;
                                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                {
                                    shizhongy = double.Parse(shizhong(double.Parse(label23.Text)).ToString());
                                }
                                // A negative label38 shows the message, clears the form, resets
                                // textBox9 and refills textBox3 from zimu. The steps after it
                                // still run on the cleared labels.
                                if (label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) < 0)
                                {
                                    MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
                                    qingchu();
                                    textBox9.Text = "0";

                                    textBox3.Text = Form1denglu.main.zimu.Trim();


                                    textBox3.Focus();
                                    textBox3.SelectionStart = textBox3.SelectionStart + 1;
                                }
                                if (shizhongy > 0)
                                {
                                    label25.Text = Daxie.daxie(shizhongy);
                                }
                                else
                                {
                                    if (label23.Text.Trim().Length > 0)
                                    {
                                        label25.Text = Daxie.daxie(double.Parse(label23.Text.Trim()));
                                    }
                                }
                            }
                            else
                            {
                                // Without qiyonglingkou, the written-out form comes straight from
                                // the net in label23.
                                if (label23.Text.Trim().Length > 0)
                                {
                                    label25.Text = Daxie.daxie(double.Parse(label23.Text.Trim()));
                                }
                            }
                            #endregion
                            // label25 is then replaced by the written-out label38 whenever label38
                            // parses. The text chosen above stays only when label38 is empty or
                            // not a number.
                            try
                            {
                                label25.Text = Daxie.daxie(double.Parse(label38.Text.Trim()));
                            }
                            catch
                            {

                            }

                            // Overload mode "2" tests the net in label23 against chaoxianzhong.
                            // Answer "0" clears the form and textBox3; any other answer keeps the
                            // weighing. With chaoxianbaocun "3", the net is also cut to the limit:
                            // chaoxianzhong 49 and a net of 52 leave label23 at 49.
                            try
                            {
                                //超限功能
                                if (Form1denglu.main.qiyongchaoxian == "2" &&
                                chaoxianzhong > 0 &&
                                    label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0 &&
                                double.Parse(label23.Text.Trim()) > chaoxianzhong)
                                {

                                    string cRemarks10 = "";
                                    Chaoxianle cRemarks4 = new Chaoxianle(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), label23.Text.Trim());
                                    cRemarks4.ShowDialog(this, ref cRemarks10);
                                    if (Form1denglu.main.chaoxianbaocun == "3")
                                    {
                                        if (cRemarks10 == "0")
                                        {
                                            qingchu();
                                            textBox3.Text = "";
                                        }
                                        else
                                        {
                                            label23.Text = chaoxianzhong.ToString();
                                            button5.Focus();
                                        }
                                    }
                                    else
                                    {
                                        if (cRemarks10 == "0")
                                        {
                                            qingchu();
                                            textBox3.Text = "";
                                        }
                                        else
                                        {
                                            button5.Focus();
                                        }
                                    }

                                }
                            }
                            catch
                            {

                            }
                            // shoufeipanduan and fangshu run only when nothing earlier in this try
                            // threw, and after any overload dialog has closed.
                            shoufeipanduan();
                            fangshu();
                            button5.Focus();
                        }
                        catch
                        {

                        }
                        // Overload mode "1" tests the gross in textBox8, and only on gross
                        // weighings. The answers work as in mode "2", except that with
                        // chaoxianbaocun "3" it is the gross that is cut to chaoxianzhong.
                        try
                        {
                            //超限功能
                            if (maopi.Equals("mz") && Form1denglu.main.qiyongchaoxian == "1" &&
                          chaoxianzhong > 0 &&
                              textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0 &&
                          double.Parse(textBox8.Text.Trim()) > chaoxianzhong)
                            {

                                string cRemarks10 = "";
                                Chaoxianle cRemarks4 = new Chaoxianle(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), textBox8.Text.Trim());
                                cRemarks4.ShowDialog(this, ref cRemarks10);
                                if (Form1denglu.main.chaoxianbaocun == "3")
                                {
                                    if (cRemarks10 == "0")
                                    {
                                        qingchu();
                                        textBox3.Text = "";
                                    }
                                    else
                                    {
                                        textBox8.Text = chaoxianzhong.ToString();
                                        button5.Focus();
                                    }
                                }
                                else
                                {
                                    if (cRemarks10 == "0")
                                    {
                                        qingchu();
                                        textBox3.Text = "";
                                    }
                                    else
                                    {
                                        button5.Focus();
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            //超限功能
                            if (Form1denglu.main.qiyongchaoxian == "3" &&
                            chaoxianzhong > 0 &&
                                textBox8.Text.Trim().Length > 0 && Convert.ToDouble(textBox8.Text.Trim()) > 0 &&
                            Convert.ToDouble(textBox8.Text.Trim()) > chaoxianzhong && Convert.ToDouble(textBox1.Text.Trim()) > 0 &&
                            Convert.ToDouble(label23.Text.Trim()) > 0)
                            {
                                // The excess over the limit comes off the tare and the gross
                                // becomes the limit. Gross 55, limit 49 and tare 15 give an excess
                                // of 6 and a tare of 9, shown "9" because ".00" is removed. Gross
                                // 55.5 gives 8.5, shown "8.50".
                                double chxz = Convert.ToDouble(textBox8.Text.Trim()) - chaoxianzhong;
                                double pz = Convert.ToDouble(textBox1.Text.Trim()) - chxz;
                                string pizhongpizhong1 = pz.ToString("f2").Replace(".00", "");
                                string jjhh = chaoxianzhong.ToString();
                                string cRemarks10 = "";
                                Chaoxiantishi22 cRemarks4 = new Chaoxiantishi22(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), textBox8.Text.Trim(), textBox1.Text.Trim(), label23.Text.Trim(), jjhh, pizhongpizhong1, label23.Text.Trim());
                                cRemarks4.ShowDialog(this, ref cRemarks10);
                                // Answer "1" applies the adjustment. pzyichang becomes "1", the
                                // real gross and tare are appended to ycxinxi before they are
                                // overwritten, and button4 is disabled. label23 is not changed in
                                // this block.
                                if (cRemarks10 == "1")
                                {
                                    pzyichang = "1";
                                    ycxinxi = ycxinxi + "实际毛重:" + textBox8.Text + "实际皮重:" + textBox1.Text;
                                    textBox1.Text = pizhongpizhong1;
                                    textBox8.Text = jjhh;
                                    button4.BackColor = Color.Transparent;
                                    button4.Enabled = false;
                                }
                            }
                        }
                        catch
                        {

                        }

                        //15*85
                        #region 15*85
                        if (comboBox2.Text.Contains("袋装") && Form1denglu.main.beiyongX1 == "1" && maopi == "mz" && label23.Text.Trim().Length > 0)
                        {
                            // This runs for a gross weighing of a bag product (comboBox2
                            // containing "袋装" with beiyongX1 "1"). jiajiandaizhuang is set to the
                            // amount that moves the net to a whole unit or a whole thousand when
                            // the remainder lies near either end. button27 is shown only when such
                            // an amount exists.
                            double cccj = double.Parse(label23.Text.Trim());
                            if (label23.Text.Trim().Contains("."))
                            {

                                // With a decimal point, the tail starting at konggedian's index is
                                // parsed. Below 0.05 it is taken off; above 0.5 it is topped up to
                                // 1; from 0.05 to 0.5 no change is made. A tail of 0.03 gives
                                // -0.03, and one of 0.7 gives 0.3.
                                string cczz = label23.Text.Substring(konggedian(label23.Text.Trim()));
                                if (double.Parse(cczz) < 0.05)
                                {
                                    jiajiandaizhuang = -double.Parse(cczz);
                                    button27.Visible = true;
                                }
                                else if (double.Parse(cczz) > 0.5)
                                {
                                    button27.Visible = true;

                                    jiajiandaizhuang = 1 - double.Parse(cczz);
                                }
                                else
                                {
                                    button27.Visible = false;
                                    jiajiandaizhuang = 0;
                                }
                            }
                            else
                            {
                                //15*85
                                string cczz2 = label23.Text.Substring(label23.Text.Length - 3);
                                // Without a decimal point, the last three characters taken above
                                // are the remainder. "23030" gives 30 and so -30; "23720" gives
                                // 720 and so 280, reaching 23000 and 24000; "23460" needs no
                                // change. A net shorter than three characters makes Substring
                                // throw, which lands in the outer catch.
                                if (double.Parse(cczz2) < 50)
                                {
                                    button27.Visible = true;

                                    jiajiandaizhuang = -double.Parse(cczz2);
                                }
                                else if (double.Parse(cczz2) > 500)
                                {
                                    button27.Visible = true;

                                    jiajiandaizhuang = 1000 - double.Parse(cczz2);
                                }
                                else
                                {
                                    button27.Visible = false;
                                    jiajiandaizhuang = 0;
                                }


                            }

                        }
                        #endregion
                    }
                    else
                    {
                        // The scale being read is not stable and stability checking is on, so
                        // nothing is filled in.
                        MessageBox.Show("重量不稳定！");
                    }
                    #endregion
                }
                #endregion

            }

            catch
            {


            }
        }
        #endregion
    }
}
