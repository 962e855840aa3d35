// Stand-in for the Oracle database server behind the Devart dotConnect Oracle client, written for
// the BelviRo project. One SQLite database per server name (the TNS the user types), made on
// first connect from seed.sql; sessions; the registry of PL/SQL routines that serves stored
// procedure calls and anonymous blocks; the ORA- errors.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace Devart.Data.Oracle
{
    /// <summary> One database server: its SQLite file and the local folder standing for its file system. </summary>
    internal sealed class ServerDatabase
    {
        /// <summary> Server (TNS) name as typed, upper case. </summary>
        public string Name;
        /// <summary> Local folder that holds the server's file system: an Oracle path /a/b is FileRoot/a/b. </summary>
        internal readonly string FileRoot;

        readonly SqliteConnection db;
        readonly object sync = new object();
        string version;

        static readonly Dictionary<string, ServerDatabase> databases = new Dictionary<string, ServerDatabase>();

        /// <summary> The database of a server name, made from the seed on first use. </summary>
        internal static ServerDatabase Get(string server)
        {
            string name = (server ?? string.Empty).Trim().ToUpperInvariant();
            if (name.Length == 0)
                throw Ora.Error(12162, "TNS:net service name is incorrectly specified");
            Routines.Init();
            lock (databases)
            {
                ServerDatabase d;
                if (!databases.TryGetValue(name, out d))
                    databases.Add(name, d = new ServerDatabase(name));
                return d;
            }
        }

        ServerDatabase(string name)
        {
            Name = name;
            string root = Environment.GetEnvironmentVariable("BELVIRO_ORA_ROOT");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OraStandIn");
            string key = Regex.Replace(name, @"[^A-Z0-9_.\-]", "_");
            FileRoot = Path.Combine(root, key);
            string file = Path.Combine(root, key + ".sqlite");
            Directory.CreateDirectory(root);

            // The database is made again when the seed changed since it was made.
            List<string> seeds = Routines.Seeds();
            string hash = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(string.Join("\n;\n", seeds.ToArray()))));
            db = Open(file);
            string made = null;
            try { made = Convert.ToString(Query("SELECT hash FROM ora_seed").Rows[0][0]); } catch { }
            if (made == hash)
                return;
            db.Dispose();
            File.Delete(file);
            db = Open(file);
            foreach (string sql in seeds)
                Execute(sql);
            Execute("CREATE TABLE ora_seed (hash TEXT); INSERT INTO ora_seed VALUES (:h)", "h", hash);
            foreach (DataRow r in Query("SELECT directory_path FROM dba_directories").Rows)
                Directory.CreateDirectory(LocalPath(r[0].ToString()));
            DataPump.Made(this);
        }

        static SqliteConnection Open(string file)
        {
            SqliteConnection c = new SqliteConnection("Data Source=" + file);
            c.Open();
            using (SqliteCommand cmd = c.CreateCommand())
            {
                // Oracle's LIKE tells upper from lower case
                cmd.CommandText = "PRAGMA case_sensitive_like = ON";
                cmd.ExecuteNonQuery();
            }
            return c;
        }

        /// <summary> Local folder of an Oracle directory object, null if there is no such directory. </summary>
        public string DirectoryPath(string directoryName)
        {
            DataTable t = Query("SELECT directory_path FROM dba_directories WHERE directory_name = :d", "d", directoryName);
            return t.Rows.Count == 0 ? null : LocalPath(t.Rows[0][0].ToString());
        }

        /// <summary> Local path of a path on the server (/u01/x or C:\u01\x gives FileRoot/u01/x). </summary>
        internal string LocalPath(string serverPath)
        {
            string p = serverPath.Replace('\\', '/');
            if (p.Length >= 2 && p[1] == ':')
                p = p.Substring(2);
            string local = FileRoot;
            foreach (string part in p.Split('/'))
                if (part.Length > 0 && part != "." && part != "..")
                    local = Path.Combine(local, part);
            return local;
        }

        /// <summary> SQLite SQL; args are name,value pairs for $name/:name/@name binds. Numbers come back as decimal. </summary>
        public DataTable Query(string sql, params object[] args)
        {
            List<object> binds;
            string text = OraSql.BindNamed(sql, args, out binds);
            return Run(ServerSession.Current, text, binds).ToDataTable();
        }

        /// <summary> Same as Query, for writes; gives the number of rows changed. </summary>
        public int Execute(string sql, params object[] args)
        {
            List<object> binds;
            string text = OraSql.BindNamed(sql, args, out binds);
            lock (sync)
                using (SqliteCommand cmd = Command(text, binds))
                    try { return cmd.ExecuteNonQuery(); }
                    catch (SqliteException x) { throw OraSql.Translate(x); }
                    finally { OraFunctions.ThrowPending(); }
        }

        /// <summary> Runs the writes as one transaction, as a server commits them: all of them or none,
        /// also when the process ends or the thread is aborted half way. </summary>
        internal void Atomic(Action writes)
        {
            lock (sync)
            {
                Execute("BEGIN");
                try { writes(); }
                catch { Execute("ROLLBACK"); throw; }
                Execute("COMMIT");
            }
        }

        /// <summary> Runs a SQLite query as the session (null: no session) and reads all its rows. </summary>
        internal ResultSet Run(ServerSession session, string sql, List<object> binds)
        {
            lock (sync)
            {
                ServerSession prev = ServerSession.Current;
                ServerSession.Current = session;
                try
                {
                    using (SqliteCommand cmd = Command(sql, binds))
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        ResultSet rs = new ResultSet();
                        for (int i = 0; i < r.FieldCount; i++)
                            rs.Names.Add(r.GetName(i));
                        while (r.Read())
                        {
                            object[] row = new object[r.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                                row[i] = OraSql.FromSqlite(r.GetValue(i));
                            rs.Rows.Add(row);
                        }
                        OraFunctions.ThrowPending();
                        return rs;
                    }
                }
                catch (SqliteException x)
                {
                    OraFunctions.ThrowPending();
                    throw OraSql.Translate(x);
                }
                finally { ServerSession.Current = prev; }
            }
        }

        SqliteCommand Command(string sql, List<object> binds)
        {
            SqliteCommand cmd = db.CreateCommand();
            cmd.CommandText = sql;
            foreach (object b in binds)
            {
                SqliteParameter p = cmd.CreateParameter();
                p.Value = OraSql.ToSqlite(b);
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        /// <summary> Version of the server, e.g. 11.2.0.3.0. </summary>
        internal string Version
        {
            get
            {
                if (version == null)
                    version = Query("SELECT version FROM v$instance").Rows[0][0].ToString();
                return version;
            }
        }

        /// <summary> Opens a session: ORA-01017 for a wrong user or password. </summary>
        internal ServerSession Logon(string user, string password, bool sysdba)
        {
            user = (user ?? string.Empty).Trim();
            user = user.StartsWith("\"") ? user.Trim('"') : user.ToUpperInvariant();
            DataTable t = Query("SELECT password, account_status FROM dba_users WHERE username = :u", "u", user);
            if (t.Rows.Count == 0 || t.Rows[0][0].ToString() != (password ?? string.Empty))
                throw Ora.Error(1017, "invalid username/password; logon denied");
            if (sysdba)
            {
                DataTable pw = Query("SELECT sysdba FROM v$pwfile_users WHERE username = :u", "u", user);
                if (pw.Rows.Count == 0 || pw.Rows[0][0].ToString() != "TRUE")
                    throw Ora.Error(1031, "insufficient privileges");
                user = "SYS";
            }
            else if (user == "SYS")
                throw Ora.Error(28009, "connection as SYS should be as SYSDBA or SYSOPER");
            if (t.Rows[0][1].ToString().Contains("LOCKED"))
                throw Ora.Error(28000, "the account is locked");
            return new ServerSession { Database = this, User = user };
        }
    }

    /// <summary> Rows of a query, read at once. </summary>
    internal sealed class ResultSet
    {
        public readonly List<string> Names = new List<string>();
        public readonly List<object[]> Rows = new List<object[]>();

        public DataTable ToDataTable()
        {
            DataTable t = new DataTable();
            foreach (string n in Names)
            {
                string c = n;
                for (int i = 2; t.Columns.Contains(c); i++)
                    c = n + "_" + i;
                t.Columns.Add(c, typeof(object));
            }
            foreach (object[] r in Rows)
                t.Rows.Add(r);
            return t;
        }
    }

    /// <summary> A logged-on user of a server. </summary>
    internal sealed class ServerSession
    {
        public ServerDatabase Database;
        /// <summary> Upper case. </summary>
        public string User;

        /// <summary> Session whose statement or routine runs on this thread (read by ora_user()). </summary>
        [ThreadStatic] internal static ServerSession Current;

        /// <summary> utl_file handles open in this session. </summary>
        internal readonly Dictionary<int, FileStream> Files = new Dictionary<int, FileStream>();
        internal int LastFileId = 1000;

        internal void End()
        {
            lock (Files)
            {
                foreach (FileStream f in Files.Values)
                    f.Dispose();
                Files.Clear();
            }
            DataPump.End(this);
        }
    }

    /// <summary> One call of a registered routine, from a stored procedure call, an anonymous block or a SELECT. </summary>
    internal sealed class RoutineCall
    {
        public ServerSession Session;
        /// <summary> Lower case, e.g. "dbms_datapump.get_status". </summary>
        public string Name;
        /// <summary> Signalled when OracleCommand.Cancel() is called during this call. </summary>
        public WaitHandle Cancelled;

        /// <summary> The command's parameters (for a function called in a SELECT: the return value, then the arguments). </summary>
        internal OracleParameterCollection Parameters;
        /// <summary> Texts of the arguments where the block calls the routine. </summary>
        internal List<string> SiteArgs = new List<string>();

        /// <summary> By name, else by 0-based position in the command's parameters (as the program added them). </summary>
        OracleParameter Find(int position, string name)
        {
            if (name != null)
                foreach (OracleParameter p in Parameters)
                    if (string.Equals(p.ParameterName == null ? null : p.ParameterName.TrimStart(':'), name, StringComparison.OrdinalIgnoreCase))
                        return p;
            return position >= 0 && position < Parameters.Count ? Parameters[position] : null;
        }

        /// <summary> IN value: by name when the command has a parameter of that name, else by 0-based position. SQL NULL gives null; numbers are decimal. </summary>
        public object Arg(int position, string name)
        {
            OracleParameter p = Find(position, name);
            return p == null ? null : p.InValue();
        }

        /// <summary> Whether such an argument was passed. </summary>
        public bool Has(int position, string name)
        {
            return Find(position, name) != null;
        }

        /// <summary> Sets an OUT, IN OUT or return value parameter, found as Arg finds it. </summary>
        public void Out(int position, string name, object value)
        {
            OracleParameter p = Find(position, name);
            if (p != null && p.Direction != ParameterDirection.Input)
                p.SetOut(value);
        }
    }

    /// <summary> Registry of the PL/SQL routines the server stand-in serves, and of extra seed SQL. </summary>
    internal static class Routines
    {
        static readonly Dictionary<string, Action<RoutineCall>> handlers = new Dictionary<string, Action<RoutineCall>>();
        static readonly List<string> seeds = new List<string>();
        static bool initialized;

        /// <summary> name lower case "pkg.proc". </summary>
        public static void Register(string name, Action<RoutineCall> handler)
        {
            lock (handlers)
                handlers[name.ToLowerInvariant()] = handler;
        }

        /// <summary> Extra seed SQL run (after seed.sql) when a server's database is made. </summary>
        public static void AddSeed(string sql)
        {
            lock (handlers)
                seeds.Add(sql);
        }

        internal static void Init()
        {
            lock (handlers)
            {
                if (initialized)
                    return;
                initialized = true;
                OraFunctions.RegisterAll();
                OraSql.Register();
                ServerFiles.Register();
                DataPump.Register();
            }
        }

        internal static Action<RoutineCall> Find(string name)
        {
            Action<RoutineCall> h;
            lock (handlers)
                return handlers.TryGetValue(name, out h) ? h : null;
        }

        /// <summary> seed.sql (beside this assembly) and the added seeds. </summary>
        internal static List<string> Seeds()
        {
            string dir = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            List<string> all = new List<string>();
            all.Add(File.ReadAllText(Path.Combine(dir, "seed.sql")));
            lock (handlers)
                all.AddRange(seeds);
            return all;
        }

        /// <summary> Runs the routine with the command's parameters; ORA-01013 when cancelled meanwhile. </summary>
        internal static void Call(ServerSession session, string name, Action<RoutineCall> handler, OracleParameterCollection prms,
                                  List<string> siteArgs, ManualResetEvent cancelled)
        {
            foreach (OracleParameter p in prms)
                if (p.Direction == ParameterDirection.Output || p.Direction == ParameterDirection.ReturnValue)
                    p.Value = DBNull.Value;
            RoutineCall call = new RoutineCall { Session = session, Name = name, Parameters = prms, Cancelled = cancelled };
            if (siteArgs != null)
                call.SiteArgs = siteArgs;
            ServerSession prev = ServerSession.Current;
            ServerSession.Current = session;
            try { handler(call); }
            catch (OracleException) { throw; }
            catch (ThreadAbortException) { throw; }
            catch (Exception x) { throw Ora.Error(600, "internal error code, arguments: [" + name + "], [" + x.Message + "]"); }
            finally { ServerSession.Current = prev; }
            if (cancelled.WaitOne(0))
                throw Ora.Error(1013, "user requested cancel of current operation");
        }
    }

    /// <summary> Oracle errors. </summary>
    internal static class Ora
    {
        /// <summary> "ORA-{code:00000}: {text}" </summary>
        public static OracleException Error(int code, string text)
        {
            return new OracleException(code, string.Format(CultureInfo.InvariantCulture, "ORA-{0:00000}: {1}", code, text));
        }
    }
}
