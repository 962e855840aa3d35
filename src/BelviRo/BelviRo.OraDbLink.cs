using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.Oracle;

namespace BelviRo
{
    /// <summary>
    /// A database link, or the connected database itself when Name is null, with the Oracle
    /// directories seen through it (see OraDirectory)
    /// </summary>
    internal class OraDbLink
    {
        private const string SqlGetDbLinks = "SELECT owner, db_link, username, host FROM all_db_links ORDER BY db_link, owner";

        private string owner;
        private string name;
        private DataTable directories;

        public string Owner { get { return owner; } }
        /// <summary>
        /// The link name appended as "@name" to the server side calls; null for the local database
        /// </summary>
        public string Name { get { return name; } }
        /// <summary>
        /// The rows of OraDirectory.MergeOracleDirectories, or null until loaded
        /// </summary>
        public DataTable Directories { get { return directories; } }

        public OraDbLink(string owner, string name)
        {
            this.owner = owner;
            this.name = name;
        }

        public bool EQ(object obj)
        {
            OraDbLink lnk = obj as OraDbLink;
            return lnk != null && lnk.owner == owner && lnk.name == name;
        }

        /// <summary>
        /// Loads the directories into a new table. With only_if_not_loaded, loaded directories are
        /// kept. A failed load shows its error and leaves the earlier table.
        /// </summary>
        public void LoadDirectories(OracleConnection conn, bool only_if_not_loaded)
        {
            if (only_if_not_loaded && directories != null) return;
            DataTable tbl = new DataTable("OraDirectories");
            tbl.Columns.Add("Directory");
            tbl.Columns.Add("AccessMode");
            tbl.Columns.Add("Path");
            tbl.Columns.Add("Status", typeof(int));
            tbl.Columns.Add("DirObj", typeof(OraDirectory));
            string err = OraDirectory.MergeOracleDirectories(conn, tbl, name);
            if (err != null)
                MessageBox.Show(err, "Couldn't load directories");
            else
                directories = tbl;
        }

        /// <summary>
        /// Fills tbl (columns OwnerName, UserName, Host, LinkObj) with the database links the user
        /// sees, after the connected database itself when add_local is set. Returns the error text,
        /// or null on success.
        /// </summary>
        public static string Load(OracleConnection conn, DataTable tbl, bool add_local)
        {
            if (conn == null || (conn.State & ConnectionState.Open) != ConnectionState.Open)
                return "Not connected";
            if (tbl.Columns.IndexOf("LinkObj") < 0)
            {
                tbl.Columns.Add("OwnerName");
                tbl.Columns.Add("UserName");
                tbl.Columns.Add("Host");
                tbl.Columns.Add("LinkObj", typeof(OraDbLink));
            }
            tbl.Rows.Clear();
            if (add_local)
                tbl.Rows.Add("(this database)", conn.UserId, conn.Server, new OraDbLink(null, null));
            try
            {
                using (OracleCommand cmd = new OracleCommand(SqlGetDbLinks, conn))
                using (OracleDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string o = dr.GetString(0);
                        string n = dr.GetString(1);
                        // A link without a username connects as the current user.
                        string u = dr.IsDBNull(2) ? "Current User" : dr.GetString(2);
                        string h = dr.IsDBNull(3) ? string.Empty : dr.GetString(3);
                        tbl.Rows.Add(o + "." + n, u, h, new OraDbLink(o, n));
                    }
                }
            }
            catch (Exception ex)
            {
                return Global.ExceptionMessage(ex);
            }
            return null;
        }
    }
}
