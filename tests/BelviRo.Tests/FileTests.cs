/*
 * Checks file transfers, listings, renames, deletes and dump inspection against the server's
 * DATA_PUMP_DIR. xUnit builds a new instance for each test, so every test gets its own connection
 * from TestEnv.SrcDatabase and its own local folder named by a fresh GUID. The transfer helpers
 * fill a FileTransferManager as the file browser's Get and Put buttons do, call Prepare and then
 * TransferThread directly, and return its log messages. listed_size reads a file's size back from
 * a server listing, so uploads, renames and deletes can be checked from the server's side. The
 * browser tests click its controls on the UI thread through TestEnv.OnUi and reach private members
 * with TestEnv.Field or reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Devart.Data.Oracle;
using Xunit;

namespace BelviRo.Tests
{
    public class FileTests
    {
        /// <summary>
        /// The single connection used by every transfer, listing and file read of one test
        /// instance.
        /// </summary>
        private readonly OracleConnection conn;
        private readonly OraDirectory dir;
        /// <summary>
        /// The "N" format gives the GUID as 32 hex digits without hyphens, so each instance works
        /// in a folder no other test uses.
        /// </summary>
        private readonly string local = Path.Combine(TestEnv.Root, "local-" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            TestEnv.Init();
            string err;
            conn = TestEnv.SrcDatabase.GetNewConnection(out err);
            // Single throws when the listing has no DATA_PUMP_DIR or has it twice, which fails the
            // constructor before the test body runs.
            dir = OraDirectory.GetList(conn).Single(d => d.Directory == "DATA_PUMP_DIR");
            Directory.CreateDirectory(local);
        }

        /// <summary> Copies files as the file browser's Get and Put buttons do, and returns the transfer's messages. </summary>
        private ZenriLia.LogMessages transfer(bool upload, OraDirectory from, OraDirectory to, bool overwrite, params string[] names)
        {
            // Plain copy: the same transfer with move set to false, so the source files stay.
            return transfer(upload, from, to, overwrite, false, names);
        }

        /// <summary> With move set, as when the browser's "delete after copy" box is checked. </summary>
        private ZenriLia.LogMessages transfer(bool upload, OraDirectory from, OraDirectory to, bool overwrite, bool move, params string[] names)
        {
            FileTransferManager tm = new FileTransferManager();
            // The file list carries both the names to copy and the directory they are read from;
            // the destination is set apart in dstDir.
            tm.srcFiles = new FileBrowser.FileBrowserFiles();
            tm.srcFiles.dir = from;
            foreach (string n in names)
                tm.srcFiles.Add(new FileBrowser.FileBrowserFile(n));
            tm.dstDir = to;
            tm.op_type = upload ? FileTransferManager.OperationType.Upload : FileTransferManager.OperationType.Download;
            // Without overwrite a file that already exists at the destination is skipped, which
            // ExistingServerFileIsSkippedUnlessOverwriteIsChosen relies on.
            tm.whenFileExists = overwrite ? FileTransferManager.FileExistsAction.Overwrite : FileTransferManager.FileExistsAction.Skip;
            tm.delete_after_copy = move;
            tm.thread_ctl = TestEnv.MainForm;
            tm.conn = conn;
            tm.Prepare();
            tm.TransferThread();
            // The log messages are read only after TransferThread has returned, so Errors counts
            // the whole transfer.
            return tm.lgm;
        }

        private long listed_size(string name)
        {
            var f = FileManager.ListDir(conn, dir, "*", null).FirstOrDefault(x => x.FileName == name);
            // A missing file gives -1 rather than an exception, so callers can assert that a name
            // is gone, as after a rename or delete.
            return f == null ? -1 : f.FileSize;
        }

        [Fact]
        public void UploadListAndDownloadKeepTheBytes()
        {
            // Byte i is i * 7 truncated to 8 bits, so i = 37 gives 259, stored as 3; the
            // non-repeating pattern makes a truncated or reordered copy show up in the final
            // comparison.
            byte[] a = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(Path.Combine(local, "up_a.bin"), a);
            File.WriteAllText(Path.Combine(local, "up_b.txt"), "second file");
            var lgm = transfer(true, new OraDirectory(null, local, true, true), dir, false, "up_a.bin", "up_b.txt");
            Assert.Equal(0u, lgm.Errors);
            Assert.Equal(5000, listed_size("up_a.bin"));
            // "second file" is 11 ASCII characters, and File.WriteAllText writes UTF-8 without a
            // byte order mark, so the server must list exactly 11 bytes.
            Assert.Equal(11, listed_size("up_b.txt"));

            string back = Path.Combine(local, "back");
            Directory.CreateDirectory(back);
            // The download goes into a separate folder, so the comparison below reads the
            // downloaded copy and not the file that was uploaded.
            transfer(false, dir, new OraDirectory(null, back, true, true), false, "up_a.bin");
            Assert.Equal(a, File.ReadAllBytes(Path.Combine(back, "up_a.bin")));
        }

        [Fact]
        public void ExistingServerFileIsSkippedUnlessOverwriteIsChosen()
        {
            File.WriteAllText(Path.Combine(local, "same.txt"), "first");
            transfer(true, new OraDirectory(null, local, true, true), dir, false, "same.txt");
            File.WriteAllText(Path.Combine(local, "same.txt"), "second!");
            // Second upload: move is set but overwrite is not, so the server copy "first" must
            // stay and the skipped local file must not be deleted.
            transfer(true, new OraDirectory(null, local, true, true), dir, false, true, "same.txt");
            Assert.Equal("first", FileManager.ReadTextFile(conn, "DATA_PUMP_DIR", "same.txt", out string err));
            // A move that skips the file keeps its original.
            Assert.True(File.Exists(Path.Combine(local, "same.txt")));
            // Third upload with both overwrite and move: the server now holds "second!" and the
            // local file is removed after the copy.
            transfer(true, new OraDirectory(null, local, true, true), dir, true, true, "same.txt");
            Assert.Equal("second!", FileManager.ReadTextFile(conn, "DATA_PUMP_DIR", "same.txt", out err));
            Assert.False(File.Exists(Path.Combine(local, "same.txt")));
        }

        [Fact]
        public void RenameAndDeleteAndTheErrorOfAFileThatIsGone()
        {
            File.WriteAllText(Path.Combine(local, "ren.txt"), "x");
            transfer(true, new OraDirectory(null, local, true, true), dir, false, "ren.txt");
            FileManager.Rename(conn, "DATA_PUMP_DIR", "ren.txt", "DATA_PUMP_DIR", "ren2.txt", false);
            Assert.Equal(-1, listed_size("ren.txt"));
            // The uploaded content "x" is one byte, so a size of 1 shows the file was moved under
            // the new name with its content.
            Assert.Equal(1, listed_size("ren2.txt"));
            FileManager.Remove(conn, "DATA_PUMP_DIR", "ren2.txt");
            Assert.Equal(-1, listed_size("ren2.txt"));
            Exception gone = Assert.ThrowsAny<Exception>(() => FileManager.Remove(conn, "DATA_PUMP_DIR", "ren2.txt"));
            // The failing remove surfaces as an exception whose message starts with the Oracle
            // error code.
            Assert.StartsWith("ORA-29283", gone.Message);
        }

        [Fact]
        public void ListingAnEmptyDirectoryEnablesUpload()
        {
            // The server lists DATAPUMP_EMPTY before DATA_PUMP_DIR, the sorted box after it.
            using (OracleCommand cmd = new OracleCommand("create or replace directory DATAPUMP_EMPTY as '/u01/empty'", conn))
                cmd.ExecuteNonQuery();
            // All clicks and field reads run on the UI thread, where the browser's controls live.
            TestEnv.OnUi(() =>
            {
                FileBrowser fb = Global.fileBrowser;
                TestEnv.ToolItem("stiManageFiles").PerformClick();
                TestEnv.Field<System.Windows.Forms.Button>(fb, "btnRefreshDirs").PerformClick();
                System.Windows.Forms.ComboBox dirs = TestEnv.Field<ZenriLia.MultiColumnCombobox>(fb, "cbxDirs");
                // FindStringExact gives -1 when the name is not in the box, and that index would
                // clear the selection.
                dirs.SelectedIndex = dirs.FindStringExact("DATAPUMP_EMPTY");
                TestEnv.Field<System.Windows.Forms.Button>(fb, "btnListFiles").PerformClick();
                Assert.Equal("DATAPUMP_EMPTY", TestEnv.Field<FileBrowser.FileBrowserFiles>(fb, "fileBrowserFiles").dir.Directory);
                Assert.Equal(0, TestEnv.Field<System.Windows.Forms.DataGridView>(fb, "dgvFiles").RowCount);
                // An empty listing must still leave Put enabled for the listed directory.
                Assert.True(TestEnv.Field<System.Windows.Forms.Button>(fb, "btnPutFiles").Enabled);
                fb.Hide();
            });
        }

        [Fact]
        public void ExportDumpInfoAndItsLogText()
        {
            // The job from JobControlTests writes FILE_EXP.dmp and FILE_EXP.log into
            // DATA_PUMP_DIR, which are read below.
            VisualJob vj = JobControlTests.create_job("FILE_EXP");
            Global.JobsMonitor.ResumeJob(vj.JobKey);
            Assert.True(TestEnv.WaitFor(() => JobControlTests.status("FILE_EXP") == "COMPLETED"));

            FileBrowser.FileBrowserFile dump = new FileBrowser.FileBrowserFile("FILE_EXP.dmp");
            TestEnv.OnUi(() =>
            {
                TestEnv.ToolItem("stiManageFiles").PerformClick();
                // FetchFileInfo is private, so it is called through reflection with the directory,
                // the file object and a null third argument; it fills dump's FileType and Infos in
                // place, checked below.
                typeof(FileBrowser).GetMethod("FetchFileInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Global.fileBrowser, new object[] { dir, dump, null });
                Global.fileBrowser.Hide();
            });
            Assert.Equal("DataPump Export", dump.FileType);
            Assert.NotEmpty(dump.Infos);
            Assert.Contains("FILE_EXP", FileManager.ReadTextFile(conn, "DATA_PUMP_DIR", "FILE_EXP.log", out string err));
        }
    }
}
