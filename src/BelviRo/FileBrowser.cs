/*
 * Holds the file browser's state and lists files: the bound file collection, the database and its
 * single connection, and the flags for initialization and running transfers. SetLinkAndDir
 * resolves the link and directory from the combos, and ReloadFileList lists that directory and
 * merges the result into the existing collection, so objects, their fetched info and the current
 * selection survive. FetchFileInfo runs a PL/SQL block from resources, optionally over a database
 * link, to classify a file and split its info lines. The rest formats sizes, summarizes the
 * selection and turns closing into hiding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Devart.Data.Oracle;

namespace BelviRo
{
    public partial class FileBrowser : Form
    {
        /// <summary>
        /// The grid's bound list; its dir and lnk record what is listed, and a null dir makes the
        /// file actions return early.
        /// </summary>
        private FileBrowserFiles fileBrowserFiles;
        private Database database;
        /// <summary>
        /// The form's one connection, replaced by Show when the database changes and passed to
        /// every server call.
        /// </summary>
        private OracleConnection conn;

        private bool show_has_initialized; // if true, prevents reloading comboboxes
        /// <summary>
        /// Set by get_or_put after a successful Prepare and cleared in FileTransferComplete; it
        /// blocks a second transfer and drives the button conditions.
        /// </summary>
        private bool filetransferIsInProgress;
        private ZenriLia.LogMessagesViewer lgv;

        /// <summary>
        /// lnk and dir from comboboxes
        /// </summary>
        private bool SetLinkAndDir()
        {
            // Returns true only when both cur_lnk and cur_dir are resolved; a failure after the
            // link step leaves cur_lnk set to the new link while cur_dir keeps its old value.
            if(oraDbLinksTbl == null) return false;
            if(cbxDbLinks.SelectedIndex < 0 || cbxDbLinks.SelectedIndex >= oraDbLinksTbl.Rows.Count) return false;
            int col = oraDbLinksTbl.Columns.IndexOf("LinkObj");
            if (col < 0 || col >= oraDbLinksTbl.Columns.Count) return false;
            if ((cur_lnk = oraDbLinksTbl.Rows[cbxDbLinks.SelectedIndex][col] as OraDbLink) == null) return false;
            if (cur_lnk.Directories == null) return false;
            // The directory is the row of the item shown: Mono sorts the bound items of cbxDirs
            // (Sorted), so its index need not be the table's.
            DataRowView dir_row = cbxDirs.SelectedItem as DataRowView;
            if (dir_row == null) return false;
            col = cur_lnk.Directories.Columns.IndexOf("DirObj");
            if (col < 0 || col >= cur_lnk.Directories.Columns.Count) return false;
            return (cur_dir = dir_row[col] as OraDirectory) != null;
        } // private bool SetLinkAndDir()
        private void btnListFiles_Click(object sender, EventArgs e)
        {
            ReloadFileList(true);
        }
        /// <summary>
        /// Returns without change when no link and directory resolve. New listings are merged into
        /// the existing objects by file name: for example, old {a 10, b 5} and new {a 10, c 3} mark
        /// a Unchanged, append c as Added, and leave b Deleted, so badMatches goes from 2 to 1 and
        /// b is removed. Keeping the old objects preserves their Infos and FileType, and lets
        /// bsFiles.IndexOf find the previously current file.
        /// </summary>
        private void ReloadFileList(bool preserve_selection_if_can)
        {
            if (!SetLinkAndDir()) return;
            FileBrowserFile curSelectedFile = null;
            if(preserve_selection_if_can) curSelectedFile = bsFiles.Current as FileBrowserFile;

            Cursor.Current = Cursors.WaitCursor;
            bsFiles.SuspendBinding();
            try
            {
                fileBrowserFiles.dir = cur_dir;
                fileBrowserFiles.lnk = cur_lnk;
                List<FileBrowserFile> newFiles = FileManager.ListDir(conn, fileBrowserFiles.dir, edtFileMask.Text, fileBrowserFiles.lnk.Name);
                #region rebind fileBrowserFiles as update/insert/delete
                Dictionary<string, FileBrowserFile> h = new Dictionary<string, FileBrowserFile>(fileBrowserFiles.Count);
                foreach (FileBrowserFile f in fileBrowserFiles)
                {
                    f.RowState = DataRowState.Deleted;
                    h.Add(f.FileName, f);
                }
                FileBrowserFile oldFile;
                // Counts the old entries not yet matched; each match lowers it, and whatever is
                // left is the number of Deleted entries to remove.
                int badMatches = fileBrowserFiles.Count;
                foreach (FileBrowserFile f in newFiles)
                {
                    if (h.TryGetValue(f.FileName, out oldFile))
                    {
                        if(f.FileSize == oldFile.FileSize) oldFile.RowState = DataRowState.Unchanged;
                        else
                        {
                            oldFile.RowState = DataRowState.Modified;
                            oldFile.FileSize = f.FileSize;
                        }
                        --badMatches;
                    }
                    else
                    {
                        f.RowState = DataRowState.Added;
                        fileBrowserFiles.Add(f);
                    }
                } // foreach (FileBrowserFile f in newFiles)
                h = null;
                if (badMatches > 0)
                {
                    // obsolete entries force our collection to keep more states we want (like Added entries)
                    // remove those obsolete to avoid bad user interface
                    for (int i = fileBrowserFiles.Count - 1; i >= 0 && badMatches > 0; i--)
                    {
                        // The walk runs from the end so that RemoveAt does not shift entries not
                        // yet visited, and it stops once all unmatched entries are gone; Added
                        // entries are skipped by their state.
                        if (fileBrowserFiles[i].RowState != DataRowState.Deleted) continue;
                        fileBrowserFiles.RemoveAt(i);
                        --badMatches;
                    }
                } // if (badMatches > 0)
                #endregion
            } // try
            catch (Exception ex)
            {
                MessageBox.Show(Global.ExceptionMessage(ex), "Couldn't list files");
            }
            bsFiles.ResumeBinding();
            
            // The previous current file is looked up by reference; with preserve_selection_if_can
            // false the lookup is for null.
            bsFiles.Position = bsFiles.IndexOf(curSelectedFile);
            // The grid's sort is applied again because added files are appended at the end of the
            // list.
            if(dgvFiles.SortOrder != SortOrder.None) dgvFiles.Sort(dgvFiles.SortedColumn, dgvFiles.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            // The buttons follow the listed directory, also when no row is selected to raise a
            // selection change (an empty directory).
            visCtlGroup.Evaluate();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Built once from the resource with carriage returns removed and wrapped in a begin/end
        /// block; $DBLINK is filled in per call.
        /// </summary>
        private static readonly string SqlGetDumpFileInfo = "begin " + Properties.Resources.GetDumpFileInfo.Replace("\r", string.Empty) + " end;";
        private void FetchFileInfo(OraDirectory dir, FileBrowserFile file, string link_name)
        {
            // The link name is pasted into the SQL text instead of bound as a parameter, so it is
            // limited to these characters; a null lnk makes Replace remove the placeholder, and
            // the block then runs without a link.
            if (!string.IsNullOrEmpty(link_name) && !Regex.IsMatch(link_name, @"^[A-Za-z0-9_$#.@\-]+$"))
                throw new ArgumentException("Invalid database link name: " + link_name);
            string lnk = link_name == null ? null : '@' + link_name;

            OracleCommand cmd = new OracleCommand();
                // lst returns up to 4000 characters of info lines and typ the file type code; the
                // file name and directory are bound as inputs.
                cmd.Parameters.Add("lst", OracleDbType.VarChar).Direction = ParameterDirection.Output;
                cmd.Parameters["lst"].Size = 4000;
                cmd.Parameters.Add("fnm", OracleDbType.VarChar).Value = file.FileName;
                cmd.Parameters.Add("dir", OracleDbType.VarChar).Value = dir.Directory;
                cmd.Parameters.Add("typ", OracleDbType.Number).Direction = ParameterDirection.Output;
                cmd.CommandText = SqlGetDumpFileInfo.Replace("$DBLINK", lnk);
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
            decimal ftype = (decimal)cmd.Parameters["typ"].Value;
            string info = cmd.Parameters["lst"].Value.ToString();
            // Type code 1 and 2 map to the two export kinds; any other value means not an export
            // file.
            file.FileType = ftype == 1 ? "DataPump Export" : ftype == 2 ? "Classic Export" : "Not an export file";
            if (file.Infos == null) file.Infos = new FileBrowserInfos();
            file.Infos.Clear();
            // Each line starts with a three-digit code: "012abc" gives code 12 and value "abc".
            // Lines of fewer than four characters, a prefix that does not parse, or a code of zero
            // or below leave ctl at or under 0 and are dropped.
            string[] lines = info.Split('\n');
            foreach(string line in lines)
            {
                int ctl = 0;
                string val;
                if(line.Length < 4) val = line;
                else if (!int.TryParse(line.Substring(0, 3), out ctl)) val = line.Substring(0, 3) + '/' + line.Substring(3);
                else val = line.Substring(3);
                if(ctl <= 0) continue;
                file.Infos.Add(new FileBrowserFileInfo(ctl, val));
            }
            // A negative size means unknown, so the length is fetched only then.
            if(file.FileSize < 0) file.FileSize = FileManager.GetFileLength(conn, dir.Directory, file.FileName);
        }

        /// <summary>
        /// Points the info grid at the current file's Infos, or at nothing when no file is current,
        /// then updates the buttons and the selection summary.
        /// </summary>
        private void dgvFileInfo_SelectionChanged(object sender, EventArgs e)
        {
            FileBrowserFile f = bsFiles.Position >= 0 && bsFiles.Position < bsFiles.Count ? bsFiles.Current as FileBrowserFile : null;
            bsFileInfo.DataSource = f == null ? null : f.Infos;
            visCtlGroup.Evaluate();
            RefreshSelectionInfo();
        }
        /// <summary>
        /// The count is formatted with group separators; only positive sizes are summed, so sizes
        /// 100, -1 and 50 give 150.
        /// </summary>
        private void RefreshSelectionInfo()
        {
            lblSelCount.Text = dgvFiles.SelectedRows.Count.ToString("#,0");
            ulong sz = 0;
            foreach (DataGridViewRow r in dgvFiles.SelectedRows)
            {
                FileBrowserFile f = r.DataBoundItem as FileBrowserFile;
                if (f == null) continue;
                if (f.FileSize <= 0) continue;
                sz += (ulong)f.FileSize;
            }
            lblSelSize.Text = Global.Num2Hum(sz);
        }

        /// <summary>
        /// The size column is found by its header text; a negative size shows as blank and the
        /// others in human-readable form.
        /// </summary>
        private void dgvFiles_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex >= dgvFiles.ColumnCount) return;
            if (dgvFiles.Columns[e.ColumnIndex].HeaderText != "File Size") return;
            if (e.Value == null) return;
            long sz = (long)e.Value;
            e.Value = sz < 0 ? string.Empty : Global.Num2Hum(sz);
            e.FormattingApplied = true;
        } // private void dgvFiles_CellFormatting(...)
        private void FileBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled and the form only hidden, so the same instance and its
            // connection are reused by the next Show.
            e.Cancel = true;
            this.Hide();
        }
    } // public partial class FileBrowser : Form
} // namespace BelviRo
