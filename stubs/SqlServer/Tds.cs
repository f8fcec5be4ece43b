// Stand-in for SQL Server: the TDS 7.4 wire format (packets, TLS inside PRELOGIN packets, tokens, data types)
// that the stand-in speaks to System.Data.SqlClient.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Frames TDS messages into packets and joins them back, carries the TLS handshake inside
    /// PRELOGIN packets, and reads request payloads. It also writes result tokens. SqlType turns
    /// incoming parameter values into what SQLite stores and turns stored values into the TDS
    /// encodings used in rows.
    /// </summary>
    static class PacketType
    {
        public const byte SqlBatch = 0x01, Rpc = 0x03, TabularResult = 0x04, Attention = 0x06, TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;
    }

    /// <summary>One TDS message: the type of its packets, their status bits and the joined payload.</summary>
    class TdsMessage
    {
        public byte Type;
        public byte Status;
        public byte[] Data;
        public bool ResetConnection => (Status & 0x08) != 0 || (Status & 0x10) != 0;
    }

    /// <summary>
    /// The stream under SslStream during the TLS handshake: TLS records travel inside TDS PRELOGIN packets
    /// until the handshake is done, then the stream passes bytes straight through.
    /// </summary>
    class TlsOverTdsStream : Stream
    {
        readonly Stream _inner;
        int _packetLeft;
        public bool Encapsulate = true;

        public TlsOverTdsStream(Stream inner) { _inner = inner; }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (!Encapsulate) return _inner.Read(buffer, offset, count);
            if (_packetLeft == 0)
            {
                var header = new byte[8];
                Tds.ReadExactly(_inner, header, 8);
                _packetLeft = ((header[2] << 8) | header[3]) - 8;
            }
            int n = _inner.Read(buffer, offset, Math.Min(count, _packetLeft));
            _packetLeft -= n;
            return n;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!Encapsulate) { _inner.Write(buffer, offset, count); return; }
            while (count > 0)
            {
                int n = Math.Min(count, 4096 - 8);
                var header = new byte[] { PacketType.PreLogin, 0x01, (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, 0, 0 };
                _inner.Write(header, 0, 8);
                _inner.Write(buffer, offset, n);
                offset += n; count -= n;
            }
        }

        public override void Flush() => _inner.Flush();
        public override bool CanRead => true;
        public override bool CanWrite => true;
        public override bool CanSeek => false;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
    }

    static class Tds
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS

        public static void ReadExactly(Stream s, byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = s.Read(buf, got, count - got);
                if (n <= 0) throw new EndOfStreamException();
                got += n;
            }
        }

        /// <summary>Reads packets until one carries the end-of-message bit.</summary>
        public static TdsMessage ReadMessage(Stream s)
        {
            var data = new MemoryStream();
            var header = new byte[8];
            var msg = new TdsMessage();
            bool first = true;
            while (true)
            {
                try { ReadExactly(s, header, 8); }
                catch (EndOfStreamException) when (first) { return null; }
                if (first) { msg.Type = header[0]; msg.Status = header[1]; first = false; }
                int len = (header[2] << 8) | header[3];
                var body = new byte[len - 8];
                ReadExactly(s, body, body.Length);
                data.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            msg.Data = data.ToArray();
            return msg;
        }

        /// <summary>Sends a payload as packets of at most packetSize bytes.</summary>
        public static void WriteMessage(Stream s, byte type, byte[] payload, int packetSize, int spid)
        {
            int max = packetSize - 8, offset = 0;
            byte packetId = 1;
            do
            {
                int n = Math.Min(max, payload.Length - offset);
                bool last = offset + n >= payload.Length;
                int len = n + 8;
                var packet = new byte[len];
                packet[0] = type; packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)(len >> 8); packet[3] = (byte)len;
                packet[4] = (byte)(spid >> 8); packet[5] = (byte)spid; packet[6] = packetId++;
                Buffer.BlockCopy(payload, offset, packet, 8, n);
                s.Write(packet, 0, len);
                offset += n;
            } while (offset < payload.Length);
            s.Flush();
        }
    }

    /// <summary>Reads little-endian TDS values from a message payload.</summary>
    class TdsReader
    {
        public readonly byte[] Data;
        public int Pos;
        public TdsReader(byte[] data, int pos = 0) { Data = data; Pos = pos; }
        public bool More => Pos < Data.Length;
        public byte Byte() => Data[Pos++];
        public ushort UShort() { var v = BitConverter.ToUInt16(Data, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(Data, Pos); Pos += 4; return v; }
        public uint UInt() { var v = BitConverter.ToUInt32(Data, Pos); Pos += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(Data, Pos); Pos += 8; return v; }
        public ulong ULong() { var v = BitConverter.ToUInt64(Data, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(Data, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(Data, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => Unicode(Byte());
        public string UsVarChar() => Unicode(UShort());

        /// <summary>Reads a partially length-prefixed value (varchar(max) and the like); null when PLP_NULL.</summary>
        public byte[] Plp()
        {
            ulong total = ULong();
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            var ms = new MemoryStream();
            while (true)
            {
                uint chunk = UInt();
                if (chunk == 0) break;
                ms.Write(Data, Pos, (int)chunk); Pos += (int)chunk;
            }
            return ms.ToArray();
        }
    }

    /// <summary>A column (or parameter) type as TDS describes it, with the conversion of values to and from it.</summary>
    class SqlType
    {
        public byte Token;      // TDS type token
        public int Size;        // fixed size / max length; 0xFFFF means (max) sent as PLP
        public byte Precision, Scale;
        public string Name;     // T-SQL type name

        public bool IsPlp => Size == 0xFFFF && (Token == 0xE7 || Token == 0xA5 || Token == 0xA7);

        public static SqlType Int => new SqlType { Token = 0x26, Size = 4, Name = "int" };
        public static SqlType BigInt => new SqlType { Token = 0x26, Size = 8, Name = "bigint" };
        public static SqlType NVarChar(bool max) => new SqlType { Token = 0xE7, Size = max ? 0xFFFF : 8000, Name = "nvarchar" };
        public static SqlType Float => new SqlType { Token = 0x6D, Size = 8, Name = "float" };
        public static SqlType VarBinary => new SqlType { Token = 0xA5, Size = 0xFFFF, Name = "varbinary" };

        /// <summary>The TDS type for a declared T-SQL (or SQLite) column type; null when the name says nothing.</summary>
        public static SqlType FromDeclared(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            string d = decl.Trim().ToLowerInvariant();
            string baseName = d.Split('(', ' ')[0];
            switch (baseName)
            {
                case "int": case "integer": return Int;
                case "bigint": return BigInt;
                case "smallint": return new SqlType { Token = 0x26, Size = 2, Name = "smallint" };
                case "tinyint": return new SqlType { Token = 0x26, Size = 1, Name = "tinyint" };
                case "bit": case "boolean": return new SqlType { Token = 0x68, Size = 1, Name = "bit" };
                // Date, datetime2, smalldatetime and timestamp columns are all described as
                // datetime here. SQL Server gives date and datetime2 their own TDS types and
                // treats timestamp as an 8-byte binary rowversion.
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "timestamp":
                    return new SqlType { Token = 0x6F, Size = 8, Name = "datetime" };
                case "uniqueidentifier": return new SqlType { Token = 0x24, Size = 16, Name = "uniqueidentifier" };
                case "money": case "smallmoney": return new SqlType { Token = 0x6E, Size = 8, Name = "money" };
                case "decimal": case "numeric":
                    {
                        byte p = 18, s = 0;
                        var m = System.Text.RegularExpressions.Regex.Match(d, @"\((\d+)\s*(?:,\s*(\d+))?\)");
                        if (m.Success) { p = byte.Parse(m.Groups[1].Value); if (m.Groups[2].Success) s = byte.Parse(m.Groups[2].Value); }
                        // SQL Server rejects a precision above 38 with an error. This stub
                        // silently lowers it to 38.
                        if (p > 38) p = 38;
                        return new SqlType { Token = 0x6A, Size = DecimalSize(p), Precision = p, Scale = s, Name = "decimal" };
                    }
                // Real is described as an 8-byte float here, while SQL Server sends real as a
                // 4-byte float.
                case "float": case "real": case "double": return Float;
                case "varbinary": case "binary": case "image": case "blob": case "timestamp_": return VarBinary;
                // Char and varchar columns are described and sent as nvarchar here, while SQL
                // Server keeps them as non-Unicode types with a collation.
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname": case "xml": case "clob":
                    {
                        var m = System.Text.RegularExpressions.Regex.Match(d, @"\((\d+)\)");
                        bool max = baseName == "text" || baseName == "ntext" || baseName == "xml" || !m.Success || long.Parse(m.Groups[1].Value) > 4000;
                        return NVarChar(max);
                    }
            }
            return null;
        }

        static int DecimalSize(int p) => p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17;

        /// <summary>TYPE_INFO as sent in COLMETADATA.</summary>
        public void WriteTypeInfo(TokenWriter w)
        {
            w.Byte(Token);
            switch (Token)
            {
                case 0x26: case 0x68: case 0x6F: case 0x24: case 0x6E: case 0x6D: w.Byte((byte)Size); break;
                case 0x6A: w.Byte((byte)Size); w.Byte(Precision); w.Byte(Scale); break;
                case 0xE7: w.UShort((ushort)Size); w.Bytes(Tds.Collation); break;
                case 0xA5: w.UShort((ushort)Size); break;
            }
        }

        /// <summary>Writes one value of this type in a ROW token; DBNull or null as NULL.</summary>
        public void WriteValue(TokenWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (Token)
            {
                case 0x26:
                    {
                        long? n = isNull ? null : ToLong(v);
                        if (n == null) { w.Byte(0); break; }
                        w.Byte((byte)Size);
                        if (Size == 1) w.Byte((byte)n.Value);
                        else if (Size == 2) w.Bytes(BitConverter.GetBytes((short)n.Value));
                        else if (Size == 4) w.Bytes(BitConverter.GetBytes((int)n.Value));
                        else w.Bytes(BitConverter.GetBytes(n.Value));
                        break;
                    }
                case 0x68:
                    {
                        long? n = isNull ? null : ToLong(v);
                        if (n == null) { w.Byte(0); break; }
                        w.Byte(1); w.Byte((byte)(n.Value != 0 ? 1 : 0));
                        break;
                    }
                case 0x6F:
                    {
                        DateTime? d = isNull ? null : ToDateTime(v);
                        if (d == null) { w.Byte(0); break; }
                        var baseDate = new DateTime(1900, 1, 1);
                        int days = (int)(d.Value.Date - baseDate).TotalDays;
                        uint ticks = (uint)Math.Round(d.Value.TimeOfDay.TotalMilliseconds * 300 / 1000);
                        // SQL Server rounds a time in the last 1/300 second of a day up to
                        // midnight of the next day. This stub holds it at the day's last tick
                        // instead.
                        if (ticks >= 25920000) ticks = 25920000 - 1;
                        w.Byte(8); w.Bytes(BitConverter.GetBytes(days)); w.Bytes(BitConverter.GetBytes(ticks));
                        break;
                    }
                case 0x24:
                    {
                        Guid? g = isNull ? null : ToGuid(v);
                        if (g == null) { w.Byte(0); break; }
                        w.Byte(16); w.Bytes(g.Value.ToByteArray());
                        break;
                    }
                case 0x6E:
                    {
                        decimal? m = isNull ? null : ToDecimal(v);
                        if (m == null) { w.Byte(0); break; }
                        long units = (long)Math.Round(m.Value * 10000m);
                        w.Byte(8); w.Bytes(BitConverter.GetBytes((int)(units >> 32))); w.Bytes(BitConverter.GetBytes((uint)units));
                        break;
                    }
                case 0x6A:
                    {
                        decimal? m = isNull ? null : ToDecimal(v);
                        if (m == null) { w.Byte(0); break; }
                        // Math.Round defaults to rounding halves to even, so 2.5 at scale 0 gives
                        // 2, while SQL Server rounds halves away from zero and gives 3. No
                        // overflow error is raised when the value needs more digits than the
                        // precision allows, unlike SQL Server.
                        decimal scaled = Math.Round(m.Value, Scale);
                        var abs = Math.Abs(scaled);
                        for (int i = 0; i < Scale; i++) abs *= 10;
                        var bits = decimal.GetBits(decimal.Truncate(abs));
                        w.Byte((byte)Size); w.Byte((byte)(scaled < 0 ? 0 : 1));
                        for (int i = 0; i < (Size - 1) / 4; i++) w.Bytes(BitConverter.GetBytes(i < 3 ? bits[i] : 0));
                        break;
                    }
                case 0x6D:
                    {
                        double? f = isNull ? null : ToDouble(v);
                        if (f == null) { w.Byte(0); break; }
                        w.Byte(8); w.Bytes(BitConverter.GetBytes(f.Value));
                        break;
                    }
                case 0xE7:
                    {
                        byte[] b = isNull ? null : Encoding.Unicode.GetBytes(ToText(v));
                        WriteVar(w, b);
                        break;
                    }
                case 0xA5:
                    {
                        byte[] b = isNull ? null : v as byte[] ?? Encoding.UTF8.GetBytes(ToText(v));
                        WriteVar(w, b);
                        break;
                    }
            }
        }

        void WriteVar(TokenWriter w, byte[] b)
        {
            if (IsPlp)
            {
                if (b == null) { w.Bytes(BitConverter.GetBytes(0xFFFFFFFFFFFFFFFF)); return; }
                w.Bytes(BitConverter.GetBytes((ulong)b.Length));
                if (b.Length > 0) { w.Bytes(BitConverter.GetBytes(b.Length)); w.Bytes(b); }
                w.Bytes(BitConverter.GetBytes(0));
                return;
            }
            if (b == null) { w.UShort(0xFFFF); return; }
            w.UShort((ushort)b.Length); w.Bytes(b);
        }

        /// <summary>Reads TYPE_INFO of an RPC parameter.</summary>
        public static SqlType ReadTypeInfo(TdsReader r)
        {
            var t = new SqlType { Token = r.Byte() };
            switch (t.Token)
            {
                case 0x30: t.Size = 1; t.Name = "tinyint"; break;     // fixed-length types
                case 0x34: t.Size = 2; t.Name = "smallint"; break;
                case 0x38: t.Size = 4; t.Name = "int"; break;
                case 0x7F: t.Size = 8; t.Name = "bigint"; break;
                case 0x32: t.Size = 1; t.Name = "bit"; break;
                case 0x3D: t.Size = 8; t.Name = "datetime"; break;
                case 0x3E: t.Size = 8; t.Name = "float"; break;
                case 0x3B: t.Size = 4; t.Name = "real"; break;
                case 0x3C: t.Size = 8; t.Name = "money"; break;
                case 0x7A: t.Size = 4; t.Name = "smallmoney"; break;
                case 0x3A: t.Size = 4; t.Name = "smalldatetime"; break;
                case 0x26: case 0x68: case 0x6F: case 0x24: case 0x6E: case 0x6D:
                    t.Size = r.Byte(); break;
                case 0x6A: case 0x6C: t.Size = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: t.Size = r.UShort(); r.Bytes(5); break;
                case 0xA5: case 0xAD: t.Size = r.UShort(); break;
                case 0x63: case 0x23: t.Size = r.Int(); r.Bytes(5); break;   // ntext, text
                case 0x22: t.Size = r.Int(); break;                          // image
                case 0x28: t.Size = 3; break;                                // date
                case 0x29: case 0x2A: case 0x2B: t.Scale = r.Byte(); break;  // time, datetime2, datetimeoffset
                default: throw new NotSupportedException("parameter type 0x" + t.Token.ToString("X2"));
            }
            return t;
        }

        /// <summary>Reads a parameter value and turns it into what SQLite stores.</summary>
        public object ReadValue(TdsReader r)
        {
            switch (Token)
            {
                case 0x30: return (long)r.Byte();
                case 0x34: return (long)BitConverter.ToInt16(r.Bytes(2), 0);
                case 0x38: return (long)r.Int();
                case 0x7F: return r.Long();
                case 0x32: return (long)r.Byte();
                case 0x3D: return DateText(ReadDateTime(r.Bytes(8)));
                case 0x3E: return BitConverter.ToDouble(r.Bytes(8), 0);
                case 0x3B: return (double)BitConverter.ToSingle(r.Bytes(4), 0);
                case 0x3C: return ReadMoney(r.Bytes(8));
                case 0x7A: return r.Int() / 10000.0;
                case 0x3A: { int days = r.UShort(); int mins = r.UShort(); return DateText(new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins)); }
            }
            if (Token == 0xE7 || Token == 0xA7 || Token == 0xEF || Token == 0xAF || Token == 0xA5 || Token == 0xAD)
            {
                byte[] b;
                if (Size == 0xFFFF) b = r.Plp();
                else { int len = r.UShort(); b = len == 0xFFFF ? null : r.Bytes(len); }
                if (b == null) return DBNull.Value;
                if (Token == 0xE7 || Token == 0xEF) return Encoding.Unicode.GetString(b);
                // Varchar parameters are decoded as Latin-1 here whatever their collation, while
                // SQL Server decodes them by the collation's code page.
                if (Token == 0xA7 || Token == 0xAF) return Encoding.Latin1.GetString(b);
                return b;
            }
            if (Token == 0x63 || Token == 0x23 || Token == 0x22)
            {
                int len = r.Int();
                if (len == -1) return DBNull.Value;
                var b = r.Bytes(len);
                return Token == 0x63 ? Encoding.Unicode.GetString(b) : Token == 0x23 ? Encoding.Latin1.GetString(b) : b;
            }
            int n = r.Byte();
            if (n == 0) return DBNull.Value;
            var v = r.Bytes(n);
            switch (Token)
            {
                case 0x26: return n == 1 ? v[0] : n == 2 ? BitConverter.ToInt16(v, 0) : n == 4 ? BitConverter.ToInt32(v, 0) : BitConverter.ToInt64(v, 0);
                case 0x68: return (long)(v[0] != 0 ? 1 : 0);
                case 0x6F: return DateText(n == 8 ? ReadDateTime(v) : new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2)));
                case 0x24: return new Guid(v).ToString().ToUpperInvariant();
                case 0x6E: return n == 8 ? ReadMoney(v) : BitConverter.ToInt32(v, 0) / 10000.0;
                case 0x6D: return n == 8 ? BitConverter.ToDouble(v, 0) : BitConverter.ToSingle(v, 0);
                // Decimal and numeric parameters become a double here, so digits beyond double
                // precision are lost, while SQL Server keeps them exact.
                case 0x6A: case 0x6C:
                    {
                        var units = new System.Numerics.BigInteger(new ReadOnlySpan<byte>(v, 1, n - 1), isUnsigned: true);
                        double d = (double)units / Math.Pow(10, Scale);
                        return v[0] == 0 ? -d : d;
                    }
                case 0x28: return DateText(new DateTime(1, 1, 1).AddDays(v[0] | (v[1] << 8) | (v[2] << 16)));
                case 0x2A:
                    {
                        int tlen = n - 3;
                        ulong t = 0;
                        for (int i = tlen - 1; i >= 0; i--) t = (t << 8) | v[i];
                        double seconds = t / Math.Pow(10, Scale);
                        int days = v[tlen] | (v[tlen + 1] << 8) | (v[tlen + 2] << 16);
                        return DateText(new DateTime(1, 1, 1).AddDays(days).AddTicks((long)(seconds * TimeSpan.TicksPerSecond)));
                    }
                case 0x29:
                    {
                        ulong t = 0;
                        for (int i = n - 1; i >= 0; i--) t = (t << 8) | v[i];
                        return TimeSpan.FromTicks((long)(t / Math.Pow(10, Scale) * TimeSpan.TicksPerSecond)).ToString();
                    }
            }
            // Datetimeoffset parameters, and any other token without a case above, read as NULL
            // here after their bytes are consumed, while SQL Server keeps the value.
            return DBNull.Value;
        }

        static DateTime ReadDateTime(byte[] v)
        {
            int days = BitConverter.ToInt32(v, 0);
            uint ticks = BitConverter.ToUInt32(v, 4);
            return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 1000.0 / 300));
        }

        static double ReadMoney(byte[] v) => (double)(((long)BitConverter.ToInt32(v, 0) << 32 | BitConverter.ToUInt32(v, 4)) / 10000m);

        public static string DateText(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

        static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss" };

        public static DateTime? ToDateTime(object v)
        {
            if (v is DateTime dt) return dt;
            if (v is string s)
            {
                if (DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return d;
                if (DateTime.TryParse(s, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out d)) return d;
                return null;
            }
            if (v is double f) return new DateTime(1900, 1, 1).AddDays(f);
            if (v is long l) return new DateTime(1900, 1, 1).AddDays(l);
            return null;
        }

        static long? ToLong(object v)
        {
            switch (v)
            {
                case long l: return l;
                case int i: return i;
                case double d: return (long)d;
                case bool b: return b ? 1 : 0;
                case string s:
                    if (long.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var r)) return r;
                    if (double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var dd)) return (long)dd;
                    if (bool.TryParse(s.Trim(), out var bb)) return bb ? 1 : 0;
                    return null;
            }
            return null;
        }

        static double? ToDouble(object v)
        {
            switch (v)
            {
                case double d: return d;
                case long l: return l;
                case string s: return double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var r) ? r : (double?)null;
            }
            return null;
        }

        static decimal? ToDecimal(object v)
        {
            switch (v)
            {
                case double d: return (decimal)d;
                case long l: return l;
                case string s: return decimal.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var r) ? r : (decimal?)null;
            }
            return null;
        }

        static Guid? ToGuid(object v)
        {
            if (v is string s && Guid.TryParse(s, out var g)) return g;
            if (v is byte[] b && b.Length == 16) return new Guid(b);
            return null;
        }

        static string ToText(object v)
        {
            switch (v)
            {
                case string s: return s;
                case double d: return d.ToString("R", CultureInfo.InvariantCulture);
                case byte[] b: return Encoding.UTF8.GetString(b);
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>Builds a tabular-result payload from tokens.</summary>
    class TokenWriter
    {
        readonly MemoryStream _ms = new MemoryStream();
        public int Length => (int)_ms.Length;
        public byte[] ToArray() => _ms.ToArray();
        public void Clear() => _ms.SetLength(0);
        public void Byte(byte b) => _ms.WriteByte(b);
        public void Bytes(byte[] b) => _ms.Write(b, 0, b.Length);
        public void UShort(ushort v) => Bytes(BitConverter.GetBytes(v));
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string s) { s = s ?? ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s = s ?? ""; UShort((ushort)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
        public const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;

        public void Done(byte token, ushort status, ushort curCmd, long rows)
        {
            Byte(token); UShort(status); UShort(curCmd); Bytes(BitConverter.GetBytes(rows));
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var body = new TokenWriter();
            body.Byte(type); body.BVarChar(newValue); body.BVarChar(oldValue);
            Byte(0xE3); UShort((ushort)body.Length); Bytes(body.ToArray());
        }

        public void EnvChangeCollation()
        {
            Byte(0xE3); UShort(1 + 1 + 5 + 1); Byte(7); Byte(5); Bytes(Tds.Collation); Byte(0);
        }

        public void LoginAck(string progName)
        {
            var body = new TokenWriter();
            body.Byte(1); body.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); body.BVarChar(progName);
            body.Bytes(new byte[] { 12, 0, 0x07, 0xD0 });
            Byte(0xAD); UShort((ushort)body.Length); Bytes(body.ToArray());
        }

        public void Message(bool error, int number, byte state, byte severity, string text, string server, string proc, int line)
        {
            var body = new TokenWriter();
            body.Int(number); body.Byte(state); body.Byte(severity); body.UsVarChar(text); body.BVarChar(server); body.BVarChar(proc); body.Int(line);
            Byte((byte)(error ? 0xAA : 0xAB)); UShort((ushort)body.Length); Bytes(body.ToArray());
        }

        public void ReturnStatus(int value) { Byte(0x79); Int(value); }

        public void ColMetadata(IList<string> names, IList<SqlType> types)
        {
            Byte(0x81); UShort((ushort)names.Count);
            for (int i = 0; i < names.Count; i++)
            {
                // Every column is marked nullable here, while SQL Server reports each column's
                // actual nullability.
                Int(0); UShort(0x0009); // nullable, updatable unknown
                types[i].WriteTypeInfo(this);
                BVarChar(names[i]);
            }
        }

        public void Row(IList<SqlType> types, object[] values)
        {
            Byte(0xD1);
            for (int i = 0; i < types.Count; i++) types[i].WriteValue(this, values[i]);
        }
    }
}
