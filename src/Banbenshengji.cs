/*
 * Sets up a database-upgrade form whose layout and behavior depend on `laiyuan` and `yucunteshu`,
 * and may start `zhixing` straight from the Load handler. Each time the form is activated, the
 * application closes if the virtual screen size no longer matches the size stored in `Form2main`.
 * `zhixingyasuo` compacts data\db1.mdb into temp\db1.mdb through JRO, then copies the result back
 * over the original.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
namespace JALBELIO
{
	public partial class Banbenshengji : ImeForm
	{
		/// <summary>
		/// Set-up failures are swallowed so that the form still opens.
		/// </summary>
		private void Banbenshengji_Load(object sender, System.EventArgs e)
		{
	        try
			{
	            this.Text = "版本升级---当前软件版本：V10.49";
	            this.Icon = (Icon)new Icon(Application.StartupPath + "\\ico\\apple.ico");
	        }
	        catch
	        {
	        }

		    try
			{
		        // Clears a leftover copy in temp2; an error such as a missing file is ignored.
		        File.Delete(Application.StartupPath + "\\temp2\\db1.mdb");
		    }
	        catch
	        {
	        }

			// `mainSQL` always points at the live database under data, whatever the mode.
			mainSQL = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= "+Application.StartupPath+"\\data\\db1.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

		    // A `laiyuan` containing "mdb" is treated as a database path: the option controls are
		    // hidden, the path is shown read-only, and `zhixing` runs at once with no user click.
		    if (laiyuan.Contains("mdb"))
		    {
				
                this.Text = "由于您直接替换了数据库！点确定即可 升级到新版本！";
				label1.Visible = false;
				checkBox3.Visible = false;
				checkBox2.Visible = false;
				checkBox4.Visible = false;
				checkBox1.Visible = false;
				label3.Visible = false;
				label3.Visible = false;
				checkBox5.Visible = false;
				label2.Visible = false;
				label4.Visible = true;
				textBox1.Visible = false;
				button2.Visible = false;
				textBox1.Text = laiyuan;
				textBox1.Enabled = false;
				button2.Enabled = false;

		    

		        zhixing();


		    }
		    // In this mode textBox1 and button2 stay visible, and the button is relabeled so the
		    // user can pick a backup.
		    if (laiyuan=="特殊")
		    {
		        this.Text = "选择合适的数据库备份，进行数据库恢复！";
		        label1.Visible = false;
		        checkBox3.Visible = false;
		        checkBox2.Visible = false;
		        checkBox4.Visible = false;
		        checkBox1.Visible = false;
		        label3.Visible = false;
		        label3.Visible = false;
		        checkBox5.Visible = false;
		        label2.Visible = false;
		        label4.Visible = true;
		        button2.Text = "选择数据库";
		    }

            // In the "777" mode all eight checkboxes are locked, and only checkBox8 is left
            // checked, so only that one restore option can take effect.
            if (yucunteshu == "777")
            {

                label3.Visible = false;
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                checkBox3.Checked = false;
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                checkBox7.Checked = false;
                checkBox6.Checked = false;
                checkBox1.Enabled = false;
                checkBox2.Enabled = false;
                checkBox3.Enabled = false;
                checkBox4.Enabled = false;
                checkBox5.Enabled = false;
                checkBox6.Enabled = false;
                checkBox7.Enabled = false;
                checkBox8.Enabled = false;
                checkBox8.Checked = true;
                this.Text = "严重警告!从数据库备份里找回误删除的预存皮重数据,不要随意使用此功能!造成混乱!!";
                label1.Text = "旧数据库备份一般在默认目录: D:\\地磅软件数据库备份\\标准版  目录下!";
                label2.Text = "注:数据恢复成功后 自动重新登陆! 届时查看:常用功能:预存皮重,是否已恢复!";
            }

		}

		private void Banbenshengji_Activated(object sender, System.EventArgs e)
		{
	        textBox1.ImeMode = ImeMode.Hangul;

		    try
		    {
		        // The virtual screen is compared with the stored `kuan`/`gao`; for example,
		        // 1920x1080 against a stored 1366x768 clears both run flags and exits.
		        Rectangle rect8 = SystemInformation.VirtualScreen;

                int daowei1 = rect8.Width;
                int daowei2 = rect8.Height;
		            if ((daowei1 != Form2main.kuan) || (daowei2 != Form2main.gao))
		            {
		                Form1denglu.main.bRunning = false;
		                Form1denglu.main.bRunning2 = false;

		                Application.Exit();
		            }
		    }
		    catch
		    {
		    }



		}

		/// <summary>
		/// 清理垃圾 压缩数据库
		/// </summary>
		public void zhixingyasuo()
		{
		    // JRO's CompactDatabase fails if the destination file already exists, so any old temp
		    // file is removed first.
		    try
		    {
                File.Delete(Application.StartupPath + "\\temp\\db1.mdb");
		    }
		    catch
		    {
		    }

		    string connNorthwind1,
		        connNorthwind2,
		        dbPath1,
		        dbPath2;
		    dbPath1 = Application.StartupPath + "\\data\\db1.mdb";
		    dbPath2 = Application.StartupPath + "\\temp\\db1.mdb";
		    connNorthwind1 =
		        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + dbPath1 +
		        ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
		    connNorthwind2 =
		        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + dbPath2 +
		        ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
		    //实例化JRO引用的Component Object Model（COM）类
		    try
		    {
		        JRO.JetEngineClass jro = new JRO.JetEngineClass();
		        // Compaction writes a new file at dbPath2 and leaves dbPath1 as it was.
		        jro.CompactDatabase(connNorthwind1, connNorthwind2);

                // The compacted copy replaces the live database, overwriting it.
                File.Copy(dbPath2, dbPath1, true);

                try
                {
                    File.Delete(dbPath2);
                }
                catch
                {
                }
		    }
		    catch
		    {
		        // On any failure, a partly written temp file is removed.
		        try
		        {
		            File.Delete(dbPath2);
		        }
		        catch
		        {
		        }
		    }

		}
	}
}
