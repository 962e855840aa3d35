/*
 * Gives server-side file access over an Oracle connection. It reads a file's length and text,
 * deletes and renames files through utl_file, lists a directory's contents, and moves file data in
 * chunks through handle-based calls. init must run before ListDir, because it probes the server
 * and stores the chosen listing route in the shared dbfsAccessMethod field, which ListDir then
 * branches on. Remove, Rename and the transfer calls each reuse one static command, built on first
 * use and locked per operation, so concurrent calls to the same operation run one at a time. A
 * transfer starts with TransferInit, passes the returned handle to the chunk calls, and ends with
 * TransferTerm.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Devart.Data.Oracle;
using System.Data;
using BelviRo;
using BelviRo.Properties;

namespace BelviRo
{
    static class FileManager
    {
        internal const int TRANSFER_CHUNK_SIZE = 2000;
        #region SQL statements
        /// <summary>
        /// Each statement's text comes from the resources and is prepared once, when the class is
        /// first used; the methods below bind its parameters by name.
        /// </summary>
        static readonly string SqlReadFile   = Global.PrepPLSQL(Resources.UtlFileRead  );
        static readonly string SqlFileLength = Global.PrepPLSQL(Resources.UtlFileLength);
        static readonly string FileTransferInit      = Global.PrepPLSQL(Resources.FileTransferInit     );
        static readonly string FileTransferTerm      = Global.PrepPLSQL(Resources.FileTransferTerm     );
        static readonly string FileTransferReadChunk = Global.PrepPLSQL(Resources.FileTransferReadChunk);
        static readonly string FileTransferWriteChunk= Global.PrepPLSQL(Resources.FileTransferWriteChunk);
        #endregion

        /// <summary>
        /// Set only by init; while it stays NotAvailable, ListDir throws instead of listing.
        /// </summary>
        internal static DBFS_AccessMethod dbfsAccessMethod = DBFS_AccessMethod.NotAvailable;

        internal static void init(OracleConnection conn)
        {
            // PL/SQL access is probed first and wins when both are configured; Java is tried only
            // if the PL/SQL check returns false or raises a server error.
            bool plsql = false;
            try { plsql = PlSqlAccessIsConfigured(conn); } catch (OracleException) { }
            // JavaAccessIsConfigured has queries that are not guarded, so a server error during
            // the Java probe leaves init through an exception rather than selecting NotAvailable.
            dbfsAccessMethod = (plsql
                                ? DBFS_AccessMethod.PLSQL
                                : (JavaAccessIsConfigured(conn)
                                   ? DBFS_AccessMethod.Java
                                   : DBFS_AccessMethod.NotAvailable));
        }

        /// <summary>
        /// Returns the length the server statement reports, or -1 when its output is NULL, which
        /// FileExists reads as no such file. Server errors are not caught and reach the caller, and
        /// the command is disposed either way. The Number output arrives boxed as decimal, so it is
        /// unboxed to decimal before it is narrowed to long.
        /// </summary>
        internal static long GetFileLength(OracleConnection conn, string dir_name, string file_name)
        {
            OracleCommand cmd = null;
            long length = -1;
            try
            {
                cmd = new OracleCommand(SqlFileLength, conn);
                cmd.Parameters.Add("result", OracleDbType.Number).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("dirname", OracleDbType.VarChar).Value = dir_name;
                cmd.Parameters.Add("filename", OracleDbType.VarChar).Value = file_name;
                cmd.ExecuteNonQuery();
                if (cmd.Parameters[0].Value.GetType() != typeof(DBNull))
                    length = (long)(decimal)cmd.Parameters[0].Value;
            }
            finally { if (cmd != null) cmd.Dispose(); }
            return length;
        }
        /// <summary>
        /// Any non-negative length counts as existing, so an empty file with length 0 still exists.
        /// </summary>
        internal static bool FileExists(OracleConnection conn, string dir_name, string file_name)
            { return GetFileLength(conn, dir_name, file_name) >= 0; }
        /// <summary>
        /// Returns the whole file as a string taken from a CLOB output. Unlike GetFileLength it
        /// catches every exception: on failure it returns null and puts the exception message in
        /// errs, and on success errs stays null.
        /// </summary>
        internal static string ReadTextFile(OracleConnection conn, string dir_name, string file_name, out string errs)
        {
            string result = null;
            errs = null;
            OracleCommand cmd = null;
            try
            {
                cmd = new OracleCommand(SqlReadFile, conn);
                cmd.Parameters.Add("result", OracleDbType.Clob).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("dirname", OracleDbType.VarChar).Value = dir_name;
                cmd.Parameters.Add("filename", OracleDbType.VarChar).Value = file_name;
                cmd.ExecuteNonQuery();
                result = cmd.Parameters[0].Value.ToString();
            }
            catch (Exception ex) { errs = Global.ExceptionMessage(ex); }
            finally { if (cmd != null) cmd.Dispose(); }
            return result;
        }

        /// <summary>
        /// Shared by all calls; its text and parameter list are set once, and later calls change
        /// only the connection and the values.
        /// </summary>
        static OracleCommand cmdRemoveFile = new OracleCommand();
        /// <summary>
        /// Deletes the file with utl_file.fremove while holding the command's lock; any server
        /// error propagates to the caller.
        /// </summary>
        internal static void Remove(OracleConnection conn, string dir_name, string file_name)
        {
            lock (cmdRemoveFile) {
                // An empty CommandText marks the first use, so the parameters are added exactly
                // once; without this check a second call would add duplicate parameter names.
                if (string.IsNullOrEmpty(cmdRemoveFile.CommandText))
                {
                    cmdRemoveFile.CommandText = "begin utl_file.fremove(:loc, :nam); end;";
                    cmdRemoveFile.Parameters.Add("loc", OracleDbType.VarChar);
                    cmdRemoveFile.Parameters.Add("nam", OracleDbType.VarChar);
                }
                // The connection is reassigned on every call because the shared command may last
                // have run on a different connection.
                cmdRemoveFile.Connection = conn;
                cmdRemoveFile.Parameters["loc"].Value = dir_name;
                cmdRemoveFile.Parameters["nam"].Value = file_name;
                cmdRemoveFile.ExecuteNonQuery();
            }
        }

        static OracleCommand cmdRenameFile = new OracleCommand();
        /// <summary>
        /// Renames or moves a file with utl_file.frename under the same lock-and-reuse pattern as
        /// Remove.
        /// </summary>
        internal static void Rename(OracleConnection conn, string src_dir_name, string src_file_name, string dst_dir_name, string dst_file_name, bool overwrite)
        {
            lock (cmdRenameFile) {
                if (string.IsNullOrEmpty(cmdRenameFile.CommandText))
                {
                    // The flag is bound as an Integer, and the comparison with 0 turns it into the
                    // PL/SQL boolean that frename takes.
                    cmdRenameFile.CommandText = "begin utl_file.frename(:src_loc, :src_nam, :dst_loc, :dst_nam, :overwrite != 0); end;";
                    cmdRenameFile.Parameters.Add("src_loc", OracleDbType.VarChar);
                    cmdRenameFile.Parameters.Add("src_nam", OracleDbType.VarChar);
                    cmdRenameFile.Parameters.Add("dst_loc", OracleDbType.VarChar);
                    cmdRenameFile.Parameters.Add("dst_nam", OracleDbType.VarChar);
                    cmdRenameFile.Parameters.Add("overwrite", OracleDbType.Integer);
                }
                cmdRenameFile.Connection = conn;
                cmdRenameFile.Parameters["src_loc"].Value = src_dir_name;
                cmdRenameFile.Parameters["src_nam"].Value = src_file_name;
                cmdRenameFile.Parameters["dst_loc"].Value = dst_dir_name;
                cmdRenameFile.Parameters["dst_nam"].Value = dst_file_name;
                // true is sent as 1 and false as 0, to match the != 0 test in the statement.
                cmdRenameFile.Parameters["overwrite"].Value = (overwrite ? 1 : 0);
                cmdRenameFile.ExecuteNonQuery();
            }
        }

    #region autodetect dbfs configuration
        /// <summary>
        /// Returns true only if three checks pass: the Java VM reports VALID, the session holds the
        /// JAVAUSERPRIV role, and the wrapper-owner lookup does not fail. As a side effect it sets
        /// Global.JavaWrapperOwner, which stays null when the lookup returns nothing.
        /// </summary>
        internal static bool JavaAccessIsConfigured(OracleConnection conn)
        {
            OracleCommand cmd = new OracleCommand(string.Empty, conn);
            string start = null;
            // Reading dba_registry can fail for lack of privilege, so errors here are swallowed
            // and the dbms_java probe is tried next.
            try { cmd.CommandText = "SELECT status FROM dba_registry WHERE comp_id = 'JAVAVM'";
                  start = cmd.ExecuteScalar().ToString(); } catch {}
            if (start != "VALID") 
                try { cmd.CommandText = "select dbms_java.longname('VALID') from dual";
                      start = cmd.ExecuteScalar().ToString(); } catch {}
            if (start == "VALID")
            {
                cmd.CommandText = "SELECT count(*) FROM session_roles WHERE ROLE='JAVAUSERPRIV'";
                // This query is not guarded, so a server error here propagates to the caller.
                if ((decimal)cmd.ExecuteScalar() <= 0) {
                    start = null;
                } else {
                    cmd.CommandText = Global.PrepSQL(Resources.GetJavaWrapperOwners);
                    Global.JavaWrapperOwner = null;
                    // A failed owner lookup clears start so the method returns false. An empty
                    // owner is stored as null, which makes ListDir call the wrapper without an
                    // owner prefix.
                    try { Global.JavaWrapperOwner = cmd.ExecuteScalar().ToString(); } catch { start = null; }
                    if (string.IsNullOrEmpty(Global.JavaWrapperOwner)) Global.JavaWrapperOwner = null;
                }
            }
            if (cmd != null) cmd.Dispose();
            return start == "VALID";
        }

        /// <summary>
        /// Checks against the view name held in the application settings.
        /// </summary>
        internal static bool PlSqlAccessIsConfigured(OracleConnection conn)
            { return PlSqlAccessIsConfigured(conn, Settings.Default.X_KRBMSFT_View_Name); }
        /// <summary>
        /// Each check runs only if the previous one passed: EXECUTE on SYS.DBMS_BACKUP_RESTORE
        /// granted to the user, a SEARCHFILES procedure in that package, a queryable x_view_name,
        /// and a non-null db_recovery_file_dest. Any check that does not pass returns false. A
        /// server error propagates, and init treats it as false.
        /// </summary>
        internal static bool PlSqlAccessIsConfigured(OracleConnection conn, string x_view_name)
        {
            OracleCommand cmd = new OracleCommand(string.Empty, conn);
            bool result = false;
            try
            {
                cmd.CommandText = "SELECT COUNT(*) FROM user_tab_privs WHERE owner = 'SYS' AND table_name = 'DBMS_BACKUP_RESTORE' AND privilege = 'EXECUTE'";
                // Exactly one matching row is required; COUNT(*) comes back boxed as decimal.
                if ((decimal)cmd.ExecuteScalar() == 1)
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM all_procedures WHERE owner='SYS' AND object_type='PACKAGE' AND object_name = 'DBMS_BACKUP_RESTORE' AND procedure_name = 'SEARCHFILES'";
                    if ((decimal)cmd.ExecuteScalar() == 1)
                    {
                        // The view name is concatenated into the SQL. Since a count of 0 also
                        // passes, this step only proves that the view can be queried.
                        cmd.CommandText = "SELECT COUNT(*) FROM " + x_view_name;
                        if ((decimal)cmd.ExecuteScalar() >= 0)
                        {
                            cmd.CommandText = "SELECT COUNT(*) FROM v$parameter WHERE name='db_recovery_file_dest' AND value IS NOT NULL";
                            result = ((decimal)cmd.ExecuteScalar() > 0);
                        }
                    }
                }
            }
            finally { if (cmd != null) cmd.Dispose(); }
            return result;
        }
    #endregion
    #region browsing dpdump
        // result ready to use as Nodes for FileBrowser
        internal static List<FileBrowser.FileBrowserFile> ListDir(OracleConnection conn, OraDirectory dir
                                                                , string filemask, string dblink)
        {
            List<FileBrowser.FileBrowserFile> result = null;
            // Only names made of word characters and $ # . @ are accepted, because the name is
            // spliced into the statement text below; null means the local database.
            if (dblink != null && !Regex.IsMatch(dblink, @"^[\w$#.@]*$"))
                throw new ArgumentException("Invalid database link name", "dblink");
            string dblink_sfx = (dblink == null ? null : "@" + dblink);
            string os_dir;
            if (string.IsNullOrEmpty(filemask) || filemask == "*" || filemask == "*.*")
                os_dir = dir.Path;
            else
            {
                os_dir = dir.Path.TrimEnd(':').TrimEnd('/').TrimEnd('\\');
                if (filemask.Length > 1 && filemask[0] == ' ')
                    os_dir += filemask.Substring(1);
                else if (filemask[0] == '/' || filemask[0] == '\\' || filemask[0] == '.' || filemask[0] == ':')
                    os_dir += filemask.TrimEnd();
                else
                    os_dir += '/' + filemask.TrimEnd();
            }
            using (OracleCommand cmd = new OracleCommand(string.Empty, conn))
            {
                if (dbfsAccessMethod == DBFS_AccessMethod.PLSQL)
                {
                    // searchFiles runs with the mask, and the following query then reads the names
                    // from sys.x_$krbmsft over the same link. The mask is bound as InputOutput
                    // with room for 1024 characters.
                    cmd.CommandText = "begin declare ns varchar2(1000); begin sys.dbms_backup_restore.searchFiles$DBLINK(:p_mask, ns); end; end;".Replace("$DBLINK", dblink_sfx);
                    cmd.Parameters.Add("p_mask", OracleDbType.VarChar).Direction = ParameterDirection.InputOutput;
                    cmd.Parameters["p_mask"].Value = os_dir;
                    cmd.Parameters["p_mask"].Size = 1024;
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    // substr cuts the directory prefix off each name, and the instr test drops any
                    // name that still contains the path's last character after that prefix, which
                    // leaves out entries in subdirectories. Example: path '/u01/dump/' has length
                    // 10 and last character '/', so '/u01/dump/a.dmp' yields 'a.dmp' while
                    // '/u01/dump/sub/b.dmp' is excluded. All three lengths come from dir.Path, not
                    // from the masked os_dir.
                    cmd.CommandText = "select substr(name,:len1+1) from sys.x_$krbmsft$DBLINK where instr(name, substr(name,:len2,1), :len3+1) = 0 order by 1".Replace("$DBLINK", dblink_sfx);
                    cmd.Parameters.Add("len1", OracleDbType.Number).Value = dir.Path.Length;
                    cmd.Parameters.Add("len2", OracleDbType.Number).Value = dir.Path.Length;
                    cmd.Parameters.Add("len3", OracleDbType.Number).Value = dir.Path.Length;
                    using (OracleDataReader r = cmd.ExecuteReader())
                    {
                        result = new List<FileBrowser.FileBrowserFile>();
                        while (r.Read())
                        {
                            string fn = r.GetString(0);
                            result.Add(new FileBrowser.FileBrowserFile(fn));
                        }
                    }
                }
                else if (dbfsAccessMethod == DBFS_AccessMethod.Java)
                {
                    // The wrapper function is prefixed with its quoted owner when
                    // JavaAccessIsConfigured found one; otherwise the name is left unqualified.
                    string s_qwrv = (Global.JavaWrapperOwner == null ? string.Empty : string.Format("\"{0}\".", Global.JavaWrapperOwner));
                    cmd.CommandText = string.Concat("begin :p_rslt := ", s_qwrv, "\"ap$_DirLs\"(:p_mask); end;");
                    cmd.Parameters.Add("p_rslt", OracleDbType.Clob).Direction = ParameterDirection.Output;
                    cmd.Parameters.Add("p_mask", OracleDbType.VarChar).Value = os_dir;
                    cmd.ExecuteNonQuery();
                    string lst = cmd.Parameters[0].Value.ToString();
                    result = new List<FileBrowser.FileBrowserFile>();
                    // Each CLOB line is read as digits, one space, then the name; lines in any
                    // other form are skipped. A size too large for a long leaves FileSize unset.
                    // Example: '1024 exp.dmp' becomes name 'exp.dmp' with size 1024.
                    foreach (Match m in Regex.Matches(lst, @"^(\d+) (.+)$", RegexOptions.Multiline))
                    {
                        FileBrowser.FileBrowserFile node = new FileBrowser.FileBrowserFile(m.Groups[2].Value);
                        long sz;
                        if (long.TryParse(m.Groups[1].Value, out sz)) node.FileSize = sz;
                        result.Add(node);
                    }
                }
                else {
                    throw new ApplicationException("Server-side directory brosing is not configured");
                }
            }
            return result;
        } // ListDir
    #endregion
    #region File Transfer
        internal static OracleCommand cmdTransferInit = new OracleCommand();
        /// <summary>
        /// Opens a server-side transfer for the file in the given mode and returns the handle text
        /// that the chunk and term calls need. The handle output is bound with size 21, and mode is
        /// passed through unchecked.
        /// </summary>
        internal static string TransferInit(OracleConnection conn, string dirname, string filename, string mode)
        {
            string transfer_handle;
            lock (cmdTransferInit) {
                if (string.IsNullOrEmpty(cmdTransferInit.CommandText))
                {
                    cmdTransferInit.CommandText = FileTransferInit;
                    cmdTransferInit.Parameters.Add("hdl", OracleDbType.VarChar).Direction = ParameterDirection.Output;
                    cmdTransferInit.Parameters[0].Size = 21;
                    cmdTransferInit.Parameters.Add("loc", OracleDbType.VarChar);
                    cmdTransferInit.Parameters.Add("nam", OracleDbType.VarChar);
                    cmdTransferInit.Parameters.Add("mod", OracleDbType.VarChar);
                }
                cmdTransferInit.Connection = conn;
                cmdTransferInit.Parameters["loc"].Value = dirname;
                cmdTransferInit.Parameters["nam"].Value = filename;
                cmdTransferInit.Parameters["mod"].Value = mode;
                cmdTransferInit.ExecuteNonQuery();
                transfer_handle = cmdTransferInit.Parameters["hdl"].Value.ToString();
            }
            return transfer_handle;
        } // TransferInit

        static OracleCommand cmdTransferRead = new OracleCommand();
        /// <summary>
        /// Fetches the next chunk for the handle and replaces the caller's array with the returned
        /// bytes. It returns their count, so a 2000-byte chunk returns 2000. A NULL chunk sets buf
        /// to null and returns 0.
        /// </summary>
        internal static int TransferReadChunk(OracleConnection conn, string hdl, ref byte[] buf)
        {
            int read_len;
            lock (cmdTransferRead) {
                if (string.IsNullOrEmpty(cmdTransferRead.CommandText))
                {
                    cmdTransferRead.CommandText = FileTransferReadChunk;
                    cmdTransferRead.Parameters.Add("len", OracleDbType.Integer).Direction = ParameterDirection.Output;
                    cmdTransferRead.Parameters.Add("hdl", OracleDbType.VarChar);
                    cmdTransferRead.Parameters.Add("buf", OracleDbType.Raw).Direction = ParameterDirection.Output;
                }
                cmdTransferRead.Connection = conn;
                cmdTransferRead.Parameters["hdl"].Value = hdl;
                cmdTransferRead.Parameters["buf"].Value = buf;
                cmdTransferRead.Parameters["buf"].Size = 0;
                cmdTransferRead.ExecuteNonQuery();
                buf = (cmdTransferRead.Parameters["buf"].Value == DBNull.Value ? null : (byte[])cmdTransferRead.Parameters["buf"].Value);
                read_len = (buf == null ? 0 : buf.Length);
            }
            return read_len;
        } // TransferReadChunk

        static OracleCommand cmdTransferWrite = new OracleCommand();
        /// <summary>
        /// Sends bytes of buf for the handle. Setting Size to len limits the Raw bind to the first
        /// len bytes, so a buffer larger than the data can be reused from chunk to chunk.
        /// </summary>
        internal static void TransferWriteChunk(OracleConnection conn, string hdl, byte[] buf, int len)
        {
            lock (cmdTransferWrite) {
                if (string.IsNullOrEmpty(cmdTransferWrite.CommandText))
                {
                    cmdTransferWrite.CommandText = FileTransferWriteChunk;
                    cmdTransferWrite.Parameters.Add("hdl", OracleDbType.VarChar);
                    cmdTransferWrite.Parameters.Add("buf", OracleDbType.Raw);
                }
                cmdTransferWrite.Connection = conn;
                cmdTransferWrite.Parameters["hdl"].Value = hdl;
                cmdTransferWrite.Parameters["buf"].Value = buf;
                cmdTransferWrite.Parameters["buf"].Size = len;
                cmdTransferWrite.ExecuteNonQuery();
            }
        } // TransferWriteChunk

        internal static OracleCommand cmdTransferTerm = new OracleCommand();
        /// <summary>
        /// Closes the server-side transfer for the handle; after this call the handle has no
        /// further use here.
        /// </summary>
        internal static void TransferTerm(OracleConnection conn, string hdl)
        {
            lock (cmdTransferTerm) {
                if (string.IsNullOrEmpty(cmdTransferTerm.CommandText))
                {
                    cmdTransferTerm.CommandText = FileTransferTerm;
                    cmdTransferTerm.Parameters.Add("hdl", OracleDbType.VarChar);
                }
                cmdTransferTerm.Connection = conn;
                cmdTransferTerm.Parameters["hdl"].Value = hdl;
                cmdTransferTerm.ExecuteNonQuery();
            }
        } // TransferTerm
    #endregion
#region Nested objects
        internal enum DBFS_AccessMethod { NotAvailable, PLSQL, Java }
#endregion
    } // FileManager //
}
