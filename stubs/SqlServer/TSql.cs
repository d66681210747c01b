// Part of the SQL Server stand-in: turns the T-SQL that JALBELIO sends into SQLite. A batch is split
// into statements; [dbo]. prefixes, N'' strings, getdate() and TOP n are rewritten; CREATE TABLE gets
// SQLite column definitions (identity columns become INTEGER PRIMARY KEY AUTOINCREMENT, datetime
// columns compare as dates whatever text the client wrote, nvarchar columns without case as on a
// _CI_ server); ALTER TABLE ADD / ALTER COLUMN rebuild the table; CREATE/DROP/BACKUP DATABASE are
// left to the session.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    enum K { Space, Word, Quoted, Str, Num, Param, Op }

    sealed class Tok
    {
        public K Kind;
        public string Text;
        public string Up => Text.ToUpperInvariant();
        public bool Is(string s) => (Kind == K.Word || Kind == K.Op) && string.Equals(Text, s, StringComparison.OrdinalIgnoreCase);
    }

    sealed class Col
    {
        public string Name, Type, Default;
        public bool NotNull, Identity, Pk;
    }

    // One statement: Verb is SQL (run Sql on SQLite), CREATEDB, DROPDB, BACKUP, ADD or ALTERCOL.
    sealed class Stmt
    {
        public string Verb = "SQL", Sql, Name, Path;
        public int Cmd;
        public List<Col> Cols;
    }

    static class TSql
    {
        /// <summary>
        /// SQL Server's GETDATE() returns a datetime that includes milliseconds. This expression
        /// gives local time only to the whole second, as text in the form YYYY-MM-DD HH:MM:SS.
        /// </summary>
        public const string Now = "datetime('now','localtime')";

        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            for (int i = 0; i < s.Length;)
            {
                int b = i;
                char c = s[i], n = i + 1 < s.Length ? s[i + 1] : '\0';
                K k;
                if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; k = K.Space; }
                else if (c == '-' && n == '-') { while (i < s.Length && s[i] != '\n') i++; k = K.Space; }
                else if (c == '/' && n == '*') { i = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = i < 0 ? s.Length : i + 2; k = K.Space; }
                else if (c == '\'' || (c == 'N' || c == 'n') && n == '\'')
                {
                    i = s.IndexOf('\'', i) + 1;
                    while (i < s.Length && !(s[i] == '\'' && (i + 1 >= s.Length || s[i + 1] != '\''))) i += s[i] == '\'' ? 2 : 1;
                    i = Math.Min(i + 1, s.Length); k = K.Str;
                }
                else if (c == '[' || c == '"')
                {
                    char e = c == '[' ? ']' : '"';
                    i++;
                    while (i < s.Length && !(s[i] == e && (i + 1 >= s.Length || s[i + 1] != e))) i += s[i] == e ? 2 : 1;
                    i = Math.Min(i + 1, s.Length); k = K.Quoted;
                }
                else if (char.IsDigit(c) || c == '.' && char.IsDigit(n))
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    k = K.Num;
                }
                else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || "_#$@".IndexOf(s[i]) >= 0)) i++;
                    k = c == '@' ? K.Param : K.Word;
                }
                else
                {
                    i += n != '\0' && "<>!".IndexOf(c) >= 0 && "=<>".IndexOf(n) >= 0 ? 2 : 1;
                    k = K.Op;
                }
                r.Add(new Tok { Kind = k, Text = s.Substring(b, i - b) });
            }
            return r;
        }

        static readonly string[] Starts = { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "BACKUP" };
        static readonly string[] Objects = { "TABLE", "DATABASE", "VIEW", "INDEX" };

        // The statements of a batch: they end at ';' or where the next one begins, as T-SQL allows.
        public static List<List<Tok>> Split(string sql)
        {
            var all = new List<List<Tok>>();
            var cur = new List<Tok>();
            List<Tok> t = Lex(sql);
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind == K.Space && cur.Count == 0) continue;
                depth += t[i].Is("(") ? 1 : t[i].Is(")") ? -1 : 0;
                bool next = t[i].Kind == K.Word && depth == 0 && Starts.Contains(t[i].Up) && cur.Count > 0;
                if (next)
                {
                    string first = cur[0].Up, prev = cur.Last(x => x.Kind != K.Space).Up;
                    Tok after = t.Skip(i + 1).FirstOrDefault(x => x.Kind != K.Space);
                    if (t[i].Up == "SELECT") next = first != "INSERT" && prev != "UNION" && prev != "ALL" && prev != "AS";
                    else if (t[i].Up == "CREATE" || t[i].Up == "ALTER" || t[i].Up == "DROP") next = after != null && Objects.Contains(after.Up);
                }
                if (next || t[i].Is(";") && depth == 0)
                {
                    if (cur.Count > 0) all.Add(cur);
                    cur = new List<Tok>();
                    if (!next) continue;
                }
                cur.Add(t[i]);
            }
            if (cur.Count > 0) all.Add(cur);
            return all;
        }

        public static string Unquote(Tok t) =>
            t.Kind != K.Quoted ? t.Text : t.Text.Substring(1, t.Text.Length - 2).Replace(t.Text[0] == '[' ? "]]" : "\"\"", t.Text[0] == '[' ? "]" : "\"");

        public static string Quote(string name) => "[" + name.Replace("]", "]]") + "]";

        public static Stmt Translate(List<Tok> st)
        {
            // dbo. (or [dbo].) in front of a name goes: SQLite has one schema per file.
            var t = new List<Tok>();
            for (int i = 0; i < st.Count; i++)
            {
                if (st[i].Kind != K.Str && Unquote(st[i]).Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < st.Count && st[i + 1].Is(".")) { i++; continue; }
                t.Add(st[i]);
            }
            var w = t.Where(x => x.Kind != K.Space).ToList();
            string v0 = w[0].Up, v1 = w.Count > 1 ? w[1].Up : "";
            if ((v0 == "CREATE" || v0 == "DROP") && v1 == "DATABASE")
                return new Stmt { Verb = v0 == "CREATE" ? "CREATEDB" : "DROPDB", Name = Unquote(w[2]) };
            if (v0 == "BACKUP")
            {
                Tok path = w.FirstOrDefault(x => x.Kind == K.Str);
                return new Stmt { Verb = "BACKUP", Name = Unquote(w[2]), Path = path == null ? null : Literal(path) };
            }
            if (v0 == "ALTER" && v1 == "TABLE" && w.Count > 4)
            {
                var s = new Stmt { Name = Unquote(w[2]) };
                if (w[3].Is("ADD")) { s.Verb = "ADD"; s.Cols = Parts(w.Skip(4).ToList()).Select(ParseCol).ToList(); return s; }
                if (w[3].Is("ALTER") && w[4].Is("COLUMN")) { s.Verb = "ALTERCOL"; s.Cols = new List<Col> { ParseCol(w.Skip(5).ToList()) }; return s; }
            }
            if (v0 == "CREATE" && v1 == "TABLE" && w.Count > 4 && w[3].Is("("))
            {
                int end = 4;
                for (int depth = 1; end < w.Count && (depth += w[end].Is("(") ? 1 : w[end].Is(")") ? -1 : 0) > 0; end++) { }
                var defs = Parts(w.Skip(4).Take(end - 4).ToList()).Select(d =>
                    d[0].Is("CONSTRAINT") || d[0].Is("PRIMARY") || d[0].Is("UNIQUE") || d[0].Is("CHECK") ? Rewrite(d, " ") : ColumnSql(ParseCol(d)));
                return new Stmt { Sql = "CREATE TABLE " + Quote(Unquote(w[2])) + " (" + string.Join(", ", defs) + ")" };
            }
            return new Stmt { Sql = Rewrite(t, ""), Cmd = v0 == "SELECT" ? 0xC1 : v0 == "INSERT" ? 0xC3 : v0 == "DELETE" ? 0xC4 : v0 == "UPDATE" ? 0xC5 : 0 };
        }

        public static string Literal(Tok t) => t.Text.Substring(t.Text.IndexOf('\'') + 1, t.Text.Length - t.Text.IndexOf('\'') - 2).Replace("''", "'");

        // Splits at the commas that are not inside parentheses.
        static List<List<Tok>> Parts(List<Tok> w)
        {
            var r = new List<List<Tok>> { new List<Tok>() };
            int depth = 0;
            foreach (Tok t in w)
            {
                if (t.Is("(")) depth++;
                if (t.Is(")")) depth--;
                if (t.Is(",") && depth == 0) r.Add(new List<Tok>());
                else r.Last().Add(t);
            }
            return r.Where(p => p.Count > 0).ToList();
        }

        // getdate() -> SQLite's local time, N'x' -> 'x', SELECT [DISTINCT] TOP n ... -> SELECT ... LIMIT n.
        static string Rewrite(List<Tok> t, string sep)
        {
            var sb = new System.Text.StringBuilder();
            var limits = new Dictionary<int, string>();
            int depth = 0;
            Tok prev = null;
            for (int i = 0; i < t.Count; i++)
            {
                Tok x = t[i];
                int j = i + 1;
                while (j < t.Count && t[j].Kind == K.Space) j++;
                if (x.Is("(")) depth++;
                if (x.Is(")") && limits.Remove(depth, out string l)) sb.Append(" LIMIT " + l + " ");
                if (x.Is(")")) depth--;
                // Only the count after SELECT TOP or SELECT DISTINCT TOP is moved to LIMIT.
                // PERCENT or WITH TIES after it, and TOP in UPDATE or DELETE, reach SQLite as
                // written, whereas SQL Server honours them.
                if (x.Is("TOP") && prev != null && (prev.Is("SELECT") || prev.Is("DISTINCT")) && j < t.Count)
                {
                    bool paren = t[j].Is("(");
                    if (paren) while (++j < t.Count && t[j].Kind == K.Space) { }
                    limits[depth] = t[j].Text;
                    i = j;
                    if (paren) { while (++i < t.Count && !t[i].Is(")")) { } }
                    continue;
                }
                if (x.Is("getdate") && j + 1 < t.Count && t[j].Is("("))
                {
                    sb.Append(Now);
                    i = j + 1;
                    while (i < t.Count && !t[i].Is(")")) i++;
                }
                else sb.Append(x.Kind == K.Str && x.Text[0] != '\'' ? x.Text.Substring(1) : x.Text).Append(sep);
                if (x.Kind != K.Space) prev = x;
            }
            if (limits.TryGetValue(0, out string top)) sb.Append(" LIMIT " + top);
            return sb.ToString();
        }

        static Col ParseCol(List<Tok> d)
        {
            // A column with no type becomes nvarchar here, whereas SQL Server's CREATE TABLE
            // requires a data type for an ordinary column.
            var c = new Col { Name = Unquote(d[0]), Type = d.Count > 1 ? d[1].Text.ToLowerInvariant() : "nvarchar" };
            int i = 2;
            if (i < d.Count && d[i].Is("("))
            {
                int b = i;
                while (i < d.Count && !d[i].Is(")")) i++;
                c.Type += string.Concat(d.Skip(b).Take(i - b + 1).Select(x => x.Text));
                i++;
            }
            while (i < d.Count)
            {
                // Words not listed below are passed over one token at a time without effect. This
                // includes a column's UNIQUE, CHECK or REFERENCES, which SQL Server enforces.
                string u = d[i++].Up;
                if (u == "IDENTITY") { c.Identity = true; if (i < d.Count && d[i].Is("(")) while (!d[i++].Is(")")) { } }
                else if (u == "PRIMARY") { c.Pk = true; i++; }
                else if (u == "NOT") { c.NotNull = true; i++; }
                else if (u == "CONSTRAINT" || u == "COLLATE") i++;
                else if (u == "DEFAULT" && i < d.Count)
                {
                    int b = i, depth = 0;
                    do { depth += d[i].Is("(") ? 1 : d[i].Is(")") ? -1 : 0; i++; }
                    while (i < d.Count && (depth > 0 || d[i - 1].Is("-") || d[i - 1].Is("getdate")));
                    c.Default = Rewrite(d.Skip(b).Take(i - b).ToList(), "");
                }
            }
            return c;
        }

        static bool IsDate(string type) => type.StartsWith("date") || type.StartsWith("smalldate");
        static bool IsText(string type) => type.Contains("char") || type.Contains("text");

        public static string ColumnSql(Col c)
        {
            string s = Quote(c.Name) + " ";
            if (c.Identity) return s + "INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL";
            s += c.Type + (IsDate(c.Type) ? " COLLATE TSDATE" : IsText(c.Type) ? " COLLATE TSTEXT" : "");
            if (c.Pk) s += " PRIMARY KEY";
            if (c.NotNull) s += " NOT NULL";
            if (c.Default != null) s += " DEFAULT (" + c.Default + ")";
            return s;
        }

        // SQLite alters no column and adds no column with a default like getdate(): the table is made
        // anew with the changed columns and its rows copied over, all or nothing. Added columns start
        // out NULL in the rows already there, as on SQL Server.
        public static void Rebuild(SqliteConnection c, Stmt s)
        {
            var cols = new List<Col>();
            string table = null;
            using (var q = c.CreateCommand())
            {
                q.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name=$n COLLATE NOCASE";
                q.Parameters.AddWithValue("$n", s.Name);
                table = q.ExecuteScalar() as string;
                if (table == null) throw new SqlError(4902, "Cannot find the object \"" + s.Name + "\" because it does not exist or you do not have permissions.");
                q.CommandText = "PRAGMA table_info(" + Quote(table) + ")";
                using (var r = q.ExecuteReader())
                    while (r.Read())
                        cols.Add(new Col
                        {
                            Name = r.GetString(1), Type = r.GetString(2), NotNull = r.GetInt64(3) == 1,
                            Default = r.IsDBNull(4) ? null : r.GetString(4), Identity = r.GetInt64(5) == 1 && r.GetString(2) == "INTEGER"
                        });
            }
            var old = cols.Select(x => x.Name).ToList();
            foreach (Col n in s.Cols)
            {
                int at = cols.FindIndex(x => string.Equals(x.Name, n.Name, StringComparison.OrdinalIgnoreCase));
                if (s.Verb == "ADD" && at >= 0)
                    throw new SqlError(2705, "Column names in each table must be unique. Column name '" + n.Name + "' in table '" + table + "' is specified more than once.");
                if (s.Verb == "ADD") cols.Add(n);
                else if (at < 0) throw new SqlError(4924, "ALTER TABLE ALTER COLUMN failed because column '" + n.Name + "' does not exist in table '" + table + "'.");
                else { n.Default = cols[at].Default; n.Name = cols[at].Name; cols[at] = n; }
            }
            object seq = null;
            if (Exec(c, "SELECT count(*) FROM sqlite_master WHERE name='sqlite_sequence'").Equals(1L))
                seq = Exec(c, "SELECT seq FROM sqlite_sequence WHERE name=$n", table);
            Exec(c, "SAVEPOINT rebuild");
            try
            {
                Exec(c, "CREATE TABLE [rebuild$new] (" + string.Join(", ", cols.Select(ColumnSql)) + ")");
                Exec(c, "INSERT INTO [rebuild$new] (" + string.Join(",", cols.Select(x => Quote(x.Name))) + ") SELECT " +
                    string.Join(",", cols.Select(x => old.Contains(x.Name) ? Quote(x.Name) : "NULL")) + " FROM " + Quote(table));
                Exec(c, "DROP TABLE " + Quote(table));
                Exec(c, "ALTER TABLE [rebuild$new] RENAME TO " + Quote(table));
                if (seq != null) Exec(c, "UPDATE sqlite_sequence SET seq=$s WHERE name=$n", table, seq);
                Exec(c, "RELEASE rebuild");
            }
            catch
            {
                Exec(c, "ROLLBACK TO rebuild");
                Exec(c, "RELEASE rebuild");
                throw;
            }
        }

        public static object Exec(SqliteConnection c, string sql, object n = null, object s = null)
        {
            using (var q = c.CreateCommand())
            {
                q.CommandText = sql;
                if (n != null) q.Parameters.AddWithValue("$n", n);
                if (s != null) q.Parameters.AddWithValue("$s", s);
                return q.ExecuteScalar();
            }
        }

        // What every connection needs: the collations that the column definitions above name.
        public static void Prepare(SqliteConnection c)
        {
            c.CreateCollation("TSDATE", (a, b) =>
            {
                DateTime? x = ParseDate(a), y = ParseDate(b);
                return x != null && y != null ? x.Value.CompareTo(y.Value) : x != null ? 1 : y != null ? -1 : string.CompareOrdinal(a, b);
            });
            // SQL Server compares _CI_AS text by its collation's linguistic rules. This compares
            // by code point, ignoring case and trailing spaces, so ORDER BY over non-ASCII text
            // can come out in a different order.
            c.CreateCollation("TSTEXT", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        }

        static readonly Regex DateRx = new Regex(@"^\s*(\d{1,4})[-/.](\d{1,2})[-/.](\d{1,2})(?:[ T]+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.(\d{1,7}))?)?)?\s*$");

        // The date in text as the client wrote it: 2026/12/14 9:05:03 (zh-CN), 2026-12-14 09:05:03,
        // 11-11-11 11:11:11 (two-digit years before 50 are 20xx); '' is 1900-01-01 as on SQL Server.
        public static DateTime? ParseDate(string s)
        {
            Match m = DateRx.Match(s);
            if (m.Success)
            {
                int G(int i) => m.Groups[i].Success ? int.Parse(m.Groups[i].Value) : 0;
                int y = G(1);
                if (m.Groups[1].Value.Length <= 2) y += y < 50 ? 2000 : 1900;
                if (y < 1 || G(2) < 1 || G(2) > 12 || G(3) < 1 || G(3) > DateTime.DaysInMonth(y, G(2)) || G(4) > 23 || G(5) > 59 || G(6) > 59) return null;
                return new DateTime(y, G(2), G(3), G(4), G(5), G(6)).AddTicks(m.Groups[7].Success ? long.Parse(m.Groups[7].Value.PadRight(7, '0')) : 0);
            }
            if (s.Trim() == "") return new DateTime(1900, 1, 1);
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime d) ? d : (DateTime?)null;
        }
    }
}
