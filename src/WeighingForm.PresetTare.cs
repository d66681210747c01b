/*
 * Saves a weighing record from the form, with the main extra path storing a preset tare weight for
 * a plate so that later weighings only need the gross. baobao is the entry point: when contract
 * checking is on it looks the customer up in danwei and either calls cunhetong or asks before
 * calling zhixingbaocun. zhixingbaocun sends a checked checkBox1 in "pz" mode to yucunbaocun and
 * everything else to baocunhanshu. yucunbaocun inserts or updates the chechehao row for the plate,
 * copies captured images, and resets the screen through qingchu. button7_Click, dayin and
 * shangchuancc handle the confirm button, printing and a print loop. Most settings and cross-form
 * flags are read from and written to the shared Form1denglu.main object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;

namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// 保存确认
        /// </summary>
        private void baobao()
        {
            //客户电子档案验证
            if ((Form1denglu.main.qiyonghetong == "1") && (comboBox3.Text.Trim().Length > 0))
            {
                // cunzai is set only after both columns of a row parse. If the query or a parse
                // throws, the empty catch ends the loop and cunzai keeps whatever earlier rows
                // set, so an error on the first row counts as "not found".
                bool cunzai = false;
                try
                {
                    // The customer name is trimmed and its single quotes are doubled so it stays
                    // inside the SQL string literal.
                    string sqlStr = "select hetongliang,bennianleiji from danwei where danweiname = '" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                    DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlStr);
                    // When several danwei rows share the name, the values from the last row are
                    // the ones left in hetongliang and annualCumulative.
                    foreach (DataRow row in table.Rows)
                    {
                        hetongliang = double.Parse(row[0].ToString());
                        annualCumulative = double.Parse(row[1].ToString());
                        cunzai = true;
                    }
                }
                catch { }
                // A known customer goes only to cunhetong here, and zhixingbaocun is not called
                // directly on this path.
                if (cunzai)
                {
                    //保存合同（如果启用的话）
                    cunhetong();
                }
                else
                {
                    // An unknown name needs the user's confirmation, and answering No ends the
                    // save with nothing written.
                    string zifuchuan = "在已录入的" + Form1denglu.main.danweiname + "信息列表内没有找到:" + comboBox3.Text + " 您确定保存本条记录吗？";
                    if (MessageBox.Show(zifuchuan, "信息警示！确认[" + comboBox3.Text + "]是临时输入的" + Form1denglu.main.danweiname + "么？", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        zhixingbaocun();
                    }
                }
            }
            else
            {
                // Contract checking is off or no customer was entered, so the record is saved
                // without any lookup.
                zhixingbaocun();
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void zhixingbaocun()
        {
            // Exceptions from every save path, including baocunhanshu, are swallowed here, and
            // youcaozuo is then left unchanged.
            try
            {
                if (checkBox1.Checked)
                {
                    if (checkBox2.Checked)
                    {
                        // With both boxes checked nothing is saved, but youcaozuo is still set
                        // true below.
                        MessageBox.Show("保存失败!! " + checkBox1.Text + " 和 " + checkBox2.Text + " 不能同时选中!", "保存失败!!!不能同时选中!!!");
                    }
                    //预存保存
                    else if (maopi == "pz" && textBox1.Text.Length > 0 && double.Parse(textBox1.Text.Trim()) > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                    {
                        // Reached only in "pz" mode with a non-empty textBox1 that parses above
                        // zero. A non-numeric value throws and the outer catch drops the save,
                        // while checkBox1 in "mz" mode does nothing at all.
                        yucunbaocun();
                    }
                }
                else
                {
                    // When qiyongyuanfa is "2" and zhangdun is true, the user chooses between
                    // settling by the textBox6 amount and the differing received amount in
                    // label23.
                    if (Form1denglu.main.qiyongyuanfa == "2" && zhangdun)
                    {
                        string zifujj = "是否按" + Form1denglu.main.yuanfaname + ":" + textBox6.Text.Trim() + Form1denglu.main.kgdun + "结算？";
                        if (MessageBox.Show(zifujj, Form1denglu.main.yuanfaname + ":" + textBox6.Text.Trim() + Form1denglu.main.kgdun + " 但是实收却是:" + label23.Text + " " + Form1denglu.main.kgdun + " ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            // Yes runs zhixing before the ordinary save.
                            zhixing();
                            baocunhanshu();
                        }
                        else
                        {
                            // No zeroes textBox7 before the same save.
                            textBox7.Text = "0";//人工处理吧
                            baocunhanshu();
                        }
                    }
                    else
                    {
                        baocunhanshu();
                    }
                }
                // Set after any path that finished without throwing, including the rejected
                // double-check case and the silent non-"pz" case.
                Form1denglu.main.youcaozuo = true;
            }
            catch { }
        }
        /// <summary>
        /// 预存保存
        /// </summary>
        private void yucunbaocun()
        {
            // The full plate is the prefix box plus the typed remainder, both trimmed, and it is
            // the key for every chechehao query and write below.
            string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
            string chenghao = textBox10.Text;
            try
            {
                // Blank numeric boxes are set to "0" before the lookup, so no empty string is left
                // in them.
                if (textBox5.Text.Trim().Length == 0) { textBox5.Text = "0"; }
                if (textBox4.Text.Trim().Length == 0) { textBox4.Text = "0"; }
                if (textBox11.Text.Trim().Length == 0) { textBox11.Text = "0"; }
                if (textBox9.Text.Trim().Length == 0) { textBox9.Text = "0"; }
                if (textBox12.Text.Trim().Length == 0) { textBox12.Text = "0"; }
                if (textBox6.Text.Trim().Length == 0) { textBox6.Text = "0"; }
                if (textBox7.Text.Trim().Length == 0) { textBox7.Text = "0"; }
                if (label39.Text.Trim().Length == 0) { label39.Text = "0"; }
                if (label38.Text.Trim().Length == 0) { label38.Text = "0"; }
                if (textBox4.Text.Trim().Length == 0) { textBox4.Text = "0"; }
                if (textBox2.Text.Trim().Length == 0) { textBox2.Text = "0"; }
                string ff = "";
                // pizhong and liushui keep these defaults when no chechehao row matches, which
                // sends the code to the insert branch.
                string liushui = "0";
                string sqlStr = "select pizhong,pizhongshijian,liushuihao from chechehao where chehao= '" + chehao.Replace("'", "''") + "'";
                double pizhong = 0;
                DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlStr);
                // With more than one row for the plate, the last row's tare, time and serial are
                // kept.
                foreach (DataRow row in table.Rows)
                {
                    pizhong = double.Parse(row[0].ToString());
                    ff = row[1].ToString();
                    liushui = row[2].ToString();
                }
                // A stored tare of exactly 0 is handled the same as a missing row, so a new row is
                // inserted.
                if (pizhong == 0)
                {
                    string futo = "1";
                    // futo starts as "1" and is passed by ref, and the save goes ahead only if it
                    // is still "1" after the dialog closes. For a new plate the dialog gets "0" as
                    // the old tare and an empty time.
                    yucuntishi yt = new yucuntishi(chehao, textBox1.Text, "0", "");
                    yt.ShowDialog(this, ref futo);
                    if (futo == "1")
                    {
                        try
                        {
                            string riqi = "";
                            sqlStr = "select yucunliushui from liushuihao";
                            // The preset counter is read and incremented, and a null or
                            // non-numeric value throws into the inner catch, so nothing is saved.
                            // For example, a stored 41 gives xuhao 42, padded to "00042". PadLeft
                            // never truncates, so 123456 stays six digits.
                            int xuhao = (int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlStr).ToString())) + 1;
                            // riqi is the two-digit year-month-day date followed by "预存 " and the
                            // padded number. It becomes the serial shown in both labels and the
                            // liushuihao value of the new row.
                            riqi = DateTime.Now.ToString("yy-MM-dd") + "预存 " + xuhao.ToString().PadLeft(5, '0');
                            zidingliushui.Text = riqi;
                            jinxiaoneil.Text = riqi;
                            chazhangliushui.Text = "预存 " + xuhao.ToString().PadLeft(5, '0');
                            // The incremented counter is written before the INSERT, so a number
                            // stays used even if a later step throws.
                            sqlStr = "UPDATE liushuihao set yucunliushui='" + xuhao + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr);
                            // The plate fills both name and chehao, leibie is fixed as "常用车号", and
                            // kahaoepc, bei4 and bei5 get a single space.
                            sqlStr = "INSERT INTO chechehao(name,leibie,beizhu,gongsi,diqu,chehao,liushuihao,kahaoepc,";
                            sqlStr += "pizhong,zhefangxishu,pinming,danwei,guige,bei1,bei2,bei3,";
                            sqlStr += "pizhongshijian,pizhongsibang,zhenghao,bei4,bei5)values(";
                            sqlStr += "'" + chehao.Replace("'", "''") + "','常用车号','_','" + Form1denglu.main.gongsi.Replace("'", "''") + "','" + Form1denglu.main.diqu.Replace("'", "''") + "','" + chehao.Replace("'", "''") + "','" + riqi.Replace("'", "''") + "',' ',";
                            // Tare is stored in kilograms. A "kg" setting stores the entry as
                            // typed, and any other setting multiplies by 1000, so 12.5 tonnes
                            // becomes 12500.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                sqlStr += "'" + double.Parse(textBox1.Text.Trim()) + "','0',";
                            }
                            else
                            {
                                sqlStr += "'" + double.Parse(textBox1.Text.Trim()) * 1000 + "','0',";
                            }
                            // Product, customer, spec and the three remark combos go into pinming,
                            // danwei, guige, bei1, bei2 and bei3 in that order.
                            sqlStr += "'" + comboBox2.Text.Replace("'", "''") + "','" + comboBox3.Text.Replace("'", "''") + "','" + comboBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "',";
                            // The tare time is the current time at second precision, the operator
                            // name is recorded in pizhongsibang, and zhenghao gets only the typed
                            // plate remainder.
                            sqlStr += "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + Form1denglu.main.name.Replace("'", "''") + "','" + textBox3.Text.Replace("'", "''") + "',' ',' ')";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr);
                            zidongzhuangtai();
                            // When video is on, images are captured under the "pi" tag. The four
                            // pi images for this serial in the zhuapai subfolder are then deleted
                            // and replaced by copies from linshi.
                            if (Form1denglu.main.shipin == "1")
                            {
                                Form1denglu.main.zhuatupian("pi", riqi, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zidingliushui.Text.Trim());
                                Form1denglu.main.maopibangfei = "pi";
                                try
                                {
                                    // Both linshi and zhuapai use the same subfolder, the part of
                                    // the serial before index kongge(riqi).
                                    string shijixielujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + riqi.Substring(0, kongge(riqi));
                                    string dizhi1 = shijixielujing + "\\" + riqi.Trim() + "pi1.JPG";
                                    string dizhi2 = shijixielujing + "\\" + riqi.Trim() + "pi2.JPG";
                                    string dizhi3 = shijixielujing + "\\" + riqi.Trim() + "pi3.JPG";
                                    string dizhi4 = shijixielujing + "\\" + riqi.Trim() + "pi4.JPG";
                                    try
                                    {
                                        // These deletes share one try, so the first failure skips
                                        // the remaining deletes.
                                        if (System.IO.File.Exists(dizhi1)) { System.IO.File.Delete(dizhi1); }
                                        if (System.IO.File.Exists(dizhi2)) { System.IO.File.Delete(dizhi2); }
                                        if (System.IO.File.Exists(dizhi3)) { System.IO.File.Delete(dizhi3); }
                                        if (System.IO.File.Exists(dizhi4)) { System.IO.File.Delete(dizhi4); }
                                    }
                                    catch { }
                                    try
                                    {
                                        string dizhi11 = Form1denglu.main.tupianduanfile + "\\linshi\\" + riqi.Substring(0, kongge(riqi));
                                        string dizhi12 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + riqi.Substring(0, kongge(riqi));
                                        // Each copy has its own try, so a missing image does not
                                        // stop the others, and an existing target is overwritten.
                                        try { System.IO.File.Copy(dizhi11 + "\\" + riqi + "pi1.JPG", dizhi12 + "\\" + riqi + "pi1.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + riqi + "pi2.JPG", dizhi12 + "\\" + riqi + "pi2.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + riqi + "pi3.JPG", dizhi12 + "\\" + riqi + "pi3.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + riqi + "pi4.JPG", dizhi12 + "\\" + riqi + "pi4.JPG", true); }
                                        catch { }
                                        // With maopiriqi "11" the copied images are also passed to
                                        // imgToDB as an insert for this serial.
                                        if (Form1denglu.main.maopiriqi == "11") { Form1denglu.main.imgToDB(riqi, dizhi12, "pi", "insert"); }
                                    }
                                    catch { }
                                }
                                catch { }
                            }
                            // Success message, then qingchu clears the screen, including
                            // textBox10, and textBox3 is emptied after it. With baocunguanbi "1"
                            // the form closes.
                            MessageBox.Show(chehao + " 预存皮重为: " + textBox1.Text.Trim() + " " + Form1denglu.main.kgdun + " 以后直接过毛重即可!", "保存成功！");
                            qingchu();
                            textBox3.Text = "";
                            if (Form1denglu.main.baocunguanbi == "1")
                            {
                                Close();
                            }
                        }
                        catch { }
                    }
                }
                else
                {
                    string futo = "1";
                    if (Form1denglu.main.kgdun == "吨")
                    {
                        // The stored tare is in kilograms, and only the "吨" setting converts it
                        // for display, so 12500 is shown as 12.5.
                        pizhong = pizhong / 1000;
                    }
                    // The dialog gets the existing tare and its time ff so the operator can
                    // compare them with the new entry, and the same futo rule decides whether to
                    // update.
                    yucuntishi yt = new yucuntishi(chehao, textBox1.Text, "" + pizhong, ff);
                    yt.ShowDialog(this, ref futo);
                    if (futo == "1")
                    {
                        try
                        {
                            // The UPDATE matches on plate only, so every chechehao row with this
                            // plate gets the new tare, fields, operator and time.
                            sqlStr = "UPDATE chechehao set diqu = '" + Form1denglu.main.diqu.Replace("'", "''") + "',gongsi = '" + Form1denglu.main.gongsi.Replace("'", "''") + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',guige='" + comboBox4.Text.Trim().Replace("'", "''") + "',bei1='" + comboBox5.Text.Trim().Replace("'", "''") + "',bei2='" + comboBox6.Text.Trim().Replace("'", "''") + "',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // The new tare is stored in kilograms by the same kg/×1000 rule as
                                // the insert.
                                sqlStr += "pizhong='" + double.Parse(textBox1.Text.Trim()) + "',";
                            }
                            else
                            {
                                sqlStr += "pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',";
                            }
                            sqlStr += "pizhongsibang='" + Form1denglu.main.name.Replace("'", "''") + "',pizhongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where chehao='" + chehao.Replace("'", "''") + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlStr);
                            // The existing row's serial is reused rather than taking a new counter
                            // value, so images and labels follow the earlier preset record.
                            SerialNumberLabel.Text = liushui;
                            zidingliushui.Text = liushui;
                            jinxiaoneil.Text = liushui;
                            zidongzhuangtai();
                            if (Form1denglu.main.shipin == "1")
                            {
                                Form1denglu.main.zhuatupian("pi", SerialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zidingliushui.Text.Trim());
                                Form1denglu.main.maopibangfei = "pi";
                                try
                                {
                                    string shijixielujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + SerialNumberLabel.Text.Substring(0, kongge(SerialNumberLabel.Text));
                                    string dizhi1 = shijixielujing + "\\" + SerialNumberLabel.Text.Trim() + "pi1.JPG";
                                    string dizhi2 = shijixielujing + "\\" + SerialNumberLabel.Text.Trim() + "pi2.JPG";
                                    string dizhi3 = shijixielujing + "\\" + SerialNumberLabel.Text.Trim() + "pi3.JPG";
                                    string dizhi4 = shijixielujing + "\\" + SerialNumberLabel.Text.Trim() + "pi4.JPG";
                                    // A failure deleting image 1 or 2 also skips images 3 and 4,
                                    // while a failure on 3 skips only 4.
                                    try
                                    {
                                        if (System.IO.File.Exists(dizhi1)) { System.IO.File.Delete(dizhi1); }
                                        if (System.IO.File.Exists(dizhi2)) { System.IO.File.Delete(dizhi2); }
                                        try
                                        {
                                            if (System.IO.File.Exists(dizhi3)) { System.IO.File.Delete(dizhi3); }
                                            if (System.IO.File.Exists(dizhi4)) { System.IO.File.Delete(dizhi4); }
                                        }
                                        catch { }
                                    }
                                    catch { }
                                    try
                                    {
                                        string dizhi11 = Form1denglu.main.tupianduanfile + "\\linshi\\" + SerialNumberLabel.Text.Substring(0, kongge(SerialNumberLabel.Text));
                                        string dizhi12 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + SerialNumberLabel.Text.Substring(0, kongge(SerialNumberLabel.Text));
                                        // Each copy is tried on its own and overwrites an existing
                                        // target, as in the insert branch.
                                        try { System.IO.File.Copy(dizhi11 + "\\" + SerialNumberLabel.Text + "pi1.JPG", dizhi12 + "\\" + SerialNumberLabel.Text + "pi1.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + SerialNumberLabel.Text + "pi2.JPG", dizhi12 + "\\" + SerialNumberLabel.Text + "pi2.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + SerialNumberLabel.Text + "pi3.JPG", dizhi12 + "\\" + SerialNumberLabel.Text + "pi3.JPG", true); }
                                        catch { }
                                        try { System.IO.File.Copy(dizhi11 + "\\" + SerialNumberLabel.Text + "pi4.JPG", dizhi12 + "\\" + SerialNumberLabel.Text + "pi4.JPG", true); }
                                        catch { }
                                        // The same maopiriqi "11" rule sends the copied images to
                                        // imgToDB.
                                        if (Form1denglu.main.maopiriqi == "11") { Form1denglu.main.imgToDB(SerialNumberLabel.Text, dizhi12, "pi", "insert"); }
                                    }
                                    catch { }
                                }
                                catch { }
                            }
                            // Confirms the update in the current unit, then clears the screen,
                            // empties textBox3 and may close as the insert branch does.
                            MessageBox.Show(chehao + " 更新预存皮重为: " + textBox1.Text.Trim() + " " + Form1denglu.main.kgdun, "更新预存皮重成功！");
                            qingchu();
                            textBox3.Text = "";
                            if (Form1denglu.main.baocunguanbi == "1")
                            {
                                Close();
                            }
                        }
                        catch { }
                    }
                }
                // Runs after either branch, even when the dialog cancelled, because the inner
                // catches do not skip it. qingchu re-enables checkBox1, so here it ends unchecked
                // and disabled. An exception from the lookup itself skips these four lines.
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.maobaocun = true;
            }
            catch { }
            // Both save branches call qingchu before this point, and qingchu empties textBox10.
            // The scale name is therefore read at the start of this method, so baocunblg2 is
            // cleared whenever textBox10 read "2号秤" on entry.
            if (Form1denglu.main.jiluB == "1")
            {
                // When jiluB is "1", any scale name other than "2号秤", empty included, clears
                // baocunblg instead.
                if (chenghao == "2号秤") { Form1denglu.main.baocunblg2 = false; }
                else { Form1denglu.main.baocunblg = false; }
            }
            // Outside the try, so shijianqidian is cleared even when the save threw.
            Form1denglu.main.shijianqidian = "";
        }
        /// <summary>
        /// 清空屏幕
        /// </summary>
        private void qingchu()
        {
            // Returns every per-record field and control to its idle state. Most inputs are
            // emptied, disabled and made read-only, and at the end the mode appearance is
            // re-applied through maopipanduan when qiyongxiaoshou is not "0".
            xianjinleixing = " ";
            // The card number and button17 are reset only when both of these options match.
            // Otherwise they keep their state.
            if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
            {
                CardNumberLabel.Text = "";
                button17.BackColor = Color.WhiteSmoke;
                button17.Enabled = false;
            }
            button27.Visible = false;
            jiajiandaizhuang = 0;
            ankoujieguo = 0;
            textBox49.Text = "";
            linshiyucunliushui = "";
            comboBox8.Enabled = false;
            // comboBox8 goes back to the configured default bilishoufei and is left disabled.
            comboBox8.Text = Convert.ToString(Form1denglu.main.bilishoufei);
            chalv = 0;
            yukuantixing = 0;
            yuduntixing = 0;
            // Only a bei1cinei of 44 hides these four labels, while their text is cleared for
            // every value further down.
            if (Form1denglu.main.bei1cinei == 44)
            {
                label21.Visible = false;
                label22.Visible = false;
                label23.Visible = false;
                label38.Visible = false;

            }
            tiaomacode = "0";
            VoiceBroadcast = "[s4]";
            qiuhe = 0;
            button22.Text = "取车尾重";
            button21.Text = "取车头重";
            button21.ForeColor = System.Drawing.Color.DimGray;
            button22.ForeColor = System.Drawing.Color.DimGray;
            button21.Enabled = false;
            button22.Enabled = false;
            fengding = 0;
            bencicunshu = 0;
            cumulativeDispatch = 0;
            cishusiji = 0;
            huayanlishui = "";
            hetongyue = 0;
            em = 0;
            dun = 0;
            // Both of these reset to 0.044 instead of 0.
            ThresholdRate = 0.044;
            yudundun = 0.044;
            yucunyichulu = false;
            Form1denglu.main.chechess = "";
            label9.Text = "";
            label8.Text = "";
            OriginalFreightUpper = "";
            label6.Text = "";
            label7.Text = "";
            huancheng = false;
            tebieshu1 = 0;
            tebieshu2 = 0;
            chazhangliushui.Text = "";
            isSwapped = false;
            label5.Text = "";
            LeaderOpinion = "0";
            jinxiaoneil.Text = "";
            textBox24.Text = Form1denglu.main.danjianame;
            textBox24.ForeColor = System.Drawing.Color.Black;
            label1.Text = Form1denglu.main.gongsiname;
            label1.ForeColor = System.Drawing.Color.Black;

            quzhong = 0;
            grossRecordCount = 0;
            tishiyunxu = false;
            tihuanguo = false;
            tareRecordCount = 0;
            label21.Text = "";
            label22.Text = "";
            label23.Text = "";
            label38.Text = "";
            LimitInfo = "";
            tongyi = false;
            shangcipiliu = "";
            shangcizidingliu = "";
            pzyichang = "0";
            hetongliang = 0;
            annualCumulative = 0;
            AbnormalInfo = " ";
            zidingliushui.Text = "";
            textBox8.Enabled = false;
            yiqiandanjia = 0;
            yiqianpinming = "";
            // The weight text colour is rebuilt from the configured ziR, ziG and ziB values.
            Color kggb = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
            textBox7.ForeColor = kggb;
            textBox6.ForeColor = kggb;
            textBox6.Text = "";
            textBox7.Text = "";
            textBox6.Enabled = false;
            textBox7.Enabled = false;
            textBox6.ReadOnly = true;
            textBox7.ReadOnly = true;
            textBox1.ReadOnly = true;
            textBox8.ReadOnly = true;
            textBox4.ReadOnly = true;
            textBox12.ReadOnly = true;
            textBox11.ReadOnly = true;
            textBox9.ReadOnly = true;
            textBox5.ReadOnly = true;

            zhangdun = false;
            textBox10.Text = "";//2013-08-03预存称号暂放到地磅称号里
            // textBox2 goes back to "0" rather than blank.
            textBox2.Text = "0";
            textBox2.Enabled = false;
            Form1denglu.main.shimaoshipi = "maoshoufei";
            // checkBox1 is enabled here, so the next record can choose a preset tare again.
            checkBox1.Enabled = true;
            chexingjianse = false;
            chexingjine = 0;
            chaoxianzhong = 0;
            lishipi = false;
            textBox1.Text = "";
            textBox1.Enabled = false;
            textBox8.Enabled = false;
            comboBox3.Text = "";
            comboBox5.Text = "";
            comboBox6.Text = "";
            comboBox7.Text = "";
            checkBox2.Enabled = false;
            checkBox2.Checked = false;
            button10.Enabled = false;
            button11.Enabled = false;
            button12.Enabled = false;
            button13.Enabled = false;
            button14.Enabled = false;
            dayincishu = 0;

            label45.Text = "0";
            label39.Text = "0";
            label40.Text = "0";
            textBox4.Text = "";
            comboBox2.Enabled = false;
            comboBox3.Enabled = false;
            comboBox4.Enabled = false;
            comboBox5.Enabled = false;
            comboBox6.Enabled = false;
            comboBox7.Enabled = false;
            button16.Enabled = false;
            // In dropdown mode the combo selects the item made of eight spaces. When no such item
            // exists IndexOf gives -1, which leaves nothing selected. In text mode the text is
            // simply blanked.
            if (Form1denglu.main.pinmingxiala == "1")
            { comboBox2.SelectedIndex = comboBox2.Items.IndexOf("        "); }
            else { comboBox2.Text = ""; }
            if (Form1denglu.main.danweixiala == "1")
            { comboBox3.SelectedIndex = comboBox3.Items.IndexOf("        "); }
            else { comboBox3.Text = ""; }
            if (Form1denglu.main.guigexiala == "1")
            { comboBox4.SelectedIndex = comboBox4.Items.IndexOf("        "); }
            else { comboBox4.Text = ""; }
            if (Form1denglu.main.bei1xiala == "1")
            { comboBox5.SelectedIndex = comboBox5.Items.IndexOf("        "); }
            else { comboBox5.Text = ""; }
            if (Form1denglu.main.bei2xiala == "1")
            { comboBox6.SelectedIndex = comboBox6.Items.IndexOf("        "); }
            else { comboBox6.Text = ""; }
            if (Form1denglu.main.bei3xiala == "1")
            { comboBox7.SelectedIndex = comboBox7.Items.IndexOf("        "); }
            else { comboBox7.Text = ""; }
            textBox11.Text = "";
            textBox12.Text = "";
            textBox4.Enabled = false;
            textBox11.Enabled = false;
            textBox12.Enabled = false;
            label31.Text = "";
            label29.Text = "";
            shangcipiliu = "";
            shangcizidingliu = "";

            // textBox9 and textBox5 return to "0", while the other numeric boxes stay blank.
            textBox9.Text = "0";
            comboBox1.Text = "";
            textBox5.Text = "0";
            label38.Text = "";
            button5.BackColor = System.Drawing.Color.Transparent;
            pizhongsibangl.Text = "";
            textBox8.Text = "";
            textBox1.Text = "";
            label23.Text = "";
            maozhongsibangl.Text = "";
            pizhongsibangl.Text = "";
            pizhongshijianl.Text = "";
            maozhongshijianl.Text = "";
            SerialNumberLabel.Text = "";
            advanceMoneyBalance = 0;
            advanceTonBalance = 0;
            StockSerial = "0";
            button4.BackColor = System.Drawing.Color.Transparent;
            textBox5.ReadOnly = true;
            comboBox1.Enabled = false;
            textBox5.Enabled = false;
            button4.Enabled = false;
            button5.Enabled = false;
            button6.Enabled = false;
            button6.BackColor = System.Drawing.Color.White;
            // Date labels show today's year, month and day without zero padding, so March shows as
            // "3".
            nianl.Text = DateTime.Now.Year.ToString();
            MonthLabel.Text = DateTime.Now.Month.ToString();
            DayLabel.Text = DateTime.Now.Day.ToString();

            // The default unit price is filled in only when pricing is on and zhijiedanjia is "0".
            // Otherwise textBox4 stays blank.
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
            {
                textBox4.Text = Convert.ToString(Form1denglu.main.morendanjia);
            }
            if (Form1denglu.main.qiyongxiaoshou != "0")
            {
                // Sets mode colour and titles, and button7_Click overrides the title afterwards
                // with the configured names.
                maopipanduan();
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // With control enabled, default direction "1" and mode "2", two PLC commands are sent
            // 1.2 seconds apart. The Sleep blocks the UI thread for that time, and any error is
            // ignored.
            if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.morenfangxiang == "1")
            {
                try
                {
                    if (Form1denglu.main.moshi == "2")
                    {
                        Form1denglu.main.duankaiflg00 = false;
                        Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                        System.Threading.Thread.Sleep(1200);
                        Form1denglu.main.zhixingPLCzhiling("@00KRCIO 010000");
                    }
                }
                catch { }
            }

            shuaguozheng = false;
            label10.Visible = false;
            panel6.Visible = false;
            try
            {
                // Errors while clearing the identity data are ignored so the reset carries on.
                qingshenfenzheng();
            }
            catch { }
            label9.Text = "";
            try
            {
                // With video on, the linshi folder under the application start path is deleted
                // with its contents, and errors are ignored.
                if (Form1denglu.main.shipin == "1")
                { Directory.Delete(Application.StartupPath + "\\linshi\\", true); }
            }
            catch { }
            shougongxiala = false;
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            checkBox3.Checked = false;
            checkBox2.Enabled = false;
            // Counts confirm clicks, and on the sixth click the counter goes to 6, both save flags
            // are set true and it returns to 0.
            leijidianji += 1;
            if (leijidianji > 5)
            {
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.maobaocun = true;
                leijidianji = 0;
            }
            // qingchu runs before the title is set, so its "毛重"/"皮重" title is replaced here by the
            // configured gross or tare name.
            qingchu();
            if (maopi == "mz")
            {
                this.Text = Form1denglu.main.maozhongname;
            }
            else if (maopi == "pz")
            {
                this.Text = Form1denglu.main.pizhongname;
            }
            // textBox3 is refilled with the configured letters and focused, and the caret is moved
            // one place right of where setting the text left it.
            textBox3.Text = Form1denglu.main.zimu.Trim();
            textBox3.Focus();
            textBox3.SelectionStart = textBox3.SelectionStart + 1;
        }

        /// <summary>
        /// 毛皮判断
        /// </summary>
        private void maopipanduan()
        {
            // label2 is moved to a fixed position on every call. For any maopi other than "mz" or
            // "pz" nothing else changes.
            label2.Location = new System.Drawing.Point(215, 12);
            if (maopi == "mz")
            {
                // Gross mode uses the maoc background, records name as the gross operator and
                // offers "use as next tare" on checkBox2.
                this.BackColor = maoc;
                maozhongsibangl.Text = name;
                this.Text = "毛重";
                checkBox2.Text = "作为下次" + Form1denglu.main.pizhongname;
                label27.Text = "上次" + Form1denglu.main.maozhongname + ":";
                label2.Text = Form1denglu.main.maozhongname + "过磅单";
            }
            else if (maopi == "pz")
            {
                // Tare mode uses SecondaryColor, records name as the tare operator and offers "use
                // as next gross".
                this.BackColor = SecondaryColor;
                checkBox2.Text = "作为下次" + Form1denglu.main.maozhongname;
                pizhongsibangl.Text = name;
                this.Text = "皮重";
                label2.Text = Form1denglu.main.pizhongname + "过磅单";
            }
        }


        /// <summary>
        /// After printing, button6 is disabled when bei2xiao is "0", and the form closes when
        /// dayinguanbi is "1".
        /// </summary>
        private void xiaochaqu()
        {
            if (Form1denglu.main.bei2xiao == "0")
            {
                button6.Enabled = false;
                button6.BackColor = Color.Transparent;
            }
            if (Form1denglu.main.dayinguanbi == "1")
            {
                Close();
            }
        }
        /// <summary>
        /// 打印
        /// </summary>
        public void dayin()
        {
            try
            {
                // The image path for printing is zhaopianlujing, plus the serial's folder prefix
                // before kongge, plus a backslash and the full serial.
                Form1denglu.main.a4lujing = zhaopianlujing + SerialNumberLabel.Text.Substring(0, kongge(SerialNumberLabel.Text)) + "\\" + SerialNumberLabel.Text;
                // With qiyongxp "1", bei66 sets the weight that must be positive: 999 checks
                // textBox1, 888 checks textBox8 and 777 checks none. A matching case with an empty
                // or "0" label23 prints through yulan2 and runs xiaochaqu, and every other case
                // uses zhengchangdayin.
                if (Form1denglu.main.qiyongxp == "1")
                {
                    // A non-numeric weight throws, and the catch then skips both printing and the
                    // broadcast.
                    if (Form1denglu.main.bei66 == 999 && textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                    {
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            yulan2.dayin(SerialNumberLabel.Text.Trim(), 0);
                            xiaochaqu();
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else if (Form1denglu.main.bei66 == 888 && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0)
                    {
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            yulan2.dayin(SerialNumberLabel.Text.Trim(), 0);
                            xiaochaqu();
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else if (Form1denglu.main.bei66 == 777)
                    {
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            yulan2.dayin(SerialNumberLabel.Text.Trim(), 0);
                            xiaochaqu();
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else
                    {
                        zhengchangdayin();
                    }
                }
                else
                {
                    zhengchangdayin();
                }
                // The broadcast runs after printing only when bei3nei is "0".
                if (Form1denglu.main.bei3nei == "0")
                {
                    bobaohanshu();
                }
            }
            catch { }
        }
        /// <summary>
        /// 打印过磅单
        /// </summary>
        private void shangchuancc()
        {
            // Running11 is cleared at the start of each pass, so one call prints once unless
            // another thread sets the flag again during the 800 ms sleep. An exception also clears
            // it.
            try
            {
                while (Running11)
                {
                    Running11 = false;
                    // Prints the default form for the current serial and passes the print count as
                    // text.
                    yulan.dayin(Form1denglu.main.morenbangdan, SerialNumberLabel.Text.Trim(), dayincishu.ToString());
                    // BeginInvoke queues xiaochaqu on the form's UI thread, since it changes
                    // controls and may close the form.
                    this.BeginInvoke(new MethodInvoker(xiaochaqu));
                    Thread.Sleep(800);
                }
            }
            catch
            { Running11 = false; }
        }
    }

}
