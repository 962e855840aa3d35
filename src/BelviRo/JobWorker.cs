/*
 * Runs one background thread per monitored job. The thread drives a state machine kept in the
 * job's monitoringAction. Public methods, called from other threads, post a request into
 * PendingAction, call InterruptCurrentCommand, and sometimes start the thread. Each pass of the
 * loop first moves any pending request into Action. It then runs one Job call (Attach, PollStatus,
 * Pause, Kill, Resume, Create and others) and picks the next Action, until Action becomes
 * Finished. The worker keeps the connection made at construction: the loop closes it on exit and
 * Dispose disposes it. Job events go out through Global.jobEventsProcessor as the state changes.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Threading;
using System.Xml;

using System.Windows.Forms;
using Devart.Data.Oracle;


namespace BelviRo {
    class JobWorker : BelviRo.IDescribable, IDisposable {
        /// <summary>
        /// Prefix for every trace line, built from the thread name plus ": " in the constructor.
        /// </summary>
        private readonly string trcid;
        /// <summary>
        /// May be null when no connection could be made; the constructor only logs that, and this
        /// value is still handed to Attach and Create later.
        /// </summary>
        private readonly OracleConnection conn;
        private readonly Job job;

        /// <summary>
        /// Kept so that each Thread created by init_thread gets the same name.
        /// </summary>
        private readonly uint worker_id;
        private Thread thread;
        /// <summary>
        /// Written by StopProcessing on the caller's thread and read by the worker's abort handler,
        /// hence volatile; nothing in this class clears it once it is set.
        /// </summary>
        private volatile bool exit_now = false;

        public JobsMonitor.JobRefreshFlag refresh_flag;

        //
        // Properties
        //
        public string JobKey { get {
                if(job != null)
                    return this.job.Key;
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads and writes job.monitoringAction, so the loop's direct writes to that field and
        /// writes through this property change the same value.
        /// </summary>
        public Job.MonitoringStatus Action {
            get { return job.monitoringAction; }
            set { job.monitoringAction = value; }
        }

        /// <summary>
        /// A single request slot: a newer request overwrites an older one that the loop has not yet
        /// taken at the top of a pass.
        /// </summary>
        public Job.MonitoringStatus PendingAction {
            get { return job.pendingAction; }
            set { job.pendingAction = value; }
        }

        //
        // Methods
        //
        public string Desc() {
            return this.thread.Name;
        }

        #region trace functions
        /// <summary>
        /// Writes unconditionally, while the trc_* variants below write only when the matching
        /// Global.trcDispatch level is on.
        /// </summary>
        private void trc(string format, params object[] args) {
            Trace.WriteLine(trcid + string.Format(format, args));
        }

        private void trc_err(string format, params object[] args) {
            if(Global.trcDispatch.TraceError)
                Trace.WriteLine(trcid + string.Format(format, args));
        }

        private void trc_warn(string format, params object[] args) {
            if(Global.trcDispatch.TraceWarning)
                Trace.WriteLine(trcid + string.Format(format, args));
        }

        private void trc_info(string format, params object[] args) {
            if(Global.trcDispatch.TraceInfo)
                Trace.WriteLine(trcid + string.Format(format, args));
        }

        private void trc_verb(string format, params object[] args) {
            if(Global.trcDispatch.TraceVerbose)
                Trace.WriteLine(trcid + string.Format(format, args));
        }
        #endregion

        /// <summary>
        /// A Thread object cannot be started a second time once it has run, so a fresh one is built
        /// whenever none exists or the previous one has ended. IsBackground keeps it from holding
        /// the process open.
        /// </summary>
        private void init_thread(uint p_worker_id) {
            if(this.thread == null || !this.thread.IsAlive) {
                this.thread = new Thread(new ThreadStart(WorkerThread));
                this.thread.Name = string.Format("JobWorker{0}", p_worker_id);
                this.thread.IsBackground = true;
            }
        }

        public JobWorker(uint p_worker_id,
                string p_database,
                string p_owner,
                string p_name) {
            this.worker_id = p_worker_id;
            init_thread(this.worker_id);

            // Depends on init_thread having run first, because it reads the thread's name, e.g.
            // "JobWorker3: ".
            trcid = this.thread.Name + ": ";

            string cs;
            // cs receives the connection string, used here only in the error trace.
            this.conn = Databases.GetNewConnection(p_database, out cs);
            if(this.conn == null) {
                this.trc_err("couldn't connect: {0}", cs);
            }

            this.job = new Job(p_database, p_owner, p_name);
            // A new worker starts in Attaching, so its first pass attaches to an existing job
            // unless BookJob switches it to Creating before the thread starts.
            this.Action = Job.MonitoringStatus.Attaching;
        }

        /// <summary>
        /// Runs on the caller's thread and raises the job event right away, not through the worker
        /// loop.
        /// </summary>
        public void SetDetails(string job_op, string job_mode, string job_state) {
            this.job.SetDetails(job_op, job_mode, job_state);
            Global.jobEventsProcessor.RaiseJobEvent(this.job);
        }

        /// <summary>
        /// Stopping aborts the thread. The worker only closes conn when it exits, so conn is
        /// disposed here.
        /// </summary>
        public void Dispose() {
            if (this.thread != null) {
                StopProcessing();
            }
            if(this.conn != null) {
                this.conn.Dispose();
            }
        }

        public void StartProcessing() {
            this.trc_warn("starting");
            init_thread(this.worker_id);
            if(!this.thread.IsAlive) {
                this.thread.Start();
            }
        }

        /// <summary>
        /// exit_now is set before Abort so that the abort handler in WorkerThread sees it and
        /// leaves the loop instead of treating the abort as an interrupt.
        /// </summary>
        public void StopProcessing() {
            this.trc_warn("stopping");
            this.exit_now = true;
            if(this.thread.IsAlive) {
                this.trc_warn("thread is still alive, sending abort signal");
                this.thread.Abort();
            } else {
                this.trc_info("already stopped");
            }
        }

        /// <summary>
        /// Ignored once monitoring has Finished. Otherwise it posts the request and starts the
        /// thread if it is not running.
        /// </summary>
        public void PauseJob() {
            if(this.Action == Job.MonitoringStatus.Finished) {
                return;
            }
            this.PendingAction = Job.MonitoringStatus.PauseJob;
            this.job.InterruptCurrentCommand();
            init_thread(this.worker_id);
            if(!this.thread.IsAlive) {
                this.thread.Start();
            }
        }

        public void KillJob() {
            if(this.Action == Job.MonitoringStatus.Finished) {
                // After the worker has finished there is no loop to post to, so the kill runs on
                // the calling thread using conn, reopened if the worker closed it. Any exception
                // is only logged.
                this.trc_info("job is Finished, using KillWithPower");
                try {
                    // ConnectionState is a flags enum, so this tests the Open bit rather than
                    // comparing the whole value.
                    if(this.conn != null
                            && (this.conn.State & ConnectionState.Open) != ConnectionState.Open) {
                        this.conn.Open();
                    }
                    // Works from the owner and name, not from a job handle, so it does not need a
                    // live attach.
                    Job.KillWithPower(this.conn,
                        this.job.Owner,
                        this.job.Name);
                } catch(Exception ex) {
                    this.trc_warn("KillJob: exception in Job.KillWithPower: " + ex.Message);
                }
                return;
            }
            this.trc_info("marking for kill, current action {0}, status {1}",
                this.Action, this.job.Status);
            // Posted for the loop to take at its next pass; the KillJob case then kills the job
            // and either finishes or detaches.
            this.PendingAction = Job.MonitoringStatus.KillJob;
            this.job.InterruptCurrentCommand();
            init_thread(this.worker_id);
            if(!this.thread.IsAlive) {
                this.thread.Start();
            }
        }

        public void ResumeJob() {
            // Posts StartJob as the pending request, replacing any older one, and also sets
            // Action so a finished worker loop runs again.
            this.PendingAction = Job.MonitoringStatus.StartJob;
            this.Action = Job.MonitoringStatus.StartJob;
            this.job.InterruptCurrentCommand();
            init_thread(this.worker_id);
            if(!this.thread.IsAlive) {
                this.thread.Start();
            }
        }

        /// <summary>
        /// Accepted only while the loop is in steady Status polling, and returns false otherwise so
        /// the caller knows nothing was queued. It does not start the thread, so it relies on a
        /// running loop.
        /// </summary>
        public bool SetParallel(int degree) {
            if(this.Action != Job.MonitoringStatus.Status)
                return false;
            // The new value is stored on the job before the request is posted, so the worker finds
            // it when it takes the request.
            this.job.NewDegree = degree;
            this.PendingAction = Job.MonitoringStatus.SetParallel;
            this.job.InterruptCurrentCommand();
            return true;
        }

        public bool LogEntry(string msg, bool broadcast) {
            if(this.Action != Job.MonitoringStatus.Status)
                return false;
            // Message fields are filled before PendingAction is set, so the LogEntry step reads
            // complete values.
            this.job.NewMsgBcast = broadcast;
            this.job.NewMsgText = msg;
            this.PendingAction = Job.MonitoringStatus.LogEntry;
            this.job.InterruptCurrentCommand();
            return true;
        }

        public bool AddFile(string dir, string file, string size) {
            if (this.Action != Job.MonitoringStatus.Status)
                return false;
            // Same pattern as LogEntry: file data first, then the request.
            this.job.NewFileDir = dir;
            this.job.NewFileName = file;
            this.job.NewFileSize = size;
            this.PendingAction = Job.MonitoringStatus.AddFile;
            this.job.InterruptCurrentCommand();
            return true;
        }

        /// <summary>
        /// Must come before StartProcessing: it replaces the constructor's Attaching with Creating
        /// and drops any pending request, so the first pass creates the job.
        /// </summary>
        public void BookJob(XmlElement jobdef) {
            this.trc_verb("booking");
            this.job.Definition = jobdef;
            this.PendingAction = Job.MonitoringStatus.None;
            this.Action = Job.MonitoringStatus.Creating;
        }

        #region WorkerThread()
        /// <summary>
        /// Thread body. Each pass handles one Action; the Action value carries state between
        /// passes.
        /// </summary>
        private void WorkerThread() {
            this.trc_info("worker thread started");

            // attempts counts failed attaches that hit the two retryable errors. attached is true
            // while an attach attempt is in progress and is reset to false after a successful
            // Attach.
            uint attempts = 0;
            bool attached = false;
            bool skip_status = false;
            // The last error code seen, so a job event is raised when the code changes.
            int last_err = job.OraErrorCode;

            // Assigning Finished to job.monitoringAction in any case ends the loop after the
            // current pass.
            while(this.Action != Job.MonitoringStatus.Finished) {
                try {
                    this.trc_verb("action: current {0}, pending {1}", this.Action,
                        this.PendingAction);
                    // Only one request is taken per pass. A request posted while this pass runs
                    // waits for the next one.
                    if(this.PendingAction != Job.MonitoringStatus.None) {
                        this.Action = this.PendingAction;
                        this.PendingAction = Job.MonitoringStatus.None;
                    }

                    // Events are held back only while an attach retry is in progress with an
                    // unchanged error. Example: during retries 1 to 3 that hit the same
                    // JobDoesNotExist code, no event is raised.
                    if(!attached || attempts <= 0
                            || last_err != job.OraErrorCode) {
                        Global.jobEventsProcessor.RaiseJobEvent(this.job);
                    }
                    last_err = job.OraErrorCode;

                    switch(this.Action) {
                    case Job.MonitoringStatus.Attaching:
                        // Set before Attach so that, if the attach fails, the Status case that
                        // follows loops back to Attaching instead of settling into plain polling.
                        attached = true;
                        if(this.job.Attach(this.conn)) {
                            this.trc_info("attached, job_handle {0}",
                                this.job.Handle);
                            if(skip_status) {
                                // We were adding files: don't poll status first
                                this.Action = Job.MonitoringStatus.StartJob;
                            } else if(this.Action == Job.MonitoringStatus.Attaching) {
                                this.Action = Job.MonitoringStatus.Status;
                            }
                            attempts = 0;
                            attached = false;
                        } else if(this.job.OraErrorCode == InternalConstants.OraCode_JobDoesNotExist
                                    || this.job.OraErrorCode == InternalConstants.OraCode_InvalidOperation) {
                            // Trace with the limit of 3: failures 1, 2 and 3 each go to Status,
                            // which sends control back to Attaching; the 4th failure ends
                            // monitoring.
                            last_err = this.job.OraErrorCode;
                            attempts++;
                            if(attempts <= 3) {// Max attempts
                                this.trc_info("re-trying attach, attempt {0}", attempts);
                                this.Action = Job.MonitoringStatus.Status;
                            } else {
                                this.trc_warn("retry limit limit exceeded, quitting");
                                this.job.monitoringAction = Job.MonitoringStatus.Finished;
                            }
                        } else {
                            // Any other error code from Attach ends monitoring at once, with no
                            // retry.
                            this.trc_err("don't know how to handle error {0}, quitting",
                                 this.job.OraErrorCode);
                            this.job.monitoringAction = Job.MonitoringStatus.Finished;
                        }
                        break;

                    case Job.MonitoringStatus.Detaching:
                        // The Detach result is only traced; the loop ends either way.
                        if(this.job.Detach()) {
                            this.trc_info("detached");
                        }
                        this.job.monitoringAction = Job.MonitoringStatus.Finished;
                        break;

                    case Job.MonitoringStatus.Status:
                        if(this.job.PollStatus()) {
                            // Statistics opened at Create are closed here. The next pass detaches
                            // and then finishes.
                            if(this.job.Status == "COMPLETED") {
                                this.trc_warn("job has completed normally");

                                this.job.CloseStatistics();
                                this.Action = Job.MonitoringStatus.Detaching;

                            } else if(this.job.Status == "STOPPED") {
                                // A stopped job is still watched, so a later ResumeJob can act on
                                // it.
                                this.trc_warn("job is stopped, monitoring it");
                                this.Action = Job.MonitoringStatus.Status;

                            } else if(attached) {
                                this.trc_info("back to attach state");
                                this.Action = Job.MonitoringStatus.Attaching;

                            } else {
                                // Action stays Status, so the next pass polls again.
                                this.trc_info("status succeeded, job state {0}, looping",
                                    this.job.Status);
                            }
                        } else {
                            // Job handle is now invalid - it probably has completed
                            // and possibly detached itself.
                            if(this.job.OraErrorCode == InternalConstants.OraCode_InvalidHandle) {
                                // With an invalid handle, a job already known as COMPLETED ends
                                // the loop without a detach step. The break leaves the switch,
                                // skipping the attached check below.
                                if(this.job.Status == "COMPLETED") {
                                    this.trc_warn("job has completed, exiting");
                                    this.Action = Job.MonitoringStatus.Finished;
                                    break;
                                }

                                this.trc_verb("handle is invalid, re-attaching");
                                this.Action = Job.MonitoringStatus.Attaching;
                            }

                            // Lost connection with the running job.
                            if(attached) {
                                // Other poll failures lead back to Attaching only during an attach
                                // retry; otherwise Action stays Status and the next pass polls
                                // again.
                                this.trc_info("switching to attach");
                                this.Action = Job.MonitoringStatus.Attaching;
                            }
                        }
                        break;

                    case Job.MonitoringStatus.PauseJob:
                        // The status is captured before Pause changes it, and null becomes empty.
                        string prev_state = this.job.Status ?? string.Empty;
                        if(this.job.Pause()) {
                            this.trc_info("paused ok");
                        }
                        // A substring test: "IDLING" or "COMPLETING" matches. An empty status also
                        // matches, because IndexOf of an empty string returns 0, so an unknown
                        // status ends monitoring.
                        if("DEFINING/IDLING/COMPLETING".IndexOf(prev_state) >= 0) {
                            this.job.monitoringAction = Job.MonitoringStatus.Finished;
                        } else {
                            this.job.monitoringAction = Job.MonitoringStatus.Status;
                        }
                        break;

                    case Job.MonitoringStatus.KillJob:
                        // Same capture-before-call pattern as the pause step.
                        string prev_state2 = this.job.Status ?? string.Empty;
                        if(this.job.Kill()) {
                            this.trc_info("killed ok");
                        }
                        // For the listed states, or an empty status, the loop finishes right away;
                        // otherwise it goes through Detaching.
                        if("DEFINING/IDLING/COMPLETING".IndexOf(prev_state2) >= 0) {
                            this.job.monitoringAction = Job.MonitoringStatus.Finished;
                        } else {
                            this.job.monitoringAction = Job.MonitoringStatus.Detaching;
                        }
                        break;

                    case Job.MonitoringStatus.StartJob:
                        // The result is only traced; polling resumes either way.
                        if(this.job.Resume()) {
                            this.trc_info("resumed ok");
                        }
                        this.job.monitoringAction = Job.MonitoringStatus.Status;
                        break;

                    case Job.MonitoringStatus.Creating:
                        // OpenStatistics here is paired with CloseStatistics on completion in the
                        // Status case. A failed create ends the worker.
                        if(this.job.Create(this.conn)) {
                            this.trc_info("job is created, polling status");
                            this.job.OpenStatistics();
                            this.job.monitoringAction = Job.MonitoringStatus.Status;
                        } else {
                            this.trc_warn("failed to create job, quitting");
                            this.job.monitoringAction = Job.MonitoringStatus.Finished;
                        }
                        break;

                    case Job.MonitoringStatus.SetParallel:
                        if(this.job.SetParallel()) {
                            this.trc_info("set parallel ok");
                        }
                        this.job.monitoringAction = Job.MonitoringStatus.Status;
                        break;

                    case Job.MonitoringStatus.LogEntry:
                        if(this.job.LogEntry()) {
                            this.trc_info("write log entry ok");
                        }
                        this.job.monitoringAction = Job.MonitoringStatus.Status;
                        break;

                    case Job.MonitoringStatus.AddFile:
                        if (this.job.AddFile())
                            this.trc_info("add file ok");
                        this.job.monitoringAction = Job.MonitoringStatus.Status;
                        break;
                    } //end switch
                } // try
                catch(ThreadAbortException) {
                    // Abort is used both to stop the worker and to interrupt a blocking call so a
                    // new request is seen.
                    this.trc_info("abort exception");
                    // Without ResetAbort the exception would be raised again at the end of this
                    // catch block and the thread would end, losing the loop.
                    Thread.ResetAbort();

                    // The stop request has priority over any pending request.
                    if(this.exit_now) {
                        this.trc_verb("flag exit_now is set, exitting");
                        this.Action = Job.MonitoringStatus.Finished;
                        break;
                    }
                    // continue goes straight to the next pass, which moves the pending request
                    // into Action.
                    if(this.PendingAction != Job.MonitoringStatus.None) {
                        this.trc_verb("interrupted on PendingAction " + this.PendingAction);
                        continue;
                    }

                    // Any other abort is absorbed, and the loop carries on with the same Action.
                    this.trc_warn("ignoring unexpected ThreadAbortException: should use StopProcessing()");
                }
            }

            // The connection is owned by this worker and is closed when the loop ends. A failure
            // to close is ignored. It is disposed in Dispose, so it can be reopened later.
            if (this.conn != null) {
                if ((this.conn.State & ConnectionState.Open) == ConnectionState.Open) {
                    try {
                        this.conn.Close();
                    } catch {
                    }
                }
            }
            // A final event, so listeners see the end state after the connection is closed.
            Global.jobEventsProcessor.RaiseJobEvent(this.job);
            this.trc_info("worker thread quit");
        }
        #endregion
    }
}
