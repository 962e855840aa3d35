/*
 * Keeps the dump, log and SQL files of a job being created. It receives controls built by the form
 * designer, and their events feed DetailsChanged, which checks the input and chooses what the Add
 * button does; apply_action then carries that out on the in-memory list. After each change,
 * files_changed rewrites the Files element of the job XML, asks the form to re-evaluate all
 * statuses and checks the input again, in that order. Files are judged against the form's shared
 * table of Oracle directories and their access modes. A new directory can be created from a
 * collapsible panel, after which that table is reloaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using Devart.Data.Oracle;

using ZenriLia;

namespace BelviRo
{
    /// <summary>
    /// The Files page of the job creation form: the dump, log and SQL files of the job, kept in a
    /// list of DataPumpFile shown in the grid and written to jobCreationForm.jobelm as
    /// Files/File elements (Directory, Name, Size, Type, Reuse; dump files carry no Type). It can
    /// also create a new Oracle directory.
    /// </summary>
    internal class JCF_Pg_Files : JobCreationFormPage
    {
        /// <summary>
        /// Owning form; it supplies the job element, connection, database version, directory table
        /// and status tree.
        /// </summary>
        private JobCreationForm jobCreationForm;
        private TextBox edtDataFileName;
        private TextBox edtDataFileSize;
        private MultiColumnComboboxWithRefresh cbxDataFileDir;
        private CheckBox ckbDataFileReuse;
        private RadioButton rbDataFile_Dmp;
        private RadioButton rbDataFile_Log;
        private RadioButton rbDataFile_Sql;
        private Button btnNewDirShow;
        private Button btnDataFileClearAll;
        private Button btnDataFileRecheck;
        private Button btnDataFileAdd;
        private Button btnDataFileClear;
        private TextBox edtNewDirName;
        private TextBox edtNewDirPath;
        private Button btnNewDirCreate;
        private Button btnNewDirCancel;
        private DataGridView dgvDataFiles;
        private SplitContainer splDataFileGrid;
        private BindingSource bsDataFiles;
        private Label lblDataFileSize;
        private Panel pnlDataFileOps;
        private DataGridViewCheckBoxColumn dgvDataFiles_Reuse;

        /// <summary>
        /// The page's own list of files; the grid shows it through bsDataFiles, and the job XML is
        /// rebuilt from it rather than read back.
        /// </summary>
        private DataPumpFiles files = new DataPumpFiles();

        /// <summary> Reuse of dump files needs 11.1; set per database version in LoadData. </summary>
        private bool reuse_supported = true;

        // What the Add button does for the current input.
        private enum FileAction { None, Add, Modify, Remove, Replace }
        /// <summary>
        /// Set by DetailsChanged and used by apply_action; action_file is the existing list entry
        /// the action applies to, and stays null for Add.
        /// </summary>
        private FileAction action = FileAction.None;
        private DataPumpFile action_file;

        // A size is a number of bytes, or of kilo-, mega- or gigabytes with K, M or G.
        private static readonly Regex reFileSize = new Regex(@"^\d+[KMG]?$");

        /// <summary>
        /// The block builds the CREATE DIRECTORY text itself. dbms_assert.simple_sql_name raises an
        /// error for a name that is not a simple SQL name, and each single quote in the path is
        /// doubled to keep the path one string literal, e.g. O'Hara becomes 'O''Hara'.
        /// </summary>
        private const string sqlCreateDirectory =
            "BEGIN EXECUTE IMMEDIATE 'CREATE DIRECTORY ' || dbms_assert.simple_sql_name(:p_name)"
            + " || ' AS ''' || replace(:p_path, '''', '''''') || ''''; END;";

        /// <summary>
        /// The controls come from the form designer; the constructor only stores them and wires
        /// their events.
        /// </summary>
        public JCF_Pg_Files(JobCreationForm jobCreationForm,
            TextBox edtDataFileName, TextBox edtDataFileSize,
            MultiColumnComboboxWithRefresh cbxDataFileDir, CheckBox ckbDataFileReuse,
            RadioButton rbDataFile_Dmp, RadioButton rbDataFile_Log, RadioButton rbDataFile_Sql,
            Button btnNewDirShow, Button btnDataFileClearAll, Button btnDataFileRecheck,
            Button btnDataFileAdd, Button btnDataFileClear,
            TextBox edtNewDirName, TextBox edtNewDirPath, Button btnNewDirCreate, Button btnNewDirCancel,
            DataGridView dgvDataFiles, SplitContainer splDataFileGrid, BindingSource bsDataFiles,
            Label lblDataFileSize, Panel pnlDataFileOps, DataGridViewCheckBoxColumn dgvDataFiles_Reuse)
        {
            this.jobCreationForm = jobCreationForm;
            this.edtDataFileName = edtDataFileName;
            this.edtDataFileSize = edtDataFileSize;
            this.cbxDataFileDir = cbxDataFileDir;
            this.ckbDataFileReuse = ckbDataFileReuse;
            this.rbDataFile_Dmp = rbDataFile_Dmp;
            this.rbDataFile_Log = rbDataFile_Log;
            this.rbDataFile_Sql = rbDataFile_Sql;
            this.btnNewDirShow = btnNewDirShow;
            this.btnDataFileClearAll = btnDataFileClearAll;
            this.btnDataFileRecheck = btnDataFileRecheck;
            this.btnDataFileAdd = btnDataFileAdd;
            this.btnDataFileClear = btnDataFileClear;
            this.edtNewDirName = edtNewDirName;
            this.edtNewDirPath = edtNewDirPath;
            this.btnNewDirCreate = btnNewDirCreate;
            this.btnNewDirCancel = btnNewDirCancel;
            this.dgvDataFiles = dgvDataFiles;
            this.splDataFileGrid = splDataFileGrid;
            this.bsDataFiles = bsDataFiles;
            this.lblDataFileSize = lblDataFileSize;
            this.pnlDataFileOps = pnlDataFileOps;
            this.dgvDataFiles_Reuse = dgvDataFiles_Reuse;

            // Every input of the file specification revalidates it.
            EventHandler changed = (sender, e) => DetailsChanged(sender);
            edtDataFileName.TextChanged += changed;
            edtDataFileSize.TextChanged += changed;
            cbxDataFileDir.ValueChanged += (sender, e) => DetailsChanged(sender);
            ckbDataFileReuse.CheckedChanged += changed;
            rbDataFile_Dmp.CheckedChanged += changed;
            rbDataFile_Log.CheckedChanged += changed;
            rbDataFile_Sql.CheckedChanged += changed;

            btnDataFileAdd.Click += (sender, e) => apply_action();
            btnDataFileClear.Click += (sender, e) => clear_input();
            // Clearing goes through files_changed so the Files element is removed and the statuses
            // are evaluated again.
            btnDataFileClearAll.Click += (sender, e) => { files.Clear(); files_changed(); };
            btnDataFileRecheck.Click += (sender, e) => recheck_files();

            // The new directory inputs sit in the split container's first panel, which stays
            // collapsed otherwise.
            btnNewDirShow.Click += (sender, e) => { splDataFileGrid.Panel1Collapsed = false; edtNewDirName.Focus(); };
            btnNewDirCancel.Click += (sender, e) => close_new_dir();
            btnNewDirCreate.Click += (sender, e) => create_directory();

            // Selecting a row copies that file into the inputs, so the Add button then offers
            // Remove or Modify for it.
            dgvDataFiles.RowEnter += (sender, e) => file_selected(e.RowIndex);
            // Rows also go when the list is rebound while the form is being built; the job
            // element exists only once the form is initialised.
            dgvDataFiles.RowsRemoved += (sender, e) => { if (jobCreationForm.jobelm != null) files_changed(); };
            dgvDataFiles.CellFormatting += dgvDataFiles_CellFormatting;

            cbxDataFileDir.RefreshButtonVisible = true;
            // The combobox's refresh button reloads its table through the form.
            cbxDataFileDir.ReloadData += (sender, e) => jobCreationForm.load_oracle_directories(cbxDataFileDir.Table);
        }

        #region JobCreationFormPage

        public void InitNewJob()
        {
            // Binds the grid to the list and the directory combobox to the form's shared directory
            // table, and starts with the new directory panel collapsed.
            bsDataFiles.DataSource = files;
            cbxDataFileDir.Table = jobCreationForm.oraDirsDataTable;
            cbxDataFileDir.DisplayMember = "Directory";
            splDataFileGrid.Panel1Collapsed = true;
            DetailsChanged(null);
        }

        public void LoadData()
        {
            // With no known database version, reuse is allowed; otherwise dbvers.GE(1101) decides.
            // The Reuse grid column is hidden when reuse is not supported.
            reuse_supported = jobCreationForm.dbvers == null || jobCreationForm.dbvers.GE(1101);
            dgvDataFiles_Reuse.Visible = reuse_supported;
            // Creating a directory needs a connection, so the button is enabled only while the
            // form holds one.
            btnNewDirShow.Enabled = jobCreationForm.conn != null;
            DetailsChanged(null);
        }

        public void Selected()
        {
            JobCreationForm.JobCreationItem item = files_item();
            // The operations panel follows the Enabled bit in the status of the Files item of the
            // form's tree.
            pnlDataFileOps.Enabled = (item.Status & JobCreationForm.ItemStatus.Enabled) == JobCreationForm.ItemStatus.Enabled;
            DetailsChanged(null);
            // Repaints the grid so CellFormatting colours its rows again against the current
            // directory list.
            dgvDataFiles.Invalidate();
        }

        public XmlElement GetXml()
        {
            // The page writes its part straight into jobelm in regenerate_xml, so it returns no
            // element here.
            return null;
        }

        public void LoadFromXml(XmlElement parent)
        {
            // Binding is suspended while the list is refilled and resumed after the last file.
            bsDataFiles.SuspendBinding();
            files.Clear();
            foreach (XmlNode nd in parent.SelectNodes("Files/File"))
            {
                // An empty or absent Type maps to DUMP_FILE, matching regenerate_xml, which writes
                // Type only for log and SQL files. Reuse counts only when its text is exactly
                // "true".
                string type = Global.GetNodeText(nd, "Type");
                files.Add(new DataPumpFile(
                    Global.GetNodeText(nd, "Directory"),
                    Global.GetNodeText(nd, "Name"),
                    Global.GetNodeText(nd, "Size"),
                    type.Length == 0 ? "DUMP_FILE" : type,
                    Global.GetNodeText(nd, "Reuse") == "true"));
            }
            bsDataFiles.ResumeBinding();
            DetailsChanged(null);
        }

        public void Clear()
        {
            // Empties the list, the inputs and the new directory panel, then removes the Files
            // element from the job.
            files.Clear();
            clear_input();
            close_new_dir();
            regenerate_xml();
        }

        public Boolean EvalStatus()
        {
            JobCreationForm.JobCreationItem item = files_item();
            JobCreationForm.ItemStatus old_status = item.Status;

            // Every file must pass file_is_valid; an empty list counts as valid.
            bool valid = true;
            foreach (DataPumpFile f in files)
                valid = valid && file_is_valid(f);

            if (valid)
                item.Status |= JobCreationForm.ItemStatus.Valid;
            else
                item.Status &= ~JobCreationForm.ItemStatus.Valid;
            // True only when the Valid bit flipped, which tells the caller that the tree item
            // changed.
            return old_status != item.Status;
        }

        /// <summary>
        /// Checks the file specification and sets the Add button to what it would do: add a new
        /// file, modify or remove the file of that name, or replace the job's log or SQL file.
        /// </summary>
        public void DetailsChanged(object sender)
        {
            // Worked example: dump file exp01.dmp in DATA_PUMP_DIR with size 2G. If the list holds
            // that file with size 2G and no reuse, the button offers Remove; if it holds it with
            // size 4G, it offers Modify; if it is not listed, it offers Add.
            string name = edtDataFileName.Text.Trim();
            string dir = cbxDataFileDir.Text.Trim();
            bool is_dump = rbDataFile_Dmp.Checked;
            // Size is ignored for log and SQL files even when the box still holds text.
            string size = is_dump ? edtDataFileSize.Text.Trim() : string.Empty;

            // Size and reuse apply to dump files only.
            edtDataFileSize.Enabled = lblDataFileSize.Enabled = is_dump;
            ckbDataFileReuse.Enabled = is_dump && reuse_supported;
            // Reuse counts only while the box is enabled, so a checked box on a log file, or when
            // reuse is unsupported, is ignored.
            bool reuse = ckbDataFileReuse.Enabled && ckbDataFileReuse.Checked;

            // A name must be a bare file name: no path separators, drive colon or quotes.
            bool name_ok = name.Length > 0 && name.IndexOfAny(new char[] { '/', '\\', ':', '\'', '"' }) < 0;
            // dir_access returns null for a directory that is not in the loaded list.
            bool dir_ok = dir.Length > 0 && dir_access(dir) != null;
            // Size is optional; otherwise it must be digits with an optional upper-case K, M or G.
            // For example, 500M passes, while 1.5G, 500MB and 500m fail.
            bool size_ok = size.Length == 0 || reFileSize.IsMatch(size);

            // Empty fields are not coloured as invalid; the button text reports them instead.
            edtDataFileName.BackColor = name_ok || name.Length == 0 ? JobCreationForm.ContentsValid : JobCreationForm.ContentsInvalid;
            cbxDataFileDir.BackColor = dir_ok || dir.Length == 0 ? JobCreationForm.ContentsValid : JobCreationForm.ContentsInvalid;
            edtDataFileSize.BackColor = size_ok ? JobCreationForm.ContentsValid : JobCreationForm.ContentsInvalid;

            // Resetting first means every failing check below leaves the Add button disabled.
            action = FileAction.None;
            action_file = null;
            string text;
            // The first failing check, in this order, names the problem on the button.
            if (name.Length == 0)
                text = "No file name";
            else if (!name_ok)
                text = "Invalid name";
            else if (dir.Length == 0)
                text = "No directory";
            else if (!dir_ok)
                text = "Unknown directory";
            else if (!size_ok)
                text = "Invalid size";
            else
            {
                string type = input_type();
                // The directory matches ignoring case and the name matches exactly.
                action_file = find_file(dir, name);
                if (action_file != null)
                {
                    // A listed entry of that name with another type blocks the action instead of
                    // being changed.
                    if (action_file.FileType != new DataPumpFile(dir, name, size, type, reuse).FileType)
                    {
                        text = "Type mismatch";
                    }
                    else if (action_file.FileSize == size && action_file.Reuse == reuse)
                    {
                        // Same size and reuse as the listed entry means the input repeats it.
                        // Selecting a row and pressing the button therefore removes that file.
                        action = FileAction.Remove;
                        text = "Remove";
                    }
                    else
                    {
                        // A different size or reuse setting updates the entry in place.
                        action = FileAction.Modify;
                        text = "Modify";
                    }
                }
                else
                {
                    // A job has one log file and one SQL file; another one replaces it.
                    action_file = is_dump ? null : find_file_of_type(type);
                    // A dump file is never replaced: a new dump name always adds a file.
                    action = action_file == null ? FileAction.Add : FileAction.Replace;
                    text = action_file == null ? "Add" : "Replace";
                }
            }
            btnDataFileAdd.Text = text;
            btnDataFileAdd.Enabled = action != FileAction.None;
            // The raw size text is used here, so text left in a disabled size box still shows the
            // Clear button.
            btnDataFileClear.Visible = name.Length > 0 || dir.Length > 0 || edtDataFileSize.Text.Length > 0;
        }

        public Boolean Valid
        {
            get
            {
                // Same test as EvalStatus, but it does not touch the tree item.
                foreach (DataPumpFile f in files)
                    if (!file_is_valid(f))
                        return false;
                return true;
            }
        }

        #endregion

        private JobCreationForm.JobCreationItem files_item()
        {
            // Assumes the tree has a Files node under [basic]; if either node is missing, this
            // throws.
            return (JobCreationForm.JobCreationItem)jobCreationForm.trvJobCreationItems.Nodes["[basic]"].Nodes["Files"];
        }

        private string input_type()
        {
            // Dump is the fallback when neither the log nor the SQL button is checked.
            return rbDataFile_Log.Checked ? "LOG_FILE" : rbDataFile_Sql.Checked ? "SQL_FILE" : "DUMP_FILE";
        }

        private DataPumpFile find_file(string dir, string name)
        {
            // Directories compare ignoring case; file names compare exactly.
            foreach (DataPumpFile f in files)
                if (string.Equals(f.DirName, dir, StringComparison.OrdinalIgnoreCase) && f.FileName == name)
                    return f;
            return null;
        }

        private DataPumpFile find_file_of_type(string type)
        {
            // Called only for log and SQL types; dump entries have a null FileTypeForXml and never
            // match.
            foreach (DataPumpFile f in files)
                if (f.FileTypeForXml == type)
                    return f;
            return null;
        }

        /// <summary>
        /// Access mode ("R", "W" or "RW") of an Oracle directory, null when it is not in the loaded
        /// list. While no list is loaded every directory is taken as usable.
        /// </summary>
        private string dir_access(string dir)
        {
            DataTable tbl = jobCreationForm.oraDirsDataTable;
            // For example, before any directories are loaded, DATA_PUMP_DIR gets RW and every file
            // passes file_is_valid.
            if (tbl == null || tbl.Rows.Count == 0)
                return OraDirectory.ORADIR_MODE_RW;
            foreach (DataRow row in tbl.Rows)
                if (string.Equals(Convert.ToString(row["Directory"]), dir, StringComparison.OrdinalIgnoreCase))
                    return Convert.ToString(row["AccessMode"]);
            return null;
        }

        /// <summary>
        /// A file is valid when its directory is known and gives the access the job needs: exports
        /// write all their files, imports read dump files and write the others.
        /// </summary>
        private bool file_is_valid(DataPumpFile f)
        {
            string access = dir_access(f.DirName);
            if (access == null)
                return false;
            // A dump file in a job whose Operation is not EXPORT is read; every other file is
            // written. An import's dump file needs R and its log file needs W; a directory with RW
            // satisfies both, because Contains looks for the single letter.
            bool reads = f.FileTypeForXml == null && Global.GetNodeText(jobCreationForm.jobelm, "Operation") != "EXPORT";
            return access.Contains(reads ? "R" : "W");
        }

        private void apply_action()
        {
            // Reads the inputs again; they match DetailsChanged's values, since every input change
            // reran it.
            string dir = cbxDataFileDir.Text.Trim();
            string name = edtDataFileName.Text.Trim();
            bool is_dump = rbDataFile_Dmp.Checked;
            string size = is_dump ? edtDataFileSize.Text.Trim() : string.Empty;
            bool reuse = ckbDataFileReuse.Enabled && ckbDataFileReuse.Checked;

            switch (action)
            {
                case FileAction.Add:
                    files.Add(new DataPumpFile(dir, name, size, input_type(), reuse));
                    break;
                case FileAction.Remove:
                    // action_file was found in the list by DetailsChanged.
                    files.Remove(action_file);
                    break;
                case FileAction.Modify:
                case FileAction.Replace:
                    // Edits the entry in place; ResetItem then makes the bound grid show that row
                    // again. For Replace, the old log or SQL file takes the new name and
                    // directory.
                    action_file.Modify(dir, name, size, input_type(), reuse);
                    int idx = bsDataFiles.IndexOf(action_file);
                    if (idx != -1)
                        bsDataFiles.ResetItem(idx);
                    break;
                default:
                    // With no action nothing changed, so files_changed is skipped.
                    return;
            }
            files_changed();
        }

        private void files_changed()
        {
            // The XML is rebuilt before statuses are evaluated, and DetailsChanged runs last so
            // the button reflects the new list. For example, right after Add the unchanged input
            // now finds the new file, and the button offers Remove.
            regenerate_xml();
            jobCreationForm.EvaluateAllStatuses();
            DetailsChanged(null);
        }

        /// <summary> Rebuilds the job's Files element from the list; no files, no element. </summary>
        private void regenerate_xml()
        {
            XmlElement jobelm = jobCreationForm.jobelm;
            // No job element exists before the form is initialised, so there is nothing to write.
            if (jobelm == null)
                return;
            // Every Files element is removed before a fresh one is written.
            foreach (XmlNode nd in jobelm.SelectNodes("Files"))
                jobelm.RemoveChild(nd);
            if (files.Count == 0)
                return;

            XmlElement files_elm = (XmlElement)jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("Files"));
            foreach (DataPumpFile f in files)
            {
                XmlElement file_elm = (XmlElement)files_elm.AppendChild(jobelm.OwnerDocument.CreateElement("File"));
                Global.MergeNode(file_elm, "Directory", f.DirName);
                Global.MergeNode(file_elm, "Name", f.FileName);
                // An empty size, the dump type and reuse off are left out, so a plain dump file
                // has only Directory and Name.
                if (!string.IsNullOrEmpty(f.FileSize))
                    Global.MergeNode(file_elm, "Size", f.FileSize);
                if (f.FileTypeForXml != null)
                    Global.MergeNode(file_elm, "Type", f.FileTypeForXml);
                if (f.Reuse)
                    Global.MergeNode(file_elm, "Reuse", "true");
            }
        }

        private void clear_input()
        {
            edtDataFileName.Clear();
            edtDataFileSize.Clear();
            // Both the text and the selection are cleared so the combobox shows no directory.
            cbxDataFileDir.Text = string.Empty;
            cbxDataFileDir.ClearSelection();
            ckbDataFileReuse.Checked = false;
            // Resets to the default dump type; the final DetailsChanged also covers inputs that
            // were already empty.
            rbDataFile_Dmp.Checked = true;
            DetailsChanged(null);
        }

        private void file_selected(int row_index)
        {
            // Indexes outside the list and rows without a bound file are ignored.
            if (row_index < 0 || row_index >= files.Count)
                return;
            DataPumpFile f = dgvDataFiles.Rows[row_index].DataBoundItem as DataPumpFile;
            if (f == null)
                return;
            // The three tests are exclusive, so exactly one button ends up checked.
            rbDataFile_Dmp.Checked = f.FileTypeForXml == null;
            rbDataFile_Log.Checked = f.FileTypeForXml == "LOG_FILE";
            rbDataFile_Sql.Checked = f.FileTypeForXml == "SQL_FILE";
            edtDataFileName.Text = f.FileName;
            cbxDataFileDir.Text = f.DirName;
            edtDataFileSize.Text = f.FileSize;
            ckbDataFileReuse.Checked = f.Reuse;
            DetailsChanged(null);
        }

        private void dgvDataFiles_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= files.Count)
                return;
            DataPumpFile f = dgvDataFiles.Rows[e.RowIndex].DataBoundItem as DataPumpFile;
            if (f != null)
                e.CellStyle.BackColor = file_is_valid(f) ? JobCreationForm.ContentsValid : JobCreationForm.ContentsInvalid;
        }

        /// <summary> Reloads the directories from the database and checks the files against them. </summary>
        private void recheck_files()
        {
            // The wait cursor covers the synchronous reload and is restored before any error box.
            Cursor prev = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            string err = jobCreationForm.load_oracle_directories(jobCreationForm.oraDirsDataTable);
            Cursor.Current = prev;
            if (err != null)
                MessageBox.Show(err, "Problem loading Oracle directories");
            // Repainting, status evaluation and input checks run even when the reload failed,
            // against whatever the table then holds.
            dgvDataFiles.Invalidate();
            jobCreationForm.EvaluateAllStatuses();
            DetailsChanged(null);
        }

        private void close_new_dir()
        {
            edtNewDirName.Clear();
            edtNewDirPath.Clear();
            splDataFileGrid.Panel1Collapsed = true;
        }

        /// <summary>
        /// Creates the Oracle directory named in the new directory panel; its creator gets read
        /// and write on it. On success the directory list is reloaded and the new one selected.
        /// </summary>
        private void create_directory()
        {
            string name = edtNewDirName.Text.Trim();
            string path = edtNewDirPath.Text.Trim();
            // Quoted names are refused even when ValidOraName accepts them; for example, my_dir
            // passes and is created as MY_DIR.
            if (!Global.ValidOraName(name) || name.StartsWith("\""))
            {
                edtNewDirName.BackColor = JobCreationForm.ContentsInvalid;
                MessageBox.Show("The directory name must be a valid Oracle identifier", "New directory");
                return;
            }
            edtNewDirName.BackColor = JobCreationForm.ContentsValid;
            if (path.Length == 0)
            {
                MessageBox.Show("Enter the path of the directory on the database server", "New directory");
                return;
            }
            OracleConnection conn = jobCreationForm.conn;
            // Tests the Open flag of the connection state.
            if (conn == null || (conn.State & ConnectionState.Open) != ConnectionState.Open)
            {
                MessageBox.Show("Not connected", "New directory");
                return;
            }

            // Declared outside the try block so that finally can dispose it even when
            // ExecuteNonQuery throws.
            OracleCommand cmd = null;
            try
            {
                cmd = new OracleCommand(sqlCreateDirectory, conn);
                // Upper-cased here and again when it is selected below, so the combobox text
                // matches the listed directory name.
                cmd.Parameters.Add("p_name", OracleDbType.VarChar).Value = name.ToUpper();
                cmd.Parameters.Add("p_path", OracleDbType.VarChar).Value = path;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Global.ExceptionMessage(ex), "Could not create directory " + name.ToUpper());
                return;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
            }

            // The new name is put in the combobox even if the reload fails; with a stale list,
            // DetailsChanged may then report it as unknown.
            string err = jobCreationForm.load_oracle_directories(jobCreationForm.oraDirsDataTable);
            if (err != null)
                MessageBox.Show(err, "Problem loading Oracle directories");
            cbxDataFileDir.Text = name.ToUpper();
            close_new_dir();
            DetailsChanged(null);
        }
    }
}
