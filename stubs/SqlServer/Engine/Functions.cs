// Stand-in for Microsoft SQL Server: the T-SQL built-in functions, the LIKE operator and the
// case-insensitive collation (SQL_Latin1_General_CP1_CI_AS), given to SQLite as functions "ts_*"
// and collation "CI" on every connection of the T-SQL engine.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Functions
    {
        static readonly CompareInfo cmp = CultureInfo.InvariantCulture.CompareInfo;
        const CompareOptions ci = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;
        static readonly ConcurrentDictionary<(string, string), Regex> likes = new();

        /// <summary>Case-insensitive, trailing spaces ignored, as SQL Server compares strings.</summary>
        public static int Compare(string a, string b) => cmp.Compare(a.TrimEnd(' '), b.TrimEnd(' '), ci);

        static string S(object v) => v as string ?? Convert.ToString(v, Conv.Inv);
        static long L(object v) => v is string s ? (long)Conv.To(s, null, Ty.BigInt) : Convert.ToInt64(v);
        static double D(object v) => v is string s ? (double)Conv.To(s, null, Ty.Float) : Convert.ToDouble(v);
        static DateTime Dt(object v) => v is string s ? Conv.ParseCanon(s) : Conv.Base.AddDays(Convert.ToDouble(v));
        static object Num(double d, object like) => like is long ? (long)d : d;

        static bool Like(string s, string p, string esc)
        {
            var re = likes.GetOrAdd((p, esc), k =>
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < p.Length; i++)
                {
                    char c = p[i];
                    if (esc != null && esc.Length > 0 && c == esc[0] && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
                    else if (c == '%') sb.Append(".*");
                    else if (c == '_') sb.Append('.');
                    else if (c == '[' && p.IndexOf(']', i + 1) is var j && j > i)
                    {
                        string set = p[(i + 1)..j];
                        sb.Append('[').Append(set.StartsWith('^') ? "^" + set[1..].Replace("\\", "\\\\").Replace("[", "\\[") : set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                        i = j;
                    }
                    else sb.Append(Regex.Escape(c.ToString()));
                }
                return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            });
            return re.IsMatch(s.TrimEnd(' ')) || re.IsMatch(s);
        }

        public static string Part(string p) => p.ToLowerInvariant() switch
        {
            "year" or "yy" or "yyyy" => "year", "quarter" or "qq" or "q" => "quarter", "month" or "mm" or "m" => "month",
            "dayofyear" or "dy" or "y" => "dayofyear", "day" or "dd" or "d" => "day", "week" or "wk" or "ww" => "week",
            "weekday" or "dw" or "w" => "weekday", "hour" or "hh" => "hour", "minute" or "mi" or "n" => "minute",
            "second" or "ss" or "s" => "second", "millisecond" or "ms" => "millisecond",
            _ => throw new SqlFail(155, $"'{p}' is not a recognized datepart option.")
        };

        static DateTime DateAdd(string part, double n, DateTime d)
        {
            int i = (int)Math.Truncate(n);
            return part switch
            {
                "year" => d.AddYears(i), "quarter" => d.AddMonths(3 * i), "month" => d.AddMonths(i), "week" => d.AddDays(7 * i),
                "hour" => d.AddHours(i), "minute" => d.AddMinutes(i), "second" => d.AddSeconds(i), "millisecond" => d.AddMilliseconds(i),
                "days" => d.AddDays(n), _ => d.AddDays(i)
            };
        }

        static long DateDiff(string part, DateTime a, DateTime b) => part switch
        {
            "year" => b.Year - a.Year,
            "quarter" => b.Year * 4 + (b.Month - 1) / 3 - a.Year * 4 - (a.Month - 1) / 3,
            "month" => b.Year * 12 + b.Month - a.Year * 12 - a.Month,
            "week" => (b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7,
            "hour" => b.Ticks / TimeSpan.TicksPerHour - a.Ticks / TimeSpan.TicksPerHour,
            "minute" => b.Ticks / TimeSpan.TicksPerMinute - a.Ticks / TimeSpan.TicksPerMinute,
            "second" => b.Ticks / TimeSpan.TicksPerSecond - a.Ticks / TimeSpan.TicksPerSecond,
            "millisecond" => b.Ticks / TimeSpan.TicksPerMillisecond - a.Ticks / TimeSpan.TicksPerMillisecond,
            _ => (b.Date - a.Date).Days
        };

        /// <summary>
        /// weekday and week count Sunday as day one, as SQL Server does only under SET DATEFIRST 7;
        /// no DATEFIRST setting is read here.
        /// </summary>
        static long DatePart(string part, DateTime d) => part switch
        {
            "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear,
            "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1, "weekday" => (int)d.DayOfWeek + 1,
            "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond, _ => d.Day
        };

        static string Substring(string s, long start, long len)
        {
            if (len < 0) throw new SqlFail(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.");
            long from = Math.Max(start, 1), to = Math.Min(start + len, s.Length + 1);
            return to <= from ? "" : s.Substring((int)from - 1, (int)(to - from));
        }

        static object Round(object v, long n, bool trunc)
        {
            if (v is long l && n >= 0) return l;
            double d = D(v), f = Math.Pow(10, n), r = trunc ? Math.Truncate(d * f) / f
                : n >= 0 && n <= 15 ? Math.Round(d, (int)n, MidpointRounding.AwayFromZero) : Math.Round(d * f, MidpointRounding.AwayFromZero) / f;
            return Num(r, v);
        }

        static object Div(object a, object b, bool isInt, bool mod)
        {
            if (D(b) == 0) throw new SqlFail(8134, "Divide by zero error encountered.");
            if (isInt) { long x = L(a), y = L(b); return mod ? x % y : x / y; }
            return mod ? D(a) % D(b) : D(a) / D(b);
        }

        static string Str(double f, long len, long dec)
        {
            string s = f.ToString("F" + Math.Clamp(dec, 0, 16), Conv.Inv);
            return s.Length > len ? new string('*', (int)len) : s.PadLeft((int)len);
        }

        /// <summary>
        /// PATINDEX here trims % only from the pattern's ends, matches a % inside it and any [ ]
        /// literally, and finds the pattern anywhere in the text. In SQL Server a pattern without a
        /// leading % must match at the start, and [ ] sets work. DATENAME gives English names
        /// whatever SET LANGUAGE says.
        /// </summary>
        static readonly Dictionary<string, Func<object[], object>> fns = new()
        {
            ["ts_conv"] = a => Conv.To(a[0], Ty.FromCode((long)a[1]), Ty.FromCode((long)a[2]), (int)(long)a[3]),
            ["ts_like"] = a => Like(S(a[0]), S(a[1]), a.Length > 2 ? S(a[2]) : null) ? 1L : 0L,
            ["ts_getdate"] = a => Conv.Canon(DateTime.Now),
            ["ts_getutcdate"] = a => Conv.Canon(DateTime.UtcNow),
            ["ts_newid"] = a => Guid.NewGuid().ToString().ToUpperInvariant(),
            ["ts_dateadd"] = a => Conv.Canon(DateAdd(S(a[0]), D(a[1]), Dt(a[2]))),
            ["ts_datediff"] = a => DateDiff(S(a[0]), Dt(a[1]), Dt(a[2])),
            ["ts_datepart"] = a => DatePart(S(a[0]), Dt(a[1])),
            ["ts_datename"] = a => S(a[0]) switch
            {
                "month" => Dt(a[1]).ToString("MMMM", Conv.US), "weekday" => Dt(a[1]).DayOfWeek.ToString(), _ => DatePart(S(a[0]), Dt(a[1])).ToString()
            },
            ["ts_eomonth"] = a => Dt(a[0]).AddMonths(1 + (a.Length > 1 ? (int)L(a[1]) : 0)) is var d ? Conv.Canon(d.Date.AddDays(-d.Day)) : null,
            ["ts_len"] = a => (long)S(a[0]).TrimEnd(' ').Length,
            ["ts_datalength"] = a => a[0] switch
            {
                byte[] b => (long)b.Length, string s => (long)(s.Length * ((long)a[1] == 1 ? 2 : 1)), double => 8L, _ => (long)a[1] == 2 ? 8L : 4L
            },
            ["ts_left"] = a => Substring(S(a[0]), 1, L(a[1])),
            ["ts_right"] = a => S(a[0]) is var s && L(a[1]) >= 0 ? s[(int)Math.Max(0, s.Length - L(a[1]))..] : Substring("", 1, -1),
            ["ts_substring"] = a => a[0] is byte[] b ? b.Skip((int)Math.Max(0, L(a[1]) - 1)).Take((int)Math.Max(0, L(a[2]) + Math.Min(0, L(a[1]) - 1))).ToArray() : Substring(S(a[0]), L(a[1]), L(a[2])),
            ["ts_charindex"] = a =>
            {
                string f = S(a[0]), s = S(a[1]);
                int start = a.Length > 2 ? (int)Math.Clamp(L(a[2]) - 1, 0, s.Length) : 0;
                return f.Length == 0 ? 0L : (long)(cmp.IndexOf(s, f, start, ci) + 1);
            },
            ["ts_patindex"] = a => { var m = Regex.Match(S(a[1]), Regex.Escape(S(a[0]).Trim('%')).Replace("_", "."), RegexOptions.IgnoreCase); return m.Success ? m.Index + 1L : 0L; },
            ["ts_replace"] = a => S(a[1]).Length == 0 ? S(a[0]) : S(a[0]).Replace(S(a[1]), S(a[2]), StringComparison.OrdinalIgnoreCase),
            ["ts_replicate"] = a => L(a[1]) < 0 ? null : string.Concat(Enumerable.Repeat(S(a[0]), (int)L(a[1]))),
            ["ts_space"] = a => L(a[0]) < 0 ? null : new string(' ', (int)L(a[0])),
            ["ts_upper"] = a => S(a[0]).ToUpperInvariant(),
            ["ts_lower"] = a => S(a[0]).ToLowerInvariant(),
            ["ts_reverse"] = a => new string(S(a[0]).Reverse().ToArray()),
            ["ts_str"] = a => Str(D(a[0]), a.Length > 1 ? L(a[1]) : 10, a.Length > 2 ? L(a[2]) : 0),
            ["ts_quotename"] = a =>
            {
                string s = S(a[0]), q = a.Length > 1 ? S(a[1]) : "[";
                if (s.Length > 128) return null;
                // SQL Server also accepts (, ), <, >, {, } and ` as the quote character, but here
                // any quote other than [, ], " and ' gives NULL.
                return q switch { "[" or "]" => "[" + s.Replace("]", "]]") + "]", "\"" => "\"" + s.Replace("\"", "\"\"") + "\"", "'" => "'" + s.Replace("'", "''") + "'", _ => null };
            },
            ["ts_round"] = a => Round(a[0], L(a[1]), a.Length > 2 && L(a[2]) != 0),
            ["ts_floor"] = a => a[0] is long ? a[0] : Math.Floor(D(a[0])),
            ["ts_ceiling"] = a => a[0] is long ? a[0] : Math.Ceiling(D(a[0])),
            ["ts_power"] = a => Num(Math.Pow(D(a[0]), D(a[1])), a[0]),
            ["ts_sqrt"] = a => Math.Sqrt(D(a[0])),
            ["ts_sign"] = a => Num(Math.Sign(D(a[0])), a[0]),
            ["ts_div"] = a => Div(a[0], a[1], (long)a[2] == 1, false),
            ["ts_mod"] = a => Div(a[0], a[1], (long)a[2] == 1, true),
            ["ts_isnumeric"] = a => a[0] is string s ? (double.TryParse(s, NumberStyles.Any, Conv.Inv, out _) ? 1L : 0L) : 1L,
            ["ts_isdate"] = a => { try { Conv.ParseDate(S(a[0]), 0); return 1L; } catch (SqlFail) { return 0L; } },
            ["ts_objname"] = a => S(a[0]).Split('.')[^1].Trim().TrimStart('[').TrimEnd(']'),
        };

        /// <summary>Registers the collation and the functions on a new connection. A null argument gives
        /// NULL (all these functions are NULL in, NULL out); a SqlFail travels in the SQLite error text.</summary>
        public static void Register(SqliteConnection c)
        {
            c.CreateCollation("CI", Compare);
            foreach (var (name, f) in fns)
                c.CreateFunction<object>(name, a =>
                {
                    // Because every function returns NULL on any NULL argument, ISNUMERIC(NULL)
                    // and ISDATE(NULL) give NULL here, where SQL Server returns 0.
                    if (a.Any(x => x == null)) return null;
                    try { return f(a); }
                    catch (SqlFail e) { throw new Exception($"#{e.Number}#{e.Message}"); }
                }, name is not ("ts_getdate" or "ts_getutcdate" or "ts_newid"));
        }
    }
}
