/*
 * Copies a batch of files between a local folder and an Oracle server directory, in either
 * direction, on a background thread, and reports progress to bound UI through property-change
 * notifications. The caller fills in the public fields (files, destination, connection, options,
 * thread_ctl), then calls Prepare to check them and total the sizes, then StartTransfer.
 * StartTransfer runs TransferThread, which walks the files in order and calls TransferFile for
 * each one. TransferFile streams chunks through FileManager's TransferInit, chunk read/write and
 * TransferTerm calls and raises the byte counters. Progress and status strings are cached and
 * rebuilt after 750 ms unless forced, and every notification made from the worker thread,
 * including the final TransferCompleted event, is marshalled through thread_ctl.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Data.OleDb;

using Devart.Data.Oracle;

using ZenriLia;
using System.Data;

namespace BelviRo
{
    /// <summary>
    /// Holds state that the worker thread writes and the UI reads through properties: the current
    /// index, byte counters, start and stop times, and cached text.
    /// </summary>
    class FileTransferManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Gathers log entries for the run; its Errors and Warnings counts build the closing
        /// summary and the event's Succeeded value.
        /// </summary>
        public LogMessages lgm = new LogMessages();

        /// <summary>
        /// Keeps one PropertyChangedEventArgs per property name, so the notifications raised for
        /// every chunk reuse the same objects.
        /// </summary>
        Dictionary<string, PropertyChangedEventArgs> notify_args = new Dictionary<string, PropertyChangedEventArgs>();
        /// <summary>
        /// Does nothing when there are no subscribers. Otherwise it reuses or creates the args and
        /// raises the event on thread_ctl's thread if the caller is on another thread.
        /// </summary>
        private void notify_listeners(string property_name)
        {
            //-- Lazy properties
            if (PropertyChanged == null) return;
            
            PropertyChangedEventArgs ea;
            if (!notify_args.TryGetValue(property_name, out ea))
            {
                ea = new PropertyChangedEventArgs(property_name);
                notify_args.Add(property_name, ea);
            }

            if (thread_ctl != null && thread_ctl.InvokeRequired)  //-- In case some thing changes from worker thread
            {
                // Invoke is synchronous, so the worker waits until the UI handlers finish; each
                // chunk raises five of these.
                thread_ctl.Invoke(PropertyChanged, this, ea);
                return;
            }
            PropertyChanged(this, ea);
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        //-- Public
        public FileBrowser.FileBrowserFiles srcFiles = null;
        
        /// <summary>
        /// For a download, Path is the local folder that receives the files; for an upload,
        /// Directory names the Oracle directory (as Prepare checks).
        /// </summary>
        public OraDirectory dstDir = null;
        public bool delete_after_copy = false;
        public bool abort_on_error = false;
        public FileExistsAction whenFileExists = FileExistsAction.Skip;
        public enum FileExistsAction { Skip, Overwrite };
        public OperationType op_type = OperationType.Download;
        public enum OperationType { Download, Upload };

        public Control thread_ctl = null;  //-- Managed by a thread
        /// <summary>
        /// Read between files and between chunks, so a stop takes effect after the current chunk.
        /// If it is already set, Prepare throws.
        /// </summary>
        public volatile bool StopProcessing = false;

        public OracleConnection conn = null;

        JobStatistics transfer_stats = new JobStatistics();

        //-- stats
        int cur_idx = -1;
        /// <summary>
        /// -1 until the loop starts. Afterwards it is the index where the loop broke, or
        /// srcFiles.Count once every file has been visited.
        /// </summary>
        public int CurrentIndex { get { return cur_idx; } }
        /// <summary>
        /// Throws if srcFiles has not been set.
        /// </summary>
        public int AllFiles_Count
        {
            get { return srcFiles.Count; }
        }
        /// <summary>
        /// Lowered by the size of each skipped or failed file, so overall progress measures only
        /// the files that are really copied.
        /// </summary>
        ulong all_files_size = 0; //-- Computed by the master thread at start time
        /// <summary>
        /// Returns 0 when cur_idx is outside the list, for example before the first file or after
        /// the loop ends.
        /// </summary>
        public ulong ThisFile_Size
        {
            get
            {
                if (cur_idx < 0 || cur_idx >= srcFiles.Count)
                    return 0;

                return (ulong)srcFiles[cur_idx].FileSize;
            }
        }
        public ulong AllFiles_Size { get { return all_files_size; } }

        ulong thisfile_transferred_bytes = 0;
        /// <summary>
        /// Set only when a read returns no data. A skip, a stop or an exception leaves it false,
        /// which stops the source from being deleted.
        /// </summary>
        bool thisfile_completed = false;
        public ulong ThisFile_TransferredBytes { get { return thisfile_transferred_bytes; } }
        ulong allfiles_transferred_bytes = 0;
        public ulong AllFiles_TransferredBytes { get { return allfiles_transferred_bytes; } }

        //-- Thread initialized
        byte[] buf = new byte[FileManager.TRANSFER_CHUNK_SIZE];
        //-- Infrequently recomputed
        string thisfile_progresstext_val = null;
        DateTime thisfile_progresstext_compute_dtm = DateTime.MinValue;
        string allfiles_progresstext_val = null;
        DateTime allfiles_progresstext_compute_dtm = DateTime.MinValue;
        /// <summary>
        /// Minimum age of a cached progress string before an unforced read rebuilds it.
        /// </summary>
        readonly TimeSpan lazy_recompute_delay = new TimeSpan(0, 0, 0, 0, 750); // 750 milliseconds
        string format_status_val = null;
        DateTime format_status_compute_dtm = DateTime.MinValue;

        /// <summary>
        /// While running, stop_dtm is MinValue, so bps measures up to now and format_status reports
        /// the run as ongoing.
        /// </summary>
        DateTime start_dtm = DateTime.MinValue;
        DateTime stop_dtm = DateTime.MinValue;

        public string ThisFile_ProgressText
        {
            get { return lazy_get_ThisFile_ProgressText(false); }
        }
        /// <summary>
        /// Rebuilds when forced, when nothing is cached yet, or when the cache is older than 750
        /// ms. A read 300 ms after the last rebuild returns the old string.
        /// </summary>
        string lazy_get_ThisFile_ProgressText(bool force)
        {
            if (force || thisfile_progresstext_val == null || DateTime.Now - thisfile_progresstext_compute_dtm > lazy_recompute_delay)
            {
                thisfile_progresstext_val = format_progress(thisfile_transferred_bytes, ThisFile_Size);
                thisfile_progresstext_compute_dtm = DateTime.Now;
            }
            return thisfile_progresstext_val;
        }
        /// <summary>
        /// Forced read for callers that need the exact current figure.
        /// </summary>
        public string GetThisFile_ProgressText()
        {
            return lazy_get_ThisFile_ProgressText(true);
        }

        public string AllFiles_ProgressText
        {
            get { return lazy_get_AllFiles_ProgressText(false); }
        }
        string lazy_get_AllFiles_ProgressText(bool force)
        {
            if (force || allfiles_progresstext_val == null || DateTime.Now - allfiles_progresstext_compute_dtm > lazy_recompute_delay)
            {
                allfiles_progresstext_val = format_progress(allfiles_transferred_bytes, AllFiles_Size);
                allfiles_progresstext_compute_dtm = DateTime.Now;
            }
            return allfiles_progresstext_val;
        }
        public string GetAllFiles_ProgressText()
        {
            return lazy_get_AllFiles_ProgressText(true);
        }

        /// <summary>
        /// Renders the transferred bytes, the total and the rate through Global.Num2Hum.
        /// </summary>
        string format_progress(ulong transferred_bytes, ulong total_bytes)
        {
            ulong bps_val = bps(transferred_bytes, total_bytes);

            return string.Format("%%  {0} / {1} at {2}/sec", Global.Num2Hum(transferred_bytes), Global.Num2Hum(total_bytes), Global.Num2Hum(bps_val));
        }

        /// <summary>
        /// Elapsed time runs from the job's start to stop_dtm, or to now while running. Bytes above
        /// the total are capped at the total. Example: 52,428,800 bytes over 20 s gives
        /// 2,621,440/sec. Under 10 ms elapsed, the byte count is returned as it is.
        /// </summary>
        private ulong bps(ulong bytes_so_far, ulong bytes_total)
        {
            TimeSpan elapsed = (stop_dtm > DateTime.MinValue ? stop_dtm : DateTime.Now) - start_dtm;

            ulong ret_bytes_so_far = Math.Min(bytes_so_far, bytes_total);

            if (elapsed.TotalSeconds > 0.01)
                return (ulong)Math.Round((ret_bytes_so_far / elapsed.TotalSeconds));
            
            return ret_bytes_so_far;
        }

        public string TransferStatusText
        {
            get { return format_status(); }
        }
        /// <summary>
        /// Builds one of two texts: a finished summary, or a running line with a time-left
        /// estimate. The result is cached in format_status_val.
        /// </summary>
        string format_status()
        {
            string ret;
            // Read by the form's binding before the first batch is set up.
            if (srcFiles == null) return string.Empty;

            // Starts as the stop time and is replaced by the projected finish while running; it
            // drives the date suffix added at the end.
            DateTime est_finish_dtm = stop_dtm;

            bool is_finished = (stop_dtm >= start_dtm);

            //-- Final - no recomputation
            if (!is_finished && format_status_val!=null && DateTime.Now - allfiles_progresstext_compute_dtm <= lazy_recompute_delay)
                return format_status_val;
            
            if (stop_dtm >= start_dtm)
            {
                // op_type followed by "ed" gives "Downloaded" or "Uploaded". The rate is the total
                // size over the whole elapsed time.
                ret = string.Format("{0}ed {1} in {2} file(s). Started at {3}, finished at {4}, transfer rate {5}/sec",
                    op_type,
                    Global.Num2Hum(all_files_size), srcFiles.Count,
                    start_dtm.ToString("HH:mm on MMM d"), stop_dtm.ToString("HH:mm"),
                    Global.Num2Hum((ulong)bps(all_files_size,all_files_size)));
            }
            //-- On going transfer
            else
            {
                // Math.Min keeps "file N of M" from going past M once the loop index has moved
                // beyond the last file.
                ret = string.Format("{0} file {1} of {2}.  Started at {3}",
                    (op_type == OperationType.Download) ? "Downloading" : "Uploading",
                    Math.Min(this.CurrentIndex + 1, AllFiles_Count), AllFiles_Count, start_dtm.ToString("HH:mm on MMM d"));

                ulong bps_cur = bps(allfiles_transferred_bytes, all_files_size);
                ulong remaining_bytes = all_files_size - allfiles_transferred_bytes;

                TimeSpan est_remaining_dtm_span = new TimeSpan(0);
                if (bps_cur > 0 && remaining_bytes > 0)
                {
                    // Integer division of remaining bytes by the current rate, capped at
                    // Int32.MaxValue because the TimeSpan constructor takes int seconds. Example:
                    // 15,000,000 bytes at 2,000 bytes/sec is 7,500 s, shown as "2hr 5min".
                    ulong remaining_secs = remaining_bytes / bps_cur;
                    est_remaining_dtm_span = new TimeSpan(0, 0, (remaining_secs > Int32.MaxValue ? Int32.MaxValue : (int)remaining_secs));
                    est_finish_dtm = DateTime.Now + est_remaining_dtm_span;

                    ret += ", time left: " + ((est_remaining_dtm_span.Days > 0) ? string.Format("{0}days {1}hr", est_remaining_dtm_span.Days, est_remaining_dtm_span.Hours) :
                        (est_remaining_dtm_span.Hours > 0) ? string.Format("{0}hr {1}min", est_remaining_dtm_span.Hours, est_remaining_dtm_span.Minutes) :
                        (est_remaining_dtm_span.Minutes > 0) ? string.Format("{0}min {1}sec", est_remaining_dtm_span.Minutes, est_remaining_dtm_span.Seconds) :
                        (est_remaining_dtm_span.Seconds) + "sec") +
                        ", estimating completion at " + est_finish_dtm.ToString("HH:mm");
                }
            }

            // Adds the full date when the finish falls in a different year from the start, or just
            // month and day when only the day or month differs.
            if (est_finish_dtm > DateTime.MinValue && est_finish_dtm.Year != start_dtm.Year)
            {
                ret += " on " + est_finish_dtm.ToString("MMM d, yyyy");
            }
            else if (est_finish_dtm > DateTime.MinValue && 
                (est_finish_dtm.Day != start_dtm.Day || 
                 est_finish_dtm.Month != start_dtm.Month))
                {
                ret += " on " + est_finish_dtm.ToString("MMM d");
            }
           
            //-- Cache the value
            format_status_val = ret;
            format_status_compute_dtm = DateTime.Now;

            return format_status_val;
        }

        public string ThisFile_Name
        {
            // Empty when no file is current.
            get { return cur_idx < 0 || cur_idx >= srcFiles.Count ? string.Empty : srcFiles[cur_idx].FileName; }
        }

        /// <summary>
        /// Throws ArgumentException before any work if a required field is missing for the chosen
        /// direction, or if the connection is not open or permissions are wrong. It then fills
        /// unknown sizes and totals them. It may also throw from the size lookups.
        /// </summary>
        public void Prepare()
        {
            if (StopProcessing || thread_ctl == null || srcFiles== null || srcFiles.Count < 1 || srcFiles.dir == null
                || (op_type == OperationType.Download && string.IsNullOrEmpty(srcFiles.dir.Directory))
                || (op_type == OperationType.Upload && string.IsNullOrEmpty(srcFiles.dir.Path))
                || dstDir == null
                || (op_type == OperationType.Download && string.IsNullOrEmpty(dstDir.Path))
                || (op_type == OperationType.Upload && string.IsNullOrEmpty(dstDir.Directory))
                || conn == null)
                throw new ArgumentException("Transfer parameters where not setup properly");

            if ((conn.State & ConnectionState.Open) != ConnectionState.Open)
                throw new ArgumentException("Database connection is not open: " + conn.State);

            // This is the local folder in both directions (destination for a download, source for
            // an upload), but the read-only flag is only checked for downloads.
            DirectoryInfo dst_dir_info = new DirectoryInfo(op_type == OperationType.Download ? dstDir.Path : srcFiles.dir.Path);

            bool dst_dir_readonly = (dst_dir_info.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
            //-- Check required permissions
            if (op_type == OperationType.Download  && !srcFiles.dir.Readable) //-- Source Oracle dir (client folder)
                throw new ArgumentException("Source Oracle directory is not readable");
            else if (op_type == OperationType.Upload && !dstDir.Writable) //-- Dest Oracle dir (server folder)
                throw new ArgumentException("Destination Oracle directory is not writable");
            else if (op_type == OperationType.Download && dst_dir_readonly) //-- Dest filesystem folder, Download operation
                throw new ArgumentException("Destination filesystem directory is readonly");
                        
            //-- get clarify source sizes
            all_files_size = 0;
            // A negative FileSize means unknown. It is fetched from the server for a download and
            // read from the local file for an upload, and the value is stored back on the entry.
            foreach (FileBrowser.FileBrowserFile f in srcFiles)
            {
                if (f.FileSize < 0L)
                {
                    if (op_type == OperationType.Download)
                        f.FileSize = FileManager.GetFileLength(conn, srcFiles.dir.Directory, f.FileName);
                    else
                    {
                        FileInfo inf = new FileInfo(Path.Combine(srcFiles.dir.Path, f.FileName));
                        f.FileSize = inf.Length;
                    }
                }
                all_files_size += (ulong)Math.Max(0UL, (ulong)f.FileSize);
            }

            // Tells bound controls about the new totals before the thread starts.
            notify_listeners("AllFiles_Size");
            notify_listeners("AllFiles_Count");
        }

        /// <summary>
        /// A background thread does not keep the process alive on exit. Nothing here checks that
        /// Prepare ran, yet TransferThread relies on the sizes it computed.
        /// </summary>
        public void StartTransfer()
        {
            transferThread = new Thread(new ThreadStart(TransferThread));
            transferThread.IsBackground = true;
            transferThread.Name = "FTM " + DateTime.Now.ToString("mm:ss:ffff");
            transferThread.Start();
        }
        Thread transferThread = null;
        
        /// <summary>
        /// Runs on the worker thread. It resets the timers and counters, copies each file,
        /// optionally deletes the source, records errors per file, and always raises
        /// TransferCompleted at the end.
        /// </summary>
        public void TransferThread()
        {
            start_dtm = DateTime.Now;
            stop_dtm = DateTime.MinValue;

            allfiles_transferred_bytes = 0;
            lgm.Add(LogEntryType.Title, "Starting {0} of {1} file{2}", op_type.ToString(), srcFiles.Count, (srcFiles.Count == 1 ? string.Empty : "s"));
            lgm.Add(LogEntryType.Info, "Parameters: {0} existing files{1}{2}", this.whenFileExists, (delete_after_copy ? ", Move" : string.Empty), (abort_on_error ? ", Stop on error" : ", Continue on error"));

            string src_path_name = null;
            ulong sum_per_file_speeds = 0;
            ulong max_file_speed = 0;
            // The loop variable is the cur_idx field itself, so CurrentIndex, ThisFile_Size and
            // ThisFile_Name follow the loop.
            for (cur_idx = 0; !StopProcessing && cur_idx < srcFiles.Count; cur_idx++)
            {
                notify_listeners("CurrentIndex");
                try
                {
                    // For an upload this is the real local path, which the delete below uses. For
                    // a download it is only a display string for the log; removal passes the
                    // directory and name separately.
                    src_path_name = op_type == OperationType.Upload ? Path.Combine(srcFiles.dir.Path, srcFiles[cur_idx].FileName) : (srcFiles.dir.Directory + " : " + srcFiles[cur_idx].FileName);
                    lgm.Add(LogEntryType.Info, "{0}ing {1}", op_type, src_path_name);
                    TransferFile(cur_idx);
                    ulong this_file_bps = bps(thisfile_transferred_bytes, ThisFile_Size);
                    // The sum is divided by the file count to give the average speed handed to
                    // CollectFileStats, next to the maximum.
                    sum_per_file_speeds += this_file_bps;
                    max_file_speed = Math.Max(max_file_speed, this_file_bps);
                    // Runs only when TransferFile returned without throwing and copied the whole
                    // file; a skipped or stopped file keeps its original.
                    if (delete_after_copy && thisfile_completed)
                    {
                        if (op_type == OperationType.Upload)
                        {
                            lgm.Add(LogEntryType.Info, "Deleting {0}...", src_path_name);
                            File.Delete(src_path_name);
                        }
                        else
                        {
                            lgm.Add(LogEntryType.Info, "Removing {0}...", src_path_name);
                            FileManager.Remove(conn, srcFiles.dir.Directory, srcFiles[cur_idx].FileName);
                        }
                        lgm.Add(LogEntryType.Info, "ok");
                    }
                }
                catch (Exception ex)
                {
                    // Removes the failed file's size from the total so overall progress can still
                    // reach it. With abort_on_error, the message box is shown from the worker
                    // thread and the loop ends; otherwise the next file is tried.
                    all_files_size -= (ulong)Math.Max(0, srcFiles[cur_idx].FileSize);
                    notify_listeners("AllFiles_Size");
                    notify_listeners("AllFiles_ProgressText");

                    string msg_title = "Problem processing " + srcFiles[cur_idx].FileName;
                    string msg = Global.ExceptionMessage(ex, new string[] { @"^ORA-06512: at ""SYS.UTL_FILE""" });
                    lgm.Add(LogEntryType.Error, "Problem processing {0}:\n{1}", src_path_name, msg);
                    if (abort_on_error)
                    {
                        MessageBox.Show(msg, msg_title);
                        break;
                    }
                }
            }

            // Freezes the elapsed time used by every later bps call and switches format_status to
            // its finished form.
            stop_dtm = DateTime.Now;

            thisfile_transferred_bytes = 0;
            if (StopProcessing)
            {
                lgm.Add(LogEntryType.Warning, "Stopped by user");
            }
            else
            {
                // The suffix picks one of four cases: errors and warnings, errors only, warnings
                // only, or none.
                lgm.Add(LogEntryType.Info, "Processed {0} file{1} at {2}/sec{3}",
                                                   srcFiles.Count,
                                                   srcFiles.Count == 1 ? string.Empty : "s",
                                                   Global.Num2Hum(bps(allfiles_transferred_bytes, all_files_size)),
                                                   lgm.Errors > 0 && lgm.Warnings > 0 ? string.Format(" with {0} errors and {1} warnings", lgm.Errors, lgm.Warnings)
                                                               : lgm.Errors > 0 && lgm.Warnings == 0 ? string.Format(" with {0} errors", lgm.Errors)
                                                                       : lgm.Errors == 0 && lgm.Warnings > 0 ? string.Format(" with {0} warnings", lgm.Warnings)
                                                                               : string.Empty);

                //-- Collecting some statistics
                transfer_stats.CollectFileStats(op_type.ToString(), srcFiles.Count, (decimal)AllFiles_TransferredBytes, (decimal)sum_per_file_speeds / (decimal)srcFiles.Count, (decimal)max_file_speed);
            }

            // Raised after a stop or an abort as well, carrying the full log.
            OnTransferCompleted(new TransferCompletedEventArgs(lgm));
        }

        /// <summary>
        /// Copies one file chunk by chunk. The local FileStream and the server transfer handle are
        /// both released in finally, whether the copy succeeds, is skipped, is stopped or throws.
        /// </summary>
        void TransferFile(int idx)
        {
            Stream is_stm = null;
            string stream = null;
            try
            {
                thisfile_transferred_bytes = 0;
                thisfile_completed = false;
                notify_listeners("ThisFile_ProgressText");
                notify_listeners("ThisFile_Name");

                // The two flags are always opposite: an upload reads local and writes server, a
                // download the reverse.
                bool direct_copy = (op_type == OperationType.Upload);
                bool to_fs = (op_type == OperationType.Download);

                //-- idx-based --
                string file_name = srcFiles[idx].FileName;
                Int64 file_length = srcFiles[idx].FileSize;

                // Looks for the file on the destination side; && binds tighter than ||. With
                // Overwrite, control falls through, and the existing file is replaced through
                // FileMode.Create or the "wb" open.
                if (!to_fs && FileManager.FileExists(conn, dstDir.Directory, file_name) || to_fs && File.Exists(Path.Combine(dstDir.Path, file_name)))
                {
                    if (whenFileExists == FileExistsAction.Skip)
                    {
                        // Returning here still runs finally, with no streams open, but skips the
                        // "Transferred" log line and leaves thisfile_completed false.
                        all_files_size -= (ulong)Math.Max(0, srcFiles[idx].FileSize);
                        notify_listeners("AllFiles_Size");
                        notify_listeners("AllFiles_ProgressText");

                        lgm.Add(LogEntryType.Warning, "File exists, skipped");
                        return;
                    }
                }

                //-- Open streams
                if (direct_copy)
                {
                    // TransferInit returns a handle string that every later chunk call and
                    // TransferTerm need.
                    is_stm = new FileStream(Path.Combine(srcFiles.dir.Path, file_name), FileMode.Open, FileAccess.Read, FileShare.Read);
                    stream = FileManager.TransferInit(conn, dstDir.Directory, file_name, "wb");
                }
                else
                {
                    // FileMode.Create truncates an existing local file, so a stop or error
                    // part-way leaves a partial file behind.
                    is_stm = new FileStream(Path.Combine(dstDir.Path, file_name), FileMode.Create, FileAccess.Write, FileShare.Read);
                    stream = FileManager.TransferInit(conn, srcFiles.dir.Directory, file_name, "rb");
                }

                //-- Adjustable depending on the network speed
                if (buf == null) buf = new byte[FileManager.TRANSFER_CHUNK_SIZE];

                while (!StopProcessing)
                {
                    int read;
                    try
                    {
                        // A download pulls a server chunk into buf by ref; an upload reads from
                        // the local file.
                        read = !direct_copy ? FileManager.TransferReadChunk(conn, stream, ref buf) : is_stm.Read(buf, 0, buf.Length);
                    }
                    catch (OleDbException ex)
                    {
                        //-- ORA-01403: no data found marks the end of the server file
                        if (Global.GetOraCode(ex) != InternalConstants.OraCode_NoDataFound)
                            throw;
                        // Treated like a zero-byte read, so the loop ends as a normal completion.
                        read = 0;
                    }
                    // A read of zero or less means end of data and marks the file complete.
                    if (read <= 0)
                    {
                        thisfile_completed = true;
                        break; //-- OK
                    }

                    if (direct_copy)
                        FileManager.TransferWriteChunk(conn, stream, buf, read);
                    else
                        is_stm.Write(buf, 0, read);

                    // Both counters grow together, so overall progress includes the bytes of the
                    // current file.
                    thisfile_transferred_bytes += (ulong)read;
                    allfiles_transferred_bytes += (ulong)read;
                    notify_listeners("ThisFile_TransferredBytes");
                    notify_listeners("AllFiles_TransferredBytes");
                    notify_listeners("ThisFile_ProgressText");
                    notify_listeners("AllFiles_ProgressText");
                    notify_listeners("TransferStatusText");
                }
            }
            finally
            {
                if (is_stm != null)
                    is_stm.Dispose();

                // TransferTerm is skipped when the connection is no longer open.
                if (stream != null && (conn.State & ConnectionState.Open) == ConnectionState.Open)
                    FileManager.TransferTerm(conn, stream);
            }
            // Reached only when the loop ends without an exception, including after a stop.
            lgm.Add(LogEntryType.Info, "Transferred {0} at {1}/sec", Global.Num2Hum(thisfile_transferred_bytes), Global.Num2Hum(bps(thisfile_transferred_bytes, ThisFile_Size)));
        }

        internal class TransferCompletedEventArgs : EventArgs
        {
            public LogMessages Messages;

            public TransferCompletedEventArgs(LogMessages msgs) { Messages = msgs; }

            /// <summary>
            /// True when there is no log or the log holds no errors; warnings such as skipped files
            /// do not count.
            /// </summary>
            public bool Succeeded { get { return Messages == null || Messages.Errors == 0; } }
        }

        public event EventHandler<TransferCompletedEventArgs> TransferCompleted;
        /// <summary>
        /// Raises the event on thread_ctl's thread when called from the worker, in the same way as
        /// notify_listeners.
        /// </summary>
        protected virtual void OnTransferCompleted(TransferCompletedEventArgs e)
        {
            if (TransferCompleted == null) return;
            if (thread_ctl != null && thread_ctl.InvokeRequired)
                thread_ctl.Invoke(TransferCompleted, this, e);
            else
                TransferCompleted(this, e);
        }
               
    }
}
