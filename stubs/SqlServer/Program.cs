// Stand-in for Microsoft SQL Server, which can't be had here. A small TDS 7.4 server on 127.0.0.1 that
// System.Data.SqlClient logs into (user sa, the password given on the command line) and that runs the
// T-SQL JALBELIO sends on SQLite: each database is one SQLite file <name>.db in the data folder.
//   dotnet SqlServer.dll [--port 1433] [--data <folder>] [--password <sa password>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer
{
    static class Server
    {
        public static string DataDir = "data", Password = "";
        // One request runs at a time, whichever connection sent it.
        public static readonly object Gate = new object();
        public static readonly List<Session> Sessions = new List<Session>();

        static void Main(string[] args)
        {
            int port = 1433;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") DataDir = args[i + 1];
                else if (args[i] == "--password") Password = args[i + 1];
                else { Console.Error.WriteLine("usage: SqlServer [--port 1433] [--data <folder>] [--password <sa password>]"); return; }
            }
            DataDir = Path.GetFullPath(DataDir);
            Directory.CreateDirectory(DataDir);
            if (DbFile("master") == null) File.WriteAllBytes(Path.Combine(DataDir, "master.db"), new byte[0]);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port + ", data in " + DataDir);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }

        // Database names compare without case, as on the server; null when there is no such database.
        public static string DbFile(string name)
        {
            return Directory.GetFiles(DataDir, "*.db").FirstOrDefault(f =>
                string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
        }

        // master first, then the others by name.
        public static List<string> Databases()
        {
            return Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension)
                .OrderBy(n => n == "master" ? 0 : 1).ThenBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
        }
    }
}
