/*
 * Loads Oracle directory objects that carry READ or WRITE grants, either locally or over a
 * database link, and merges them into a DataTable with one row per directory. GetList runs one
 * grouped query and builds an OraDirectory from each result row. MergeOracleDirectories calls
 * GetList, makes sure the table has its five columns, and marks every existing row Deleted. It
 * then switches matching rows to Unchanged or Modified and appends unknown directories as Added.
 * Change information ends up in the Status column, because AcceptChanges resets each row's own
 * RowState at the end.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;
using System.Collections.Generic;
using Devart.Data.Oracle;

namespace BelviRo
{
    /// <summary>
    /// Class for holding OracleDirectory and relating DBA privileges
    /// </summary>
    internal class OraDirectory
    {
        public const string ORADIR_MODE_RW = "RW";
        public const string ORADIR_MODE_RO = "R";
        public const string ORADIR_MODE_WO = "W";

        public string Directory
        {
            get { return name; }
            set { name = value; }
        }

        public string Mode
        {
            // Both flags give "RW", read only gives "R", write only gives "W", and neither gives
            // an empty string.
            get { return (CanRead && CanWrite) ? ORADIR_MODE_RW : (CanRead ? ORADIR_MODE_RO : (CanWrite ? ORADIR_MODE_WO : String.Empty)); }
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public bool Readable
        {
            get { return CanRead; }
            set { CanRead = value; }
        }

        public bool Writable
        {
            get { return CanWrite; }
            set { CanWrite = value; }
        }

        private string name;
        private string path;
        private bool CanRead;
        private bool CanWrite;

        public OraDirectory(string name, string path, bool can_read, bool can_write)
        {
            this.name = name;
            this.path = path;
            this.CanRead = can_read;
            this.CanWrite = can_write;
        }

        /// <summary>
        /// Expects the column order name, path, read flag, write flag, as GetList selects them; a
        /// flag counts as true only when its first character is 'Y'.
        /// </summary>
        public OraDirectory(OracleDataReader rdr)
        {
            this.name = rdr.GetString(0);
            this.path = rdr.GetString(1);
            this.CanRead = rdr.GetString(2)[0] == 'Y';
            this.CanWrite = rdr.GetString(3)[0] == 'Y';
        }

        public static List<OraDirectory> GetList(OracleConnection conn)
        {
            return GetList(conn, null);
        }

        public static List<OraDirectory> GetList(OracleConnection conn, string dblink)
        {
            // The link name is pasted into the SQL text, so it is limited to letters, digits and _
            // $ # . @ before use; null or empty means the local database.
            if (!String.IsNullOrEmpty(dblink) && !Regex.IsMatch(dblink, @"^[A-Za-z0-9_$#.@]+$"))
                throw new ArgumentException("Invalid database link name", "dblink");
            OracleCommand cmd = new OracleCommand();
            cmd.Connection = conn;
            // The join keeps only directories with at least one READ or WRITE grant. Per
            // directory, max(decode(...)) yields 'Y' when that privilege exists and nvl turns its
            // absence into 'N'; a READ-only grant gives can_read 'Y' and can_write 'N'.
            cmd.CommandText = @"SELECT dr.directory_name, dr.directory_path
     , nvl(max(decode(pr.privilege, 'READ',  'Y')), 'N') AS can_read
     , nvl(max(decode(pr.privilege, 'WRITE', 'Y')), 'N') AS can_write
  FROM all_directories$DBLINK dr, all_tab_privs$DBLINK pr
 WHERE dr.owner = pr.table_schema
   AND dr.directory_name = pr.table_name
   AND pr.privilege IN ('READ', 'WRITE')
 GROUP BY dr.owner, dr.directory_name, dr.directory_path
 ORDER BY dr.directory_name";
            // Each $DBLINK marker becomes "@link", so both views are read remotely, or is removed
            // for a local query.
            cmd.CommandText = cmd.CommandText.Replace("$DBLINK", String.IsNullOrEmpty(dblink) ? String.Empty : "@" + dblink);
            cmd.FetchSize = 100;
            OracleDataReader rdr = cmd.ExecuteReader();
            List<OraDirectory> list = new List<OraDirectory>();
            while (rdr.Read())
            {
                list.Add(new OraDirectory(rdr));
            }
            rdr.Close();
            return list;
        }

        public static string MergeOracleDirectories(OracleConnection conn, DataTable tbl, string dblink, bool delete_deleted, out int data_pump_dir_idx)
        {
            // Stays -1 on an early return or when no DATA_PUMP_DIR row is found.
            data_pump_dir_idx = -1;
            List<OraDirectory> ora_list = null;

            try
            {
                ora_list = OraDirectory.GetList(conn, dblink);
                // An empty result counts as success and leaves the table, including its Status
                // values, untouched.
                if (ora_list == null || ora_list.Count == 0)
                    return null;
            }
            catch (Exception e)
            {
                // Failures come back as a message string rather than an exception; null always
                // means success.
                return Global.ExceptionMessage(e);
            }
            int col_dir, col_acc, col_path, col_stat, col_obj;

            // Columns are found by name and created when missing, so an empty table or one from an
            // earlier merge both work.
            col_dir = tbl.Columns.IndexOf("Directory");
            if (col_dir == -1)
                col_dir = tbl.Columns.Add("Directory").Ordinal;
            col_acc = tbl.Columns.IndexOf("AccessMode");
            if (col_acc == -1)
                col_acc = tbl.Columns.Add("AccessMode").Ordinal;
            col_path = tbl.Columns.IndexOf("Path");
            if (col_path == -1)
                col_path = tbl.Columns.Add("Path").Ordinal;
            col_stat = tbl.Columns.IndexOf("Status");
            if (col_stat == -1)
                col_stat = tbl.Columns.Add("Status", typeof(int)).Ordinal;
            col_obj = tbl.Columns.IndexOf("DirObj");
            if (col_obj == -1)
                col_obj = tbl.Columns.Add("DirObj", typeof(OraDirectory)).Ordinal;

            // Only rows matched below are moved off Deleted, so any stale row keeps that mark.
            for (int i = 0; i < tbl.Rows.Count; i++)
                tbl.Rows[i][col_stat] = DataRowState.Deleted;
            // Bounds the search to the pre-merge rows, so rows appended in this loop are never
            // compared.
            int local_rows = tbl.Rows.Count;
            // Starts at the pre-merge row count and drops by one per match. With 3 old rows all
            // matched it reaches 0, and the deletion pass is skipped.
            int data_pump_dir_idx_tmp = tbl.Rows.Count;

            DataRow matching_row;
            DataRow data_pump_dir_row = null;
            int matching_row_index = -1;
            int row_index;

            foreach (OraDirectory od in ora_list)
            {
                matching_row = null;
                // The loop does not stop at the first hit, so duplicate names are all matched and
                // the last one sets matching_row_index.
                for (row_index = 0; row_index < local_rows; row_index++)
                {
                    if ((string)tbl.Rows[row_index][col_dir] == od.Directory)
                    {
                        matching_row_index = row_index;
                        matching_row = tbl.Rows[row_index];
                        matching_row[col_stat] = DataRowState.Unchanged;
                        // DirObj is replaced only when the path or mode differs, so Unchanged rows
                        // keep their earlier object.
                        if ((string)matching_row[col_path] != od.Path || (string)matching_row[col_acc] != od.Mode)
                        {
                            /* Modified in database */
                            matching_row[col_path] = od.Path;
                            matching_row[col_acc] = od.Mode;
                            matching_row[col_stat] = DataRowState.Modified;
                            matching_row[col_obj] = od;
                        }
                        data_pump_dir_idx_tmp--;
                    }
                }
                if (matching_row == null)
                {
                    /* Newly added row */
                    matching_row = tbl.Rows.Add();
                    matching_row[col_dir] = od.Directory;
                    matching_row[col_acc] = od.Mode;
                    matching_row[col_path] = od.Path;
                    matching_row[col_stat] = DataRowState.Added;
                    matching_row[col_obj] = od;
                    // New rows go after every existing row, so their index is the last one.
                    matching_row_index = tbl.Rows.Count - 1;
                }
                // The row is kept alongside the index so the position can be recomputed after
                // deletions shift rows.
                if ((string)matching_row[col_dir] == "DATA_PUMP_DIR")
                {
                    data_pump_dir_idx = matching_row_index;
                    data_pump_dir_row = matching_row;
                }
            }
            // Rows still marked Deleted are removed only when delete_deleted is set and the
            // countdown is above zero.
            if (delete_deleted && data_pump_dir_idx_tmp > 0)
            {
                /* Delete removed rows */
                for (int i = 0; i < tbl.Rows.Count; i++)
                    if ((int)tbl.Rows[i][col_stat] == (int)DataRowState.Deleted)
                        tbl.Rows[i].Delete();
            }
            // Commits the deletions and resets RowState on every remaining row, leaving Status as
            // the only record of what changed.
            tbl.AcceptChanges();
            if (data_pump_dir_row != null)
                data_pump_dir_idx = tbl.Rows.IndexOf(data_pump_dir_row);
            return null;
        }

        public static string MergeOracleDirectories(OracleConnection conn, DataTable tbl, string dblink, bool delete_deleted)
        {
            int tmp;
            // Calls the main overload and discards the DATA_PUMP_DIR index.
            return MergeOracleDirectories(conn, tbl, dblink, delete_deleted, out tmp);
        }

        public static string MergeOracleDirectories(OracleConnection conn, DataTable tbl, string dblink)
        {
            // Deletion of removed rows is on by default.
            return MergeOracleDirectories(conn, tbl, dblink, true);
        }

        public static string MergeOracleDirectories(OracleConnection conn, DataTable tbl)
        {
            // Queries the local database with deletion on.
            return MergeOracleDirectories(conn, tbl, null, true);
        }

    }
}
