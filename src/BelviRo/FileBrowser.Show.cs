/*
 * Sets up the file browser form and opens it for a database. The constructor hides the link
 * selection controls and widens the database label over their space, creates the link table, the
 * directory DataView and the file list, configures the dialogs and the transfer manager bindings,
 * registers the button conditions and builds the log viewer. Show(Database) replaces the
 * connection when a different Database object is passed, reloads the links on the first show or
 * after a failed one, reports the collected errors and shows the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelviRo
{
    public partial class FileBrowser : Form
    {
        public FileBrowser()
        {
            InitializeComponent();
            // The label spans from the link label's left edge to the refresh button's right edge;
            // those controls and the combo are hidden, but the combo still drives link selection
            // in code.
            lblDbInfo.Left = lblLink.Left;
            lblDbInfo.Width = btnRefreshDbLinks.Right - lblDbInfo.Left;
            lblLink.Visible = false;
            btnRefreshDbLinks.Visible = false;
            cbxDbLinks.Visible = false;
            oraDbLinksTbl = new DataTable("OraDbLinks");
            // This DataView must stay a DataView: later code swaps its Table and skips the
            // rebinding if the cast fails.
            cbxDirs.DataSource = new DataView();
            fileBrowserFiles = new FileBrowserFiles();
            bsFiles.DataSource = fileBrowserFiles;
            // An instance, not the designer's type, so the info grid's columns bind under Mono too.
            bsFileInfo.DataSource = new FileBrowserInfos();
            splContainer1.Panel2Collapsed = true;
            // The second panel cannot be made narrower than its designed width.
            splContainer2.Panel2MinSize = splContainer2.Panel2.ClientSize.Width;

            save_folder_dlg.RootFolder = Environment.SpecialFolder.MyComputer;
            save_folder_dlg.Description = "Pick folder to store downloaded files";
            upload_files_dlg.CheckFileExists = true;
            upload_files_dlg.CheckPathExists = true;
            // get_or_put compares against this exact string to tell that no upload folder has been
            // remembered yet.
            upload_files_dlg.InitialDirectory = Environment.SpecialFolder.MyComputer.ToString();
            upload_files_dlg.Multiselect = true;
            upload_files_dlg.ValidateNames = true;
            upload_files_dlg.Title = "Select files to upload";

            bsFileTransfer.DataSource = tm;
            tm.TransferCompleted += FileTransferComplete;
            tm.PropertyChanged += tm_PropertyChanged;
            lblSelCount.Text = string.Empty;
            lblSelSize.Text = string.Empty;

            // Info needs listed rows; download and delete need a selection; rename and view need
            // exactly one row; upload needs a listed directory; all of these need no transfer
            // running, and Cancel needs a transfer running.
            visCtlGroup.Add(new VisualControlGroup.ControlCondition(() => dgvFiles.RowCount > 0), new object[] { btnGetFileInfo });
            visCtlGroup.Add(new VisualControlGroup.ControlCondition(() => !filetransferIsInProgress && dgvFiles.SelectedRows.Count > 0), new object[] { btnGetFiles, btnDelFiles });
            visCtlGroup.Add(new VisualControlGroup.ControlCondition(() => !filetransferIsInProgress && dgvFiles.SelectedRows.Count == 1), new object[] { btnRename, btnViewFile });
            visCtlGroup.Add(new VisualControlGroup.ControlCondition(() => !filetransferIsInProgress && fileBrowserFiles.dir != null), new object[] { btnPutFiles });
            visCtlGroup.Add(new VisualControlGroup.ControlCondition(() => filetransferIsInProgress), new object[] { btnFileOpCancel });

            lgv = new ZenriLia.LogMessagesViewer();
            lgv.Width = 300;
            lgv.Height = 240;
            lgv.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lgv.AnchorControl = btnMsgs;
            lgv.WrnForeColor = Color.RoyalBlue;
            lgv.ErrForeColor = Color.Red;
            lgv.TitFont = new Font(lgv.InfFont ?? lgv.Font, FontStyle.Bold);
            lgv.Init(tm.lgm);
            // Reading Handle forces the viewer's window handle to be created now instead of when
            // it is first shown.
            IntPtr handle = lgv.Handle;
            tm.lgm.ClearAll += lgm_ClearAll;
        }

        /// <summary>
        /// Database identity is by reference, so a distinct but equal Database object counts as a
        /// change. For example, the first call with A connects, loads the links and selects the
        /// first one; a second call with A reuses the connection and reloads nothing unless the
        /// first call collected errors. Expected errors are gathered and shown together before the
        /// form opens; an exception shows a message and the form stays hidden.
        /// </summary>
        internal void Show(Database src_db)
        {
            if (!ReferenceEquals(database, src_db) && conn != null && (conn.State & ConnectionState.Open) == ConnectionState.Open)
            {
                conn.Dispose();
                conn = null;
            }
            List<string> errors = new List<string>();
            try
            {
                string err;
                bool db_changed = !ReferenceEquals(database, src_db);
                if (db_changed) show_has_initialized = false;
                database = src_db;
                if (database == null) conn = null;
                else if (db_changed || conn == null)
                {
                    conn = database.GetNewConnection(out err);
                    if (conn == null) errors.Add(err);
                }
                if (db_changed || !show_has_initialized)
                {
                    lblDbInfo.Text = string.Format("Connected to {0} as {1}", src_db.TNS, src_db.Username);
                    err = OraDbLink.Load(conn, oraDbLinksTbl, true);
                    if (err != null) errors.Add(err);
                    else
                    {
                        cbxDbLinks.DataSource = new DataView(oraDbLinksTbl);
                        cbxDbLinks.DisplayMember = "OwnerName";
                        // Setting the index raises cbxDbLinks_SelectedIndexChanged when it
                        // changes, which loads that link's directories; with an empty link table
                        // the assignment throws into the catch below.
                        cbxDbLinks.SelectedIndex = 0;
                    }
                }
                // Set only when no errors were collected, so a later Show for the same database
                // retries the reload.
                show_has_initialized = errors.Count == 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Global.ExceptionMessage(ex), "Problem opening File Manager");
                return;
            }
            // Collected errors are shown one per line, and the form still opens after them.
            if (errors.Count > 0)
                MessageBox.Show(string.Join(Environment.NewLine, errors.ToArray()), "Problem opening File Manager");
            btnShowFileOpPanel.Text = splContainer1.Panel2Collapsed ? PanelShowSign : PanelHideSign;
            visCtlGroup.Evaluate();
            base.Show();
        } // internal void Show(Database src_db)
    } // public partial class FileBrowser : Form
} // namespace BelviRo
