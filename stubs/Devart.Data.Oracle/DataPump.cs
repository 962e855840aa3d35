// Stand-in for Oracle Data Pump (package dbms_datapump), written for this project: the routines the
// program calls, served by the in-process stand-in server. Jobs, handles and the job views are kept
// here; DataPumpJob.cs runs the jobs. Nothing else of Oracle is rebuilt.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security;
using System.Text;
using System.Threading;

namespace Devart.Data.Oracle
{
	internal static class DataPump
	{
		/// <summary>Guards every job, handle and session state; pulsed on each change.</summary>
		internal static readonly object Sync = new object();

		/// <summary>An attachment: Seen counts the job's log lines it has had, progress and errors apart.</summary>
		sealed class Handle { internal ServerSession Session; internal DataPumpJob Job; internal int[] Seen; internal bool Stopped; }
		sealed class SessionState { internal decimal? Last; internal string Error; }

		static readonly Dictionary<decimal, Handle> handles = new Dictionary<decimal, Handle>();
		static readonly ConditionalWeakTable<ServerSession, SessionState> sessions = new ConditionalWeakTable<ServerSession, SessionState>();
		static readonly Dictionary<string, List<DataPumpJob>> servers = new Dictionary<string, List<DataPumpJob>>();
		static decimal last_handle;

		/// <summary>The job views; two jobs of SYSTEM are there from the start: a finished export whose
		/// master table is kept (NOT RUNNING, as a server shows it) and a job being defined.</summary>
		const string Seed = @"
CREATE TABLE dba_datapump_jobs (owner_name VARCHAR2(30), job_name VARCHAR2(30), operation VARCHAR2(30), job_mode VARCHAR2(30),
                                state VARCHAR2(30), degree NUMBER, attached_sessions NUMBER, datapump_sessions NUMBER);
INSERT INTO dba_datapump_jobs VALUES
  ('SYSTEM', 'SYS_EXPORT_FULL_01', 'EXPORT', 'FULL', 'NOT RUNNING', 1, 0, 0),
  ('SYSTEM', 'SYS_EXPORT_SCHEMA_01', 'EXPORT', 'SCHEMA', 'DEFINING', 1, 0, 0);
CREATE VIEW user_datapump_jobs AS
  SELECT job_name, operation, job_mode, state, degree, attached_sessions, datapump_sessions FROM dba_datapump_jobs
   WHERE owner_name = ora_user();
CREATE TABLE dba_datapump_sessions (owner_name VARCHAR2(30), job_name VARCHAR2(30), inst_id NUMBER, saddr RAW(8), session_type VARCHAR2(14));
-- what a job's master table keeps of its definition: its parameters (name, value), its files
-- (name the file's path on the server, file_type 1 dump, 3 log or 4 SQL file, value its size) and
-- its run (file_type 0: start time, steps done, network link, filters, remaps and transforms)
CREATE TABLE ora_datapump_master (owner_name VARCHAR2(30), job_name VARCHAR2(30), name VARCHAR2(4000), file_type NUMBER, value);
INSERT INTO ora_datapump_master VALUES
  ('SYSTEM', 'SYS_EXPORT_FULL_01', 'CLIENT_COMMAND', NULL, 'system/******** full=y directory=DATA_PUMP_DIR dumpfile=full.dmp logfile=full.log keep_master=y'),
  ('SYSTEM', 'SYS_EXPORT_FULL_01', 'KEEP_MASTER', NULL, 1),
  ('SYSTEM', 'SYS_EXPORT_SCHEMA_01', 'CLIENT_COMMAND', NULL, 'system/******** directory=DATA_PUMP_DIR dumpfile=system.dmp logfile=system.log');
INSERT INTO ora_datapump_master
  SELECT 'SYSTEM', f.column1, rtrim(d.directory_path, '/') || '/' || f.column2, f.column3, 0
    FROM (VALUES ('SYS_EXPORT_FULL_01', 'full.dmp', 1), ('SYS_EXPORT_FULL_01', 'full.log', 3),
                 ('SYS_EXPORT_SCHEMA_01', 'system.dmp', 1), ('SYS_EXPORT_SCHEMA_01', 'system.log', 3)) f, dba_directories d
   WHERE d.directory_name = 'DATA_PUMP_DIR';
";

		internal static void Register()
		{
			Routines.AddSeed(Seed);
			Routines.Register("dbms_datapump.open", Open);
			Routines.Register("dbms_datapump.attach", Attach);
			Routines.Register("dbms_datapump.detach", c => { lock (Sync) { Handle h = Get(c); Detach(h); } });
			Routines.Register("dbms_datapump.add_file", AddFile);
			// (handle, name, value, object_path), (handle, name, value, table_name, schema_name),
			// (handle, name, old_value, value, object_type), (handle, name, table_name, column, remap_function, schema),
			// (handle, name, value, object_type)
			Routines.Register("dbms_datapump.metadata_filter", c => Define(c, "metadata_filter", 3));
			Routines.Register("dbms_datapump.data_filter", c => Define(c, "data_filter", 4));
			Routines.Register("dbms_datapump.metadata_remap", c => Define(c, "metadata_remap", 4));
			Routines.Register("dbms_datapump.data_remap", c => Define(c, "data_remap", 5));
			Routines.Register("dbms_datapump.metadata_transform", c => Define(c, "metadata_transform", 3));
			Routines.Register("dbms_datapump.set_parameter", SetParameter);
			Routines.Register("dbms_datapump.set_parallel", SetParallel);
			Routines.Register("dbms_datapump.log_entry", LogEntry);
			Routines.Register("dbms_datapump.start_job", StartJob);
			Routines.Register("dbms_datapump.stop_job", StopJob);
			Routines.Register("dbms_datapump.get_status", GetStatus);
			Routines.Register("dbms_datapump.get_dumpfile_info", GetDumpFileInfo);
		}

		// ---- arguments and errors ----

		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly Dictionary<string, decimal> constants = new Dictionary<string, decimal> {
			{ "dbms_datapump.ku$_status_wip", 1 }, { "dbms_datapump.ku$_status_job_desc", 2 },
			{ "dbms_datapump.ku$_status_job_status", 4 }, { "dbms_datapump.ku$_status_job_error", 8 } };

		/// <summary>Where a call of the routine itself starts its arguments: after a function's return value.</summary>
		static int First(RoutineCall c)
		{
			return c.Parameters.Count > 0 && c.Parameters[0].Direction == ParameterDirection.ReturnValue ? 1 : 0;
		}
		/// <summary>The routine's argument at a 0-based position: in a call of the routine itself the
		/// command's parameter there; in a block what the block passes there (a bind, a literal or a
		/// dbms_datapump constant; a PL/SQL variable gives null).</summary>
		static object A(RoutineCall c, int pos)
		{
			if (c.SiteArgs.Count == 0)
				return c.Has(pos + First(c), null) ? c.Arg(pos + First(c), null) : null;
			string s = pos < c.SiteArgs.Count ? c.SiteArgs[pos] : "null";
			decimal d;
			if (s.StartsWith(":"))
				return c.Arg(-1, s.Substring(1));
			if (s.StartsWith("'"))
				return s.Substring(1, s.Length - 2).Replace("''", "'");
			if (decimal.TryParse(s, NumberStyles.Float, Inv, out d))
				return d;
			return constants.TryGetValue(s.ToLowerInvariant(), out d) ? (object)d : null;
		}
		static string S(RoutineCall c, int pos)
		{
			object v = A(c, pos);
			return v == null ? null : Convert.ToString(v, Inv);
		}
		static decimal? N(RoutineCall c, int pos)
		{
			object v = A(c, pos);
			return v == null ? (decimal?)null : Convert.ToDecimal(v, Inv);
		}
		/// <summary>Sets the OUT argument at a position (in a block, when the block passes a bind there).</summary>
		static void O(RoutineCall c, int pos, object value)
		{
			if (c.SiteArgs.Count == 0)
				c.Out(pos + First(c), null, value);
			else if (pos < c.SiteArgs.Count && c.SiteArgs[pos].StartsWith(":"))
				c.Out(-1, c.SiteArgs[pos].Substring(1), value);
		}
		/// <summary>The value a function returns (open, attach).</summary>
		static void Return(RoutineCall c, decimal value) { c.Out(0, null, value); }

		/// <summary>Raises ORA-code; the details (with the error) are what the session's next job-error
		/// status reports, as Oracle's get_status does after a failed call.</summary>
		static Exception Fail(RoutineCall c, int code, string text, string details)
		{
			if (details != null)
				sessions.GetOrCreateValue(c.Session).Error = string.Format("ORA-{0:00000}: {1}\n{2}", code, text, details);
			return Ora.Error(code, text);
		}
		static Exception Invalid(RoutineCall c, string details) { return Fail(c, 39001, "invalid argument value", details); }

		// ---- jobs and handles ----

		/// <summary>The jobs of a server, matched with the rows of dba_datapump_jobs (the rows outlive a
		/// process: a job found only there is loaded, one whose row is gone is dropped).</summary>
		internal static List<DataPumpJob> Jobs(ServerDatabase db)
		{
			List<DataPumpJob> list;
			if (!servers.TryGetValue(db.Name, out list))
				servers[db.Name] = list = new List<DataPumpJob>();
			var rows = new HashSet<DataPumpJob>();
			foreach (DataRow r in db.Query("select owner_name, job_name, operation, job_mode, state, degree from dba_datapump_jobs").Rows) {
				DataPumpJob j = list.Find(x => x.Owner == r[0].ToString() && x.Name == r[1].ToString());
				if (j == null) {
					string state = r[4].ToString();
					j = new DataPumpJob(db, r[0].ToString(), r[1].ToString(), r[2].ToString(), r[3].ToString(),
					                    state == "DEFINING" || state == "COMPLETED" ? state : "NOT RUNNING");
					j.Degree = r.IsNull(5) ? 1 : Convert.ToInt32(r[5]);
					foreach (DataRow d in db.Query("select name, file_type, value from ora_datapump_master where owner_name = :o and job_name = :n", "o", j.Owner, "n", j.Name).Rows)
						if (d.IsNull(1))
							j.Params[d[0].ToString()] = d.IsNull(2) ? null : d[2];
						else if (Convert.ToInt32(d[1]) == 0)
							j.Restore(d[0].ToString(), d[2]);
						else {
							string path = db.LocalPath(d[0].ToString());
							j.Files.Add(new DataPumpJob.DumpFile { Path = path, Shown = d[0].ToString(), Type = Convert.ToInt32(d[1]), MaxSize = Convert.ToInt64(d[2]),
							                                       Written = j.Operation == "EXPORT" && File.Exists(path) });
						}
					list.Add(j);
					if (j.StartTime != null)
						j.Prepare();
					if (state != j.State)
						Save(j);
				}
				rows.Add(j);
			}
			foreach (DataPumpJob j in list.FindAll(x => !rows.Contains(x)))
				Drop(j);
			return list;
		}

		/// <summary>Writes the job's row and its sessions into the job views (or removes them), at once.</summary>
		internal static void Save(DataPumpJob j)
		{
			j.Db.Atomic(() => Write(j));
		}
		static void Write(DataPumpJob j)
		{
			ServerDatabase db = j.Db;
			db.Execute("delete from dba_datapump_sessions where owner_name = :o and job_name = :n", "o", j.Owner, "n", j.Name);
			db.Execute("delete from ora_datapump_master where owner_name = :o and job_name = :n", "o", j.Owner, "n", j.Name);
			if (!j.Listed) {
				db.Execute("delete from dba_datapump_jobs where owner_name = :o and job_name = :n", "o", j.Owner, "n", j.Name);
				return;
			}
			foreach (KeyValuePair<string, object> p in j.Params)
				db.Execute("insert into ora_datapump_master values (:o, :n, :p, null, :v)", "o", j.Owner, "n", j.Name, "p", p.Key, "v", p.Value);
			foreach (DataPumpJob.DumpFile f in j.Files)
				db.Execute("insert into ora_datapump_master values (:o, :n, :p, :t, :v)", "o", j.Owner, "n", j.Name, "p", f.Shown, "t", f.Type, "v", f.MaxSize);
			foreach (KeyValuePair<string, object> r in j.Kept())
				db.Execute("insert into ora_datapump_master values (:o, :n, :p, 0, :v)", "o", j.Owner, "n", j.Name, "p", r.Key, "v", r.Value);
			int attached = 0;
			foreach (KeyValuePair<decimal, Handle> h in handles)
				if (h.Value.Job == j) {
					attached++;
					db.Execute("insert into dba_datapump_sessions values (:o, :n, 1, :a, 'DBMS_DATAPUMP')", "o", j.Owner, "n", j.Name, "a", ((long)h.Key).ToString("X16"));
				}
			int workers = j.State == "EXECUTING" ? j.Degree : 0;
			if (workers > 0)
				for (int w = 0; w <= workers; w++)
					db.Execute("insert into dba_datapump_sessions values (:o, :n, 1, :a, :t)", "o", j.Owner, "n", j.Name, "a", (w + 1).ToString("X16"), "t", w == 0 ? "MASTER" : "WORKER");
			// a job still listed once it has completed keeps its master table: the view shows it NOT RUNNING
			object[] args = { "o", j.Owner, "n", j.Name, "op", j.Operation, "m", j.Mode, "s", j.State == "COMPLETED" ? "NOT RUNNING" : j.State, "d", j.Degree, "a", attached, "ds", attached + (workers > 0 ? workers + 1 : 0) };
			if (db.Execute("update dba_datapump_jobs set operation = :op, job_mode = :m, state = :s, degree = :d, attached_sessions = :a, datapump_sessions = :ds where owner_name = :o and job_name = :n", args) == 0)
				db.Execute("insert into dba_datapump_jobs values (:o, :n, :op, :m, :s, :d, :a, :ds)", args);
		}

		/// <summary>When a server's database is made: each finished job of the seed (NOT RUNNING, never
		/// started) has run, writing its log and dump files.</summary>
		internal static void Made(ServerDatabase db)
		{
			lock (Sync)
				foreach (DataPumpJob j in Jobs(db).FindAll(x => x.State == "NOT RUNNING" && x.StartTime == null))
					if (j.Prepare() == null)
						j.Start(true);
		}

		/// <summary>A session ends: its handles go as by detach.</summary>
		internal static void End(ServerSession session)
		{
			lock (Sync)
				foreach (Handle h in new List<Handle>(handles.Values))
					if (h.Session == session)
						Detach(h);
		}

		/// <summary>Takes a job out of its server's list and the job views (a completed job's handles
		/// still give its last status).</summary>
		internal static void Unlist(DataPumpJob j)
		{
			j.Listed = false;
			List<DataPumpJob> list;
			if (servers.TryGetValue(j.Db.Name, out list))
				list.Remove(j);
			Save(j);
		}

		/// <summary>Removes a job: its handles become invalid and its row goes.</summary>
		static void Drop(DataPumpJob j)
		{
			j.Dropped = true;
			foreach (decimal id in new List<decimal>(handles.Keys))
				if (handles[id].Job == j)
					handles.Remove(id);
			Unlist(j);
			Monitor.PulseAll(Sync);
		}

		static decimal NewHandle(RoutineCall c, DataPumpJob j, int seen)
		{
			decimal id = ++last_handle;
			handles[id] = new Handle { Session = c.Session, Job = j, Seen = new[] { seen, seen } };
			sessions.GetOrCreateValue(c.Session).Last = id;
			return id;
		}

		/// <summary>The handle of this session; a NULL handle means the last one it opened or attached.</summary>
		static Handle Get(RoutineCall c)
		{
			decimal? id = N(c, 0) ?? sessions.GetOrCreateValue(c.Session).Last;
			Handle h;
			if (id == null || !handles.TryGetValue(id.Value, out h) || h.Session != c.Session)
				throw Fail(c, 31623, "a job is not attached to this session via the specified handle", null);
			return h;
		}

		static DataPumpJob Defining(RoutineCall c)
		{
			DataPumpJob j = Get(c).Job;
			if (j.State != "DEFINING")
				throw Fail(c, 39002, "invalid operation", "ORA-39004: invalid state");
			return j;
		}

		static void Detach(Handle h)
		{
			foreach (KeyValuePair<decimal, Handle> p in handles)
				if (p.Value == h) { handles.Remove(p.Key); break; }
			DataPumpJob j = h.Job;
			if (j.State == "IDLING" && !HasHandles(j)) {
				j.State = "NOT RUNNING";
				j.Changes++;
			}
			Save(j);
			Monitor.PulseAll(Sync);
		}
		static bool HasHandles(DataPumpJob j)
		{
			foreach (Handle h in handles.Values)
				if (h.Job == j) return true;
			return false;
		}

		// ---- the routines ----

		static readonly string[] operations = { "EXPORT", "IMPORT", "SQL_FILE" };
		static readonly string[] modes = { "FULL", "SCHEMA", "TABLE", "TABLESPACE", "TRANSPORTABLE" };

		static void Open(RoutineCall c)
		{
			string op = (S(c, 0) ?? string.Empty).ToUpperInvariant();
			string mode = (S(c, 1) ?? string.Empty).ToUpperInvariant();
			string name = S(c, 3);
			if (Array.IndexOf(operations, op) < 0)
				throw Invalid(c, "Operation " + op + " is not supported.");
			if (Array.IndexOf(modes, mode) < 0)
				throw Invalid(c, "Job mode " + mode + " is not supported.");
			if (name != null && name.Length > 30)
				throw Invalid(c, "Job name " + name + " is longer than 30 characters.");
			string link = S(c, 2);
			if (link != null && c.Session.Database.Query("select 1 from all_db_links where db_link = :l or db_link like :l || '.%'", "l", link.ToUpperInvariant()).Rows.Count == 0)
				throw Invalid(c, "ORA-02019: connection description for remote database not found");
			lock (Sync) {
				string owner = c.Session.User.ToUpperInvariant();
				List<DataPumpJob> jobs = Jobs(c.Session.Database);
				for (int n = 1; name == null; n++) {
					string gen = string.Format("SYS_{0}_{1}_{2:00}", op, mode, n);
					if (!jobs.Exists(j => j.Owner == owner && j.Name == gen))
						name = gen;
				}
				if (jobs.Exists(j => j.Owner == owner && j.Name == name))
					throw Fail(c, 31634, "job already exists", null);
				var job = new DataPumpJob(c.Session.Database, owner, name, op, mode, "DEFINING");
				job.RemoteLink = link;
				job.Version = S(c, 4) ?? "COMPATIBLE";
				job.Compression = N(c, 5) ?? 2;
				jobs.Add(job);
				decimal id = NewHandle(c, job, 0);
				Save(job);
				Return(c, id);
			}
		}

		static void Attach(RoutineCall c)
		{
			string name = S(c, 0);
			string owner = (S(c, 1) ?? c.Session.User).ToUpperInvariant();
			lock (Sync) {
				List<DataPumpJob> mine = Jobs(c.Session.Database).FindAll(j => j.Owner == owner && (name == null || j.Name == name));
				if (mine.Count != 1)
					throw Fail(c, 31626, "job does not exist", null);
				DataPumpJob job = mine[0];
				decimal id = NewHandle(c, job, job.Log.Count);
				if (job.State == "NOT RUNNING" || job.State == "COMPLETED")
					job.Reopen();
				Save(job);
				Return(c, id);
			}
		}

		static void AddFile(RoutineCall c)
		{
			string file = S(c, 1), dir = S(c, 2);
			int type = (int)(N(c, 4) ?? 1);
			lock (Sync) {
				DataPumpJob j = Get(c).Job;
				if (j.State != "DEFINING" && !(type == 1 && j.Operation == "EXPORT" && (j.State == "EXECUTING" || j.State == "IDLING")))
					throw Fail(c, 39002, "invalid operation", "ORA-39004: invalid state");
				if (file == null || type < 1 || type > 4)
					throw Invalid(c, "A file name and a file type from 1 to 4 are needed.");
				DataPumpJob.DumpFile f = FileIn(c, dir, file.Replace("%U", "01").Replace("%u", "01"));
				bool exists = File.Exists(f.Path);
				if (type == 1 && j.Operation == "EXPORT" && exists && N(c, 5) != 1)
					throw Invalid(c, "ORA-39000: bad dump file specification\nORA-31641: unable to create dump file \"" + f.Shown + "\"\nORA-27038: created file already exists");
				if (type == 1 && j.Operation != "EXPORT" && !exists)
					throw Invalid(c, "ORA-39000: bad dump file specification\nORA-31640: unable to open dump file \"" + f.Shown + "\" for read\nORA-27037: unable to obtain file status");
				if (type == 1 && j.Operation != "EXPORT" && DataPumpJob.ReadHeader(f.Path) == null)
					throw Invalid(c, "ORA-39000: bad dump file specification\nORA-31619: invalid dump file \"" + f.Shown + "\"");
				j.AddFile(f, type, S(c, 3));
				Save(j);
			}
		}

		/// <summary>metadata_filter, data_filter, the remaps and metadata_transform: kept for the job's run.</summary>
		static void Define(RoutineCall c, string routine, int count)
		{
			var values = new string[count];
			for (int i = 0; i < count; i++)
				values[i] = S(c, i + 1);
			if (values[0] == null)
				throw Invalid(c, "The " + routine + " needs a name.");
			lock (Sync) {
				DataPumpJob j = Defining(c);
				j.Define(routine, values);
				Save(j);
			}
		}

		static void SetParameter(RoutineCall c)
		{
			string name = (S(c, 1) ?? string.Empty).ToUpperInvariant();
			object value = A(c, 2);
			if (name.Length == 0)
				throw Invalid(c, "The parameter needs a name.");
			lock (Sync) {
				DataPumpJob j = Defining(c);
				j.Params[name] = value;
				Save(j);
			}
		}

		static void SetParallel(RoutineCall c)
		{
			decimal degree = N(c, 1) ?? 0;
			if (degree < 1 || degree > 64)
				throw Invalid(c, "The degree must be from 1 to 64.");
			lock (Sync) {
				DataPumpJob j = Get(c).Job;
				j.Degree = (int)degree;
				j.Changes++;
				Save(j);
				Monitor.PulseAll(Sync);
			}
		}

		static void LogEntry(RoutineCall c)
		{
			string text = S(c, 1);
			bool file_only = N(c, 2) == 1;
			lock (Sync) {
				DataPumpJob j = Get(c).Job;
				if (text != null)
					j.Add(text, file_only ? DataPumpJob.FileOnly : DataPumpJob.Wip);
			}
		}

		static void StartJob(RoutineCall c)
		{
			lock (Sync) {
				DataPumpJob j = Get(c).Job;
				if (j.State == "EXECUTING")
					return;
				if (j.State != "DEFINING" && j.State != "IDLING")
					throw Fail(c, 39002, "invalid operation", "ORA-39004: invalid state");
				if (j.State == "DEFINING") {
					bool estimate = j.Num("ESTIMATE_ONLY") == 1;
					if (j.Operation == "SQL_FILE" && !j.Files.Exists(f => f.Type == 4))
						throw Fail(c, 39002, "invalid operation", "A SQL_FILE job needs a SQL file.");
					if (!j.Files.Exists(f => f.Type == 1) && j.RemoteLink == null && !(estimate && j.Operation == "EXPORT")) {
						// expdp's default: expdat.dmp in DATA_PUMP_DIR
						DataPumpJob.DumpFile f = FileIn(c, "DATA_PUMP_DIR", "expdat.dmp");
						if (j.Operation != "EXPORT" && DataPumpJob.ReadHeader(f.Path) == null)
							throw Fail(c, 39002, "invalid operation", "ORA-39000: bad dump file specification\nORA-31640: unable to open dump file \"" + f.Shown + "\" for read");
						j.AddFile(f, 1, null);
					}
				}
				// a job read back from its master table goes on from the steps it has done
				string error = j.Prepare();
				if (error != null)
					throw Fail(c, 39002, "invalid operation", error);
				j.Start();
				Save(j);
			}
		}

		static void StopJob(RoutineCall c)
		{
			bool immediate = N(c, 1) == 1;
			decimal? keep = N(c, 2);
			lock (Sync) {
				Handle h = Get(c);
				DataPumpJob j = h.Job;
				if (j.State == "COMPLETED" || j.State == "NOT RUNNING")
					throw Fail(c, 39002, "invalid operation", "ORA-39004: invalid state");
				bool started = j.State != "DEFINING";
				j.Stop(immediate);
				if (keep == 0 || (keep == null && !started)) {
					j.Kill();
					Drop(j);
					return;
				}
				j.Stopped("stopped by user request");
				foreach (Handle other in handles.Values)
					if (other.Job == j)
						other.Stopped = true;
				Save(j);
			}
		}

		/// <summary>get_status: blocks up to its timeout (two seconds at most) for new log lines or a
		/// change of state when work in progress or errors are asked for; cancellable (ORA-01013). A
		/// block that keeps the status in a variable gets it as its text: the program's status block
		/// binds p_details (the JobInfo document), its last-error block p_last_error (the error lines).</summary>
		static void GetStatus(RoutineCall c)
		{
			int mask = (int)(N(c, 1) ?? 0);
			decimal timeout = N(c, 2) ?? 0;
			if (timeout < 0 || timeout > 2)
				timeout = 2;
			lock (Sync) {
				Handle h = Get(c);
				DataPumpJob j = h.Job;
				int changes = j.Changes;
				DateTime until = DateTime.UtcNow.AddSeconds((double)timeout);
				while ((mask & 9) != 0 && !h.Stopped && !((mask & 1) != 0 && h.Seen[0] < j.Log.Count) && !((mask & 8) != 0 && h.Seen[1] < j.Log.Count)
				       && changes == j.Changes && DateTime.UtcNow < until) {
					Monitor.Wait(Sync, 50);
					if (c.Cancelled != null && c.Cancelled.WaitOne(0))
						throw Ora.Error(1013, "user requested cancel of current operation");
				}
				if (!handles.ContainsValue(h))
					throw Fail(c, 31623, "a job is not attached to this session via the specified handle", null);
				string state = h.Stopped ? "STOPPED" : j.State;
				SessionState session = sessions.GetOrCreateValue(c.Session);
				List<string> errors = (mask & 8) == 0 ? null : Pending(h, DataPumpJob.Error, session.Error);
				string xml = Status(h, mask, state, errors);
				O(c, 3, state);
				O(c, 4, xml);
				if (c.Has(-1, "p_details"))
					c.Out(-1, "p_details", xml);
				if (c.Has(-1, "p_last_error")) {
					string text = errors == null ? null : string.Join("\n", errors.ToArray());
					c.Out(-1, "p_last_error", text != null && text.Length > 4000 ? text.Substring(0, 4000) : text);
				}
				if ((mask & 1) != 0)
					h.Seen[DataPumpJob.Wip] = j.Log.Count;
				if ((mask & 8) != 0) {
					h.Seen[DataPumpJob.Error] = j.Log.Count;
					session.Error = null;
				}
				if (h.Stopped)
					Detach(h);
			}
		}

		/// <summary>The log lines of a kind the handle has not had yet; errors start with those of the
		/// session's last failed call.</summary>
		static List<string> Pending(Handle h, int kind, string call_error)
		{
			var lines = new List<string>();
			if (call_error != null)
				lines.AddRange(call_error.Split('\n'));
			for (int i = h.Seen[kind]; i < h.Job.Log.Count; i++)
				if (h.Job.Log[i].Kind == kind)
					lines.Add(h.Job.Log[i].Text);
			return lines;
		}

		// ---- the status document, as the GetJobStatusByHdl blocks write it ----

		static void Tag(StringBuilder sb, string name, object value)
		{
			string s = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", Inv) : Convert.ToString(value, Inv);
			if (!string.IsNullOrEmpty(s))
				sb.Append('<').Append(name).Append('>').Append(SecurityElement.Escape(s)).Append("</").Append(name).Append('>');
		}

		static void Lines(StringBuilder sb, string list, string item, List<string> lines)
		{
			if (lines.Count == 0)
				return;
			sb.Append('<').Append(list).Append('>');
			foreach (string line in lines) {
				sb.Append('<').Append(item).Append('>');
				int code;
				if (line.StartsWith("ORA-") && line.Length > 9 && int.TryParse(line.Substring(4, 5), NumberStyles.None, Inv, out code))
					Tag(sb, "errorNumber", code);
				Tag(sb, "LogText", line);
				sb.Append("</").Append(item).Append('>');
			}
			sb.Append("</").Append(list).Append('>');
		}

		static string Status(Handle h, int mask, string state, List<string> errors)
		{
			DataPumpJob j = h.Job;
			var sb = new StringBuilder("<JobInfo>");
			if ((mask & 1) != 0)
				Lines(sb, "wips", "wip", Pending(h, DataPumpJob.Wip, null));
			if ((mask & 2) != 0) {
				Dictionary<string, string> info = j.Info();
				sb.Append("<job_description>");
				Tag(sb, "job_name", j.Name);
				Tag(sb, "guid", j.Guid);
				Tag(sb, "operation", j.Operation);
				Tag(sb, "job_mode", j.Mode);
				Tag(sb, "remote_link", j.RemoteLink);
				Tag(sb, "owner", j.Owner);
				foreach (string k in new[] { "platform", "exp_platform", "global_name", "exp_global_name", "instance", "db_version", "exp_db_version", "scn", "creator_privs" })
					Tag(sb, k, info.ContainsKey(k) ? info[k] : null);
				Tag(sb, "start_time", j.StartTime);
				Tag(sb, "exp_start_time", info.ContainsKey("exp_start_time") ? info["exp_start_time"] : null);
				Tag(sb, "term_reason", j.State == "COMPLETED" ? (object)0 : null);
				Tag(sb, "max_degree", j.Degree);
				Tag(sb, "log_file", j.FileOf(3, true));
				Tag(sb, "sql_file", j.FileOf(4, true));
				if (j.Params.Count > 0) {
					sb.Append("<params>");
					foreach (KeyValuePair<string, object> p in j.Params) {
						bool text = !(p.Value is decimal);
						sb.Append("<param>");
						Tag(sb, "param_name", p.Key);
						Tag(sb, "param_op", "SET");
						Tag(sb, "param_type", text ? "VARCHAR2" : "NUMBER");
						Tag(sb, "param_length", text && p.Value != null ? p.Value.ToString().Length : 0);
						Tag(sb, text ? "param_value_t" : "param_value_n", p.Value);
						sb.Append("</param>");
					}
					sb.Append("</params>");
				}
				sb.Append("</job_description>");
			}
			if ((mask & 4) != 0) {
				sb.Append("<job_status>");
				Tag(sb, "job_name", j.Name);
				Tag(sb, "operation", j.Operation);
				Tag(sb, "job_mode", j.Mode);
				Tag(sb, "bytes_processed", j.DoneBytes);
				Tag(sb, "total_bytes", j.TotalBytes);
				Tag(sb, "percent_done", j.Percent);
				Tag(sb, "degree", j.Degree);
				Tag(sb, "error_count", j.Errors);
				Tag(sb, "state", state);
				Tag(sb, "phase", j.Phase);
				Tag(sb, "restart_count", j.Restarts);
				if (j.State == "EXECUTING") {
					sb.Append("<workers>");
					for (int w = 0; w < j.Degree; w++) {
						DataPumpJob.Worker k = j.WorkerOf(w);
						sb.Append("<worker>");
						Tag(sb, "worker_number", w + 1);
						Tag(sb, "process_name", string.Format("DW{0:00}", w));
						Tag(sb, "state", k.Obj == null ? "WORK WAITING" : "EXECUTING");
						if (k.Obj != null) {
							Tag(sb, "schema", k.Obj.Owner);
							Tag(sb, "name", k.Obj.Name);
							Tag(sb, "object_type", k.Obj.Type);
							Tag(sb, "partition", k.Obj.Partition);
						}
						Tag(sb, "completed_objects", k.Objects);
						Tag(sb, "total_objects", k.Total);
						Tag(sb, "completed_rows", k.Rows);
						Tag(sb, "completed_bytes", k.Bytes);
						Tag(sb, "percent_done", k.Total == 0 ? 0 : k.Objects * 100 / k.Total);
						Tag(sb, "degree", 1);
						Tag(sb, "instance_id", 1);
						sb.Append("</worker>");
					}
					sb.Append("</workers>");
				}
				if (j.Files.Exists(f => f.Type == 1)) {
					sb.Append("<files>");
					foreach (DataPumpJob.DumpFile f in j.Files.FindAll(f => f.Type == 1)) {
						sb.Append("<file>");
						Tag(sb, "file_name", f.Shown);
						Tag(sb, "file_type", f.Type);
						Tag(sb, "file_size", f.MaxSize);
						Tag(sb, "file_bytes_written", File.Exists(f.Path) && (j.Operation == "EXPORT" || f.Written) ? new FileInfo(f.Path).Length : 0);
						sb.Append("</file>");
					}
					sb.Append("</files>");
				}
				sb.Append("</job_status>");
			}
			if (errors != null)
				Lines(sb, "errors", "error", errors);
			return sb.Append("</JobInfo>").ToString();
		}

		// ---- files ----

		/// <summary>A file in an Oracle directory: its local path and its path on the server (ORA-39087
		/// when there is no such directory).</summary>
		static DataPumpJob.DumpFile FileIn(RoutineCall c, string dir, string file)
		{
			DataTable t = c.Session.Database.Query("select directory_path from dba_directories where directory_name = :d", "d", dir ?? string.Empty);
			if (t.Rows.Count == 0)
				throw Invalid(c, "ORA-39087: directory name " + dir + " is invalid");
			if (file.IndexOfAny(new[] { '/', '\\' }) >= 0)
				throw Invalid(c, "ORA-39088: file name cannot contain a path specification");
			string server = t.Rows[0][0].ToString();
			char sep = server.Contains("\\") ? '\\' : '/';
			return new DataPumpJob.DumpFile { Path = Path.Combine(c.Session.Database.DirectoryPath(dir), file), Shown = server.TrimEnd(sep) + sep + file };
		}

		/// <summary>get_dumpfile_info: the header items of a dump file the stand-in wrote (type 1), an
		/// original export file (type 2) or anything else (type 0). A block that keeps the items in a
		/// variable gets them as lines of code and value in lst, as the program's block makes them.</summary>
		static void GetDumpFileInfo(RoutineCall c)
		{
			DataPumpJob.DumpFile f = FileIn(c, S(c, 1), S(c, 0) ?? string.Empty);
			string path = f.Path;
			if (!File.Exists(path))
				throw Ora.Error(31640, "unable to open dump file \"" + f.Shown + "\" for read\nORA-27037: unable to obtain file status");
			List<string> items = DataPumpJob.ReadHeader(path);
			string list = items == null || items.Count == 0 ? null : string.Join("\n", items.ToArray()) + "\n";
			O(c, 2, list);
			O(c, 3, items != null ? 1m : DataPumpJob.IsOriginalExport(path) ? 2m : 0m);
			if (c.Has(-1, "lst"))
				c.Out(-1, "lst", list != null && list.Length > 4000 ? list.Substring(0, 4000) : list);
		}
	}
}
