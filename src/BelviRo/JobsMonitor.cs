/*
 * Tracks one database's jobs through a list of JobWorker objects, one per job key. A background
 * thread wakes on a poll timeout or a signal, queries the job list and reconciles the workers with
 * it: new jobs get a started worker, jobs missing from the list are set Detaching, and Finished
 * ones are removed. Pause, kill, resume and the other commands look up the worker by key and
 * forward to it, while CreateJob books a job on a new or finished worker. SyncObject guards the
 * worker list and the shared connection, and Lock, Unlock and TryLock expose it to other callers.
 */
using System.Threading;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

using Devart.Data.Oracle;

namespace BelviRo {

	internal class JobsMonitor {
		public  enum   JobRefreshFlag {Checking, Existing} ;
		private object SyncObject = new object () ;
		private string trcid = "JobsMonitor: " ;

		public JobsMonitor (Database p_db) {
			refresh_thread = new Thread (RefreshListThread) ;
			refresh_thread.IsBackground = true ;
			refresh_thread.Name = "JobsMonitorRefreshThread" ;

			database = p_db ;
			trc_info ("constructed " + refresh_thread.Name) ;
		}

		/// <summary>
		/// Returns the connection error without starting the thread. Setting
		/// Global.Signal_RefreshJobsList first makes the thread's first wait return at once, so the
		/// list loads without waiting a poll interval.
		/// </summary>
		public  string StartProcessing () {
			trc_err ("launching...") ;

			lock (SyncObject) {
				string err = open_conn_if_not_yet () ;
				if (err != null)
					return err ;

				trc_verb ("starting refresh thread") ;

				Global.Signal_RefreshJobsList.Set () ;
				refresh_thread.Start () ;
			}

			trc_verb ("launched") ;
			return null ;
		}


		/// <summary>
		/// The ManualResetEvent stays set, so the refresh thread exits at its next wait; the
		/// workers are stopped but remain in the list.
		/// </summary>
		public  void StopProcessing () {
			trc_info ("stopping...") ;

			lock (SyncObject) {
				// This shuts down entire subsystem
				Signal_StopMonitoring.Set () ;
				foreach (JobWorker w in workers)
					w.StopProcessing () ;
			}

			trc_info ("stopped") ;

		}

		/// <summary>
		/// Linear search that returns the first match. Monitor locks are re-entrant, so RefreshList
		/// can call this while it already holds SyncObject.
		/// </summary>
		private JobWorker find_worker (string job_key) {
			lock (SyncObject) {
				foreach (JobWorker w in workers)
					if (w.JobKey == job_key)
						return w ;
			}

			trc_info ("worker thread not found for key " + job_key) ;
			return null ;
		}

		public  void PauseJob (string job_key) {
			trc_info ("pausing job " + job_key) ;
			JobWorker worker = find_worker (job_key) ;
			if (worker != null)
				worker.PauseJob () ;
		}

		public void KillJob (string job_key) {
			trc_info ("killing job " + job_key) ;
			JobWorker worker = find_worker (job_key) ;
			if (worker != null)
				worker.KillJob () ;
		}

		public  void ResumeJob (string job_key) {
			trc_info ("resuming job " + job_key) ;
			JobWorker worker = find_worker (job_key) ;
			if (worker != null)
				worker.ResumeJob () ;
		}

		/// <summary>
		/// This, LogEntry and AddFile return false when no worker has the key, and otherwise return
		/// the worker's own result.
		/// </summary>
		public  bool SetParallel (string job_key, int degree) {
			trc_info ("setting parallelism to {0} for job {1}", degree, job_key) ;
			JobWorker worker = find_worker (job_key) ;
			return  worker != null && worker.SetParallel (degree) ;
		}

		public  bool LogEntry (string job_key, string msg, bool broadcast) {
			trc_info ("logentry to job {0}: \"{1}\", broadcast {2}", job_key, msg, broadcast) ;
			JobWorker worker = find_worker (job_key) ;
			return  worker != null && worker.LogEntry (msg, broadcast) ;
		}

		public  bool AddFile (string job_key, string dir, string file, string size) {
			trc_info ("adding dumpfile to job {0}: \"{1}\" : \"{2}\", size {3}", job_key, dir, file, size) ;
			JobWorker worker = find_worker (job_key) ;
			return  worker != null && worker.AddFile (dir, file, size) ;
		}

		/// <summary>
		/// An empty JobName skips the lookup, so a new worker is created. A worker whose job has
		/// not Finished makes this throw. The worker is checked again under the lock because a
		/// refresh or cleanup may have removed it after find_worker; in that case a new worker
		/// replaces it.
		/// </summary>
		public  void CreateJob (System.Xml.XmlElement xmljob) {
			string jobname = Global.GetNodeText (xmljob, "JobName") ;
			JobWorker worker = null ;

			trc_info ("creating job '{0}'", jobname) ;

			if ( ! string.IsNullOrEmpty (jobname)) {
				string key = Job.ComputeKey (database.TNS, database.Username, jobname) ;
				worker = find_worker (key) ;
			}
			if (worker != null  &&  worker.Action != Job.MonitoringStatus.Finished) {
				trc_err ("job '{0}' is already running, this should not happen", jobname) ;
				throw new System.ApplicationException ("Job is already running") ;
			}

			lock (SyncObject) {
				if (worker != null  &&  ! workers.Contains (worker))
					worker = null ;
				if (worker != null)
					trc_verb ("worker is found: {0}", worker.Desc()) ;
				else {
					trc_verb ("worker not found, adding") ;
					worker = new JobWorker (GetNextWorkerId (), database.TNS, database.Username, jobname) ;
					workers.Add (worker) ;
				}

				worker.BookJob (xmljob) ;

				trc_verb ("booked job, starting worker {0}", worker.Desc()) ;

				worker.StartProcessing () ;
			}
		}


		/// <summary>
		/// Static, so every monitor draws from the same sequence; GetNextWorkerId returns 1, then
		/// 2, and so on.
		/// </summary>
		private static volatile uint next_worker_id = 1 ;

		private Database         database ;
		private OracleConnection conn ;

		private Thread refresh_thread ;
		// It is accessed in critical sections among monitoring and worker threads both
		private List <JobWorker> workers = new List <JobWorker> () ;

		private ManualResetEvent Signal_StopMonitoring = new ManualResetEvent (false) ;
		private AutoResetEvent   Signal_CleanupDetached = new AutoResetEvent (false) ;

		/// <summary>
		/// These values must match the order of the wakeups array, because WaitAny returns an index
		/// that is compared against them.
		/// </summary>
		private enum WakeupSignal {AppExit, StopMonitoring, RefreshJobsList, CleanupDetached} ;


		private string exception_text (System.Exception x) {
			if (x.InnerException != null)
				return x.Message + '\n' + x.InnerException.Message ;

			return x.Message ;
		}

		/// <summary>
		/// trc always writes; the others write only when Global.trcDispatch enables their level.
		/// </summary>
		private void trc (string format, params object [] args)      { Trace.WriteLine (trcid + string.Format (format, args)) ; }
		private void trc_err (string format, params object [] args)  {if (Global.trcDispatch.TraceError  ) Trace.WriteLine (trcid + string.Format (format, args)) ;}
		private void trc_warn (string format, params object [] args) {if (Global.trcDispatch.TraceWarning) Trace.WriteLine (trcid + string.Format (format, args)) ;}
		private void trc_info (string format, params object [] args) {if (Global.trcDispatch.TraceInfo   ) Trace.WriteLine (trcid + string.Format (format, args)) ;}
		private void trc_verb (string format, params object [] args) {if (Global.trcDispatch.TraceVerbose) Trace.WriteLine (trcid + string.Format (format, args)) ;}


		private void RefreshListThread () {
			var wakeups = new WaitHandle [] {
				Global.Signal_AppExit,
				Signal_StopMonitoring,
				Global.Signal_RefreshJobsList,
				Signal_CleanupDetached
			} ;

			while (true) {
				int wakeup_signal = WaitHandle.WaitAny (wakeups, InternalConstants.JobListRefresh_PollInterval, false) ;

				if (wakeup_signal == WaitHandle.WaitTimeout) {
					trc_verb ("time to refresh") ;
				} else if (wakeup_signal == (int) WakeupSignal.AppExit || wakeup_signal == (int) WakeupSignal.StopMonitoring) {
					trc_warn ("exiting on singal {0}", wakeup_signal == (int) WakeupSignal.AppExit ? "AppExit" : "StopProcessing") ;
					break ;
				} else if (wakeup_signal == (int) WakeupSignal.CleanupDetached) {
					dispose_detached_workers () ;
				} else {
					trc_info ("work to do") ;
				}

				// TryLock gives up after a timeout, so a busy lock skips this round rather than
				// blocking. The refresh signal is reset only once the lock is held, so a request
				// that found the lock busy is not cleared.
				if (TryLock ()) {
					if (wakeup_signal == (int) WakeupSignal.RefreshJobsList)
						Global.Signal_RefreshJobsList.Reset () ;

					try {
						string err = RefreshList () ;
						if (err != null)
							trc_err ("refresh failed: " + err) ;
					} catch (System.Exception x) {
						// Releases the lock before rethrowing, which ends the thread.
						System.Threading.Monitor.Exit (SyncObject) ;
						trc ("refresh failed, re-throwing exception " + x.ToString ()) ;
						throw ;
					}
					Unlock () ;
				}
			}

			// Once the loop ends, the shared connection is disposed under the lock.
			lock (SyncObject) {
				if (conn != null  &&  (conn.State & ConnectionState.Open) == ConnectionState.Open) {
					var old_conn = conn ;
					conn = null ;
					old_conn.Dispose () ;
				}
			}

		}


		/// <summary>
		/// Mark and sweep: every worker is set Checking, each returned row marks or creates its
		/// worker, and leftover Checking workers are not in the list. For workers A, B (Finished)
		/// and C (running) with rows A and D, A stays, D is created and started, B is removed and C
		/// becomes Detaching. A command failure returns before any flag changes.
		/// </summary>
		internal string RefreshList () {
			trc_verb ("acquiring lock...") ;
			lock (SyncObject) {
				trc_info ("lock acquired, workers count {0}", workers.Count) ;

				string err = open_conn_if_not_yet () ;
				if (err != null)
					return err ;

				OracleCommand    cmd    = null ;
				OracleDataReader reader = null ;
				try {
					cmd = new OracleCommand (Global.SrcDatabase.API.SqlGetJobs, conn) ;
					reader = cmd.ExecuteReader () ;
				} catch (System.Data.OleDb.OleDbException oex) {
					if (reader != null)
						reader.Dispose () ;
					return exception_text (oex) ;
				} catch (System.Exception x) {
					return exception_text (x) ;
				}

				foreach (var worker in workers)
					worker.refresh_flag = JobRefreshFlag.Checking ;

				while (reader.Read ()) {
					string owner    = reader.GetString (0) ;
					string jobname  = reader.GetString (1) ;

					// The key uses the row's owner, unlike CreateJob, which uses
					// database.Username.
					string key = Job.ComputeKey (database.TNS, owner, jobname) ;
					var    worker = find_worker (key) ;

					if (worker != null)
						worker.refresh_flag = JobRefreshFlag.Existing ;
					else {
						worker = new JobWorker (GetNextWorkerId (), database.TNS, owner, jobname) ;
						worker.refresh_flag = JobRefreshFlag.Existing ;
						workers.Add (worker) ;
						trc_warn ("created worker {0} for {1}", worker.Desc(), key) ;

						worker.StartProcessing () ;
						trc_verb ("started worker " + worker.Desc()) ;
					}

					// Columns 2 to 4 go to SetDetails; NULL becomes an empty string.
					string state    = reader.IsDBNull (2) ? string.Empty : reader.GetString (2) ;
					string secsinst = reader.IsDBNull (3) ? string.Empty : reader.GetString (3) ;
					string delaysec = reader.IsDBNull (4) ? string.Empty : reader.GetString (4) ;

					worker.SetDetails (state, secsinst, delaysec) ;
				}

				reader.Dispose () ;
				cmd.Dispose () ;

				// Removal uses a second loop because removing from a List inside its foreach
				// throws InvalidOperationException.
				var  lost_detached_workers = new List <JobWorker> () ;

				foreach (var w in workers) {
					if (w.refresh_flag == JobRefreshFlag.Checking) {
						if (w.Action == Job.MonitoringStatus.Finished) {
							trc_info ("detached, marking for removal: worker {0}, job {1}", w.Desc(), w.JobKey) ;
							lost_detached_workers.Add (w) ;
						} else if (w.Action == Job.MonitoringStatus.Creating) {
							trc_info ("skipping worker {0}: it is creating job {1}", w.Desc(), w.JobKey) ;
							w.Action = Job.MonitoringStatus.Detaching ;
						} else {
							trc_info ("marking for detaching: worker {0}, job {1}", w.Desc(), w.JobKey) ;
							w.Action = Job.MonitoringStatus.Detaching ;
						}
					}
				}

				foreach (var w in lost_detached_workers) {
					trc_info ("removing from list worker {0}, job {1}", w.Desc(), w.JobKey) ;
					workers.Remove (w) ;
					w.StopProcessing () ;
				}
			}

			trc_verb ("exited, workers count " + workers.Count) ;
			return null ;
		}


		/// <summary>
		/// Runs on the refresh thread after DisposeDetached sets the event; Finished workers are
		/// removed and disposed rather than stopped.
		/// </summary>
		private void dispose_detached_workers () {
			trc_info ("disposing detached jobs") ;

			lock (SyncObject) {
				var removed_detached_workers = new List <JobWorker> () ;

				foreach (var w in workers) {
					if (w.Action == Job.MonitoringStatus.Finished) {
						trc_info ("detached, marking for removal: worker {0}, job {1}", w.Desc(), w.JobKey) ;
						removed_detached_workers.Add (w) ;
					}
				}

				foreach (var w in removed_detached_workers) {
					trc_warn ("de-listing worker {0}, job {1}", w.Desc(), w.JobKey) ;
					workers.Remove (w) ;
					w.Dispose () ;
				}

				trc_info ("finished, worker count is {0}", workers.Count) ;
			}
		}


		internal void DisposeDetached () {
			Signal_CleanupDetached.Set () ;
		}


		internal bool Present (string key) {
			bool present ;

			lock (SyncObject) {
				int indx = workers.FindIndex (w => w.JobKey == key) ;
				present = indx >= 0 ;
			}

			return present ;
		}

		internal void Lock ()      {System.Threading.Monitor.Enter (SyncObject) ;}
		internal void Unlock ()    {System.Threading.Monitor.Exit (SyncObject) ;}
		/// <summary>
		/// A true result must be paired with Unlock.
		/// </summary>
		internal bool TryLock ()   {return System.Threading.Monitor.TryEnter (SyncObject, InternalConstants.JobListRefresh_LockAttemptTimeout) ;}


		/// <summary>
		/// Callers hold SyncObject. An open connection is reused and a closed one is reopened; if
		/// reopening fails, it is disposed and replaced through GetNewConnection, whose error text
		/// is returned.
		/// </summary>
		private string open_conn_if_not_yet () {
			if (conn != null  &&  (conn.State & ConnectionState.Open) == ConnectionState.Open)
				return null ;

			string err = null ;

			if (conn != null) {
				trc_verb ("trying to reopen connection") ;
				try {
					conn.Open () ;
				} catch (System.Exception x) {
					conn.Dispose () ;
					conn = null ;
					trc_warn ("reopen failed: " + x.Message) ;
				}
			}

			if (conn == null) {
				trc_verb ("trying to obtaining a new connection") ;
				conn = database.GetNewConnection (out err) ;
				if (err != null)
					return err ;
			}

			return null ;
		}

		private static uint GetNextWorkerId () {
			return next_worker_id ++ ;
		}
	}
}
