/*
 * Tests a SQL Server connection built from the form's text boxes. On success it fills treeView1
 * with each distinct diqu value from gongsiliebiao and the gongsi rows under each. button13 first
 * updates fields, checks internet access and validates the inputs. It then builds a connection
 * string, reads the regions, and queries companies once per region. If the first query fails, the
 * string goes to chuangjianshujuku, which button14 also calls directly. The checkBox3 and
 * textBox12 handlers keep the login box textBox17 in step with the database name.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Net.Sockets;
namespace JALBELIO
{
	public partial class Duoji : ImeForm
	{
        /// <summary>
        /// Runs the full test. The outer try only refreshes fields, and its exceptions are
        /// swallowed so the connectivity check below still runs.
        /// </summary>
        private void button13_Click(object sender, System.EventArgs e)
        {
            Form1denglu.main.yinengshangwang();
            Form1denglu.main.pintong();
            try
            {
                // When qiyongyuancheng is "1", the FTP settings and three values from the main
                // form are copied into the text boxes. Otherwise neibutiqiance runs, but only if
                // shifoukeshangwang returns an empty string.
                if (Form1denglu.main.qiyongyuancheng == "1")
                {
                    textBox22.Text = Form2main.ftpServerIP;
                    textBox20.Text = Form2main.ftpUser;
                    textBox21.Text = Form2main.ftpPassword;

                    textBox24.Text = Form1denglu.main.zongtiaoshu.ToString();
                    textBox25.Text = Form1denglu.main.tupianweishi;
                    textBox23.Text = Form1denglu.main.shujukudaoqi;
                }
                else
                {
                    if (Form1denglu.main.shifoukeshangwang().Length == 0)
                    {
                        neibutiqiance();
                    }
                }
            }
            catch { }
            // A non-empty result from shifoukeshangwang means no internet access, and the test
            // stops here. The remaining checks go in order: database name (textBox12), server
            // (textBox13), password (textBox16). Each rejects blank text, and the first two also
            // reject "未开通".
            if (Form1denglu.main.shifoukeshangwang().Length > 0)//不能上网
            {
                MessageBox.Show("你的电脑连接互联网失败！无法上网！测试失败！", "请先确保您的电脑可以上网！");
            }
            else if (textBox12.Text.Trim().Length > 0 && textBox12.Text.Trim() != "未开通")
            {
                if (textBox13.Text.Trim().Length > 0 && textBox13.Text.Trim() != "未开通")
                {
                    if (textBox16.Text.Trim().Length > 0)
                    {
                        string connectionString = "";

                            // With checkBox3 cleared, or with a server containing
                            // "dbhost.example", the database name doubles as the login; otherwise
                            // textBox17 supplies it. For example, name "abc", server "s1" and
                            // password "p" give server=s1;uid=abc;pwd=p;database=abc.
                            if (checkBox3.Checked == false || (textBox13.Text.Trim().Contains("dbhost.example") == true))
                            {
                                connectionString = "server=" + textBox13.Text.Trim() + ";uid=" + textBox12.Text.Trim() + ";pwd=" + textBox16.Text.Trim() + ";database=" + textBox12.Text.Trim() + "";

                            }
                            else
                            {
                                connectionString = "server=" + textBox13.Text.Trim() + ";uid=" + textBox17.Text.Trim() + ";pwd=" + textBox16.Text.Trim() + ";database=" + textBox12.Text.Trim() + "";
                            }

                            // aa counts every row read, including rows equal to "未设置", whose
                            // diquzu slot is not written. The loop below makes one top-level node
                            // per counted slot.
                            int aa = 0;
                            // Any exception while opening the connection or reading regions falls
                            // to the outer catch. That catch tells the user initialisation will
                            // run and passes the same connection string to chuangjianshujuku.
                            try
                            {
                                TreeNode tn;
                                string sql = "select distinct diqu from gongsiliebiao  ";
                                SqlConnection sqlconn = new SqlConnection(connectionString);
                                SqlCommand cmd = new SqlCommand(sql, sqlconn);
                                sqlconn.Open();
                                SqlDataReader myreader = cmd.ExecuteReader();
                                while (myreader.Read())
                                {
                                    if (myreader.GetString(0) != "未设置")
                                    {
                                        diquzu[aa] = myreader.GetString(0);
                                    }
                                    aa++;
                                }
                                myreader.Close();
                                sqlconn.Close();

                                treeView1.Nodes.Clear();
                                Form1denglu.main.yinengshangwang();
                                try
                                {
                                    for (int i = 0; i < aa; i++)
                                    {
                                        tn = new TreeNode(diquzu[i]);
                                        treeView1.Nodes.Add(tn);


                                        // Each region gets its own connection and a parameterised
                                        // query, and its companies become child nodes ordered by
                                        // quhao. A failure for one region is swallowed, so that
                                        // region keeps no children and the loop goes on.
                                        string sql2 = "select gongsi from gongsiliebiao where diqu = @diqu order by quhao asc";
                                        SqlConnection sqlconn2 = new SqlConnection(connectionString);
                                        try
                                        {
                                            SqlCommand cmd2 = new SqlCommand(sql2, sqlconn2);
                                            cmd2.Parameters.AddWithValue("@diqu", (object)diquzu[i] ?? DBNull.Value);
                                            sqlconn2.Open();
                                            string a1 = "";
                                            SqlDataReader myreader2 = cmd2.ExecuteReader();
                                            while (myreader2.Read())
                                            {
                                                a1 = myreader2.GetString(0);
                                                tn.Nodes.Add(new TreeNode(a1));
                                            }
                                            myreader2.Close();
                                            sqlconn2.Close();
                                        }
                                        catch
                                        {
                                        }
                                        finally
                                        {
                                            sqlconn2.Close();
                                        }
                                    }
                                    // Selects the first company of the first region. If no such
                                    // node exists, the exception is swallowed and the success
                                    // message is still shown.
                                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                }
                                catch
                                {
                                }
                                treeView1.Visible = true;
                                MessageBox.Show("数据连接可用！", "测试成功！请点左上角保存！");
                            }
                            catch (System.Exception)
                            {
                                MessageBox.Show("点【确定】后执行【数据库初始化】！请耐心稍等片刻!");
                                chuangjianshujuku(connectionString);
                            }
                    }
                    else
                    {
                        MessageBox.Show("密码没有输入！！！");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("服务器数据地址:未开通！不能远程联网！！！！");
                    return;                    
                }
            }
            else
            {
                MessageBox.Show("服务器数据库名:未开通！不能远程联网！！！！");
            }
        }

        /// <summary>
        /// Shows a Tushi dialog for "远程联网" modally, blocking until it closes.
        /// </summary>
        private void label86_Click(object sender, EventArgs e)
        {
            Tushi promt = new Tushi("远程联网");
            promt.ShowDialog();
        }

        /// <summary>
        /// Checking the box shows the server, password and login fields. Unchecking hides nothing;
        /// for a "dbhost.example" server it resets the login to the database name and sets a fixed
        /// password.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked == true)
            {
                label10.Visible = true;
                label6.Visible = true;
                textBox13.Visible = true;
                textBox16.Visible = true;
                label13.Visible = true;
                textBox17.Visible = true;
            }
            else
            {
                if (textBox13.Text.Trim().Contains("dbhost.example") == true)
                {
                    textBox17.Text = textBox12.Text;
                    textBox16.Text = "YOUR_DB_PASSWORD";
                }
            }
        }

        /// <summary>
        /// For a "dbhost.example" server the login always follows the database name. Otherwise it
        /// is filled only while it still reads "未开通", so a login the user typed is kept.
        /// </summary>
        private void textBox12_TextChanged(object sender, EventArgs e)
        {
            if (textBox13.Text.Contains("dbhost.example") == true)
            {
                textBox17.Text = textBox12.Text;
            }
            else
            {
                if (textBox17.Text == "未开通")
                {
                    textBox17.Text = textBox12.Text;
                }
            }
        }

        /// <summary>
        /// The tooltip text is set again on every hover rather than once at startup.
        /// </summary>
        private void textBox37_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.textBox37, "输入公司简称如：示例化工二厂");
        }

        private void textBox36_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.textBox36, "输入分组名称可地区如:山东，也可按业务类_型分组");
        }

        private void textBox38_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.textBox38, "此字段为保留备用字段，可任意输入如：001 不起决定作用!");
        }

        /// <summary>
        /// Uses the same field checks as button13 but without the connectivity test or query test.
        /// If any check fails, nothing happens and no message appears.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            if (textBox12.Text.Trim().Length > 0 && textBox12.Text.Trim() != "未开通" && textBox13.Text.Trim().Length > 0 && textBox13.Text.Trim() != "未开通" && textBox16.Text.Trim().Length > 0)
            {
                string connectionString = "";

                // In the default branch the server is fixed to sql1.dbhost.example rather than
                // read from textBox13. The login and database both come from textBox12.
                if (checkBox3.Checked == false || (textBox13.Text.Trim().Contains("dbhost.example") == true))
                {
                    connectionString = "server='sql1.dbhost.example';uid=" + textBox12.Text.Trim() + ";pwd=" + textBox16.Text.Trim() + ";database=" + textBox12.Text.Trim() + "";

                }
                else
                {
                    connectionString = "server=" + textBox13.Text.Trim() + ";uid=" + textBox17.Text.Trim() + ";pwd=" + textBox16.Text.Trim() + ";database=" + textBox12.Text.Trim() + "";
                }

                chuangjianshujuku(connectionString);
            }
        }
	}
}
