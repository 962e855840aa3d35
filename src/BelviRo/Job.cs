using System;
using System.IO;
using System.ComponentModel;
using System.Xml;
using System.Data;
using System.Globalization;
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;
using Devart.Data.Oracle;

namespace BelviRo
{
	//----------------------------------------------------------------------------------------------

	///<summary> A monitored master table-based Data Pump job. </summary>

	internal class Job: IDescribable
	{
	//......................................................
		public enum DatapumpJobStatus {IDLING, DEFINING, STOPPING, STOPPED, COMPLETING, COMPLETED}
		[Flags]
		internal enum JobStatusMask
		{
			KU_STATUS_WIP = 0x00000001, KU_STATUS_JOB_DESC = 0x00000002, 
			KU_STATUS_JOB_STATUS = 0x00000004, KU_STATUS_JOB_ERROR = 0x00000008, 
			KU_STATUS_ALL = 0x0000000F
		}
		public enum MonitoringStatus 
		{
		None, Creating, Attaching, Detaching, Finished, Status,
		PauseJob, StartJob, KillJob, SetParallel, LogEntry, AddFile
		}
	// outer XML corresponding to /JobInfo/wips (KU_STATUS_WIP):
	//	Work In Progress: 
	//		<node  unit='Tbl' 
	//			sofar='...' 
	//			worker_number='..' >"..."</node>
	//
		internal XmlElement xmlWorkInProgress;

	// outer XML corresponding to /JobInfo/job_description (KU_STATUS_JOB_DESC):
	//	Job Description: 
	//		<node type='dump_file' 
	//			processed_bytes='x' 
	//			total_bytes='x'/>
	//		<node type='table_data' 
	//			object_path_seqno='..' 
	//			account='...' 
	//			processing_state='COMPLETED' 
	//			processing_status='SUCCESS' />
	//
		internal XmlElement xmlJobDescription;

	// outer XML corresponding to /JobInfo/job_status (KU_STATUS_JOB_STATUS):
	//	Job Status: 
	//		<node  job_mode='FULL' 
	//			state='EXECUTING' 
	//			owner='...' 
	//			operation='EXPORT' 
	//			job_name='SYS_EXPORT_FULL_02'/>
	//
		internal XmlElement xmlJobStatus;

	// outer XML corresponding to /JobInfo/errors (KU_STATUS_JOB_ERROR):
	//	Errors
	//
		internal XmlElement xmlJobErrors;
	
		internal string Database {get {return job_database;}}
		internal string Owner {get {return job_owner;}}
		internal string Name {get {return job_name;}}
		internal string Key {get {return job_key;}}
		internal string Status {get {return job_status;}}
		internal string JobMode {get {return job_mode;}}
		internal string JobOperation {get {return job_operation;}}
		internal string Handle {get {return job_handle.ToString();}}
		internal bool IsBookedByBelviRo {get {return job_booker_is_belviro;}}
		internal string BookerVersion {get {return job_booker_version;}}
		internal bool UseRAC {get {return job_param_use_cluster;}}
		internal string ServiceName {get{return job_param_svc_name;}}
		internal int OraErrorCode {get{return ora_error_code;}}
		internal string OraErrorText {get{return ora_error_text;}}
		internal string MonitoringAction {get {return monitoringAction.ToString();}}
		internal string DataPumpFailureReason {get {return dpump_failure_reason;}}
		internal OracleConnection Connection {get {return db_conn;}}

		OracleConnection db_conn;
		string job_key;
		string job_database;
		string job_owner;
		string job_name;
		decimal? job_handle;
		string job_status;
		string job_mode = string.Empty;
		string job_operation = string.Empty;
		int ora_error_code;
		string ora_error_text;
		string dpump_failure_reason;
		JobStatistics job_statistics;

		public bool job_booker_is_belviro;
		public string job_booker_version;
		public bool job_param_use_cluster = true;
		public string job_param_svc_name;
		public uint job_param_trace_val;
		public bool job_param_use_metrics;

		private object SyncObject = new object();
		public void Unlock()
		{
			// The prefix is reset before the lock is released so that a later holder never logs
			// under this holder's id.
			trace_id_str = string.Empty;
			Monitor.Exit(SyncObject);
		}
		public bool TryLock(string locker_trace_id)	{return TryLock(locker_trace_id, 0);}
		public bool TryLock(string locker_trace_id, int millisecondsTimeout)
		{
			// A timeout of 0 makes this a non-blocking attempt. Every successful TryLock must be
			// paired with Unlock on the same thread, because Monitor.Exit throws on a thread that
			// does not hold the lock.
			bool lockAcquired = Monitor.TryEnter(SyncObject, millisecondsTimeout);
			if(lockAcquired)
				trace_id_str = locker_trace_id.TrimEnd(new char[] {' ', ':'}) + '.';
			return lockAcquired;
		}
		/// <summary>
		/// Written under the lock but read by every method without taking it, so a trace line may
		/// carry the prefix of whoever holds the lock at that moment.
		/// </summary>
		string trace_id_str = String.Empty; // accessed only under lock

		internal MonitoringStatus monitoringAction;
		internal MonitoringStatus pendingAction;
		private OracleCommand cmdGetStatus;
		private OracleCommand cmdGetLastError;
		private volatile OracleCommand cmdCurrent;

		internal System.Xml.XmlElement Definition;
		internal string CreationErrors;
		internal string LogFileDir;
		internal string LogFileName;
		internal string SqlFileDir;
		internal string SqlFileName;
		internal int NewDegree;
		internal bool NewMsgBcast;
		internal string NewMsgText;
		internal string NewFileDir;
		internal string NewFileName;
		internal string NewFileSize;


		//..................................................
		/// <summary> Constructor. If the name is null or Empty, it is automagickally generated by Global.GenJobName(). </summary>
		public Job(string p_database, string p_owner, string p_name)
		{
			// A missing name is replaced by a generated one, so job_key always names a specific
			// job.
			if(string.IsNullOrEmpty(p_name))
				p_name = Global.GenJobName();

			job_database = p_database;
			job_owner = p_owner;
			job_name = p_name;
			// The key has the form owner.name@database, the same as Desc, and is meant to identify
			// one job across databases.
			job_key = ComputeKey(job_database, job_owner, job_name);

			pendingAction = MonitoringStatus.None;
		}

		public string Desc() {return string.Format("Job {0}.{1}@{2}", Owner, Name, Database);}
		static internal string ComputeKey(string p_db, string p_own, string p_name) 
		{
			return string.Format("{0}.{1}@{2}", p_own, p_name, p_db);
		}

		public void SetDetails(string job_op, string job_mode, string job_state)
		{
			job_operation = job_op;
			this.job_mode = job_mode;
			job_status = job_state;
		}

		///<summary> Interrupt command for the background thread to pass to the job thread. </summary>
		public void InterruptCurrentCommand()
		{
			const string f = "Job.InterruptCurrentCommand";
			Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": locking");
			// this tryCancel cannot be used at all: as soon as we return cmdCurrent will be destroyed by the worker thread
			OracleCommand tryCancel;
			lock(SyncObject){
				tryCancel = cmdCurrent;
				if(tryCancel == null) {
					Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": locked, nothing to cancel");
				}else{
					Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": locked, cancelling command");
					tryCancel.Cancel();
				}
			}
		}


		///<summary> Trim off gratitious lines from Ora Error messages that don't help us. </summary>
		private string nojunk (string ora_err)
		{
			// The first line is always kept. The lines removed after it are blank lines and
			// ORA-06512 stack-location lines.
			string [] lines = ora_err.Split(new char[] {'\n'});
			if(lines.Length == 0) 
				return ora_err;

			StringBuilder res = new StringBuilder(ora_err.Length);
			res.AppendLine(lines[0]);

			for(int i = 1; i < lines.Length; i++)
				if( ! string.IsNullOrEmpty(lines[i].TrimEnd()) &&
				    ! lines[i].StartsWith("ORA-06512: at "))
					res.AppendLine(lines[i]);

			return res.ToString();
		}

		///<summary> Get last error message (dbms_datapump.get_status). </summary>
		// UI thread
		private bool get_last_error(out int error_code, out string error_text)
		{
			const string f = "Job.get_last_error";
			bool f_ok = true;
			Trace.WriteLineIf(Global.trcDispatch.TraceVerbose, trace_id_str + f + ": entered");
			try{
				if(cmdGetLastError == null){
					Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": creating cmdGetLastError");
					cmdGetLastError = new OracleCommand(Global.SrcDatabase.API.SqlGetLastError, db_conn);
					cmdGetLastError.Parameters.Add("p_last_error", OracleDbType.Varchar, 4000).Direction = ParameterDirection.Output;
				}
				Trace.WriteLineIf (Global.trcDispatch.TraceVerbose, trace_id_str + f + ": running SqlGetLastError");
				cmdGetLastError.ExecuteNonQuery();
				error_code = 0;
				error_text = cmdGetLastError.Parameters[0].Value.ToString();
				Trace.WriteLineIf (Global.trcDispatch.TraceVerbose, trace_id_str + f + ": error_text " + error_text);
			}catch(Exception exc){
				error_code = Global.GetOraCode (exc);
				error_text = exc.Message;
				if(exc.InnerException != null)
					error_text += '\n' + exc.InnerException.Message;
				Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": " + nojunk (error_text));
				f_ok = false;
			}
			return f_ok;
		}

		///<summary> Get arbitrary status updates (dbms_datapump.get_status). </summary>
		// UI thread
		private bool get_status(JobStatusMask p_mask, out XmlDocument xmlDoc, out string p_status)
		{
			const string f = "Job.get_status";
			bool f_ok = true;
			try{
				if(cmdGetStatus == null){
					Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": creating command GetJobStatusByHdl");
					cmdGetStatus = new OracleCommand(Global.SrcDatabase.API.SqlGetJobStatusByHdl, db_conn);
					cmdGetStatus.CommandType = CommandType.Text;
					cmdGetStatus.Parameters.Add("p_job_state", OracleDbType.Varchar, 30).Direction = ParameterDirection.Output;
					cmdGetStatus.Parameters.Add("p_job", OracleDbType.Number);
					cmdGetStatus.Parameters.Add("p_mask", OracleDbType.Number);
					cmdGetStatus.Parameters.Add("p_details", OracleDbType.Clob).Direction = ParameterDirection.Output;
				}

				// Without a handle the status call is still made, with a NULL job id.
				if( ! job_handle.HasValue) 
					cmdGetStatus.Parameters[1].Value = DBNull.Value;
				else 
					cmdGetStatus.Parameters[1].Value = job_handle;
				cmdGetStatus.Parameters[2].Value = p_mask;

				Trace.WriteLineIf(Global.trcDispatch.TraceVerbose, trace_id_str + f + ": configuring interrupt data");
				// Publishing the running command under the lock lets InterruptCurrentCommand
				// cancel this blocking call from another thread.
				lock(SyncObject)
					cmdCurrent = cmdGetStatus;

				Trace.WriteLineIf (Global.trcDispatch.TraceVerbose, string.Concat(trace_id_str, f, ": running GetJobStatusByHdl, mask ", p_mask, ", handle '", job_handle, "'"));
				cmdGetStatus.ExecuteNonQuery();

				// The CLOB output holds the XML document for every section the mask asked for.
				string xmlstr = cmdGetStatus.Parameters[3].Value.ToString();
				xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(xmlstr);

				p_status = cmdGetStatus.Parameters[0].Value.ToString();
				Trace.WriteLineIf (Global.trcDispatch.TraceVerbose, trace_id_str + f + ": p_status " + p_status);

			}catch(ThreadAbortException){
				// Passed on to the worker's handler: Mono does not raise the abort again at the end of
				// the catch below once an exception was caught in a frame above it (get_last_error's).
				throw;
			}catch(Exception exc){
				ora_error_code = Global.GetOraCode (exc);
				ora_error_text = exc.Message;
				if(exc.InnerException != null)
					ora_error_text += '\n' + exc.InnerException.Message;
				// ORA-01013 comes from a user cancel raised through InterruptCurrentCommand, and
				// ORA-31623 from a stale handle; both are expected and are traced below error
				// level.
				if(ora_error_code == InternalConstants.OraCode_UserCancel)
					Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": user cancel, failing");
				else if(ora_error_code == InternalConstants.OraCode_InvalidHandle)
					Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": invalid handle, failing");
				else
					Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": GetJobStatusByHdl failed: " + nojunk(exc.Message));
				xmlDoc = null;
				p_status = "Unknown";
				f_ok = false;
			}finally{
				// Cleared on every path, so InterruptCurrentCommand never cancels a call that has
				// already finished.
				cmdCurrent = null;
			}
			return f_ok;
		}

		///<summary> Determine dump file path+name, given the Oracle directory and file names. </summary>
		void find_suitable_directory(string fpath, ref string dir_name, ref string file_name)
		{
		// lookup the given fully qualified name in the Oracle directory list, return dir ID and file name
			dir_name = file_name = null;

			string full_p_name = Global.GetNodeNText (xmlJobDescription, "/JobInfo/job_description/" + fpath);
			if(String.IsNullOrEmpty(full_p_name)) 
				return;

			object dir_name_o;
			try{
				if(cmdFindOraDir == null){
					// Directory paths are compared with backslashes turned into slashes and any
					// trailing slash removed, so that Windows and Unix style paths from
					// all_directories match the normalized file directory.
					cmdFindOraDir = new OracleCommand("SELECT directory_name FROM all_directories WHERE rtrim(translate(directory_path, '\\', '/'),'/') = :dir");
					cmdFindOraDir.Connection = db_conn;
					cmdFindOraDir.Parameters.Add("dir", OracleDbType.Varchar);
				}
				// The directory part of the full path is normalized the same way as the query
				// side.
				cmdFindOraDir.Parameters[0].Value = Path.GetDirectoryName(full_p_name).Replace ('\\', '/');
				dir_name_o = cmdFindOraDir.ExecuteScalar();
				if(dir_name_o != null && dir_name_o.ToString() != string.Empty){
					dir_name = dir_name_o.ToString();
					file_name = Path.GetFileName(full_p_name);
				}
			}catch{}
		}
		OracleCommand cmdFindOraDir;

		///<summary> Extract information from the Job Description (client_command etc.). </summary>
		// This is called once, when the descrition is obtained by Describe()
		void parse_description_data()
		{
		// Obtain the params class XML from the doc
			string client_command = Global.GetNodeNText (xmlJobDescription, "params/param[param_name='CLIENT_COMMAND']/param_value_t");
			const string id_string = InternalConstants.JobBooking_Info_Prefix;
			int id_string_len = id_string.Length;
			// The booker tag is "Created by BelviRo v" followed by the version, as JobDefinition
			// writes it, so the + 2 skip passes the space and the "v", and the length test
			// requires at least one version character after them.
			job_booker_is_belviro = client_command != null && client_command.Length > id_string_len + 2 && client_command.StartsWith(id_string);
			// Runs at most once: every path out of the body breaks or returns, so the loop acts as
			// a guarded block that can bail out early while keeping whatever fields are already
			// set.
			while(job_booker_is_belviro && client_command.Length > id_string_len + 2) {
				client_command = client_command.Substring(id_string_len + 2);
				int pos = client_command.IndexOf(' ');
				// The version is taken up to the first space, or to the end when there is none.
				job_booker_version = client_command.Substring(0, pos > 0 ? pos : client_command.Length);
				if(pos < 0) // id_cloient_command == "Created by BelviRo 2.3.2", nothing else, that's fine
					break;
				// Needs at least " [" plus a short attribute such as "RAC=Y" and the closing "]"
				// after the version; anything shorter keeps the defaults.
				if(client_command.Length < pos + 8) // broken attribute string, leave defaults
					return;
				if(client_command[pos + 1] != '[') // broken attribute string, leave defaults
					break;
				if(client_command[client_command.Length - 1] != ']') // broken attribute string, leave defaults
					return;
				// Strips " [" and the trailing "]" from the attribute list. For "2.3 [RAC=N
				// MTX=Y]", pos is 3 and the result is "RAC=N MTX=Y".
				client_command = client_command.Substring(pos + 2, client_command.Length - pos - 3);
				// Each attribute needs a four-character key plus at least one value character, so
				// four or fewer remaining characters end the parse.
				while(client_command.Length > 4) {
					if(client_command.StartsWith ("RAC=")){
						// Anything other than 'N' leaves the cluster on, matching the field's
						// default of true.
						job_param_use_cluster = client_command[4] != 'N';
						client_command = client_command.Substring(5);
					}
					else if(client_command.StartsWith ("MTX=")){
						// Only an explicit 'Y' turns metrics on; any other character leaves them
						// off.
						job_param_use_metrics = client_command[4] == 'Y';
						client_command = client_command.Substring(5);
					}
					else if(client_command.StartsWith ("TRC=")){
						// The search starts at 5 so the value holds at least one character; with
						// no space the value runs to the end of the string.
						pos = client_command.IndexOf(' ', 5);
						if(pos < 5 && pos != -1) // broken attribute string, leave defaults
							return;
						// For "TRC=1F MTX=Y", pos is 6 and the value is "1F", read as hex 0x1F; a
						// value that does not parse leaves job_param_trace_val unchanged.
						string val = client_command.Substring(4, (pos == -1 ? client_command.Length : pos) - 4);
						uint uintVal;
						if(uint.TryParse(val, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uintVal))
							job_param_trace_val = uintVal;
						client_command = pos >= 0 ? client_command.Substring(pos+1) : string.Empty;
					}
					else if(client_command.StartsWith ("SVC=")){
						if(client_command[4] == '"') {
							// quoted string
							pos = client_command.IndexOf('"', 5);
							// No closing quote gives -1, which stops the parse with the defaults
							// kept.
							if(pos < 5) // broken attribute string, leave defaults
								return;
							job_param_svc_name = client_command.Substring(5, pos - 5);
							// Skips the closing quote; the spaces after it are trimmed at the end
							// of the loop body.
							client_command = client_command.Substring(pos + 1);
						}else{
							// unquoted string
							pos = client_command.IndexOf(' ', 5);
							if(pos < 5 && pos != -1) // broken attribute string, leave defaults
								return;
							job_param_svc_name = client_command.Substring(4, (pos == -1 ? client_command.Length : pos) - 4);
							client_command = pos >= 0 ? client_command.Substring(pos+1) : string.Empty;
						}
					}
					else // unknown attribute, stop parsing
						return;
					client_command = client_command.TrimStart(' ');
				}
				return;
			}
		}

		///<summary> Collect static basic info about the job: Database schema (Job Description) etc. </summary>
		internal bool Describe()
		{
			const string f = "Job.Describe";
			bool f_ok = true;
			string status;
			Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": handle " + job_handle + ", " + Desc());
			XmlDocument doc;
			XmlElement jdsc;
			if(get_status(JobStatusMask.KU_STATUS_JOB_DESC, out doc, out status)) {
				jdsc = (XmlElement) doc.SelectSingleNode("/JobInfo/job_description");
				if(jdsc == null) {
					Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": couldn't find /JobInfo/job_description");
				}else {
					// update job description data
					xmlJobDescription = jdsc;
					job_status = status;
					
					// f_ok here holds the inverted result: false means success, and the method
					// returns ! f_ok. It stays true when get_status fails or job_description is
					// missing.
					f_ok = false;
					Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": got /JobInfo/job_description");

				// obtain the full directory path for dump file names
					find_suitable_directory("log_file", ref LogFileDir, ref LogFileName);
					find_suitable_directory("sql_file", ref SqlFileDir, ref SqlFileName);
				// parse client_command
					parse_description_data();
				}
			}else{
				Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": get_status failed " + ora_error_text);
			}
			int err;
			// The last-error lookup runs only on failure, so dpump_failure_reason explains why the
			// describe did not work.
			if(f_ok && get_last_error (out err, out status)){
				Trace.WriteLineIf (Global.trcDispatch.TraceWarning, trace_id_str + f + ": failure reason " + status);
				dpump_failure_reason = status;
			}
			// Because f_ok is inverted, true is written as "failure".
			Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": exit " + (f_ok ? "failure" : "success"));
			return ! f_ok;
		}

		///<summary> Connect to the Job. </summary>
		internal bool Attach(OracleConnection p_conn)
		{
			const string f = "Job.Attach";
			bool f_ok = false;
			OracleCommand cmdAttach = null; // fresh on every attach, very cheap for DP :-)

		// verify connection
			if(db_conn == null)
				db_conn = p_conn;
			// An existing connection takes precedence over p_conn, which is used only when none is
			// set yet.
			if(db_conn == null){
				job_handle = null;
				ora_error_text = "Not connected";
				Trace.WriteLineIf (Global.trcDispatch.TraceWarning, trace_id_str + f + ": " + ora_error_text);
				return f_ok;
			}

			try{ // OleDbException, IndexOutOfRangeException,DataException (dump read error!)
			// try and attach the job
				Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": creating cmdAttach");
				cmdAttach = new OracleCommand("dbms_datapump.attach");
				cmdAttach.CommandType = CommandType.StoredProcedure;
				cmdAttach.Parameters.Add("p_jobid", OracleDbType.Number).Direction = ParameterDirection.ReturnValue;
				cmdAttach.Parameters.Add("p_job_name", OracleDbType.Varchar, 30).Value = job_name;
				cmdAttach.Parameters.Add("p_owner", OracleDbType.Varchar, 30).Value = job_owner;
				cmdAttach.Connection = db_conn;

			// attach the job
				Trace.WriteLineIf (Global.trcDispatch.TraceVerbose, trace_id_str + f + ": running dbms_datapump.attach()");
				cmdAttach.ExecuteNonQuery();
				// The handle is stored before Describe so that the status calls it makes use this
				// attachment.
				job_handle = (Decimal) cmdAttach.Parameters[0].Value;
				Trace.WriteLineIf (Global.trcDispatch.TraceVerbose, trace_id_str + f + ": attached, job_handle " + job_handle);

				f_ok = Describe();
			}catch(Exception exc){
				ora_error_code = Global.GetOraCode (exc);
				ora_error_text = exc.Message;
				if(exc.InnerException != null)
					ora_error_text += '\n' + exc.InnerException.Message;
				if(Global.trcDispatch.TraceWarning)
					if(ora_error_code == InternalConstants.OraCode_JobDoesNotExist)
						Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": OleDbException ORA-31626: job does not exist");
					else
						Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": OleDbException " + ora_error_text);
			}finally{
				if(cmdAttach != null)
					cmdAttach.Dispose();
			}
			if( ! f_ok){
				Trace.WriteLineIf (Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed with " + ora_error_code);
				// On any failure the handle is cleared, so later operations refuse to run instead
				// of using a half-attached job.
				job_handle = null;
			}
			return f_ok;
		}

		/// <summary> Detach from the Job (do <i>not</i> abort underlying operation). If the handle is null, return success. </summary>
		internal bool Detach()
		{
			const string f = "Job.Detach";
			// Having no handle or no connection counts as already detached and returns success.
			if(job_handle == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": job handle is already null, exitting normally");
				return true;
			}
			if(db_conn == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": connection is null, exitting normally");
				return true;
			}

			bool f_ok = false;
			OracleCommand detach = null;
			try {
				detach = new OracleCommand("dbms_datapump.detach", db_conn);
				detach.CommandType = CommandType.StoredProcedure;
				detach.Parameters.Add("p_job_handle", OracleDbType.Number).Value = job_handle;

				Trace.WriteLineIf(Global.trcDispatch.TraceVerbose, trace_id_str + f + ": running dbms_datapump.detach(), job handle " + (job_handle == null ? "<null>" : job_handle.ToString()));
				detach.ExecuteNonQuery();
				// The handle is cleared only after the server accepts the detach; on failure it is
				// kept so the detach can be retried.
				job_handle = null;
				f_ok = true;
			}catch(Exception exc){
				ora_error_code = Global.GetOraCode (exc);
				ora_error_text = exc.Message;
				if(exc.InnerException != null)
					ora_error_text += '\n' + exc.InnerException.Message;
				Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": OleDbException " + ora_error_text);
			}finally{
				if(detach != null)
					detach.Dispose();
			}
			Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": exit " + (f_ok ? "success" : "failure"));
			return f_ok;
		}

		///<summary> Adds a polled section's entries to the one the UI has not taken yet (VisualJob takes it with Interlocked.Exchange). </summary>
		static void add_untaken(ref XmlElement section, XmlElement polled)
		{
			XmlElement untaken = Interlocked.Exchange(ref section, null);
			if(untaken != null && polled != null)
				foreach(XmlNode n in polled.ChildNodes)
					untaken.AppendChild(untaken.OwnerDocument.ImportNode(n, true));
			Interlocked.Exchange(ref section, untaken ?? polled);
		}

		///<summary> Collect state info about the job: status, WIPs, errors.
		///<para>Note that the job must be completely initialized (attached and the handle must not be invalid).</para>
		///<para>Note that we can't just ask for the status that we're supposed to be monitoring in the given situation - the underlying job might have morphed by its very nature or by the user's doings since we last checked.</para>
		///<para>We need to find out what's going on whether we're attached or not.</para></summary>
		// returns true on success
		internal bool PollStatus()
		{
			const string f = "Job.Status";
			bool failed = true;

			XmlDocument doc;
			string status;
			// The previous status is kept so that a job that was COMPLETING and then vanishes can
			// be read as COMPLETED.
			string old_status = job_status;

			Trace.WriteLineIf(Global.trcDispatch.TraceVerbose, trace_id_str + f + ": calling get_status(KU_STATUS_JOB_STATUS), handle '" + job_handle + "'");

		// first things first: get_status always executes queries - even if we just want status and the job's stopped
			if(get_status(JobStatusMask.KU_STATUS_WIP | JobStatusMask.KU_STATUS_JOB_STATUS | JobStatusMask.KU_STATUS_JOB_ERROR, out doc, out status)) {
				XmlElement job_state = (XmlElement) doc.SelectSingleNode("/JobInfo/job_status");
				if(job_state == null) {
				// do nothing - get_status may (will) fail on occasion, we're ok with that
					if(job_handle != null)
						Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": boken get_status(): /JobInfo/job_status not found");
				}else{
					Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": get_status() ok");
					xmlJobStatus = job_state;
					job_status = status;
					failed = false;
				}

				// The UI takes the WIP and error sections when it handles the job's event, which is
				// queued and may come after the next poll: a section it has not taken yet keeps its
				// entries and gets this poll's, also when job_status is missing.
				add_untaken(ref xmlWorkInProgress, (XmlElement)doc.SelectSingleNode("/JobInfo/wips"));
				add_untaken(ref xmlJobErrors, (XmlElement)doc.SelectSingleNode("/JobInfo/errors"));
				if(Global.trcDispatch.TraceVerbose) {
					Trace.WriteLine(trace_id_str + f + ": WorkInProgress: " + (xmlWorkInProgress == null ? "<null>" : xmlWorkInProgress.InnerXml));
					Trace.WriteLine(trace_id_str + f + ": JobErrors:      " + (xmlJobErrors == null ? "<null>" : xmlJobErrors.InnerXml));
				}
			}else{
				Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": get_status() failed: " + OraErrorCode);
				// A job that disappears while COMPLETING has finished normally, so the missing job
				// is taken as success.
				if (ora_error_code == InternalConstants.OraCode_JobDoesNotExist || ora_error_code == InternalConstants.OraCode_InvalidHandle) { // ORA-31626: job does not exist - ORA-31623: a job is not attached to this session via the specified handle
					if(old_status == "COMPLETING") {
						Trace.WriteLineIf (Global.trcDispatch.TraceInfo, trace_id_str + f + ": failure ok: COMPLETING -> COMPLETED");
						job_status = "COMPLETED";
						failed = false;
					}
				} else if(ora_error_code == InternalConstants.OraCode_UserCancel) { // cancelled by user
					failed = false;
				}
			}
			if(failed && job_handle != null) {
				int err;
				if(get_last_error(out err, out status))
					dpump_failure_reason = status;
				else {
					Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": get_last_error failed: " + err);
					// The job is gone by name and the handle is no longer attached, so the handle
					// is dropped and the monitor is switched to re-attach.
					if (OraErrorCode == InternalConstants.OraCode_JobDoesNotExist /* ORA-31626: job does not exist */ && err == InternalConstants.OraCode_InvalidHandle) { // ORA-31623: a job is not attached to this session via the specified handle
						Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": special case: re-attaching");
						job_handle = null;
						monitoringAction = MonitoringStatus.Attaching;
					}
				}
			}
			return ! failed;
		}

		///<summary> Pause the job. </summary>
		internal bool Pause()
		{
			const string f = "Job.Pause";
			if(job_handle == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, job_handle is null");
				return false;
			}
			if(db_conn == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, connection is null");
				return false;
			}
			bool f_ok = false;
			OracleCommand cmdPause = null;
			try {
				cmdPause = new OracleCommand ("dbms_datapump.stop_job", db_conn);
				cmdPause.CommandType = System.Data.CommandType.StoredProcedure;
				cmdPause.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_handle;
				// With immediate = 0 and keep_master = 1 the job stops in an orderly way and keeps
				// its master table, which is what allows Resume.
				cmdPause.Parameters.Add ("p_immediate", OracleDbType.Number).Value = 0;
				cmdPause.Parameters.Add ("p_keep_master", OracleDbType.Number).Value = 1;
				cmdPause.Parameters.Add ("p_delay", OracleDbType.Number).Value =  1; // 1 second
				Trace.WriteLineIf (Global.trcDispatch.TraceInfo, trace_id_str + f + ": running dbms_datapump.stop_job(pause)");
				cmdPause.ExecuteNonQuery();
				f_ok = true;
			}catch(Exception exc){
				ora_error_code = Global.GetOraCode (exc);
				ora_error_text = exc.Message;
				if(exc.InnerException != null)
					ora_error_text += '\n' + exc.InnerException.Message;
				Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": OleDbException " + ora_error_text);
			}finally{
				if(cmdPause != null)
					cmdPause.Dispose();
			}
			if( ! f_ok)
				Trace.WriteLineIf (Global.trcDispatch.TraceError, trace_id_str + f + ": failed with " + ora_error_code);
			return f_ok;
		}

		///<summary> Kill the job. </summary>

		// this function first executes dbms_datapump.stop_job(), which in all reason we want anyway, and then simply ignores the results
		internal bool Kill()
		{
			const string f = "Job.Kill";
			if(job_handle == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, job_handle is null");
				return false;
			}
			decimal handle = (decimal) job_handle;
			// A zero handle is never sent to the server; it is treated as not killable.
			if(handle == 0) // dummy handle placed by the caller
				return false;

			bool f_ok = false;
			OracleCommand cmdKill = null;
			try {
				cmdKill = new OracleCommand ("dbms_datapump.stop_job", db_conn);
				cmdKill.CommandType = CommandType.StoredProcedure;
				cmdKill.Parameters.Add ("p_jobid", OracleDbType.Number).Value = handle;
				// With immediate = 1 and keep_master = 0 the job is aborted and its master table
				// removed, so it cannot be restarted.
				cmdKill.Parameters.Add ("p_immediate", OracleDbType.Number).Value = 1;
				cmdKill.Parameters.Add ("p_keep_master", OracleDbType.Number).Value = 0;
				cmdKill.Parameters.Add ("p_delay", OracleDbType.Number).Value =  1; // 1 second
				Trace.WriteLineIf (Global.trcDispatch.TraceInfo, trace_id_str + f + ": running dbms_datapump.stop_job(kill)");
				cmdKill.ExecuteNonQuery();
				f_ok = true;
			}catch(Exception exc){
				ora_error_code = Global.GetOraCode (exc);
				ora_error_text = exc.Message;
				if(exc.InnerException != null)
					ora_error_text += '\n' + exc.InnerException.Message;
				Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": OleDbException " + ora_error_text);
			}finally{
				if(cmdKill != null)
					cmdKill.Dispose();
			}
			if( ! f_ok)
				Trace.WriteLineIf (Global.trcDispatch.TraceError, trace_id_str + f + ": failed with " + ora_error_code);
			return f_ok;
		}
		internal static bool KillWithPower(OracleConnection p_conn, string p_owner, string p_jobname)
		{
		// only import/export jobs can end up in stillborn status, only when they're doing export/import (must be writing or cleaning up)
			if( ! (p_conn != null && (p_conn.State & ConnectionState.Open) == ConnectionState.Open)) {
				Trace.WriteLineIf (Global.trcDispatch.TraceWarning, "Job.KillWithPower: connection is invalid, this shouldn't happen");
				return false;
			}

			//Define db exec constants
			const string sqlKill = "drop table {0}.{1} purge"; // yes, this is magic with the DP master table, if it doesn't exist, we've been force-detached - time to go fix the job

			string f = string.Format("Job.KillWithPower[{0}.{1}@{2}]: ", p_owner, p_jobname, p_conn.Database);
			OracleCommand chkStateCmd = new OracleCommand(Global.SrcDatabase.API.SqlGetJobStatusByName, p_conn);
			if(Global.SrcDatabase.API.SqlGetJobStatusByNameIsDBA)
				chkStateCmd.Parameters.Add("p_owner", OracleDbType.Varchar).Value = p_owner;
			chkStateCmd.Parameters.Add("p_jobname", OracleDbType.Varchar).Value = p_jobname;
			// The state query decides whether the job is dead; any state other than UNDEFINED or
			// NOT RUNNING leaves the table untouched.
			string state = chkStateCmd.ExecuteScalar().ToString();
			if(state != "UNDEFINED" && state != "NOT RUNNING") {
				Trace.WriteLineIf (Global.trcDispatch.TraceWarning, f + "bad job state " + state + ", only kill UNDEFINED and NOT RUNNING jobs");
				return false;
			}
			// Owner and name are placed into DDL text without binding, so only plain unquoted
			// identifiers may reach the format call.
			if( ! IsPlainIdentifier(p_owner) || ! IsPlainIdentifier(p_jobname)) {
				Trace.WriteLineIf (Global.trcDispatch.TraceWarning, f + "invalid owner or job name, not dropping table");
				return false;
			}
			Trace.WriteLineIf (Global.trcDispatch.TraceInfo, f + "dropping table");
			chkStateCmd.Parameters.Clear();
			// The same command object is reused for the drop; its parameters are cleared first
			// because the DDL has no binds.
			chkStateCmd.CommandText = string.Format(sqlKill, p_owner, p_jobname);
			chkStateCmd.ExecuteNonQuery();
			Trace.WriteLineIf (Global.trcDispatch.TraceInfo, f + "exit success");
			return true;
		}

		static bool IsPlainIdentifier(string name)
		{
			// A letter followed by letters, digits, '_', '$' or '#'; no quotes, dots, spaces or
			// empty strings.
			return name != null && Regex.IsMatch(name, @"^[A-Za-z][A-Za-z0-9_$#]*$");
		}

		///<summary> Resume the job. </summary>
		internal bool Resume()
		{
			const string f = "Job.Resume";
			bool f_ok = false;
			OracleCommand cmdResume = null;
			try {
				cmdResume = new OracleCommand ("dbms_datapump.start_job", db_conn);
				cmdResume.CommandType = CommandType.StoredProcedure;
				cmdResume.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_handle;
				cmdResume.Parameters.Add ("p_skip_current", OracleDbType.Number).Value = 0;
				// From version 1102 on, extra start_job arguments are sent, but only when the
				// cluster has been turned off or a service name is set; with the cluster on and no
				// service name, the older short call is kept.
				if(Global.SrcDatabase.Version.GE (1102)){
					if(UseRAC && string.IsNullOrEmpty(ServiceName)) {
						// use old way
					}else{
						cmdResume.Parameters.Add ("p_abort_step", OracleDbType.Number).Value = 0;
						cmdResume.Parameters.Add ("p_cluster_ok", OracleDbType.Number).Value = UseRAC ? 1 : 0;
						// The service name is bound only when one is set; otherwise the argument
						// is left out.
						if(ServiceName != null)
							cmdResume.Parameters.Add ("p_service_name", OracleDbType.Varchar).Value = ServiceName;
					}
				}
				Trace.WriteLineIf (Global.trcDispatch.TraceInfo, trace_id_str + f + ": running dbms_datapump.start_job(noskip)");
				cmdResume.ExecuteNonQuery();
				f_ok = true;
			}catch(Exception exc){
				ora_error_code = Global.GetOraCode (exc);
				ora_error_text = exc.Message;
				if(exc.InnerException != null)
					ora_error_text += '\n' + exc.InnerException.Message;
				Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": OleDbException " + ora_error_text);
			}finally{
				if(cmdResume != null)
					cmdResume.Dispose();
			}
			if( ! f_ok)
				Trace.WriteLineIf (Global.trcDispatch.TraceError, trace_id_str + f + ": failed with " + ora_error_code);
			return f_ok;
		}

		///<summary> Book the job. </summary>
		internal bool Create(OracleConnection p_conn)
		{
			const string f = "Job.Create";
			if(Definition == null) {
				Trace.WriteLineIf (Global.trcDispatch.TraceError, trace_id_str + f + ": can't create: no job definition");
				return false;
			}
			if(db_conn == null)
				db_conn = p_conn;
			if(db_conn == null){
				Trace.WriteLineIf (Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed: connection is not initialized");
				CreationErrors = "Not connected";
				return false;
			}

			CreationErrors = null;
			bool f_ok = false;
			try{ // OleDbException, IndexOutOfRange (get_status: bad job handle), DataException (dump read error), DBConcurrencyException (job doesn't exist)
				Trace.WriteLineIf (Global.trcDispatch.TraceInfo, trace_id_str + f + ": booking");
				JobDefinition bookie = new JobDefinition();
				// The handle is stored before Describe, which reads the new job's description
				// through it.
				job_handle = bookie.Book(db_conn, Definition);

				f_ok = Describe();

			}catch(JobDefinition.JobBookingException exc){
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, job id: " + exc.JobId + ", reason: " + exc.Message);
				CreationErrors = exc.Message;
				string more;
				int err;
				if(get_last_error(out err, out more)) {
					Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, job id: " + exc.JobId + ", extended reason: " + more);
					CreationErrors += '\n' + more;
				}
				// A nonzero JobId means the booking got far enough to open a job, which must then
				// be removed rather than left behind.
				if(exc.JobId != 0) {
					Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": cleaning up failed job");
					JobDefinition.CleanupFailedJob(db_conn, exc.JobId);
				}
			}catch(Exception exc){
				// This local hides the ora_error_code field, so a create failure does not change
				// OraErrorCode.
				int ora_error_code = Global.GetOraCode (exc);
				switch (ora_error_code) {
				// ORA-31634 is reported with a short fixed message instead of the driver text.
				case InternalConstants.OraCode_JobAlreadyExists:
					Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed: Job already exists");
					CreationErrors = "Job already exists";
					break;
				default:
					Trace.WriteLineIf (Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed: " + exc.Message);
					CreationErrors = exc.Message;
					break;
				}
			}
			Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": exit " + (f_ok ? "success" : "failure"));
			return f_ok;
		}

		///<summary> Change degree of parallelism of an Export job. </summary>
		internal bool SetParallel()
		{
			const string f = "Job.SetParallel";
			if(job_handle == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, job_handle is null");
				return false;
			}
			if(db_conn == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, connection is null");
				return false;
			}
			// A degree below 1 is rejected before the call to the server.
			if(NewDegree < 1) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, wrong degree " + NewDegree);
				return false;
			}
			bool f_ok = false;
			OracleCommand cmdParallel = null;
			try {
				cmdParallel = new OracleCommand("dbms_datapump.set_parallel", db_conn);
				cmdParallel.CommandType = CommandType.StoredProcedure;
				cmdParallel.Parameters.Add("p_jobid", OracleDbType.Number).Value = job_handle;
				cmdParallel.Parameters.Add("p_degree", OracleDbType.Number).Value = NewDegree;
				Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": running dbms_datapump.set_parallel(" + NewDegree + ")");
				cmdParallel.ExecuteNonQuery();
				f_ok = true;
			}catch(Exception exc){
				ora_error_code = Global.GetOraCode (exc);
				ora_error_text = exc.Message;
				if(exc.InnerException != null)
					ora_error_text += '\n' + exc.InnerException.Message;
				Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": OleDbException " + ora_error_text);
			}finally{
				if(cmdParallel != null)
					cmdParallel.Dispose();
			}
			if( ! f_ok)
				Trace.WriteLineIf (Global.trcDispatch.TraceError, trace_id_str + f + ": failed with " + ora_error_code);
			return f_ok;
		}

		///<summary> Inject a message into the export job's log.. </summary>
		internal bool LogEntry()
		{
			const string f = "Job.LogEntry";
			if(job_handle == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, job_handle is null");
				return false;
			}
			if(db_conn == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, connection is null");
				return false;
			}
			if(string.IsNullOrEmpty(NewMsgText)) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, empty message");
				return false;
			}
			bool f_ok = false;
			OracleCommand cmdLogEntry = null;
			try {
				cmdLogEntry = new OracleCommand("dbms_datapump.log_entry", db_conn);
				cmdLogEntry.CommandType = CommandType.StoredProcedure;
				cmdLogEntry.Parameters.Add("p_jobid", OracleDbType.Number).Value = job_handle;
				cmdLogEntry.Parameters.Add("p_message", OracleDbType.Varchar).Value = NewMsgText;
				// Broadcast sends the message to attached clients as well as the log; without it,
				// log_file_only = 1 keeps it in the log file only.
				cmdLogEntry.Parameters.Add("p_log_file_only", OracleDbType.Number).Value = NewMsgBcast ? 0 : 1;
				Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": running dbms_datapump.log_entry");
				cmdLogEntry.ExecuteNonQuery();
				f_ok = true;
			}catch(Exception exc){
				ora_error_code = Global.GetOraCode (exc);
				ora_error_text = exc.Message;
				if(exc.InnerException != null)
					ora_error_text += '\n' + exc.InnerException.Message;
				Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": OleDbException " + ora_error_text);
			}finally{
				if(cmdLogEntry != null)
					cmdLogEntry.Dispose();
			}
			if( ! f_ok)
				Trace.WriteLineIf (Global.trcDispatch.TraceError, trace_id_str + f + ": failed with " + ora_error_code);
			return f_ok;
		}

		///<summary> Add a dump file to the export job. </summary>
		internal bool AddFile()
		{
			const string f = "Job.AddFile";
			if(job_handle == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, job_handle is null");
				return false;
			}
			if(db_conn == null) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, connection is null");
				return false;
			}
			if(string.IsNullOrEmpty(NewFileDir)) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, empty directory");
				return false;
			}
			if(string.IsNullOrEmpty(NewFileName)) {
				Trace.WriteLineIf(Global.trcDispatch.TraceWarning, trace_id_str + f + ": failed, empty file name");
				return false;
			}
			bool f_ok = false;
			OracleCommand cmdAddFile = null;
			try {
				cmdAddFile = new OracleCommand("dbms_datapump.add_file", db_conn);
				cmdAddFile.CommandType = CommandType.StoredProcedure;
				cmdAddFile.Parameters.Add("p_jobid", OracleDbType.Number).Value = job_handle;
				cmdAddFile.Parameters.Add("p_filename", OracleDbType.Varchar).Value = NewFileName;
				cmdAddFile.Parameters.Add("p_directory", OracleDbType.Varchar).Value = NewFileDir;
				// p_filesize is always bound as a string, even when empty, so that add_file
				// resolves to one specific overload; the size is filled in only when given.
				cmdAddFile.Parameters.Add("p_filesize", OracleDbType.Varchar).Value = DBNull.Value; // overload resolution workaround
				if( ! string.IsNullOrEmpty(NewFileSize))
					cmdAddFile.Parameters["p_filesize"].Value = NewFileSize;
				Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": running dbms_datapump.add_file");
				cmdAddFile.ExecuteNonQuery();
				f_ok = true;
			}catch(Exception exc){
				ora_error_code = Global.GetOraCode (exc);
				ora_error_text = exc.Message;
				if(exc.InnerException != null)
					ora_error_text += '\n' + exc.InnerException.Message;
				Trace.WriteLineIf(Global.trcDispatch.TraceError, trace_id_str + f + ": OleDbException " + ora_error_text);
			}finally{
				if(cmdAddFile != null)
					cmdAddFile.Dispose();
			}
			if( ! f_ok)
				Trace.WriteLineIf (Global.trcDispatch.TraceError, trace_id_str + f + ": failed with " + ora_error_code);
			return f_ok;
		}

		internal void OpenStatistics()
		{
			const string f = "Job.OpenStatistics";
			job_statistics = new JobStatistics();
			Trace.WriteLineIf(Global.trcDispatch.TraceInfo, trace_id_str + f + ": Opened stats for " + Key);
		}

		internal void CloseStatistics()
		{
			// Doing nothing when OpenStatistics was never called lets callers close statistics
			// without checking.
			if(job_statistics == null)
				return;
			const string f = "Job.CloseStatistics";
			// Statistics are taken from the last description and status snapshots, so a PollStatus
			// just before this call gives current numbers.
			job_statistics.Collect(xmlJobDescription, xmlJobStatus);
			Trace.WriteLineIf (Global.trcDispatch.TraceInfo, trace_id_str + f + ": Stats for " + Key + ": " + job_statistics.ToString());
		}
		//----------------------------------------------
	}
	//==============================================================================================
}
