/*
 * Accumulates per-category job statistics in memory and folds them into an XML file on disk. Each
 * valid JobStatistics is merged under a key built from operation, mode, database version, edition
 * and platform, and Merge then sets Signal_UpdateStats. The background thread started by
 * StartProcessing wakes on that signal, reads the file, adds the in-memory figures to the stored
 * ones, clears memory and rewrites the file. SyncObject guards Stats and modified_since_last_save
 * between callers and that thread. A failed save puts the taken figures back into Stats and
 * retries after an error interval; the thread ends once Global.Signal_AppExit is set.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;

namespace BelviRo {
	/// <summary>
	/// Summary for one key: num_cases counts the merged jobs and weights the two running averages,
	/// the max fields keep the largest value seen, and the tot fields are plain sums.
	/// </summary>
	internal class AggregateStatsEntry {
		public           string      operation ;
		public           string      mode ;
		public           string      db_version ;
		public           string      db_edition ;
		public           string      platform ;
		public           uint        num_cases ;
		public           decimal     avg_degree ;
		public           decimal     max_degree ;
		public           decimal     avg_bps ;
		public           decimal     max_bps ;
		public           decimal     tot_completed_bytes ;
		public           decimal     tot_completed_objects ;
		public           decimal     tot_completed_rows ;
		public           decimal     tot_written_to_files_bytes ;
		public           decimal     tot_total_bytes ;

		public AggregateStatsEntry () {}
		/// <summary>
		/// Starts a one-case entry; the job's max_degree serves as both its maximum and its sample
		/// for the degree average, so avg_degree averages per-job maxima.
		/// </summary>
		public AggregateStatsEntry (JobStatistics stat) {
			operation = stat.operation ;
			mode      = stat.mode ;
			db_version= stat.db_version ;
			db_edition= stat.db_edition ;
			platform  = stat.platform ;
			num_cases = 1 ;

			avg_degree= max_degree = stat.max_degree ;
			avg_bps   = stat.avg_bps ;
			max_bps   = stat.max_bps ;

			tot_completed_bytes        = stat.completed_bytes ;
			tot_completed_objects      = stat.completed_objects ;
			tot_completed_rows         = stat.completed_rows ;
			tot_written_to_files_bytes = stat.written_to_files_bytes ;
			tot_total_bytes            = stat.total_bytes ;
		}

		/// <summary>
		/// Running mean: avg_bps 10 over 3 cases plus a job at 20 gives (10*3+20)/4 = 12.5.
		/// num_cases is incremented last because both averages need the old count.
		/// </summary>
		public void Merge (JobStatistics stat) {
			avg_degree= (avg_degree * num_cases + stat.max_degree) / (num_cases + 1) ;
			max_degree= Math.Max (max_degree, stat.max_degree) ;

			avg_bps = (avg_bps * num_cases + stat.avg_bps) / (num_cases + 1) ;
			max_bps = Math.Max (max_bps, stat.max_bps) ;

			tot_completed_bytes        += stat.completed_bytes ;
			tot_completed_objects      += stat.completed_objects ;
			tot_completed_rows         += stat.completed_rows ;
			tot_written_to_files_bytes += stat.written_to_files_bytes ;
			tot_total_bytes            += stat.total_bytes ;

			++num_cases ;
		}

		/// <summary>
		/// Case-weighted mean: 2 cases averaging 10 plus 3 averaging 20 give (20+60)/5 = 16. If
		/// both num_cases are 0, as for a stored entry with no num_cases node, the decimal division
		/// throws DivideByZeroException.
		/// </summary>
		public void Merge (AggregateStatsEntry stat) {
			avg_degree= (avg_degree * num_cases + stat.avg_degree * stat.num_cases) / (num_cases + stat.num_cases) ;
			max_degree= Math.Max (max_degree, stat.max_degree) ;

			avg_bps = (avg_bps * num_cases + stat.avg_bps * stat.num_cases) / (num_cases + stat.num_cases) ;
			max_bps = Math.Max (max_bps, stat.max_bps) ;

			tot_completed_bytes        += stat.tot_completed_bytes ;
			tot_completed_objects      += stat.tot_completed_objects ;
			tot_completed_rows         += stat.tot_completed_rows ;
			tot_written_to_files_bytes += stat.tot_written_to_files_bytes ;
			tot_total_bytes            += stat.tot_total_bytes ;

			num_cases += stat.num_cases ;
		}

 	}

	internal static class AggregatedStats {

		/// <summary>
		/// For ("EXPORT","FULL","19","EE","P") this gives "EXPORT.FULL;v19/EE;P"; the same key is
		/// used for Stats and for entries read from the file.
		/// </summary>
		public static string Key (string operation, string mode, string db_version, string db_edition, string platform) {
			return string.Format ("{0}.{1};v{2}/{3};{4}", operation, mode, db_version, db_edition, platform) ;
		}

		private static object SyncObject = new object () ;
		/// <summary>
		/// While false, UpdatePersistentStat does no file work at all.
		/// </summary>
		private static bool   modified_since_last_save = false ;
		private static Thread storage_thread ;
		/// <summary>
		/// AutoResetEvent: one Set releases a single wait and then resets, so several merges made
		/// before the thread wakes lead to one save.
		/// </summary>
		public  static AutoResetEvent Signal_UpdateStats = new AutoResetEvent (false);
		public  static Dictionary <string, AggregateStatsEntry> Stats = new Dictionary <string, AggregateStatsEntry> () ;
		private struct StorageMetadata {
			public string   version ;
			public DateTime update_dtm ;
		}


		/// <summary>
		/// The thread only runs after StartProcessing. Until then merges just collect in Stats, and
		/// the event stays set, so the thread's first wait returns at once.
		/// </summary>
		static AggregatedStats () {
			storage_thread = new Thread (StatUpdateThread) ;
			storage_thread.IsBackground = true ;
			storage_thread.Name = "Persistent storage updater" ;
		}

		/// <summary>
		/// Call once; a second Thread.Start throws ThreadStateException.
		/// </summary>
		public static void StartProcessing () {
			storage_thread.Start () ;
		}

		public static void Merge (JobStatistics stat) {
			if (!stat.Valid)
				return ;

			string key = Key (stat.operation, stat.mode, stat.db_version, stat.db_edition, stat.platform) ;

			lock (SyncObject) {
				AggregateStatsEntry prev_stat ;
				if (Stats.TryGetValue (key, out prev_stat))
					prev_stat.Merge (stat) ;
				else {
					prev_stat = new AggregateStatsEntry (stat) ;
					Stats.Add (key, prev_stat) ;
				}
				modified_since_last_save = true ;
			}

			if (modified_since_last_save)
				Signal_UpdateStats.Set () ;
		}


		/// <summary>
		/// Index 0 is AppExit and ends the loop; index 1 or WaitHandle.WaitTimeout runs a save. The
		/// save's return value becomes the next wait, so an error becomes a timed retry and a
		/// success goes back to waiting for a signal.
		/// </summary>
		private static void StatUpdateThread () {
			var wakeups = new WaitHandle [] {Global.Signal_AppExit, Signal_UpdateStats} ;

			Trace.WriteLineIf (Global.trcTracking.TraceWarning, "AggregatedStats.StatUpdateThread: Started. Waiting for events") ;

			int wait_interval = InternalConstants.Storage_Wait_Forever ;

			while (true) {
				Trace.WriteLineIf (Global.trcTracking.TraceVerbose, "AggregatedStats.StatUpdateThread: sleeping for " + wait_interval + " msec") ;

				int wakeup_signal = WaitHandle.WaitAny (wakeups, wait_interval, false) ;

				if (wakeup_signal == 0) {
					Trace.WriteLineIf (Global.trcTracking.TraceWarning, "AggregatedStats.StatUpdateThread: AppExit signalled, exiting") ;
					break ;
				}

				wait_interval = UpdatePersistentStat () ;
			}

			Trace.WriteLineIf (Global.trcTracking.TraceWarning, "AggregatedStats.StatUpdateThread: Finished") ;
		}


		/// <summary>
		/// Returns the next wait interval for the thread. FileShare.None makes the open fail with
		/// IOException while another handle holds the file, which selects the IO-error interval;
		/// any other exception selects the other-error interval.
		/// </summary>
		private static int UpdatePersistentStat () {
			if (!modified_since_last_save)
				return InternalConstants.Storage_Wait_Forever ;

			Trace.WriteLineIf (Global.trcTracking.TraceInfo, "AggregatedStats.UpdatePersistentStat: Started, storage file is " + Global.PersistentStorageFileName) ;

			StorageMetadata mdata ;
			Dictionary <string, AggregateStatsEntry> stored_stats ;
			System.Xml.XmlElement elm  ;
			// Stays null until the in-memory figures are taken, so a failure while opening or
			// reading restores nothing and leaves Stats and the modified flag as they were.
			Dictionary <string, AggregateStatsEntry> pending = null ;

			try {
				using (var rw_stream = new FileStream (Global.PersistentStorageFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None)) {

					elm = ReadStorage (rw_stream, out mdata, out stored_stats) ;

					// A missing or different Version is only logged; the file is then rewritten as
					// version "1".
					Trace.WriteLineIf (Global.trcTracking.TraceError && mdata.version != "1",
						"AggregatedStats.UpdatePersistentStat: wrong StatStructVersion: " + mdata.version + ", overwritting") ;

					Trace.WriteLineIf (Global.trcTracking.TraceInfo, "AggregatedStats.UpdatePersistentStat: Acquiring lock and merging stats...") ;

					// In-memory stats are cleared only after being merged into the loaded copy; if
					// writing then fails, the cleared figures are merged back into Stats so the
					// next attempt saves them.
					lock (SyncObject) {
						// The copy keeps the same entry objects so Stats can be cleared while a
						// restore stays possible. Stored entries are updated in place and new ones
						// are added by reference, so the snapshot's own figures remain unchanged.
						var snapshot = new Dictionary <string, AggregateStatsEntry> (Stats) ;
						MergeStats (stored_stats, snapshot) ;
						Stats.Clear () ;
						modified_since_last_save = false ;
						pending = snapshot ;
					}

					Trace.WriteLineIf (Global.trcTracking.TraceInfo, "AggregatedStats.UpdatePersistentStat: Merge completed, locks released") ;

					mdata.version = "1" ;
					mdata.update_dtm = DateTime.UtcNow ;

					// This runs outside the lock, so other threads can merge into the emptied
					// Stats during the disk write.
					WriteStorage (rw_stream, elm, mdata, stored_stats) ;
	
					rw_stream.Close () ;
				}
			} catch (System.IO.IOException oex) {
				Trace.WriteLineIf (Global.trcTracking.TraceWarning, "AggregatedStats.UpdatePersistentStat: IO error: "
					+ oex.Message + ", sleeping for " + InternalConstants.Storage_Time2Wait_On_IO_Error + " msec") ;
				RestorePending (pending) ;
				return InternalConstants.Storage_Time2Wait_On_IO_Error ;
			} catch (Exception generr) {
				Trace.WriteLineIf (Global.trcTracking.TraceWarning, "AggregatedStats.UpdatePersistentStat: Error: "
					+ generr.Message + ", sleeping for " + InternalConstants.Storage_Time2Wait_On_Other_Error + " msec") ;
				RestorePending (pending) ;
				return InternalConstants.Storage_Time2Wait_On_Other_Error ;
			}

			Trace.WriteLineIf (Global.trcTracking.TraceInfo, "AggregatedStats.UpdatePersistentStat: finished") ;
			return InternalConstants.Storage_Wait_Forever ;
		}


		/// <summary>
		/// Merges a failed save's figures back into Stats, along with anything recorded since the
		/// snapshot, and flags them unsaved so the timed retry writes them.
		/// </summary>
		private static void RestorePending (Dictionary <string, AggregateStatsEntry> pending) {
			if (pending == null)
				return ;
			lock (SyncObject) {
				MergeStats (Stats, pending) ;
				modified_since_last_save = true ;
			}
		}


		// Returns the "Statistics" node of the document
		private static System.Xml.XmlElement ReadStorage (Stream rw_stream, out StorageMetadata mdata, out Dictionary <string, AggregateStatsEntry> stored_stats) {

			Trace.WriteLineIf (Global.trcTracking.TraceInfo, "AggregatedStats.ReadStorage: started") ;

			mdata = new StorageMetadata () ;
			stored_stats = new Dictionary <string, AggregateStatsEntry> () ;

			var doc = new System.Xml.XmlDocument () ;
			// A null resolver keeps the load from fetching external resources.
			doc.XmlResolver = null ;
			try {
				// An empty or corrupt file leaves the document empty, and the code below rebuilds
				// the BelviRo/Statistics skeleton so the save replaces it.
				doc.Load (rw_stream);
			} catch (Exception generr) {
				Trace.WriteLineIf (Global.trcTracking.TraceError, "AggregatedStats.ReadStorage: doc is empty: doc.Load threw " + generr.Message) ;
			}

			// Finds or creates BelviRo and then Statistics below it; the Statistics element is
			// what WriteStorage clears and refills.
			var elm = (System.Xml.XmlElement) (doc.SelectSingleNode ("BelviRo") ?? doc.AppendChild (doc.CreateElement ("BelviRo"))) ;
			elm = (System.Xml.XmlElement) (elm.SelectSingleNode ("Statistics") ?? elm.AppendChild (doc.CreateElement ("Statistics"))) ;

			if ( !elm.HasAttribute ("CreateDtm")) {
				elm.SetAttributeNode ("CreateDtm", null).Value =
					XmlConvert.ToString (DateTime.UtcNow, XmlDateTimeSerializationMode.Utc) ;
			}


			mdata.version    = Global.GetNodeText (elm, "Version") ;
			mdata.update_dtm = Global.GetNodeDTM  (elm, "UpdateDtm") ;

			foreach (System.Xml.XmlNode node in elm.SelectNodes ("Entries/Entry")) {

				var stat = new AggregateStatsEntry () ;
				stat.operation      = Global.GetNodeText (node, "operation") ;
				stat.mode           = Global.GetNodeText (node, "mode") ;
				stat.db_version     = Global.GetNodeText (node, "db_version") ;
				stat.db_edition     = Global.GetNodeText (node, "db_edition") ;
				stat.platform       = Global.GetNodeText (node, "platform") ;
				stat.num_cases      = (uint) Global.GetNodeDecimal (node, "num_cases", 0) ;
				stat.avg_degree     = Global.GetNodeDecimal (node, "avg_degree", 0) ;
				stat.max_degree     = Global.GetNodeDecimal (node, "max_degree", 0) ;
				stat.avg_bps        = Global.GetNodeDecimal (node, "avg_bps", 0) ;
				stat.max_bps        = Global.GetNodeDecimal (node, "max_bps", 0) ;

				stat.tot_completed_bytes        = Global.GetNodeDecimal (node, "tot_completed_bytes", 0) ;
				stat.tot_completed_objects      = Global.GetNodeDecimal (node, "tot_completed_objects", 0) ;
				stat.tot_completed_rows         = Global.GetNodeDecimal (node, "tot_completed_rows", 0) ;
				stat.tot_written_to_files_bytes = Global.GetNodeDecimal (node, "tot_written_to_files_bytes", 0) ;
				stat.tot_total_bytes            = Global.GetNodeDecimal (node, "tot_total_bytes", 0) ;

				string key = Key (stat.operation, stat.mode, stat.db_version, stat.db_edition, stat.platform) ;


				// An entry lacking any key part is logged and skipped, so the next write drops it
				// from the file. A duplicate key makes Add throw ArgumentException, which reaches
				// the general catch in UpdatePersistentStat before any in-memory data is taken.
				if (string.IsNullOrEmpty (stat.operation)  ||  string.IsNullOrEmpty (stat.mode)  ||  string.IsNullOrEmpty (stat.db_version)  ||  string.IsNullOrEmpty (stat.db_edition)  ||  string.IsNullOrEmpty (stat.platform)) {
					Trace.WriteLineIf (Global.trcTracking.TraceError, "AggregatedStats.ReadStorage: bad entry: " + key) ;
					continue ;
				}
				
				stored_stats.Add (key, stat) ;
			}

			Trace.WriteLineIf (Global.trcTracking.TraceInfo, "AggregatedStats.ReadStorage: finished, read " + stored_stats.Keys.Count + " entries") ;
			return elm ;
		}


		/// <summary>
		/// Keys present in both dictionaries are combined in place by the case-weighted Merge;
		/// other keys are inserted as the same object.
		/// </summary>
		private static void MergeStats (Dictionary <string, AggregateStatsEntry> stored_stats, Dictionary <string, AggregateStatsEntry> new_stats) {
			foreach (string key in new_stats.Keys) {
				AggregateStatsEntry prev_stat ;
				if (stored_stats.TryGetValue (key, out prev_stat))
					prev_stat.Merge (new_stats [key]) ;
				else
					stored_stats.Add (key, new_stats [key]) ;
			}
		}

		private static void WriteStorage (Stream rw_stream, System.Xml.XmlElement elm, StorageMetadata mdata, Dictionary <string, AggregateStatsEntry> stored_stats) {
			Trace.WriteLineIf (Global.trcTracking.TraceInfo, "AggregatedStats.WriteStorage: started") ;

			System.Xml.XmlNode node ;

			// After this the element holds only Version, UpdateDtm and the entries in
			// stored_stats.
			elm.RemoveAll () ;

			Global.MergeNode (elm, "Version", mdata.version) ;
			Global.MergeNode (elm, "UpdateDtm", mdata.update_dtm) ;

			elm = Global.MergeNode (elm, "Entries") ;

			foreach (AggregateStatsEntry stat in stored_stats.Values) {
				node = elm.AppendChild (elm.OwnerDocument.CreateElement ("Entry")) ;

				Global.MergeNode (node, "operation", stat.operation) ;
				Global.MergeNode (node, "mode", stat.mode) ;
				Global.MergeNode (node, "db_version", stat.db_version) ;
				Global.MergeNode (node, "db_edition", stat.db_edition) ;
				Global.MergeNode (node, "platform", stat.platform) ;
				Global.MergeNode (node, "num_cases", stat.num_cases.ToString ()) ;
				Global.MergeNode (node, "avg_degree", stat.avg_degree.ToString ()) ;
				Global.MergeNode (node, "max_degree", stat.max_degree.ToString ()) ;
				Global.MergeNode (node, "avg_bps", stat.avg_bps.ToString ()) ;
				Global.MergeNode (node, "max_bps", stat.max_bps.ToString ()) ;

				Global.MergeNode (node, "tot_completed_bytes", stat.tot_completed_bytes.ToString ()) ;
				Global.MergeNode (node, "tot_completed_objects", stat.tot_completed_objects.ToString ()) ;
				Global.MergeNode (node, "tot_completed_rows", stat.tot_completed_rows.ToString ()) ;
				Global.MergeNode (node, "tot_written_to_files_bytes", stat.tot_written_to_files_bytes.ToString ()) ;
				Global.MergeNode (node, "tot_total_bytes", stat.tot_total_bytes.ToString ()) ;
			}

			// Writing starts at offset 0 of the same stream that was read, replacing the old
			// document in place.
			rw_stream.Seek (0, SeekOrigin.Begin) ;
			var   XMLWriter = new XmlTextWriter (rw_stream, Encoding.UTF8) ;
			elm.OwnerDocument.WriteTo (XMLWriter) ;
			rw_stream.SetLength (rw_stream.Position) ;
			XMLWriter.Flush () ;

			Trace.WriteLineIf (Global.trcTracking.TraceInfo, "AggregatedStats.WriteStorage: finished") ;
		}
	}
}
