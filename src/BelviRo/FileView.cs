/*
 * Shows a file read over an Oracle connection in a text window, loading it on a background thread.
 * view prepares the window, takes the caller's connection or opens a new one from
 * Global.SrcDatabase, and starts file_loader. file_loader reads the file in chunks through
 * FileManager and reports text, status and cancel-button state through post_msg. post_msg hands
 * each report to the UI thread, where OnFileLoaderMessage appends the text and updates the label
 * and buttons. The loader checks the AbortLoad flag between chunks; the cancel button, closing the
 * window or a new view sets it to stop the loop.
 */
using System;
using System.Threading;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;

using Devart.Data.Oracle;

namespace BelviRo {
   public partial class FileView : Form
   {
      /// <summary>
      /// One progress report from the loader; a null TextChunk, StatusMsg or AbortEnabled leaves
      /// that part of the window unchanged.
      /// </summary>
      private class FileLoaderStatusEventArgs : EventArgs {
         public bool IsNormal;
         public string TextChunk;
         public string StatusMsg;
         public bool? AbortEnabled;
      }
      /// <summary>
      /// A single instance is reused for every report. Invoke waits until the UI thread has run the
      /// handler, so a report is read before the next post overwrites it.
      /// </summary>
      private FileLoaderStatusEventArgs fileLoaderStatusEventArgs = new FileLoaderStatusEventArgs();

      public FileView() {
         InitializeComponent();
         ckbWrap.Checked = rtbFile.WordWrap;
         // Subscribing here gives post_msg a handler; with none, every loader report is dropped.
         FileLoaderStatusEvent += new EventHandler<FileLoaderStatusEventArgs>(OnFileLoaderMessage);
      }

      private void FileView_FormClosing(object sender, FormClosingEventArgs e) {
         // Cancelling the close and hiding keeps the form alive so View can show it again. Setting
         // AbortLoad makes a running loader stop after its current chunk.
         e.Cancel = true;
         Hide();
         rtbFile.Clear();
         AbortLoad = true;
      }

      /// <summary>
      /// Appends a chunk and marks its range as normal or error text, without moving the user's
      /// view. Example: with 100 characters and the caret at 100 and no selection, nothing is
      /// restored, so the view follows the new text. With the caret at 40, the caret and scroll
      /// offset are put back after the append.
      /// </summary>
      private void AppendText(string text, bool clear, bool is_normal) {
         rtbFile.BeginUpdate();
         if (clear) {
            rtbFile.Clear();
         }
         Point origin = rtbFile.AutoScrollOffset;
         int start = rtbFile.TextLength;
         int saved_start = rtbFile.SelectionStart;
         int saved_length = rtbFile.SelectionLength;
         rtbFile.AppendText(text);
         rtbFile.MarkText(start, rtbFile.TextLength - 1, is_normal, false);
         if (saved_start < start || saved_length > 0)
         {
            rtbFile.SelectionStart  = saved_start;
            rtbFile.SelectionLength = saved_length;
            rtbFile.AutoScrollOffset = origin;
         }
         rtbFile.EndUpdate();
      }
      private void ReportError(string text, bool clear) {
         AppendText(text, clear, false);
      }

      private void btnCopyToClipboard_Click(object sender, EventArgs e) {
         // Lines are rebuilt with CRLF so other programs see the line breaks.
         string text = rtbFile.Text.Replace("\n", "\r\n");
         Clipboard.SetText(text);
      }

      private static SaveFileDialog dlgSaveFile = new SaveFileDialog();
      private void btnSaveAs_Click(object sender, EventArgs e) {
         // The static dialog is shared by every FileView and keeps its last folder and name
         // between saves.
         if (dlgSaveFile.ShowDialog() != DialogResult.OK) {
            return;
         }
         StreamWriter sw = null;
         try {
            string text = rtbFile.Text.Replace("\n", "\r\n");
            sw = new StreamWriter(dlgSaveFile.FileName);
            sw.Write(text);
         } catch (Exception ex) {
            string msg = ex.Message;
            // The inner message is added on a new line, because it often holds the real cause.
            if (ex.InnerException != null) {
               msg += '\n' + ex.InnerException.Message;
            }
            MessageBox.Show(msg, "Couldn't write to " + dlgSaveFile.FileName);
         } finally {
            if (sw != null) {
               sw.Dispose();
            }
         }
      }

      private void ckbWrap_CheckedChanged(object sender, EventArgs e) {
         rtbFile.BeginUpdate();
         rtbFile.WordWrap = ckbWrap.Checked;
         rtbFile.EndUpdate();
      }

      // abort load btn
      private void btnCancelLoad_Click(object sender, EventArgs e) {
         AbortLoad = true;
      }

      #region File Loader
      private string file_name;
      public  void View(OracleConnection conn, string directory, string filename) {
         view(conn, directory, filename);
      }
      public void View(string directory, string filename) {
         view(null, directory, filename);
      }
      /// <summary>
      /// The label color follows IsNormal on every report, even one with no status text, so an
      /// error keeps the label red.
      /// </summary>
      private void OnFileLoaderMessage(object sender, FileLoaderStatusEventArgs args) {
         lblFileName.ForeColor = args.IsNormal ? Color.Black : Color.Red;
         if (args.TextChunk != null) {
            AppendText(args.TextChunk, false, args.IsNormal);
            // Copy and save stay disabled until some text has arrived.
            btnCopyToClipboard.Enabled = btnSaveAs.Enabled = (rtbFile.TextLength > 0);
         }
         if (args.StatusMsg != null) {
            lblFileName.Text = args.StatusMsg;
         }
         if (args.AbortEnabled != null) {
            btnCancelLoad.Enabled = (bool)args.AbortEnabled;
         }
      }
      private Thread file_loader_thread;
      /// <summary>
      /// Set on the UI thread and read by the loader loop; volatile makes the loop see the change.
      /// </summary>
      private volatile bool AbortLoad;
      private void view(OracleConnection p_conn, string directory, string filename) {
         // With no connection given and no source database set, the call does nothing and the
         // window is not shown.
         if (p_conn == null && Global.SrcDatabase == null) {
            return;
         }
         string conn_err_msg = null;
         // An earlier loader is stopped and allowed to finish before a new load begins.
         if (file_loader_thread != null && file_loader_thread.IsAlive) {
            AbortLoad = true;
            // The join waits in 10 ms steps and pumps messages in between. The old loader posts
            // through Invoke, which needs the UI thread, so a plain Join could deadlock.
            while (!file_loader_thread.Join(10)) {
               Application.DoEvents();
            }
         }
         file_name = filename;
         btnCopyToClipboard.Enabled = btnSaveAs.Enabled = false;
         lblFileName.Text = (p_conn == null ? "Connecting to " + Global.SrcDatabase.TNS
                                            : "Using connection to " + p_conn.Database);
         rtbFile.Clear();
         Show();
         OracleConnection conn = null;
         try {
            // If GetNewConnection fails, it reports the failure through conn_err_msg, and no
            // loader is started.
            conn = p_conn ?? Global.SrcDatabase.GetNewConnection(out conn_err_msg);
            if (conn_err_msg != null) {
               ReportError("Couldn't connect to " + Global.SrcDatabase.TNS + " as " + Global.SrcDatabase.Username + '\n', true);
               ReportError(conn_err_msg, false);
            } else {
               // AbortLoad is reset only here, after the old loader has ended, so that loader's
               // stop request cannot stop the new one.
               AbortLoad = false;
               file_loader_thread = new Thread(new ParameterizedThreadStart(file_loader));
               file_loader_thread.Name = "File Viewer's Loader";
               file_loader_thread.IsBackground = true;
               FileLoaderStartupArgs args = new FileLoaderStartupArgs();
               args.conn = conn;
               // The loader disposes the connection only when it was opened here; a caller's
               // connection stays open.
               args.own_conn = (p_conn == null);
               args.directory = directory;
               args.filename = filename;
               file_loader_thread.Start(args);
            }
         } catch (Exception e) {
            ReportError(Global.ExceptionMessage(e), true);
         }
      }

      private class FileLoaderStartupArgs {
         public OracleConnection conn;
         public bool own_conn;
         public string directory;
         public string filename;
      }
      private void file_loader(object prm) {
         FileLoaderStartupArgs args = prm as FileLoaderStartupArgs;
         if (args == null) {
            // Reports as an error, with no status change and the cancel button disabled.
            post_msg(false, "Internal error: wrong type of thread arguments. Expected FileLoaderStartupArgs, got " + prm.GetType().ToString(), null, false);
            return;
         }
         try {
            byte[] buffer = new byte[FileManager.TRANSFER_CHUNK_SIZE];
            string obj_name = args.directory + " : " + args.filename;
            post_msg(true, null, obj_name + ", preparing", false);
            long file_size = FileManager.GetFileLength(args.conn, args.directory, args.filename);
            // Zero or negative lengths end the load before any transfer is set up.
            if (file_size < 1) {
               post_msg(true, null, obj_name + " is empty", false);
               return;
            }
            string total_size = Global.Num2Hum(file_size);
            string bfile = FileManager.TransferInit(args.conn, args.directory, args.filename, "r");
            long i = 0;
            float per_cent;
            string str_i;
            string msg;
            // A progress report comes before each read. Example: 512 of 2048 bytes gives per_cent
            // 0.25, shown with P1 as 25.0 percent.
            while (!AbortLoad) {
               per_cent = (float)i / (float)file_size;
               str_i = Global.Num2Hum(i);
               msg = String.Format("{0}, read {1} / {2} [{3:P1}]", obj_name, str_i, total_size, per_cent);
               post_msg(true, null, msg, true);
               int got;
               try {
                  got = FileManager.TransferReadChunk(args.conn, bfile, ref buffer);
               } catch (OleDbException e) {
                  if (Global.GetOraCode(e) == InternalConstants.OraCode_NoDataFound) { // ORA-01403: no data found
                     got = 0;
                  } else {
                     throw;
                  }
               }
               // A read of zero bytes, including the no-data-found case, ends the loop normally.
               if (got <= 0) {
                  break;
               }
               i += got;
               // Math.Min keeps decoding inside the buffer even if the reported count is larger
               // than the buffer.
               string str = System.Text.Encoding.ASCII.GetString(buffer, 0, Math.Min(got, buffer.Length));
               post_msg(true, str, null, true);
            }
            string cancel_msg = null;
            string final_status;
            // The abort note is added only if reading stopped before the full length; an abort
            // after the last chunk counts as complete.
            if (AbortLoad && i < file_size) {
               cancel_msg = "\n\n------------------ Aborted by user ------------------";
               per_cent = (float)i / (float)file_size;
               str_i = Global.Num2Hum(i);
               final_status = String.Format("{0}, read {1} / {2} [{3:P1}], ABORTED", obj_name, str_i, total_size, per_cent);
            } else {
               final_status = obj_name + ", " + total_size;
            }
            post_msg(true, cancel_msg, final_status, false);
         } catch (Exception e) {
            // Any failure, including a rethrown Oracle error, is shown as error text in the
            // window.
            post_msg(false, Global.ExceptionMessage(e), null, false);
         } finally {
            if (args.own_conn && args.conn != null) {
               args.conn.Dispose();
            }
         }
      }

      // event that is used in the loader
      private event EventHandler<FileLoaderStatusEventArgs> FileLoaderStatusEvent;

      // posting it
      private void post_msg(bool is_normal, string msg, string status, bool? can_cancel) {
         // A null can_cancel leaves the cancel button as it is.
         fileLoaderStatusEventArgs.IsNormal = is_normal;
         fileLoaderStatusEventArgs.TextChunk = msg;
         fileLoaderStatusEventArgs.StatusMsg = status;
         fileLoaderStatusEventArgs.AbortEnabled = can_cancel;
         EventHandler<FileLoaderStatusEventArgs> eu = FileLoaderStatusEvent;
         if (eu != null) {
            // Reports from the loader thread go through Invoke; calls already on the UI thread run
            // the handler directly.
            if (rtbFile.InvokeRequired) {
               rtbFile.Invoke(eu, new object[] { this, fileLoaderStatusEventArgs });
            } else {
               eu(this, fileLoaderStatusEventArgs);
            }
         }
      }

      #endregion File Loader
   }
}
