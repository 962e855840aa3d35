using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Devart.Data.Oracle;
using Infralution.Licensing;

namespace BelviRo
{
    /// <summary>
    /// Program-wide state shared by the forms and the background threads, and the small helpers
    /// (job definition XML, Oracle names and errors, text) that all of them use.
    /// </summary>
    internal static class Global
    {
        #region Trace switches

        // Levels are set in the <switches> section of the application configuration file.
        internal static readonly TraceSwitch trcDispatch = new TraceSwitch("trcDispatch", "Job monitoring and control");
        internal static readonly TraceSwitch trcTracking = new TraceSwitch("trcTracking", "Tracking client, statistics and licensing");
        internal static readonly TraceSwitch trcJCF      = new TraceSwitch("trcJCF",      "Job creation form");
        internal static readonly TraceSwitch trcJobBook  = new TraceSwitch("trcJobBook",  "Job booking");
        internal static readonly TraceSwitch trcVisual   = new TraceSwitch("trcVisual",   "Job list display");

        #endregion

        #region Program state

        internal static mainForm MainForm;
        internal static Database SrcDatabase;
        internal static JobsMonitor JobsMonitor;
        internal static JobCreationForm jobCreationForm;
        internal static OracleHome OraHome;
        internal static string JavaWrapperOwner;

        internal static readonly VisualJobList visualJobList = new VisualJobList();
        internal static readonly JobEventsProcessor jobEventsProcessor = new JobEventsProcessor();

        private static FileBrowser file_browser;
        private static FileView file_view;
        private static AboutBox about_box;

        /// <summary> Made on first use; the window only hides when closed, so it is kept. </summary>
        internal static FileBrowser fileBrowser
        {
            get { if (file_browser == null) file_browser = new FileBrowser(); return file_browser; }
        }

        internal static FileView fileView
        {
            get { if (file_view == null) file_view = new FileView(); return file_view; }
        }

        internal static AboutBox aboutBox
        {
            get { if (about_box == null) about_box = new AboutBox(); return about_box; }
        }

        /// <summary> XML file kept by the tracking client and the aggregated statistics. </summary>
        internal static readonly string PersistentStorageFileName = get_storage_file_name();

        /// <summary> Set once, when the program exits; background threads wait on it. </summary>
        internal static readonly ManualResetEvent Signal_AppExit = new ManualResetEvent(false);
        /// <summary> Asks the jobs monitor for a refresh of the job list. </summary>
        internal static readonly ManualResetEvent Signal_RefreshJobsList = new ManualResetEvent(false);

        #endregion

        #region Licence and edition (set by Licensing)

        internal static bool EnterpriseEdition;
        internal static bool ProfPlusEdition;
        internal static bool LiteEdition;
        internal static EncryptedLicense License;
        internal static readonly LicenseMonitor licenseMonitor = new LicenseMonitor();
        internal static string LicenseCompany = string.Empty;
        internal static string LicenseCode = string.Empty;
        internal static LicenseTypes LicenseType = LicenseTypes.None;
        internal static BelviRoEditions BelviRoEdition = BelviRoEditions.Professional;

        #endregion

        private static string get_storage_file_name()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BelviRo");
            try { Directory.CreateDirectory(dir); } catch { }
            return Path.Combine(dir, "BelviRo.xml");
        }

        #region XML helpers

        /// <summary>
        /// Sets the text of the child element node_name, adding it when missing. A null or empty
        /// value removes the child. Returns true when the document changed.
        /// </summary>
        internal static bool MergeNode(XmlNode parent, string node_name, string node_value)
        {
            XmlNode node = parent.SelectSingleNode(node_name);
            if (string.IsNullOrEmpty(node_value))
            {
                if (node == null)
                    return false;
                node.ParentNode.RemoveChild(node);
                return true;
            }
            if (node == null)
                node = parent.AppendChild(parent.OwnerDocument.CreateElement(node_name));
            else if (node.InnerText == node_value)
                return false;
            node.InnerText = node_value;
            return true;
        }

        /// <summary> Stores the time as an XML date-time in UTC. </summary>
        internal static bool MergeNode(XmlNode parent, string node_name, DateTime node_value)
        {
            return MergeNode(parent, node_name, XmlConvert.ToString(node_value, XmlDateTimeSerializationMode.Utc));
        }

        /// <summary> Returns the child element node_name, adding it when missing. </summary>
        internal static XmlElement MergeNode(XmlNode parent, string node_name)
        {
            XmlElement elm = parent.SelectSingleNode(node_name) as XmlElement;
            if (elm == null)
                elm = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(node_name));
            return elm;
        }

        /// <summary>
        /// Sets the Value of Parameters/Parameter[Name=name] in a job definition, adding it when
        /// missing. A null or empty value removes the parameter.
        /// </summary>
        internal static bool MergeParamNode(XmlElement jobelm, string name, string value)
        {
            XmlNode param = null;
            foreach (XmlNode p in jobelm.SelectNodes("Parameters/Parameter"))
                if (GetNodeText(p, "Name") == name) { param = p; break; }

            if (string.IsNullOrEmpty(value))
            {
                if (param == null)
                    return false;
                param.ParentNode.RemoveChild(param);
                return true;
            }
            if (param == null)
            {
                param = MergeNode(jobelm, "Parameters").AppendChild(jobelm.OwnerDocument.CreateElement("Parameter"));
                MergeNode(param, "Name", name);
            }
            return MergeNode(param, "Value", value);
        }

        /// <summary> Text of the node at xpath, or an empty string when there is none. </summary>
        internal static string GetNodeText(XmlNode node, string xpath)
        {
            return GetNodeNText(node, xpath) ?? string.Empty;
        }

        /// <summary> Text of the node at xpath, or null when there is none. </summary>
        internal static string GetNodeNText(XmlNode node, string xpath)
        {
            if (node == null)
                return null;
            XmlNode n = node.SelectSingleNode(xpath);
            return n == null ? null : n.InnerText;
        }

        internal static decimal GetNodeDecimal(XmlNode node, string xpath, decimal default_value)
        {
            decimal val;
            string s = GetNodeNText(node, xpath);
            if (s != null && decimal.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out val))
                return val;
            return default_value;
        }

        /// <summary> Time written by MergeNode(XmlNode, string, DateTime); MinValue when absent. </summary>
        internal static DateTime GetNodeDTM(XmlNode node, string xpath)
        {
            string s = GetNodeNText(node, xpath);
            if (!string.IsNullOrEmpty(s))
            {
                try { return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Utc); }
                catch (FormatException) { }
            }
            return DateTime.MinValue;
        }

        /// <summary> 1 for true/yes/y or a non-zero number, 0 for false/no/n/0, else default. </summary>
        internal static int GetNodeBool(XmlNode node, string xpath, int default_value)
        {
            string s = GetNodeNText(node, xpath);
            if (s == null)
                return default_value;
            switch (s.Trim().ToLowerInvariant())
            {
                case "true": case "yes": case "y": return 1;
                case "false": case "no": case "n": return 0;
            }
            decimal d;
            if (decimal.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d != 0 ? 1 : 0;
            return default_value;
        }

        internal static bool GetNodeBool(XmlNode node, string xpath, bool default_value)
        {
            return GetNodeBool(node, xpath, default_value ? 1 : 0) != 0;
        }

        #endregion

        #region Oracle helpers

        static readonly Regex ora_code_regex = new Regex(@"ORA-(\d{5})");

        /// <summary>
        /// Oracle error number of the exception (or of an inner one): the provider's code, else
        /// the first "ORA-nnnnn" of the message. 0 when there is none.
        /// </summary>
        internal static int GetOraCode(Exception x)
        {
            for (Exception e = x; e != null; e = e.InnerException)
            {
                OracleException oe = e as OracleException;
                if (oe != null && oe.Code != 0)
                    return oe.Code;
                Match m = ora_code_regex.Match(e.Message ?? string.Empty);
                if (m.Success)
                    return int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            }
            return 0;
        }

        /// <summary>
        /// Message of the exception and its inner exceptions, one per line, without the lines
        /// that match any of the given regular expressions.
        /// </summary>
        internal static string ExceptionMessage(Exception x, params string[] regexesToDrop)
        {
            StringBuilder sb = new StringBuilder();
            for (Exception e = x; e != null; e = e.InnerException)
            {
                foreach (string line in (e.Message ?? string.Empty).Replace("\r", string.Empty).Split('\n'))
                {
                    if (line.Trim().Length == 0)
                        continue;
                    bool drop = false;
                    foreach (string re in regexesToDrop)
                        if (Regex.IsMatch(line, re)) { drop = true; break; }
                    if (!drop)
                        sb.AppendLine(line);
                }
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary> SQL text ready to run: no '\r', no surrounding white space, no trailing ';'. </summary>
        internal static string PrepSQL(string sql)
        {
            string s = PrepPLSQL(sql);
            if (s.EndsWith(";"))
                s = s.Substring(0, s.Length - 1).TrimEnd();
            return s;
        }

        /// <summary> PL/SQL block ready to run: no '\r', no surrounding white space. </summary>
        internal static string PrepPLSQL(string plsql)
        {
            return (plsql ?? string.Empty).Replace("\r", string.Empty).Trim();
        }

        static readonly Regex plain_ora_name = new Regex(@"^[A-Z][A-Z0-9_$#]*$");

        /// <summary>
        /// Name as it is written in Oracle text: names already in quotes and plain upper case
        /// names stay, others are put in double quotes.
        /// </summary>
        internal static string QuoteOraName(string name)
        {
            if (string.IsNullOrEmpty(name) || name[0] == '"' || name[0] == '\'' || plain_ora_name.IsMatch(name))
                return name;
            return "\"" + name + "\"";
        }

        /// <summary>
        /// True for an Oracle identifier: up to 30 characters, either a letter followed by
        /// letters, digits, '_', '$' or '#', or any text without '"' in double quotes.
        /// </summary>
        internal static bool ValidOraName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            if (name.Length > 2 && name[0] == '"' && name[name.Length - 1] == '"')
                return name.Length <= 32 && name.IndexOf('"', 1, name.Length - 2) < 0;
            return name.Length <= 30 && plain_ora_name.IsMatch(name.ToUpperInvariant());
        }

        static readonly object job_name_lock = new object();
        static string last_job_name;
        static int job_name_seq;

        /// <summary> New job name from the current time, e.g. BELVIRO_20240305_140709. </summary>
        internal static string GenJobName()
        {
            lock (job_name_lock)
            {
                string name = "BELVIRO_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
                if (name == last_job_name)
                    return name + "_" + (++job_name_seq).ToString(CultureInfo.InvariantCulture);
                last_job_name = name;
                job_name_seq = 0;
                return name;
            }
        }

        /// <summary> Current system change number of the database. </summary>
        internal static decimal GetSCN(OracleConnection conn)
        {
            using (OracleCommand cmd = new OracleCommand("select current_scn from v$database", conn))
                return Convert.ToDecimal(cmd.ExecuteScalar(), CultureInfo.InvariantCulture);
        }

        #endregion

        #region Text helpers

        /// <summary> Byte count in a short human form, e.g. 512 B, 1.50 KB, 23.4 MB. </summary>
        internal static string Num2Hum(ulong n)
        {
            if (n < 1024)
                return n.ToString(CultureInfo.InvariantCulture) + " B";
            string[] units = { "KB", "MB", "GB", "TB", "PB", "EB" };
            double v = n;
            int u = -1;
            do { v /= 1024; u++; } while (v >= 1024 && u < units.Length - 1);
            string fmt = v >= 100 ? "0" : v >= 10 ? "0.0" : "0.00";
            return v.ToString(fmt, CultureInfo.InvariantCulture) + " " + units[u];
        }

        internal static string Num2Hum(long n)
        {
            return n < 0 ? "-" + Num2Hum((ulong)(-n)) : Num2Hum((ulong)n);
        }

        /// <summary> "s" for any count but one. </summary>
        internal static string Plural(int n) { return n == 1 ? string.Empty : "s"; }
        internal static string Plural(uint n) { return n == 1 ? string.Empty : "s"; }

        /// <summary> Appends each line. </summary>
        internal static void Append2SB(StringBuilder sb, IEnumerable<string> lines)
        {
            foreach (string line in lines)
                sb.AppendLine(line);
        }

        /// <summary> Appends the title and the message under it, when there is a message. </summary>
        internal static void Append2SB(StringBuilder sb, string msg, string title)
        {
            if (string.IsNullOrEmpty(msg))
                return;
            sb.AppendLine(title);
            sb.AppendLine(msg);
        }

        /// <summary> Appends the title and the lines under it, when there are lines. </summary>
        internal static void Append2SB(StringBuilder sb, ICollection<string> lines, string title)
        {
            if (lines == null || lines.Count == 0)
                return;
            sb.AppendLine(title);
            Append2SB(sb, lines);
        }

        #endregion
    }

    internal enum LicenseTypes { None, Evaluation, Licensed }

    internal enum BelviRoEditions { Lite, Professional, ProfessionalPlus, Enterprise }
}
