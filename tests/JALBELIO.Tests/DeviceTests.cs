/*
 * Starts Boards.exe under mono with a log file and two pseudo-terminal paths, then waits for both
 * paths to appear. On dispose it kills the process and deletes its folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace JALBELIO.Tests
{
    public class DeviceTests
    {
        // The boards stand-in (stubs/boards) with the control box and the LED host 1 on pseudo-terminals.
        public class BoardsStandIn : IDisposable
        {
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "jb-boards-" + Guid.NewGuid().ToString("N"));
            public string Log => Path.Combine(Dir, "boards.log");
            public string Plc => Path.Combine(Dir, "plc");
            public string Led1 => Path.Combine(Dir, "led1");
            private readonly Process boards;

            public BoardsStandIn()
            {
                Directory.CreateDirectory(Dir);
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Boards.exe");
                boards = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" \"{Log}\" plc={Plc} led1={Led1}") { UseShellExecute = false, RedirectStandardInput = true });
                // Polls up to 100 times at 100 ms, about 10 s, and does not fail if the paths
                // never appear.
                for (int i = 0; i < 100 && !(File.Exists(Plc) && File.Exists(Led1)); i++) Thread.Sleep(100);
            }

            public void Dispose()
            {
                // The process is stopped and awaited before its folder is deleted.
                boards.Kill();
                boards.WaitForExit();
                Directory.Delete(Dir, true);
            }
        }
    }
}
