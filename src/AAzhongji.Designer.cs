namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {
        public void shuruchehao()
        {
            string num = textBox3.Text.Length.ToString();
            if (int.Parse(num) >= Form1denglu.main.chehaozuishao)
            {
                qingchu();
                if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相乘")
                {
                    try
                    {
                        if (comboBox1.Text.Trim().Length == 0)
                        {
                            comboBox1.Text = comboBox1.Items[0].ToString();
                        }
                    }
                    catch { }
                }
                button19.Enabled = true;
                button20.Enabled = true;
                textBox43.ReadOnly = false;
                textBox37.ReadOnly = false;
                if (Form1denglu.main.kou1xiao != "11")
                {
                    textBox39.ReadOnly = false;
                }
                textBox41.ReadOnly = false;
                textBox2.ReadOnly = false;
                textBox6.ReadOnly = false;
                textBox7.ReadOnly = false;
                textBox1.ReadOnly = false;
                textBox8.ReadOnly = false;
                textBox4.ReadOnly = false;
                textBox12.ReadOnly = false;
                textBox11.ReadOnly = false;
                textBox9.ReadOnly = false;
                textBox5.ReadOnly = false;
                textBox6.Enabled = true;
                textBox7.Enabled = true;
                textBox5.Enabled = true;
                comboBox1.Enabled = true;
                label21.BackColor = System.Drawing.Color.PaleGreen;
                label22.BackColor = System.Drawing.Color.PaleGreen;
                label23.BackColor = System.Drawing.Color.PaleGreen;
                string chehao = chehaoBox.Text.Trim() + textBox3.Text;
                button4.Enabled = true;
                button4.BackColor = System.Drawing.Color.PaleGreen;
                button6.BackColor = System.Drawing.Color.Transparent;
                if (maopi == "mz")
                {
                    textBox8.Enabled = true;
                    if (Form1denglu.main.qiyongchaoxian != "0")
                    {
                        string sql4 = "select shangxian from chaoxianxinxi where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'";
                        try
                        {
                            System.Data.DataTable leixing4 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql4);
                            foreach (System.Data.DataRow p in leixing4.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    chaoxianzhong = double.Parse(p[0].ToString()) * 1000;
                                }
                                else
                                {
                                    chaoxianzhong = double.Parse(p[0].ToString().ToString());
                                }
                            }
                        }
                        catch
                        { }
                    }
                    if (Form1denglu.main.qiyongxiaoshou != "0")
                    {
                        string xiaoshou = "";
                        System.DateTime beixiao = System.DateTime.Now;
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            xiaoshou = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between #" + beixiao.AddDays(-2) + "# and #" + beixiao + "#";
                        }
                        else
                        {
                            xiaoshou = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between '" + beixiao.AddDays(-2) + "' and '" + beixiao + "'";
                        }
                        try
                        {
                            System.Data.DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xiaoshou);
                            foreach (System.Data.DataRow dr in table.Rows)
                            {
                                comboBox2.Text = dr["pinming"].ToString();
                                huayanlishui = dr["liushuihao"].ToString();
                                label2.Text = huayanlishui;
                                label2.Location = new System.Drawing.Point(180, 19);
                                comboBox3.Text = dr["danwei"].ToString();
                                comboBox4.Text = dr["guige"].ToString();
                                comboBox5.Text = dr["bei1"].ToString();
                                comboBox6.Text = dr["bei2"].ToString();
                                comboBox7.Text = dr["bei3"].ToString();
                                comboBox8.Text = dr["bei4"].ToString();
                                comboBox9.Text = dr["bei5"].ToString();
                                comboBox11.Text = dr["bei6"].ToString();
                                comboBox12.Text = dr["bei7"].ToString();
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox5.Text = System.Convert.ToString(dr["kou1"]);
                                    }
                                    else
                                    {
                                        textBox5.Text = System.Convert.ToString(System.Convert.ToDouble(dr["kou1"]) / 1000);
                                    }
                                }
                                else
                                {
                                    textBox5.Text = System.Convert.ToString(dr["kou1"]);
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox6.Text = System.Convert.ToString(dr["yuanfa"]);
                                }
                                else
                                {
                                    textBox6.Text = System.Convert.ToString(System.Convert.ToDouble(dr["yuanfa"]) / 1000);
                                }
                                textBox4.Text = System.Convert.ToString(dr["danjia"]);
                                textBox37.Text = System.Convert.ToString(dr["yunfeidanjia"]);
                                textBox9.Text = System.Convert.ToString(dr["jine"]);
                                textBox39.Text = System.Convert.ToString(dr["yunfei"]);
                            }
                        }
                        catch { }
                    }
                    if (Form1denglu.main.qiyongxp == "2")
                    {
                        try
                        {
                            string sql3 = "select pinming,danwei,guige,bei1,bei2,bei3,pizhong,riqi,name from yuzhuang ";
                            sql3 = sql3 + " where chehao ='" + chehao.Trim().Replace("'", "''") + "' and beiyong3 = 0";
                            System.Data.DataTable leixing3 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql3);
                            foreach (System.Data.DataRow p in leixing3.Rows)
                            {
                                if (comboBox2.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.pinmingxiala == "1" && p["pinming"].ToString().Length > 0)
                                    {
                                        comboBox2.Items.Remove(p["pinming"].ToString());
                                        comboBox2.Items.Add(p["pinming"].ToString());
                                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(p["pinming"].ToString());
                                    }
                                    else
                                    {
                                        comboBox2.Text = p["pinming"].ToString();
                                    }
                                }
                                if (comboBox3.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danweixiala == "1" && p["danwei"].ToString().Length > 0)
                                    {
                                        comboBox3.Items.Remove(p["danwei"].ToString());
                                        comboBox3.Items.Add(p["danwei"].ToString());
                                        comboBox3.SelectedIndex = comboBox3.Items.IndexOf(p["danwei"].ToString());
                                    }
                                    else
                                    {
                                        comboBox3.Text = p["danwei"].ToString();
                                    }
                                }
                                if (comboBox4.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.guigexiala == "1" && p["guige"].ToString().Length > 0)
                                    {
                                        comboBox4.Items.Remove(p["guige"].ToString());
                                        comboBox4.Items.Add(p["guige"].ToString());
                                        comboBox4.SelectedIndex = comboBox4.Items.IndexOf(p["guige"].ToString());
                                    }
                                    else
                                    {
                                        comboBox4.Text = p["guige"].ToString();
                                    }
                                }
                                if (comboBox5.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei1xiala == "1" && p["bei1"].ToString().Length > 0)
                                    {
                                        comboBox5.Items.Remove(p["bei1"].ToString());
                                        comboBox5.Items.Add(p["bei1"].ToString());
                                        comboBox5.SelectedIndex = comboBox5.Items.IndexOf(p["bei1"].ToString());
                                    }
                                    else
                                    {
                                        comboBox5.Text = p["bei1"].ToString();
                                    }
                                }
                                if (comboBox6.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei2xiala == "1" && p["bei2"].ToString().Length > 0)
                                    {
                                        comboBox6.Items.Remove(p["bei2"].ToString());
                                        comboBox6.Items.Add(p["bei2"].ToString());
                                        comboBox6.SelectedIndex = comboBox6.Items.IndexOf(p["bei2"].ToString());
                                    }
                                    else
                                    {
                                        comboBox6.Text = p["bei2"].ToString();
                                    }
                                }
                                if (comboBox7.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei3xiala == "1" && p["bei3"].ToString().Length > 0)
                                    {
                                        comboBox7.Items.Remove(p["bei3"].ToString());
                                        comboBox7.Items.Add(p["bei3"].ToString());
                                        comboBox7.SelectedIndex = comboBox7.Items.IndexOf(p["bei3"].ToString());
                                    }
                                    else
                                    {
                                        comboBox7.Text = p["bei3"].ToString();
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    try
                    {
                        string sql2 = "select liushuihao,pinming,danwei,pizhong,pizhongshijian,pizhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeijine,yunfeidaxie,kouhuokuan,tiaoma,kahao from chengzhong ";
                        if (beijingshezhi == "√")
                        {
                            sql2 = sql2 + " where " + Form1denglu.main.dangriziduan + " and chehao ='" + chehao.Trim().Replace("'", "''") + "' and wancheng='2'";
                        }
                        else
                        {
                            sql2 = sql2 + " where chehao ='" + chehao.Trim().Replace("'", "''") + "' and wancheng='2'";
                        }
                        try
                        {
                            System.Data.DataTable leixing2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql2);
                            foreach (System.Data.DataRow p in leixing2.Rows)
                            {
                                System.DateTime dt = System.DateTime.Now;
                                System.DateTime dt2 = System.DateTime.Parse(p[4].ToString());
                                System.TimeSpan cha = dt.Subtract(dt2);
                                int time = int.Parse(cha.TotalMinutes.ToString().Substring(0, cha.TotalMinutes.ToString().IndexOf(".")));
                                liushuihaol.Text = p[0].ToString();
                                if (xianzhishijian != 0)
                                {
                                    if (time < 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show("上次过磅时间：" + dt2.ToString() + "！本次过磅时间" + dt.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                        break;
                                    }
                                    else if (time < xianzhishijian)
                                    {
                                        xianzhixinxi = "本车: 上次过磅时间：" + dt2.ToString() + "！本次过磅时间" + dt.ToString() + "！  " + xianzhishijian + "分钟内不允许二次称重!";
                                    }
                                }
                                if (comboBox2.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.pinmingxiala == "1" && p[1].ToString().Trim().Length > 0)
                                    {
                                        comboBox2.Items.Remove(p[1].ToString());
                                        comboBox2.Items.Add(p[1].ToString());
                                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(p[1].ToString());
                                    }
                                    else
                                    {
                                        comboBox2.Text = p[1].ToString();
                                    }
                                }
                                if (comboBox3.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danweixiala == "1" && p[2].ToString().Trim().Length > 0)
                                    {
                                        comboBox3.Items.Remove(p[2].ToString());
                                        comboBox3.Items.Add(p[2].ToString());
                                        comboBox3.SelectedIndex = comboBox3.Items.IndexOf(p[2].ToString());
                                    }
                                    else
                                    {
                                        comboBox3.Text = p[2].ToString();
                                    }
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox1.Text = p[3].ToString();
                                }
                                else
                                {
                                    textBox1.Text = (double.Parse(p[3].ToString()) / 1000).ToString();
                                }
                                label22.Text = textBox1.Text;
                                pizhongsibangl.Text = p[5].ToString();
                                comboBox1.Text = p[6].ToString();
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox5.Text = (double.Parse(p[7].ToString())).ToString();
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    textBox5.Text = (double.Parse(p[7].ToString()) / 1000).ToString();
                                }
                                else
                                {
                                    textBox5.Text = (double.Parse(p[7].ToString())).ToString();
                                }
                                label38.Text = p[10].ToString();
                                textBox4.Text = p[11].ToString();
                                try
                                {
                                    if (textBox4.Text.Trim().Length > 0)
                                    {
                                        yiqiandanjia = double.Parse(textBox4.Text.Trim());
                                        yiqianpinming = comboBox2.Text.Trim();
                                        yiqiandanwei = comboBox3.Text.Trim();
                                    }
                                    else
                                    {
                                        yiqianpinming = "";
                                        yiqiandanjia = 0;
                                        yiqiandanwei = "";
                                    }
                                }
                                catch
                                {
                                    yiqianpinming = "";
                                    yiqiandanjia = 0;
                                    yiqiandanwei = "";
                                }
                                if (comboBox5.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei1xiala == "1" && p[12].ToString().Trim().Length > 0)
                                    {
                                        comboBox5.Items.Remove(p[12].ToString());
                                        comboBox5.Items.Add(p[12].ToString());
                                        comboBox5.SelectedIndex = comboBox5.Items.IndexOf(p[12].ToString());
                                    }
                                    else
                                    {
                                        comboBox5.Text = p[12].ToString();
                                    }
                                }
                                label39.Text = p[13].ToString();
                                if (comboBox6.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei1xiala == "1" && p[14].ToString().Trim().Length > 0)
                                    {
                                        comboBox6.Items.Remove(p[14].ToString());
                                        comboBox6.Items.Add(p[14].ToString());
                                        comboBox6.SelectedIndex = comboBox6.Items.IndexOf(p[14].ToString());
                                    }
                                    else
                                    {
                                        comboBox6.Text = p[14].ToString();
                                    }
                                }
                                if (comboBox4.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.guigexiala == "1" && p[15].ToString().Trim().Length > 0)
                                    {
                                        comboBox4.Items.Remove(p[15].ToString());
                                        comboBox4.Items.Add(p[15].ToString());
                                        comboBox4.SelectedIndex = comboBox4.Items.IndexOf(p[15].ToString());
                                    }
                                    else
                                    {
                                        comboBox4.Text = p[15].ToString();
                                    }
                                }
                                textBox9.Text = p[16].ToString();
                                dayincishu = double.Parse(p[17].ToString());
                                textBox11.Text = p[18].ToString();
                                textBox12.Text = p[19].ToString();
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox2.Text = p[20].ToString();
                                    textBox6.Text = p[21].ToString();
                                }
                                else
                                {
                                    if (Form1denglu.main.wulianxiao == "重量")
                                    {
                                        textBox2.Text = (double.Parse(p[20].ToString()) / 1000).ToString();
                                    }
                                    else
                                    {
                                        textBox2.Text = p[20].ToString();
                                    }
                                    textBox6.Text = (double.Parse(p[21].ToString()) / 1000).ToString();
                                }
                                zidingliushui.Text = p[22].ToString();
                                if (comboBox7.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei3xiala == "1" && p[23].ToString().Trim().Length > 0)
                                    {
                                        comboBox7.Items.Remove(p[23].ToString());
                                        comboBox7.Items.Add(p[23].ToString());
                                        comboBox7.SelectedIndex = comboBox7.Items.IndexOf(p[23].ToString());
                                    }
                                    else
                                    {
                                        comboBox7.Text = p[23].ToString();
                                    }
                                }
                                if (comboBox8.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei4xiala == "1" && p[24].ToString().Trim().Length > 0)
                                    {
                                        comboBox8.Items.Remove(p[24].ToString());
                                        comboBox8.Items.Add(p[24].ToString());
                                        comboBox8.SelectedIndex = comboBox8.Items.IndexOf(p[24].ToString());
                                    }
                                    else
                                    {
                                        comboBox8.Text = p[24].ToString();
                                    }
                                }
                                if (comboBox9.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei5xiala == "1" && p[25].ToString().Trim().Length > 0)
                                    {
                                        comboBox9.Items.Remove(p[25].ToString());
                                        comboBox9.Items.Add(p[25].ToString());
                                        comboBox9.SelectedIndex = comboBox9.Items.IndexOf(p[25].ToString());
                                    }
                                    else
                                    {
                                        comboBox9.Text = p[25].ToString();
                                    }
                                }
                                pzyichang = p[26].ToString();
                                ycxinxi = p[27].ToString();
                                comboBox11.Text = p[28].ToString().Replace("_", "");
                                comboBox12.Text = p[29].ToString().Replace("_", "");
                                textBox37.Text = p[30].ToString();
                                jinxiaoneil.Text = p[32].ToString();
                                chazhangliushui.Text = p["tebiewenzi"].ToString();
                                tebieshu1 = double.Parse(p["tebieshu1"].ToString());
                                tebieshu2 = double.Parse(p["tebieshu2"].ToString());
                                if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.yunfeixiao == "1")
                                {
                                    textBox39.Text = p["yunfeijine"].ToString();
                                    yuanlaiyunfei = textBox39.Text;
                                }
                                yuanlaiyunfeidaxie = p["yunfeidaxie"].ToString();
                                textBox43.Text = p["kouhuokuan"].ToString();
                                if (Form1denglu.main.qiyongtiaoma == "1")
                                {
                                    tiaomacode = p["tiaoma"].ToString();
                                    if (tiaomacode.Trim() == "0")
                                    {
                                        string jiebaohao = liushuihaol.Text.Substring(Form1denglu.main.kongge(liushuihaol.Text));
                                        jiebaohao = jiebaohao.Replace(" 0", "");
                                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + jiebaohao.Trim();
                                    }
                                }
                                if (Form1denglu.main.danshuang == "2")
                                {
                                    if (tebieshu1 == 1)
                                    {
                                        label55.Text = "①";
                                    }
                                    else if (tebieshu1 == 2)
                                    {
                                        label55.Text = "②";
                                    }
                                    else if (tebieshu1 == 3)
                                    {
                                        label55.Text = "③";
                                    }
                                    else if (tebieshu1 == 4)
                                    {
                                        label55.Text = "④";
                                    }
                                    else
                                    {
                                        label55.Text = "";
                                    }
                                }
                                try
                                {
                                    if (textBox11.Text.Trim() == "0")
                                    {
                                        textBox11.Text = "";
                                    }
                                    if (textBox37.Text.Trim() == "0")
                                    {
                                        textBox37.Text = "";
                                    }
                                    if (textBox4.Text.Trim() == "0")
                                    {
                                        textBox4.Text = "";
                                    }
                                    if (textBox12.Text.Trim() == "0")
                                    {
                                        textBox12.Text = "";
                                    }
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                    {
                                        Form1denglu.main.diaoqutupian(liushuihaol.Text, "pi");
                                    }
                                }
                                catch { }
                                pizhongshijianl.Text = dt2.ToString("yyyy-MM-dd HH:mm:ss");
                                checkBox2.Enabled = true;
                                Form1denglu.main.taoda = "填上毛重";
                                string kahao1 = p["kahao"].ToString();
                                try
                                {
                                    if (kahao1.Trim().Length > 4)
                                    {
                                        string sql13 = "select xingming,dizhi,tupian from chechehao where kahao='" + kahao1.Replace("'", "''") + "'";
                                        System.Data.DataTable table13 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql13);
                                        foreach (System.Data.DataRow dr in table13.Rows)
                                        {
                                            if ((Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55"))
                                            {
                                                string fileName = "";
                                                if (dr["dizhi"].ToString().Trim().Length > 15)
                                                {
                                                    label8.Text = dr["xingming"].ToString() + " " + System.Convert.ToString(dr["dizhi"]).Substring(0, 15);
                                                }
                                                else
                                                {
                                                    label8.Text = dr["xingming"].ToString() + " " + System.Convert.ToString(dr["dizhi"]);
                                                }
                                                label8.Visible = true;
                                                if (dr["tupian"] != System.DBNull.Value)
                                                {
                                                    byte[] picData = (byte[])dr["tupian"];
                                                    fileName = System.Windows.Forms.Application.StartupPath + "\\temp\\123.bmp";
                                                    if (showPicture != null)
                                                    {
                                                        showPicture.Dispose();
                                                    }
                                                    if (pictureBox2.Image != null)
                                                    {
                                                        pictureBox2.Image.Dispose();
                                                    }
                                                    if (System.IO.File.Exists(fileName))
                                                    {
                                                        System.IO.File.Delete(fileName);
                                                    }
                                                    System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                                    file.Write(picData, 0, picData.Length);
                                                    file.Flush();
                                                    file.Close();
                                                }
                                                showPicture = System.Drawing.Image.FromFile(fileName);
                                                pictureBox2.Image = showPicture;
                                                pictureBox2.Visible = true;
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { }
                        if (liushuihaol.Text.Trim().Length == 0)
                        {
                            string mohu = "select * from chechehao where chehao ='" + chehao.Trim().Replace("'", "''") + "'";
                            try
                            {
                                System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, mohu);
                                foreach (System.Data.DataRow p in dt.Rows)
                                {
                                    if (comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && p["danwei"].ToString().Trim().Length > 0)
                                        {
                                            comboBox3.Items.Remove(p["danwei"].ToString());
                                            comboBox3.Items.Add(p["danwei"].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(p["danwei"].ToString());
                                        }
                                        else
                                        {
                                            comboBox3.Text = p["danwei"].ToString();
                                        }
                                    }
                                    pizhongsibangl.Text = p["pizhongsibang"].ToString();
                                    pizhongshijianl.Text = System.Convert.ToDateTime(p["pizhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    liushuihaol.Text = p["liushuihao"].ToString();
                                    if (p["liushuihao"].ToString().Contains("预存"))
                                    {
                                        liushuihaol.Text = p["liushuihao"].ToString();
                                        chazhangliushui.Text = liushuihaol.Text;
                                        zidingliushui.Text = liushuihaol.Text;
                                        jinxiaoneil.Text = liushuihaol.Text;
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            textBox1.Text = p["pizhong"].ToString();
                                        }
                                        else
                                        {
                                            double pizhongkg = double.Parse(p["pizhong"].ToString()) / 1000;
                                            textBox1.Text = pizhongkg.ToString();
                                        }
                                        if (Form1denglu.main.qiyongshurupizhong == "1")
                                        {
                                            label22.Text = textBox1.Text;
                                        }
                                    }
                                    if (comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && p["pinming"].ToString().Length > 0)
                                        {
                                            comboBox2.Items.Remove(p["pinming"].ToString());
                                            comboBox2.Items.Add(p["pinming"].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(p["pinming"].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = p["pinming"].ToString();
                                        }
                                    }
                                    if (comboBox5.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && p["bei1"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox5.Items.Remove(p["bei1"].ToString());
                                            comboBox5.Items.Add(p["bei1"].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(p["bei1"].ToString());
                                        }
                                        else
                                        {
                                            comboBox5.Text = p["bei1"].ToString();
                                        }
                                    }
                                    label39.Text = "0";
                                    if (comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && p["guige"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox4.Items.Remove(p["guige"].ToString());
                                            comboBox4.Items.Add(p["guige"].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(p["guige"].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = p["guige"].ToString();
                                        }
                                    }
                                    if (comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && p["bei2"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox6.Items.Remove(p["bei2"].ToString());
                                            comboBox6.Items.Add(p["bei2"].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(p["bei2"].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = p["bei2"].ToString();
                                        }
                                    }
                                    if (comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && p["bei3"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox7.Items.Remove(p["bei3"].ToString());
                                            comboBox7.Items.Add(p["bei3"].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(p["bei3"].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = p["bei3"].ToString();
                                        }
                                    }
                                    if (comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && p["bei4"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox8.Items.Remove(p["bei4"].ToString());
                                            comboBox8.Items.Add(p["bei4"].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(p["bei4"].ToString());
                                        }
                                        else
                                        {
                                            comboBox8.Text = p["bei4"].ToString();
                                        }
                                    }
                                    if (comboBox9.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei5xiala == "1" && p["bei5"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox9.Items.Remove(p["bei5"].ToString());
                                            comboBox9.Items.Add(p["bei5"].ToString());
                                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(p["bei5"].ToString());
                                        }
                                        else
                                        {
                                            comboBox9.Text = p["bei5"].ToString();
                                        }
                                    }
                                    if (comboBox11.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei6xiala == "1" && p["bei6"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox11.Items.Remove(p["bei6"].ToString());
                                            comboBox11.Items.Add(p["bei6"].ToString());
                                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(p["bei6"].ToString());
                                        }
                                        else
                                        {
                                            comboBox11.Text = p["bei6"].ToString().Replace("_", "");
                                        }
                                    }
                                    if (comboBox12.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei7xiala == "1" && p["bei7"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox12.Items.Remove(p["bei7"].ToString());
                                            comboBox12.Items.Add(p["bei7"].ToString());
                                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(p["bei7"].ToString());
                                        }
                                        else
                                        {
                                            comboBox12.Text = p["bei7"].ToString().Replace("_", "");
                                        }
                                    }
                                    if (Form1denglu.main.qiyongneidao != "0" && p["kahao"].ToString().Length > 2)
                                    {
                                        lab_kaohao.Text = p["kahao"].ToString();
                                    }
                                    try
                                    {
                                        if ((Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55"))
                                        {
                                            string fileName = "";
                                            if (p["dizhi"].ToString().Trim().Length > 15)
                                            {
                                                label8.Text = p["xingming"].ToString() + " " + System.Convert.ToString(p["dizhi"]).Substring(0, 15);
                                            }
                                            else
                                            {
                                                label8.Text = p["xingming"].ToString() + " " + System.Convert.ToString(p["dizhi"]);
                                            }
                                            label8.Visible = true;
                                            if (p["tupian"] != System.DBNull.Value)
                                            {
                                                byte[] picData = (byte[])p["tupian"];
                                                fileName = System.Windows.Forms.Application.StartupPath + "\\temp\\123.bmp";
                                                if (showPicture != null)
                                                {
                                                    showPicture.Dispose();
                                                }
                                                if (pictureBox2.Image != null)
                                                {
                                                    pictureBox2.Image.Dispose();
                                                }
                                                if (System.IO.File.Exists(fileName))
                                                {
                                                    System.IO.File.Delete(fileName);
                                                }
                                                System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                                file.Write(picData, 0, picData.Length);
                                                file.Flush();
                                                file.Close();
                                            }
                                            showPicture = System.Drawing.Image.FromFile(fileName);
                                            pictureBox2.Image = showPicture;
                                            pictureBox2.Visible = true;
                                        }
                                    }
                                    catch { }
                                    zidingliushui.Text = liushuihaol.Text;
                                    jinxiaoneil.Text = liushuihaol.Text;
                                    tebieshu1 = 0;
                                    tebieshu2 = 0;
                                    yuanlaiyunfeidaxie = "";
                                    if (Form1denglu.main.danshuang == "2")
                                    {
                                        if (tebieshu1 == 1)
                                        {
                                            label55.Text = "①";
                                        }
                                        else if (tebieshu1 == 2)
                                        {
                                            label55.Text = "②";
                                        }
                                        else if (tebieshu1 == 3)
                                        {
                                            label55.Text = "③";
                                        }
                                        else if (tebieshu1 == 4)
                                        {
                                            label55.Text = "④";
                                        }
                                        else
                                        {
                                            label55.Text = "";
                                        }
                                    }
                                    label38.Text = "0";
                                    checkBox2.Enabled = true;
                                    label45.Text = liushuihaol.Text;
                                    try
                                    {
                                        if (textBox11.Text.Trim() == "0")
                                        {
                                            textBox11.Text = "";
                                        }
                                        if (textBox4.Text.Trim() == "0")
                                        {
                                            textBox4.Text = "";
                                        }
                                        if (textBox37.Text.Trim() == "0")
                                        {
                                            textBox37.Text = "";
                                        }
                                        if (textBox12.Text.Trim() == "0")
                                        {
                                            textBox12.Text = "";
                                        }
                                        if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                        {
                                            Form1denglu.main.diaoqutupian(liushuihaol.Text, "pi");
                                        }
                                    }
                                    catch { }
                                    Form1denglu.main.taoda = "填上毛重";
                                }
                            }
                            catch { }
                        }
                    }
                    catch { qingchu(); }
                    if (liushuihaol.Text.Trim().Length == 0 || liushuihaol.Text.Contains("预存"))
                    {
                        try
                        {
                            string sql12 = "select top 1 maozhong,maozhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3,bei4,bei5,bei6,bei7,yunfeidanjia,zhefangxishu";
                            sql12 = sql12 + " from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'  ";
                            sql12 = sql12 + " order by maozhongshijian desc ";
                            System.Data.DataTable leixing12 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql12);
                            foreach (System.Data.DataRow p in leixing12.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    label29.Text = p[0].ToString() + "kg";
                                }
                                else
                                {
                                    label29.Text = (double.Parse(p[0].ToString()) / 1000).ToString() + "吨";
                                }
                                System.DateTime maozhong2 = System.DateTime.Parse(p[1].ToString());
                                label31.Text = maozhong2.ToString("yyyy-MM-dd HH:mm:ss");
                                shangcipiliu = p["liushuihao"].ToString();
                                shangcizidingliu = p["zidingliushui"].ToString();
                                if (Form1denglu.main.zidongjiyi == "1" && huayanlishui.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danjiaxiao == "11")
                                    {
                                        textBox4.Text = p[2].ToString();
                                    }
                                    if (Form1denglu.main.danweixiao == "11" && comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && p[3].ToString().Trim().Length > 0)
                                        {
                                            comboBox3.Items.Remove(p[3].ToString());
                                            comboBox3.Items.Add(p[3].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(p[3].ToString());
                                        }
                                        else
                                        {
                                            comboBox3.Text = p[3].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.pinmingnei == "11" && comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && p[4].ToString().Trim().Length > 0)
                                        {
                                            comboBox4.Items.Remove(p[4].ToString());
                                            comboBox4.Items.Add(p[4].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(p[4].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = p[4].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.danweinei == "11" && comboBox5.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && p[5].ToString().Trim().Length > 0)
                                        {
                                            comboBox5.Items.Remove(p[5].ToString());
                                            comboBox5.Items.Add(p[5].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(p[5].ToString());
                                        }
                                        else
                                        {
                                            comboBox5.Text = p[5].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfanei == "11" && comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && p[6].ToString().Trim().Length > 0)
                                        {
                                            comboBox6.Items.Remove(p[6].ToString());
                                            comboBox6.Items.Add(p[6].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(p[6].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = p[6].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.pinmingxiao == "11" && comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && p[7].ToString().Trim().Length > 0)
                                        {
                                            comboBox2.Items.Remove(p[7].ToString());
                                            comboBox2.Items.Add(p[7].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(p[7].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = p[7].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfaxiao == "11" && comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && p[10].ToString().Trim().Length > 0)
                                        {
                                            comboBox7.Items.Remove(p[10].ToString());
                                            comboBox7.Items.Add(p[10].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(p[10].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = p[10].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.fangxinei == "11" && comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && p[11].ToString().Trim().Length > 0)
                                        {
                                            comboBox8.Items.Remove(p[11].ToString());
                                            comboBox8.Items.Add(p[11].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(p[11].ToString());
                                        }
                                        else
                                        {
                                            comboBox8.Text = p[11].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.danjianei == "11" && comboBox9.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei5xiala == "1" && p[12].ToString().Trim().Length > 0)
                                        {
                                            comboBox9.Items.Remove(p[12].ToString());
                                            comboBox9.Items.Add(p[12].ToString());
                                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(p[12].ToString());
                                        }
                                        else
                                        {
                                            comboBox9.Text = p[12].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.kou2nei == "11" && comboBox11.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei6xiala == "1" && p[13].ToString().Trim().Length > 0)
                                        {
                                            comboBox11.Items.Remove(p[13].ToString());
                                            comboBox11.Items.Add(p[13].ToString());
                                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(p[13].ToString());
                                        }
                                        else
                                        {
                                            comboBox11.Text = p[13].ToString().Replace("_", "");
                                        }
                                    }
                                    if (Form1denglu.main.kou1nei == "11" && comboBox12.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei7xiala == "1" && p[14].ToString().Trim().Length > 0)
                                        {
                                            comboBox12.Items.Remove(p[14].ToString());
                                            comboBox12.Items.Add(p[14].ToString());
                                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(p[14].ToString());
                                        }
                                        else
                                        {
                                            comboBox12.Text = p[14].ToString().Replace("_", "");
                                        }
                                    }
                                    if (Form1denglu.main.fangxixiao == "11")
                                    {
                                        textBox11.Text = p[16].ToString();
                                    }

                                }
                            }
                        }
                        catch { }
                    }
                    try
                    {
                        if (liushuihaol.Text.Trim().Length == 0)
                        {
                            jiancepinpin();
                        }
                        else if (textBox4.Text.Trim().Length == 0 || double.Parse(textBox4.Text.Trim()) == 0)
                        {
                            jiancepinpin();
                        }
                        textBox1.Enabled = true;
                        textBox2.Enabled = true;
                        textBox8.Enabled = true;
                        textBox11.Enabled = true;
                        textBox12.Enabled = true;
                        comboBox3.Enabled = true;
                        comboBox2.Enabled = true;
                        if (Form1denglu.main.xiugaidanjia == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                        }
                        else
                        {
                            textBox4.Enabled = false;
                        }
                        if (Form1denglu.main.canshu == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                            textBox11.Enabled = true;
                            textBox11.ReadOnly = false;
                        }
                        else
                        {
                            textBox4.Enabled = false;
                            textBox11.Enabled = false;
                        }
                        textBox37.Enabled = true;
                        textBox41.Enabled = true;
                        if (Form1denglu.main.kou1xiao != "11")
                        {
                            textBox39.Enabled = true;
                        }

                        textBox43.Enabled = true;
                        comboBox11.Enabled = true;
                        comboBox12.Enabled = true;
                        comboBox5.Enabled = true;
                        comboBox6.Enabled = true;
                        comboBox4.Enabled = true;
                        comboBox7.Enabled = true;
                        comboBox8.Enabled = true;
                        comboBox9.Enabled = true;
                        button17.Enabled = true;
                        button18.Enabled = true;
                        button16.Enabled = true;
                        button10.Enabled = true;
                        button11.Enabled = true;
                        button12.Enabled = true;
                        button13.Enabled = true;
                        button14.Enabled = true;
                        chexingxuan = true;
                        chexingjiance();
                    }
                    catch { }
                    if (comboBox3.Text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1")
                        { chakehuguanlian(); }
                    }
                    if (Form1denglu.main.kehuliandanjia == "1" && comboBox2.Text.Length > 0 && comboBox3.Text.Length > 0)
                    {
                        jiancekehudanjia(textBox4.Text, "shangcidanjia");
                    }
                }
                else if (maopi == "pz")
                {

                    if (Form1denglu.main.qiyongchaoxian == "3")
                    {
                        try
                        {
                            string sql4 = "select shangxian from chaoxianxinxi where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql4).ToString()) * 1000;
                            }
                            else
                            {
                                chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql4).ToString());
                            }
                        }
                        catch
                        { }
                    }

                    if (Form1denglu.main.qiyongxiaoshou == "11")
                    {
                        string hehe = "";
                        System.DateTime hua1 = System.DateTime.Now;
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            hehe = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between #" + hua1.AddDays(-2) + "# and #" + hua1 + "#";
                        }
                        else
                        {
                            hehe = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between '" + hua1.AddDays(-2) + "' and '" + hua1 + "'";
                        }
                        try
                        {
                            System.Data.DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, hehe);
                            foreach (System.Data.DataRow dr in table.Rows)
                            {
                                comboBox2.Text = dr["pinming"].ToString();
                                huayanlishui = dr["liushuihao"].ToString();
                                label2.Text = huayanlishui;
                                label2.Location = new System.Drawing.Point(180, 19);
                                comboBox3.Text = dr["danwei"].ToString();
                                comboBox4.Text = dr["guige"].ToString();
                                comboBox5.Text = dr["bei1"].ToString();
                                comboBox6.Text = dr["bei2"].ToString();
                                comboBox7.Text = dr["bei3"].ToString();
                                comboBox8.Text = dr["bei4"].ToString();
                                comboBox9.Text = dr["bei5"].ToString();
                                comboBox11.Text = dr["bei6"].ToString();
                                comboBox12.Text = dr["bei7"].ToString();
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox5.Text = System.Convert.ToString(dr["kou1"]);
                                    }
                                    else
                                    {
                                        textBox5.Text = System.Convert.ToString(System.Convert.ToDouble(dr["kou1"]) / 1000);
                                    }
                                }
                                else
                                {
                                    textBox5.Text = System.Convert.ToString(dr["kou1"]);
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox6.Text = System.Convert.ToString(dr["yuanfa"]);
                                }
                                else
                                {
                                    textBox6.Text = System.Convert.ToString(System.Convert.ToDouble(dr["yuanfa"]) / 1000);
                                }
                                textBox4.Text = System.Convert.ToString(dr["danjia"]);
                                textBox37.Text = System.Convert.ToString(dr["yunfeidanjia"]);
                                textBox9.Text = System.Convert.ToString(dr["jine"]);
                                textBox39.Text = System.Convert.ToString(dr["yunfei"]);
                            }
                        }
                        catch { }
                    }
                    if (Form1denglu.main.quedingtishiR == "1" || liushuihaol.Text.Trim().Length == 0)
                    {
                        try
                        {
                            string sql12 = "select top 1 pizhong,pizhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3,bei4,bei5,bei6,bei7,yunfeidanjia";
                            sql12 = sql12 + " from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng <> '4' and wancheng <> '0' ";
                            sql12 = sql12 + " order by pizhongshijian desc ";
                            System.Data.DataTable leixing12 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql12);
                            foreach (System.Data.DataRow p in leixing12.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    label29.Text = p[0].ToString() + "kg";
                                }
                                else
                                {
                                    label29.Text = (double.Parse(p[0].ToString()) / 1000).ToString() + "吨";
                                }
                                System.DateTime maozhong3 = System.DateTime.Parse(p[1].ToString());
                                label31.Text = maozhong3.ToString("yyyy-MM-dd HH:mm:ss");
                                shangcipiliu = p["liushuihao"].ToString();
                                shangcizidingliu = p["zidingliushui"].ToString();
                                if (Form1denglu.main.zidongjiyi == "1" && huayanlishui.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danjiaxiao == "11")
                                    {
                                        textBox4.Text = p[2].ToString();
                                    }
                                    if (Form1denglu.main.danweixiao == "11")
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && p[3].ToString().Trim().Length > 0)
                                        {
                                            comboBox3.Items.Remove(p[3].ToString());
                                            comboBox3.Items.Add(p[3].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(p[3].ToString());
                                        }
                                        else
                                        {
                                            comboBox3.Text = p[3].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.pinmingnei == "11")
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && p[4].ToString().Trim().Length > 0)
                                        {
                                            comboBox4.Items.Remove(p[4].ToString());
                                            comboBox4.Items.Add(p[4].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(p[4].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = p[4].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.danweinei == "11")
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && p[5].ToString().Trim().Length > 0)
                                        {
                                            comboBox5.Items.Remove(p[5].ToString());
                                            comboBox5.Items.Add(p[5].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(p[5].ToString());
                                        }
                                        else
                                        {
                                            comboBox5.Text = p[5].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfanei == "11")
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && p[6].ToString().Trim().Length > 0)
                                        {
                                            comboBox6.Items.Remove(p[6].ToString());
                                            comboBox6.Items.Add(p[6].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(p[6].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = p[6].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.pinmingxiao == "11")
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && p[7].ToString().Trim().Length > 0)
                                        {
                                            comboBox2.Items.Remove(p[7].ToString());
                                            comboBox2.Items.Add(p[7].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(p[7].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = p[7].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfaxiao == "11")
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && p[10].ToString().Trim().Length > 0)
                                        {
                                            comboBox7.Items.Remove(p[10].ToString());
                                            comboBox7.Items.Add(p[10].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(p[10].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = p[10].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.fangxinei == "11")
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && p[11].ToString().Trim().Length > 0)
                                        {
                                            comboBox8.Items.Remove(p[11].ToString());
                                            comboBox8.Items.Add(p[11].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(p[11].ToString());
                                        }
                                        else
                                        {
                                            comboBox8.Text = p[11].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.danjianei == "11")
                                    {
                                        if (Form1denglu.main.bei5xiala == "1" && p[12].ToString().Trim().Length > 0)
                                        {
                                            comboBox9.Items.Remove(p[12].ToString());
                                            comboBox9.Items.Add(p[12].ToString());
                                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(p[12].ToString());
                                        }
                                        else
                                        {
                                            comboBox9.Text = p[12].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.kou2nei == "11")
                                    {
                                        if (Form1denglu.main.bei6xiala == "1" && p[13].ToString().Trim().Length > 0)
                                        {
                                            comboBox11.Items.Remove(p[13].ToString());
                                            comboBox11.Items.Add(p[13].ToString());
                                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(p[13].ToString());
                                        }
                                        else
                                        {
                                            comboBox11.Text = p[13].ToString().Replace("_", "");
                                        }
                                    }
                                    if (Form1denglu.main.kou1nei == "11")
                                    {
                                        if (Form1denglu.main.bei7xiala == "1" && p[14].ToString().Trim().Length > 0)
                                        {
                                            comboBox12.Items.Remove(p[14].ToString());
                                            comboBox12.Items.Add(p[14].ToString());
                                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(p[14].ToString());
                                        }
                                        else
                                        {
                                            comboBox12.Text = p[14].ToString().Replace("_", "");
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }

                    string sql = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeijine,yunfeidaxie,kouhuokuan,tiaoma,kahao from chengzhong ";
                    if (beijingshezhi == "√")
                    {
                        sql = sql + " where " + Form1denglu.main.dangriziduan + " and  chehao = '" + chehao.Trim().Replace("'", "''") + "' and wancheng='0' ";
                    }
                    else
                    {
                        sql = sql + " where chehao = '" + chehao.Trim().Replace("'", "''") + "' and wancheng='0' ";
                    }

                    try
                    {
                        System.Data.DataTable leixing2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                        foreach (System.Data.DataRow p in leixing2.Rows)
                        {
                            System.DateTime dt = System.DateTime.Now;
                            System.DateTime dt2 = System.DateTime.Parse(p[4].ToString());
                            System.TimeSpan cha = dt.Subtract(dt2);
                            int time = int.Parse(cha.TotalMinutes.ToString().Substring(0, cha.TotalMinutes.ToString().IndexOf(".")));
                            if (xianzhishijian != 0)
                            {
                                if (time < 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("上次过磅时间：" + dt2.ToString() + "！本次过磅时间" + dt.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                    break;
                                }
                                else if (time < xianzhishijian)
                                {
                                    xianzhixinxi = "该车号:上次过磅时间：" + dt2.ToString() + "！本次过磅时间" + dt.ToString() + "！  " + xianzhishijian + "分钟内不允许二次称重!";
                                }
                            }
                            liushuihaol.Text = p[0].ToString();
                            if (Form1denglu.main.pinmingxiala == "1" && p[1].ToString().Trim().Length > 0)
                            {
                                comboBox2.Items.Remove(p[1].ToString());
                                comboBox2.Items.Add(p[1].ToString());
                                comboBox2.SelectedIndex = comboBox2.Items.IndexOf(p[1].ToString());
                            }
                            else
                            {
                                comboBox2.Text = p[1].ToString();
                            }
                            if (Form1denglu.main.danweixiala == "1" && p[2].ToString().Trim().Length > 0)
                            {
                                comboBox3.Items.Remove(p[2].ToString());
                                comboBox3.Items.Add(p[2].ToString());
                                comboBox3.SelectedIndex = comboBox3.Items.IndexOf(p[2].ToString());
                            }
                            else
                            {
                                comboBox3.Text = p[2].ToString();
                            }
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                textBox8.Text = p[3].ToString();
                            }
                            else
                            {
                                double pizhongkg = double.Parse(p[3].ToString()) / 1000;
                                textBox8.Text = pizhongkg.ToString();
                            }
                            label21.Text = textBox8.Text;
                            maozhongsibangl.Text = p[5].ToString();
                            maozhongshijianl.Text = dt2.ToString("yyyy-MM-dd HH:mm:ss");
                            comboBox1.Text = p[6].ToString();
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                textBox5.Text = p[7].ToString();
                            }
                            else if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                textBox5.Text = (double.Parse(p[7].ToString()) / 1000).ToString();
                            }
                            else
                            {
                                textBox5.Text = p[7].ToString();
                            }
                            label38.Text = p[10].ToString();
                            textBox4.Text = p[11].ToString();
                            try
                            {
                                if (textBox4.Text.Trim().Length > 0)
                                {
                                    yiqiandanjia = double.Parse(textBox4.Text.Trim());
                                    yiqianpinming = comboBox2.Text.Trim();
                                    yiqiandanwei = comboBox3.Text.Trim();
                                }
                                else
                                {
                                    yiqianpinming = "";
                                    yiqiandanjia = 0;
                                    yiqiandanwei = "";
                                }
                            }
                            catch
                            {
                                yiqianpinming = "";
                                yiqiandanjia = 0;
                                yiqiandanwei = "";
                            }
                            if (Form1denglu.main.bei1xiala == "1" && p[12].ToString().Trim().Length > 0)
                            {
                                comboBox5.Items.Remove(p[12].ToString());
                                comboBox5.Items.Add(p[12].ToString());
                                comboBox5.SelectedIndex = comboBox5.Items.IndexOf(p[12].ToString());
                            }
                            else
                            {
                                comboBox5.Text = p[12].ToString();
                            }
                            label39.Text = p[13].ToString();
                            if (Form1denglu.main.bei2xiala == "1" && p[14].ToString().Trim().Length > 0)
                            {
                                comboBox6.Items.Remove(p[14].ToString());
                                comboBox6.Items.Add(p[14].ToString());
                                comboBox6.SelectedIndex = comboBox6.Items.IndexOf(p[14].ToString());
                            }
                            else
                            {
                                comboBox6.Text = p[14].ToString();
                            }
                            if (Form1denglu.main.guigexiala == "1" && p[15].ToString().Trim().Length > 0)
                            {
                                comboBox4.Items.Remove(p[15].ToString());
                                comboBox4.Items.Add(p[15].ToString());
                                comboBox4.SelectedIndex = comboBox4.Items.IndexOf(p[15].ToString());
                            }
                            else
                            {
                                comboBox4.Text = p[15].ToString();
                            }
                            textBox9.Text = p[16].ToString();
                            dayincishu = double.Parse(p[17].ToString());
                            textBox11.Text = p[18].ToString();
                            textBox12.Text = p[19].ToString();
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                textBox2.Text = p[20].ToString();
                                textBox6.Text = p[21].ToString();
                            }
                            else
                            {
                                if (Form1denglu.main.wulianxiao == "重量")
                                {
                                    textBox2.Text = (double.Parse(p[20].ToString()) / 1000).ToString();
                                }
                                else
                                {
                                    textBox2.Text = p[20].ToString();
                                }
                                textBox6.Text = (double.Parse(p[21].ToString()) / 1000).ToString();
                            }
                            zidingliushui.Text = p[22].ToString();
                            if (Form1denglu.main.bei3xiala == "1" && p[23].ToString().Trim().Length > 0)
                            {
                                comboBox7.Items.Remove(p[23].ToString());
                                comboBox7.Items.Add(p[23].ToString());
                                comboBox7.SelectedIndex = comboBox7.Items.IndexOf(p[23].ToString());
                            }
                            else
                            {
                                comboBox7.Text = p[23].ToString();
                            }
                            if (Form1denglu.main.bei4xiala == "1" && p[24].ToString().Trim().Length > 0)
                            {
                                comboBox8.Items.Remove(p[24].ToString());
                                comboBox8.Items.Add(p[24].ToString());
                                comboBox8.SelectedIndex = comboBox8.Items.IndexOf(p[24].ToString());
                            }
                            else
                            {
                                comboBox8.Text = p[24].ToString();
                            }
                            if (Form1denglu.main.bei5xiala == "1" && p[25].ToString().Trim().Length > 0)
                            {
                                comboBox9.Items.Remove(p[25].ToString());
                                comboBox9.Items.Add(p[25].ToString());
                                comboBox9.SelectedIndex = comboBox9.Items.IndexOf(p[25].ToString());
                            }
                            else
                            {
                                comboBox9.Text = p[25].ToString();
                            }
                            pzyichang = p[26].ToString();
                            ycxinxi = p[27].ToString();
                            if (Form1denglu.main.bei6xiala == "1" && p[28].ToString().Trim().Length > 0)
                            {
                                comboBox11.Items.Remove(p[28].ToString());
                                comboBox11.Items.Add(p[28].ToString());
                                comboBox11.SelectedIndex = comboBox11.Items.IndexOf(p[28].ToString());
                            }
                            else
                            {
                                comboBox11.Text = p[28].ToString().Replace("_", "");
                            }
                            if (Form1denglu.main.bei7xiala == "1" && p[29].ToString().Trim().Length > 0)
                            {
                                comboBox12.Items.Remove(p[29].ToString());
                                comboBox12.Items.Add(p[29].ToString());
                                comboBox12.SelectedIndex = comboBox12.Items.IndexOf(p[29].ToString());
                            }
                            else
                            {
                                comboBox12.Text = p[29].ToString().Replace("_", "");
                            }
                            textBox37.Text = p[30].ToString();
                            jinxiaoneil.Text = p[32].ToString();
                            chazhangliushui.Text = p["tebiewenzi"].ToString();
                            tebieshu1 = double.Parse(p["tebieshu1"].ToString());
                            tebieshu2 = double.Parse(p["tebieshu2"].ToString());
                            if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.yunfeixiao == "1")
                            {
                                textBox39.Text = p["yunfeijine"].ToString();
                                yuanlaiyunfei = textBox39.Text;
                            }
                            yuanlaiyunfeidaxie = p["yunfeidaxie"].ToString();
                            textBox43.Text = p["kouhuokuan"].ToString();

                            if (Form1denglu.main.qiyongtiaoma == "1")
                            {
                                tiaomacode = p["tiaoma"].ToString();
                                if (tiaomacode.Trim() == "0")
                                {
                                    string jiebaohao = liushuihaol.Text.Substring(Form1denglu.main.kongge(liushuihaol.Text));
                                    jiebaohao = jiebaohao.Replace(" 0", "");
                                    tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + jiebaohao.Trim();
                                }
                            }
                            if (Form1denglu.main.danshuang == "2")
                            {
                                if (tebieshu1 == 1)
                                {
                                    label54.Text = "①";
                                }
                                else if (tebieshu1 == 2)
                                {
                                    label54.Text = "②";
                                }
                                else if (tebieshu1 == 3)
                                {
                                    label54.Text = "③";
                                }
                                else if (tebieshu1 == 4)
                                {
                                    label54.Text = "④";
                                }
                                else
                                {
                                    label54.Text = "";
                                }
                            }
                            try
                            {
                                if (textBox11.Text.Trim() == "0")
                                {
                                    textBox11.Text = "";
                                }
                                if (textBox4.Text.Trim() == "0")
                                {
                                    textBox4.Text = "";
                                }
                                if (textBox37.Text.Trim() == "0")
                                {
                                    textBox37.Text = "";
                                }
                                if (textBox12.Text.Trim() == "0")
                                {
                                    textBox12.Text = "";
                                }
                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                {
                                    Form1denglu.main.diaoqutupian(liushuihaol.Text, "mao");
                                }
                            }
                            catch { }
                            textBox8.Enabled = true;
                            checkBox2.Enabled = true;
                            Form1denglu.main.taoda = "填上皮重";

                            try
                            {
                                string kahao2 = p["kahao"].ToString();
                                if (kahao2.Trim().Length > 4)
                                {
                                    string sql13 = "select xingming,dizhi,tupian from chechehao where kahao='" + kahao2.Replace("'", "''") + "'";
                                    System.Data.DataTable table13 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql13);
                                    foreach (System.Data.DataRow dr in table13.Rows)
                                    {
                                        if ((Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55"))
                                        {
                                            string fileName = "";
                                            if (dr["dizhi"].ToString().Trim().Length > 15)
                                            {
                                                label8.Text = dr["xingming"].ToString() + " " + System.Convert.ToString(dr["dizhi"]).Substring(0, 15);
                                            }
                                            else
                                            {
                                                label8.Text = dr["xingming"].ToString() + " " + System.Convert.ToString(dr["dizhi"]);
                                            }
                                            label8.Visible = true;
                                            if (dr["tupian"] != System.DBNull.Value)
                                            {
                                                byte[] picData = (byte[])dr["tupian"];
                                                fileName = System.Windows.Forms.Application.StartupPath + "\\temp\\123.bmp";
                                                if (showPicture != null)
                                                {
                                                    showPicture.Dispose();
                                                }
                                                if (pictureBox2.Image != null)
                                                {
                                                    pictureBox2.Image.Dispose();
                                                }
                                                if (System.IO.File.Exists(fileName))
                                                {
                                                    System.IO.File.Delete(fileName);
                                                }
                                                System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                                file.Write(picData, 0, picData.Length);
                                                file.Flush();
                                                file.Close();
                                            }
                                            showPicture = System.Drawing.Image.FromFile(fileName);
                                            pictureBox2.Image = showPicture;
                                            pictureBox2.Visible = true;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                    catch { qingchu(); }
                    if (liushuihaol.Text.Trim().Length == 0)
                    {
                        string mohu = "select * from chechehao where chehao = '" + chehao.Trim().Replace("'", "''") + "'";
                        System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, mohu);
                        try
                        {
                            foreach (System.Data.DataRow p in dt.Rows)
                            {
                                if (comboBox3.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danweixiala == "1" && p["danwei"].ToString().Trim().Length > 0)
                                    {
                                        comboBox3.Items.Remove(p["danwei"].ToString());
                                        comboBox3.Items.Add(p["danwei"].ToString());
                                        comboBox3.SelectedIndex = comboBox3.Items.IndexOf(p["danwei"].ToString());
                                    }
                                    else
                                    {
                                        comboBox3.Text = p["danwei"].ToString();
                                    }
                                }
                                if (comboBox2.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.pinmingxiala == "1" && p["pinming"].ToString().Trim().Length > 0)
                                    {
                                        comboBox2.Items.Remove(p["pinming"].ToString());
                                        comboBox2.Items.Add(p["pinming"].ToString());
                                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(p["pinming"].ToString());
                                    }
                                    else
                                    {
                                        comboBox2.Text = p["pinming"].ToString();
                                    }
                                }
                                if (comboBox5.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei1xiala == "1" && p["bei1"].ToString().Trim().Length > 0)
                                    {
                                        comboBox5.Items.Remove(p["bei1"].ToString());
                                        comboBox5.Items.Add(p["bei1"].ToString());
                                        comboBox5.SelectedIndex = comboBox5.Items.IndexOf(p["bei1"].ToString());
                                    }
                                    else
                                    {
                                        comboBox5.Text = p["bei1"].ToString();
                                    }
                                }
                                if (comboBox4.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.guigexiala == "1" && p["guige"].ToString().Trim().Length > 0)
                                    {
                                        comboBox4.Items.Remove(p["guige"].ToString());
                                        comboBox4.Items.Add(p["guige"].ToString());
                                        comboBox4.SelectedIndex = comboBox4.Items.IndexOf(p["guige"].ToString());
                                    }
                                    else
                                    {
                                        comboBox4.Text = p["guige"].ToString();
                                    }
                                }
                                if (comboBox6.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei2xiala == "1" && p["bei2"].ToString().Trim().Length > 0)
                                    {
                                        comboBox6.Items.Remove(p["bei2"].ToString());
                                        comboBox6.Items.Add(p["bei2"].ToString());
                                        comboBox6.SelectedIndex = comboBox6.Items.IndexOf(p["bei2"].ToString());
                                    }
                                    else
                                    {
                                        comboBox6.Text = p["bei2"].ToString();
                                    }
                                }
                                if (Form1denglu.main.qiyongneidao != "0" && p["kahao"].ToString().Trim().Length > 3)
                                {
                                    lab_kaohao.Text = p["kahao"].ToString();
                                    shuaguozheng = true;
                                }
                                try
                                {
                                    if ((Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55"))
                                    {
                                        string fileName = "";
                                        if (p["dizhi"].ToString().Trim().Length > 15)
                                        {
                                            label8.Text = p["xingming"].ToString() + " " + System.Convert.ToString(p["dizhi"]).Substring(0, 15);
                                        }
                                        else
                                        {
                                            label8.Text = p["xingming"].ToString() + " " + System.Convert.ToString(p["dizhi"]);
                                        }
                                        label8.Visible = true;
                                        if (p["tupian"] != System.DBNull.Value)
                                        {
                                            byte[] picData = (byte[])p["tupian"];
                                            fileName = System.Windows.Forms.Application.StartupPath + "\\temp\\123.bmp";
                                            if (showPicture != null)
                                            {
                                                showPicture.Dispose();
                                            }
                                            if (pictureBox2.Image != null)
                                            {
                                                pictureBox2.Image.Dispose();
                                            }
                                            if (System.IO.File.Exists(fileName))
                                            {
                                                System.IO.File.Delete(fileName);
                                            }
                                            System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                            file.Write(picData, 0, picData.Length);
                                            file.Flush();
                                            file.Close();
                                        }
                                        showPicture = System.Drawing.Image.FromFile(fileName);
                                        pictureBox2.Image = showPicture;
                                        pictureBox2.Visible = true;
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                    try
                    {
                        if (liushuihaol.Text.Trim().Length == 0)
                        {
                            jiancepinpin();
                        }
                        else if (textBox4.Text.Trim().Length == 0 || double.Parse(textBox4.Text.Trim()) == 0)
                        {
                            jiancepinpin();
                        }
                        textBox37.Enabled = true;
                        textBox41.Enabled = true;
                        if (Form1denglu.main.kou1xiao != "11")
                        {
                            textBox39.Enabled = true;
                        }

                        textBox43.Enabled = true;
                        comboBox11.Enabled = true;
                        comboBox12.Enabled = true;
                        textBox8.Enabled = true;
                        textBox1.Enabled = true;
                        textBox2.Enabled = true;
                        textBox11.Enabled = true;
                        textBox12.Enabled = true;
                        comboBox3.Enabled = true;
                        comboBox2.Enabled = true;
                        comboBox5.Enabled = true;
                        comboBox6.Enabled = true;
                        comboBox4.Enabled = true;
                        comboBox7.Enabled = true;
                        comboBox8.Enabled = true;
                        comboBox9.Enabled = true;
                        button17.Enabled = true;
                        button18.Enabled = true;
                        button16.Enabled = true;
                        button10.Enabled = true;
                        button11.Enabled = true;
                        button12.Enabled = true;
                        button13.Enabled = true;
                        button14.Enabled = true;
                        if (Form1denglu.main.xiugaidanjia == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                        }
                        else
                        {
                            textBox4.Enabled = false;
                        }
                        if (Form1denglu.main.canshu == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                            textBox11.Enabled = true;
                            textBox11.ReadOnly = false;
                        }
                        else
                        {
                            textBox4.Enabled = false;
                            textBox11.Enabled = false;
                        }
                        chexingxuan = true;
                        chexingjiance();
                    }
                    catch { }
                    if (comboBox3.Text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1")
                        { chakehuguanlian(); }
                    }
                    if (Form1denglu.main.kehuliandanjia == "1" && comboBox2.Text.Length > 0 && comboBox3.Text.Length > 0)
                    {
                        jiancekehudanjia(textBox4.Text, "shangcidanjia");
                    }
                }


                cheche = "";
                shougongxiala = false;
            }
            else
            {
                try
                {
                    qingchu();
                }
                catch { }
            }
        }
    }
}
