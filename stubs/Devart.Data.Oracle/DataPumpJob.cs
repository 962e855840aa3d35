// Stand-in for Oracle Data Pump (package dbms_datapump), written for this project: one job, its
// definition, its log and the thread that runs it over the objects of the stand-in server's seed,
// writing its log file and a small dump file of its own format (header items and an object list).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace Devart.Data.Oracle
{
	/// <summary>
	/// Simulates a Data Pump job's life without moving any data. Define, Restore and AddFile build
	/// the job's definition. Prepare turns the seed's objects (for an export or over a link) or the
	/// OBJ lines of the dump files (for an import) into filtered objects, and then into a plan of
	/// steps. Start runs that plan one step per tick, on a background thread or inline, and must
	/// follow Prepare because the thread's delay and Run both read plan. Each tick, under the
	/// DataPump.Sync lock, advances next, credits a worker, appends to the log and dump files and
	/// pulses waiters; once the plan ends, the job moves through COMPLETING to COMPLETED.
	/// </summary>
	internal sealed class DataPumpJob
	{
		internal const int Wip = 0, Error = 1, FileOnly = 2;
		internal sealed class Line { internal string Text; internal int Kind; }
		/// <summary>A file of the job: Path on this machine, Shown as the server names it.</summary>
		internal sealed class DumpFile { internal string Path, Shown; internal int Type; internal long MaxSize; internal bool Written; }
		/// <summary>An object the job moves: metadata, or the rows of a table (Data).</summary>
		internal sealed class Obj { internal string Path, Owner, Name, Type, Head, Table, Tablespace, Partition; internal long Rows, Bytes; internal bool Data; }
		internal sealed class Worker { internal Obj Obj; internal long Objects, Total, Rows, Bytes; }
		sealed class Step { internal string Text, Sql; internal int Kind; internal Obj Obj; }

		/// <summary>
		/// Real Data Pump dump files are binary, but this stub writes plain text lines. Read and
		/// ReadHeader accept only files whose first line is this marker, so a genuine Oracle dump
		/// file reads as null here.
		/// </summary>
		const string Magic = "DATA PUMP STAND-IN DUMP FILE";
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		internal readonly ServerDatabase Db;
		internal readonly string Owner, Name, Operation, Mode, Guid = System.Guid.NewGuid().ToString("N").ToUpperInvariant();
		internal string RemoteLink, Version = "COMPATIBLE", State;
		internal decimal Compression = 2;
		internal int Degree = 1, Restarts, Errors, Changes;
		internal bool Listed = true, Dropped;
		internal DateTime? StartTime;
		internal long TotalBytes, DoneBytes;
		internal readonly List<DumpFile> Files = new List<DumpFile>();
		internal readonly Dictionary<string, object> Params = new Dictionary<string, object>();
		internal readonly List<Line> Log = new List<Line>();
		readonly Dictionary<string, List<string[]>> defs = new Dictionary<string, List<string[]>>();
		readonly List<Worker> workers = new List<Worker>();
		Dictionary<string, string> info;
		List<Step> plan;
		int next, stop, data_steps, object_steps;
		bool running;

		internal DataPumpJob(ServerDatabase db, string owner, string name, string operation, string mode, string state)
		{
			Db = db; Owner = owner; Name = name; Operation = operation; Mode = mode; State = state;
		}

		// ---- definition ----

		internal void Define(string routine, string[] values)
		{
			List<string[]> list;
			if (!defs.TryGetValue(routine, out list))
				defs[routine] = list = new List<string[]>();
			list.Add(values);
		}
		List<string[]> Defs(string routine)
		{
			List<string[]> list;
			return defs.TryGetValue(routine, out list) ? list : new List<string[]>();
		}
		internal decimal? Num(string name)
		{
			object v;
			decimal d;
			return Params.TryGetValue(name, out v) && v != null && decimal.TryParse(v.ToString(), NumberStyles.Number, Inv, out d) ? d : (decimal?)null;
		}
		string Text(string name)
		{
			object v;
			return Params.TryGetValue(name, out v) && v != null ? v.ToString().ToUpperInvariant() : null;
		}

		internal void AddFile(DumpFile file, int type, string size)
		{
			if (type == 3 || type == 4)
				Files.RemoveAll(f => f.Type == type);
			file.Type = type;
			file.MaxSize = Bytes(size);
			Files.Add(file);
			if (type == 1 && StartTime != null && Operation == "EXPORT")
				Header(file, Files.FindAll(f => f.Type == 1).Count);
			Changes++;
		}
		/// <summary>What the master table keeps of the job's run, beside its parameters and files: its
		/// start, the steps done, its network link and its filters, remaps and transforms (the values
		/// of each joined by a unit separator).</summary>
		internal List<KeyValuePair<string, object>> Kept()
		{
			var rows = new List<KeyValuePair<string, object>>();
			if (StartTime != null) {
				rows.Add(new KeyValuePair<string, object>("START_TIME", StartTime.Value.ToString("o", Inv)));
				rows.Add(new KeyValuePair<string, object>("STEP", next));
			}
			if (RemoteLink != null)
				rows.Add(new KeyValuePair<string, object>("REMOTE_LINK", RemoteLink));
			foreach (KeyValuePair<string, List<string[]>> d in defs)
				foreach (string[] v in d.Value)
					rows.Add(new KeyValuePair<string, object>(d.Key, string.Join("\u001f", Array.ConvertAll(v, x => x ?? string.Empty))));
			return rows;
		}
		/// <summary>One row of Kept, read back from the master table.</summary>
		internal void Restore(string name, object value)
		{
			string s = Convert.ToString(value, Inv);
			if (name == "START_TIME")
				StartTime = DateTime.Parse(s, Inv, DateTimeStyles.RoundtripKind);
			else if (name == "STEP")
				next = Convert.ToInt32(value, Inv);
			else if (name == "REMOTE_LINK")
				RemoteLink = s;
			else
				Define(name, Array.ConvertAll(s.Split('\u001f'), x => x.Length == 0 ? null : x));
		}

		internal string FileOf(int type, bool shown = false)
		{
			DumpFile f = Files.Find(x => x.Type == type);
			return f == null ? null : shown ? f.Shown : f.Path;
		}
		static long Bytes(string size)
		{
			if (string.IsNullOrEmpty(size))
				return 0;
			string s = size.Trim().ToUpperInvariant().TrimEnd('B');
			int unit = "KMGT".IndexOf(s.Length > 0 ? s[s.Length - 1] : ' ') + 1;
			decimal n;
			decimal.TryParse(unit > 0 ? s.Substring(0, s.Length - 1) : s, NumberStyles.Number, Inv, out n);
			for (int i = 0; i < unit; i++)
				n *= 1024;
			return (long)n;
		}

		// ---- log ----

		internal void Add(string text, int kind)
		{
			Log.Add(new Line { Text = text, Kind = kind });
			if (kind == Error)
				Errors++;
			if (StartTime != null)
				Append(FileOf(3), text + "\n");
			Monitor.PulseAll(DataPump.Sync);
		}
		static void Append(string path, string text)
		{
			if (path != null)
				File.AppendAllText(path, text);
		}
		string Quoted { get { return "\"" + Owner + "\".\"" + Name + "\""; } }
		static string Now(string format) { return DateTime.Now.ToString(format, Inv); }

		// ---- status ----

		internal int Percent { get { return State == "COMPLETED" ? 100 : plan == null || plan.Count == 0 ? 0 : next * 100 / plan.Count; } }
		internal int Phase { get { return State == "EXECUTING" ? 1 : 0; } }
		internal Worker WorkerOf(int w)
		{
			while (workers.Count <= w)
				workers.Add(new Worker());
			// A worker's share follows the current degree, but never falls below what it has already done.
			workers[w].Total = Math.Max(workers[w].Objects, w == 0 ? object_steps - data_steps + (data_steps + Degree - 1) / Degree : (data_steps + Degree - 1) / Degree);
			return workers[w];
		}

		/// <summary>What the job description tells of the server and, for an import, of the export.</summary>
		internal Dictionary<string, string> Info()
		{
			if (info == null) {
				info = new Dictionary<string, string>();
				DataRow r = Db.Query("select i.instance_name, i.version, i.host_name, g.global_name, d.platform_name, d.current_scn from v$instance i, global_name g, v$database d").Rows[0];
				info["instance"] = r[0].ToString();
				info["db_version"] = r[1].ToString();
				info["global_name"] = r[3].ToString();
				info["platform"] = r[4].ToString();
				info["scn"] = r[5].ToString();
				info["creator_privs"] = Db.Query("select 1 from dba_role_privs where grantee = :u and granted_role in ('DBA', 'EXP_FULL_DATABASE', 'IMP_FULL_DATABASE')", "u", Owner).Rows.Count > 0 || Owner == "SYS"
					? (Operation == "EXPORT" ? "EXP_FULL_DATABASE" : "IMP_FULL_DATABASE") : "NONE";
			}
			if (Num("FLASHBACK_SCN") != null)
				info["scn"] = Num("FLASHBACK_SCN").Value.ToString(Inv);
			if (Operation != "EXPORT" && FileOf(1) != null) {
				List<string[]> dump = Read(FileOf(1));
				if (dump != null)
					foreach (string[] l in dump)
						switch (l[0]) {
							case "006": info["exp_start_time"] = l[1]; break;
							case "009": info["exp_platform"] = l[1]; break;
							case "015": info["exp_db_version"] = l[1]; break;
							case "GLOBAL_NAME": info["exp_global_name"] = l[1]; break;
						}
			}
			return info;
		}

		// ---- running ----

		/// <summary>Works out what a defining job will do; the error details, or null.</summary>
		internal string Prepare()
		{
			if (plan != null)
				return null;
			bool export = Operation == "EXPORT";
			List<Obj> objs = new List<Obj>();
			if (export || RemoteLink != null)
				objs = Dictionary();
			else
				foreach (DumpFile f in Files.FindAll(x => x.Type == 1)) {
					List<string[]> lines = Read(f.Path);
					if (lines == null)
						return "ORA-31640: unable to open dump file \"" + f.Shown + "\" for read";
					foreach (string[] l in lines)
						if (l[0] == "OBJ")
							objs.Add(new Obj { Path = l[1], Owner = l[2], Name = l[3], Type = l[4], Head = l[5], Table = l[6], Tablespace = Nul(l[7]), Partition = Nul(l[8]),
							                   Rows = long.Parse(l[9], Inv), Bytes = long.Parse(l[10], Inv), Data = l[11] == "1" });
				}
			try {
				objs = Filter(objs);
				foreach (string[] f in Defs("data_filter"))
					foreach (Obj o in objs.FindAll(x => x.Data && (f[2] == null || f[2] == x.Table) && (f[3] == null || f[3] == x.Owner)))
						if (f[0] == "INCLUDE_ROWS" && f[1] == "0" || f[0] == "PARTITION_LIST" && o.Partition != null && !Names(f[1]).Contains(o.Partition))
							objs.Remove(o);
						else if (f[0] == "SAMPLE" || f[0] == "SUBQUERY") {
							// SAMPLE here only scales the counts by the percentage, where Oracle
							// unloads a sample of the table's data. For example, a SAMPLE of 10 on
							// 5000 rows and 80000 bytes gives 500 rows and 8000 bytes.
							decimal[] part = f[0] == "SAMPLE" ? new[] { decimal.Parse(f[1], Inv), 100m } : Selected(o, f[1]);
							o.Rows = (long)(o.Rows * part[0] / part[1]);
							o.Bytes = (long)(o.Bytes * part[0] / part[1]);
						}
			} catch (Exception ex) {
				return ex.Message;
			}
			plan = export ? ExportPlan(objs) : ImportPlan(objs);
			object_steps = plan.FindAll(s => s.Obj != null).Count;
			data_steps = plan.FindAll(s => s.Obj != null && s.Obj.Data).Count;
			// a job read back from its master table has done its first steps already
			for (int i = 0; i < next && i < plan.Count; i++) {
				DoneBytes += plan[i].Obj != null && plan[i].Obj.Data ? plan[i].Obj.Bytes : 0;
				Errors += plan[i].Kind == Error && plan[i].Text != null ? 1 : 0;
			}
			return null;
		}
		/// <summary>The names of a PARTITION_LIST: unquoted ones in upper case.</summary>
		static List<string> Names(string list)
		{
			var names = new List<string>();
			foreach (string n in list.Split(','))
				names.Add(n.Trim().StartsWith("'") || n.Trim().StartsWith("\"") ? n.Trim().Trim('\'', '"') : n.Trim().ToUpperInvariant());
			return names;
		}
		/// <summary>SUBQUERY: the rows of a table that the subquery keeps and all its rows, counted by
		/// the server's SQL on the rows the seed holds for it (a table named "OWNER.TABLE"); a table
		/// without rows there keeps them all.</summary>
		decimal[] Selected(Obj o, string subquery)
		{
			string rows = "\"" + o.Owner + "." + o.Table + "\"";
			if (Db.Query("select 1 from sqlite_master where type = 'table' and name = :t", "t", rows.Trim('"')).Rows.Count == 0)
				return new[] { 1m, 1m };
			decimal all = Convert.ToDecimal(Db.Query("select count(*) from " + rows).Rows[0][0]);
			return new[] { Convert.ToDecimal(Db.Query("select count(*) from " + rows + " ku$ " + subquery).Rows[0][0]), Math.Max(all, 1) };
		}
		static string Nul(string s) { return s.Length == 0 ? null : s; }

		/// <summary>Runs the job on a thread of its own, or at once on this one (wait).</summary>
		internal void Start(bool wait = false)
		{
			bool restart = StartTime != null;
			if (restart)
				Restarts++;
			else {
				StartTime = DateTime.Now;
				var log = new StringBuilder();
				foreach (Line l in Log)
					log.Append(l.Text).Append('\n');
				if (FileOf(3) != null)
					File.WriteAllText(FileOf(3), log.ToString());
				if (FileOf(4) != null)
					File.WriteAllText(FileOf(4), string.Empty);
				if (Operation == "EXPORT") {
					int n = 0;
					foreach (DumpFile f in Files.FindAll(x => x.Type == 1))
						Header(f, ++n);
				}
			}
			State = "EXECUTING";
			Changes++;
			object command;
			Params.TryGetValue("CLIENT_COMMAND", out command);
			Add(string.Format("{0} {1}:  {2}", restart ? "Restarting" : "Starting", Quoted, command), Wip);
			stop = 0;
			running = true;
			if (wait)
				Run(0);
			else
				new Thread(() => Run(Math.Max(80, Math.Min(600, 4000 / Math.Max(1, plan.Count))))) { IsBackground = true, Name = "DataPump " + Name }.Start();
		}

		/// <summary>A few seconds in all: one step of the plan at a time, then COMPLETING and COMPLETED.</summary>
		void Run(int delay)
		{
			int data = 0;
			while (true) {
				// No rows are read or written anywhere in this loop. Each step only waits out the
				// delay and then records the object as done.
				Thread.Sleep(delay);
				lock (DataPump.Sync) {
					if (stop != 0 || Dropped) {
						running = false;
						Monitor.PulseAll(DataPump.Sync);
						return;
					}
					if (next < plan.Count) {
						Step s = plan[next++];
						if (s.Obj != null) {
							Worker w = WorkerOf(s.Obj.Data ? data++ % Degree : 0);
							w.Obj = s.Obj;
							w.Objects++;
							w.Rows += s.Obj.Data ? s.Obj.Rows : 0;
							w.Bytes += s.Obj.Bytes;
							DoneBytes += s.Obj.Data ? s.Obj.Bytes : 0;
							DumpFile dump = Files.Find(f => f.Type == 1 && f.Written);
							if (Operation == "EXPORT" && dump != null)
								Append(dump.Path, string.Join("\t", "OBJ", s.Obj.Path, s.Obj.Owner, s.Obj.Name, s.Obj.Type, s.Obj.Head, s.Obj.Table, s.Obj.Tablespace,
								                               s.Obj.Partition, s.Obj.Rows.ToString(Inv), s.Obj.Bytes.ToString(Inv), s.Obj.Data ? "1" : "0") + "\n");
						}
						if (s.Sql != null)
							Append(FileOf(4), s.Sql);
						if (s.Text != null)
							Add(s.Text, s.Kind);
					} else if (State == "EXECUTING") {
						State = "COMPLETING";
						workers.Clear();
						DataPump.Save(this);
					} else {
						Finish();
						running = false;
						return;
					}
					Changes++;
					Monitor.PulseAll(DataPump.Sync);
				}
			}
		}

		void Finish()
		{
			if (Operation == "EXPORT" && Files.Exists(f => f.Written)) {
				Add("Master table " + Quoted + " successfully loaded/unloaded", Wip);
				Add(new string('*', 78), Wip);
				Add("Dump file set for " + Owner + "." + Name + " is:", Wip);
				foreach (DumpFile f in Files.FindAll(x => x.Type == 1 && x.Written))
					Add("  " + f.Shown, Wip);
			}
			Add(Errors == 0 ? "Job " + Quoted + " successfully completed at " + Now("HH:mm:ss")
			                : string.Format("Job {0} completed with {1} error(s) at {2}", Quoted, Errors, Now("HH:mm:ss")), Wip);
			State = "COMPLETED";
			Changes++;
			if (Num("KEEP_MASTER") == 1)
				DataPump.Save(this);
			else
				DataPump.Unlist(this);
			Monitor.PulseAll(DataPump.Sync);
		}

		/// <summary>Asks the running job to stop and waits for its thread (which holds no lock while it sleeps).</summary>
		internal void Stop(bool immediate)
		{
			if (!running)
				return;
			stop = immediate ? 2 : 1;
			State = "STOPPING";
			Changes++;
			Monitor.PulseAll(DataPump.Sync);
			for (int i = 0; running && i < 100; i++)
				Monitor.Wait(DataPump.Sync, 100);
		}

		internal void Stopped(string reason)
		{
			workers.Clear();
			State = "NOT RUNNING";
			Changes++;
			Add("Job " + Quoted + " " + reason + " at " + Now("HH:mm:ss"), Wip);
		}

		/// <summary>A killed export leaves no dump files.</summary>
		internal void Kill()
		{
			if (Operation == "EXPORT")
				foreach (DumpFile f in Files.FindAll(x => x.Type == 1 && x.Written))
					File.Delete(f.Path);
		}

		internal void Reopen()
		{
			State = "IDLING";
			Changes++;
			Add("Job " + Name + " has been reopened at " + Now("dddd, dd MMMM, yyyy HH:mm "), Wip);
		}

		// ---- what the job moves ----

		/// <summary>Object types in the order a job takes them, with their object paths.</summary>
		static readonly string[] paths = {
			"USER", "USER", "SEQUENCE", "SEQUENCE/SEQUENCE", "TYPE", "TYPE/TYPE_SPEC", "TABLE", "TABLE/TABLE",
			"INDEX", "TABLE/INDEX/INDEX", "SYNONYM", "SYNONYM/SYNONYM", "FUNCTION", "FUNCTION/FUNCTION",
			"PROCEDURE", "PROCEDURE/PROCEDURE", "PACKAGE", "PACKAGE/PACKAGE_SPEC", "VIEW", "VIEW/VIEW",
			"PACKAGE_BODY", "PACKAGE_BODIES/PACKAGE/PACKAGE_BODY", "TRIGGER", "TABLE/TRIGGER" };
		static int Rank(Obj o)
		{
			int i = Array.IndexOf(paths, o.Type);
			return (i < 0 ? paths.Length : i) * 2 + (o.Data ? 1 : 0);
		}
		string Prefix
		{
			get { return Mode == "FULL" ? "DATABASE_EXPORT/SCHEMA" : Mode == "SCHEMA" ? "SCHEMA_EXPORT" : Mode == "TRANSPORTABLE" ? "TRANSPORTABLE_EXPORT" : "TABLE_EXPORT"; }
		}

		/// <summary>The seed's objects (SYS's excluded), each table's rows as a data object of its own.</summary>
		List<Obj> Dictionary()
		{
			var objs = new List<Obj>();
			var users = new HashSet<string>();
			DataTable t = Db.Query(@"select o.owner, o.object_name, o.subobject_name, o.object_type,
  coalesce(i.table_name, g.table_name, o.object_name), coalesce(p.tablespace_name, t.tablespace_name, i.tablespace_name), coalesce(p.num_rows, t.num_rows),
  (select sum(s.bytes) from dba_segments s where s.owner = o.owner and s.segment_name = o.object_name and coalesce(s.partition_name, '-') = coalesce(o.subobject_name, '-')),
  (select count(*) from dba_tab_partitions x where x.table_owner = o.owner and x.table_name = o.object_name)
from dba_objects o
  left join dba_tables t on t.owner = o.owner and t.table_name = o.object_name and o.object_type = 'TABLE'
  left join dba_tab_partitions p on p.table_owner = o.owner and p.table_name = o.object_name and p.partition_name = o.subobject_name and o.object_type = 'TABLE PARTITION'
  left join dba_indexes i on i.owner = o.owner and i.index_name = o.object_name and o.object_type = 'INDEX'
  left join dba_triggers g on g.owner = o.owner and g.trigger_name = o.object_name and o.object_type = 'TRIGGER'
where o.owner <> 'SYS' and o.object_type not in ('INDEX PARTITION', 'LOB', 'LOB PARTITION')
order by o.owner, o.object_name, o.subobject_name");
			foreach (DataRow r in t.Rows) {
				string type = r[3].ToString().Replace(' ', '_');
				var o = new Obj { Owner = r[0].ToString(), Name = r[1].ToString(), Type = type, Head = type == "INDEX" || type == "TRIGGER" ? "TABLE" : type == "PACKAGE_BODY" ? "PACKAGE" : type,
				                  Table = r[4].ToString(), Tablespace = r.IsNull(5) ? null : r[5].ToString(), Rows = r.IsNull(6) ? 0 : Convert.ToInt64(r[6]),
				                  Bytes = r.IsNull(7) ? 0 : Convert.ToInt64(r[7]) };
				users.Add(o.Owner);
				if (type == "TABLE_PARTITION") {
					o.Type = o.Head = "TABLE";
					o.Partition = r[2].ToString();
				} else
					objs.Add(o);
				if (Mode != "TRANSPORTABLE" && (type == "TABLE_PARTITION" || type == "TABLE" && Convert.ToInt64(r[8]) == 0))
					objs.Add(new Obj { Owner = o.Owner, Name = o.Name, Type = "TABLE", Head = "TABLE", Table = o.Name, Tablespace = o.Tablespace, Partition = o.Partition,
					                   Rows = o.Rows, Bytes = o.Bytes, Data = true });
			}
			if (Mode == "SCHEMA" || Mode == "FULL")
				foreach (string u in users)
					objs.Add(new Obj { Owner = u, Name = u, Type = "USER", Head = "USER", Table = u });
			foreach (Obj o in objs) {
				int i = Array.IndexOf(paths, o.Type);
				o.Path = Prefix + "/" + (o.Data ? "TABLE/TABLE_DATA" : i >= 0 ? paths[i + 1] : o.Type);
			}
			return objs;
		}

		/// <summary>The job's mode and metadata filters, applied by the server the way Oracle applies
		/// them: each filter's value is an SQL expression (or list) on the objects' names.</summary>
		List<Obj> Filter(List<Obj> objs)
		{
			if (objs.Count == 0)
				return objs;
			var args = new List<object>();
			var sql = new StringBuilder("select k from (select column1 k, column2 owner, column3 name, column4 typ, column5 head, column6 tname, column7 tablespace from (values ");
			for (int i = 0; i < objs.Count; i++) {
				sql.AppendFormat(i == 0 ? "(:k{0}, :o{0}, :n{0}, :t{0}, :h{0}, :b{0}, :s{0})" : ", (:k{0}, :o{0}, :n{0}, :t{0}, :h{0}, :b{0}, :s{0})", i);
				args.AddRange(new object[] { "k" + i, i, "o" + i, objs[i].Owner, "n" + i, objs[i].Name, "t" + i, objs[i].Type, "h" + i, objs[i].Head, "b" + i, objs[i].Table,
				                             "s" + i, (object)objs[i].Tablespace ?? DBNull.Value });
			}
			sql.Append(")) where 1 = 1");
			if (Mode == "TABLE" || Mode == "TABLESPACE" || Mode == "TRANSPORTABLE")
				sql.Append(" and head = 'TABLE'");
			bool schemas = false;
			int n = 0;
			foreach (string[] f in Defs("metadata_filter")) {
				string name = f[0].ToUpperInvariant(), expr = name.EndsWith("_LIST") ? "in (" + f[1] + ")" : f[1];
				string path = f[2] != null ? f[2].ToUpperInvariant() : Mode == "TABLE" || Mode == "TABLESPACE" ? "TABLE" : null;
				string of_path = path == null ? "1 = 1" : path == "TABLE" ? "head = 'TABLE'" : "typ = :path" + n;
				string column = path == "TABLE" ? "tname" : "name";
				if (path != null && path != "TABLE")
					args.AddRange(new object[] { "path" + n++, path });
				if (name.StartsWith("SCHEMA_")) {
					sql.Append(" and owner ").Append(expr);
					schemas = true;
				} else if (name.StartsWith("NAME_"))
					sql.AppendFormat(" and (not ({0}) or {1} {2})", of_path, column, expr);
				else if (name.StartsWith("EXCLUDE_NAME_"))
					sql.AppendFormat(" and not ({0} and {1} {2})", of_path, column, expr);
				else if (name.StartsWith("TABLESPACE_"))
					sql.AppendFormat(" and (head <> 'TABLE' or tablespace {0})", expr);
				else if (name.StartsWith("INCLUDE_PATH_"))
					sql.AppendFormat(" and (typ {0} or head {0})", expr);
				else if (name.StartsWith("EXCLUDE_PATH_"))
					sql.AppendFormat(" and not (typ {0} or head {0})", expr);
			}
			if (!schemas && Operation == "EXPORT" && (Mode == "SCHEMA" || Mode == "TABLE")) {
				sql.Append(" and owner = :owner");
				args.AddRange(new object[] { "owner", Owner });
			}
			var kept = new List<Obj>();
			foreach (DataRow r in Db.Query(sql.ToString(), args.ToArray()).Rows)
				kept.Add(objs[Convert.ToInt32(r[0])]);
			return kept;
		}

		static Step Say(string text) { return new Step { Text = text }; }
		static string Q(Obj o) { return "\"" + o.Owner + "\".\"" + o.Name + "\"" + (o.Partition == null ? string.Empty : ":\"" + o.Partition + "\""); }
		static string Size(long bytes)
		{
			double v = bytes;
			int u = 0;
			for (v /= 1024; v >= 1024 && u < 3; u++)
				v /= 1024;
			return v.ToString("0.###", Inv) + " " + new[] { "KB", "MB", "GB", "TB" }[u];
		}

		List<Step> ExportPlan(List<Obj> objs)
		{
			var steps = new List<Step>();
			List<Obj> data = objs.FindAll(o => o.Data), meta = objs.FindAll(o => !o.Data);
			bool estimate_only = Num("ESTIMATE_ONLY") == 1;
			string method = Text("ESTIMATE") ?? "BLOCKS";
			data.ForEach(o => TotalBytes += o.Bytes);
			steps.Add(Say("Estimate in progress using " + method + " method..."));
			if (data.Count > 0)
				steps.Add(Say("Processing object type " + Prefix + "/TABLE/TABLE_DATA"));
			if (estimate_only)
				foreach (Obj o in data)
					steps.Add(new Step { Obj = o, Text = string.Format("{0,-50} {1,10}", ".  estimated " + Q(o), Size(o.Bytes)) });
			steps.Add(Say("Total estimation using " + method + " method: " + Size(TotalBytes)));
			if (estimate_only)
				return steps;
			if (Num("INCLUDE_METADATA") != 0) {
				meta.Sort((a, b) => Rank(a) != Rank(b) ? Rank(a) - Rank(b) : objs.IndexOf(a) - objs.IndexOf(b));
				for (int i = 0; i < meta.Count; i++) {
					if (i == 0 || meta[i].Path != meta[i - 1].Path)
						steps.Add(Say("Processing object type " + meta[i].Path));
					steps.Add(new Step { Obj = meta[i] });
				}
			}
			foreach (Obj o in data)
				steps.Add(new Step { Obj = o, Text = string.Format("{0,-50} {1,10} {2,7} rows", ". . exported " + Q(o), Size(o.Bytes), o.Rows) });
			return steps;
		}

		/// <summary>IMPORT and SQL_FILE: the remaps, then each object; tables already there are handled
		/// as TABLE_EXISTS_ACTION says.</summary>
		List<Step> ImportPlan(List<Obj> objs)
		{
			foreach (string[] r in Defs("metadata_remap"))
				foreach (Obj o in objs)
					switch (r[0].ToUpperInvariant()) {
						case "REMAP_SCHEMA":
							if (o.Owner == r[1]) o.Owner = r[2];
							if (o.Type == "USER" && o.Name == r[1]) o.Name = o.Table = r[2];
							break;
						case "REMAP_TABLE":
							if (o.Head == "TABLE" && (r[1] == o.Table || r[1] == o.Owner + "." + o.Table)) {
								if (o.Type == "TABLE") o.Name = r[2];
								o.Table = r[2];
							}
							break;
						case "REMAP_TABLESPACE":
							if (o.Tablespace == r[1]) o.Tablespace = r[2];
							break;
					}
			bool sql_file = Operation == "SQL_FILE";
			var tables = new HashSet<string>();
			var users = new HashSet<string>();
			if (!sql_file) {
				foreach (DataRow r in Db.Query("select owner, table_name from dba_tables").Rows)
					tables.Add(r[0] + "." + r[1]);
				foreach (DataRow r in Db.Query("select username from dba_users").Rows)
					users.Add(r[0].ToString());
			}
			string action = Text("TABLE_EXISTS_ACTION") ?? (Num("INCLUDE_METADATA") == 0 ? "APPEND" : "SKIP");
			var skipped = new HashSet<string>();
			var steps = new List<Step> { Say("Master table " + Quoted + " successfully loaded/unloaded") };
			var list = new List<Obj>(objs);
			list.Sort((a, b) => Rank(a) != Rank(b) ? Rank(a) - Rank(b) : objs.IndexOf(a) - objs.IndexOf(b));
			string path = null;
			foreach (Obj o in list) {
				string key = o.Owner + "." + o.Table;
				if (o.Data && (sql_file || skipped.Contains(key)))
					continue;
				if (!o.Data && Num("INCLUDE_METADATA") == 0)
					continue;
				var step = new Step { Obj = o };
				if (o.Path != path)
					steps.Add(Say("Processing object type " + o.Path));
				steps.Add(step);
				if (sql_file)
					step.Sql = (o.Path != path ? "-- new object type path: " + o.Path + "\n" : string.Empty)
					           + (o.Type == "USER" ? "-- CREATE USER \"" + o.Name + "\"" : "-- CREATE " + o.Type.Replace('_', ' ') + " " + Q(o)) + "\n";
				else if (o.Data)
					step.Text = string.Format("{0,-50} {1,10} {2,7} rows", ". . imported " + Q(o), Size(o.Bytes), o.Rows);
				else if (o.Type == "USER" && users.Contains(o.Name)) {
					step.Text = "ORA-31684: Object type USER:\"" + o.Name + "\" already exists";
					step.Kind = Error;
				} else if (o.Type == "TABLE" && tables.Contains(key) && action != "REPLACE") {
					step.Kind = Error;
					if (action == "SKIP") {
						skipped.Add(key);
						step.Text = "ORA-39151: Table " + Q(o) + " exists. All dependent metadata and data will be skipped due to table_exists_action of skip";
					} else if (action == "TRUNCATE")
						step.Text = "ORA-39153: Table " + Q(o) + " exists and has been truncated. Data will be loaded but all dependent metadata will be skipped due to table_exists_action of truncate";
					else
						step.Text = "ORA-39152: Table " + Q(o) + " exists. Data will be appended to existing table but all dependent metadata will be skipped due to table_exists_action of append";
				}
				path = o.Path;
			}
			foreach (Step s in steps)
				if (s.Obj != null && s.Obj.Data)
					TotalBytes += s.Obj.Bytes;
			return steps;
		}

		// ---- dump files ----

		/// <summary>Writes a dump file's header: the items get_dumpfile_info reports, by their codes.</summary>
		void Header(DumpFile f, int number)
		{
			Dictionary<string, string> i = Info();
			string comp = Text("COMPRESSION") ?? (Compression == 2 ? "METADATA_ONLY" : "NONE");
			string enc = Text("ENCRYPTION") ?? (Params.ContainsKey("ENCRYPTION_PASSWORD") ? "ALL" : "NONE");
			string enc_mode = Text("ENCRYPTION_MODE") ?? (Params.ContainsKey("ENCRYPTION_PASSWORD") ? "PASSWORD" : "TRANSPARENT");
			string[] v = (i["db_version"] + ".0.0.0.0").Split('.');
			string[] items = {
				Version.StartsWith("10.1") ? "0.1" : Version.StartsWith("10.2") ? "1.1" : Version.StartsWith("11.1") ? "2.1" : "3.1",
				number == 1 ? "1" : "0", Guid, number.ToString(Inv), "873", StartTime.Value.ToString("ddd MMM dd HH:mm:ss yyyy", Inv), "0", Quoted,
				i["platform"], i["instance"], "AL32UTF8", "4096", "0", comp == "ALL" || comp == "METADATA_ONLY" ? "1" : "0",
				string.Format("{0:00}.{1:00}.{2:00}.{3:00}.{4:00}", int.Parse(v[0]), int.Parse(v[1]), int.Parse(v[2]), int.Parse(v[3]), int.Parse(v[4])),
				"1", "1", comp == "ALL" || comp == "DATA_ONLY" ? "1" : "0", enc == "ALL" || enc == "METADATA_ONLY" ? "1" : "0",
				enc == "ALL" || enc == "DATA_ONLY" ? "1" : "0", enc == "ENCRYPTED_COLUMNS_ONLY" ? "1" : "0",
				enc == "NONE" ? "2" : enc_mode == "PASSWORD" ? "3" : enc_mode == "DUAL" ? "4" : "5" };
			var sb = new StringBuilder(Magic).Append('\n');
			for (int k = 0; k < items.Length; k++)
				sb.AppendFormat(Inv, "{0:000}\t{1}\n", k + 1, items[k]);
			sb.Append("GLOBAL_NAME\t").Append(i["global_name"]).Append('\n');
			File.WriteAllText(f.Path, sb.ToString());
			f.Written = true;
		}

		/// <summary>The lines of a dump file the stand-in wrote, split at tabs; null for any other file.</summary>
		static List<string[]> Read(string path)
		{
			if (!File.Exists(path))
				return null;
			string[] lines = File.ReadAllLines(path);
			if (lines.Length == 0 || lines[0] != Magic)
				return null;
			var list = new List<string[]>();
			for (int i = 1; i < lines.Length; i++)
				list.Add(lines[i].Split('\t'));
			return list;
		}

		/// <summary>The header items as get_dumpfile_info gives them (3-digit code, value); null if not a dump file.</summary>
		internal static List<string> ReadHeader(string path)
		{
			List<string[]> lines = Read(path);
			if (lines == null)
				return null;
			var items = new List<string>();
			foreach (string[] l in lines)
				if (l.Length == 2 && l[0].Length == 3 && char.IsDigit(l[0][0]))
					items.Add(l[0] + l[1]);
			return items;
		}

		/// <summary>An original (exp) export file starts with a version banner "EXPORT:Vnn.nn.nn".</summary>
		internal static bool IsOriginalExport(string path)
		{
			var head = new byte[64];
			int n;
			using (FileStream s = File.OpenRead(path))
				n = s.Read(head, 0, head.Length);
			return Encoding.ASCII.GetString(head, 0, n).Contains("EXPORT:V");
		}
	}
}
