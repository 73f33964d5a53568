// Stand-in for Microsoft SQL Server: T-SQL built-in functions and implicit conversions, registered as SQLite functions.
using System.Globalization;

namespace SqlServerStub;

static class Fn
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly DateTime Base = new(1900, 1, 1);

    public static Exception Fail(int n, string m) => new SqlError(n, m);

    public static void Register(Db d)
    {
        void F(string name, Func<object[], object> f, bool det = true) =>
            d.C.CreateFunction(name, (object[] a) => f(a.Select(x => x is DBNull ? null : x).ToArray()), det);
        F("getdate", a => Fmt(DateTime.Now), false);
        F("tsql_add", a => Add(a[0], a[1]));
        F("tsql_dt", a => a[0] == null ? null : Fmt(ToDt(a[0])));
        F("tsql_cast", a => Cast(a[0], (string)a[1]));
        F("tsql_len", a => a[0] == null ? null : (long)Str(a[0]).TrimEnd(' ').Length);
        F("tsql_charindex", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            string n = Str(a[0]), h = Str(a[1]); int st = a.Length > 2 && a[2] != null ? (int)Math.Max(1, ToLong(a[2])) : 1;
            return st > h.Length ? 0L : (long)(h.IndexOf(n, st - 1, StringComparison.OrdinalIgnoreCase) + 1);
        });
        F("tsql_datediff", a => a[1] == null || a[2] == null ? null : DateDiff((string)a[0], ToDt(a[1]), ToDt(a[2])));
        F("tsql_dateadd", a => a[1] == null || a[2] == null ? null : Fmt(DateAdd((string)a[0], ToLong(a[1]), ToDt(a[2]))));
    }

    public static string Fmt(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

    public static string Str(object v) => v switch
    {
        null => null, string s => s, double d => d.ToString("0.###############", Inv), _ => Convert.ToString(v, Inv)
    };

    static readonly string[] Formats = { "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss" };
    public static DateTime ToDt(object v)
    {
        if (v is long l) return Base.AddDays(l);
        if (v is double d) return Base.AddDays(d);
        var s = Str(v).Trim();
        if (s == "") return Base;
        if (DateTime.TryParseExact(s, Formats, Inv, DateTimeStyles.None, out var r) || DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out r)) return r;
        throw Fail(241, "Conversion failed when converting date and/or time from character string.");
    }

    public static long ToLong(object v)
    {
        switch (v)
        {
            case long l: return l;
            case double d: return (long)Math.Truncate(d);
            case string s:
                s = s.Trim(); if (s == "") return 0;
                if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out var r)) return r;
                throw Fail(245, $"Conversion failed when converting the varchar value '{s}' to data type int.");
        }
        throw Fail(245, "Conversion failed when converting a value to data type int.");
    }

    public static double ToDouble(object v)
    {
        switch (v)
        {
            case long l: return l;
            case double d: return d;
            case string s: if (double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var r)) return r; break;
        }
        throw Fail(8114, "Error converting data type varchar to numeric.");
    }

    public static object Add(object a, object b)
    {
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if ((a is long || a is string) && (b is long || b is string)) return ToLong(a) + ToLong(b);
        return ToDouble(a) + ToDouble(b);
    }

    static (string b, int? a1, int? a2) Split(string t)
    {
        int i = t.IndexOf('('); if (i < 0) return (t, null, null);
        var parts = t[(i + 1)..^1].Split(',');
        int? P(int k) => k < parts.Length && int.TryParse(parts[k], out var x) ? x : null;
        return (t[..i], P(0), P(1));
    }

    public static object Cast(object v, string type)
    {
        if (v == null) return null;
        var (b, a1, a2) = Split(type);
        switch (b)
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                if (v is string s0 && s0.Contains('.') && double.TryParse(s0, NumberStyles.Float, Inv, out _)) throw Fail(245, $"Conversion failed when converting the varchar value '{s0}' to data type {b}.");
                // There is no range check here: a value too large for int, smallint or tinyint is
                // kept, where SQL Server raises an arithmetic overflow.
                return ToLong(v);
            case "bit":
                if (v is string s1) { s1 = s1.Trim(); if (s1 == "") return 0L; if (s1.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L; if (s1.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L; }
                return ToDouble(v) != 0 ? 1L : 0L;
            case "float": case "real": return ToDouble(v);
            case "money": case "smallmoney": return Math.Round(ToDouble(v), 4);
            case "decimal": case "numeric": return Math.Round(ToDouble(v), a2 ?? 0, MidpointRounding.AwayFromZero);
            // All four types keep the time to the millisecond. SQL Server drops the time for date
            // and rounds smalldatetime to the minute.
            case "datetime": case "smalldatetime": case "datetime2": case "date": return Fmt(ToDt(v));
            case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext":
                {
                    // A type without a length is cut at 30 characters, which matches CAST. In SQL
                    // Server, though, a variable declared as plain char or varchar holds only 1
                    // character.
                    var s = Str(v); int max = a1 ?? (type == b && b.Contains("char") ? 30 : int.MaxValue);
                    return s.Length > max ? s[..max] : s;
                }
        }
        return v;
    }

    static long Units(DateTime d, string p) => p switch
    {
        "year" or "yy" or "yyyy" => d.Year,
        "month" or "mm" or "m" => d.Year * 12 + d.Month,
        "hour" or "hh" => d.Ticks / TimeSpan.TicksPerHour,
        "minute" or "mi" or "n" => d.Ticks / TimeSpan.TicksPerMinute,
        "second" or "ss" or "s" => d.Ticks / TimeSpan.TicksPerSecond,
        _ => d.Ticks / TimeSpan.TicksPerDay,
    };
    // boundaries crossed between the two dates, as DATEDIFF counts them
    static long DateDiff(string p, DateTime a, DateTime b) => Units(b, p) - Units(a, p);
    /// <summary>
    /// Parts not listed, such as week or quarter, add single days here, and DATEDIFF counts days
    /// for them, where SQL Server uses weeks or quarters.
    /// </summary>
    static DateTime DateAdd(string p, long n, DateTime d) => p switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n),
        "month" or "mm" or "m" => d.AddMonths((int)n),
        "hour" or "hh" => d.AddHours(n),
        "minute" or "mi" or "n" => d.AddMinutes(n),
        "second" or "ss" or "s" => d.AddSeconds(n),
        _ => d.AddDays(n),
    };
}
