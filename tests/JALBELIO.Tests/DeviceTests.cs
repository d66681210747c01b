/*
 * Tests that each form which reads the ID card gives the reader's port back once the read is done.
 * The nested BoardsStandIn class starts Boards.exe under mono. It hands the process a log file and
 * two device paths, all inside one temporary folder. Ellanor123Tests then reads that log. The card
 * test writes a card file and a photo, and points JALBELIO_IDCARD at the card file. It logs in
 * against SqlServerFixture and opens the reader with xinzhongxinchushi, then builds each form from
 * the main window's private form list and runs its card handler. Form1denglu.main and the
 * environment variable are process-wide, so the finally block puts both back.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace JALBELIO.Tests
{
    public class DeviceTests
    {
        // The boards stand-in (stubs/boards) with the control box and the LED host 1 on pseudo-terminals.
        public class BoardsStandIn : IDisposable
        {
            /// <summary>
            /// Each instance gets its own folder through the GUID, so two fixtures never share
            /// files; every path below lives in it, and Dispose deletes it recursively.
            /// </summary>
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "jb-boards-" + Guid.NewGuid().ToString("N"));
            public string Log => Path.Combine(Dir, "boards.log");
            public string Plc => Path.Combine(Dir, "plc");
            public string Led1 => Path.Combine(Dir, "led1");
            private readonly Process boards;

            public BoardsStandIn()
            {
                Directory.CreateDirectory(Dir);
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Boards.exe");
                // UseShellExecute must be false for the input redirect; the arguments are the log
                // path, then name=path pairs telling the process where to create the plc and led1
                // endpoints.
                boards = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" \"{Log}\" plc={Plc} led1={Led1}") { UseShellExecute = false, RedirectStandardInput = true });
                // Polls every 100 ms, at most 100 times (about 10 s), until both endpoints exist;
                // after that the constructor returns anyway, and a test would fail at its first
                // use of the missing path.
                for (int i = 0; i < 100 && !(File.Exists(Plc) && File.Exists(Led1)); i++) Thread.Sleep(100);
            }

            public void Dispose()
            {
                // The process is killed and awaited before the folder is deleted, because its
                // endpoints and log sit inside Dir.
                boards.Kill();
                boards.WaitForExit();
                Directory.Delete(Dir, true);
            }
        }

        [Fact]
        public void Each_form_closes_the_xinzhongxin_reader_port_after_a_card_read()
        {
            string dir = Path.Combine(Path.GetTempPath(), "jb-idcard-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The current static main is saved so that the finally block can restore it for other
            // tests in the same process.
            Form2main jiu = Form1denglu.main;
            try
            {
                using (Bitmap photo = new Bitmap(4, 5)) photo.Save(Path.Combine(dir, "photo.bmp"));
                // Only the id line is checked later: Tanchuang.Kong reads it back from each form's
                // IDNumber member.
                File.WriteAllLines(Path.Combine(dir, "id.txt"), new[] { "name=王五", "address=北京市西城区某街3号", "id=110101198001020033", "photo=photo.bmp" });
                Environment.SetEnvironmentVariable("JALBELIO_IDCARD", Path.Combine(dir, "id.txt"));
                using (var sql = new SqlServerFixture())
                using (new Tanchuang())
                {
                    // Cleared so that the login below stores a fresh Form2main, which is then read
                    // back from Form1denglu.main.
                    Form1denglu.main = null;
                    var denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
                    denglu.lianjie();
                    Assert.True(denglu.denglu("管理员", ""));
                    Form2main main = Form1denglu.main;
                    // Set before xinzhongxinchushi is called, so that the call sees this value.
                    main.qiyongneidao = "44";
                    main.xinzhongxinchushi();
                    // chuangtiliebiao is a private static array of (menu text, form factory)
                    // pairs; Single throws if a menu text is absent or appears twice.
                    var caidan = (ValueTuple<string, Func<Form>>[])typeof(Form2main).GetField("chuangtiliebiao", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    // The card button of each form that reads the ID card, made as the 窗口 menu makes it.
                    foreach (var (wenzi, anniu) in new[] { ("毛重过磅 (WeighingForm)", "button17_Click"), ("毛重过磅 (Ellanor)", "button23_Click"),
                        ("毛重过磅 (Ellanor123)", "button23_Click"), ("毛重过磅 (AAzhongji)", "button24_Click"),
                        ("手工录单", "button7_Click"), ("粮食手工录单", "button17_Click") })
                    {
                        // A new form comes from the factory for every entry, and the using
                        // disposes it before the port is checked.
                        using (Form f = caidan.Single(x => x.Item1 == wenzi).Item2())
                        {
                            Tanchuang.Yun(f, anniu);
                            Assert.Equal("110101198001020033", Tanchuang.Kong<string>(f, "IDNumber"));
                        }
                        // The read gave the port back: the reader refuses to close it a second time.
                        Assert.True(xinzhongxin.Syn_ClosePort(main.m_iPort) != 0, wenzi);
                    }
                }
            }
            finally
            {
                Form1denglu.main = jiu;
                Environment.SetEnvironmentVariable("JALBELIO_IDCARD", null);
                Directory.Delete(dir, true);
            }
        }
    }
}
