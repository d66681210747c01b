// Part of the SQL Server stand-in: the TDS wire format. Packets, the request data read from them
// (ALL_HEADERS, RPC parameters) and the response tokens written back (ENVCHANGE, LOGINACK, ERROR,
// COLMETADATA, ROW, DONE).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SqlServer
{
    enum ColType { Int, BigInt, Float, Bit, DateTime, NVarChar, NVarCharMax, Image }

    sealed class Packets
    {
        readonly Stream s;
        public int Size = 4096;
        byte id;

        public Packets(Stream s) { this.s = s; }

        // One whole message, however many packets it came in; null when the client has gone.
        public byte[] Read(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            type = 0; status = 0;
            for (bool first = true; ; first = false)
            {
                byte[] h = Exact(8);
                if (h == null) return null;
                if (first) { type = h[0]; status = h[1]; }
                byte[] body = Exact((h[2] << 8 | h[3]) - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        byte[] Exact(int n)
        {
            var b = new byte[n];
            for (int o = 0, k; o < n; o += k)
                if ((k = s.Read(b, o, n - o)) <= 0) return null;
            return b;
        }

        public void Send(byte[] data, byte type = 4)
        {
            int o = 0;
            do
            {
                int n = Math.Min(Size - 8, data.Length - o);
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(o + n == data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = ++id;
                Buffer.BlockCopy(data, o, p, 8, n);
                s.Write(p, 0, p.Length);
                o += n;
            } while (o < data.Length);
            s.Flush();
        }
    }

    // Reads a request's payload.
    sealed class In
    {
        readonly byte[] b;
        public int P;

        public In(byte[] b, bool headers)
        {
            this.b = b;
            // TDS 7.2 and later put ALL_HEADERS (its own length first) before batches, RPCs and TM requests.
            if (headers && b.Length >= 4) P = BitConverter.ToInt32(b, 0);
        }

        public bool More => P < b.Length;
        public byte U8() => b[P++];
        public ushort U16() { P += 2; return BitConverter.ToUInt16(b, P - 2); }
        public int I32() { P += 4; return BitConverter.ToInt32(b, P - 4); }
        public byte[] Take(int n) { var r = new byte[n]; Buffer.BlockCopy(b, P, r, 0, n); P += n; return r; }
        public string Str(int chars) => Encoding.Unicode.GetString(Take(chars * 2));
        public string Rest() => Encoding.Unicode.GetString(Take(b.Length - P));

        // TYPE_INFO and value of one RPC parameter, as .NET value (null for NULL).
        public object Value()
        {
            byte t = U8();
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: // INTN BITN FLTN DATETIMN MONEYN GUID
                    {
                        U8();
                        int n = U8();
                        if (n == 0) return null;
                        byte[] v = Take(n);
                        if (t == 0x26) return n == 1 ? v[0] : n == 2 ? BitConverter.ToInt16(v, 0) : n == 4 ? BitConverter.ToInt32(v, 0) : (object)BitConverter.ToInt64(v, 0);
                        if (t == 0x68) return v[0] != 0;
                        if (t == 0x6D) return n == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                        if (t == 0x6F) return n == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2)) : Date(v, 0);
                        if (t == 0x6E) return (n == 4 ? BitConverter.ToInt32(v, 0) : (long)BitConverter.ToInt32(v, 0) << 32 | BitConverter.ToUInt32(v, 4)) / 10000m;
                        return new Guid(v);
                    }
                case 0x6A: case 0x6C: // DECIMALN NUMERICN
                    {
                        U8(); U8();
                        byte scale = U8(), n = U8();
                        if (n == 0) return null;
                        bool plus = U8() == 1;
                        // Only the low 12 bytes of the magnitude reach the decimal. DECIMAL and
                        // NUMERIC values wider than that lose their high bytes, though SQL Server
                        // accepts precision up to 38.
                        byte[] m = Take(n - 1).Concat(new byte[16]).ToArray();
                        return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !plus, scale);
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // (N)VARCHAR (N)CHAR VARBINARY BINARY
                    {
                        ushort max = U16();
                        if (t != 0xA5 && t != 0xAD) Take(5);
                        byte[] v = max == 0xFFFF ? Plp() : Var16();
                        return Text(t, v);
                    }
                case 0x22: case 0x23: case 0x63: // IMAGE TEXT NTEXT
                    {
                        I32();
                        if (t != 0x22) Take(5);
                        int n = I32();
                        return Text(t, n < 0 ? null : Take(n));
                    }
                // DATE, TIME, DATETIME2, DATETIMEOFFSET and XML parameters end here with error
                // 8016, though SQL Server accepts them.
                default:
                    throw new SqlError(8016, "The parameter type 0x" + t.ToString("X2") + " is not supported here.");
            }
        }

        static object Text(byte t, byte[] v)
        {
            if (v == null) return null;
            if (t == 0xE7 || t == 0xEF || t == 0x63) return Encoding.Unicode.GetString(v);
            // VARCHAR, CHAR and TEXT bytes are read as UTF-8, whatever the five collation bytes
            // skipped above say. SQL Server decodes them with the collation's code page.
            if (t == 0xA7 || t == 0xAF || t == 0x23) return Encoding.UTF8.GetString(v);
            return v;
        }

        byte[] Var16()
        {
            ushort n = U16();
            return n == 0xFFFF ? null : Take(n);
        }

        byte[] Plp()
        {
            P += 8;
            if (BitConverter.ToUInt64(b, P - 8) == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n; (n = I32()) != 0;) ms.Write(Take(n), 0, n);
            return ms.ToArray();
        }

        // DATETIME: days since 1900-01-01, then three-hundredths of a second since midnight.
        public static DateTime Date(byte[] v, int o) =>
            new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, o)).AddTicks((long)Math.Round(BitConverter.ToUInt32(v, o + 4) * 100000.0 / 3));
    }

    // Builds the token stream of one response.
    sealed class Tokens
    {
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // Chinese_PRC_CI_AS
        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;

        public Tokens() { w = new BinaryWriter(ms); }
        public byte[] ToArray() => ms.ToArray();

        void Chars(string s) => w.Write(Encoding.Unicode.GetBytes(s));
        void B(string s) { w.Write((byte)s.Length); Chars(s); }
        void US(string s) { w.Write((ushort)s.Length); Chars(s); }

        // A token whose body follows a two-byte length.
        void Sized(byte token, Action body)
        {
            w.Write(token);
            long at = ms.Position;
            w.Write((ushort)0);
            body();
            long end = ms.Position;
            ms.Position = at;
            w.Write((ushort)(end - at - 2));
            ms.Position = end;
        }

        public void EnvChange(byte type, string now, string was) => Sized(0xE3, () => { w.Write(type); B(now); B(was); });
        public void EnvChange(byte type, byte[] now, byte[] was) =>
            Sized(0xE3, () => { w.Write(type); w.Write((byte)now.Length); w.Write(now); w.Write((byte)was.Length); w.Write(was); });
        /// <summary>
        /// Every connection gets the same TDS version and server version bytes, while SQL Server
        /// answers with the TDS version it agreed on from the client's LOGIN7.
        /// </summary>
        public void LoginAck() => Sized(0xAD, () => { w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); B("Microsoft SQL Server"); w.Write(new byte[] { 15, 0, 7, 0xD0 }); });
        /// <summary>
        /// The state and line number are always 1 and the procedure name is empty, while SQL Server
        /// sends the actual ones.
        /// </summary>
        public void Error(int number, byte cls, string msg) =>
            Sized(0xAA, () => { w.Write(number); w.Write((byte)1); w.Write(cls); US(msg); B(Environment.MachineName); B(""); w.Write(1); });
        public void ReturnStatus(int v) { w.Write((byte)0x79); w.Write(v); }

        public void Done(byte token, int status, int cmd, long count)
        {
            w.Write(token); w.Write((ushort)status); w.Write((ushort)cmd); w.Write(count);
        }

        public void Columns(string[] names, ColType[] types)
        {
            w.Write((byte)0x81);
            w.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                // Every column gets the same flag bits, nullable among them. Text columns get one
                // fixed collation and an 8000-byte length whatever the table declares, while SQL
                // Server reports each column's own.
                w.Write(0); w.Write((ushort)0x0009); // user type; nullable, updatable
                switch (types[i])
                {
                    case ColType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case ColType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case ColType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case ColType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case ColType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case ColType.NVarChar: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                    case ColType.NVarCharMax: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                    case ColType.Image: w.Write((byte)0x22); w.Write(int.MaxValue); w.Write((byte)1); US("t"); break;
                }
                B(names[i]);
            }
        }

        public void Row(ColType[] types, object[] values)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < types.Length; i++)
            {
                object v = Convert(types[i], values[i]);
                switch (types[i])
                {
                    case ColType.Int: if (v == null) w.Write((byte)0); else { w.Write((byte)4); w.Write((int)v); } break;
                    case ColType.BigInt: if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write((long)v); } break;
                    case ColType.Float: if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write((double)v); } break;
                    case ColType.Bit: if (v == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((bool)v); } break;
                    case ColType.DateTime:
                        if (v == null) { w.Write((byte)0); break; }
                        var d = (DateTime)v;
                        w.Write((byte)8);
                        w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                        w.Write((uint)Math.Min(25919999, Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3)));
                        break;
                    case ColType.NVarChar:
                        if (v == null) w.Write((ushort)0xFFFF);
                        else { byte[] s = Encoding.Unicode.GetBytes((string)v); w.Write((ushort)s.Length); w.Write(s); }
                        break;
                    case ColType.NVarCharMax:
                        if (v == null) { w.Write(ulong.MaxValue); break; }
                        byte[] x = Encoding.Unicode.GetBytes((string)v);
                        w.Write((ulong)x.Length);
                        if (x.Length > 0) { w.Write(x.Length); w.Write(x); }
                        w.Write(0);
                        break;
                    case ColType.Image:
                        if (v == null) { w.Write((byte)0); break; }
                        var bytes = (byte[])v;
                        w.Write((byte)16); w.Write(new byte[16 + 8]); // text pointer, timestamp
                        w.Write(bytes.Length); w.Write(bytes);
                        break;
                }
            }
        }

        // The result column's type: the table's declared type where SQLite gives one, else what the values are.
        public static ColType Pick(string decl, IEnumerable<object> values)
        {
            string d = decl.ToLowerInvariant();
            if (decl != "INTEGER" && decl != "REAL" && decl != "TEXT" && decl != "BLOB")
            {
                if (d.Contains("bigint")) return ColType.BigInt;
                if (d.Contains("int")) return ColType.Int;
                // DECIMAL, NUMERIC and MONEY columns go out as FLOAT, where SQL Server sends
                // DECIMALN or MONEYN, so the client receives doubles.
                if (d.Contains("float") || d.Contains("real") || d.Contains("double") || d.Contains("dec") || d.Contains("numeric") || d.Contains("money")) return ColType.Float;
                if (d == "bit") return ColType.Bit;
                if (d.Contains("date") || d.Contains("time")) return ColType.DateTime;
                if (d.Contains("image") || d.Contains("binary")) return ColType.Image;
            }
            var vs = values.Where(v => v != null).ToList();
            if (vs.Count > 0 && vs.All(v => v is long || v is double) && !(d.Contains("char") || d.Contains("text")))
                return vs.Any(v => v is double) ? ColType.Float : vs.All(v => (long)v == (int)(long)v) ? ColType.Int : ColType.BigInt;
            if (vs.Count > 0 && vs.All(v => v is byte[])) return ColType.Image;
            return vs.Any(v => Convert(ColType.NVarChar, v).ToString().Length > 4000) ? ColType.NVarCharMax : ColType.NVarChar;
        }

        // A SQLite value (long, double, string, byte[] or null) as the column's type.
        static object Convert(ColType t, object v)
        {
            if (v == null) return null;
            var inv = CultureInfo.InvariantCulture;
            switch (t)
            {
                case ColType.Int: return (int)Number(v);
                case ColType.BigInt: return (long)Number(v);
                case ColType.Float: return Number(v);
                case ColType.Bit: return Number(v) != 0;
                // Numbers, and text that ParseDate cannot read, come back as NULL instead of
                // raising the conversion error SQL Server gives.
                case ColType.DateTime: return v is string s ? TSql.ParseDate(s) : null;
                case ColType.Image: return v as byte[] ?? Encoding.UTF8.GetBytes(System.Convert.ToString(v, inv));
                default: return v is double f ? f.ToString("R", inv) : v is byte[] b ? Encoding.UTF8.GetString(b) : System.Convert.ToString(v, inv);
            }
        }

        // As SQL Server turns '' into 0 for a number column.
        static double Number(object v)
        {
            if (v is long l) return l;
            if (v is double d) return d;
            // Text that is not a number also becomes 0 here, where SQL Server fails the conversion
            // with an error.
            double.TryParse(System.Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out double r);
            return r;
        }
    }
}
