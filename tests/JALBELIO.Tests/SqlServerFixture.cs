/*
 * Builds the server project in stubs/SqlServer when its DLL is missing, starts it with dotnet on a
 * free port, and waits until the port accepts connections before any test runs. Tests get the
 * server address and the connection strings for it. Dispose kills the process and deletes the data
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace JALBELIO.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer, run by dotnet) on a free loopback port with a
    /// temporary data folder, and stops it when the tests of a class are done.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        public const string Password = "Jb-test-1";
        /// <summary>
        /// Each fixture gets a fresh folder, so the databases of one test class never reach
        /// another.
        /// </summary>
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "jalbelio-sql-" + Guid.NewGuid().ToString("N"));
        public readonly string Server;
        readonly Process process;

        public SqlServerFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "SqlServer", "SqlServer.csproj"))) root = Path.GetDirectoryName(root);
            string project = Path.Combine(root, "stubs", "SqlServer");
            string dll = Path.Combine(project, "bin", "Debug", "net10.0", "SqlServer.dll");
            if (!File.Exists(dll)) Process.Start(new ProcessStartInfo("dotnet", "build -v q -nologo \"" + project + "\"") { UseShellExecute = false }).WaitForExit();
            // Binding to port 0 lets the system pick a free port, which is released again before
            // the server binds to it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Server = "127.0.0.1," + port;
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + port + " --data \"" + DataDir + "\" --password " + Password)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // Waits up to 300 tries of 100 ms, about 30 seconds, for the port to accept a
            // connection, then gives up with an exception.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("the SQL Server stand-in did not start");
        }

        public string Connection(string db, string password = Password)
        {
            // Always logs in as sa. A different password can be passed to test a failed login.
            return "Data Source=" + Server + ";Initial Catalog=" + db + ";User Id=sa;Password=" + password;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(DataDir, true);
        }
    }
}
