/*
 * Holds one snapshot of DataPump job figures, filled in one of three ways: Collect reads a job
 * description and a status XML element and sums per-worker and per-file counters, CollectFileStats
 * takes figures from the caller, and CollectJCFStats reads a job description and falls back to
 * Global.SrcDatabase for the version. Each filler that gets past its input check rewrites the
 * public fields, sets Valid, and then passes the object to AggregatedStats.Merge.
 */
using System;



using System.Xml;



namespace BelviRo



{
    /// <summary>

    /// This class represents a snapshot of DataPump job execution status.

    /// These data is collected during polling the status of running job.

    /// </summary>

    class JobStatistics



    {

        // status collected from xml r.final_status

        public string operation;

        public string mode;

        public string db_version;

        public string db_edition;

        public string platform;

        public decimal max_degree;

        public decimal completed_bytes;

        public decimal completed_objects;

        public decimal completed_rows;

        public decimal written_to_files_bytes;

        public decimal total_bytes;

        public decimal avg_bps;

        public decimal max_bps;



        /// <summary>
        /// Collect sets this to false first, so a call with a null element leaves it false while
        /// the other fields keep their earlier values.
        /// </summary>
        public bool Valid = false; // true if members are updated



        public override string ToString() {

            // Only the numeric counters are written; the text fields and the bps figures are left
            // out.
            return string.Format("max_degree {0}, completed_objects {1}, completed_rows {2}, completed_bytes {3}, written_to_files_bytes {4}, total_bytes {5}",

                max_degree, completed_objects, completed_rows, completed_bytes, written_to_files_bytes, total_bytes);

        }



        public void Collect(XmlElement xmlJobDescription, XmlElement xmlJobStatus) {

            Valid = false;

            // Null input returns before Merge, so nothing reaches AggregatedStats for this call.
            if (xmlJobDescription == null || xmlJobStatus == null)

                return;



            operation = Global.GetNodeText(xmlJobDescription, "operation");

            mode = Global.GetNodeText(xmlJobDescription, "job_mode");

            db_version = Global.GetNodeText(xmlJobDescription, "db_version");

            // The edition comes from Global.SrcDatabase, not from the XML.
            db_edition = Global.SrcDatabase.Version.Edition.ToString();

            platform = Global.GetNodeText(xmlJobDescription, "platform");

            max_degree = Global.GetNodeDecimal(xmlJobDescription, "max_degree", 0);

            // total bytes that should be exported by job

            total_bytes = Global.GetNodeDecimal(xmlJobStatus, "total_bytes", 0);



            // sum of all workers

            completed_bytes = completed_objects = completed_rows = 0;

            // The counters are reset to zero just above and then summed over every workers/worker
            // child, so workers reporting 100 and 250 completed bytes give 350, and no workers
            // gives 0.
            foreach (XmlNode worker in xmlJobStatus.SelectNodes("workers/worker")) {

                completed_bytes += Global.GetNodeDecimal(worker, "completed_bytes", 0);

                completed_objects += Global.GetNodeDecimal(worker, "completed_objects", 0);

                completed_rows += Global.GetNodeDecimal(worker, "completed_rows", 0);

            }



            // sum of all files

            written_to_files_bytes = 0;

            // Same summing over files/file children; avg_bps and max_bps are not set in this
            // method and keep their earlier values.
            foreach (XmlNode file in xmlJobStatus.SelectNodes("files/file")) {

                written_to_files_bytes += Global.GetNodeDecimal(file, "file_bytes_written", 0);

            }



            // Validity needs the four text fields but not db_edition or any counter.
            Valid = !string.IsNullOrEmpty(operation) && !string.IsNullOrEmpty(mode) &&

                !string.IsNullOrEmpty(db_version) && !string.IsNullOrEmpty(platform);



            // Merge runs whether or not Valid is true.
            AggregatedStats.Merge(this);

        }





        /// <summary>

        /// Collect statistics about files

        /// </summary>

        public void CollectFileStats(string mode, int objects_count, decimal total_bytes, decimal avg_bps, decimal max_bps) {



            operation = "FileManager";

            this.mode = mode;

            if (Global.SrcDatabase != null) {

                db_version = Global.SrcDatabase.Version.ToString();

                db_edition = Global.SrcDatabase.Version.Edition.ToString();

                platform = Global.SrcDatabase.Platform;

            } else {

                db_version = "Unknown";

                db_edition = "Unknown";

                platform = string.Empty;

            }

            max_degree = 1;

            completed_bytes = 0;

            completed_objects = objects_count;

            completed_rows = 0;

            written_to_files_bytes = 0;

            this.total_bytes = total_bytes;

            this.avg_bps = avg_bps;

            this.max_bps = max_bps;



            // Valid is set without any check, even when platform is empty because no source
            // database is known.
            Valid = true;

            AggregatedStats.Merge(this);

        }





        public void CollectJCFStats(XmlElement xmlJobDescription, string op_prefix) {

            // The space is always added, so operation is never empty and Valid rests on mode,
            // db_version and platform; a prefix of Export with Operation Full gives "Export Full".
            operation = op_prefix + ' ' + Global.GetNodeText(xmlJobDescription, "Operation");

            mode = Global.GetNodeText(xmlJobDescription, "Mode");

            db_version = Global.GetNodeText(xmlJobDescription, "Version");

            // An empty XML Version falls back to the source database version; a non-empty one
            // leaves db_edition at its earlier value.
            if (string.IsNullOrEmpty(db_version)) {

                db_version = Global.SrcDatabase.Version.ToString();

                db_edition = Global.SrcDatabase.Version.Edition.ToString();

            }

            // This is checked again after that fallback, so both an XML Version of 0.0 and an
            // empty database version end on the compatible version.
            if (string.IsNullOrEmpty(db_version) || db_version == "0.0") {

                // no usable version present, fall back to the compatible version of SrcDatabase

                db_version = Global.SrcDatabase.Compatible.ToString();

                db_edition = Global.SrcDatabase.Compatible.Edition.ToString();

            }

            platform = Global.SrcDatabase.Platform;



            max_degree = Global.GetNodeDecimal(xmlJobDescription, "ParallelDegree", 0);

            completed_bytes = 0;

            completed_objects = 0;

            completed_rows = 0;

            written_to_files_bytes = 0;

            total_bytes = 0;

            avg_bps = 0;

            max_bps = 0;



            Valid = !string.IsNullOrEmpty(operation) && !string.IsNullOrEmpty(mode) &&

                !string.IsNullOrEmpty(db_version) && !string.IsNullOrEmpty(platform);

            AggregatedStats.Merge(this);

        }

    }

}
