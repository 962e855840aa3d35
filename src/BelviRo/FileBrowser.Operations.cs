/*
 * Handles the file browser's user actions: choosing a database link loads that link's directories
 * into the directory combo, and the refresh buttons reload the links or the directories. The info,
 * delete, rename, view, download and upload buttons act on the grid's selected rows. File info and
 * delete run through process_selected_files, which calls a delegate on each selected file, logs
 * its warnings and errors to the shared transfer manager's log, and refreshes the row. Downloads
 * and uploads configure the shared FileTransferManager tm, start it and pulse the pressed button
 * until FileTransferComplete restores the button's color and reloads the list. SetErrorIndicator
 * turns the log's counts into the text and color of the messages button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.Oracle;

namespace BelviRo
{
    public partial class FileBrowser : Form
    {
        /// <summary>
        /// The combo index is used directly as a row index of oraDbLinksTbl, so the bounds check
        /// covers -1 (nothing selected) and an index past a table that was reloaded with fewer
        /// rows.
        /// </summary>
        private void cbxDbLinks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxDbLinks.SelectedIndex < 0 || cbxDbLinks.SelectedIndex >= oraDbLinksTbl.Rows.Count) return;
            DataRow row = oraDbLinksTbl.Rows[cbxDbLinks.SelectedIndex];
            OraDbLink link = row["LinkObj"] as OraDbLink;
            if (link == null) return;
            // A null Directories table marks a link whose directories were never loaded, so later
            // selections reuse the cached table; btnRefreshDirs_Click is the path that reloads it.
            if (link.Directories == null)
            {
                Cursor cur = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                link.LoadDirectories(conn, true);
                this.Cursor = cur;
            }
            // The existing DataView keeps its place as the data source and only its Table is
            // swapped; DisplayMember is set again afterwards so the items show the Directory
            // column of the new table.
            DataView v = cbxDirs.DataSource as DataView;
            if (v != null)
            {
                v.Table = link.Directories;
                cbxDirs.DisplayMember = "Directory";
            }
        }

        private void cbxDbLinks_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Remembers the selected link, reloads the link table, then looks for an equal link by EQ
        /// and selects its row again. The LinkObj column index comes from the old selected view and
        /// is reused on the reloaded rows. Load reports expected failures as a returned string,
        /// where null means success, and an exception is turned into the same kind of text; any
        /// non-empty text is shown only after the cursor is restored.
        /// </summary>
        private void btnRefreshDbLinks_Click(object sender, EventArgs e)
        {
            Cursor cur = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            DataRowView view = cbxDbLinks.SelectedItem as DataRowView;
            int tag = -1;
            OraDbLink old_link = null;
            if (view != null)
            {
                tag = view.DataView.Table.Columns.IndexOf("LinkObj");
                if (tag >= 0) old_link = view[tag] as OraDbLink;
            }

            string n;
            try
            {
                n = OraDbLink.Load(conn, oraDbLinksTbl, true);
                // If no reloaded row matches the old link, the combo keeps whatever index the
                // reload left it on.
                if (n == null && old_link != null && tag >= 0)
                {
                    for (int i = 0; i < oraDbLinksTbl.Rows.Count; i++)
                    {
                        if (!old_link.EQ(oraDbLinksTbl.Rows[i][tag])) continue;
                        cbxDbLinks.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                n = Global.ExceptionMessage(ex);
            }
            this.Cursor = cur;
            if (!string.IsNullOrEmpty(n)) MessageBox.Show(n, "Error occured while reloading dblinks");
        }

        /// <summary>
        /// Reads the selected link the same way btnRefreshDbLinks_Click does, reloads its
        /// directories and rebinds cbxDirs the same way cbxDbLinks_SelectedIndexChanged does; with
        /// no link selected it only flips the cursor.
        /// </summary>
        private void btnRefreshDirs_Click(object sender, EventArgs e)
        {
            Cursor cur = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            DataRowView view = cbxDbLinks.SelectedItem as DataRowView;
            int tag = -1;
            OraDbLink old_link = null;
            if (view != null)
            {
                tag = view.DataView.Table.Columns.IndexOf("LinkObj");
                if (tag >= 0) old_link = view[tag] as OraDbLink;
            }

            if (old_link != null)
            {
                old_link.LoadDirectories(conn, false);
                DataView v = cbxDirs.DataSource as DataView;
                if (v != null)
                {
                    v.Table = old_link.Directories;
                    cbxDirs.DisplayMember = "Directory";
                } // if (v != null)
            } // if(old_link != null)
            this.Cursor = cur;
        }
        /// <summary>
        /// A processor returns text to log as a warning, or null or empty for nothing; whatever it
        /// throws is logged as an error by process_selected_files.
        /// </summary>
        private delegate string PerformerOfFileOperation(FileBrowserFile file);
        /// <summary>
        /// Rows not bound to a FileBrowserFile are skipped, and one file's failure is logged
        /// without stopping the rest. Binding of the info grid is suspended during the loop, and
        /// afterwards it is pointed at the current file's Infos, which a processor may have
        /// created.
        /// </summary>
        private void process_selected_files(PerformerOfFileOperation file_processor)
        {
            if (fileBrowserFiles.dir == null) return;
            Cursor.Current = Cursors.WaitCursor;
            bsFileInfo.SuspendBinding();
            FileBrowserFile f;
            foreach (DataGridViewRow r in dgvFiles.SelectedRows)
            {
                f = r.DataBoundItem as FileBrowserFile;
                if (f != null)
                {
                    try
                    {
                        string warn = file_processor(f);
                        if (!string.IsNullOrEmpty(warn)) tm.lgm.Add(ZenriLia.LogEntryType.Warning, warn);
                    }
                    catch (Exception ex)
                    {
                        tm.lgm.Add(ZenriLia.LogEntryType.Error, Global.ExceptionMessage(ex, "^ORA-06512: at \"SYS.UTL_FILE\"", "^ORA-06512: at line 1$"));
                    }
                    // Resetting the item at the row's index makes the grid read that file's
                    // changed properties again.
                    bsFiles.ResetItem(r.Index);
                }
            } // foreach
            f = bsFiles.Current as FileBrowserFile;
            if (f != null) bsFileInfo.DataSource = f.Infos;
            bsFileInfo.ResumeBinding();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// FetchFileInfo fills in the file type, the info lines and, if unknown, the size;
        /// returning null means no warning is logged.
        /// </summary>
        private string PerformerOfFileOperation_GetFileInfo(FileBrowserFile file)
        {
            FetchFileInfo(fileBrowserFiles.dir, file, fileBrowserFiles.lnk.Name);
            return null;
        } // private string PerformerOfFileOperation_GetFileInfo(FileBrowserFile f)
        private string PerformerOfFileOperation_Delete(FileBrowserFile file)
        {
            // The entry is logged before Remove, so the log names the file even when the removal
            // throws.
            tm.lgm.Add(ZenriLia.LogEntryType.Info, "Deleting {0} : {1}", fileBrowserFiles.dir.Directory, file.FileName);
            FileManager.Remove(conn, fileBrowserFiles.dir.Directory, file.FileName);
            return null;
        }
        private void btnGetFileInfo_Click(object sender, EventArgs e)
        {
            if (fileBrowserFiles.dir == null) return;
            process_selected_files(this.PerformerOfFileOperation_GetFileInfo);
            visCtlGroup.Evaluate();
            RefreshSelectionInfo();
            dgvFiles.Focus();
        }
        /// <summary>
        /// The prompt names the file when exactly one row is selected and shows a count otherwise,
        /// e.g. 3 rows give "Delete 3 files?". Cancel leaves everything untouched. After OK, the
        /// log receives a title entry, the files are removed one by one, and a summary is logged
        /// from the log's error and warning counts.
        /// </summary>
        private void btnDelFiles_Click(object sender, EventArgs e)
        {
            if (fileBrowserFiles.dir == null) return;
            string msg_files_list = null;
            if (dgvFiles.SelectedRows.Count == 1)
            {
                FileBrowserFile f = dgvFiles.SelectedRows[0].DataBoundItem as FileBrowserFile;
                msg_files_list = f == null ? "1 file" : f.FileName;
            }
            else msg_files_list = dgvFiles.SelectedRows.Count.ToString() + " files";
            if (DialogResult.OK != MessageBox.Show(this, string.Format("Delete {0}?", msg_files_list), "File deletion", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)) return;
            tm.lgm.Add(ZenriLia.LogEntryType.Title, "Deleting {0}", msg_files_list);
            tm.lgm.Clear(true);
            process_selected_files(this.PerformerOfFileOperation_Delete);

            // For example, 2 selected rows with one failed removal and no warnings give "Processed
            // 2 files with 1 errors"; the count is read from the selection before the list is
            // reloaded.
            tm.lgm.Add(ZenriLia.LogEntryType.Info, "Processed {0} file{1}{2}",
                dgvFiles.SelectedRows.Count, dgvFiles.SelectedRows.Count == 1 ? string.Empty : "s",
                tm.lgm.Errors > 0 && tm.lgm.Warnings > 0 ? string.Format(" with {0} errors and {1} warnings", tm.lgm.Errors, tm.lgm.Warnings) :
                tm.lgm.Errors > 0 && tm.lgm.Warnings == 0 ? string.Format(" with {0} errors", tm.lgm.Errors) :
                tm.lgm.Errors == 0 && tm.lgm.Warnings > 0 ? string.Format(" with {0} warnings", tm.lgm.Warnings) :
                string.Empty
                );
            SetErrorIndicator();

            // The current file is not preserved here, because deleted files drop out of the list.
            ReloadFileList(false);
            visCtlGroup.Evaluate();
            RefreshSelectionInfo();
            dgvFiles.Focus();
        }
        /// <summary>
        /// Holds the button conditions registered in the constructor; each action calls Evaluate
        /// after it changes the selection, the list or the transfer state.
        /// </summary>
        private VisualControlGroups visCtlGroup = new VisualControlGroups();
        /// <summary>
        /// Needs exactly one selected file; a cancelled dialog or a name that is empty after
        /// trimming ends the method. The rename stays within the same directory and overwrites only
        /// if cbxOverwrite is checked. The file object gets its new name before
        /// ReloadFileList(true), so the merge finds it by name, keeps the same object, and the
        /// selection stays on it.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            if (fileBrowserFiles.dir == null || dgvFiles.SelectedRows.Count != 1) return;
            FileBrowserFile f = dgvFiles.SelectedRows[0].DataBoundItem as FileBrowserFile;
            if (f == null) return;

            RenameFileDialog rnf = new RenameFileDialog();
            rnf.lblSrcFileName.Text = rnf.edtDstFileName.Text = f.FileName;
            string newName = null;
            if (rnf.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(newName = rnf.edtDstFileName.Text.Trim())) return;
            rnf.Dispose();
            try
            {
                FileManager.Rename(conn, fileBrowserFiles.dir.Directory, f.FileName, fileBrowserFiles.dir.Directory, newName, cbxOverwrite.Checked);
                f.FileName = newName;
                ReloadFileList(true);
            }catch(Exception ex)
            {
                MessageBox.Show(Global.ExceptionMessage(ex), "Rename error");
            }
            visCtlGroup.Evaluate();
            RefreshSelectionInfo();
            dgvFiles.Focus();
        }

        /// <summary>
        /// tm is the one transfer manager of the form: the data source of bsFileTransfer, and its
        /// lgm log also collects the messages of info and delete runs.
        /// </summary>
        private FileTransferManager tm = new FileTransferManager();
        /// <summary>
        /// Both dialogs are kept as fields, so the chosen folders carry over from one use to the
        /// next.
        /// </summary>
        FolderBrowserDialog save_folder_dlg = new FolderBrowserDialog();
        OpenFileDialog upload_files_dlg = new OpenFileDialog();
        private void btnGetFiles_Click(object sender, EventArgs e)
        {
            get_or_put(true);
        }

        private void btnPutFiles_Click(object sender, EventArgs e)
        {
            get_or_put(false);
        }
        /// <summary>
        /// get true means download from the listed directory to a local folder; false means upload
        /// from local files into it. The operation panel is opened even when a transfer is already
        /// running, and then the method returns. If Prepare throws, the error is shown and
        /// filetransferIsInProgress stays false. Otherwise the flag is set, the buttons are
        /// evaluated again, only the pressed button pulses, and StartTransfer begins; the end is
        /// handled in FileTransferComplete.
        /// </summary>
        private void get_or_put(bool get)
        {
            if (splContainer1.Panel2Collapsed) splContainer1.Panel2Collapsed = false;
            btnShowFileOpPanel.Text = PanelHideSign;
            if (filetransferIsInProgress) return;
            if (tm.srcFiles == null) tm.srcFiles = new FileBrowserFiles();
            tm.srcFiles.Clear();
            if (get)
            {
                if (DialogResult.OK != save_folder_dlg.ShowDialog()) return;
                tm.dstDir = new OraDirectory(null, save_folder_dlg.SelectedPath, true, true);
                // The download source shares the browsed OraDirectory, and its files are the same
                // FileBrowserFile objects as the grid's rows.
                tm.srcFiles.dir = fileBrowserFiles.dir;
                foreach (DataGridViewRow r in dgvFiles.SelectedRows)
                {
                    FileBrowserFile f = r.DataBoundItem as FileBrowserFile;
                    if(f != null) tm.srcFiles.Add(f);
                }
            }
            else
            {
                // Until the first upload, InitialDirectory still holds the string set in the
                // constructor, and then the last download folder is used if one was picked; after
                // an upload it holds the folder of the first chosen file.
                if (upload_files_dlg.InitialDirectory == Environment.SpecialFolder.MyComputer.ToString() && !string.IsNullOrEmpty(save_folder_dlg.SelectedPath)) upload_files_dlg.InitialDirectory = save_folder_dlg.SelectedPath.ToString();
                if (upload_files_dlg.ShowDialog() != DialogResult.OK || upload_files_dlg.FileNames.Length < 1) return;
                upload_files_dlg.InitialDirectory = System.IO.Path.GetDirectoryName(upload_files_dlg.FileNames[0]);
                tm.dstDir = fileBrowserFiles.dir;
                // All uploaded names are taken relative to the folder of the first chosen file.
                tm.srcFiles.dir = new OraDirectory(null, System.IO.Path.GetDirectoryName(upload_files_dlg.FileNames[0]), true, true);
                foreach(string fn in upload_files_dlg.FileNames) tm.srcFiles.Add(new FileBrowserFile(System.IO.Path.GetFileName(fn)));
            }
            tm.delete_after_copy = cbxDelAfterCopy.Checked;
            tm.abort_on_error = false;
            tm.whenFileExists = cbxOverwrite.Checked ? FileTransferManager.FileExistsAction.Overwrite : FileTransferManager.FileExistsAction.Skip;
            tm.op_type = get ? FileTransferManager.OperationType.Download : FileTransferManager.OperationType.Upload;
            tm.thread_ctl = this;
            tm.StopProcessing = false;
            tm.conn = conn;
            tm.lgm.Clear(true);
            try
            {
                tm.Prepare();
            }
            catch(Exception ex)
            {
                MessageBox.Show(Global.ExceptionMessage(ex), "Error initializing " + (get ? "download" : "upload"));
                return;
            }
            filetransferIsInProgress = true;
            visCtlGroup.Evaluate();
            // Animation is stopped and the list cleared before the button is added, so only the
            // pressed button pulses; its color is saved to restore it on completion.
            pulseMgr.Animation(false);
            pulseMgr.PulseItems.Clear();
            Button ctl = get ? btnGetFiles : btnPutFiles;
            pulseMgr.Add(ctl, "BackColor");
            saved_pulsing_btn_bgr_color = ctl.BackColor;
            ctl.BackColor = Color.MintCream;
            pulseMgr.Animation(true);
            tm.StartTransfer();
        } // private void get_or_put(bool get)

        private Color saved_pulsing_btn_bgr_color = Color.White;
        /// <summary>
        /// A CurrentIndex change also refreshes the messages button, so the error and warning
        /// counts update as the transfer moves from file to file.
        /// </summary>
        private void tm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "CurrentIndex") SetErrorIndicator();
            // Under Mono the bound bars and labels don't follow the manager's notifications, so
            // they are read again once per chunk (the status text is the last one raised).
            if (e.PropertyName == "TransferStatusText" || e.PropertyName == "CurrentIndex") bsFileTransfer.ResetBindings(false);
        }

        /// <summary>
        /// The local tm is the sender, which shadows the field. Every pulsing control gets the
        /// single saved color back, and the progress texts are set directly from the manager's
        /// final values. The list is reloaded only when the browsed directory changed: an upload
        /// adds files to it, and a download with delete_after_copy removes them.
        /// </summary>
        private void FileTransferComplete(object sender, FileTransferManager.TransferCompletedEventArgs e)
        {
            FileTransferManager tm = sender as FileTransferManager;
            if (tm == null) return;
            pulseMgr.Animation(false);
            foreach (ZenriLia.PulseManager.PulseProperty pp in pulseMgr.PulseItems)
                ((Control)pp.PulseCtrl).BackColor = saved_pulsing_btn_bgr_color;
            pulseMgr.PulseItems.Clear();
            pbrThisFile.Text = tm.GetThisFile_ProgressText();
            pbrAllFiles.Text = tm.GetAllFiles_ProgressText();
            lblTransferStatusText.Text = tm.TransferStatusText;
            filetransferIsInProgress = false;
            if (tm.op_type == FileTransferManager.OperationType.Upload || tm.delete_after_copy)
            {
                ReloadFileList(true);
                RefreshSelectionInfo();
            }
            visCtlGroup.Evaluate();
            SetErrorIndicator();
        }
        private void lgm_ClearAll(object sender, ZenriLia.LogMessages.ClearAllEventArgs e)
        {
            SetErrorIndicator();
        }
        /// <summary>
        /// The states are checked in order: errors with warnings, errors alone, warnings alone,
        /// plain messages, then none; errors take the error color even when warnings are present.
        /// </summary>
        private void SetErrorIndicator()
        {
            bool success = false;
            bool pulsing = pulseMgr.PulseItems.Find(delegate(ZenriLia.PulseManager.PulseProperty pp) { return pp.PulseCtrl == btnMsgs; }) != null;
            Color err_back = Color.LavenderBlush;
            Color wrn_back = Color.Azure;
            Color nre_back = Color.White;
            Color msg_back = Color.Honeydew;
            if (tm.lgm.Errors > 0 && tm.lgm.Warnings > 0)
            {
                success = true;
                btnMsgs.Text = string.Format("{0} error{1}, {2} warning{3}", tm.lgm.Errors, Global.Plural(tm.lgm.Errors), tm.lgm.Warnings, Global.Plural(tm.lgm.Warnings));
                btnMsgs.BackColor = err_back;
            }
            else if (tm.lgm.Errors > 0)
            {
                success = true;
                btnMsgs.Text = string.Format("{0} error{1}", tm.lgm.Errors, Global.Plural(tm.lgm.Errors));
                btnMsgs.BackColor = err_back;
            }
            else if (tm.lgm.Warnings > 0)
            {
                success = true;
                btnMsgs.Text = string.Format("{0} warning{1}", tm.lgm.Warnings, Global.Plural(tm.lgm.Warnings));
                btnMsgs.BackColor = wrn_back;
            }
            else if (tm.lgm.Count > 0)
            {
                btnMsgs.Text = string.Format("{0} message{1}", tm.lgm.Count, Global.Plural(tm.lgm.Count));
                btnMsgs.BackColor = msg_back;
            }
            else
            {
                btnMsgs.Text = "No log messages";
                btnMsgs.BackColor = nre_back;
            }
        } // private void SetErrorIndicator()
        private void btnFileOpCancel_Click(object sender, EventArgs e)
        {
            // Cancelling only sets StopProcessing on the manager; get_or_put sets it back to false
            // before every new transfer.
            tm.StopProcessing = true;
        }

        private void btnHideFileOpPanel_Click(object sender, EventArgs e)
        {
            splContainer1.Panel2Collapsed = true;
            btnShowFileOpPanel.Text = PanelShowSign;
            // Collapsing the panel also hides the log viewer.
            lgv.Hide();
        }

        private void btnShowFileOpPanel_Click(object sender, EventArgs e)
        {
            splContainer1.Panel2Collapsed = !splContainer1.Panel2Collapsed;
            // The button text is kept in step with the collapsed state whichever way the toggle
            // goes.
            btnShowFileOpPanel.Text = splContainer1.Panel2Collapsed ? PanelShowSign : PanelHideSign;
        }
        private void btnViewFile_Click(object sender, EventArgs e)
        {
            // Viewing needs exactly one selected file in a listed directory.
            if (fileBrowserFiles.dir == null || dgvFiles.SelectedRows.Count != 1) return;
            FileBrowserFile f = dgvFiles.SelectedRows[0].DataBoundItem as FileBrowserFile;
            if (f == null) return;
            Global.fileView.View(conn, fileBrowserFiles.dir.Directory, f.FileName);
        } // private void btnViewFile_Click(object sender, EventArgs e)
        private Color save_btnFileOpCancel_bgr_color;
        /// <summary>
        /// The color is saved when the mouse enters and restored when it leaves, so the pink
        /// highlight shows only while the pointer is over the button.
        /// </summary>
        private void btnFileOpCancel_MouseEnter(object sender, EventArgs e)
        {
            save_btnFileOpCancel_bgr_color = btnFileOpCancel.BackColor;
            btnFileOpCancel.BackColor = Color.DeepPink;
        }

        private void btnFileOpCancel_MouseLeave(object sender, EventArgs e)
        {
            btnFileOpCancel.BackColor = save_btnFileOpCancel_bgr_color;
        }
    } // public partial class FileBrowser : Form
} // namespace BelviRo
