// Stand-in for Microsoft SQL Server: TDS 7.4 data encoding (byte reader/writer, TYPE_INFO, RPC
// parameter values, COLMETADATA and ROW tokens).
using System.Numerics;
using System.Text;

namespace SqlServerStandIn.Tds
{
    /// <summary>Reads the little-endian fields of a request message.</summary>
    sealed class TdsReader
    {
        public readonly byte[] B;
        public int P;
        public TdsReader(byte[] b) { B = b; }
        public bool End => P >= B.Length;
        public byte U8() => B[P++];
        public ushort U16() { P += 2; return BitConverter.ToUInt16(B, P - 2); }
        public int I32() { P += 4; return BitConverter.ToInt32(B, P - 4); }
        public long I64() { P += 8; return BitConverter.ToInt64(B, P - 8); }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(B, P, r, 0, n); P += n; return r; }
        public string Chars(int n) { var s = Encoding.Unicode.GetString(B, P, n * 2); P += n * 2; return s; }
        public string BVarChar() => Chars(U8());
        /// <summary>Skips ALL_HEADERS (its first DWORD is its own total length).</summary>
        public void SkipAllHeaders() { int start = P; P = start + I32(); }
    }

    /// <summary>Builds the token stream of a response.</summary>
    sealed class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        public long Length => ms.Length;
        public byte[] ToArray() => ms.ToArray();
        public void U8(int v) => ms.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) { U16(v); U16(v >> 16); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void Raw(byte[] b) => ms.Write(b, 0, b.Length);
        public void BVarChar(string s) { s ??= ""; U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s ??= ""; U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        /// <summary>PLP value: total length, one chunk, terminator.</summary>
        public void Plp(byte[] b)
        {
            I64(b.Length);
            if (b.Length > 0) { I32(b.Length); Raw(b); }
            I32(0);
        }
    }

    static class TdsCodec
    {
        /// <summary>SQL_Latin1_General_CP1_CI_AS.</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public static readonly Encoding Ansi;
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
        const byte INTN = 0x26, BITN = 0x68, FLTN = 0x6D, DECIMALN = 0x6A, NUMERICN = 0x6C, MONEYN = 0x6E,
            DATETIMN = 0x6F, DATEN = 0x28, TIMEN = 0x29, DATETIME2N = 0x2A, DATETIMEOFFSETN = 0x2B, GUID = 0x24,
            BIGVARBIN = 0xA5, BIGVARCHR = 0xA7, BIGBINARY = 0xAD, BIGCHAR = 0xAF, NVARCHAR = 0xE7, NCHAR = 0xEF,
            TEXT = 0x23, NTEXT = 0x63, IMAGE = 0x22, XML = 0xF1;

        static TdsCodec()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Ansi = Encoding.GetEncoding(1252);
        }

        // ---- RPC parameters ----

        /// <summary>Reads one RPC parameter: name, status flags, TYPE_INFO and value.</summary>
        public static SqlParam ReadParam(TdsReader r)
        {
            var p = new SqlParam { Name = r.BVarChar() };
            p.IsOutput = (r.U8() & 1) != 0;
            byte t = r.U8();
            int maxLen = 0;
            switch (t)
            {
                case 0x30: p.Type = SqlType.TinyInt; p.Value = r.U8(); return p;   // fixed-length types
                case 0x32: p.Type = SqlType.Bit; p.Value = r.U8() != 0; return p;
                case 0x34: p.Type = SqlType.SmallInt; p.Value = (short)r.U16(); return p;
                case 0x38: p.Type = SqlType.Int; p.Value = r.I32(); return p;
                case 0x7F: p.Type = SqlType.BigInt; p.Value = r.I64(); return p;
                case 0x3B: p.Type = SqlType.Real; p.Value = BitConverter.Int32BitsToSingle(r.I32()); return p;
                case 0x3E: p.Type = SqlType.Float; p.Value = BitConverter.Int64BitsToDouble(r.I64()); return p;
                case 0x3C: p.Type = SqlType.Money; p.Value = ReadFixed(r, MONEYN, 8, 0, 0); return p;
                case 0x7A: p.Type = SqlType.Money; p.Value = ReadFixed(r, MONEYN, 4, 0, 0); return p;
                case 0x3D: p.Type = SqlType.DateTime; p.Value = ReadFixed(r, DATETIMN, 8, 0, 0); return p;
                case 0x3A: p.Type = SqlType.DateTime; p.Value = ReadFixed(r, DATETIMN, 4, 0, 0); return p;
                case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID:
                    maxLen = r.U8();
                    p.Type = t switch
                    {
                        INTN => maxLen switch { 1 => SqlType.TinyInt, 2 => SqlType.SmallInt, 8 => SqlType.BigInt, _ => SqlType.Int },
                        BITN => SqlType.Bit, FLTN => maxLen == 4 ? SqlType.Real : SqlType.Float,
                        MONEYN => SqlType.Money, DATETIMN => SqlType.DateTime, _ => SqlType.UniqueIdentifier
                    };
                    break;
                case DECIMALN: case NUMERICN: case 0x37: case 0x3F:
                    r.U8(); p.Precision = r.U8(); p.Scale = r.U8(); p.Type = SqlType.Decimal; break;
                case DATEN: p.Type = SqlType.Date; break;
                // time, datetime2 and datetimeoffset parameters all arrive typed as datetime, with
                // only the scale kept, so the distinct SQL Server type is lost.
                case TIMEN: case DATETIME2N: case DATETIMEOFFSETN: p.Scale = r.U8(); p.Type = SqlType.DateTime; break;
                case BIGVARBIN: case BIGBINARY: maxLen = r.U16(); p.Type = SqlType.VarBinary; break;
                case BIGVARCHR: case BIGCHAR: case NVARCHAR: case NCHAR:
                    maxLen = r.U16(); r.Bytes(5);
                    p.Type = t == BIGVARCHR ? SqlType.VarChar : t == BIGCHAR ? SqlType.Char : t == NVARCHAR ? SqlType.NVarChar : SqlType.NChar;
                    break;
                case TEXT: case NTEXT: case IMAGE:
                    r.I32(); if (t != IMAGE) r.Bytes(5);
                    p.Type = t == TEXT ? SqlType.Text : t == NTEXT ? SqlType.NText : SqlType.Image;
                    p.MaxLength = -1;
                    int n = r.I32();
                    p.Value = n < 0 ? null : t == IMAGE ? r.Bytes(n) : t == TEXT ? Ansi.GetString(r.Bytes(n)) : r.Chars(n / 2);
                    return p;
                case XML:
                    if (r.U8() != 0) { r.BVarChar(); r.BVarChar(); r.Chars(r.U16()); }
                    // An xml parameter becomes nvarchar(max); its schema collection is skipped,
                    // and the text is never parsed or validated as SQL Server would do.
                    p.Type = SqlType.NVarChar; p.MaxLength = -1;
                    var x = ReadPlp(r); p.Value = x == null ? null : DecodeXml(x);
                    return p;
                // Other TDS types, such as sql_variant, table-valued and CLR user-defined
                // parameters, throw NotSupportedException in this stub, while SQL Server accepts
                // them.
                default: throw new NotSupportedException($"Parameter {p.Name}: TDS type 0x{t:X2} is not supported.");
            }
            if (t is BIGVARBIN or BIGBINARY or BIGVARCHR or BIGCHAR or NVARCHAR or NCHAR)
            {
                bool wide = t is NVARCHAR or NCHAR, bin = t is BIGVARBIN or BIGBINARY;
                p.MaxLength = maxLen == 0xFFFF ? -1 : wide ? maxLen / 2 : maxLen;
                byte[] b;
                if (maxLen == 0xFFFF) b = ReadPlp(r);
                else { int n = r.U16(); b = n == 0xFFFF ? null : r.Bytes(n); }
                p.Value = b == null ? null : bin ? b : wide ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
                return p;
            }
            int len = r.U8();
            p.Value = len == 0 ? null : ReadFixed(r, t, len, p.Scale, p.Precision);
            if (p.Type == SqlType.Real && p.Value is double d) p.Value = (float)d;
            return p;
        }

        static string DecodeXml(byte[] b) =>
            b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE ? Encoding.Unicode.GetString(b, 2, b.Length - 2) : Encoding.Unicode.GetString(b);

        static byte[] ReadPlp(TdsReader r)
        {
            long total = r.I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n; (n = r.I32()) != 0;) ms.Write(r.B, (r.P += n) - n, n);
            return ms.ToArray();
        }

        /// <summary>A value of len bytes of a nullable fixed type (the length byte already read).</summary>
        static object ReadFixed(TdsReader r, byte t, int len, byte scale, byte prec)
        {
            switch (t)
            {
                case INTN: return len switch { 1 => r.U8(), 2 => (short)r.U16(), 8 => r.I64(), _ => (object)r.I32() };
                case BITN: return r.U8() != 0;
                case FLTN: return len == 4 ? BitConverter.Int32BitsToSingle(r.I32()) : BitConverter.Int64BitsToDouble(r.I64());
                case MONEYN: return len == 4 ? r.I32() / 10000m : (((long)r.I32() << 32) | (uint)r.I32()) / 10000m;
                case DATETIMN:
                    if (len == 4) { int d = r.U16(), m = r.U16(); return Base1900.AddDays(d).AddMinutes(m); }
                    int days = r.I32(); uint t300 = (uint)r.I32();
                    return Base1900.AddDays(days).AddMilliseconds((long)(t300 / 0.3 + 0.5));
                case GUID: return new Guid(r.Bytes(16));
                case DATEN: return DateTime.MinValue.AddDays(Int24(r));
                case TIMEN: case DATETIME2N: case DATETIMEOFFSETN:
                    {
                        int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        var tb = r.Bytes(tl); long v = 0;
                        for (int i = tl - 1; i >= 0; i--) v = v << 8 | tb[i];
                        var time = new TimeSpan(v * (long)Math.Pow(10, 7 - scale));
                        // A time value comes back as 1900-01-01 plus the time, a DateTime, rather
                        // than as a time of day.
                        if (t == TIMEN) return Base1900 + time;
                        var dt = DateTime.MinValue.AddDays(Int24(r)) + time;
                        // The offset is added to the UTC time on the wire and then dropped, so
                        // only the local date and time remain.
                        return t == DATETIMEOFFSETN ? dt.AddMinutes((short)r.U16()) : dt;
                    }
                default: // DECIMALN / NUMERICN
                    {
                        bool neg = r.U8() == 0;
                        var m = new BigInteger(r.Bytes(len - 1), isUnsigned: true);
                        // Magnitudes at or above decimal.MaxValue throw OverflowException,
                        // although SQL Server's decimal(38) holds values up to 10^38 - 1.
                        decimal v = m < new BigInteger(decimal.MaxValue) ? new decimal(
                            (int)(uint)(m & uint.MaxValue), (int)(uint)(m >> 32 & uint.MaxValue), (int)(uint)(m >> 64), false, 0)
                            : throw new OverflowException("Decimal value out of range.");
                        for (int i = 0; i < scale; i++) v /= 10;
                        return neg ? -v : v;
                    }
            }
        }

        static int Int24(TdsReader r) { int v = r.U8(); v |= r.U8() << 8; return v | r.U8() << 16; }

        // ---- results ----

        /// <summary>How a column goes on the wire: its TDS type and length (0xFFFF = PLP max).</summary>
        struct Col { public byte T; public int Len; public byte Prec, Scale; public SqlType Type; }

        static Col Describe(ColumnInfo c, List<object[]> rows, int idx)
        {
            var k = new Col { Type = c.Type };
            switch (c.Type)
            {
                case SqlType.Int: k.T = INTN; k.Len = 4; break;
                case SqlType.BigInt: k.T = INTN; k.Len = 8; break;
                case SqlType.SmallInt: k.T = INTN; k.Len = 2; break;
                case SqlType.TinyInt: k.T = INTN; k.Len = 1; break;
                case SqlType.Bit: k.T = BITN; k.Len = 1; break;
                case SqlType.Float: k.T = FLTN; k.Len = 8; break;
                case SqlType.Real: k.T = FLTN; k.Len = 4; break;
                case SqlType.Money: k.T = MONEYN; k.Len = 8; break;
                case SqlType.DateTime: k.T = DATETIMN; k.Len = 8; break;
                case SqlType.Date: k.T = DATEN; k.Len = 3; break;
                case SqlType.UniqueIdentifier: k.T = GUID; k.Len = 16; break;
                case SqlType.Decimal:
                    // Decimals are always described with length 17, while SQL Server picks 5, 9,
                    // 13 or 17 bytes by precision; WriteValue pads every value to 16 magnitude
                    // bytes to match.
                    k.T = DECIMALN; k.Len = 17; k.Prec = c.Precision; k.Scale = c.Scale;
                    if (k.Prec == 0)
                    {
                        k.Prec = 38;
                        foreach (var row in rows)
                            if (row[idx] != null) k.Scale = Math.Max(k.Scale, (byte)((decimal.GetBits(Convert.ToDecimal(row[idx]))[3] >> 16) & 0xFF));
                    }
                    break;
                default:
                    {
                        bool wide = c.Type is SqlType.NVarChar or SqlType.NChar or SqlType.NText;
                        bool bin = c.Type is SqlType.VarBinary or SqlType.Image;
                        bool isMax = c.MaxLength < 0 || c.Type is SqlType.NText or SqlType.Text or SqlType.Image;
                        int longest = 0;
                        foreach (var row in rows)
                            if (row[idx] != null) longest = Math.Max(longest, bin ? ((byte[])row[idx]).Length : row[idx].ToString().Length);
                        int limit = wide ? 4000 : 8000;
                        // The wire type follows the data: a value longer than the declared length
                        // widens the column to 4000 or 8000 characters, or to max beyond that,
                        // where SQL Server always reports the declared type.
                        bool fixedLen = c.Type is SqlType.NChar or SqlType.Char && c.MaxLength > 0 && longest <= c.MaxLength;
                        if (!isMax && longest > limit) isMax = true;
                        int chars = isMax ? 0 : c.MaxLength > 0 && longest <= c.MaxLength ? c.MaxLength : limit;
                        k.T = bin ? BIGVARBIN : wide ? (fixedLen ? NCHAR : NVARCHAR) : (fixedLen ? BIGCHAR : BIGVARCHR);
                        k.Len = isMax ? 0xFFFF : wide ? chars * 2 : chars;
                        break;
                    }
            }
            return k;
        }

        public static void WriteResultSet(TdsWriter w, ResultSet rs)
        {
            w.U8(0x81);
            if (rs.Columns.Count == 0) { w.U16(0xFFFF); return; }
            w.U16(rs.Columns.Count);
            var cols = new Col[rs.Columns.Count];
            for (int i = 0; i < cols.Length; i++)
            {
                var c = rs.Columns[i];
                var k = cols[i] = Describe(c, rs.Rows, i);
                w.I32(0);                        // UserType
                // Only the nullable bit is set, whereas SQL Server also reports updatability,
                // identity, computed and similar column flags.
                w.U16(c.Nullable ? 1 : 0);       // Flags
                w.U8(k.T);
                if (k.T is INTN or BITN or FLTN or MONEYN or DATETIMN or GUID) w.U8(k.Len);
                else if (k.T == DECIMALN) { w.U8(k.Len); w.U8(k.Prec); w.U8(k.Scale); }
                else if (k.T != DATEN) { w.U16(k.Len); if (k.T != BIGVARBIN) w.Raw(Collation); }
                w.BVarChar(c.Name);
            }
            foreach (var row in rs.Rows)
            {
                w.U8(0xD1);
                for (int i = 0; i < cols.Length; i++) WriteValue(w, cols[i], row[i]);
            }
        }

        static void WriteValue(TdsWriter w, Col k, object v)
        {
            if (v is DBNull) v = null;
            if (k.Len == 0xFFFF || k.T is BIGVARBIN or BIGVARCHR or BIGCHAR or NVARCHAR or NCHAR)
            {
                byte[] b = v == null ? null : v is byte[] bb ? bb
                    : k.T is NVARCHAR or NCHAR ? Encoding.Unicode.GetBytes(Convert.ToString(v)) : Ansi.GetBytes(Convert.ToString(v));
                if (k.Len == 0xFFFF) { if (b == null) w.I64(-1); else w.Plp(b); }
                else if (b == null) w.U16(0xFFFF);
                else { w.U16(b.Length); w.Raw(b); }
                return;
            }
            if (v == null) { w.U8(0); return; }
            w.U8(k.Len);
            switch (k.T)
            {
                case INTN:
                    if (k.Len == 1) w.U8(Convert.ToByte(v)); else if (k.Len == 2) w.U16(Convert.ToInt16(v));
                    else if (k.Len == 4) w.I32(Convert.ToInt32(v)); else w.I64(Convert.ToInt64(v));
                    break;
                case BITN: w.U8(Convert.ToBoolean(v) ? 1 : 0); break;
                case FLTN:
                    if (k.Len == 4) w.I32(BitConverter.SingleToInt32Bits(Convert.ToSingle(v)));
                    else w.I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v)));
                    break;
                case MONEYN: { long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m); w.I32((int)(m >> 32)); w.I32((int)m); break; }
                case DATETIMN:
                    {
                        var d = Convert.ToDateTime(v);
                        int days = (d.Date - Base1900).Days;
                        long t300 = (long)Math.Round((d - d.Date).Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3);
                        if (t300 >= 25920000) { days++; t300 = 0; }
                        w.I32(days); w.I32((int)t300);
                        break;
                    }
                case DATEN:
                    { int days = (Convert.ToDateTime(v).Date - DateTime.MinValue).Days; w.U8(days); w.U16(days >> 8); break; }
                case GUID: w.Raw(v is Guid g ? g.ToByteArray() : Guid.Parse(v.ToString()).ToByteArray()); break;
                case DECIMALN:
                    {
                        var bits = decimal.GetBits(Math.Round(Convert.ToDecimal(v), k.Scale));
                        var m = (new BigInteger((uint)bits[2]) << 64 | new BigInteger((uint)bits[1]) << 32 | (uint)bits[0])
                            * BigInteger.Pow(10, k.Scale - ((bits[3] >> 16) & 0xFF));
                        w.U8(bits[3] < 0 ? 0 : 1);
                        var mb = m.ToByteArray(isUnsigned: true);
                        w.Raw(mb); w.Raw(new byte[16 - mb.Length]);
                        break;
                    }
            }
        }
    }
}
