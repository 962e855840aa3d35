// Stand-in for the Oracle server's SQL engine (Devart dotConnect Oracle stand-in), written for the
// BelviRo project: Oracle SELECTs run on SQLite after the least rewriting (binds, rownum, @link,
// sys., user, sysdate, package functions), PL/SQL blocks are served by the routine they call (or
// their EXECUTE IMMEDIATE), and the DDL the program runs (drop table, create directory) is served.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Devart.Data.Oracle
{
    /// <summary>
    /// Rewrites and runs the SQL that reaches the in-process server. Tokenize is shared by Rewrite,
    /// BlockRoutine, Statement, CreateDirectory and DropTable. Rewrite turns an Oracle query into a
    /// list of SQLite tokens and appends the bind values to the caller's list in order of
    /// appearance, so the list must stay aligned with the emitted ? marks. RewriteRownum then edits
    /// that token list before it is joined with spaces. Register adds the EXECUTE IMMEDIATE and
    /// dbms_assert handlers to Routines, which BlockRoutine and Rewrite look up by name. ToSqlite,
    /// FromSqlite and Translate convert values and errors at the SQLite boundary.
    /// </summary>
    internal static class OraSql
    {
        internal enum Kind { Space, String, QuotedIdent, Ident, Number, Bind, Op }

        internal struct Token
        {
            public Kind Kind;
            public string Text;
            public override string ToString() { return Text; }
        }

        static bool IdStart(char c) { return char.IsLetter(c) || c == '_'; }
        static bool IdChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#'; }

        /// <summary> Splits SQL or PL/SQL into tokens; comments become white space. With sqliteBinds, $x and @x are binds too. </summary>
        internal static List<Token> Tokenize(string sql, bool sqliteBinds)
        {
            List<Token> list = new List<Token>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                int start = i;
                Kind k;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(sql[i])) i++;
                    k = Kind.Space;
                }
                else if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n') i++;
                    k = Kind.Space;
                }
                else if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? n : e + 2;
                    k = Kind.Space;
                }
                else if (c == '\'' || c == '"')
                {
                    i++;
                    while (i < n && !(sql[i] == c && !(i + 1 < n && sql[i + 1] == c))) i += sql[i] == c ? 2 : 1;
                    i = Math.Min(i + 1, n);
                    k = c == '\'' ? Kind.String : Kind.QuotedIdent;
                }
                else if (IdStart(c))
                {
                    while (i < n && IdChar(sql[i])) i++;
                    k = Kind.Ident;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                        for (i += 2; i < n && char.IsDigit(sql[i]); ) i++;
                    k = Kind.Number;
                }
                else if ((c == ':' || (sqliteBinds && (c == '$' || c == '@'))) && i + 1 < n && (IdChar(sql[i + 1]) || char.IsDigit(sql[i + 1])))
                {
                    for (i++; i < n && IdChar(sql[i]); ) i++;
                    k = Kind.Bind;
                }
                else
                {
                    string two = i + 1 < n ? sql.Substring(i, 2) : null;
                    i += two == "||" || two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == ":=" || two == "=>" ? 2 : 1;
                    k = Kind.Op;
                }
                if (k == Kind.Space && list.Count > 0 && list[list.Count - 1].Kind == Kind.Space)
                    continue;
                list.Add(new Token { Kind = k, Text = k == Kind.Space ? " " : sql.Substring(start, i - start) });
            }
            return list;
        }

        /// <summary> SQLite SQL with name,value pairs: binds become ? in order. </summary>
        internal static string BindNamed(string sql, object[] args, out List<object> binds)
        {
            binds = new List<object>();
            StringBuilder sb = new StringBuilder();
            foreach (Token t in Tokenize(sql, true))
            {
                if (t.Kind != Kind.Bind)
                {
                    sb.Append(t.Text);
                    continue;
                }
                string name = t.Text.Substring(1);
                int i = 0;
                while (i + 1 < args.Length && !string.Equals(Convert.ToString(args[i]).TrimStart(':', '$', '@'), name, StringComparison.OrdinalIgnoreCase))
                    i += 2;
                if (i + 1 >= args.Length)
                    throw new ArgumentException("No value for bind " + t.Text);
                binds.Add(args[i + 1]);
                sb.Append('?');
            }
            return sb.ToString();
        }

        /// <summary> The significant tokens of an identifier chain a.b."c" starting at i, and the index after it. </summary>
        static List<string> Chain(List<Token> toks, ref int i)
        {
            List<string> parts = new List<string> { toks[i].Text };
            while (i + 2 < toks.Count && toks[i + 1].Text == "." && (toks[i + 2].Kind == Kind.Ident || toks[i + 2].Kind == Kind.QuotedIdent))
            {
                parts.Add(toks[i + 2].Text);
                i += 2;
            }
            i++;
            return parts;
        }

        static int NextSignificant(List<Token> toks, int i)
        {
            while (i < toks.Count && toks[i].Kind == Kind.Space) i++;
            return i;
        }

        /// <summary> Skips an @link suffix at i (checking the link exists) and gives the index after it. </summary>
        static int SkipLink(List<Token> toks, int i, ServerSession session)
        {
            if (i + 1 >= toks.Count || toks[i].Text != "@" || toks[i + 1].Kind != Kind.Ident)
                return i;
            int j = i + 1;
            string link = string.Join(".", Chain(toks, ref j).ToArray()).ToUpperInvariant();
            ResultSet rs = session.Database.Run(session,
                "SELECT 1 FROM all_db_links WHERE db_link = ? OR db_link LIKE ? || '.%'", new List<object> { link, link });
            if (rs.Rows.Count == 0)
                throw Ora.Error(2019, "connection description for remote database not found");
            return j;
        }

        static string Unquote(string part)
        {
            return part.StartsWith("\"") ? part.Trim('"') : part.ToLowerInvariant();
        }

        /// <summary> The registered routine named by the chain (with or without its schema), or null. </summary>
        static string Routine(List<string> parts, out Action<RoutineCall> handler)
        {
            for (int s = 0; s < parts.Count; s++)
            {
                string name = string.Join(".", parts.Skip(s).Select(Unquote).ToArray()).ToLowerInvariant();
                if ((handler = Routines.Find(name)) != null)
                    return name;
            }
            handler = null;
            return null;
        }

        /// <summary> Oracle SELECT to SQLite SQL for the session; binds by name, else by position, go to binds. </summary>
        internal static string Rewrite(string sql, ServerSession session, OracleParameterCollection prms, List<object> binds)
        {
            List<Token> toks = Tokenize(sql, false);
            List<string> outp = new List<string>();
            List<string> bindNames = new List<string>();
            bool catalog = false, catalogChecked = false;
            for (int i = 0; i < toks.Count; )
            {
                Token t = toks[i];
                if (t.Kind == Kind.Space) { i++; continue; }
                if (t.Kind == Kind.String && t.Text == "''") { outp.Add("NULL"); i++; continue; }
                if (t.Kind == Kind.Bind)
                {
                    string name = t.Text.Substring(1);
                    int ord = bindNames.FindIndex(b => string.Equals(b, name, StringComparison.OrdinalIgnoreCase));
                    if (ord < 0) { bindNames.Add(name); ord = bindNames.Count - 1; }
                    OracleParameter p = null;
                    foreach (OracleParameter q in prms)
                        if (string.Equals((q.ParameterName ?? string.Empty).TrimStart(':'), name, StringComparison.OrdinalIgnoreCase)) { p = q; break; }
                    if (p == null && ord < prms.Count)
                        p = prms[ord];
                    if (p == null)
                        throw Ora.Error(1008, "not all variables bound");
                    binds.Add(p.InValue());
                    outp.Add("?");
                    i++;
                    continue;
                }
                if (t.Kind != Kind.Ident && t.Kind != Kind.QuotedIdent) { outp.Add(t.Text); i++; continue; }

                List<string> parts = Chain(toks, ref i);
                if (parts.Count > 1 && string.Equals(parts[0], "sys", StringComparison.OrdinalIgnoreCase))
                    parts.RemoveAt(0);
                i = SkipLink(toks, i, session);
                int next = NextSignificant(toks, i);
                bool call = next < toks.Count && toks[next].Text == "(";
                Action<RoutineCall> h;
                string routine = parts.Count > 1 && call ? Routine(parts, out h) : null;
                if (routine != null)
                {
                    // pkg.func(a, b) becomes ora_call('pkg.func', a, b)
                    outp.Add("ora_call"); outp.Add("("); outp.Add("'" + routine + "'");
                    int after = NextSignificant(toks, next + 1);
                    if (after < toks.Count && toks[after].Text != ")")
                        outp.Add(",");
                    i = next + 1;
                    continue;
                }
                foreach (string part in parts)
                    if (part.StartsWith("dba_", StringComparison.OrdinalIgnoreCase) || part.StartsWith("cdb_", StringComparison.OrdinalIgnoreCase))
                    {
                        // the DBA views need SELECT ANY DICTIONARY, here the DBA or SELECT_CATALOG_ROLE role
                        if (!catalogChecked)
                        {
                            catalog = session.User == "SYS" || session.Database.Run(session,
                                "SELECT 1 FROM session_roles WHERE role IN ('DBA', 'SELECT_CATALOG_ROLE')", new List<object>()).Rows.Count > 0;
                            catalogChecked = true;
                        }
                        if (!catalog)
                            throw Ora.Error(942, "table or view does not exist");
                    }
                string word = parts.Count == 1 && !parts[0].StartsWith("\"") && !call ? parts[0].ToLowerInvariant() : null;
                if (word == "user") outp.Add("ora_user()");
                else if (word == "sysdate") outp.Add("ora_sysdate()");
                else if (word == "systimestamp") outp.Add("ora_systimestamp()");
                else if (word == "minus") outp.Add("EXCEPT");
                else outp.Add(string.Join(".", parts.Select(p => p.IndexOf('#') >= 0 && !p.StartsWith("\"") ? "\"" + p.ToUpperInvariant() + "\"" : p).ToArray()));
            }
            RewriteRownum(outp);
            return string.Join(" ", outp.ToArray());
        }

        static int Depth0(List<string> toks, int from, int to, params string[] words)
        {
            int depth = 0;
            for (int i = from; i < to; i++)
            {
                if (toks[i] == "(") depth++;
                else if (toks[i] == ")") depth--;
                else if (depth == 0 && words.Any(w => string.Equals(w, toks[i], StringComparison.OrdinalIgnoreCase)))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// "WHERE ... rownum &lt;= n" of the outer query: the predicate is dropped and the rows are
        /// limited before grouping and sorting, as Oracle numbers them (a single table is wrapped in
        /// a limited subquery; with a join, LIMIT ends the statement).
        /// </summary>
        static void RewriteRownum(List<string> toks)
        {
            int r = Depth0(toks, 0, toks.Count, "rownum");
            // Only one top-level rownum compared with =, < or <= to a literal is rewritten. Any
            // other use, such as rownum in the select list, with >, or under OR, stays in the SQL,
            // where SQLite has no such name and the query fails as ORA-00904. Oracle accepts
            // rownum in all of these places.
            if (r < 1 || r + 2 >= toks.Count || !(toks[r + 1] == "=" || toks[r + 1] == "<" || toks[r + 1] == "<="))
                return;
            decimal n;
            if (!decimal.TryParse(toks[r + 2], NumberStyles.Number, CultureInfo.InvariantCulture, out n))
                return;
            long limit = toks[r + 1] == "=" ? (n == 1 ? 1 : 0) : (long)Math.Ceiling(toks[r + 1] == "<" ? n - 1 : n);
            if (string.Equals(toks[r - 1], "and", StringComparison.OrdinalIgnoreCase))
                toks.RemoveRange(r - 1, 4);
            else if (r + 3 < toks.Count && string.Equals(toks[r + 3], "and", StringComparison.OrdinalIgnoreCase))
                toks.RemoveRange(r, 4);
            else if (string.Equals(toks[r - 1], "where", StringComparison.OrdinalIgnoreCase))
                toks.RemoveRange(r - 1, 4);
            else
                return;
            string lim = "LIMIT " + limit.ToString(CultureInfo.InvariantCulture);
            int from = Depth0(toks, 0, toks.Count, "from");
            int end = Depth0(toks, from + 1, toks.Count, "group", "order", "having", "union", "except", "intersect");
            if (end < 0) end = toks.Count;
            int where = Depth0(toks, from + 1, end, "where");
            int tblEnd = where < 0 ? end : where;
            if (from > 0 && (tblEnd - from == 2 || tblEnd - from == 3))
            {
                string alias = toks[tblEnd - 1];
                List<string> inner = new List<string> { "(", "SELECT", "*", "FROM" };
                inner.AddRange(toks.GetRange(from + 1, end - from - 1));
                inner.Add(lim); inner.Add(")"); inner.Add(alias);
                toks.RemoveRange(from + 1, end - from - 1);
                toks.InsertRange(from + 1, inner);
            }
            else
                toks.Add(lim);
        }

        /// <summary> The routine an anonymous block calls: the first pkg.proc( with a handler. Gives the texts of its arguments. </summary>
        internal static string BlockRoutine(string block, ServerSession session, out Action<RoutineCall> handler, out List<string> siteArgs)
        {
            List<Token> toks = Tokenize(block, false);
            string first = null;
            siteArgs = new List<string>();
            for (int i = 0; i < toks.Count; )
            {
                if ((toks[i].Kind != Kind.Ident && toks[i].Kind != Kind.QuotedIdent) || (i > 0 && toks[i - 1].Text == "."))
                {
                    i++;
                    continue;
                }
                List<string> parts = Chain(toks, ref i);
                i = SkipLink(toks, i, session);
                int next = NextSignificant(toks, i);
                if (parts.Count == 1 && string.Equals(parts[0], "execute", StringComparison.OrdinalIgnoreCase)
                    && next < toks.Count && string.Equals(toks[next].Text, "immediate", StringComparison.OrdinalIgnoreCase))
                {
                    // served as a routine whose argument is the expression that gives the statement
                    StringBuilder e = new StringBuilder();
                    for (int j = next + 1; j < toks.Count && toks[j].Text != ";" && !new[] { "into", "using" }.Contains(toks[j].Text.ToLowerInvariant()); j++)
                        e.Append(toks[j].Text);
                    siteArgs.Add(e.ToString().Trim());
                    handler = Routines.Find("execute immediate");
                    return "execute immediate";
                }
                if (next >= toks.Count || toks[next].Text != "(")
                    continue;
                if (first == null && parts.Count > 1)
                    first = string.Join(".", parts.ToArray()).ToUpperInvariant();
                string name = Routine(parts, out handler);
                if (name == null)
                    continue;
                StringBuilder arg = new StringBuilder();
                for (int j = next + 1, depth = 0; j < toks.Count; j++)
                {
                    string s = toks[j].Text;
                    if ((s == "," || s == ")") && depth == 0)
                    {
                        if (arg.ToString().Trim().Length > 0 || s == ",")
                            siteArgs.Add(arg.ToString().Trim());
                        arg.Length = 0;
                        if (s == ")") break;
                        continue;
                    }
                    depth += s == "(" ? 1 : s == ")" ? -1 : 0;
                    arg.Append(s);
                }
                return name;
            }
            throw Ora.Error(6550, string.Format("line 1, column 7:\nPLS-00201: identifier '{0}' must be declared", first ?? "BLOCK"));
        }

        internal static void Register()
        {
            Routines.Register("execute immediate", ExecuteImmediate);
            Routines.Register("dbms_assert.simple_sql_name", c =>
            {
                string name = Convert.ToString(c.Arg(1, null));
                if (!simpleName.IsMatch(name))
                    throw Ora.Error(44003, "invalid SQL name");
                c.Out(0, null, name);
            });
        }

        /// <summary> A name starting with a letter, then letters, digits, _, $ and #; or a quoted name; blanks around it. </summary>
        static readonly Regex simpleName = new Regex(@"^\s*(\p{L}[\p{L}\p{Nd}_$#]*|""([^""]|"""")*"")\s*$");

        /// <summary> EXECUTE IMMEDIATE: the expression is evaluated as SQL (with the block's binds), then run as a statement. </summary>
        static void ExecuteImmediate(RoutineCall c)
        {
            List<object> binds = new List<object>();
            ServerSession s = c.Session;
            object text = s.Database.Run(s, Rewrite("SELECT " + c.SiteArgs[0] + " FROM dual", s, c.Parameters, binds), binds).Rows[0][0];
            if (text is DBNull || text.ToString().Trim().Length == 0)
                throw Ora.Error(6535, "statement string in EXECUTE IMMEDIATE is NULL or 0 length");
            // Tokens from INTO or USING onward are never read, and the dynamic statement gets an
            // empty parameter list. A dynamic query with a placeholder therefore fails with
            // ORA-01008, and a query's rows are discarded. Oracle would bind the USING values and
            // fetch into the INTO targets.
            Statement(text.ToString().Trim(), s, new OracleParameterCollection());
        }

        /// <summary> A statement that is not a block: a query, or the DDL the stand-in knows. </summary>
        internal static ResultSet Statement(string text, ServerSession session, OracleParameterCollection prms)
        {
            List<string> words = Tokenize(text, false).Where(t => t.Kind != Kind.Space).Take(4).Select(t => t.Text.ToLowerInvariant()).ToList();
            string word = words.Count == 0 ? string.Empty : words[0];
            if (word == "select" || word == "with" || word == "(")
            {
                List<object> binds = new List<object>();
                string sql = Rewrite(text, session, prms, binds);
                return session.Database.Run(session, sql, binds);
            }
            if (word == "drop" && words.Count > 1 && words[1] == "table")
                DropTable(text, session);
            else if (word == "create" && words.Contains("directory"))
                CreateDirectory(text, session);
            else
                throw Ora.Error(900, "invalid SQL statement");
            return null;
        }

        /// <summary> "create [or replace] directory name as 'path'": the directory (owned by SYS), its folder, and the creator's grants on it. </summary>
        static void CreateDirectory(string sql, ServerSession session)
        {
            List<Token> toks = Tokenize(sql, false).Where(t => t.Kind != Kind.Space).ToList();
            bool replace = string.Equals(toks[1].Text, "or", StringComparison.OrdinalIgnoreCase);
            int i = replace ? 4 : 2;
            if (toks.Count != i + 3 || (toks[i].Kind != Kind.Ident && toks[i].Kind != Kind.QuotedIdent)
                || !string.Equals(toks[i + 1].Text, "as", StringComparison.OrdinalIgnoreCase) || toks[i + 2].Kind != Kind.String)
                throw Ora.Error(922, "missing or invalid option");
            string name = toks[i].Kind == Kind.QuotedIdent ? toks[i].Text.Trim('"') : toks[i].Text.ToUpperInvariant();
            string path = toks[i + 2].Text.Substring(1, toks[i + 2].Text.Length - 2).Replace("''", "'");
            ServerDatabase db = session.Database;
            // Oracle grants this to anyone holding the CREATE ANY DIRECTORY privilege, however it
            // was granted. This stub accepts only SYS or a session that has the DBA role.
            if (session.User != "SYS" && db.Run(session, "SELECT 1 FROM session_roles WHERE role = 'DBA'", new List<object>()).Rows.Count == 0)
                throw Ora.Error(1031, "insufficient privileges");
            if (db.Query("SELECT 1 FROM dba_directories WHERE directory_name = :d", "d", name).Rows.Count > 0)
            {
                if (!replace)
                    throw Ora.Error(955, "name is already used by an existing object");
                db.Execute("UPDATE dba_directories SET directory_path = :p WHERE directory_name = :d", "p", path, "d", name);
            }
            else
            {
                db.Execute("INSERT INTO dba_directories VALUES ('SYS', :d, :p)", "d", name, "p", path);
                if (session.User != "SYS")
                    db.Execute("INSERT INTO dba_tab_privs SELECT :u, 'SYS', :d, :u, column1, 'YES', 'NO' FROM (VALUES ('READ'), ('WRITE'), ('EXECUTE'))", "u", session.User, "d", name);
            }
            // Oracle's CREATE DIRECTORY only records the path and neither checks nor creates the
            // folder. This stub creates the folder on disk.
            Directory.CreateDirectory(db.LocalPath(path));
        }

        /// <summary> "drop table [owner.]name [purge]": the table, and the Data Pump job it is the master table of, leave the dictionary. </summary>
        internal static void DropTable(string sql, ServerSession session)
        {
            List<Token> toks = Tokenize(sql, false).Where(t => t.Kind != Kind.Space).ToList();
            int i = 2;
            if (toks.Count < 3 || (toks[i].Kind != Kind.Ident && toks[i].Kind != Kind.QuotedIdent))
                throw Ora.Error(903, "invalid table name");
            // Tokens after the name, PURGE included, are not checked. Without PURGE, Oracle moves
            // the table to the recycle bin when that is enabled. This stub removes the table's
            // dictionary rows in either case.
            List<string> parts = Chain(toks, ref i).Select(p => p.StartsWith("\"") ? p.Trim('"') : p.ToUpperInvariant()).ToList();
            string owner = parts.Count > 1 ? parts[0] : session.User, table = parts[parts.Count - 1];
            ServerDatabase db = session.Database;
            // a Data Pump job lives as long as its master table, which has the job's name
            bool jobs = db.Query("SELECT 1 FROM sqlite_master WHERE name = 'dba_datapump_jobs'").Rows.Count > 0;
            if (db.Run(session, "SELECT 1 FROM all_tables WHERE owner = ? AND table_name = ?", new List<object> { owner, table }).Rows.Count == 0
                && !(jobs && db.Query("SELECT 1 FROM dba_datapump_jobs WHERE owner_name = :o AND job_name = :t", "o", owner, "t", table).Rows.Count > 0))
                throw Ora.Error(942, "table or view does not exist");
            // Oracle lets a user drop another schema's table with the DROP ANY TABLE privilege.
            // Here only SYS or a session with the DBA role may do so.
            if (owner != session.User && session.User != "SYS"
                && db.Run(session, "SELECT 1 FROM session_roles WHERE role = 'DBA'", new List<object>()).Rows.Count == 0)
                throw Ora.Error(1031, "insufficient privileges");
            lock (DataPump.Sync)
            {
                db.Execute("DELETE FROM dba_objects WHERE owner = :o AND object_name = :t AND object_type IN ('TABLE', 'TABLE PARTITION');"
                         + "DELETE FROM dba_tables WHERE owner = :o AND table_name = :t;"
                         + "DELETE FROM dba_tab_partitions WHERE table_owner = :o AND table_name = :t;"
                         + "DELETE FROM dba_segments WHERE owner = :o AND segment_name = :t;"
                         + "DELETE FROM dba_tab_privs WHERE owner = :o AND table_name = :t"
                         + (jobs ? ";DELETE FROM dba_datapump_jobs WHERE owner_name = :o AND job_name = :t;DELETE FROM ora_datapump_master WHERE owner_name = :o AND job_name = :t" : string.Empty), "o", owner, "t", table);
                // the job goes with its row, and its handles with it
                if (jobs)
                    DataPump.Jobs(db);
            }
        }

        /// <summary> A .NET value as SQLite binds it. </summary>
        internal static object ToSqlite(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is string || v is byte[]) return v;
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (v is Enum) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is IConvertible)
            {
                decimal d = Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                return d == decimal.Truncate(d) && Math.Abs(d) < long.MaxValue ? (object)(long)d : (double)d;
            }
            return v.ToString();
        }

        /// <summary> A SQLite value as Oracle gives it: numbers are decimal. </summary>
        internal static object FromSqlite(object v)
        {
            if (v is long || v is int) return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
            if (v is double) return (decimal)(double)v;
            return v ?? DBNull.Value;
        }

        /// <summary> The Oracle error of a SQLite error. </summary>
        internal static OracleException Translate(SqliteException x)
        {
            string msg = x.Message;
            int nl = msg.LastIndexOf('\n');
            string m = nl >= 0 ? msg.Substring(nl + 1) : msg;
            if (m.StartsWith("no such table"))
                return Ora.Error(942, "table or view does not exist");
            if (m.StartsWith("no such column: ") || m.StartsWith("no such function: "))
                return Ora.Error(904, "\"" + m.Substring(m.IndexOf(": ") + 2).ToUpperInvariant() + "\": invalid identifier");
            if (m.StartsWith("ambiguous column name"))
                return Ora.Error(918, "column ambiguously defined");
            if (m.Contains("syntax error") || m.StartsWith("incomplete input"))
                return Ora.Error(933, "SQL command not properly ended");
            return Ora.Error(600, "internal error code, arguments: [" + m + "]");
        }
    }
}
