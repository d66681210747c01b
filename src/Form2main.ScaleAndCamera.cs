/*
 * Reads live weights from one or two scale indicators over serial ports, and captures, stamps,
 * stores and restores camera pictures for a weighing record. getshuju and getshuju2 create one
 * Yibiao per scale on first use. Each Yibiao reopens its port when the port settings change, and a
 * background thread parses fixed-length frames described by a .Pam file. That thread updates the
 * shared reading and the form's stability and back-to-zero flags. zhuatupian saves stamped JPEGs
 * into a per-day linshi folder, imgToDB copies up to four of them into the tupian table, and
 * diaoqutupian writes them back out to the zhuapai folder. Device, network and database failures
 * are swallowed so weighing continues.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 主窗体：地磅仪表(串口)与抓拍(摄像机、图片入库)
    /// </summary>
    public partial class Form2main
    {
        /// <summary>
        /// Gongsi.wending：读数连续相同多少帧算稳定
        /// </summary>
        public string wending = "";

        /// <summary>
        /// Created on first read and kept for the form's lifetime, so every caller shares one port
        /// and one reader thread.
        /// </summary>
        private Yibiao yibiao1;
        private Yibiao yibiao2;

        /// <summary>
        /// 1号秤当前读数；串口未设置或仪表没有数据时为 "000000"
        /// </summary>
        public string getshuju()
        {
            if (yibiao1 == null)
            {
                yibiao1 = new Yibiao(this, 1);
            }
            return yibiao1.duqu(coms, botes, yibiaoname);
        }

        /// <summary>
        /// 2号秤当前读数；单秤(danshuang 不是 "2")时为 "000000"
        /// </summary>
        public string getshuju2()
        {
            if (yibiao2 == null)
            {
                yibiao2 = new Yibiao(this, 2);
            }
            // In single-scale mode an empty port name is passed, so duqu never opens a stream and
            // the result stays 000000.
            return yibiao2.duqu(danshuang == "2" ? coms2 : "", botes2, yibiaoname2);
        }

        /// <summary>
        /// 一台仪表：第一次读时打开设置的串口，按 PortParams\仪表名.Pam 的参数解析仪表连续发送的帧
        /// </summary>
        private class Yibiao
        {
            private readonly Form2main main;
            private readonly int hao;
            /// <summary>
            /// The current stream. It is replaced whenever the settings key changes and stays null
            /// when opening failed.
            /// </summary>
            private Stream port;
            /// <summary>
            /// The key "port|baud|name" of the last open attempt, compared on each read to detect
            /// changed settings.
            /// </summary>
            private string shezhi = "";
            /// <summary>
            /// shuju and shijian are written by the reader thread and read by duqu, always under
            /// lock(this).
            /// </summary>
            private string shuju = "000000";
            private DateTime shijian = DateTime.MinValue;
            /// <summary>
            /// The last parsed value and how many frames in a row matched it. NaN equals nothing,
            /// so the first frame starts the count at 0.
            /// </summary>
            private double shangci = double.NaN;
            private int xiangtong;

            public Yibiao(Form2main main, int hao)
            {
                this.main = main;
                this.hao = hao;
            }

            public string duqu(string coms, int botes, string yibiaoname)
            {
                string xin = coms.Trim() + "|" + botes + "|" + yibiaoname.Trim();
                // Opens when there is no stream or the port, baud or name changed. With an empty
                // port dakai opens nothing, so this check repeats on every read.
                if (port == null || xin != shezhi)
                {
                    shezhi = xin;
                    dakai(coms.Trim(), botes, yibiaoname.Trim());
                }
                lock (this)
                {
                    // 3 秒没有收到帧算仪表没有应答
                    return (DateTime.Now - shijian).TotalSeconds < 3 ? shuju : "000000";
                }
            }

            private void dakai(string coms, int botes, string yibiaoname)
            {
                if (port != null)
                {
                    // Closing the old stream makes its reader thread's Read fail or return 0,
                    // which ends that thread.
                    try { port.Close(); } catch { }
                    port = null;
                }
                string pam = Application.StartupPath + "\\PortParams\\" + yibiaoname + ".Pam";
                // Without a port name or the PortParams\<name>.Pam file no stream is opened, and
                // readings stay 000000.
                if (coms.Length == 0 || !File.Exists(pam))
                {
                    return;
                }
                try
                {
                    Dictionary<string, int[]> canshu = new Dictionary<string, int[]>();
                    foreach (string hang in File.ReadAllLines(pam))
                    {
                        string s = hang.Split('#')[0];
                        int i = s.IndexOf('=');
                        if (i > 0)
                        {
                            // Each line is key=comma-separated integers, and text after # is
                            // ignored. For example, "zhongliang=4,6 # weight" stores [4,6]. A
                            // repeated key overwrites the earlier one, and a non-integer value
                            // makes the whole open fail.
                            canshu[s.Substring(0, i).Trim()] = Array.ConvertAll(s.Substring(i + 1).Split(','), x => int.Parse(x.Trim()));
                        }
                    }
                    // A baud of 0 or less falls back to 9600. The frame format is fixed at 8 data
                    // bits, no parity, one stop bit.
                    Stream liu = dakaichuankou(coms, Parity.None, 8, StopBits.One, botes > 0 ? botes : 9600);
                    port = liu;
                    // The thread gets its own stream and parameter dictionary, so a later reopen
                    // does not change what an older thread reads.
                    new Thread(() => du(liu, canshu)) { IsBackground = true }.Start();
                    // 等第一帧，最多 1.5 秒
                    for (int i = 0; i < 30 && duqushijian() >= 3; i++)
                    {
                        // Thirty 50 ms waits give the 1.5 s limit. The loop stops as soon as jiexi
                        // stamps shijian with a first frame.
                        Thread.Sleep(50);
                    }
                }
                catch
                {
                    // A bad .Pam, a missing key or a failed open leaves port null, so the next
                    // duqu tries again.
                    port = null;
                }
            }

            private double duqushijian()
            {
                lock (this)
                {
                    return (DateTime.Now - shijian).TotalSeconds;
                }
            }

            private void du(Stream p, Dictionary<string, int[]> canshu)
            {
                List<byte> huancun = new List<byte>();
                byte[] buf = new byte[256];
                // zhentou's first value is the start byte and changdu's is the full frame length.
                // Both keys must be present in the .Pam.
                byte zhentou = (byte)canshu["zhentou"][0];
                int changdu = canshu["changdu"][0];
                while (true)
                {
                    int n;
                    try
                    {
                        n = p.Read(buf, 0, buf.Length);
                    }
                    catch
                    {
                        return;
                    }
                    // A return of 0 means the stream has ended, so the thread stops.
                    if (n <= 0)
                    {
                        return;
                    }
                    for (int i = 0; i < n; i++)
                    {
                        huancun.Add(buf[i]);
                    }
                    int k;
                    // Parses frames one at a time, each from the first start byte, and removes the
                    // frame together with any bytes before it. Example: changdu 12, start byte at
                    // index 3, 20 bytes buffered: bytes 3-14 are parsed, 15 bytes are dropped and
                    // 5 remain. A frame that fails to parse is still removed.
                    while ((k = huancun.IndexOf(zhentou)) >= 0 && huancun.Count - k >= changdu)
                    {
                        try
                        {
                            jiexi(huancun.GetRange(k, changdu).ToArray(), canshu);
                        }
                        catch
                        {
                        }
                        huancun.RemoveRange(0, k + changdu);
                    }
                    // With no start byte at all the buffer is discarded. A partial frame after a
                    // start byte is kept for the next read.
                    if (k < 0)
                    {
                        huancun.Clear();
                    }
                }
            }

            private void jiexi(byte[] zhen, Dictionary<string, int[]> c)
            {
                int[] z = c["zhongliang"];
                // zhongliang gives the offset and length of the ASCII weight digits, and spaces
                // count as zeros, so " 1234" parses as 1234.
                double v = double.Parse(Encoding.ASCII.GetString(zhen, z[0], z[1]).Replace(' ', '0'), CultureInfo.InvariantCulture);
                int xiaoshu = 0;
                if (c.ContainsKey("xiaoshu"))
                {
                    xiaoshu = zhen[c["xiaoshu"][0]] - '0';
                }
                else if (c.ContainsKey("xiaoshuwei"))
                {
                    // xiaoshu reads an ASCII digit at an offset. xiaoshuwei masks a byte and
                    // subtracts a base: with [5,7,0] and byte 0x32 at offset 5, (0x32 & 7) - 0
                    // gives 2 decimals.
                    xiaoshu = (zhen[c["xiaoshuwei"][0]] & c["xiaoshuwei"][1]) - c["xiaoshuwei"][2];
                }
                // Example: digits 1234 with 2 decimals give 12.34.
                v = v / Math.Pow(10, xiaoshu);
                // Negative if the byte at fuhao's offset is '-', or if fuhaowei's masked bit is
                // set.
                if ((c.ContainsKey("fuhao") && zhen[c["fuhao"][0]] == '-') || wei(zhen, c, "fuhaowei"))
                {
                    v = -v;
                }
                int cishu;
                // A wending setting below 1 or not a number means one matching frame is enough.
                if (!int.TryParse(main.wending, out cishu) || cishu < 1)
                {
                    cishu = 1;
                }
                xiangtong = v == shangci ? xiangtong + 1 : 0;
                shangci = v;
                // Stability needs the equal-frame count to reach cishu and the dongtaiwei motion
                // bit to be clear. Example: with cishu 2, readings 500, 500, 500 give counts 0, 1,
                // 2, so only the third frame is stable.
                bool wending = !wei(zhen, c, "dongtaiwei") && xiangtong >= cishu;
                // 回零后 baocunblg 置真，保存后由称重窗体清掉
                if (hao == 1)
                {
                    main.wendingd1 = wending;
                    // |= only ever sets the flag here. Any frame at or below zero sets it.
                    main.baocunblg |= v <= 0;
                }
                else
                {
                    main.wendingd2 = wending;
                    main.baocunblg2 |= v <= 0;
                }
                lock (this)
                {
                    // Uses as many decimals as were parsed, so 12.34 prints with "F2". A negative
                    // decimal count prints whole numbers.
                    shuju = v.ToString("F" + Math.Max(xiaoshu, 0), CultureInfo.InvariantCulture);
                    shijian = DateTime.Now;
                }
            }

            private static bool wei(byte[] zhen, Dictionary<string, int[]> c, string jian)
            {
                // True only when the key exists and the byte at its offset, ANDed with its mask,
                // is non-zero.
                return c.ContainsKey(jian) && (zhen[c[jian][0]] & c[jian][1]) != 0;
            }
        }

        /// <summary>
        /// 抓拍：lushu 路摄像机，从硬盘录像机 yingpanip 的通道 tongdao1..4 取图，
        /// 存为 tupianduanfile\linshi\日期\流水号+mao/pi+路号.JPG，图上写车号、重量、单号和时间
        /// </summary>
        public void zhuatupian(string maopi, string liushuihao, string chehao, string zhongliang, string danhao)
        {
            // Capturing happens only when shipin is "1".
            if (shipin != "1")
            {
                return;
            }
            try
            {
                // liushuihao must contain a space; the text before it names the day folder.
                // Without one, Substring throws and the outer catch skips the whole capture.
                string riqi = liushuihao.Substring(0, liushuihao.IndexOf(" "));
                string linshi = tupianduanfile + @"\linshi\" + riqi;
                Directory.CreateDirectory(linshi);
                Directory.CreateDirectory(tupianduanfile + @"\zhuapai\" + riqi);
                int lu;
                // A non-numeric lushu leaves lu at 0, so no camera is read. At most four channels
                // are read in any case.
                int.TryParse(lushu, out lu);
                int[] tongdao = { tongdao1, tongdao2, tongdao3, tongdao4 };
                for (int i = 1; i <= lu && i <= 4; i++)
                {
                    try
                    {
                        // The channel path is the tongdao number followed by 01, so tongdao 3
                        // requests channels/301/picture.
                        HttpWebRequest rq = (HttpWebRequest)WebRequest.Create("http://" + yingpanip.Trim() + "/ISAPI/Streaming/channels/" + tongdao[i - 1] + "01/picture");
                        rq.Credentials = new NetworkCredential(ypadmin, yppass);
                        // Each camera gets 3000 ms. A failure skips only that picture, through the
                        // inner catch.
                        rq.Timeout = 3000;
                        MemoryStream ms = new MemoryStream();
                        using (WebResponse rp = rq.GetResponse())
                        {
                            rp.GetResponseStream().CopyTo(ms);
                        }
                        using (Bitmap tu = new Bitmap(ms))
                        {
                            using (Graphics g = Graphics.FromImage(tu))
                            using (Font f = new Font("宋体", Math.Max(tu.Height / 30, 9), GraphicsUnit.Pixel))
                            {
                                g.DrawString(chehao + "  " + zhongliang + "  " + danhao + "  " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), f, Brushes.Yellow, 10, 10);
                            }
                            // 经 FileStream 存，路径里的 \ 才按本机的路径处理
                            using (FileStream fs = new FileStream(linshi + "\\" + liushuihao + maopi + i + ".JPG", FileMode.Create))
                            {
                                // The file name joins liushuihao, maopi and the camera number, for
                                // example liushuihao + "mao" + "1" + ".JPG".
                                tu.Save(fs, ImageFormat.Jpeg);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 把 lujing 下的 流水号+mao/pi+1..4.JPG 存入 tupian 表："insert" 新加一行，否则改 liushuihao 那一行。
        /// 做法同 AAliangshishougong 存车辆照片：读文件字节，Jet 用 OleDbType.Binary，SQL Server 用 SqlDbType.Image
        /// </summary>
        public void imgToDB(string liushuihao, string lujing, string maopi, string fangshi)
        {
            try
            {
                List<string> lie = new List<string>();
                List<byte[]> tu = new List<byte[]>();
                for (int i = 1; i <= 4; i++)
                {
                    // Uses the same naming as zhuatupian. Each found file adds a column named
                    // maopi plus the number, such as mao1 to mao4.
                    string wenjian = lujing + "\\" + liushuihao + maopi + i + ".JPG";
                    if (File.Exists(wenjian))
                    {
                        lie.Add(maopi + i);
                        tu.Add(File.ReadAllBytes(wenjian));
                    }
                }
                // Without any pictures the database is not touched.
                if (lie.Count == 0)
                {
                    return;
                }
                using (IDbConnection conn = tupianlianjie())
                {
                    conn.Open();
                    IDbCommand cmd = conn.CreateCommand();
                    if (fangshi == "insert")
                    {
                        cmd.CommandText = "insert into tupian(liushuihao," + string.Join(",", lie) + ") values(@liushuihao,@" + string.Join(",@", lie) + ")";
                        tianjiacanshu(cmd, "@liushuihao", liushuihao);
                    }
                    else
                    {
                        cmd.CommandText = "update tupian set " + string.Join(",", lie.ConvertAll(x => x + "=@" + x)) + " where liushuihao=@liushuihao";
                    }
                    for (int i = 0; i < lie.Count; i++)
                    {
                        tianjiacanshu(cmd, "@" + lie[i], tu[i]);
                    }
                    // @liushuihao is added first for insert but last for update. That matches
                    // where it appears in each statement, which matters because OleDb binds
                    // parameters by position.
                    if (fangshi != "insert")
                    {
                        tianjiacanshu(cmd, "@liushuihao", liushuihao);
                    }
                    // An update with no matching liushuihao row changes nothing.
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 从 tupian 表取出流水号的 mao/pi 图片，写回 tupianduanfile\zhuapai\日期\流水号+mao/pi+路号.JPG
        /// </summary>
        public void diaoqutupian(string liushuihao, string maopi)
        {
            try
            {
                // The day folder is the text of liushuihao before its first space, as in
                // zhuatupian.
                string lujing = tupianduanfile + @"\zhuapai\" + liushuihao.Substring(0, liushuihao.IndexOf(" "));
                Directory.CreateDirectory(lujing);
                using (IDbConnection conn = tupianlianjie())
                {
                    conn.Open();
                    IDbCommand cmd = conn.CreateCommand();
                    // Columns are selected as maopi1 to maopi4 in order, so reader index i maps to
                    // file number i + 1.
                    cmd.CommandText = "select " + maopi + "1," + maopi + "2," + maopi + "3," + maopi + "4 from tupian where liushuihao=@liushuihao";
                    tianjiacanshu(cmd, "@liushuihao", liushuihao);
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        // Only the first matching row is used, and null columns write no file.
                        if (dr.Read())
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                if (!dr.IsDBNull(i))
                                {
                                    File.WriteAllBytes(lujing + "\\" + liushuihao + maopi + (i + 1) + ".JPG", (byte[])dr[i]);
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

        private IDbConnection tupianlianjie()
        {
            // Connection strings for Jet OLE DB use OleDb; every other string is treated as SQL
            // Server.
            if (SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                return new OleDbConnection(SQL);
            }
            return new SqlConnection(SQL);
        }

        private static void tianjiacanshu(IDbCommand cmd, string ming, object zhi)
        {
            IDbDataParameter p = cmd.CreateParameter();
            p.ParameterName = ming;
            p.Value = zhi;
            // Byte arrays get an explicit image or binary type for the matching provider. Other
            // values keep the type inferred from Value.
            if (zhi is byte[] && p is SqlParameter)
            {
                ((SqlParameter)p).SqlDbType = SqlDbType.Image;
            }
            else if (zhi is byte[] && p is OleDbParameter)
            {
                ((OleDbParameter)p).OleDbType = OleDbType.Binary;
            }
            cmd.Parameters.Add(p);
        }
    }
}
