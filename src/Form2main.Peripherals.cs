/*
 * Drives the weighbridge's peripherals from the main form. It probes the ID-card reader SDKs over
 * USB ports 1001-1016 and then serial ports 1-16, writes text lines and speech commands to two
 * LED/voice hosts, trades checksummed command frames with the control box, and plays wav files on
 * a background thread. Serial streams open on first use and stay in fields. On any failure
 * guanbichuankou closes and nulls them, so the next call reopens them. Failures are swallowed so
 * weighing goes on without the devices, and the control box result surfaces only through
 * Label_Response and kongzhiyunxing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 主窗体: 身份证读卡器、LED/语音主机、声音与控制箱(PLC)
    /// </summary>
    public partial class Form2main
    {
        // 控制箱(kongzhiduankou)与 1、2 号 LED/语音主机(Ledneirong1[3]、Ledneirong1[16]; 设置见 jinchuhuo.guigenamenei)的串口
        private Stream kongzhichuankou;
        /// <summary>
        /// Slot 0 is host 1 and slot 1 is host 2. A null slot means not yet opened, or closed after
        /// a failed write, and LEDfasong reopens it on the next message.
        /// </summary>
        private readonly Stream[] ledchuankou = new Stream[2];

        // 读卡器的端口: 先 USB 1001-1016, 再串口 1-16
        private static IEnumerable<int> duqiqiduankou()
        {
            // Order matters: each probe stops at the first port that answers, so a USB reader
            // always wins over a serial one.
            return Enumerable.Range(1001, 16).Concat(Enumerable.Range(1, 16));
        }

        /// <summary>
        /// 华视(33): 打开读卡器, 开在 USB 口时 iRetUSB=1, 开在串口时 iRetCOM=1
        /// </summary>
        public void lianjie()
        {
            // Both flags are cleared first so a failed probe leaves them at 0 instead of keeping
            // an earlier connection's value.
            iRetUSB = 0;
            iRetCOM = 0;
            foreach (int duankou in duqiqiduankou())
            {
                if (CVRSDK.CVR_InitComm(duankou) == 1)
                {
                    // Ports above 1000 are the USB range. Because the method returns at the first
                    // success, at most one flag is set.
                    if (duankou > 1000) iRetUSB = 1; else iRetCOM = 1;
                    return;
                }
            }
        }

        /// <summary>
        /// 新中新(44): 找到读卡器所在端口记入 m_iPort, 读卡时再打开
        /// </summary>
        public void xinzhongxinchushi()
        {
            foreach (int duankou in duqiqiduankou())
            {
                if (xinzhongxin.Syn_OpenPort(duankou) == 0)
                {
                    m_iPort = duankou;
                    // The port is closed right after a successful open and only its number is
                    // kept. If no port opens, m_iPort keeps whatever value it had.
                    xinzhongxin.Syn_ClosePort(duankou);
                    return;
                }
            }
        }

        /// <summary>
        /// 普天(55): 打开读卡器, 窗体关闭时 Card2.CloseCardReader
        /// </summary>
        public void putianlianjie()
        {
            foreach (int duankou in duqiqiduankou())
            {
                // The first port returning 0 is left open. Which port it was is not recorded.
                if (Card2.OpenCardReader(duankou) == 0) return;
            }
        }

        // LED 1 号主机第 0-3 行
        public void zhujifasong0(string neirong) { LEDfasong(0, "0:" + neirong); }
        /// <summary>
        /// Each wrapper only adds the row digit and a colon, so zhujifasong1("ABC") sends
        /// "1:ABC\r\n" to host 1. The V: prefix below sends text to speech over the same port.
        /// </summary>
        public void zhujifasong1(string neirong) { LEDfasong(0, "1:" + neirong); }
        public void zhujifasong2(string neirong) { LEDfasong(0, "2:" + neirong); }
        public void zhujifasong3(string neirong) { LEDfasong(0, "3:" + neirong); }

        // LED 2 号主机第 0-3 行
        public void zhuji2haofasong0(string neirong) { LEDfasong(1, "0:" + neirong); }
        public void zhuji2haofasong1(string neirong) { LEDfasong(1, "1:" + neirong); }
        public void zhuji2haofasong2(string neirong) { LEDfasong(1, "2:" + neirong); }
        public void zhuji2haofasong3(string neirong) { LEDfasong(1, "3:" + neirong); }

        // 语音主机播报
        public void yuyinzhuji(string neirong) { LEDfasong(0, "V:" + neirong); }
        public void yuyinzhuji2(string neirong) { LEDfasong(1, "V:" + neirong); }

        /// <summary>
        /// 发一条消息(一行, GB2312)到 1 号(Ledneirong1[3])或 2 号(Ledneirong1[16])主机的串口;
        /// 主机没接时不影响过磅
        /// </summary>
        private void LEDfasong(int zhuji, string xiaoxi)
        {
            try
            {
                if (ledchuankou[zhuji] == null)
                {
                    // Host 1's port name is Ledneirong1[3] and host 2's is Ledneirong1[16]. Both
                    // always open at 9600 baud, 8 data bits, no parity, one stop bit.
                    ledchuankou[zhuji] = dakaichuankou(Ledneirong1[zhuji == 0 ? 3 : 16], Parity.None, 8, StopBits.One);
                }
                // Each message is one line ending in CR LF, encoded as GB2312 so Chinese text
                // reaches the host in that code page.
                byte[] shuju = Encoding.GetEncoding("GB2312").GetBytes(xiaoxi + "\r\n");
                ledchuankou[zhuji].Write(shuju, 0, shuju.Length);
                ledchuankou[zhuji].Flush();
            }
            catch
            {
                // Any failure, including an empty or unknown port name, closes and nulls the slot
                // so the next message retries the open rather than reusing a broken stream.
                guanbichuankou(ref ledchuankou[zhuji]);
            }
        }

        // botelv 波特(默认 9600); Mono 的 SerialPort 打不开伪终端(替身设备的口), 这时把它当文件打开
        private static Stream dakaichuankou(string duankou, Parity jiaoyan, int shujuwei, StopBits tingzhiwei, int botelv = 9600)
        {
            SerialPort chuankou = new SerialPort(duankou, botelv, jiaoyan, shujuwei, tingzhiwei);
            try
            {
                chuankou.Open();
                // Callers get the raw BaseStream, not SerialPort's text methods, so each caller
                // handles its own encoding and line endings.
                return chuankou.BaseStream;
            }
            catch (IOException) when (File.Exists(duankou))
            {
                // A file stream is used only when Open throws IOException and the name exists as a
                // path. Its buffer size of 1 sends writes straight through. Other exceptions reach
                // the caller.
                return new FileStream(duankou, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
        }

        private static void guanbichuankou(ref Stream chuankou)
        {
            try
            {
                if (chuankou != null) chuankou.Close();
            }
            catch
            {
            }
            // The reference is cleared even if Close throws; callers rely on the null to reopen
            // later.
            chuankou = null;
        }

        /// <summary>
        /// 控制箱: OMRON Host Link 命令加 FCS 与 "*\r" 发到 kongzhiduankou (9600 E-7-2),
        /// 1 秒内的回答放进 Label_Response; 读(RR)到的字不为 0 时表示有遮挡. 无回答时 Label_Response 为空
        /// </summary>
        public void zhixingPLCzhiling(string zhiling)
        {
            // Stays empty on any exception, timeout, short reply or checksum mismatch.
            string huida = "";
            try
            {
                if (kongzhichuankou == null)
                {
                    kongzhichuankou = dakaichuankou(kongzhiduankou, Parity.Even, 7, StopBits.Two);
                }
                Stream chuankou = kongzhichuankou;
                // The frame is the command text, its two hex-digit FCS and the terminator *\r, all
                // ASCII.
                byte[] shuju = Encoding.ASCII.GetBytes(zhiling + FCS(zhiling) + "*\r");
                chuankou.Write(shuju, 0, shuju.Length);
                chuankou.Flush();
                // The read runs on a worker task because ReadByte blocks. It collects bytes until
                // the text ends with *\r or the stream ends.
                Task<string> du = Task.Run(() =>
                {
                    StringBuilder zhen = new StringBuilder();
                    for (int b; !zhen.ToString().EndsWith("*\r") && (b = chuankou.ReadByte()) >= 0; ) zhen.Append((char)b);
                    return zhen.ToString();
                });
                // If no full frame arrives within 1000 ms the reply counts as empty.
                string huidazhen = du.Wait(1000) ? du.Result.TrimEnd('*', '\r') : "";
                // A valid reply has at least 9 characters: a 3-character header, a 4-character
                // code and 2 FCS characters. Its last two characters must equal the FCS of
                // everything before them.
                if (huidazhen.Length >= 9 && FCS(huidazhen.Substring(0, huidazhen.Length - 2)) == huidazhen.Substring(huidazhen.Length - 2))
                {
                    huida = huidazhen;
                    // The data lies between the code and the FCS. For example, a 13-character
                    // reply beginning "@00RR00" has data Substring(7, 4). If that is "0001", it
                    // trims to "1", so the reply is marked as blocked. "0000" trims to empty and
                    // is not.
                    if (huidazhen.Substring(3, 4) == "RR00" && huidazhen.Substring(7, huidazhen.Length - 9).Trim('0').Length > 0)
                    {
                        huida = "遮挡 " + huidazhen;
                    }
                }
            }
            catch
            {
            }
            Label_Response = huida;
            // kongzhiyunxing is true exactly when a checked reply arrived. Otherwise
            // zhixingkaijiyichang also closes the port so the next command reopens it.
            kongzhiyunxing = huida.Length > 0;
            if (huida.Length == 0)
            {
                zhixingkaijiyichang();
            }
        }

        // Host Link 帧校验: 各字符异或, 两位十六进制
        private static string FCS(string zhen)
        {
            int fcs = 0;
            foreach (char c in zhen) fcs ^= c;
            // Example: '@' (0x40) XOR '0' (0x30) is 0x70, formatted "70". An empty string gives
            // "00".
            return fcs.ToString("X2");
        }

        /// <summary>
        /// 控制箱没有回答: 记为没开启, 下条命令重新打开串口
        /// </summary>
        public void zhixingkaijiyichang()
        {
            kongzhiyunxing = false;
            guanbichuankou(ref kongzhichuankou);
        }

        /// <summary>
        /// 放一个 wav 文件(不等放完)
        /// </summary>
        public void PlaySound(string wav)
        {
            // Returns at once; the sound plays on bofang's background thread.
            bofang(new List<string> { wav });
        }

        /// <summary>
        /// 响铃(xiangling=="1")后, 把 chechess、daxiess、jiness 用 lingyin 下的字音 wav 逐段播出
        /// </summary>
        public void bofangyuyin()
        {
            List<string> wavs = new List<string>();
            string lingyin = Path.Combine(Application.StartupPath, "lingyin");
            if (xiangling == "1")
            {
                // An empty path or the literal 默认铃声 picks lingyin\ling.wav. Any other value is
                // used as given.
                wavs.Add(xianglinglujing.Length == 0 || xianglinglujing == "默认铃声" ? Path.Combine(lingyin, "ling.wav") : xianglinglujing);
            }
            if (bei3xiao != "0")
            {
                string wenzi = chechess + daxiess + jiness;
                // 最长的有音文件优先, 如 "金额" 先于 "金"
                for (int i = 0; i < wenzi.Length; )
                {
                    // Tries the longest piece first, up to 10 characters, then shrinks it. For
                    // "金额5" with 金额.wav present, it adds 金额.wav and then tries 5.wav. A character
                    // with no file is skipped by moving on one.
                    int chang = Math.Min(10, wenzi.Length - i);
                    while (chang > 0 && !File.Exists(Path.Combine(lingyin, wenzi.Substring(i, chang) + ".wav"))) chang--;
                    if (chang > 0) wavs.Add(Path.Combine(lingyin, wenzi.Substring(i, chang) + ".wav"));
                    i += Math.Max(chang, 1);
                }
            }
            bofang(wavs);
        }

        // 依次播放; 没有 aplay/paplay 或文件不在时写到标准错误
        private static void bofang(List<string> wavs)
        {
            new Thread(() =>
            {
                // Searches each PATH directory for aplay, then paplay, once per call. Null means
                // neither was found.
                string bofangqi = new[] { "aplay", "paplay" }.FirstOrDefault(m => (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator).Any(d => File.Exists(Path.Combine(d, m))));
                foreach (string wav in wavs)
                {
                    // Backslashes become slashes so Windows-style paths built elsewhere resolve on
                    // a Unix file system.
                    string lujing = wav.Replace('\\', '/');
                    if (bofangqi == null || !File.Exists(lujing))
                    {
                        Console.Error.WriteLine("PlaySound: " + lujing + (bofangqi == null ? "" : " (没有此文件)"));
                        continue;
                    }
                    try
                    {
                        using (Process p = Process.Start(new ProcessStartInfo(bofangqi, "\"" + lujing + "\"") { UseShellExecute = false }))
                        {
                            // Waiting for each player makes the files play one after another. The
                            // thread is a background thread, so it does not keep the process
                            // alive.
                            p.WaitForExit();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("PlaySound: " + lujing + " " + ex.Message);
                    }
                }
            }) { IsBackground = true }.Start();
        }
    }
}
