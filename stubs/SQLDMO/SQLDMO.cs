// Stand-in for SQLDMO, SQL Server's COM management objects (SQL-DMO), which can't be had here: only the
// members JALBELIO calls, doing their work over System.Data.SqlClient against the server
// (sysdatabases, sysobjects) and the SQL Server Browser service on the local network.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SQLDMO
{
    public interface Application
    {
        NameList ListAvailableSQLServers();
    }

    public class ApplicationClass : Application
    {
        // Asks every SQL Server Browser on the local network (UDP 1434) for its instances.
        public NameList ListAvailableSQLServers()
        {
            var names = new List<string>();
            using (var udp = new UdpClient())
            {
                udp.EnableBroadcast = true;
                udp.Client.ReceiveTimeout = 2000;
                udp.Send(new byte[] { 2 }, 1, new IPEndPoint(IPAddress.Broadcast, 1434));
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null;
                        string[] f = Encoding.ASCII.GetString(udp.Receive(ref from)).Substring(3).Split(';');
                        for (int i = 0; i + 3 < f.Length; i++)
                            if (f[i] == "ServerName" && f[i + 2] == "InstanceName")
                                names.Add(f[i + 3] == "MSSQLSERVER" ? f[i + 1] : f[i + 1] + "\\" + f[i + 3]);
                    }
                }
                catch (SocketException) { }
            }
            return new NameList(names.Distinct().ToList());
        }
    }

    public class NameList
    {
        readonly List<string> names;
        internal NameList(List<string> names) { this.names = names; }
        public int Count => names.Count;
        public string Item(object index) => names[Convert.ToInt32(index) - 1];
    }

    // A 1-based SQL-DMO collection.
    public class Items<T> : IEnumerable<T>
    {
        readonly List<T> items;
        internal Items(IEnumerable<T> items) { this.items = items.ToList(); }
        public int Count => items.Count;
        /// <summary>
        /// Only a 1-based number works here, because a name string fails in Convert.ToInt32,
        /// whereas SQL-DMO's Item takes either an ordinal position or an object's name.
        /// </summary>
        public T Item(object index, object owner = null) => items[Convert.ToInt32(index) - 1];
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public interface SQLServer
    {
        void Connect(object ServerName, object Login, object Password);
        Items<Database> Databases { get; }
    }

    public class SQLServerClass : SQLServer
    {
        string server, login, password;

        public void Connect(object ServerName, object Login, object Password)
        {
            server = Convert.ToString(ServerName); login = Convert.ToString(Login); password = Convert.ToString(Password);
            using (var c = new SqlConnection(Connection("master"))) c.Open();
        }

        internal string Connection(string db) => "Data Source=" + server + ";Initial Catalog=" + db + ";User Id=" + login + ";Password=" + password;

        internal List<string> Names(string db, string sql, string type = null)
        {
            var r = new List<string>();
            using (var c = new SqlConnection(Connection(db)))
            using (var q = new SqlCommand(sql, c))
            {
                if (type != null) q.Parameters.AddWithValue("@type", type);
                c.Open();
                using (SqlDataReader d = q.ExecuteReader())
                    while (d.Read()) r.Add(d.GetString(0));
            }
            return r;
        }

        public Items<Database> Databases => new Items<Database>(Names("master", "select name from sysdatabases").Select(n => new Database(this, n)));
    }

    public interface _Database
    {
        string Name { get; }
        Items<DBObject> Tables { get; }
        Items<DBObject> Views { get; }
        Items<DBObject> StoredProcedures { get; }
    }

    public class Database : _Database
    {
        readonly SQLServerClass server;
        internal Database(SQLServerClass server, string name) { this.server = server; Name = name; }
        public string Name { get; }
        /// <summary>
        /// Only user tables (type U) are listed, just as Views and StoredProcedures list only types
        /// V and P, whereas SQL-DMO's collections also hold system objects and flag them with
        /// SystemObject.
        /// </summary>
        public Items<DBObject> Tables => Objects("U");
        public Items<DBObject> Views => Objects("V");
        public Items<DBObject> StoredProcedures => Objects("P");
        Items<DBObject> Objects(string type) =>
            new Items<DBObject>(server.Names(Name, "select name from sysobjects where type=@type", type).Select(n => new DBObject { Name = n }));
    }

    public class DBObject
    {
        public string Name { get; internal set; }
    }
}
