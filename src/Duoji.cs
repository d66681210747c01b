/*
 * Saves the networking and company settings typed into this form, choosing between online (remote)
 * mode and local-only mode. In online mode it checks that the network is up and looks the company
 * up in the server table gongsiliebiao. It then renames an existing server row, registers a new
 * one, re-registers a deleted one, or accepts a matching one, and then writes the values locally.
 * In local-only mode it fills in default values, saves locally and restarts the application. Local
 * writes go through gengxinbendi, which stamps region and company on the local data tables, and
 * jibenbaocunyuancheng, which updates the Color settings row and copies each saved value into the
 * shared Form1denglu.main object; Zhuanyi escapes text for the SQL statements built from strings.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Data;

namespace JALBELIO
{
    public partial class Duoji : ImeForm
    {
        /// <summary>
        /// Save handler. Each failed check shows a message box and returns with the form still
        /// open, so the user can correct the input and press save again. Only the success paths
        /// close the form, restart the application or start the configuration upload.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            chuanjindu = 0;

            // Empty company, region and code fields get the placeholder text, so later tests treat
            // blank and unset the same way: the wanshan count, the rename test and the placeholder
            // checks on the server.
            if (this.textBox37.Text.Length == 0)
                this.textBox37.Text = "未设置";
            if (this.textBox38.Text.Length == 0)
                this.textBox38.Text = "未设置";
            #region
            // At least one of the three mode boxes must be ticked, and checkBox2 is the fallback.
            // gengxinbendi maps checkBox5 to '11', checkBox6 to '22' and anything else to '0', so
            // forcing checkBox2 stores '0'.
            if (!checkBox6.Checked && !checkBox2.Checked && !checkBox5.Checked)
            {
                this.checkBox2.Checked = true;
            }

            // With the built-in server name, checkBox5 is not kept: it is swapped for checkBox2,
            // so liushuiysxiao is saved as '0' rather than '11'.
            if (this.textBox13.Text.Contains("1119.vh.weighhost.example") && this.checkBox5.Checked == true)
            {
                this.checkBox2.Checked = true;
                this.checkBox5.Checked = false;
            }

            if (this.textBox36.Text.Length == 0)
                this.textBox36.Text = "未设置";

            // wanshan counts how many of company, region and code are still the placeholder, from
            // 0 to 3. In online mode any count above zero blocks the save, but only after the
            // server lookups. In local-only mode the count is never read.
            int wanshan = 0;
            if (textBox37.Text == "未设置")
                wanshan++;
            if (textBox36.Text == "未设置")
                wanshan++;
            if (textBox38.Text == "未设置")
                wanshan++;

            // Unset FTP user, password and server become the placeholder. When remote images are
            // on, placeholders in textBox22 and textBox20 are what later triggers copying the FTP
            // settings from the server.
            if (this.textBox20.Text.Length == 0)
                this.textBox20.Text = "未设置";
            if (this.textBox21.Text.Length == 0)
                this.textBox21.Text = "未设置";
            if (this.textBox22.Text.Length == 0)
                this.textBox22.Text = "未设置";
            #endregion
            // huoqugongsi holds one of three things: the region read from the server for the
            // company, this not-found text, or the connection-error text. Later branches compare
            // against these exact strings, so they must stay identical wherever they are written
            // or tested.
            string huoqugongsi="不存在该公司";
            if (checkBox1.Checked)
            {//联机需要测试是否能上网
                // pintong runs before shifoukeshangwang is asked. Throughout this handler an empty
                // result from shifoukeshangwang counts as connected. For example, an empty string
                // (length 0) runs neibutiqiance and enters the online settings block.
                Form1denglu.main.pintong();
                // A non-empty result combined with the hosted server name stops the save. If
                // remote mode is stored as off ("0"), the online tick is also cleared before
                // returning. In either case nothing is written.
                if (Form1denglu.main.shifoukeshangwang().Length > 0 && Form1denglu.main.fuwiqiip.Contains("weighhost.example"))
                {
                    if (Form1denglu.main.qiyongyuancheng == "0")
                    {
                        this.checkBox1.Checked = false;
                        MessageBox.Show("你的电脑连接互联网失败！无法上网！请先确保您的电脑可以上网！", "远程联网开启失败！！！！！！！！！");
                        return;
                    }

                    MessageBox.Show("你的电脑连接互联网失败！无法上网！请先确保您的电脑可以上网！", "设置失败！");
                    return;
                }

                // neibutiqiance runs only on the connected result. A non-empty result with another
                // server name falls through, but the online block below then does not run.
                if (Form1denglu.main.shifoukeshangwang().Length == 0)
                {

                    neibutiqiance();
                }
            }
            //在线需要检查设置
            if (checkBox1.Checked && Form1denglu.main.shifoukeshangwang().Length == 0)
            {
                // laiziludepeizhidian marks a rename. It is true when company, region or code
                // differs from the stored value and neither side is the placeholder. Example:
                // stored "A", typed "B" gives true. Stored placeholder, typed "B" gives false,
                // which is a first registration.
                bool laiziludepeizhidian = false;
                if (Form1denglu.main.gongsi != textBox37.Text && Form1denglu.main.gongsi != "未设置" && textBox37.Text != "未设置")
                    laiziludepeizhidian = true;
                if (Form1denglu.main.diqu != textBox36.Text && Form1denglu.main.diqu != "未设置" && textBox36.Text != "未设置")
                    laiziludepeizhidian = true;
                if (Form1denglu.main.quhao != textBox38.Text && Form1denglu.main.quhao != "未设置" && textBox38.Text != "未设置")
                    laiziludepeizhidian = true;
                #region
                // ov is the server connection string built from the server, user, password and
                // database fields. It is reused for every server query below and, after a
                // successful save, stored into Form1denglu.main.FuwuqiSql.
                string ov = ("server=" + textBox13.Text.Trim() + ";uid=" + textBox17.Text.Trim() + ";pwd=" + textBox16.Text.Trim() + ";database=" + textBox12.Text.Trim() + "");
                string yv = "";
                string yvgongsi = "";
                // Both branches run the same query and differ only in the name looked up. A rename
                // looks up the old stored name, so textBox18 gets the serial of the row being
                // renamed. Otherwise the typed name is looked up.
                if (laiziludepeizhidian)
                {
                    yv = "select diqu,liushuihao from gongsiliebiao where gongsi=@gongsi";
                    yvgongsi = Form1denglu.main.gongsi ?? "";
                }
                else
                {
                    yv = "select diqu,liushuihao from gongsiliebiao where gongsi=@gongsi";
                    yvgongsi = textBox37.Text;
                }

                SqlConnection conn1a = new SqlConnection(ov);
                try
                {
                    conn1a.Open();
                    SqlCommand cmd1a = new SqlCommand(yv, conn1a);
                    cmd1a.Parameters.AddWithValue("@gongsi", yvgongsi);
                    SqlDataReader reader = cmd1a.ExecuteReader();
                    // If several rows match, the last one read wins. If none match, huoqugongsi
                    // keeps the not-found text and textBox18 keeps whatever it held before.
                    while (reader.Read())
                    {
                        huoqugongsi = reader.GetValue(0).ToString();
                        textBox18.Text = reader.GetValue(1).ToString();
                    }
                    reader.Close();
                    conn1a.Close();
                }
                catch
                {
                    // Any failure, including failure to open, becomes the error text. The finally
                    // block closes again, which SqlConnection allows on an already closed
                    // connection.
                    huoqugongsi = "连接出错";
                }
                finally
                {

                    conn1a.Close();
                }
                // Only a connection failure stops the save here. A not-found result goes on to the
                // registration path further down.
                if (huoqugongsi == "连接出错")
                {
                    MessageBox.Show("服务器连接失败！请确认本机是否能上网？或者服务器名是否正确？", "保存失败！也可再次尝试！");
                    return;
                }
                #endregion

                // With remote images on and FTP server and user still placeholders, the FTP
                // address, password, user and web address are copied from the first server row
                // whose FTP server is set. If this read fails, huoqugongsi becomes the error text,
                // and the registration branches later treat it as a connection failure.
                if (this.checkBox1.Checked && checkBox4.Checked && this.textBox22.Text.Trim() == "未设置" && this.textBox20.Text.Trim() == "未设置")
                {
                    string cv = ("server=" + textBox13.Text.Trim() + ";uid=" + textBox17.Text.Trim() + ";pwd=" + textBox16.Text.Trim() + ";database=" + textBox12.Text.Trim() + "");
                    string dv = "select top 1 ftpServerIP,ftpPassword,ftpUser,ftpwwwcom from gongsiliebiao where ftpServerIP <> '未设置'";

                    SqlConnection conn12 = new SqlConnection(cv);
                    try
                    {
                        conn12.Open();
                        SqlCommand cmd12 = new SqlCommand(dv, conn12);
                        SqlDataReader reader1 = cmd12.ExecuteReader();
                        while (reader1.Read())
                        {
                            this.textBox22.Text = reader1.GetValue(0).ToString();
                            this.textBox21.Text = reader1.GetValue(1).ToString();
                            this.textBox20.Text = reader1.GetValue(2).ToString();
                            if (checkBox4.Checked)
                            {
                                this.textBox26.Text = reader1.GetValue(3).ToString();
                            }

                        }
                        reader1.Close();
                        conn12.Close();
                    }
                    catch
                    {
                        huoqugongsi = "连接出错";
                    }
                    finally
                    {
                        conn12.Close();
                    }
                }
                // This check comes after the server lookups, so a missing company, region or code
                // is reported only once the server could be reached.
                if (wanshan > 0)
                {
                    MessageBox.Show("公司简称，地区，编码，，必须一起设置好！而且以后不允许随意修改！以免数据上报统计不准！", "保存失败！如简称:星河示例公司 地区:示例 编码:002 ");
                    return;
                }
                // An FTP server shorter than six characters counts as unset; the three-character
                // placeholder fails too. The save then goes on with remote images switched off
                // rather than stopping.
                if (this.checkBox1.Checked && checkBox4.Checked && this.textBox22.Text.Trim().Length < 6)
                {
                    MessageBox.Show("启用远程图片功能需先设置好远程图片服务器！", "启用远程图片功能失败！图片远程已关闭 如需协助联系开发人员13000000000 张工");
                    checkBox4.Checked = false;
                }

                // Online saving continues only when the database and server names are non-empty
                // and not the not-opened marker. Otherwise the handler ends here with nothing
                // saved and no message.
                if (textBox12.Text.Trim().Length > 0 && textBox12.Text.Trim() != "未开通" && textBox13.Text.Trim().Length > 0 && textBox13.Text.Trim() != "未开通")
                {
                        // An empty database password stops the online save with a message.
                        if (textBox16.Text.Trim().Length > 0)
                        {
                            if (laiziludepeizhidian)
                            {
                                // fanhuidizhi is passed by reference to the dialog, and slot 0 is
                                // read afterwards. Only "1" continues the rename; any other value
                                // ends the handler with nothing saved.
                                string[] fanhuidizhi = new string[2];
                                Xiugaishezhi1 abc12 = new Xiugaishezhi1();
                                abc12.ShowDialog(this, ref fanhuidizhi);
                                if (fanhuidizhi[0] == "1")
                                {
                                    // When remote mode is already stored as on, the server row is
                                    // renamed as well. When it is off, only the local data is
                                    // changed.
                                    if (Form1denglu.main.qiyongyuancheng == "1")
                                    {

                                        SqlConnection conn1b = new SqlConnection(ov);
                                        // "555" means no server row uses the new name. The loop
                                        // overwrites it with the serial of any row that already
                                        // carries the new name.
                                        string aasd = "555";
                                        try
                                        {
                                            string d1d = "select liushuihao from gongsiliebiao where gongsi = @gongsi";
                                            SqlCommand cmd1a = new SqlCommand(d1d, conn1b);
                                            cmd1a.Parameters.AddWithValue("@gongsi", textBox37.Text.Trim());
                                            conn1b.Open();
                                            SqlDataReader reader = cmd1a.ExecuteReader();
                                            while (reader.Read())
                                            {
                                                aasd = reader.GetValue(0).ToString();
                                            }
                                            reader.Close();
                                            conn1b.Close();
                                        }
                                        catch
                                        {
                                            aasd = "连接出错";
                                        }
                                        finally
                                        {
                                            conn1b.Close();
                                        }

                                        // On a connection error the handler ends with nothing
                                        // saved and no message.
                                        if (aasd != "连接出错")
                                        {
                                            // A rename is allowed when the new name is free on the
                                            // server, or when the row holding the new name is the
                                            // row being renamed and the local serial (textBox19)
                                            // equals the server serial found for the old name.
                                            if (aasd == "555" || (aasd == this.textBox18.Text && textBox19.Text == this.textBox18.Text))
                                            {
                                                // Answering No leaves both databases unchanged and
                                                // ends the handler without closing the form.
                                                if (MessageBox.Show("严重警告提示！！您确定仍要继续设置吗？？？？", "您想将本地数据和远程服务器数据的公司名称【" + Form1denglu.main.gongsi + "】 都将更改为【" + textBox37.Text.Trim() + "】么 ！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                                {
                                                    // The new names go into diqu, gongsi and quhao, and
                                                    // the stored old names into the columns ending in 2.
                                                    // The update is keyed by the serial in textBox18, so
                                                    // the server row keeps its previous identity next to
                                                    // the new one.
                                                    string d1 = "UPDATE gongsiliebiao SET diqu = @diqu,gongsi = @gongsi,quhao = @quhao,diqu2 = @diqu2,gongsi2 = @gongsi2,quhao2 = @quhao2 where liushuihao=@liushuihao";
                                                    SqlConnection conn1 = new SqlConnection(ov);
                                                    try
                                                    {

                                                        SqlCommand cmd1 = new SqlCommand(d1, conn1);
                                                        cmd1.Parameters.AddWithValue("@diqu", textBox36.Text.Trim());
                                                        cmd1.Parameters.AddWithValue("@gongsi", textBox37.Text.Trim());
                                                        cmd1.Parameters.AddWithValue("@quhao", textBox38.Text.Trim());
                                                        cmd1.Parameters.AddWithValue("@diqu2", Form1denglu.main.diqu ?? "");
                                                        cmd1.Parameters.AddWithValue("@gongsi2", Form1denglu.main.gongsi ?? "");
                                                        cmd1.Parameters.AddWithValue("@quhao2", Form1denglu.main.quhao ?? "");
                                                        cmd1.Parameters.AddWithValue("@liushuihao", this.textBox18.Text);
                                                        conn1.Open();
                                                        cmd1.ExecuteNonQuery();
                                                        conn1.Close();
                                                    }
                                                    catch
                                                    {
                                                        MessageBox.Show("远程连接出错!", "保存失败!");
                                                        // The handler returns before any local change, so a
                                                        // failed server update leaves the local database as
                                                        // it was.
                                                        return;
                                                    }
                                                    finally
                                                    {
                                                        conn1.Close();
                                                    }
                                                    try
                                                    {
                                                        // The same rename is applied to every local
                                                        // gongsiliebiao row; there is no WHERE filter. The
                                                        // old names are read from Form1denglu.main here, so
                                                        // this must run before jibenbaocunyuancheng replaces
                                                        // them with the form values. Unlike the server
                                                        // update, errors here are ignored.
                                                        string myCommand3 = "UPDATE gongsiliebiao SET diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "',quhao = '" + Zhuanyi(textBox38.Text.Trim()) + "',diqu2 = '" + Zhuanyi(Form1denglu.main.diqu) + "',gongsi2 = '" + Zhuanyi(Form1denglu.main.gongsi) + "',quhao2 = '" + Zhuanyi(Form1denglu.main.quhao) + "' where liushuihao='" + Zhuanyi(this.textBox18.Text) + "'";
                                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand3);
                                                    }
                                                    catch
                                                    {

                                                    }
                                                    // The local tables are restamped first, then the
                                                    // settings row is saved, which also updates the
                                                    // shared object. After that the form closes.
                                                    gengxinbendi();
                                                    jibenbaocunyuancheng();
                                                    this.Close();
                                                    return;
                                                }

                                            }
                                            else
                                            {
                                                MessageBox.Show("您想将【" + Form1denglu.main.gongsi + "】 改为 【" + textBox37.Text.Trim() + "】但是 服务器上已存在【" + textBox37.Text.Trim() + "】！", "严重警告提示！！！！保 存 失 败！！！！");
                                                return;
                                            }

                                        }



                                    }
                                    else
                                    {

                                        // Remote mode is not yet on, so the rename is applied
                                        // locally only and the server is left alone.
                                        gengxinbendi();
                                        jibenbaocunyuancheng();
                                        this.Close();
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                #region
                                // These are the defaults for the total and the two date texts. If
                                // the server read fails or returns no row, they stay in place and
                                // the start-date check below rejects the save.
                                string shijijiezhi = "2011-01-01";
                                string shijiqibu = "2011-01-01";
                                double zongshu = 50000;
                                // With checkBox3 ticked and a connected result, the server read is
                                // skipped. The shared lianwangliushuiceguo flag is set, and a
                                // large fixed total and far-future fixed date texts are used. The
                                // boxes get a short date form, while the variables get the full
                                // form that is checked below.
                                if (checkBox3.Checked && Form1denglu.main.shifoukeshangwang().Length == 0)
                                {
                                    Form1denglu.main.lianwangliushuiceguo = true;
                                    this.textBox24.Text = "50000000";
                                    this.textBox25.Text = "29-11-11";
                                    this.textBox23.Text = "29-11-11";
                                    zongshu = 50000000;
                                    shijijiezhi = "2029-11-11";
                                    shijiqibu = "2029-11-11";
                                }
                                else
                                {
                                    // Reads the total and the two dates from the server row whose
                                    // serial is '000'. A conversion failure on a row restores the
                                    // defaults; a connection failure is ignored and the defaults
                                    // stay.
                                    string d1d = "select top 1 zongshu,weitiaoshijian,gengxinshijian from gongsiliebiao where liushuihao = '000'";
                                    SqlConnection conn1c = new SqlConnection(ov);
                                    try
                                    {
                                        conn1c.Open();
                                        SqlCommand cmd1a = new SqlCommand(d1d, conn1c);
                                        SqlDataReader reader = cmd1a.ExecuteReader();
                                        while (reader.Read())
                                        {
                                            try
                                            {
                                                zongshu = reader.GetDouble(0);
                                                // The dates are written as yyyy-MM-dd like the defaults above, so the
                                                // 2011-01-01 check below holds whatever the culture's date format.
                                                shijijiezhi = reader.GetDateTime(1).ToString("yyyy-MM-dd HH:mm:ss");
                                                shijiqibu = reader.GetDateTime(2).ToString("yyyy-MM-dd HH:mm:ss");
                                                shijijiezhi = shijijiezhi.Substring(0, Form1denglu.main.kongge(shijijiezhi));
                                                shijiqibu = shijiqibu.Substring(0, Form1denglu.main.kongge(shijiqibu));
                                            }
                                            catch
                                            {
                                                zongshu = 50000;
                                                shijijiezhi = "2011-01-01";
                                                shijiqibu = "2011-01-01";
                                            }

                                        }
                                        reader.Close();
                                        conn1c.Close();

                                    }
                                    catch
                                    {


                                    }
                                    finally
                                    {

                                        conn1c.Close();
                                    }
                                    // These boxes are what the insert statements read later.
                                    // textBox24 is parsed with double.Parse, so the total shown
                                    // here is parsed back in the same current culture.
                                    this.textBox24.Text = zongshu.ToString();
                                    this.textBox25.Text = shijijiezhi;
                                    this.textBox23.Text = shijiqibu;
                                }
                                // A start date that still matches the default text means the
                                // server row has not been set up, so the save stops. The fixed
                                // value used with checkBox3 does not match it.
                                if (shijiqibu.Contains("11-01-01"))
                                {
                                    MessageBox.Show("保存失败！请联系：13000000000 张工 协助您初始化设置 服务器起止日期！");
                                    return;

                                }
                                #endregion
                                // Three registration cases follow. A first registration happens
                                // when nothing is stored yet or the local serial is '000'. A
                                // re-registration happens when the server has no serial but the
                                // local one is longer than four characters. A confirmation happens
                                // when the server and local serials are equal. Any other
                                // combination is refused.
                                if (Form1denglu.main.gongsi == "未设置" || textBox19.Text == "000")
                                {

                                    #region
                                    if (huoqugongsi != "连接出错")
                                    {
                                        // A new row is inserted only when the lookup found no row
                                        // for the typed company.
                                        if (huoqugongsi == "不存在该公司")
                                        {
                                            SqlConnection conn = new SqlConnection(ov);
                                            // The new serial is the current local time to the
                                            // second in yyyyMMddHHmmss form, which is 14 digits.
                                            string liushuihaodq = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                                            try
                                            {
                                                string myCommand32 = "INSERT INTO gongsiliebiao(liushuihao,diqu,quhao,gongsi,diqu2,quhao2,gongsi2";

                                                // The old-identity columns get the not-modified
                                                // marker, because a new row has no previous names.
                                                myCommand32 += ",ftpServerIP,ftpPassword,ftpUser,zongshu,weitiaoshijian,gengxinshijian,ftpwwwcom)" + "values(@liushuihao,@diqu,@quhao,@gongsi,'未修改','未修改','未修改',@ftpServerIP,@ftpPassword,@ftpUser,@zongshu,@weitiaoshijian,@gengxinshijian,@ftpwwwcom)";
                                                // The total is parsed before the connection opens.
                                                // Only SqlException is turned into the error text.
                                                double zongshucanshu = double.Parse(textBox24.Text);
                                                conn.Open();
                                                SqlCommand myCommand = new SqlCommand(myCommand32, conn);
                                                myCommand.Parameters.AddWithValue("@liushuihao", liushuihaodq);
                                                myCommand.Parameters.AddWithValue("@diqu", this.textBox36.Text);
                                                myCommand.Parameters.AddWithValue("@quhao", this.textBox38.Text);
                                                myCommand.Parameters.AddWithValue("@gongsi", this.textBox37.Text);
                                                myCommand.Parameters.AddWithValue("@ftpServerIP", this.textBox22.Text);
                                                myCommand.Parameters.AddWithValue("@ftpPassword", this.textBox21.Text);
                                                myCommand.Parameters.AddWithValue("@ftpUser", this.textBox20.Text);
                                                myCommand.Parameters.AddWithValue("@zongshu", zongshucanshu);
                                                // Both dates are sent as text with a fixed time of
                                                // day appended to the date text from the boxes.
                                                myCommand.Parameters.AddWithValue("@weitiaoshijian", textBox25.Text + " 11:11:11");
                                                myCommand.Parameters.AddWithValue("@gengxinshijian", textBox23.Text + " 11:11:11");
                                                myCommand.Parameters.AddWithValue("@ftpwwwcom", textBox26.Text);
                                                myCommand.ExecuteNonQuery();
                                                conn.Close();
                                            }
                                            catch (SqlException)
                                            {
                                                huoqugongsi = "连接出错";

                                            }
                                            finally
                                            {
                                                conn.Close();
                                            }

                                            if (huoqugongsi != "连接出错")
                                            {
                                                try
                                                {
                                                    // All local gongsiliebiao rows get the new serial
                                                    // and names, and the not-modified marker in the
                                                    // old-identity columns.
                                                    string myCommand3 = "UPDATE gongsiliebiao set liushuihao= '" + Zhuanyi(liushuihaodq) + "',diqu='" + Zhuanyi(this.textBox36.Text) + "',quhao='" + Zhuanyi(this.textBox38.Text) + "',gongsi='" + Zhuanyi(this.textBox37.Text) + "',diqu2='未修改',quhao2='未修改',gongsi2='未修改'";
                                                    // banbenhao is parsed as a number, and only values
                                                    // above 10.46 also write the FTP columns. Example:
                                                    // "10.5" gives 10.5, so they are written; "10.4"
                                                    // leaves them out. A parse failure is caught and the
                                                    // local update is skipped.
                                                    double nowdb = double.Parse(Form1denglu.main.banbenhao);
                                                    if (nowdb > 10.46)
                                                    {
                                                        string hostpassword = this.textBox21.Text;
                                                        myCommand3 = myCommand3 + ",ftpServerIP='" + Zhuanyi(this.textBox22.Text) + "',ftpPassword='" + Zhuanyi(hostpassword) + "',ftpUser='" + Zhuanyi(this.textBox20.Text) + "',ftpwwwcom = '" + Zhuanyi(this.textBox26.Text) + "'";
                                                    }
                                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand3);

                                                }
                                                catch (Exception)
                                                {

                                                }

                                                // The local data tables are restamped only after the
                                                // server insert succeeded.
                                                this.gengxinbendi();
                                            }
                                            else
                                            {

                                                MessageBox.Show("远程连接出错!", "保存失败!");
                                            }

                                            // The static FTP settings on Form2main are set whether
                                            // or not the insert worked. A placeholder password is
                                            // replaced by a fixed default before the image server
                                            // is created for the new serial.
                                            Form2main.ftpServerIP = this.textBox22.Text;
                                            Form2main.ftpUser = this.textBox20.Text;
                                            if (this.textBox21.Text == "未设置")
                                            {
                                                Form2main.ftpPassword = "<ftp-password>";
                                            }
                                            else
                                            {
                                                Form2main.ftpPassword = this.textBox21.Text;
                                            }
                                            chuangjiantupianfuwuqi(liushuihaodq);

                                            // FuwuqiSql is set before chuangjianchufaqi and again
                                            // before zhixingpeizhigengxin, in each case only when
                                            // the insert did not fail.
                                            if (huoqugongsi != "连接出错")
                                            {
                                                Form1denglu.main.FuwuqiSql = ov;
                                                chuangjianchufaqi();
                                            }
                                            // The settings row is saved even after a failed
                                            // insert, so the local settings take the form values
                                            // in either case.
                                            jibenbaocunyuancheng();

                                            if (huoqugongsi != "连接出错")
                                            {
                                                Form1denglu.main.FuwuqiSql = ov;
                                                progressBar1.Maximum = 100;
                                                progressBar1.Visible = true;
                                                // The progress bar gets a range of 0 to 100 and is
                                                // shown before the "shouchuan" configuration upload
                                                // starts.
                                                zhixingpeizhigengxin("shouchuan");
                                            }

                                        }
                                        else
                                        {
                                            // On a first registration, a company name that already
                                            // exists on the server is refused, and nothing is
                                            // written.
                                            MessageBox.Show(this.textBox37.Text + "  该公司名称！已存在！请务重复添加！如您是重装了系统，请用备份恢复功能，恢复数据库！调取以前的保存设置！", "保存失败！");
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("远程连接出错!", "保存失败!");
                                    }
                                    #endregion
                                }
                                else if (textBox18.Text.Trim().Length == 0 && textBox19.Text.Trim().Length > 4)
                                {
                                    // The server has no serial for this company, but the local
                                    // database does. Only a Yes answer adds the row again.
                                    if (MessageBox.Show("远程联网端，已经将您这个公司名，从列表里删除了，您确定要继续增加吗？", "异常警告提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        SqlConnection conn = new SqlConnection(ov);
                                        try
                                        {
                                            string myCommand32 = "INSERT INTO gongsiliebiao(liushuihao,diqu,quhao,gongsi,diqu2,quhao2,gongsi2";

                                            myCommand32 += ",ftpServerIP,ftpPassword,ftpUser,zongshu,weitiaoshijian,gengxinshijian,ftpwwwcom)" + "values(@liushuihao,@diqu,@quhao,@gongsi,'未修改','未修改','未修改',@ftpServerIP,@ftpPassword,@ftpUser,@zongshu,@weitiaoshijian,@gengxinshijian,@ftpwwwcom)";
                                            double zongshucanshu = double.Parse(textBox24.Text);
                                            conn.Open();
                                            SqlCommand myCommand = new SqlCommand(myCommand32, conn);
                                            // The existing local serial from textBox19 is reused
                                            // instead of a new time-based one, so the server row
                                            // matches the local data that already carries it.
                                            myCommand.Parameters.AddWithValue("@liushuihao", textBox19.Text.Trim());
                                            myCommand.Parameters.AddWithValue("@diqu", this.textBox36.Text);
                                            myCommand.Parameters.AddWithValue("@quhao", this.textBox38.Text);
                                            myCommand.Parameters.AddWithValue("@gongsi", this.textBox37.Text);
                                            myCommand.Parameters.AddWithValue("@ftpServerIP", this.textBox22.Text);
                                            myCommand.Parameters.AddWithValue("@ftpPassword", this.textBox21.Text);
                                            myCommand.Parameters.AddWithValue("@ftpUser", this.textBox20.Text);
                                            myCommand.Parameters.AddWithValue("@zongshu", zongshucanshu);
                                            myCommand.Parameters.AddWithValue("@weitiaoshijian", textBox25.Text + " 11:11:11");
                                            myCommand.Parameters.AddWithValue("@gengxinshijian", textBox23.Text + " 11:11:11");
                                            myCommand.Parameters.AddWithValue("@ftpwwwcom", textBox26.Text);
                                            myCommand.ExecuteNonQuery();
                                            conn.Close();
                                        }
                                        catch (SqlException)
                                        {
                                            huoqugongsi = "连接出错";

                                        }
                                        finally
                                        {
                                            conn.Close();
                                        }
                                        // On this path the image server, the local restamp and the
                                        // settings save run whether or not the insert succeeded.
                                        // Only the trigger and upload steps depend on success.
                                        chuangjiantupianfuwuqi(textBox19.Text.Trim());
                                        gengxinbendi();
                                        jibenbaocunyuancheng();

                                        if (huoqugongsi != "连接出错")
                                        {
                                            Form1denglu.main.FuwuqiSql = ov;
                                            chuangjianchufaqi();
                                        }
                                        if (huoqugongsi != "连接出错")
                                        {
                                            Form1denglu.main.FuwuqiSql = ov;
                                            progressBar1.Maximum = 100;
                                            progressBar1.Visible = true;
                                            zhixingpeizhigengxin("shouchuan");
                                        }
                                    }

                                }
                                else if (textBox18.Text.Trim() == textBox19.Text.Trim())
                                {
                                    // Server and local serials agree, so nothing is written to the
                                    // server. Only the local save, the trigger creation and the
                                    // configuration upload run.
                                    gengxinbendi();
                                    jibenbaocunyuancheng();
                                    if (huoqugongsi != "连接出错")
                                    {
                                        Form1denglu.main.FuwuqiSql = ov;
                                        chuangjianchufaqi();
                                    }
                                    if (huoqugongsi != "连接出错")
                                    {
                                        Form1denglu.main.FuwuqiSql = ov;
                                        progressBar1.Maximum = 100;
                                        progressBar1.Visible = true;
                                        zhixingpeizhigengxin("shouchuan");
                                    }
                                }
                                else
                                {
                                    // A different serial on the server means another site already
                                    // uploads under this company name, so the save is refused.
                                    MessageBox.Show("--服务器已有一个分点：" + textBox37.Text.Trim() + " 正在上传数据，经验证与您的数据库不符！", "保存失败！");
                                    return;


                                }


                            }

                        }
                        else
                        {
                            MessageBox.Show("数据密码没有输入", "远程联网保存失败！");
                            return;
                        }
                }
            }
            else
            {//不开通联网功能时的设置开始处

                // Local-only mode: an empty database, server or password field gets its default
                // value before saving, so the settings row never stores blanks.
                if (textBox12.Text.Trim().Length == 0)
                {
                    textBox12.Text = "未开通";
                }
                if (textBox13.Text.Trim().Length == 0)
                {
                    textBox13.Text = "1119.vh.weighhost.example";
                }

                if (textBox16.Text.Trim().Length == 0)
                {
                    textBox16.Text = "<db-password>";
                }
                // Switching off remote mode that is stored as on needs a confirmation. Answering
                // No saves nothing and does not restart.
                if (Form1denglu.main.qiyongyuancheng == "1" && !checkBox1.Checked)
                {

                    if (MessageBox.Show("您确定不再使用远程联网了吗？", "关闭远程联网提示！！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {

                        gengxinbendi();
                        jibenbaocunyuancheng();
                        MessageBox.Show("保存成功！");
                        // The application restarts so the rest of the program starts again with
                        // the saved settings.
                        System.Windows.Forms.Application.Restart();
                    }
                }
                else
                {

                    gengxinbendi();
                    jibenbaocunyuancheng();
                    MessageBox.Show("保存成功！");
                    System.Windows.Forms.Application.Restart();
                }

            }//不开通联网功能时的设置结束处
        }



        /// <summary>
        /// Doubles every single quote so a value fits inside a single-quoted SQL literal, and turns
        /// null into an empty string. Example: ab'c becomes ab''c.
        /// </summary>
        private static string Zhuanyi(string zhi)
        {
            return (zhi ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Builds one UPDATE on the local Color table with no WHERE filter, so every row gets the
        /// settings. Each matching field on Form1denglu.main is assigned before the statement runs.
        /// A failed write is ignored, while the shared object already holds the new values.
        /// </summary>
        private void jibenbaocunyuancheng()
        {
            try
            {
                string myCommand;


                myCommand = ("UPDATE Color set fuwuqi= '" + Zhuanyi(textBox12.Text) + "',fuwiqiip = '" + Zhuanyi(textBox13.Text) + "',");
                // xiugailiudang and xiugaiyuanyin are set to '1' on every save, both in the table
                // and on the shared object.
                Form1denglu.main.xiugailiudang = "1";
                myCommand = myCommand + "xiugailiudang ='1',";
                Form1denglu.main.xiugaiyuanyin = "1";
                myCommand = myCommand + "xiugaiyuanyin ='1',";
                myCommand = myCommand + "bangdanlujing ='" + Zhuanyi(textBox17.Text) + "',";
                Form1denglu.main.bangdanlujing = textBox17.Text;
                myCommand = myCommand + "diqu ='" + Zhuanyi(textBox36.Text) + "',";
                myCommand = myCommand + "gongsi ='" + Zhuanyi(textBox37.Text) + "',";
                myCommand = myCommand + "quhao ='" + Zhuanyi(textBox38.Text) + "',";
                myCommand = myCommand + "fuwumima ='" + Zhuanyi(textBox16.Text) + "',";
                Form1denglu.main.fuwumima = textBox16.Text;
                Form1denglu.main.diqu = textBox36.Text;
                Form1denglu.main.gongsi = textBox37.Text;
                Form1denglu.main.quhao = textBox38.Text;
                // The online tick becomes qiyongyuancheng '1' or '0'. The save handler reads this
                // field to decide whether a later rename also changes the server.
                if (checkBox1.Checked)
                {
                    myCommand = myCommand + "qiyongyuancheng = '1',";
                    Form1denglu.main.qiyongyuancheng = "1";
                }
                else
                {
                    myCommand = myCommand + "qiyongyuancheng = '0',";
                    Form1denglu.main.qiyongyuancheng = "0";
                }
                // radioButton1 stores shangchuanmoshi '0', otherwise '1'. This clause ends the SET
                // list without a trailing comma, so any column added after it needs its own comma.
                if (radioButton1.Checked)
                {
                    myCommand = myCommand + "shangchuanmoshi = '0'";
                    Form1denglu.main.shangchuanmoshi = "0";
                }
                else
                {
                    myCommand = myCommand + "shangchuanmoshi = '1'";
                    Form1denglu.main.shangchuanmoshi = "1";
                }
                Form1denglu.main.fuwuqi = textBox12.Text;
                Form1denglu.main.fuwiqiip = textBox13.Text;
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stamps the trimmed region and company onto every row of each listed local table; only
        /// chengzhong also gets quhao. Most updates are not wrapped in try, so a failure stops the
        /// method and leaves the later tables unchanged. bei6, Color, pass and yuzhuang are
        /// wrapped.
        /// </summary>
        private void gengxinbendi()
        {
            string myCommand2 = "UPDATE chengzhong set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "',quhao = '" + Zhuanyi(textBox38.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE danwei set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE chengzhong1 set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);

            myCommand2 = "UPDATE chengzhong2 set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE pinming set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE guige set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE yucunkuan set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE Gongsi set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            // jinchuhuo also gets liushuiysxiao and koujianei. checkBox5 wins over checkBox6, and
            // neither ticked gives '0'. The shared object receives the same codes.
            myCommand2 = "UPDATE jinchuhuo set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";
            if (checkBox5.Checked)
            {
                myCommand2 = myCommand2 + ",liushuiysxiao = '11'";
                Form1denglu.main.liushuiysxiao = "11";
            }
            else if (checkBox6.Checked)
            {
                myCommand2 = myCommand2 + ",liushuiysxiao = '22'";
                Form1denglu.main.liushuiysxiao = "22";
            }
            else
            {
                myCommand2 = myCommand2 + ",liushuiysxiao = '0'";
                Form1denglu.main.liushuiysxiao = "0";
            }
            // The remote-image tick becomes koujianei '11' or '0'. An earlier step in the save
            // handler may have cleared it when the FTP server was too short.
            if (checkBox4.Checked)
            {
                myCommand2 = myCommand2 + ",koujianei = '11'";
                Form1denglu.main.koujianei = "11";
            }
            else
            {
                myCommand2 = myCommand2 + ",koujianei = '0'";
                Form1denglu.main.koujianei = "0";
            }
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE liushuihao set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE zhineng set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE bei1 set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE bei2 set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE bei3 set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE bei4 set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            myCommand2 = "UPDATE bei5 set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            try
            {
                myCommand2 = "UPDATE bei6 set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            }
            catch
            {
            }

            myCommand2 = "UPDATE bei7 set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            try
            {
                myCommand2 = "UPDATE Color set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            }
            catch { }

            try
            {
                myCommand2 = "UPDATE pass set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            }
            catch { }

            // A failed yuzhuang update is taken as a missing table, and the table is created. The
            // new table starts empty with placeholder defaults for company and region, so it is
            // not stamped in this call. Errors during creation are ignored.
            try
            {
                myCommand2 = "UPDATE yuzhuang set diqu = '" + Zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + Zhuanyi(textBox37.Text.Trim()) + "'";

                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand2);
            }
            catch
            {
                try
                {
                    string myCommand = @"CREATE TABLE [yuzhuang] (
                [ID] int identity(1,1) primary key NOT NULL,
                [liushuihao] nvarchar (18) NULL,
                [chehao] nvarchar (20) NULL,
                [pinming] nvarchar (30) NULL,
                [danwei] nvarchar (36) NULL,
                [guige] nvarchar (30) NULL,
                [bei1] nvarchar (30) NULL,
                [bei2] nvarchar (30) NULL,
                [bei3] nvarchar (30) NULL,
                [pizhong] float default 0,
                [riqi] datetime,
                [maozhong] float default 0,
                [danjia] float default 0,
                [name] nvarchar (6),
                [beiyong2] nvarchar (10) default '0',
                [beiyong3] float default 0,
                [xpdayincishu] float default 0,
                [kahaoepc] nvarchar (32) default '_',
                [bei4] nvarchar (30) NULL,
                [bei5] nvarchar (30) NULL,
                [bei6] nvarchar (30) NULL,
                [bei7] nvarchar (30) NULL,
                [gongsi] nvarchar (15) default '未设置',
                [diqu] nvarchar (10) default '未设置',
                [shangchuan] nvarchar (6) default '未上传'
                )";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, myCommand);
                }
                catch
                {
                }
            }
        }

    }
}
