// Part of the SQL Server stand-in: one client connection. Pre-login (no encryption), the login with
// the sa password, then the requests: SQL batches, sp_executesql calls and transaction requests, each
// answered with its result sets, row counts, or an ERROR token that SqlClient raises as SqlException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    sealed class Session
    {
        readonly TcpClient client;
        Packets io;
        string loginDb;
        long tran;
        public string Db;
        public SqliteConnection Conn;

        public Session(TcpClient client) { this.client = client; }

        public void Run()
        {
            try
            {
                using (client)
                {
                    io = new Packets(client.GetStream());
                    if (Login()) Serve();
                }
            }
            catch (Exception) { } // the client went away, or sent what this stand-in can't read
            finally
            {
                lock (Server.Gate)
                {
                    Server.Sessions.Remove(this);
                    Conn?.Dispose();
                }
            }
        }

        bool Login()
        {
            byte[] m = io.Read(out byte type, out _);
            if (m != null && type == 0x12)
            {
                // VERSION 15.0.2000, ENCRYPTION = ENCRYPT_NOT_SUP (so no TLS at all), INSTOPT ok, no MARS.
                io.Send(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 15, 0, 7, 0xD0, 0, 0, 2, 0, 0 });
                m = io.Read(out type, out _);
            }
            if (m == null || type != 0x10) return false;
            string Field(int at, bool password = false)
            {
                int o = BitConverter.ToUInt16(m, at), n = BitConverter.ToUInt16(m, at + 2) * 2;
                byte[] b = m.Skip(o).Take(n).Select(x => password ? (byte)((x ^ 0xA5) << 4 | (x ^ 0xA5) >> 4) : x).ToArray();
                return Encoding.Unicode.GetString(b);
            }
            string user = Field(40), pwd = Field(44, true);
            loginDb = Field(68);
            if (loginDb == "") loginDb = "master";
            int size = BitConverter.ToInt32(m, 8);
            size = size >= 512 && size <= 32767 ? size : 4096;
            var t = new Tokens();
            lock (Server.Gate)
            {
                if (!user.Equals("sa", StringComparison.OrdinalIgnoreCase) || pwd != Server.Password || Server.DbFile(loginDb) == null)
                {
                    if (pwd == Server.Password && user.Equals("sa", StringComparison.OrdinalIgnoreCase))
                        t.Error(4060, 11, "Cannot open database \"" + loginDb + "\" requested by the login. The login failed.");
                    t.Error(18456, 14, "Login failed for user '" + user + "'.");
                    t.Done(0xFD, 2, 0, 0);
                    io.Send(t.ToArray());
                    return false;
                }
                Db = loginDb;
                Server.Sessions.Add(this);
            }
            t.EnvChange(1, Db, "master");
            t.EnvChange(7, Tokens.Collation, new byte[0]);
            t.LoginAck();
            t.EnvChange(4, size.ToString(), "4096");
            t.Done(0xFD, 0, 0, 0);
            io.Send(t.ToArray());
            io.Size = size;
            return true;
        }

        void Serve()
        {
            while (true)
            {
                byte[] m = io.Read(out byte type, out byte status);
                if (m == null) return;
                Tokens t;
                lock (Server.Gate)
                {
                    // A pooled connection handed out again starts over in its login database.
                    if ((status & 0x18) != 0) { Use(loginDb); tran = 0; }
                    try
                    {
                        if (type == 1) t = Run(new In(m, true).Rest(), new List<KeyValuePair<string, object>>(), false);
                        else if (type == 3) t = Rpc(new In(m, true));
                        else if (type == 14) t = Transaction(new In(m, true));
                        else { t = new Tokens(); t.Done(0xFD, type == 6 ? 0x20 : 0, 0, 0); }
                    }
                    catch (Exception e)
                    {
                        t = new Tokens();
                        Fail(t, e, 0xFD);
                    }
                }
                io.Send(t.ToArray());
            }
        }

        void Use(string db)
        {
            Conn?.Dispose();
            Conn = null;
            Db = db;
        }

        SqliteConnection Open()
        {
            if (Conn != null) return Conn;
            string file = Server.DbFile(Db) ?? throw new SqlError(911, "Database '" + Db + "' does not exist. Make sure that the name is entered correctly.");
            Conn = new SqliteConnection("Data Source=" + file + ";Pooling=False");
            Conn.Open();
            TSql.Prepare(Conn);
            return Conn;
        }

        // sp_executesql: the statement, the parameter declarations, then the parameters by name.
        Tokens Rpc(In r)
        {
            ushort n = r.U16();
            // Only sp_executesql is carried out, whether it is called by name or by procedure id
            // 10, and any other procedure gets error 2812 here, where SQL Server would run it.
            string proc = n == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(n);
            r.U16();
            var ps = new List<KeyValuePair<string, object>>();
            while (r.More)
            {
                string name = r.Str(r.U8());
                r.U8();
                ps.Add(new KeyValuePair<string, object>(name, r.Value()));
            }
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && ps.Count > 0 && ps[0].Value is string sql)
                return Run(sql, ps.Skip(2).ToList(), true);
            var t = new Tokens();
            t.Error(2812, 16, "Could not find stored procedure '" + proc + "'.");
            t.Done(0xFE, 2, 0xE0, 0);
            return t;
        }

        Tokens Transaction(In r)
        {
            ushort kind = r.U16();
            var t = new Tokens();
            byte[] id = BitConverter.GetBytes(tran), none = new byte[0];
            try
            {
                if (kind == 5) { TSql.Exec(Open(), "BEGIN"); t.EnvChange(8, BitConverter.GetBytes(++tran), none); }
                else if (kind == 7) { TSql.Exec(Open(), "COMMIT"); t.EnvChange(9, none, id); }
                else if (kind == 8) { TSql.Exec(Open(), "ROLLBACK"); t.EnvChange(10, none, id); }
                t.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e) { Fail(t, e, 0xFD); }
            return t;
        }

        Tokens Run(string sql, List<KeyValuePair<string, object>> ps, bool rpc)
        {
            var t = new Tokens();
            byte done = (byte)(rpc ? 0xFF : 0xFD);
            try
            {
                foreach (List<Tok> st in TSql.Split(sql)) Statement(TSql.Translate(st), ps, t, done);
                if (rpc) { t.ReturnStatus(0); t.Done(0xFE, 0, 0xE0, 0); }
                else t.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e) { Fail(t, e, (byte)(rpc ? 0xFE : 0xFD)); }
            return t;
        }

        static void Fail(Tokens t, Exception e, byte done)
        {
            SqlError x = e as SqlError ?? Map(e);
            // Every error is sent at severity 16, whereas SQL Server gives some numbers another
            // level, such as 15 for the syntax error 102.
            t.Error(x.Number, 16, x.Message);
            t.Done(done, 2, 0, 0);
        }

        // SQLite's words for a failing statement, in SQL Server's.
        static SqlError Map(Exception e)
        {
            string m = e is SqliteException ? Regex.Replace(e.Message, @"^SQLite Error \d+: '(.*)'\.?$", "$1", RegexOptions.Singleline) : e.Message;
            Match x;
            if ((x = Regex.Match(m, "^no such column: (.*)")).Success) return new SqlError(207, "Invalid column name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, "^no such table: (.*)")).Success) return new SqlError(208, "Invalid object name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, "^table (.*) already exists")).Success) return new SqlError(2714, "There is already an object named '" + x.Groups[1].Value.Trim('"', '[', ']') + "' in the database.");
            if ((x = Regex.Match(m, "^no such function: (.*)")).Success) return new SqlError(195, "'" + x.Groups[1].Value + "' is not a recognized built-in function name.");
            if ((x = Regex.Match(m, "^near \"(.*)\": syntax error")).Success) return new SqlError(102, "Incorrect syntax near '" + x.Groups[1].Value + "'.");
            // Any other SQLite failure keeps SQLite's own text under number 50000, whereas SQL
            // Server would report its own message number for the same fault.
            return new SqlError(50000, m);
        }

        void Statement(Stmt s, List<KeyValuePair<string, object>> ps, Tokens t, byte done)
        {
            if (s.Verb == "CREATEDB")
            {
                if (Server.DbFile(s.Name) != null) throw new SqlError(1801, "Database '" + s.Name + "' already exists. Choose a different database name.");
                if (s.Name == "" || s.Name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || s.Name.StartsWith(".")) throw new SqlError(102, "Incorrect syntax near '" + s.Name + "'.");
                File.WriteAllBytes(Path.Combine(Server.DataDir, s.Name + ".db"), new byte[0]);
            }
            else if (s.Verb == "DROPDB")
            {
                string file = Server.DbFile(s.Name) ?? throw new SqlError(3701, "Cannot drop the database '" + s.Name + "', because it does not exist or you do not have permission.");
                if (s.Name.Equals("master", StringComparison.OrdinalIgnoreCase)) throw new SqlError(3708, "Cannot drop the database 'master' because it is a system database.");
                // Sessions using the dropped database only have their connection closed and keep
                // its name, so their next statement fails with 911 from Open, whereas SQL Server
                // refuses the drop with error 3702 while the database is in use.
                foreach (Session o in Server.Sessions.Where(o => o.Db.Equals(s.Name, StringComparison.OrdinalIgnoreCase))) o.Use(o.Db);
                File.Delete(file);
            }
            else if (s.Verb == "BACKUP")
            {
                // The backup is a copy of the database's SQLite file at the path given.
                string file = Server.DbFile(s.Name) ?? throw new SqlError(911, "Database '" + s.Name + "' does not exist. Make sure that the name is entered correctly.");
                if (s.Path == null) throw new SqlError(102, "Incorrect syntax near 'BACKUP'.");
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(s.Path))))
                    throw new SqlError(3201, "Cannot open backup device '" + s.Path + "'. Operating system error 3(The system cannot find the path specified.).");
                using (var from = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
                using (var to = new SqliteConnection("Data Source=" + s.Path + ";Pooling=False"))
                {
                    from.Open();
                    from.BackupDatabase(to);
                }
            }
            else if (s.Verb == "ADD" || s.Verb == "ALTERCOL") TSql.Rebuild(Open(), s);
            else
            {
                Result(s, ps, t, done);
                return;
            }
            t.Done(done, 1, 0, 0);
        }

        void Result(Stmt s, List<KeyValuePair<string, object>> ps, Tokens t, byte done)
        {
            SqliteConnection c = Open();
            if (Regex.IsMatch(s.Sql, @"\bsys(databases|objects)\b", RegexOptions.IgnoreCase)) Catalog(c);
            using (var q = c.CreateCommand())
            {
                q.CommandText = s.Sql;
                // A decimal parameter reaches SQLite as a double, so a value with more than about
                // 15 significant digits loses precision that SQL Server's decimal would keep.
                foreach (var p in ps.Where(p => Regex.IsMatch(s.Sql, Regex.Escape(p.Key) + @"\b")))
                    q.Parameters.AddWithValue(p.Key, p.Value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff") : p.Value is decimal m ? (double)m
                        : p.Value is bool b ? (b ? 1 : 0) : p.Value is Guid g ? g.ToString() : p.Value ?? DBNull.Value);
                using (SqliteDataReader r = q.ExecuteReader())
                {
                    if (r.FieldCount == 0)
                    {
                        if (s.Cmd == 0) t.Done(done, 1, 0, 0);
                        else t.Done(done, 0x11, s.Cmd, Math.Max(0, r.RecordsAffected));
                        return;
                    }
                    string[] names = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray();
                    string[] decl = Enumerable.Range(0, r.FieldCount).Select(r.GetDataTypeName).ToArray();
                    var rows = new List<object[]>();
                    while (r.Read())
                        rows.Add(Enumerable.Range(0, r.FieldCount).Select(i => r.IsDBNull(i) ? null : r.GetValue(i)).ToArray());
                    ColType[] types = Enumerable.Range(0, names.Length).Select(i => Tokens.Pick(decl[i], rows.Select(x => x[i]))).ToArray();
                    t.Columns(names, types);
                    foreach (object[] row in rows) t.Row(types, row);
                    t.Done(done, 0x11, 0xC1, rows.Count);
                }
            }
        }

        // sysdatabases and sysobjects, as this connection's temporary objects.
        static void Catalog(SqliteConnection c)
        {
            TSql.Exec(c, "CREATE TEMP TABLE IF NOT EXISTS sysdatabases (name nvarchar(128), dbid int)");
            TSql.Exec(c, "DELETE FROM temp.sysdatabases");
            int id = 0;
            foreach (string n in Server.Databases()) TSql.Exec(c, "INSERT INTO temp.sysdatabases VALUES ($n, $s)", n, ++id);
            // This sysobjects lists only tables as U and views as V, numbered by SQLite rowid,
            // whereas SQL Server's sysobjects also lists procedures, constraints and system
            // objects.
            TSql.Exec(c, "CREATE TEMP VIEW IF NOT EXISTS sysobjects AS SELECT name, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type," +
                " CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS xtype, rowid AS id FROM main.sqlite_master" +
                " WHERE type IN ('table','view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!'");
        }
    }
}
