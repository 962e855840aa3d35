// Stand-in for the Oracle server's SQL functions (Devart dotConnect Oracle stand-in), written for
// the BelviRo project: the Oracle functions the queries use, registered in SQLite, plus the
// session's user, the clock, the SCN and calls of registered package functions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace Devart.Data.Oracle
{
    /// <summary>
    /// Registers Oracle SQL functions as SQLite user functions: RegisterAll registers every
    /// non-abstract nested SqliteFunction subclass, and each call then passes through Fn.Invoke.
    /// Invoke turns a NULL or empty-string argument into a NULL result unless the function takes
    /// NULLs. It keeps the first error in a thread-static slot until ThrowPending rethrows it after
    /// the statement. Unlike Oracle, which stops a statement at the failing call, an error here
    /// only yields NULL for that call and the statement runs on.
    /// </summary>
    internal static class OraFunctions
    {
        /// <summary> Error raised inside a function, thrown once the statement is over. </summary>
        [ThreadStatic] static Exception pending;

        internal static void RegisterAll()
        {
            foreach (Type t in typeof(OraFunctions).GetNestedTypes(System.Reflection.BindingFlags.NonPublic))
                if (t.IsSubclassOf(typeof(SqliteFunction)) && !t.IsAbstract)
                    SqliteFunction.RegisterFunction(t);
        }

        internal static void ThrowPending()
        {
            Exception x = pending;
            pending = null;
            if (x != null)
                throw x as OracleException ?? Ora.Error(600, "internal error code, arguments: [" + x.Message + "]");
        }

        /// <summary> Base of the functions: NULL in, NULL out unless the function takes NULLs; errors wait for the statement's end. </summary>
        abstract class Fn : SqliteFunction
        {
            protected virtual bool TakesNulls { get { return false; } }
            protected abstract object Eval(object[] a);

            public override object Invoke(object[] args)
            {
                if (!TakesNulls && args.Any(IsNull))
                    return DBNull.Value;
                try { return OraSql.ToSqlite(Eval(args)); }
                catch (Exception x) { if (pending == null) pending = x; return DBNull.Value; }
            }
        }

        static bool IsNull(object v) { return v == null || v is DBNull || (v is string && ((string)v).Length == 0); }
        static string Str(object v) { return v is double ? ((decimal)(double)v).ToString(CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture); }
        static decimal Num(object v) { return v is string ? decimal.Parse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture) : Convert.ToDecimal(v, CultureInfo.InvariantCulture); }

        static bool Same(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            if (!(a is string) && !(b is string)) return Num(a) == Num(b);
            return Str(a) == Str(b);
        }

        [SqliteFunction(Name = "nvl", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class Nvl : Fn
        {
            protected override bool TakesNulls { get { return true; } }
            protected override object Eval(object[] a) { return IsNull(a[0]) ? a[1] : a[0]; }
        }

        [SqliteFunction(Name = "nvl2", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class Nvl2 : Fn
        {
            protected override bool TakesNulls { get { return true; } }
            protected override object Eval(object[] a) { return IsNull(a[0]) ? a[2] : a[1]; }
        }

        /// <summary> decode(expr, search1, result1, ..., [default]); NULL matches NULL. </summary>
        [SqliteFunction(Name = "decode", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class Decode : Fn
        {
            protected override bool TakesNulls { get { return true; } }
            protected override object Eval(object[] a)
            {
                int i = 1;
                for (; i + 1 < a.Length; i += 2)
                    if (Same(a[0], a[i]))
                        return a[i + 1];
                return i < a.Length ? a[i] : null;
            }
        }

        /// <summary> translate(s, from, to): each character of from becomes the one at its place in to, or goes. </summary>
        [SqliteFunction(Name = "translate", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class Translate : Fn
        {
            protected override object Eval(object[] a)
            {
                string s = Str(a[0]), from = Str(a[1]), to = Str(a[2]);
                StringBuilder sb = new StringBuilder();
                foreach (char c in s)
                {
                    int k = from.IndexOf(c);
                    if (k < 0) sb.Append(c);
                    else if (k < to.Length) sb.Append(to[k]);
                }
                return sb.ToString();
            }
        }

        /// <summary> instr(s, sub, position[, occurrence]); a negative position searches backwards from the end. </summary>
        static object Instr(object[] a)
        {
            string s = Str(a[0]), sub = Str(a[1]);
            int pos = (int)Num(a[2]), occ = a.Length > 3 ? (int)Num(a[3]) : 1;
            // An occurrence below 1 gives 0 here, whereas Oracle raises ORA-01428 (argument out of
            // range).
            if (pos == 0 || occ < 1) return 0;
            int at = -1, from = pos > 0 ? pos - 1 : s.Length + pos;
            for (int k = 0; k < occ; k++)
            {
                if (pos > 0)
                    at = from > s.Length ? -1 : s.IndexOf(sub, from, StringComparison.Ordinal);
                else
                    at = from < 0 ? -1 : s.LastIndexOf(sub, Math.Min(from + sub.Length - 1, s.Length - 1), StringComparison.Ordinal);
                if (at < 0) return 0;
                from = pos > 0 ? at + 1 : at - 1;
            }
            return at + 1;
        }

        [SqliteFunction(Name = "instr", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class Instr3 : Fn { protected override object Eval(object[] a) { return Instr(a); } }

        [SqliteFunction(Name = "instr", Arguments = 4, FuncType = FunctionType.Scalar)]
        sealed class Instr4 : Fn { protected override object Eval(object[] a) { return Instr(a); } }

        [SqliteFunction(Name = "to_number", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class ToNumber : Fn
        {
            protected override object Eval(object[] a)
            {
                decimal d;
                if (!decimal.TryParse(Str(a[0]).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    throw Ora.Error(1722, "invalid number");
                return d;
            }
        }

        [SqliteFunction(Name = "to_char", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class ToChar1 : Fn { protected override object Eval(object[] a) { return Str(a[0]); } }

        /// <summary> to_char(datetime, format) with Oracle's format elements; a number keeps its plain form. </summary>
        [SqliteFunction(Name = "to_char", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class ToChar2 : Fn
        {
            /// <summary>
            /// A number, or any text not in these date layouts, comes back unformatted, unlike
            /// Oracle, which applies the format model to numbers too.
            /// </summary>
            protected override object Eval(object[] a)
            {
                DateTime d;
                if (!(a[0] is string) || !DateTime.TryParseExact((string)a[0], new[] { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" },
                                                              CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return Str(a[0]);
                return DateFormat(d, Str(a[1]));
            }
        }

        static readonly Regex dateElement = new Regex("\"[^\"]*\"|YYYY|YY|MONTH|MON|MM|DDD|DD|DAY|DY|D|HH24|HH12|HH|MI|SS|FF[1-9]?|AM|PM|A\\.M\\.|P\\.M\\.", RegexOptions.IgnoreCase);

        internal static string DateFormat(DateTime d, string fmt)
        {
            CultureInfo en = CultureInfo.InvariantCulture;
            return dateElement.Replace(fmt, m =>
            {
                string e = m.Value, u = e.ToUpperInvariant();
                bool lower = e.Length > 1 && char.IsUpper(e[0]) && char.IsLower(e[1]);
                string r;
                if (e.StartsWith("\"")) return e.Trim('"');
                switch (u)
                {
                    case "YYYY": return d.ToString("yyyy", en);
                    case "YY": return d.ToString("yy", en);
                    case "MM": return d.ToString("MM", en);
                    case "DDD": return d.DayOfYear.ToString("000", en);
                    case "DD": return d.ToString("dd", en);
                    // D counts Sunday as 1 always, while Oracle's day number follows the session's
                    // NLS territory.
                    case "D": return ((int)d.DayOfWeek + 1).ToString(en);
                    case "HH24": return d.ToString("HH", en);
                    case "HH": case "HH12": return d.ToString("hh", en);
                    case "MI": return d.ToString("mm", en);
                    case "SS": return d.ToString("ss", en);
                    case "AM": case "PM": return d.Hour < 12 ? "AM" : "PM";
                    case "A.M.": case "P.M.": return d.Hour < 12 ? "A.M." : "P.M.";
                    case "MONTH": r = d.ToString("MMMM", en).PadRight(9); break;
                    case "MON": r = d.ToString("MMM", en); break;
                    case "DAY": r = d.ToString("dddd", en).PadRight(9); break;
                    case "DY": r = d.ToString("ddd", en); break;
                    default: // FF, FF1..FF9
                        string ff = d.ToString("fffffff", en) + "00";
                        return ff.Substring(0, u.Length == 2 ? 6 : u[2] - '0');
                }
                return lower ? r : r.ToUpperInvariant();
            });
        }

        /// <summary> The session's user (Oracle's USER). </summary>
        [SqliteFunction(Name = "ora_user", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class OraUser : Fn
        {
            protected override object Eval(object[] a) { return ServerSession.Current == null ? null : ServerSession.Current.User; }
        }

        [SqliteFunction(Name = "ora_sysdate", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class OraSysdate : Fn
        {
            protected override object Eval(object[] a) { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
        }

        [SqliteFunction(Name = "ora_systimestamp", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class OraSystimestamp : Fn
        {
            protected override object Eval(object[] a) { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture); }
        }

        /// <summary> System change number: grows with time. </summary>
        [SqliteFunction(Name = "ora_scn", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class OraScn : Fn
        {
            /// <summary>
            /// Not Oracle's real SCN: it counts hundredths of a second since a fixed moment, plus a
            /// constant, so values taken on different clocks need not line up.
            /// </summary>
            protected override object Eval(object[] a) { return 1000000m + (decimal)Math.Floor((DateTime.UtcNow - new DateTime(2012, 1, 1)).TotalMilliseconds / 10); }
        }

        /// <summary> ora_call('pkg.func', args...): a registered package function called from SQL. </summary>
        [SqliteFunction(Name = "ora_call", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class OraCall : Fn
        {
            protected override bool TakesNulls { get { return true; } }
            protected override object Eval(object[] a)
            {
                string name = Str(a[0]);
                OracleParameterCollection prms = new OracleParameterCollection();
                prms.Add(new OracleParameter { ParameterName = string.Empty, Direction = System.Data.ParameterDirection.ReturnValue, Untyped = true });
                for (int i = 1; i < a.Length; i++)
                    prms.Add(new OracleParameter
                    {
                        ParameterName = string.Empty,
                        OracleDbType = a[i] is string ? OracleDbType.VarChar : a[i] is byte[] ? OracleDbType.Raw : OracleDbType.Number,
                        Value = a[i]
                    });
                Routines.Call(ServerSession.Current, name, Routines.Find(name), prms, null, new ManualResetEvent(false));
                return prms[0].Value;
            }
        }
    }
}
