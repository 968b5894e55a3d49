// Stand-in for Microsoft SQL Server: the data types of the T-SQL engine and the conversions between
// them. In SQLite a value is a long (integers, bit), a double (float, decimal, money), a string
// (character types, uniqueidentifier, and dates as 'yyyy-MM-dd HH:mm:ss.fff') or a byte[].
using System.Globalization;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>An error raised while a batch runs; it ends the batch as a Message.</summary>
    sealed class SqlFail : Exception
    {
        public readonly int Number; public readonly byte Class, State;
        public SqlFail(int number, string text, byte cls = 16, byte state = 1) : base(text) { Number = number; Class = cls; State = state; }
    }

    /// <summary>A SQL Server type: Len in characters or bytes (-1 = max), P/S for decimal.</summary>
    sealed class Ty
    {
        public readonly SqlType T; public readonly int Len; public readonly byte P, S;
        public Ty(SqlType t, int len = 0, byte p = 0, byte s = 0) { T = t; Len = len; P = p; S = s; }
        public static readonly Ty Int = new(SqlType.Int), BigInt = new(SqlType.BigInt), Bit = new(SqlType.Bit),
            Float = new(SqlType.Float), DateTime = new(SqlType.DateTime), Date = new(SqlType.Date), Money = new(SqlType.Money, 0, 19, 4),
            Guid = new(SqlType.UniqueIdentifier), NMax = new(SqlType.NVarChar, -1);
        public static Ty Str(int len, bool unicode = true) => new(unicode ? SqlType.NVarChar : SqlType.VarChar, len);

        /// <summary>i integer, b bit, f float, d decimal/money, t date, s string, x binary, g guid.</summary>
        public char Cls => T switch
        {
            SqlType.Int or SqlType.BigInt or SqlType.SmallInt or SqlType.TinyInt => 'i', SqlType.Bit => 'b', SqlType.Float or SqlType.Real => 'f',
            SqlType.Decimal or SqlType.Money => 'd', SqlType.DateTime or SqlType.Date => 't', SqlType.VarBinary or SqlType.Image => 'x', SqlType.UniqueIdentifier => 'g', _ => 's'
        };
        /// <summary>The class used to decide whether a comparison needs a conversion (all numbers alike).</summary>
        public char Broad => "ibfd".Contains(Cls) ? 'n' : Cls;
        public bool IsStr => Cls == 's';
        public bool Unicode => T is SqlType.NVarChar or SqlType.NChar or SqlType.NText;
        static readonly SqlType[] order = { SqlType.VarBinary, SqlType.Char, SqlType.VarChar, SqlType.NChar, SqlType.NVarChar, SqlType.UniqueIdentifier, SqlType.Image, SqlType.Text, SqlType.NText,
            SqlType.Bit, SqlType.TinyInt, SqlType.SmallInt, SqlType.Int, SqlType.BigInt, SqlType.Money, SqlType.Decimal, SqlType.Real, SqlType.Float, SqlType.Date, SqlType.DateTime };
        public int Rank => Array.IndexOf(order, T);
        public string Name => T.ToString().ToLowerInvariant();
        /// <summary>The declared type written into SQLite (its affinity suits the stored values).</summary>
        public string Decl => T switch
        {
            SqlType.Decimal => $"decimal({P},{S})", SqlType.NVarChar or SqlType.VarChar or SqlType.NChar or SqlType.Char or SqlType.VarBinary when Len > 0 => $"{Name}({Len})", _ => Name
        };
        /// <summary>The type packed in one integer, for ts_conv.</summary>
        public long Code => (long)T | (long)S << 5 | (long)P << 11 | (long)(Len + 1) << 17;
        public static Ty FromCode(long c) => new((SqlType)(c & 31), (int)(c >> 17) - 1, (byte)(c >> 11 & 63), (byte)(c >> 5 & 63));
        public override string ToString() => Decl;

        public static Ty From(DataTypeReference d, int defLen = 1)
        {
            string n = d is SqlDataTypeReference s ? s.SqlDataTypeOption.ToString() : d.Name.BaseIdentifier.Value;
            var ps = (d as ParameterizedDataTypeReference)?.Parameters;
            int Arg(int i, int def) => ps != null && ps.Count > i ? (ps[i] is MaxLiteral ? -1 : int.Parse(ps[i].Value)) : def;
            switch (n.ToLowerInvariant())
            {
                case "int": return Int;
                case "bigint": return BigInt;
                case "smallint": return new(SqlType.SmallInt);
                case "tinyint": return new(SqlType.TinyInt);
                case "bit": return Bit;
                case "decimal": case "numeric": return new(SqlType.Decimal, 0, (byte)Arg(0, 18), (byte)Arg(1, 0));
                // smallmoney comes back as money here, with money's range and type; SQL Server
                // keeps smallmoney as its own four-byte type with a smaller range.
                case "money": case "smallmoney": return Money;
                case "float": return Arg(0, 53) <= 24 ? new(SqlType.Real) : Float;
                case "real": return new(SqlType.Real);
                // smalldatetime, datetime2 and datetimeoffset all become datetime in this stub, so
                // their own ranges, precision and the datetimeoffset offset are lost, while SQL
                // Server keeps each as a distinct type.
                case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return DateTime;
                case "date": return Date;
                // time becomes varchar(16) here, whereas SQL Server has a time type that compares
                // and converts as a time of day.
                case "time": return new(SqlType.VarChar, 16);
                case "char": return new(SqlType.Char, Arg(0, defLen));
                case "varchar": return new(SqlType.VarChar, Arg(0, defLen));
                case "nchar": return new(SqlType.NChar, Arg(0, defLen));
                case "nvarchar": return new(SqlType.NVarChar, Arg(0, defLen));
                case "sysname": return new(SqlType.NVarChar, 128);
                case "text": return new(SqlType.Text, -1);
                case "ntext": return new(SqlType.NText, -1);
                // xml and sql_variant are plain nvarchar(max) here, with no XML parsing or
                // validation and no base-type tracking, unlike SQL Server.
                case "xml": case "sql_variant": return NMax;
                case "binary": case "varbinary": return new(SqlType.VarBinary, Arg(0, defLen));
                // timestamp and rowversion are ordinary varbinary(8) in this stub; SQL Server
                // fills them in and bumps them itself on every insert and update.
                case "timestamp": case "rowversion": return new(SqlType.VarBinary, 8);
                case "image": return new(SqlType.Image, -1);
                case "uniqueidentifier": return Guid;
                default: throw new SqlFail(2715, $"Column, parameter, or variable #1: Cannot find data type {n}.");
            }
        }

        /// <summary>The result type of expressions combined (CASE, UNION, comparisons): the one of
        /// highest precedence; strings take the longest length and are Unicode if any is.</summary>
        public static Ty Unify(IEnumerable<Ty> types)
        {
            var ts = types.Where(t => t != null).ToList();
            if (ts.Count == 0) return null;
            var best = ts.MaxBy(t => t.Rank);
            if (best.IsStr && best.Len >= 0)
            {
                var strs = ts.Where(t => t.IsStr).ToList();
                int len = strs.Any(t => t.Len < 0) ? -1 : strs.Max(t => t.Len);
                return new(strs.Any(t => t.Unicode) ? (best.T is SqlType.NText or SqlType.Text ? SqlType.NText : SqlType.NVarChar) : best.T, len);
            }
            // Mixed decimals always unify to precision 38 with the largest scale, while SQL Server
            // derives precision and scale from the operands' integer digits and scales.
            if (best.T == SqlType.Decimal) return new(SqlType.Decimal, 0, 38, ts.Where(t => t.T == SqlType.Decimal).Max(t => t.S));
            return best;
        }
        public static Ty Unify(params Ty[] types) => Unify((IEnumerable<Ty>)types);
    }

    /// <summary>Conversions between SQLite values, SQL Server types and CLR values.</summary>
    static class Conv
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture, US = CultureInfo.GetCultureInfo("en-US"),
            GB = CultureInfo.GetCultureInfo("en-GB");
        public static readonly DateTime Base = new(1900, 1, 1);
        const string Canonical = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly string[] iso = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd'T'HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd'T'HH:mm",
            "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss.FFFFFFF", "yyyyMMdd HH:mm", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss.FFFFFFF" };

        public static string Canon(DateTime d) => d.ToString(Canonical, Inv);

        public static DateTime ParseCanon(string s) =>
            DateTime.TryParseExact(s, Canonical, Inv, DateTimeStyles.None, out var d) ? d : ParseDate(s, 0);

        /// <summary>A date string as SQL Server reads it with language us_english (mdy), also taking
        /// what the client's culture writes (dmy when mdy fails).</summary>
        public static DateTime ParseDate(string s, int style)
        {
            s = s.Trim();
            if (s.Length == 0) return Base;
            var st = DateTimeStyles.AllowWhiteSpaces;
            bool dmy = style is 3 or 4 or 5 or 6 or 13 or 103 or 104 or 105 or 106 or 113;
            if (DateTime.TryParseExact(s, iso, Inv, st, out var d) || DateTime.TryParse(s, dmy ? GB : US, st, out d)
                || DateTime.TryParse(s, Inv, st, out d) || DateTime.TryParse(s, dmy ? US : GB, st, out d))
                return d;
            throw new SqlFail(241, "Conversion failed when converting date and/or time from character string.");
        }

        public static string FormatDate(DateTime d, int style, bool dateOnly)
        {
            string f = style switch
            {
                1 => "MM/dd/yy", 101 => "MM/dd/yyyy", 2 => "yy.MM.dd", 102 => "yyyy.MM.dd", 3 => "dd/MM/yy", 103 => "dd/MM/yyyy",
                4 => "dd.MM.yy", 104 => "dd.MM.yyyy", 5 => "dd-MM-yy", 105 => "dd-MM-yyyy", 6 => "dd MMM yy", 106 => "dd MMM yyyy",
                7 => "MMM dd, yy", 107 => "MMM dd, yyyy", 8 or 108 => "HH:mm:ss", 10 => "MM-dd-yy", 110 => "MM-dd-yyyy",
                11 => "yy/MM/dd", 111 => "yyyy/MM/dd", 12 => "yyMMdd", 112 => "yyyyMMdd", 13 or 113 => "dd MMM yyyy HH:mm:ss:fff",
                14 or 114 => "HH:mm:ss:fff", 20 or 120 => "yyyy-MM-dd HH:mm:ss", 21 or 121 => "yyyy-MM-dd HH:mm:ss.fff", 23 => "yyyy-MM-dd",
                126 => d.Millisecond == 0 ? "yyyy-MM-dd'T'HH:mm:ss" : "yyyy-MM-dd'T'HH:mm:ss.fff",
                _ => dateOnly ? "yyyy-MM-dd" : null
            };
            if (f != null) return d.ToString(f, US);
            string h = (d.Hour % 12 == 0 ? 12 : d.Hour % 12).ToString().PadLeft(2);
            string t = style is 9 or 109 ? $"{h}:{d:mm}:{d:ss}:{d:fff}" : $"{h}:{d:mm}";
            return $"{d.ToString("MMM", US)} {d.Day,2} {d.Year} {t}{(d.Hour < 12 ? "AM" : "PM")}";
        }

        static string FloatStr(double d)
        {
            string s = d.ToString("G6", Inv);
            int e = s.IndexOf('E');
            return e < 0 ? s : s[..e] + "e" + s[e + 1] + s[(e + 2)..].PadLeft(3, '0');
        }

        /// <summary>The type a bare SQLite value has when nothing else is known.</summary>
        public static Ty Of(object v) => v switch { long => Ty.BigInt, double => Ty.Float, byte[] => new(SqlType.VarBinary, -1), _ => Ty.NMax };

        static SqlFail Bad(object v, Ty from, Ty to) => from.IsStr
            ? to.Cls == 'i' || to.Cls == 'b'
                ? new SqlFail(245, $"Conversion failed when converting the {from.Name} value '{v}' to data type {to.Name}.")
                : new SqlFail(8114, $"Error converting data type {from.Name} to {(to.T == SqlType.Decimal ? "numeric" : to.Name)}.")
            : new SqlFail(529, $"Explicit conversion from data type {from.Name} to {to.Name} is not allowed.");

        static string Str(object v, Ty from, int style) => from.Cls switch
        {
            't' when v is string s => FormatDate(ParseCanon(s), style, from.T == SqlType.Date),
            'd' when v is long or double => Convert.ToDouble(v).ToString("F" + (from.T == SqlType.Money ? 2 : from.S), Inv),
            'f' when v is long or double => FloatStr(Convert.ToDouble(v)),
            _ => v switch
            {
                string s => s, long l => l.ToString(Inv), double d => d.ToString("R", Inv),
                byte[] b => (from.Unicode ? Encoding.Unicode : Encoding.Latin1).GetString(b), _ => Convert.ToString(v, Inv)
            }
        };

        /// <summary>A SQLite value of type 'from' converted to type 'to' (SQLite form), as CAST/CONVERT does.</summary>
        public static object To(object v, Ty from, Ty to, int style = 0, bool truncate = true)
        {
            if (v == null || to == null) return v;
            from ??= Of(v);
            switch (to.Cls)
            {
                case 's':
                    {
                        string s = Str(v, from, style);
                        // A too-long result is cut to the length, so CAST(12345 AS varchar(3))
                        // gives '123' here, where SQL Server returns '*' for a number into varchar
                        // and raises an overflow error for nvarchar.
                        return truncate && to.Len > 0 && s.Length > to.Len ? s[..to.Len] : s;
                    }
                case 'i':
                case 'b':
                    {
                        long l;
                        if (v is long x) l = x;
                        else if (v is double d) l = (long)Math.Truncate(d);
                        else if (v is string s && from.Cls != 't')
                        {
                            s = s.Trim();
                            if (to.Cls == 'b' && (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("false", StringComparison.OrdinalIgnoreCase)))
                                l = s.Length == 4 ? 1 : 0;
                            else if (s.Length == 0) l = 0;
                            else if (!long.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, Inv, out l))
                                throw Bad(v, from, to);
                        }
                        else if (v is string ds) l = (long)(ParseCanon(ds) - Base).TotalDays;
                        else throw Bad(v, from, to);
                        if (to.T == SqlType.Bit) return l != 0 ? 1L : 0L;
                        var (lo, hi) = to.T switch { SqlType.Int => (int.MinValue, int.MaxValue), SqlType.SmallInt => (short.MinValue, short.MaxValue), SqlType.TinyInt => (0L, 255L), _ => (long.MinValue, long.MaxValue) };
                        if (l < lo || l > hi) throw new SqlFail(8115, $"Arithmetic overflow error converting expression to data type {to.Name}.");
                        return l;
                    }
                case 'f':
                case 'd':
                    {
                        double d;
                        if (v is long l) d = l;
                        else if (v is double x) d = x;
                        else if (v is string s && from.Cls != 't')
                        {
                            s = s.Trim();
                            if (s.Length == 0 && to.Cls == 'f') d = 0;
                            else if (!double.TryParse(s, NumberStyles.Float, Inv, out d)) throw Bad(v, from, to);
                        }
                        else if (v is string ds) d = (ParseCanon(ds) - Base).TotalDays;
                        else throw Bad(v, from, to);
                        // Decimal and money results are only rounded to the scale and never
                        // checked against the precision, so CAST(12345.6 AS decimal(3,1)) yields
                        // 12345.6 here, where SQL Server raises arithmetic overflow 8115.
                        return to.Cls == 'd' && Math.Abs(d) < 7.9e27 ? (double)Math.Round((decimal)d, Math.Min(to.T == SqlType.Money ? 4 : (int)to.S, 28), MidpointRounding.AwayFromZero) : d;
                    }
                case 't':
                    {
                        DateTime d = v switch
                        {
                            string s => from.Cls == 't' ? ParseCanon(s) : ParseDate(s, style),
                            long l => Base.AddDays(l), double x => Base.AddDays(x), _ => throw Bad(v, from, to)
                        };
                        // Numbers become dates here as days from 1900-01-01, and dates become
                        // numbers above, for date as well as datetime; SQL Server allows this only
                        // with datetime and rejects date with error 529.
                        return Canon(to.T == SqlType.Date ? d.Date : d);
                    }
                case 'g':
                    {
                        if (v is byte[] b && b.Length == 16) return new Guid(b).ToString().ToUpperInvariant();
                        if (v is string s && System.Guid.TryParse(s, out var g)) return g.ToString().ToUpperInvariant();
                        throw v is string ? new SqlFail(8169, "Conversion failed when converting from a character string to uniqueidentifier.") : Bad(v, from, to);
                    }
                default:
                    {
                        // Every integer type but bigint gives four bytes here, so smallint,
                        // tinyint and bit also yield four, where SQL Server gives two, one and
                        // one.
                        byte[] b = v switch
                        {
                            byte[] x => x, string s => (from.Unicode ? Encoding.Unicode : Encoding.Latin1).GetBytes(s),
                            long l => BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(l))[(from.T == SqlType.BigInt ? 0 : 4)..],
                            _ => throw Bad(v, from, to)
                        };
                        return truncate && to.Len > 0 && b.Length > to.Len ? b[..to.Len] : b;
                    }
            }
        }

        /// <summary>A CLR value sent by the client, in SQLite form.</summary>
        public static object FromClr(object v) => v switch
        {
            null or DBNull => null, bool b => b ? 1L : 0L, DateTime d => Canon(d), DateTimeOffset o => Canon(o.DateTime),
            decimal m => (double)m, Guid g => g.ToString().ToUpperInvariant(), float f => (double)f,
            double or string or byte[] => v, char[] c => new string(c), TimeSpan t => t.ToString(), _ => Convert.ToInt64(v, Inv)
        };

        /// <summary>A SQLite value as the CLR type of its column (Contract.cs).</summary>
        public static object ToClr(object v, Ty t)
        {
            if (v == null) return null;
            v = To(v, t, t, 0, false);
            return t.T switch
            {
                SqlType.Int => (int)(long)v, SqlType.BigInt => (long)v, SqlType.SmallInt => (short)(long)v, SqlType.TinyInt => (byte)(long)v,
                SqlType.Bit => (long)v != 0, SqlType.Float => (double)v, SqlType.Real => (float)(double)v,
                SqlType.Decimal or SqlType.Money => Math.Round((decimal)(double)v, Math.Min(t.T == SqlType.Money ? 4 : (int)t.S, 28), MidpointRounding.AwayFromZero),
                SqlType.DateTime or SqlType.Date => ParseCanon((string)v), SqlType.UniqueIdentifier => System.Guid.Parse((string)v), _ => v
            };
        }

        /// <summary>A value written as an SQLite literal.</summary>
        public static string Lit(object v) => v switch
        {
            null => "NULL", long l => l.ToString(Inv),
            double d => double.IsFinite(d) ? (d.ToString("R", Inv) is var s && (s.Contains('.') || s.Contains('E')) ? s : s + ".0") : "NULL",
            byte[] b => "X'" + Convert.ToHexString(b) + "'", _ => "'" + v.ToString().Replace("'", "''") + "'"
        };
    }
}
