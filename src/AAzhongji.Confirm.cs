/*
 * Checks a pending weighing on the AAzhongji form through a chain of gates and, when they pass,
 * copies one of two readings, getshuju() or getshuju2(), into the gross box textBox8 or the tare
 * box textBox1 according to maopi, then derives the net in label23. queding first gives ten blank
 * boxes "0", measures the day gap to xitongshijian and looks up an open record for the plate; the
 * gates then stop the call with a message or dialog at the first problem found. Dialog answers are
 * kept in fields such as tishiyunxu, tongyi and textBox10, and the method calls itself so that the
 * next pass skips the gate just answered, unless tihuanguo is set. After a stable reading it
 * applies the deduction, the limit modes chosen by qiyongchaoxian, shoufeipanduan and fangshu, and
 * enables button5. Settings and readings come from Form1denglu.main, and any exception ends the
 * call silently.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class AAzhongji :ImeForm
	{
    /// <summary>
    /// Runs the whole confirm step for one weighing. It calls itself again after a dialog sets
    /// tishiyunxu or tongyi, or after a scale is picked, so each re-entry passes the gate that was
    /// just answered. Re-entry is skipped once tihuanguo is true, and the gross/tare swap sets it.
    /// Nothing is returned: results land in the form's boxes and labels and in its fields.
    /// </summary>
    public void queding()
    {
        // Every exception raised anywhere below is caught by the empty handler at the end,
        // including a FormatException from any double.Parse of a setting, a reading or a box. The
        // method then simply stops at the point of failure, and whatever it had already written to
        // the form stays as written.
        try
        {
        // Ten boxes get "0" when they are empty, so a blank box holds a number instead of nothing.
        // Only fully empty text is replaced; text made only of spaces is left as it is.
        if (textBox48.Text.Length == 0)
        {
            textBox48.Text = "0";
        }
        if (textBox43.Text.Length == 0)
        {
            textBox43.Text = "0";
        }

        if (textBox51.Text.Length == 0)
        {
            textBox51.Text = "0";
        }
        if (textBox2.Text.Length == 0)
        {
            textBox2.Text = "0";
        }

        if (textBox41.Text.Length == 0)
        {
            textBox41.Text = "0";
        }
        if (textBox37.Text.Length == 0)
        {
            textBox37.Text = "0";
        }
        if (textBox39.Text.Length == 0)
        {
            textBox39.Text = "0";
        }
        if (textBox11.Text.Length == 0)
        {
            textBox11.Text = "0";
        }
        if (textBox5.Text.Length == 0)
        {
            textBox5.Text = "0";
        }
        if (textBox4.Text.Length == 0)
        {
            textBox4.Text = "0";
        }
        // qdts stays a zero span if the parse below fails. Days is then 0, which is not below zero
        // and is not above jingshiri when that setting is zero or more, so an unreadable
        // xitongshijian disables both clock checks.
        TimeSpan qdts = new TimeSpan();
        try
        {
            // The gap is now minus the stored xitongshijian. Example: a stored time 3 days 5 hours
            // before now gives Days 3. A stored time 10 hours ahead gives a span of minus 10
            // hours, whose Days is 0 because Days truncates toward zero, so only a gap of at least
            // one full day counts as negative.
            DateTime dt170 = DateTime.Parse(Form1denglu.main.xitongshijian);
            DateTime dt171 = DateTime.Now;
            // Formatting now to whole seconds and parsing it back drops the fraction of a second,
            // so the subtraction works in whole seconds.
            DateTime dt172  = DateTime.Parse(dt171.ToString("yyyy-MM-dd HH:mm:ss"));
            qdts = dt172.Subtract(dt170);
        }
        catch
        { 
        }
        // Holds the columns of a matching open record for the Chongfuguobang dialog. Only slots 0
        // to 6 are filled, in the column order of the select, and the other slots stay null.
        string[] NOTjinpis = new string[20];
        // For a gross weighing (maopi "mz"), a record for the same plate with wancheng '0' counts
        // as already weighed, and maoi becomes 1 when at least one row comes back. With several
        // rows, NOTjinpis keeps the last row read.
        if (maopi == "mz")
        {
            // The plate is the prefix box plus textBox3, both trimmed. Each single quote is
            // doubled so that the value stays inside the SQL string literal.
            string selectsql = "select chehao,danwei,liushuihao,maozhong,riqi,maozhongsibang,pinming from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='0' ";
            // A failed query is swallowed. maoi is then left untouched and NOTjinpis stays empty,
            // so the duplicate gate below does not fire for that call.
            try
            {
                DataTable tempdatatable = null;
                tempdatatable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectsql);
                foreach (DataRow row in tempdatatable.Rows)
                {
                    NOTjinpis[0] = row[0].ToString();
                    NOTjinpis[1] = row[1].ToString();
                    NOTjinpis[2] = row[2].ToString();
                    NOTjinpis[3] = row[3].ToString();
                    NOTjinpis[4] = row[4].ToString();
                    NOTjinpis[5] = row[5].ToString();
                    NOTjinpis[6] = row[6].ToString();
                    // maoi is raised here and never cleared in this method, so once set it stays 1
                    // through every re-entry; only tishiyunxu lets the flow get past it.
                    maoi = 1;
                }
            }
            catch
            {
            }
        }
        // The tare case mirrors the gross one but looks for wancheng '2' and the pizhong columns,
        // and it sets pii instead of maoi.
        if (maopi == "pz")
        {
            string selectsql2 = "select chehao,danwei,liushuihao,pizhong,riqi,pizhongsibang,pinming from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng = '2' ";
            try
            {
                DataTable tempdatatable2= null;
                tempdatatable2= AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectsql2);
                foreach (DataRow row in tempdatatable2.Rows)
                {
                    NOTjinpis[0] = row[0].ToString();
                    NOTjinpis[1] = row[1].ToString();
                    NOTjinpis[2] = row[2].ToString();
                    NOTjinpis[3] = row[3].ToString();
                    NOTjinpis[4] = row[4].ToString();
                    NOTjinpis[5] = row[5].ToString();
                    NOTjinpis[6] = row[6].ToString();
                    pii = 1;
                }
            }
            catch
            {
            }
        }
        // Only a warning. When getshuliang() is above 1, shijianyujing is "1" and the gap in whole
        // days exceeds jingshiri, the Shijianchayi dialog is shown and processing then carries on.
        // Example: jingshiri "7" with Days 8 shows the dialog; Days 7 does not.
        if (Form1denglu.main.getshuliang() > 1 && qdts.Days > double.Parse(Form1denglu.main.jingshiri) && Form1denglu.main.shijianyujing == "1")
        {
            Shijianchayi cc = new Shijianchayi(qdts.Days);
            cc.ShowDialog();

        }
        // The gates below form one if/else chain, so only the first matching one runs. When both
        // getshuju() and getshuju2() return exactly the string "000000", a setup message is shown
        // and the form is closed.
        if (Form1denglu.main.getshuju() == "000000" && Form1denglu.main.getshuju2() == "000000")
        {
            System.Windows.Forms.MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！", "1:仪表未打开？2:COM口损坏？3:未设置通讯？");
            // After Close the chain is finished and the call falls through to the end of the
            // method without weighing.
            this.Close();
        }
        else if (textBox3.TextLength == 0)
        {
            // An empty textBox3 stops the weighing with a prompt that names chehaoname; text in
            // the prefix box alone does not count.
            System.Windows.Forms.MessageBox.Show("请输入" + Form1denglu.main.chehaoname, "提示警告！");
        }
        else if (double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) == 0)
        {
            // Both readings parsing to zero, such as "0" or "0.00", block the weighing. Unlike the
            // string test above, this test is numeric, and a reading that does not parse throws
            // into the outer handler.
            System.Windows.Forms.MessageBox.Show("0 值为无效数值 不能称重！");
        }
        else if (Form1denglu.main.getshuliang() > 1 && qdts.Days < 0 && Form1denglu.main.yanlijingshi == "1")
        {
            //过磅时间小于系统时间之差的
            Shijianchayi cd = new Shijianchayi(qdts.Days);
            // Unlike the forward-gap warning above, this backward gap ends the confirm: the dialog
            // is shown and nothing else in the chain runs. It needs Days of -1 or less, meaning at
            // least a full day.
            cd.ShowDialog();
        }
        else
        {
            // With qiangzhicoms "1", a current year below comsshijian refuses the weighing and
            // returns at once. The year comes from formatting now with "yyyy" and parsing it back
            // to an int. Example: a comsshijian one above the current year stops here; an equal
            // value passes.
            if (Form1denglu.main.qiangzhicoms == "1")
            {
                DateTime dtdd = DateTime.Now;
                int dtdsdfsdfss = int.Parse(dtdd.ToString("yyyy"));
                if (dtdsdfsdfss < double.Parse(Form1denglu.main.comsshijian))
                {
                    System.Windows.Forms.MessageBox.Show("当前电脑时间为: " + System.DateTime.Now.ToString("yyyy-MM-dd") + "  系统日期不正常!!!!不允许过磅!!!!!", "请先将 电脑日期 修改为正常!");
                    return;
                }
            }
            // A single chain picks the first blocking condition: a non-empty xianzhixinxi, a
            // Label_Response containing "遮挡", yicunflg, a duplicate gross record and a duplicate
            // tare record. The last else holds the control-box check and then the weighing code,
            // which runs only when none of these blocks.
            if (xianzhixinxi.Length > 0)
            {
                //二次过磅
                System.Windows.Forms.MessageBox.Show(xianzhixinxi, "二次过磅警告!!");
            }
            else
                if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.moshi != "1" && Form1denglu.main.Label_Response.Contains("遮挡"))
                {
                    // Reached when qiyongkongzhi is "1", moshi is not "1" and Label_Response
                    // contains "遮挡". The flag duisheledxianshiguo is set, xianglingLED gets a
                    // message, a wav from the lingyin folder under the start-up path is played and
                    // the Duisheyinchang dialog is shown. The dialog's reply is not read, and the
                    // confirm ends without weighing.
                    duisheledxianshiguo = true;
                    xianglingLED("请注意停车位置  ");
                    Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\停车位置.wav");
                    string tishi = "";
                    Duisheyinchang aa = new Duisheyinchang();
                    aa.ShowDialog(this, ref tishi);
                }
                else
                    if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.yicunflg)
                    {
                        // With qiyongkongzhi "1" and yicunflg set, the weighing is refused with a
                        // warning and the confirm ends.
                        System.Windows.Forms.MessageBox.Show("本车重量已存！地磅尚未清零！请先空秤，再过磅！", "非法过磅警告!!");
                    }
                    else
                        if (maoi > 0 && !tishiyunxu)
                        {
                            // A duplicate gross record is handled according to chongfu. Values
                            // "1", "2" and "3" behave the same: Chongfuguobang shows NOTjinpis,
                            // and a reply longer than two characters sets tishiyunxu and
                            // re-enters, while a shorter reply clears tishiyunxu and the confirm
                            // ends. "4" refuses outright. Any other chongfu value does nothing,
                            // and the confirm ends.
                            if (Form1denglu.main.chongfu == "2")
                            {
                                string tishi = "";
                                // The dialog receives NOTjinpis and maozhongname, and its reply
                                // comes back in tishi through the ref argument.
                                Chongfuguobang cc = new Chongfuguobang(NOTjinpis, Form1denglu.main.maozhongname);
                                cc.ShowDialog(this, ref tishi);
                                if (tishi.Length > 2)
                                {
                                    // Setting tishiyunxu before re-entry lets the next pass get
                                    // past both the maoi test and the pii test; without it the
                                    // same dialog would open again.
                                    tishiyunxu = true;
                                    if (!tihuanguo)
                                    {
                                        // The re-entry is skipped once tihuanguo is true. After a
                                        // swap, accepting the dialog only sets tishiyunxu, and the
                                        // weighing waits for the next call.
                                        queding();
                                    }
                                }
                                else
                                {
                                    tishiyunxu = false;
                                }
                            }
                            else
                                if (Form1denglu.main.chongfu == "3")
                                {
                                    string tishi = "";
                                    Chongfuguobang cc = new Chongfuguobang(NOTjinpis, Form1denglu.main.maozhongname);
                                    cc.ShowDialog(this, ref tishi);
                                    if (tishi.Length > 2)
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
                                else
                                    if (Form1denglu.main.chongfu == "1")
                                    {
                                        string tishi = "";
                                        Chongfuguobang cc = new Chongfuguobang(NOTjinpis, Form1denglu.main.maozhongname);
                                        cc.ShowDialog(this, ref tishi);
                                        if (tishi.Length > 2)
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
                                    else
                                        if (Form1denglu.main.chongfu == "4")
                                        {
                                            // The refusal clears tishiyunxu, so the next call
                                            // meets this gate again.
                                            tishiyunxu = false;
                                            string messageboxchuli = "";
                                            // The refusal text is built from the plate,
                                            // maozhongname and label29, with label31 in the
                                            // caption.
                                            messageboxchuli = chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ";
                                            System.Windows.Forms.MessageBox.Show(messageboxchuli, "保存失败! 上次过磅时间:" + label31.Text);
                                        }
                        }
                        else
                            if (pii > 0 && !tishiyunxu)
                            {
                                // The tare duplicate branch repeats the gross one with pizhongname
                                // in the dialog. It is reached only when maoi is 0 or tishiyunxu
                                // is already true.
                                if (Form1denglu.main.chongfu == "2")
                                {
                                    string tishi = "";
                                    Chongfuguobang cc = new Chongfuguobang(NOTjinpis, Form1denglu.main.pizhongname);
                                    cc.ShowDialog(this, ref tishi);
                                    if (tishi.Length > 2)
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
                                else
                                    if (Form1denglu.main.chongfu == "3")
                                    {
                                        string tishi = "";
                                        Chongfuguobang cc = new Chongfuguobang(NOTjinpis, Form1denglu.main.pizhongname);
                                        cc.ShowDialog(this, ref tishi);
                                        if (tishi.Length > 2)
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
                                    else
                                        if (Form1denglu.main.chongfu == "1")
                                        {
                                            string tishi = "";
                                            Chongfuguobang cc = new Chongfuguobang(NOTjinpis, Form1denglu.main.pizhongname);
                                            cc.ShowDialog(this, ref tishi);
                                            if (tishi.Length > 2)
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
                                        else
                                            if (Form1denglu.main.chongfu == "4")
                                            {
                                                tishiyunxu = false;
                                                string messageboxchuli = "";
                                                messageboxchuli = chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ";
                                                System.Windows.Forms.MessageBox.Show(messageboxchuli, "保存失败! 上次过磅时间:" + label31.Text);
                                            }
                            }
                            else
                            {
                                // The control-box check runs only when qiyongkongzhi and
                                // xieruyichang are both "1". When kongzhiyunxing is true and
                                // Label_Response is not blank, the flow goes straight on to the
                                // weighing; an earlier consent (tongyi true) does the same.
                                // Otherwise Yichangtiti is shown, and only the reply "1"
                                // continues.
                                if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.xieruyichang == "1")//启用控制
                                {
                                    if (Form1denglu.main.kongzhiyunxing && Form1denglu.main.Label_Response.Trim().Length > 0)
                                    {
                                    }
                                    else
                                        if (!tongyi)
                                        {
                                            if (Form1denglu.main.Label_Response.Trim().Length == 0)
                                            {
                                                // zhixingkaijiyichang is called only when
                                                // Label_Response is blank, and before the dialog
                                                // opens.
                                                Form1denglu.main.zhixingkaijiyichang();
                                            }
                                            //异常处理
                                            string tishi = "";
                                            Yichangtiti cc = new Yichangtiti();
                                            cc.ShowDialog(this, ref tishi);
                                            // Reply "1" sets tongyi, makes sure pzyichang is "1"
                                            // and appends to ycxinxi a note naming maozhongname or
                                            // pizhongname according to maopi. The method then
                                            // re-enters, and with tongyi true this gate is passed.
                                            // Both inner branches append the same note; they
                                            // differ only in whether pzyichang had to be set. Any
                                            // other reply clears tongyi.
                                            if (tishi == "1")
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
                                                    }
                                                    else
                                                    {
                                                        queding();
                                                    }
                                                }
                                                else
                                                {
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
                                                    }
                                                    else
                                                    {
                                                        queding();
                                                    }
                                                }


                                            }
                                            else
                                            {
                                                tongyi = false;
                                            }
                                            // This return stops the outer call after the re-entry
                                            // has already weighed. When the reply was not "1", it
                                            // ends the confirm outright.
                                            return;
                                        }
                                }
            // With jiluB "1", a positive first reading while the second reads zero is refused
            // unless baocunblg is true. The next test does the same for the second reading with
            // baocunblg2. When both readings are positive, both tests pass.
            if (Form1denglu.main.jiluB == "1" && double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) == 0 && Form1denglu.main.baocunblg == false)
            {
                System.Windows.Forms.MessageBox.Show("不允许过磅！！需要先空秤！再上重车！！！！", "【警告】");
            }
            else
            {
                if (Form1denglu.main.jiluB == "1" && double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) > 0 && Form1denglu.main.baocunblg2 == false)
                {
                    System.Windows.Forms.MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】");
                }
                else
                {
                    // When both readings are positive and textBox10 is blank, Chenghao asks which
                    // scale to use. A choice of "1号秤" or "2号秤" is checked against the same jiluB
                    // rule, stored in textBox10 and followed by a re-entry, which skips this
                    // dialog because textBox10 is now filled. Any other reply, or an exception,
                    // simply returns.
                    if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) > 0 && textBox10.Text.Trim().Length == 0)//若两个仪表均大于零且地磅类型没有确定时的选择类型
                    {

                        try
                        {
                            string qedingchaoguochengji = "";
                            Chenghao aa = new Chenghao(name);
                            // The choice comes back in qedingchaoguochengji through the ref
                            // argument and is compared with the exact strings "1号秤" and "2号秤", the
                            // same strings the weighing code matches in textBox10.
                            aa.ShowDialog(this, ref qedingchaoguochengji);
                            if (qedingchaoguochengji == "1号秤")
                            {
                                if (Form1denglu.main.jiluB == "1" && Form1denglu.main.baocunblg == false)
                                {
                                    // This refusal returns before textBox10 is filled, so the next
                                    // confirm asks for the scale again.
                                    System.Windows.Forms.MessageBox.Show("1号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");
                                    return;
                                }
                                else
                                {
                                    textBox10.Text = qedingchaoguochengji;
                                    if (tihuanguo)
                                    {
                                    }
                                    else
                                    {
                                        queding();
                                    }
                                }
                            }
                            else
                                if (qedingchaoguochengji == "2号秤")
                                {
                                    if (Form1denglu.main.jiluB == "1" && Form1denglu.main.baocunblg2 == false)
                                    {
                                        System.Windows.Forms.MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");
                                        return;
                                    }
                                    textBox10.Text = qedingchaoguochengji;
                                    if (tihuanguo)
                                    {
                                    }
                                    else
                                    {
                                        queding();
                                    }
                                }

                            // Every path through this dialog returns here, so this outer call
                            // never weighs; only the re-entry does.
                            return;
                        }
                        catch
                        {
                            return;
                        }

                    }
                    // The weight is taken only when stability checking is off (qiyongwending "0")
                    // or the scale being read reports stable: the one reading above zero alone,
                    // else the one named in textBox10.
                    double zhong1 = double.Parse(Form1denglu.main.getshuju());
                    double zhong2 = double.Parse(Form1denglu.main.getshuju2());
                    // yong1 and yong2 choose which stability flag counts. Example: zhong1 1500 and
                    // zhong2 0 give yong1 true, so only wendingd1 matters. With both positive and
                    // textBox10 "2号秤", yong1 is false and yong2 is true. When neither is true, for
                    // instance when neither reading is positive and textBox10 is blank, either
                    // wendingd1 or wendingd2 being set is enough.
                    bool yong1 = (zhong1 > 0 && zhong2 <= 0) || (!(zhong2 > 0 && zhong1 <= 0) && textBox10.Text.Trim() == "1号秤");
                    bool yong2 = (zhong2 > 0 && zhong1 <= 0) || (!(zhong1 > 0 && zhong2 <= 0) && textBox10.Text.Trim() == "2号秤");
                    if (Form1denglu.main.qiyongwending == "0" || (yong1 ? Form1denglu.main.wendingd1 : (yong2 ? Form1denglu.main.wendingd2 : (Form1denglu.main.wendingd1 || Form1denglu.main.wendingd2))))
                    {
                        try
                        {
                            // For a gross weighing the reading goes into textBox8. The scale is
                            // picked by which single reading is positive, and that choice is
                            // written into textBox10. When both readings or neither are positive,
                            // the scale already named in textBox10 is used. If textBox10 names
                            // neither scale, textBox8 and quzhong keep their earlier values.
                            if (maopi.Equals("mz"))
                            {
                                if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                {
                                    textBox10.Text = "1号秤";
                                    // Display rule: when xiaoshuweis is not "1", the parsed
                                    // reading is shown as it is. With "1" and kgdun "kg" it is
                                    // also shown as it is. Otherwise the reading is divided by
                                    // 1000 and given zhongliangweishu decimals. Example: reading
                                    // "12340", xiaoshuweis "1", kgdun not "kg" and
                                    // zhongliangweishu "2" give "12.34".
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
                                    // quzhong follows the opposite rule: when xiaoshuweis is not
                                    // "1", the reading is multiplied by 1000; otherwise it is
                                    // kept. Example: reading "12.34" with xiaoshuweis "0" gives
                                    // quzhong 12340.
                                    if (Form1denglu.main.xiaoshuweis != "1")
                                    {
                                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                                    }
                                    else
                                    {
                                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                                    }
                                    button5.Focus();
                                }
                                else
                                    if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                                    {
                                        // For the second reading, the display follows xiaoshuweis
                                        // but quzhong follows xiaoshuweis2. The division happens
                                        // only when kgdun is exactly "吨", and any other unit value
                                        // leaves textBox8 unchanged.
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
                                                if (Form1denglu.main.kgdun == "吨")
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
                                        button5.Focus();

                                    }
                                    else
                                    {
                                        // Here textBox10 decides; a blank or unmatched value
                                        // leaves textBox8 and quzhong as they were.
                                        if (textBox10.Text.Trim() == "1号秤")
                                        {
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
                                            button5.Focus();
                                        }
                                        else
                                            if (textBox10.Text.Trim() == "2号秤")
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
                                                        if (Form1denglu.main.kgdun == "吨")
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
                                                button5.Focus();
                                            }
                                    }

                                // A negative textBox8 stops this branch with a request to zero the
                                // scale. Text that does not parse throws into the handler of the
                                // surrounding try, which skips the rest of that try, including
                                // shoufeipanduan and fangshu.
                                if (double.Parse(textBox8.Text) < 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("请置零后再进行称重！");
                                }
                                else
                                {
                                    // name and a timestamp to the second are written to the
                                    // gross-side labels before the net is worked out.
                                    maozhongsibangl.Text = name;
                                    maozhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    this.button5.Enabled = true;
                                    this.button5.BackColor = System.Drawing.Color.PaleGreen;
                                    this.button5.Focus();
                                    // The net below is computed from the label21 and label22 texts
                                    // loaded into the boxes here.
                                    this.textBox8.Text = label21.Text;
                                    this.textBox1.Text = label22.Text;
                                    // The net is computed only when a tare is present. A negative
                                    // tq, or a zero tq unless kouhuokuannei is "11", offers to
                                    // swap gross and tare. Example: gross 8.5 and tare 12.3 give
                                    // tq -3.8 and the prompt; a tq of 0 with kouhuokuannei "11" is
                                    // accepted as a zero net.
                                    if (this.textBox1.Text.Trim().Length > 0)
                                    {
                                        this.label2.Text = "过磅单";
                                        double tq = (double.Parse(textBox8.Text.Trim()) - double.Parse(textBox1.Text.Trim()));
                                        if ((tq < 0) || ((Form1denglu.main.kouhuokuannei != "11") && (tq == 0)))
                                        {
                                            if (System.Windows.Forms.MessageBox.Show(Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                            {
                                                //置换
                                                string dsname = maozhongsibangl.Text;
                                                // Yes exchanges the name labels, the timestamps and
                                                // the two values between the gross and tare sides.
                                                // It then writes the swapped values back to label21
                                                // and label22 so that the labels match the boxes.
                                                maozhongsibangl.Text = pizhongsibangl.Text;
                                                pizhongsibangl.Text = dsname;
                                                string dsjian = maozhongshijianl.Text;
                                                maozhongshijianl.Text = pizhongshijianl.Text;
                                                pizhongshijianl.Text = dsjian;

                                                string a = "";
                                                string b = "";
                                                a = textBox8.Text.Trim();
                                                b = textBox1.Text.Trim();
                                                textBox8.Text = b;
                                                textBox1.Text = a;
                                                // tihuanguo is never cleared in this method, so from
                                                // here on every re-entry guarded by it is skipped.
                                                tihuanguo = true;
                                                this.label21.Text = this.textBox8.Text;
                                                this.label22.Text = this.textBox1.Text;
                                                // The net after the swap: the 8.5/12.3 case becomes
                                                // 12.3 - 8.5 = 3.8. It is shown unformatted when
                                                // kgdun is "kg" and with zhongliangweishu decimals
                                                // otherwise.
                                                double asd = (double.Parse(textBox8.Text.Trim()) - double.Parse(textBox1.Text.Trim()));
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    this.label23.Text = asd.ToString();
                                                }
                                                else
                                                {
                                                    this.label23.Text = asd.ToString("f" + Form1denglu.main.zhongliangweishu);
                                                }
                                                // zhuanhuanguo records the swap, and button4 is
                                                // switched off; the limit adjustment further down
                                                // switches it off in the same way.
                                                zhuanhuanguo = true;
                                                this.button4.Enabled = false;
                                                this.button4.BackColor = System.Drawing.Color.Transparent;
                                            }
                                            else
                                            {
                                                // No discards the weighing: qingchu resets the form,
                                                // shuruchehao is called, and the cursor goes to the
                                                // end of textBox3 for a new plate.
                                                qingchu();
                                                shuruchehao();
                                                textBox3.Focus();
                                                textBox3.SelectionStart = textBox3.Text.Length;
                                            }
                                        }
                                        else
                                        {
                                            // A positive net, or a zero net when kouhuokuannei is
                                            // "11", goes to label23, unformatted for "kg" and with
                                            // zhongliangweishu decimals otherwise, and button5 is
                                            // enabled.
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                this.label23.Text = tq.ToString();
                                            }
                                            else
                                            {
                                                this.label23.Text = tq.ToString("f" + Form1denglu.main.zhongliangweishu);
                                            }
                                            this.button5.Enabled = true;
                                            this.button5.Focus();
                                            this.button5.BackColor = System.Drawing.Color.PaleGreen;
                                        }

                                    }
                                }
                            }
                            else
                                if (maopi == "pz")
                                {

                                    // Scale selection follows the same rules as for gross,
                                    // including writing textBox10 when only one reading is
                                    // positive.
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
                                                // Example: reading "15000" with xiaoshuweis "1",
                                                // kgdun not "kg" and zhongliangweishu "1" gives
                                                // "15.0".
                                                textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("f" + Form1denglu.main.zhongliangweishu);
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
                                    else
                                        if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                                        {
                                            textBox10.Text = "2号秤";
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
                                            if (textBox10.Text == "1号秤")
                                            {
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
                                            else
                                                if (textBox10.Text == "2号秤")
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
                                                            if (Form1denglu.main.kgdun == "吨")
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
                                        }

                                    // The same sign check as in the gross branch, applied to
                                    // textBox1.
                                    if (double.Parse(textBox1.Text) < 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show("请按仪表的置零键后再进行称重！");
                                    }
                                    else
                                    {
                                        // The timestamp and name go to the tare-side labels.
                                        pizhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        pizhongsibangl.Text = name;
                                        this.button5.Focus();
                                        this.button5.Enabled = true;
                                        this.button5.BackColor = System.Drawing.Color.PaleGreen;
                                        this.textBox8.Text = label21.Text;
                                        this.textBox1.Text = label22.Text;
                                        // Each branch computes the net only when the other side
                                        // already has a value; for a tare weighing that is the
                                        // gross in textBox8.
                                        if (this.textBox8.Text.Length > 0)
                                        {
                                            this.label2.Text = "过磅单";
                                            double tq = (double.Parse(textBox8.Text.Trim()) - double.Parse(textBox1.Text.Trim()));
                                            if ((tq < 0) || ((Form1denglu.main.kouhuokuannei != "11") && (tq == 0)))
                                            {
                                                // The same swap as in the gross branch: Yes
                                                // exchanges the sides and sets tihuanguo and
                                                // zhuanhuanguo, and No clears the form for a new
                                                // plate.
                                                if (System.Windows.Forms.MessageBox.Show(Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                                {
                                                    //置换
                                                    string dsname = maozhongsibangl.Text;
                                                    maozhongsibangl.Text = pizhongsibangl.Text;
                                                    pizhongsibangl.Text = dsname;
                                                    string dsjian = maozhongshijianl.Text;
                                                    maozhongshijianl.Text = pizhongshijianl.Text;
                                                    pizhongshijianl.Text = dsjian;

                                                    string a = "";
                                                    string b = "";
                                                    a = textBox8.Text.Trim();
                                                    b = textBox1.Text.Trim();
                                                    textBox8.Text = b.Trim();
                                                    textBox1.Text = a.Trim();
                                                    tihuanguo = true;
                                                    this.label21.Text = this.textBox8.Text;
                                                    this.label22.Text = this.textBox1.Text;
                                                    double asd = (double.Parse(textBox8.Text.Trim().Replace(",", "")) - double.Parse(textBox1.Text.Trim().Replace(",", "")));
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        this.label23.Text = asd.ToString();
                                                    }
                                                    else
                                                    {
                                                        this.label23.Text = asd.ToString("F" + Form1denglu.main.zhongliangweishu);
                                                    }
                                                    zhuanhuanguo = true;
                                                    this.button4.Enabled = false;
                                                    this.button4.BackColor = System.Drawing.Color.Transparent;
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
                                                    this.label23.Text = tq.ToString();
                                                }
                                                else
                                                {
                                                    this.label23.Text = tq.ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                                this.button5.Enabled = true;
                                                this.button5.BackColor = System.Drawing.Color.PaleGreen;
                                                this.button5.Focus();
                                            }

                                        }
                                    }
                                }
                            // label38 copies the net when textBox5 is empty or zero; with a
                            // non-zero textBox5 it keeps whatever it already held.
                            if (textBox5.Text.Trim().Length == 0 || double.Parse(textBox5.Text.Trim()) == 0)
                            {
                                label38.Text = label23.Text.Trim();
                            }
                            // With qiyonglingkou "1", textBox5 and textBox2 get "0" when blank,
                            // and asdcccc becomes shizhong of a positive net. A blank, zero or
                            // negative net leaves asdcccc at 0, and the length test runs first so
                            // that a blank label23 is never parsed.
                            if (Form1denglu.main.qiyonglingkou == "1")
                            {
                                if (textBox5.Text.Trim().Length == 0)
                                {
                                    textBox5.Text = "0";
                                }
                                if (textBox2.Text.Trim().Length == 0)
                                {
                                    textBox2.Text = "0";
                                }
                                double asdcccc = 0;
                                if (label23.Text.Trim().Length > 0 && (double.Parse(label23.Text.Trim()) > 0))
                                {
                                    asdcccc = double.Parse(shizhong(double.Parse(this.label23.Text)).ToString());
                                }
                                // A negative label38 is reported as a deduction that makes the net
                                // negative. The form is cleared, textBox9 is set to "0", textBox3
                                // is refilled with zimu and the cursor is moved one place on. The
                                // label25 step below still runs afterwards.
                                if (label38.Text.Trim().Length > 0 && (double.Parse(label38.Text.Trim()) < 0))
                                {
                                    System.Windows.Forms.MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
                                    qingchu();
                                    textBox9.Text = "0";
                                    textBox3.Text = Form1denglu.main.zimu.Trim();
                                    textBox3.Focus();
                                    textBox3.SelectionStart = textBox3.SelectionStart + 1;
                                }
                                // label25 gets Daxie.daxie of asdcccc when that is positive,
                                // otherwise of label23 when label23 has text. When qiyonglingkou
                                // is not "1", it uses label23 whenever label23 is not blank.
                                if (asdcccc > 0)
                                {
                                    this.label25.Text = Daxie.daxie(asdcccc);
                                }
                                else

                                    if (this.label23.Text.Trim().Length > 0)
                                    {
                                        this.label25.Text = Daxie.daxie(double.Parse(this.label23.Text.Trim()));
                                    }
                            }
                            else
                                if (this.label23.Text.Trim().Length > 0)
                                {
                                    this.label25.Text = Daxie.daxie(double.Parse(this.label23.Text.Trim()));
                                }

                            try
                            {
                                // Limit mode "2" compares the net in label23 with chaoxianzhong,
                                // which must be above zero. Chaoxianle shows the plate, the limit
                                // and the net, and reply "0" clears the form and the plate. Any
                                // other reply enables button5; with chaoxianbaocun "3" the net is
                                // also replaced by the limit. Example: limit 49 and net 52.3 show
                                // the dialog, and with "3" label23 becomes "49".
                                if (Form1denglu.main.qiyongchaoxian == "2" && chaoxianzhong > 0 && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0 && double.Parse(label23.Text.Trim()) > chaoxianzhong)
                                {
                                    string tishi = "";
                                    Chaoxianle cc = new Chaoxianle(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), label23.Text.Trim());
                                    cc.ShowDialog(this, ref tishi);
                                    if (Form1denglu.main.chaoxianbaocun == "3")
                                    {
                                        if (tishi == "0")
                                        {
                                            qingchu();
                                            textBox3.Text = "";
                                        }
                                        else
                                        {
                                            this.label23.Text = chaoxianzhong.ToString();
                                            this.button5.Enabled = true;
                                            this.button5.Focus();
                                        }
                                    }
                                    else
                                    {
                                        if (tishi == "0")
                                        {
                                            qingchu();
                                            textBox3.Text = "";
                                        }
                                        else
                                        {
                                            this.button5.Enabled = true;
                                            this.button5.Focus();
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // An exception in the limit check is swallowed, so these two still
                            // run; they are skipped only when something earlier in this try
                            // throws.
                            shoufeipanduan();
                            fangshu();
                        }
                        catch
                        {
                        }
                        // This block and the next sit outside the try above, so they run whether
                        // or not that try completed. Limit mode "1" applies only to a gross
                        // weighing and tests the gross in textBox8 instead of the net. When the
                        // reply is not "0" and chaoxianbaocun is "3", it is textBox8 that is
                        // capped at chaoxianzhong.
                        try
                        {
                            // Example: limit 49 and gross 55 show Chaoxianle with the gross. With
                            // chaoxianbaocun "3" and a reply other than "0", textBox8 becomes
                            // "49", while the tare and label23 are not recomputed here.
                            if (maopi.Equals("mz") && Form1denglu.main.qiyongchaoxian == "1" && chaoxianzhong > 0 && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0 && double.Parse(textBox8.Text.Trim()) > chaoxianzhong)
                            {
                                string tishi = "";
                                Chaoxianle cc = new Chaoxianle(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), textBox8.Text.Trim());
                                cc.ShowDialog(this, ref tishi);
                                if (Form1denglu.main.chaoxianbaocun == "3")
                                {
                                    if (tishi == "0")
                                    {
                                        qingchu();
                                        textBox3.Text = "";
                                    }
                                    else
                                    {
                                        this.textBox8.Text = chaoxianzhong.ToString();
                                        this.button5.Enabled = true;
                                        this.button5.Focus();
                                    }
                                }
                                else
                                {
                                    if (tishi == "0")
                                    {
                                        qingchu();
                                        textBox3.Text = "";
                                    }
                                    else
                                    {
                                        this.button5.Enabled = true;
                                        this.button5.Focus();
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            // Limit mode "3" runs for either maopi value when the gross exceeds
                            // the limit and the tare and net are positive. It lowers both gross
                            // and tare by the excess, so the net does not change. Example: gross
                            // 55, limit 49 and tare 15 give bbb 6 and tqbbb "9.00" trimmed to "9",
                            // and the net stays 40. A tare of 15.5 gives "9.50", which keeps its
                            // decimals because only ".00" is removed.
                            if (Form1denglu.main.qiyongchaoxian == "3" && chaoxianzhong > 0 && textBox8.Text.Trim().Length > 0 && Convert.ToDouble(textBox8.Text.Trim()) > 0 && Convert.ToDouble(textBox8.Text.Trim()) > chaoxianzhong && Convert.ToDouble(textBox1.Text.Trim()) > 0 && Convert.ToDouble(label23.Text.Trim()) > 0)//设置了超限值
                            {
                                double bbb = Convert.ToDouble(textBox8.Text.Trim()) - chaoxianzhong;
                                string tqbbb = (Convert.ToDouble(textBox1.Text.Trim()) - bbb).ToString("f2").Replace(".00", "");
                                string maozhongbbb = chaoxianzhong.ToString();
                                string tishi = "";
                                // Chaoxiantishi22 receives the plate, the limit, the current
                                // gross, tare and net, the proposed gross and tare, and the net a
                                // second time.
                                Chaoxiantishi22 cc = new Chaoxiantishi22(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), textBox8.Text.Trim(), textBox1.Text.Trim(), label23.Text.Trim(), maozhongbbb, tqbbb, label23.Text.Trim());
                                cc.ShowDialog(this, ref tishi);
                                // Only reply "1" applies the change. pzyichang is set, the gross
                                // and tare as read are appended to ycxinxi before the boxes are
                                // overwritten, the boxes take the adjusted values and button4 is
                                // switched off. label23 is not rewritten here.
                                if (tishi == "1")
                                {
                                    pzyichang = "1";
                                    this.ycxinxi = this.ycxinxi + "实际毛重:" + textBox8.Text + "实际皮重:" + textBox1.Text;
                                    textBox1.Text = tqbbb;
                                    textBox8.Text = maozhongbbb;
                                    this.button4.BackColor = System.Drawing.Color.Transparent;
                                    this.button4.Enabled = false;
                                }
                            }
                        }
                        catch
                        {
                        }
                        // button5 is enabled and focused at the end of every pass that reaches the
                        // stable branch, including passes that stopped at a negative value or
                        // cleared the form.
                        this.button5.Enabled = true;
                        this.button5.Focus();

                    }
                    else
                    {
                        // The scale being read does not report stable, so nothing is written.
                        System.Windows.Forms.MessageBox.Show("重量不稳定！");
                    }
                }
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
