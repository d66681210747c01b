/*
 * Uploads this station's settings to a remote database and creates its folder on an FTP server,
 * using a connection string built from the form's text boxes. neibutiqiance reads the quota row
 * into the main form. zhixingpeizhigengxin replaces the remote copy of each settings table and
 * advances progressBar1. chuangjiantupianfuwuqi creates the FTP directory. Errors in the remote
 * read and the FTP call are dropped, while each table upload shows its own error and the loop goes
 * on.
 */
using System;
using System.Data;
using System.Net;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Duoji : ImeForm
    {
        // 本机的设置表: 保存后按公司、地区传到远程服务器 (gengxinbendi 已给它们写上本机的公司、地区)
        private static readonly string[] peizhibiao = { "danwei", "pinming", "guige", "bei1", "bei2", "bei3", "bei4", "bei5", "bei6", "bei7",
            "Gongsi", "jinchuhuo", "Color", "pass", "liushuihao", "zhineng", "yucunkuan", "yuzhuang" };

        // 输入框里的服务器登录
        private string lianjie()
        {
            // The four boxes give server, user, password and database in that order. An empty box
            // yields an empty value, not a missing key.
            return "server=" + textBox13.Text.Trim() + ";uid=" + textBox17.Text.Trim() + ";pwd=" + textBox16.Text.Trim() + ";database=" + textBox12.Text.Trim();
        }

        /// <summary>
        /// 能上网时先读远程服务器的限额行 (流水号 '000'): 总条数和两个日期交给主窗体
        /// </summary>
        private void neibutiqiance()
        {
            try
            {
                // Because of top 1, only the first row returned is used if several rows have
                // number '000'.
                DataTable dt = Form2main.Chaxun(lianjie(), "select top 1 zongshu,weitiaoshijian,gengxinshijian from gongsiliebiao where liushuihao='000'");
                // With no such row, the main form keeps its previous three values.
                if (dt.Rows.Count > 0)
                {
                    // The fields are set one after another, so if a later column is null or
                    // unparsable the catch leaves the earlier ones already changed.
                    Form1denglu.main.zongtiaoshu = Convert.ToInt32(dt.Rows[0]["zongshu"]);
                    Form1denglu.main.tupianweishi = Convert.ToDateTime(dt.Rows[0]["weitiaoshijian"]).ToString("yyyy-MM-dd");
                    Form1denglu.main.shujukudaoqi = Convert.ToDateTime(dt.Rows[0]["gengxinshijian"]).ToString("yyyy-MM-dd");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 启用远程图片时在图片服务器上建本机 (流水号) 的目录
        /// </summary>
        private void chuangjiantupianfuwuqi(string liushuihao)
        {
            // An address shorter than six characters counts as unset, and no request is sent.
            if (!checkBox4.Checked || textBox22.Text.Trim().Length < 6)
            {
                return;
            }
            try
            {
                FtpWebRequest qingqiu = (FtpWebRequest)WebRequest.Create("ftp://" + textBox22.Text.Trim() + "/" + liushuihao);
                qingqiu.Method = WebRequestMethods.Ftp.MakeDirectory;
                qingqiu.Credentials = new NetworkCredential(textBox20.Text.Trim(), textBox21.Text.Trim());
                // Any server error here, such as a refused directory, is swallowed by the catch.
                qingqiu.GetResponse().Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 远程服务器上的触发器: 调用处看不出要建什么, 这里不建
        /// </summary>
        private void chuangjianchufaqi()
        {
        }

        /// <summary>
        /// 把本机的设置表传到远程服务器 (先删去服务器上本公司本地区的旧行); 首次上传 (shouchuan) 再传过磅记录
        /// </summary>
        private void zhixingpeizhigengxin(string leixing)
        {
            Form2main m = Form1denglu.main;
            foreach (string biao in peizhibiao)
            {
                try
                {
                    // The remote rows for this company and region are deleted first, so each
                    // upload replaces them rather than adding to them.
                    Form2main.Zhixing(m.FuwuqiSql, "delete from " + biao + " where gongsi=@p0 and diqu=@p1", m.gongsi, m.diqu);
                    m.fasong(biao, Form2main.Chaxun(m.SQL, "select * from " + biao), false);
                }
                catch (Exception ee)
                {
                    // A failed table does not stop the rest, and the progress still advances.
                    MessageBox.Show(ee.Message);
                }
                chuanjindu++;
                // This is integer arithmetic. Starting from 0, one table gives 100/18 = 5, and
                // nine tables give 900/18 = 50.
                progressBar1.Value = chuanjindu * 100 / peizhibiao.Length;
            }
            if (leixing == "shouchuan")
            {
                try
                {
                    m.shangchuanshuju();
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
            }
            // The bar is hidden whether or not any table failed.
            progressBar1.Visible = false;
        }
    }

    /// <summary>
    /// 修改本机在远程服务器上的名称前的确认; fanhuizu[0] 为 "1" 时修改
    /// </summary>
    public class Xiugaishezhi1 : Tishikuang
    {
        public Xiugaishezhi1()
            : base("修改联网设置", "您要修改本机在远程服务器上的公司简称、地区或编码。\r\n修改后本地和服务器上的数据都改用新的名称！", "确定修改", "1", "取消", "0")
        {
            // The result defaults to "0", so closing the box without pressing a button reads as
            // cancel.
            fanhuizu = new[] { "0", "" };
        }

        protected override void Queren(string zhi)
        {
            fanhuizu = new[] { zhi, "" };
            Close();
        }
    }

    /// <summary>
    /// 设置窗口的说明 (zhuti 为说明的题目)
    /// </summary>
    public class Tushi : Tishikuang
    {
        /// <summary>
        /// Only the topic "远程联网" has built-in text. For any other topic, the topic itself is shown
        /// as the body.
        /// </summary>
        public Tushi(string zhuti)
            : base("说明：" + zhuti, zhuti == "远程联网"
                ? "1. 公司简称、地区、编码必须一起设置好，以后不要随意修改，以免数据上报统计不准。如：简称 星河示例公司，地区 示例，编码 002。\r\n" +
                  "2. 填好服务器数据库名（使用自己的服务器时再填地址、登录名和密码），点【测试连接】；测试成功后点左上角保存。\r\n" +
                  "3. 启用远程图片前需先设置好远程图片服务器。"
                : zhuti, "关闭", "")
        {
        }
    }
}
