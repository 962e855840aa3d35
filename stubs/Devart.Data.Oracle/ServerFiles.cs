// Stand-in for the Oracle server's file routines (Devart dotConnect Oracle stand-in), written for
// the BelviRo project: utl_file, dbms_lob.loadclobfromfile and the Java directory listing wrapper
// "ap$_DirLs" (with dbms_java.longname), working in the local folders of the server's directories.
// Each routine serves the blocks of Properties/Resources.resx (UtlFile*, FileTransfer*) and the
// program's own blocks; it binds their parameters by name, else by position.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Devart.Data.Oracle
{
    /// <summary>
    /// Serves the server's file routines over the local folders of its directory objects: Folder
    /// and FilePath check the directory, the session's READ or WRITE grant and a bare file name
    /// before any file is touched, and fopen keeps each open FileStream in the session's file table
    /// under a rising id that get_raw, put_raw and fclose find again through the handle text.
    /// </summary>
    internal static class ServerFiles
    {
        internal static void Register()
        {
            Routines.Register("utl_file.fopen", FOpen);
            Routines.Register("utl_file.get_raw", GetRaw);
            Routines.Register("utl_file.put_raw", PutRaw);
            Routines.Register("utl_file.fclose", FClose);
            Routines.Register("utl_file.fgetattr", FGetAttr);
            Routines.Register("utl_file.fremove", FRemove);
            Routines.Register("utl_file.frename", FRename);
            Routines.Register("dbms_lob.loadclobfromfile", LoadClobFromFile);
            Routines.Register("ap$_dirls", DirLs);
            // This stub gives the argument back unchanged, whereas Oracle's dbms_java.longname
            // maps a shortened Java name to its full name.
            Routines.Register("dbms_java.longname", c => c.Out(0, null, c.Arg(1, null)));
        }

        /// <summary> Local folder of a directory object the session holds the privilege on. </summary>
        static string Folder(RoutineCall c, object location, string privilege)
        {
            string dir = Convert.ToString(location);
            ServerDatabase db = c.Session.Database;
            string path = db.DirectoryPath(dir);
            if (path == null)
                throw Ora.Error(29280, "invalid directory path");
            if (c.Session.User != "SYS" && (decimal)db.Query(
                    "SELECT count(*) FROM dba_tab_privs WHERE owner = 'SYS' AND table_name = :d AND privilege = :p"
                  + " AND grantee IN (SELECT grantee FROM ora_grantees)", "d", dir, "p", privilege).Rows[0][0] == 0)
                throw Ora.Error(29289, "directory access denied");
            return path;
        }

        static string FilePath(RoutineCall c, object location, object name, string privilege)
        {
            string dir = Folder(c, location, privilege);
            string file = Convert.ToString(name);
            if (file.Length == 0 || file.IndexOfAny(new[] { '/', '\\' }) >= 0 || file == "." || file == "..")
                throw Ora.Error(29288, "invalid file name");
            return Path.Combine(dir, file);
        }

        /// <summary> fopen(location, filename, open_mode): the handle goes out as "id.datatype.byte_mode", as the block prints it. </summary>
        static void FOpen(RoutineCall c)
        {
            string mode = Convert.ToString(c.Arg(3, "mod") ?? string.Empty).ToLowerInvariant();
            if (!new[] { "r", "w", "a", "rb", "wb", "ab" }.Contains(mode))
                throw Ora.Error(29281, "invalid mode");
            string path = FilePath(c, c.Arg(1, "loc"), c.Arg(2, "nam"), mode[0] == 'r' ? "READ" : "WRITE");
            FileStream f;
            try
            {
                f = mode[0] == 'r' ? new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                                   : new FileStream(path, mode[0] == 'w' ? FileMode.Create : FileMode.Append, FileAccess.Write, FileShare.Read);
            }
            catch (IOException) { throw Ora.Error(29283, "invalid file operation"); }
            catch (UnauthorizedAccessException) { throw Ora.Error(29283, "invalid file operation"); }
            int id;
            lock (c.Session.Files)
                c.Session.Files.Add(id = ++c.Session.LastFileId, f);
            c.Out(0, "hdl", string.Format(CultureInfo.InvariantCulture, "{0}.1.{1}", id, mode.EndsWith("b") ? 1 : 0));
        }

        static FileStream Handle(RoutineCall c, int position)
        {
            string hdl = Convert.ToString(c.Arg(position, "hdl"));
            int id;
            FileStream f = null;
            if (hdl != null && int.TryParse(hdl.Split('.')[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                lock (c.Session.Files)
                    c.Session.Files.TryGetValue(id, out f);
            if (f == null)
                throw Ora.Error(29282, "invalid file ID");
            return f;
        }

        /// <summary> get_raw(file, buffer, len): at the end of the file the block gives a NULL buffer and length 0. </summary>
        static void GetRaw(RoutineCall c)
        {
            FileStream f = Handle(c, 1);
            int len;
            if (c.SiteArgs.Count < 3 || !int.TryParse(c.SiteArgs[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out len))
                len = 32767;
            if (!f.CanRead)
                throw Ora.Error(29283, "invalid file operation");
            byte[] buf = new byte[Math.Min(Math.Max(len, 1), 32767)];
            int got = f.Read(buf, 0, buf.Length);
            c.Out(2, "buf", got == 0 ? null : buf.Take(got).ToArray());
            c.Out(0, "len", got);
        }

        /// <summary> put_raw(file, buffer, autoflush) </summary>
        static void PutRaw(RoutineCall c)
        {
            FileStream f = Handle(c, 0);
            byte[] buf = c.Arg(1, "buf") as byte[];
            if (!f.CanWrite)
                throw Ora.Error(29285, "file write error");
            if (buf != null)
            {
                // Writes and flushes on every call and ignores the autoflush argument, unlike
                // Oracle's put_raw, which flushes only when autoflush is TRUE.
                f.Write(buf, 0, buf.Length);
                f.Flush();
            }
        }

        static void FClose(RoutineCall c)
        {
            FileStream f = Handle(c, 0);
            lock (c.Session.Files)
                foreach (int id in c.Session.Files.Where(p => p.Value == f).Select(p => p.Key).ToList())
                    c.Session.Files.Remove(id);
            f.Dispose();
        }

        /// <summary> fgetattr(location, filename, ...): the block gives the length, NULL when the file does not exist. </summary>
        static void FGetAttr(RoutineCall c)
        {
            string path = FilePath(c, c.Arg(1, "dirname"), c.Arg(2, "filename"), "READ");
            c.Out(0, "result", File.Exists(path) ? (object)new FileInfo(path).Length : null);
        }

        static void FRemove(RoutineCall c)
        {
            string path = FilePath(c, c.Arg(0, "loc"), c.Arg(1, "nam"), "WRITE");
            if (!File.Exists(path))
                throw Ora.Error(29283, "invalid file operation");
            File.Delete(path);
        }

        /// <summary> frename(src_location, src_filename, dest_location, dest_filename, overwrite) </summary>
        static void FRename(RoutineCall c)
        {
            string src = FilePath(c, c.Arg(0, "src_loc"), c.Arg(1, "src_nam"), "WRITE");
            string dst = FilePath(c, c.Arg(2, "dst_loc"), c.Arg(3, "dst_nam"), "WRITE");
            object overwrite = c.Arg(4, "overwrite");
            if (!File.Exists(src))
                throw Ora.Error(29283, "invalid file operation");
            if (File.Exists(dst))
            {
                if (overwrite == null || Convert.ToDecimal(overwrite, CultureInfo.InvariantCulture) == 0)
                    throw Ora.Error(29292, "file rename operation failed");
                if (src != dst)
                    File.Delete(dst);
            }
            File.Move(src, dst);
        }

        /// <summary> Loads bfilename(dirname, filename) into the CLOB the block returns. </summary>
        static void LoadClobFromFile(RoutineCall c)
        {
            string dir = Convert.ToString(c.Arg(1, "dirname"));
            if (c.Session.Database.DirectoryPath(dir) == null)
                throw Ora.Error(22285, "non-existent directory or file for FILEOPEN operation");
            string path;
            try { path = FilePath(c, dir, c.Arg(2, "filename"), "READ"); }
            catch (OracleException x)
            {
                if (x.Code == 29289) throw Ora.Error(22286, "insufficient privileges on file or directory to perform FILEOPEN operation");
                throw Ora.Error(22288, "file or LOB operation FILEOPEN failed\nNo such file or directory");
            }
            if (!File.Exists(path))
                throw Ora.Error(22288, "file or LOB operation FILEOPEN failed\nNo such file or directory");
            // Reads the whole file as UTF-8 and ignores any character set, amount or offsets the
            // call names, whereas Oracle's loadclobfromfile converts from the given bfile_csid.
            using (FileStream f = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader r = new StreamReader(f, Encoding.UTF8))
                c.Out(0, "result", r.ReadToEnd());
        }

        /// <summary>
        /// "ap$_DirLs"(mask): the Java wrapper lists the files of a server folder, or those matching
        /// the last part of the path (*.dmp), one "size name" line each.
        /// </summary>
        static void DirLs(RoutineCall c)
        {
            string mask = Convert.ToString(c.Arg(1, "p_mask") ?? string.Empty);
            string local = c.Session.Database.LocalPath(mask);
            string folder = local, pattern = "*";
            if (!Directory.Exists(local))
            {
                folder = Path.GetDirectoryName(local);
                pattern = Path.GetFileName(local);
            }
            StringBuilder sb = new StringBuilder();
            if (Directory.Exists(folder) && folder.StartsWith(c.Session.Database.FileRoot))
                foreach (string file in Directory.GetFiles(folder, pattern).OrderBy(f => f, StringComparer.Ordinal))
                    sb.Append(new FileInfo(file).Length.ToString(CultureInfo.InvariantCulture)).Append(' ').Append(Path.GetFileName(file)).Append('\n');
            c.Out(0, "p_rslt", sb.ToString());
        }
    }
}
