/*
 * VisualJob wraps one Job so that screens can bind to it. It shows the job's fields as string
 * properties and keeps five bindable lists: description rows, parameters, files, workers and
 * progress messages, all filled from the job's XML sections. JobHasChanged swaps in a new Job when
 * the reference differs, which clears every list. It then merges fresh data into all five lists
 * and raises PropertyChanged for "Job". Each list property also refreshes its list before
 * returning it. Progress is read by atomically taking the job's error and work-in-progress
 * elements, so each batch is shown once and then dropped from the job.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;

namespace BelviRo
{
	class VisualJob : INotifyPropertyChanged
	{
		/// <summary>
		/// The wrapped job; the four v_ fields copy its identity at assignment, so Database,
		/// JobOwner, JobName and JobKey stay fixed until assign_job runs again.
		/// </summary>
		private Job job;
		private string v_database;
		private string v_owner;
		private string v_name;
		private string v_key;

		/// <summary>
		/// Backing delegate for PropertyChanged, updated without locks by the event accessors
		/// below.
		/// </summary>
		PropertyChangedEventHandler cv;

		/// <summary>
		/// All five lists are cleared here because the merge methods update rows by key and never
		/// remove them; without the clear, rows from the previous job would survive under the new
		/// one.
		/// </summary>
		private void assign_job(Job j)
		{
			job = j;
			v_database = job.Database;
			v_owner = job.Owner;
			v_name = job.Name;
			v_key = job.Key;
			job_desc.Clear();
			job_params.Clear();
			job_files.Clear();
			job_workers.Clear();
			job_progress.Clear();
		}

		public VisualJob(Job j)
		{
			assign_job(j);
		}

		/// <summary>
		/// Only the keys are compared, so two wrappers of different Job objects with the same key
		/// are equal; a null argument throws NullReferenceException when j.v_key is read.
		/// </summary>
		public virtual bool Equals(VisualJob j)
		{
			return v_key == j.v_key;
		}

		/// <summary>
		/// One args instance is reused for every raise; the name "Job" tells listeners the whole
		/// object changed rather than one property.
		/// </summary>
		PropertyChangedEventArgs PropertyChangedArgs = new PropertyChangedEventArgs("Job");

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler handler = cv;
				PropertyChangedEventHandler assumed;

				// Compare-and-swap loop: combine against the value read, then store only if cv
				// still holds it; if another thread changed cv meanwhile, CompareExchange returns
				// that newer value and the loop retries with it, so no subscription is lost.
				do
				{
					assumed = handler;
					PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
					handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref cv, combined, assumed);
				}
				while (handler != assumed);
			}

			remove
			{
				PropertyChangedEventHandler handler = cv;
				PropertyChangedEventHandler assumed;

				// Same retry loop as add, using Delegate.Remove; removing a handler that is not
				// subscribed leaves cv unchanged and the swap succeeds on the first pass.
				do
				{
					assumed = handler;
					PropertyChangedEventHandler removed = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
					handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref cv, removed, assumed);
				}
				while (handler != assumed);
			}
		}

		public void JobHasChanged(Job new_job)
		{
			// Reference comparison: passing the same Job instance skips reassignment and keeps
			// existing rows, but still merges in fresh data and notifies listeners.
			if (job != new_job)
			{
				// Desc() is called on the outgoing job, before assign_job replaces it.
				Trace.WriteLineIf(Global.trcVisual.TraceInfo, "VisualJob.JobHasChanged: replacing " + job.Desc());
				assign_job(new_job);
			}

			// Progress and the panes' lists are merged before listeners are told, so a rebound
			// screen already sees the new rows, and a bound pane is told of each changed row.
			refresh_progress();
			refresh_job_desc();
			refresh_params();
			refresh_files();
			refresh_workers();

			// The event is raised only when at least one handler is attached.
			if (cv != null)
			{
				cv(this, PropertyChangedArgs);
			}
		}

		// ---------------------------------------------------------------------

		static string GetNodeText(XmlNode node, string xpath)
		{
			return Global.GetNodeText(node, xpath);
		}

		// ---------------------------------------------------------------------

		public string Database
		{
			get { return v_database; }
		}

		public string JobOwner
		{
			get { return v_owner; }
		}

		public string JobName
		{
			get { return v_name; }
		}

		public string JobKey
		{
			get { return v_key; }
		}

		public string JobStatus
		{
			get { return job.Status; }
		}

		public string JobMode
		{
			get { return job.JobMode; }
		}

		public string JobOperation
		{
			get { return job.JobOperation; }
		}

		public string MonitoringAction
		{
			get { return job.MonitoringAction; }
		}

		public string OraErrorCode
		{
			get { return job.OraErrorCode.ToString(); }
		}

		public string OraErrorText
		{
			get { return job.OraErrorText; }
		}

		public string DataPumpFailureReason
		{
			get { return job.DataPumpFailureReason; }
		}

		public string PercentDone
		{
			get { return VisualJob.GetNodeText(job.xmlJobStatus, "percent_done"); }
		}

		/// <summary>
		/// TryParse leaves 0 on failure, so a missing or non-integer value gives 0; "42" gives 42,
		/// while "42.5" gives 0.
		/// </summary>
		public int PercentDoneInt
		{
			get
			{
				int i;
				int.TryParse(PercentDone, out i);
				return i;
			}
		}

		public string LogFileDir
		{
			get { return job.LogFileDir; }
		}

		public string LogFileName
		{
			get { return job.LogFileName; }
		}

		public string SqlFileDir
		{
			get { return job.SqlFileDir; }
		}

		public string SqlFileName
		{
			get { return job.SqlFileName; }
		}

		public string JobDetail_OwnerName
		{
			// Gives owner.name; owner "ABC" and name "EXP1" give "ABC.EXP1".
			get
			{ return v_owner + '.' + v_name; }
		}

		public string JobDetail_OperMode
		{
			get
			{
				// Empty or null counts as absent and present values are trimmed: operation "
				// EXPORT" with mode "FULL " gives "EXPORT FULL"; only a mode gives the mode; only
				// an operation gives the operation; neither gives the fixed text.
				if (String.IsNullOrEmpty(job.JobMode) != true || String.IsNullOrEmpty(job.JobOperation) != true)
				{   // at least one is not NULL
					if (String.IsNullOrEmpty(job.JobMode) != true)
					{   // job_mode is not NULL
						if (String.IsNullOrEmpty(job.JobOperation) != true)
							return job.JobOperation.Trim() + ' ' + job.JobMode.Trim();
						else
							return job.JobMode.Trim();
					}
					else
					{   // job_mode NULL, op is not NULL
						return job.JobOperation.Trim();
					}
				}
				else
				{   // both values are NULL
					return "Undefined operation and mode";
				}
			}
		}

		public string JobDetail_Desc_RemoteLink
		{
			get { return VisualJob.GetNodeText(job.xmlJobDescription, "remote_link"); }
		}

		public string JobDetail_Desc_ExpDbInfo
		{
			get
			{
				string exp_global_name = VisualJob.GetNodeText(job.xmlJobDescription, "exp_global_name");
				string exp_db_version = VisualJob.GetNodeText(job.xmlJobDescription, "exp_db_version");

				// Name "DB1" and version "11.2" give "DB1, version 11.2"; only the version gives
				// "version 11.2"; neither gives an empty string.
				if (exp_global_name != String.Empty && exp_db_version != String.Empty)
				{
					return exp_global_name + ", version " + exp_db_version;
				}
				else if (exp_global_name != String.Empty)
				{
					return exp_global_name;
				}
				else if (exp_db_version != String.Empty)
				{
					return "version " + exp_db_version;
				}

				return String.Empty;
			}
		}

		public string JobDetail_Desc_SCN
		{
			get { return VisualJob.GetNodeText(job.xmlJobDescription, "scn"); }
		}

		public string JobDetail_Desc_ExpStartDtm
		{
			get { return VisualJob.GetNodeText(job.xmlJobDescription, "exp_start_time"); }
		}

		public string JobDetail_Desc_MaxDegree
		{
			get { return VisualJob.GetNodeText(job.xmlJobDescription, "max_degree"); }
		}

		public string JobDetail_Desc_LogFile
		{
			get { return VisualJob.GetNodeText(job.xmlJobDescription, "log_file"); }
		}

		public string JobDetail_Desc_SqlFile
		{
			get { return VisualJob.GetNodeText(job.xmlJobDescription, "sql_file"); }
		}

		public string BytesProgress
		{
			get {
				string done = VisualJob.GetNodeText(job.xmlJobStatus, "bytes_processed");
				string total = VisualJob.GetNodeText(job.xmlJobStatus, "total_bytes");
				// Empty or null counts are shown as "0" for done and "?" for total; 1024 processed
				// with no total gives "1024 / ?".
				return (String.IsNullOrEmpty(done) ? "0" : done) + " / " + (String.IsNullOrEmpty(total) ? "?" : total);
			}
		}

		public string OraBriefError
		{
			get
			{
				// Only the first line of the error text is returned: "ORA-1 x\nmore" gives "ORA-1
				// x"; with no job or no text the result is empty.
				if (job != null && !String.IsNullOrEmpty(job.OraErrorText))
				{
					int i = job.OraErrorText.IndexOf('\n');
					if (i >= 0)
						return job.OraErrorText.Substring(0, i);
					else
						return job.OraErrorText;
				}

				return String.Empty;
			}
		}

		// ----------------------------------------------------------------------


		public class KeyVal
		{
			/// <summary>
			/// Row of the description pane: a fixed label and a value that is updated in place.
			/// </summary>
			private string key;
			private string val;

			public KeyVal(string key, string val)
			{
				this.key = key;
				this.val = val;
			}

			public string Key
			{
				get { return key; }
			}

			public string Value
			{
				get { return val; }
				set { val = value; }
			}
		}

		public class KeyVal4
		{
			/// <summary>
			/// Row with a key and three editable values; used for both parameters and files.
			/// </summary>
			private string key;
			private string v1;
			private string v2;
			private string v3;

			public KeyVal4(string key, string v1, string v2, string v3)
			{
				this.key = key;
				this.v1 = v1;
				this.v2 = v2;
				this.v3 = v3;
			}

			public string Key
			{
				get { return key; }
			}

			public string Value1
			{
				get { return v1; }
				set { v1 = value; }
			}

			public string Value2
			{
				get { return v2; }
				set { v2 = value; }
			}

			public string Value3
			{
				get { return v3; }
				set { v3 = value; }
			}
		}

		public class KeyValTable : SortableBindingList<KeyVal>
		{
			public void Append(string key, string val)
			{
				this.Add(new KeyVal(key, val));
			}

			public void MergeKey(string key, string val)
			{
				// Linear search by key: the first row with a matching key is updated, and
				// ResetItem raises ListChanged for that row so a bound grid redraws it; with
				// duplicate keys only the first is touched, and an unknown key is appended.
				for (int i = 0; i < Count; i++)
				{
					if (this[i].Key == key)
					{
						this[i].Value = val;
						ResetItem(i);
						return;
					}
				}

				this.Add(new KeyVal(key, val));
			}
		}

		public class KeyVal4Table : SortableBindingList<KeyVal4>
		{
			public void MergeKey(string key, string v1, string v2, string v3)
			{
				// Same key-matching merge as KeyValTable.MergeKey, but for all three values at
				// once.
				for (int i = 0; i < Count; i++)
				{
					if (this[i].Key == key)
					{
						this[i].Value1 = v1;
						this[i].Value2 = v2;
						this[i].Value3 = v3;
						ResetItem(i);
						return;
					}
				}

				this.Add(new KeyVal4(key, v1, v2, v3));
			}
		}
		// ---------------------------------------------------------------------

		KeyValTable job_desc = new KeyValTable();

		public KeyValTable JobDesc
		{
			get
			{
				refresh_job_desc();
				return job_desc;
			}
		}

		/// <summary>
		/// The rows are merged by their fixed labels, so the first call adds 21 rows in this order
		/// and later calls only update their values.
		/// </summary>
		void refresh_job_desc()
		{
			job_desc.MergeKey("Job Owner",      GetNodeText(job.xmlJobDescription, "owner"));
			job_desc.MergeKey("Job Name",       GetNodeText(job.xmlJobDescription, "job_name"));
			job_desc.MergeKey("GUID",           GetNodeText(job.xmlJobDescription, "guid"));
			job_desc.MergeKey("Operation",      GetNodeText(job.xmlJobDescription, "operation"));
			job_desc.MergeKey("Job Mode",       GetNodeText(job.xmlJobDescription, "job_mode"));
			job_desc.MergeKey("Remote Link",    GetNodeText(job.xmlJobDescription, "remote_link"));
			job_desc.MergeKey("Platform",       GetNodeText(job.xmlJobDescription, "platform"));
			job_desc.MergeKey("Export Platform",GetNodeText(job.xmlJobDescription, "exp_platform"));
			job_desc.MergeKey("Global Name",    GetNodeText(job.xmlJobDescription, "global_name"));
			job_desc.MergeKey("Exp. Global Name", GetNodeText(job.xmlJobDescription, "exp_global_name"));
			job_desc.MergeKey("Instance",       GetNodeText(job.xmlJobDescription, "instance"));
			job_desc.MergeKey("Database version",
								GetNodeText(job.xmlJobDescription, "db_version"));
			job_desc.MergeKey("Export Db Version",
								GetNodeText(job.xmlJobDescription, "exp_db_version"));
			job_desc.MergeKey("SCN",            GetNodeText(job.xmlJobDescription, "scn"));
			job_desc.MergeKey("Creator Privileges",
								GetNodeText(job.xmlJobDescription, "creator_privs"));
			job_desc.MergeKey("Start date/time",  GetNodeText(job.xmlJobDescription, "start_time"));
			job_desc.MergeKey("Exp. Start time",  GetNodeText(job.xmlJobDescription, "exp_start_time"));
			job_desc.MergeKey("Termination reason",
								GetNodeText(job.xmlJobDescription, "term_reason"));
			job_desc.MergeKey("Max degree",     GetNodeText(job.xmlJobDescription, "max_degree"));
			job_desc.MergeKey("Log File",       GetNodeText(job.xmlJobDescription, "log_file"));
			job_desc.MergeKey("Sql File",       GetNodeText(job.xmlJobDescription, "sql_file"));
		}

		// ---------------------------------------------------------------------

		KeyVal4Table job_params = new KeyVal4Table();

		public KeyVal4Table JobParams
		{
			get
			{
				refresh_params();
				return job_params;
			}
		}

		void refresh_params()
		{
			// Without a description element, all parameter rows are dropped.
			if (job.xmlJobDescription == null)
			{
				job_params.Clear();
				return;
			}

			XmlNodeList pnodes = job.xmlJobDescription.SelectNodes("params/param");

			// Parameters are merged by name, so a parameter that disappears from the XML keeps its
			// old row until assign_job clears the table.
			foreach (XmlNode nd in pnodes)
			{
				// The text value is used when GetNodeNText gives non-null; otherwise the text of
				// the numeric value is used.
				string val = Global.GetNodeNText(nd, "param_value_t") ??
					VisualJob.GetNodeText(nd, "param_value_n");

				job_params.MergeKey(GetNodeText(nd, "param_name"),
									GetNodeText(nd, "param_op"),
									GetNodeText(nd, "param_type"),
									val);
			}
		}

		// ---------------------------------------------------------------------

		KeyVal4Table job_files = new KeyVal4Table();

		public KeyVal4Table JobFiles
		{
			get
			{
				refresh_files();
				return job_files;
			}
		}

		void refresh_files()
		{
			// Files are rebuilt from scratch instead of merged, so the list always matches the
			// current status exactly and removed files vanish.
			job_files.Clear();

			if (job.xmlJobStatus != null)
			{
				XmlNodeList lnodes = job.xmlJobStatus.SelectNodes("files/file");
				foreach (XmlNode nd in lnodes)
				{
					job_files.Add(new KeyVal4(GetNodeText(nd, "file_name"),
					                          GetNodeText(nd, "file_type"),
					                          GetNodeText(nd, "file_size"),
					                          GetNodeText(nd, "file_bytes_written")));
				}
			}
		}

		// ---------------------------------------------------------------------

		BindingList<VisualStrVal> job_progress = new BindingList<VisualStrVal>();

		public BindingList<VisualStrVal> JobProgress
		{
			get
			{
				refresh_progress();
				return job_progress;
			}
		}

		internal void AddProgressEntry(ValueSource src, string str)
		{
			// Each line becomes its own row: "a\nb" adds two rows, and a trailing newline adds a
			// final empty row.
			string[] strs = str.Split('\n');
			for (int i = 0; i < strs.Length; i++)
				job_progress.Add(new VisualStrVal(src, strs[i]));
		}

		void refresh_progress()
		{
			// The job's error and WIP sections are taken at once, so the worker adds its next
			// polls' entries to new sections (Job.PollStatus) and none is lost.
			XmlElement errors = System.Threading.Interlocked.Exchange(ref job.xmlJobErrors, null);
			XmlElement wips = System.Threading.Interlocked.Exchange(ref job.xmlWorkInProgress, null);
			// This is computed before CreationErrors is cleared, so creation errors alone are
			// enough to trigger scrolling.
			bool to_scroll =
				errors != null ||
				wips != null ||
				String.IsNullOrEmpty(job.CreationErrors) != true;

			if (String.IsNullOrEmpty(job.CreationErrors) != true)
			{
				AddProgressEntry(ValueSource.BelviRoError, job.CreationErrors);
				// Cleared after copying so the next refresh does not add the same creation errors
				// again.
				job.CreationErrors = null;
			}

			if (errors != null)
			{
				XmlNodeList xml_errors = errors.SelectNodes("error");
				foreach (XmlNode n in xml_errors)
				{
					string msg = GetNodeText(n, "LogText");
					if (msg != null && msg != String.Empty)
					{
						// Call-stack entries are dropped from the progress list.
						if (msg.StartsWith("----- PL/SQL Call Stack -----"))
						{
							// ignore these messages
						}
						else
						{
							AddProgressEntry(ValueSource.DataPumpError, msg);

							// For this error code, two hint rows are added right after the error
							// row.
							if (msg.StartsWith("ORA-26535"))
							{
								AddProgressEntry(ValueSource.DataPumpWIP, "" +
									"The error usually indicates a problem with job parameters");
								AddProgressEntry(ValueSource.DataPumpWIP, "" +
									"Please check BelviRo forum FAQ for details");
							}
						}
					}
				}
			}

			if (wips != null)
			{
				XmlNodeList work_in_progress = wips.SelectNodes("wip");
				foreach (XmlNode n in work_in_progress)
				{
					string msg = GetNodeText(n, "LogText");
					if (msg != null && msg != String.Empty)
					{
						AddProgressEntry(ValueSource.DataPumpWIP, msg);
					}
				}
			}

			if (to_scroll)
			{
				// Moves the main form's progress binding source to the newest row, but only when
				// this refresh took in new entries.
				Global.MainForm.bsJobProgress.MoveLast();
			}
		}

		// ---------------------------------------------------------------------

		public class VisualStrVal
		{
			/// <summary>
			/// One progress row: the message text and where it came from.
			/// </summary>
			private string val;
			private ValueSource src;

			public VisualStrVal(ValueSource vvs, string s)
			{
				src = vvs;
				val = s;
			}

			public string Val
			{
				get { return val; }
				set { val = value; }
			}

			public ValueSource Source()
			{
				return src;
			}
		}

		/// <summary>
		/// Origin of a progress row: engine work-in-progress text, engine error, or an error raised
		/// by this program.
		/// </summary>
		public enum ValueSource
		{
			DataPumpWIP,
			DataPumpError,
			BelviRoError
		}

		// ---------------------------------------------------------------------

		JobWorkerTable job_workers = new JobWorkerTable();

		public JobWorkerTable JobWorkers
		{
			get
			{
				refresh_workers();
				return job_workers;
			}
		}

		void refresh_workers()
		{
			// Without a status element, all worker rows are dropped.
			if (job.xmlJobStatus == null)
			{
				job_workers.Clear();
				return;
			}

			XmlNodeList wnodes = job.xmlJobStatus.SelectNodes("workers/worker");
			// Workers are merged by worker number, so a worker absent from this status keeps its
			// last row.
			foreach (XmlNode n in wnodes)
				job_workers.Merge(n);
		}

		public class JobWorker
		{
			private string worker_number;
			private string process_name;
			private string state;
			private string schema;
			private string name;
			private string object_type;
			private string partition;
			private string completed_objects;
			private string completed_rows;
			private string completed_bytes;
			private string percent_done;
			private string degree;
			private string instance_id;

			public string WorkerNumber
			{
				get { return worker_number; }
			}

			public string ProcessName
			{
				get { return process_name; }
			}

			public string State
			{
				get { return state; }
			}

			public string Schema
			{
				get { return schema; }
			}

			public string Name
			{
				get { return name; }
			}

			public string ObjectType
			{
				get { return object_type; }
			}

			public string Partition
			{
				get { return partition; }
			}

			public string CompletedObjects
			{
				get { return completed_objects; }
			}

			public string CompletedRows
			{
				get { return completed_rows; }
			}

			public string CompletedBytes
			{
				get { return completed_bytes; }
			}

			public string PercentDone
			{
				get { return percent_done; }
			}

			public string Degree
			{
				get { return degree; }
			}

			public string InstanceId
			{
				get { return instance_id; }
			}

			public int PercentDoneInt
			{
				get
				{
					int i;
					int.TryParse(percent_done, out i);
					return i;
				}
			}

			/// <summary>
			/// Refreshes every field except worker_number, which is the worker's identity and is
			/// set only by the constructor.
			/// </summary>
			public void AssignWorker(XmlNode nd)
			{
				process_name = GetNodeText(nd, "process_name");
				state = GetNodeText(nd, "state");
				schema = GetNodeText(nd, "schema");
				name = GetNodeText(nd, "name");
				object_type = GetNodeText(nd, "object_type");
				partition = GetNodeText(nd, "partition");
				completed_objects = GetNodeText(nd, "completed_objects");
				completed_rows = GetNodeText(nd, "completed_rows");
				completed_bytes = GetNodeText(nd, "completed_bytes");
				percent_done = GetNodeText(nd, "percent_done");
				degree = GetNodeText(nd, "degree");
				instance_id = GetNodeText(nd, "instance_id");
			}

			public JobWorker(XmlNode nd)
			{
				worker_number = GetNodeText(nd, "worker_number");
				AssignWorker(nd);
			}
		}

		public class JobWorkerTable : BindingList<JobWorker>
		{
			public JobWorkerTable()
			{ }

			/// <summary>
			/// Wraps an existing list of workers rather than starting empty.
			/// </summary>
			public JobWorkerTable(IList<VisualJob.JobWorker> lst) : base(lst)
			{ }

			public void Merge(XmlNode nd)
			{
				// The worker number is the merge key; a match updates that row in place and calls
				// ResetItem so bound views redraw it, while an unseen number appends a new worker.
				string wnum = GetNodeText(nd, "worker_number");
				for (int i = 0; i < Count; i++)
				{
					if (this[i].WorkerNumber == wnum)
					{   // replacing existing worker
						this[i].AssignWorker(nd);
						ResetItem(i);
						return;
					}
				}

				this.Add(new JobWorker(nd));
			}
		}
	}
}
