// Stand-in for the LED/voice boards and the PLC control box. For each NAME=PATH on its command
// line it makes a pseudo-terminal at PATH (through socat) for the program to open as a serial
// port, and writes each message that arrives there to the log, one line a message:
// "time NAME text" (a message ends with CR; text is GB2312). A message that starts with '@' is an
// OMRON Host Link C-mode command: it answers as a PLC does, with the end code and FCS, keeping the
// CIO words that KS/KR set and RR reads.
// Usage: mono Boards.exe LOGFILE NAME=PATH [NAME=PATH ...]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Boards
{
    public static class Program
    {
        private static readonly Dictionary<int, int> cio = new Dictionary<int, int>();

        public static void Main(string[] args)
        {
            foreach (string device in args.Skip(1))
            {
                string[] p = device.Split(new[] { '=' }, 2);
                new Thread(() => Serve(args[0], p[0], p[1])).Start();
            }
        }

        private static void Serve(string log, string name, string path)
        {
            while (true)
            {
                var info = new ProcessStartInfo("socat", "PTY,link=" + path + ",raw,echo=0 STDIO")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                };
                using (Process socat = Process.Start(info))
                {
                    Stream from = socat.StandardOutput.BaseStream, to = socat.StandardInput.BaseStream;
                    List<byte> message = new List<byte>();
                    for (int b; (b = from.ReadByte()) >= 0; )
                    {
                        if (b != '\r')
                        {
                            if (b != '\n') message.Add((byte)b);
                            continue;
                        }
                        string text = Encoding.GetEncoding("GB2312").GetString(message.ToArray());
                        message.Clear();
                        lock (cio)
                            File.AppendAllText(log, DateTime.Now.ToString("HH:mm:ss.fff") + " " + name + " " + text + "\n");
                        if (text.StartsWith("@"))
                        {
                            byte[] answer = Encoding.ASCII.GetBytes(HostLink(text));
                            to.Write(answer, 0, answer.Length);
                            to.Flush();
                        }
                    }
                    socat.WaitForExit();
                }
                Thread.Sleep(500);
            }
        }

        // frame: "@" unit(2) header(2) text FCS(2) "*"
        public static string HostLink(string frame)
        {
            string body = frame.Length > 6 && frame.EndsWith("*") ? frame.Substring(0, frame.Length - 3) : "";
            string head = body.Length >= 5 ? body.Substring(0, 5) : "@00??";
            string text = body.Length >= 5 ? body.Substring(5) : "";
            string end = "00", data = "";
            if (body.Length == 0 || Fcs(body) != frame.Substring(frame.Length - 3, 2))
                end = "13";
            else if (head.Substring(3) == "KS" || head.Substring(3) == "KR")
            {
                int word, bit;
                if (text.Length != 10 || text.Substring(0, 4) != "CIO " || !int.TryParse(text.Substring(4, 4), out word) || !int.TryParse(text.Substring(8), out bit) || bit > 15)
                    end = "14";
                else
                    lock (cio)
                        cio[word] = head.Substring(3) == "KS" ? Word(word) | 1 << bit : Word(word) & ~(1 << bit);
            }
            else if (head.Substring(3) == "RR")
            {
                int first, count;
                if (text.Length != 8 || !int.TryParse(text.Substring(0, 4), out first) || !int.TryParse(text.Substring(4), out count))
                    end = "14";
                else
                    lock (cio)
                        data = string.Concat(Enumerable.Range(first, count).Select(w => Word(w).ToString("X4")));
            }
            else
            {
                string ic = head.Substring(0, 3) + "IC";
                return ic + Fcs(ic) + "*\r";
            }
            string answer = head + end + data;
            return answer + Fcs(answer) + "*\r";
        }

        private static int Word(int word)
        {
            int value;
            return cio.TryGetValue(word, out value) ? value : 0;
        }

        private static string Fcs(string s) => s.Aggregate(0, (f, c) => f ^ c).ToString("X2");
    }
}
