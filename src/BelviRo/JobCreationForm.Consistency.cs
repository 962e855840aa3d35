/*
 * Checks the job definition held in jobelm for contradictory or unsupported settings and reports
 * each problem found. The checks cover operation, mode, files, parallelism, cluster, tracing,
 * metadata filters, remaps and transforms, data filters and remaps, and Data Pump parameters. They
 * read the form's shared state (jobelm, dbvers, has_full_exp, has_full_imp) and record issues in
 * paramConsItems, with binding on bsConsistency suspended while they run. After the checks, the
 * counts of errors and warnings set the text and status of the "Consist" node in the job item
 * tree. The method returns whether that node's status changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Web;
using System.IO;
using Devart.Data.Oracle;
using System.Security;
using System.Security.Cryptography;

namespace BelviRo
{
internal partial class JobCreationForm : Form
{
/// <summary>
/// Validates the current job XML and refreshes the consistency node. Checks run in a fixed order
/// because some later checks reuse flags computed earlier, such as inc_md and the encryption flags.
/// Each issue is recorded with a key for the offending setting, an optional second key for the
/// related setting (null or empty when none), and a message, optionally with format arguments.
/// Returns true when the node's combined status differs from its status before the call.
/// </summary>
private bool eval_parameters_consistency()
{
	// While evaluation is suspended the method returns true at once, without touching the issue
	// list or the tree node.
	if (this.eval_is_suspended)
		return true;

	XmlNode operElm = jobelm.SelectSingleNode("Operation");
	XmlNode modeElm = jobelm.SelectSingleNode("Mode");
	XmlNode verElm = jobelm.SelectSingleNode("Version");

	// A network import is recognised only by a NetworkLink element with non-empty text; an empty
	// element counts as no link.
	XmlNode netLinkElm = jobelm.SelectSingleNode("NetworkLink");
	bool isNetImport = netLinkElm != null && !String.IsNullOrEmpty(netLinkElm.InnerText);
	bool hasFullExp = this.has_full_exp;
	bool hasFullImp = this.has_full_imp;
	// isExport also covers network imports, because those parameters apply on the remote source
	// side. For example, with Operation IMPORT and NetworkLink "SRC", isExport is true; with
	// Operation IMPORT and no link it is false. isImportExport below ignores the link.
	bool isExport = operElm != null && 
		(operElm.InnerText == "EXPORT" || (operElm.InnerText == "IMPORT" && isNetImport));
	bool isImportExport = operElm != null && 
		(operElm.InnerText == "EXPORT" || operElm.InnerText == "IMPORT");
	// This is an exact string comparison, so only the value "true" turns estimate-only on; "True"
	// or "1" does not.
	bool isEstimateOnly = "true" == Global.GetNodeText(jobelm, "Parameters/Parameter[Name='ESTIMATE_ONLY']/Value");
	// A missing ParallelDegree is treated as degree 1, which switches off the parallelism warnings
	// below.
	decimal degree = Global.GetNodeDecimal(jobelm, "ParallelDegree", 1);

	// Binding is suspended and the list cleared before any check runs; ResumeBinding follows the
	// last check, before the summary is computed.
	bsConsistency.SuspendBinding();
	bsConsistency.Clear();

	// Operation and Mode are required. Many later checks test operElm or modeElm for null and skip
	// themselves, so a missing element yields this one error rather than a cascade.
	if (operElm == null)
		paramConsItems.Add("operation", null, "Please select Operation, it is a required parameter");

	if (modeElm == null)
		paramConsItems.Add("mode", null, "Please select Mode, it is a required parameter");

	// SQL_FILE needs exactly one file of Type SQL_FILE: zero files gives one message and two or
	// more give another.
	XmlNodeList sqlfiles;
	if (operElm != null && operElm.InnerText == "SQL_FILE")
	{
		sqlfiles = jobelm.SelectNodes("Files/File[Type='SQL_FILE']");
		if (sqlfiles == null || sqlfiles.Count == 0)
			paramConsItems.Add("sqlfile", "sqlfiles", "SQL FILE operation requires an output file");
		if (sqlfiles != null && sqlfiles.Count > 1)
			paramConsItems.Add("sqlfile", "sqlfiles", "More than one output file is specified for SQL FILE operation");
	}

	// For any other operation, even a single SQL_FILE entry is an error.
	if (operElm != null && operElm.InnerText != "SQL_FILE")
	{
		sqlfiles = jobelm.SelectNodes("Files/File[Type='SQL_FILE']");
		if (sqlfiles.Count > 0)
			paramConsItems.Add("operation", "sqlfiles", "Files of type SQL only valid for SQL FILE operation");
	}

	XmlNodeList logfiles = jobelm.SelectNodes("Files/File[Type='LOG_FILE']");
	if (logfiles != null && logfiles.Count > 1)
		paramConsItems.Add("logfiles", null, "More than one log file is specified");

	// VERSION is accepted for EXPORT, SQL_FILE, or IMPORT over a network link. Any other operation
	// that carries a Version element is reported; a missing operation skips the check.
	if (verElm != null && operElm != null && operElm.InnerText != "EXPORT" && operElm.InnerText != "SQL_FILE")
		if (! (operElm.InnerText == "IMPORT" && isNetImport))
			paramConsItems.Add("version", "operation", "Parameter VERSION is only valid for Export, Network Import, and SQL_FILE operations");

	// Check compression settings
	if (operElm != null)
	{
		// Only NONE, DATA_ONLY and ALL are examined; any other value, including an absent or empty
		// Compression, matches no case and produces no message.
		string cmprsval = Global.GetNodeText(jobelm, "Compression");
		switch (cmprsval)
		{
		case "NONE":
			if (operElm.InnerText != "EXPORT")
				paramConsItems.AddWarning("cmprs_md", "operation", "Turning off metadata compression has no effect on non-export jobs");
			if (dbvers != null && dbvers.LT(1002))
				paramConsItems.Add("cmprs_md", "ap_version", "Turning off metadata compression has no effect on 10.1 jobs");
			break;
		case "DATA_ONLY":
		case "ALL":
			if (operElm.InnerText != "EXPORT")
				paramConsItems.AddWarning("cmprs_dt", "operation", "Compression settings are ignored for non-export jobs");
			if (dbvers != null && dbvers.LT(1101))
				paramConsItems.Add("cmprs_dt", "ap_version", "Data compression is not supported in versions prior to 11.1");
			break;
		}
	}

	// In XPath, string-length(Type) = 0 is also true when the File has no Type child at all, so
	// untyped files count as dump files here.
	XmlNodeList dmpFileNodes = jobelm.SelectNodes("Files/File[string-length(Type) = 0 or Type='DUMP_FILE']");
	if (dmpFileNodes == null || dmpFileNodes.Count == 0)
	{
		// Missing dump files are an error except for a network import, which reads over the link,
		// or an estimate-only run, which writes no data.
		if (! (isNetImport && operElm != null && operElm.InnerText == "IMPORT") && ! isEstimateOnly)
			paramConsItems.Add("dmpfiles", null, "One or more dump file required");
	}
	else
	{
		if (isNetImport && operElm != null && operElm.InnerText == "IMPORT")
			paramConsItems.AddWarning("dmpfiles", null, "Dump files are not used in network import mode");
		if (isEstimateOnly)
			paramConsItems.AddWarning("dmpfiles", "p_prm_estimate", "Dump files are not used when estimating size");

		// Check parallelism vs number of dump files
		if (degree > 1 && operElm != null && operElm.InnerText == "EXPORT")
		{
			bool has_wildcard = false;

			foreach (XmlNode dfile in dmpFileNodes)
				if (dfile.InnerText.Contains("%U"))
				{ has_wildcard = true; break; }

			// A %U file name is taken to expand to as many files as the degree, so it always
			// satisfies the check. Without it the real file count is used: degree 4 with two plain
			// files gives 2 < 4 and a warning about idle workers.
			int numfiles = has_wildcard ? (int)degree : dmpFileNodes.Count;

			if (numfiles < degree)
				paramConsItems.AddWarning("dmpfiles", "degree", "Number of dump files is less than degree of parallelism, some Worker processes will be idle. Consider adding more files or using %U in file name.");

		}
	}

	// UseCluster is checked only when it is present and the database version is older than 1102.
	string cluster = Global.GetNodeNText(jobelm, "UseCluster");
	// Old version
	if (cluster != null && dbvers != null && dbvers.LT(1102))
		if (cluster == "false")
			paramConsItems.AddWarning("clu_use", "ap_version", "Disabling RAC has no effect; DataPump prior to version 11gR2 is not using it.");
		else
			paramConsItems.Add("clu_use", null, "Internal inconsistency, parameter UseCluster is not \"false\".");

	string svcname = Global.GetNodeNText(jobelm, "ServiceName");
	if (!String.IsNullOrEmpty(svcname) && dbvers != null && dbvers.LT(1102))
		paramConsItems.Add("clu_svc", "ap_version", "Parameter SERVICE_NAME is not recognized in versions prior to 11.2");

	XmlNode degNode = jobelm.SelectSingleNode("ParallelDegree");
	// int.Parse requires ParallelDegree text to be an integer here; other text throws instead of
	// adding an issue. The TRANSPORTABLE check below uses the decimal degree read earlier.
	if (degNode != null && operElm != null && int.Parse(degNode.InnerText) > 1 && operElm.InnerText == "SQL_FILE")
		paramConsItems.Add("degree", "operation", "SQL FILE always operates at parallel degree 1");
	if (degNode != null && modeElm != null && degree > 1 && modeElm.InnerText == "TRANSPORTABLE")
		paramConsItems.Add("degree", "mode", "Transportable tablespace jobs always operate at parallel degree 1");

	// This selects Reuse elements under every File, whatever its type. The operation and version
	// checks report once for the whole set, and the loop then checks each element.
	XmlNodeList dmpreuse = jobelm.SelectNodes("Files/File/Reuse");
	if (dmpreuse.Count > 0)
	{
		if (operElm != null && operElm.InnerText != "EXPORT")
			paramConsItems.Add("dmpreuse", "operation", "Dumpfile reuse is only meaningful for exports");
		if (dbvers != null && dbvers.LT(1101))
			paramConsItems.Add("dmpreuse", "ap_version", "Dumpfile reuse was introduced in version 11g");
	}
	foreach (XmlNode reuse in dmpreuse)
	{
		// Values are compared exactly, so "True" or an empty Reuse is reported as unrecognised.
		if (reuse.InnerText != "true" && reuse.InnerText != "false")
			paramConsItems.Add("dmpreuse", null, String.Format("Dumpfile reuse: unrecognized value '{0}', expecting 'true' or 'false'", reuse.InnerText));
		// A File with no Type element passes; a Type that is present must read exactly DUMP_FILE.
		XmlNode type = reuse.ParentNode.SelectSingleNode("Type");
		if (type != null && type.InnerText != "DUMP_FILE")
			paramConsItems.Add("dmpreuse", null, "Dumpfile reuse is only supported for dump files");
	}


	string trace = Global.GetNodeNText(jobelm, "Parameters/Parameter[Name = 'TRACE']/Value");
	bool metrics = Global.GetNodeBool(jobelm, "Parameters/Parameter[Name = 'METRICS']/Value", false);

	if (trace != null)
	{
		// The two role checks are independent. An EXPORT job needs only the export role and an
		// IMPORT or SQL_FILE job only the import role; other operations get no role warning.
		if (! hasFullExp)
		{
			if (operElm != null && operElm.InnerText == "EXPORT")
				paramConsItems.AddWarning("trace_pg", "operation", "Tracing requires EXP_FULL_DATABASE role");
		}
		if (! hasFullImp)
		{
			if (operElm != null && (operElm.InnerText == "IMPORT" || operElm.InnerText == "SQL_FILE"))
				paramConsItems.AddWarning("trace_pg", "operation", "Tracing requires IMP_FULL_DATABASE role");
		}
		uint trace_val = 0;
		// TRACE is parsed as hexadecimal without a 0x prefix; NumberStyles.HexNumber rejects that
		// prefix, so "0x1" is reported invalid, as is an empty value. For example "10300" parses
		// to 0x10300, which has the 0x10000 bit set and gives the warning.
		if ( UInt32.TryParse(trace, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out trace_val))
		{
			// Shadow API tracing flag is not used by BelviRo
			if ((trace_val & 0x10000) == 0x10000)
				paramConsItems.AddWarning("trace_pg", "", "Shadow API tracing only applies to expdp/impdp, ignored by BelviRo");
		}
		else
			paramConsItems.Add("trace_pg", null, "Invalid trace value " + trace);
	}

	// Check Metadata filters
	if (modeElm != null)
	{
		if (modeElm.InnerText == "TABLE")
		{
			int schlistcnt = 0;
			// Both SCHEMA_LIST and SCHEMA_EXPR filters are counted, and each matching filter must
			// carry Name and Value children, since their InnerText is read directly.
			foreach (XmlNode sch_f in jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='SCHEMA_LIST' or Name='SCHEMA_EXPR']"))
			{
				schlistcnt++;
				string value = sch_f.SelectSingleNode("Value").InnerText;
				if (dbvers != null && dbvers.LT(1102) && sch_f.SelectSingleNode("Name").InnerText == "SCHEMA_LIST" && multi_item(value))
					paramConsItems.Add("md_filter", "mode", "In TABLE mode, DataPump only operates on single schema in versions prior to 11.2");
			}
			// For versions before 1102, one SCHEMA_LIST plus one SCHEMA_EXPR gives a count of 2
			// and this error, even if each names one schema.
			if (schlistcnt > 1 && dbvers != null && dbvers.LT(1102))
				paramConsItems.Add("md_filter", "mode", "In TABLE mode prior to 11.2, multiple SCHEMA filters must resolve to a single schema");
			// TABLESPACE filter can only be applied to tables
			foreach (XmlNode ts_f in jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='TABLESPACE_LIST' or Name='TABLESPACE_EXPR']"))
			{
				XmlNode objpath = ts_f.SelectSingleNode("ObjectPath");
				// An empty or missing ObjectPath is accepted, as is TABLE; any other object path
				// is reported.
				if (objpath != null && ! string.IsNullOrEmpty(objpath.InnerText) && objpath.InnerText != "TABLE")
					paramConsItems.Add("md_filter", null, "In TABLESPACE filter, specifying Type other than TABLE yields ORA-39125 at runtime");
			}
		}		

		if (modeElm.InnerText == "SCHEMA")
		{
			// TABLESPACE filter yields an error in SCHEMA mode
			foreach (XmlNode ts_f in jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='TABLESPACE_LIST' or Name='TABLESPACE_EXPR']"))
			{
				paramConsItems.Add("md_filter", "mode", "In SCHEMA mode, specifying TABLESPACE filter yields ORA-31604 at runtime");
				break;
			}

			// In SCHEMA mode, remaining TYPE filters must have object path
			foreach (XmlNode ts_f in jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='NAME_LIST' or Name='NAME_EXPR' or Name='EXCLUDE_NAME_LIST' or Name='EXCLUDE_NAME_EXPR']"))
			{	
				XmlNode objpath = ts_f.SelectSingleNode("ObjectPath");
				if (objpath == null || string.IsNullOrEmpty(objpath.InnerText))
					paramConsItems.Add("md_filter", "mode", "In SCHEMA mode, type must be supplied for NAME and EXCLUDE_NAME filters");
			}
		}

		if (modeElm.InnerText == "TABLESPACE")
		{
			// Need at least one TABLESPACE filter
			XmlNodeList ts_filt = jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='TABLESPACE_LIST' or Name='TABLESPACE_EXPR']");
			if (ts_filt.Count == 0)
				paramConsItems.Add("md_filter", "mode", "In TABLESPACE mode, at least one TABLESPACE_LIST or TABLESPACE_EXPR filter must be supplied");
			// In TABLESPACE mode, remaining TYPE filters must have object path
			foreach (XmlNode ts_f in jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='NAME_LIST' or Name='NAME_EXPR']"))
			{	
				XmlNode objpath = ts_f.SelectSingleNode("ObjectPath");
				if (objpath == null || string.IsNullOrEmpty(objpath.InnerText))
					paramConsItems.Add("md_filter", "mode", "In TABLESPACE mode, type must be supplied for NAME_LIST and NAME_EXP filters");
			}
		}

		if (modeElm.InnerText == "FULL")
		{
			// No TABLESPACE filters may be applied in FULL mode
			XmlNodeList ts_filt = jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='TABLESPACE_LIST']");
			if (ts_filt.Count > 0)
				paramConsItems.Add("md_filter", "mode", "Filter TABLESPACE_LIST is invalid in FULL mode. Use NAME_LIST and object type TABLESPACE instead.");
			ts_filt = jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='TABLESPACE_EXPR']");
			if (ts_filt.Count > 0)
				paramConsItems.Add("md_filter", "mode", "Filter TABLESPACE_EXPR is invalid in FULL mode. Use NAME_EXPR and object type TABLESPACE instead");

			// No SCHEMA filters may be applied in FULL mode
			ts_filt = jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='SCHEMA_LIST']");
			if (ts_filt.Count > 0)
				paramConsItems.Add("md_filter", "mode", "Filter SCHEMA_LIST is invalid in FULL mode. Use NAME_LIST and object type USER instead.");
			ts_filt = jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='SCHEMA_EXPR']");
			if (ts_filt.Count > 0)
				paramConsItems.Add("md_filter", "mode", "Filter SCHEMA_EXPR is invalid in FULL mode. Use NAME_EXPR and object type USER instead");

			// In FULL mode, name and exclude_name filters must have object type filter
			foreach (XmlNode nf in jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='NAME_LIST' or Name='NAME_EXPR' or Name='EXCLUDE_NAME_LIST' or Name='EXCLUDE_NAME_EXPR']"))
			{
				// The filter name is passed as a format argument so the message names the actual
				// filter, for example "type is mandatory in NAME_EXPR filter".
				string filtername = Global.GetNodeText(nf, "Name");
				XmlNode objpath = nf.SelectSingleNode("ObjectPath");
				if (objpath == null || string.IsNullOrEmpty(objpath.InnerText))
					paramConsItems.Add("md_filter", "mode", "In FULL mode, type is mandatory in {0} filter", filtername);
			}
		}

		if (modeElm.InnerText == "TRANSPORTABLE")
		{
			// Both lists are queried up front; which one matters depends on whether the TTS job
			// exports or imports.
			XmlNodeList ts_filt = jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='TABLESPACE_LIST' or Name='TABLESPACE_EXPR']");
			XmlNodeList dtf_pars = jobelm.SelectNodes("Parameters/Parameter[Name='TABLESPACE_DATAFILE']");
			
			if (operElm != null && operElm.InnerText == "EXPORT")
			{
				// Need at least one TABLESPACE filter
				if (ts_filt.Count == 0)
					paramConsItems.Add("md_filter", "mode", "In TRANSPORTABLE mode, at least one TABLESPACE_LIST or TABLESPACE_EXPR filter must be supplied");

				// In TRANSPORTABLE mode, remaining TYPE filters must have object path
				foreach (XmlNode ts_f in jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='NAME_LIST' or Name='NAME_EXPR']"))
				{	
					XmlNode objpath = ts_f.SelectSingleNode("ObjectPath");
					if (objpath == null || string.IsNullOrEmpty(objpath.InnerText))
						paramConsItems.Add("md_filter", "mode", "In TRANSPORTABLE mode, type must be supplied for NAME_LIST and NAME_EXP filters");
				}
				// In TRANSPORTABLE mode, remaining TYPE filters must have object path
				foreach (XmlNode ts_f in jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='EXCLUDED_NAME_LIST' or Name='EXCLUDED_NAME_EXPR']"))
				{	
					XmlNode objpath = ts_f.SelectSingleNode("ObjectPath");
					if (objpath == null || string.IsNullOrEmpty(objpath.InnerText))
						paramConsItems.Add("md_filter", "mode", "In TRANSPORTABLE mode, type must be supplied for EXCLUDED_NAME_LIST and EXCLUDED_NAME_EXP filters");
				}
				// No SCHEMA filters may be applied in TRANSPORTABLE mode
				ts_filt = jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='SCHEMA_LIST']");
				if (ts_filt.Count > 0)
					paramConsItems.Add("md_filter", "mode", "Filter SCHEMA_LIST is invalid in TRANSPORTABLE mode");
				ts_filt = jobelm.SelectNodes("MetadataFilters/MetadataFilter[Name='SCHEMA_EXPR']");
				if (ts_filt.Count > 0)
					paramConsItems.Add("md_filter", "mode", "Filter SCHEMA_EXPR is invalid in TRANSPORTABLE mode");
			}
			else if (operElm != null && (operElm.InnerText == "IMPORT" || operElm.InnerText == "SQL_FILE"))
			{
				// At least one datafile expected as parameter
				if (dtf_pars.Count == 0)
					paramConsItems.Add("import", "p_prm_tbs_dtf", "For TTS imports, supply one or more data files");
				if (ts_filt.Count > 0)
					paramConsItems.Add("md_filter", "mode", "Can't specify tablespace filters in TTS modes other than export");
				
				// Remap filter to exclude in TTS imports
				XmlNodeList tbl_remaps = jobelm.SelectNodes("MetadataRemaps/MetadataRemap[Name='REMAP_TABLE']");
				if (tbl_remaps.Count > 0)
					paramConsItems.AddWarning("md_remap", "mode", "Table remaps are silently ignored in TTS imports.");
			}		

		}

		if (dbvers != null && dbvers.LT(1002))
		{
			// XPath contains() tests whether the filter's Name occurs anywhere inside the
			// pipe-delimited string. NAME_LIST, for example, matches, while NAME_EXPR does not and
			// so is allowed on older versions.
			XmlNodeList md_filt = jobelm.SelectNodes("MetadataFilters/MetadataFilter[contains('|NAME_LIST|SCHEMA_LIST|TABLESPACE_LIST|INCLUDE_PATH_LIST|EXCLUDE_PATH_LIST|', Name)]");
			if (md_filt.Count > 0)
				paramConsItems.Add("md_filter", "ap_version", "Metadata filters NAME_LIST, SCHEMA_LIST, TABLESPACE_LIST, INCLUDE_PATH_LIST, and EXCLUDE_PATH_LIST supported only in Oracle 10.2 or greater");
				
		}

	}

	// Check Metadata remaps
	if (operElm != null)
	{
		// The operation check reports once for all remaps; the loop then validates each remap on
		// its own.
		XmlNodeList meta_rmp = jobelm.SelectNodes("MetadataRemaps/MetadataRemap");
		if (meta_rmp.Count > 0 && operElm.InnerText != "IMPORT" && operElm.InnerText != "SQL_FILE")
			paramConsItems.Add("md_remap", "operation", "Objects can only be remapped when operation is IMPORT or SQL_FILE");
		foreach (XmlNode rmp in meta_rmp)
		{
			XmlNode rm_name = rmp.SelectSingleNode("Name");
			XmlNode rm_type = rmp.SelectSingleNode("ObjectType");
			XmlNode rm_oldv = rmp.SelectSingleNode("OldValue");
			XmlNode rm_newv = rmp.SelectSingleNode("NewValue");

			// Missing child elements are read as empty strings, so the checks below treat an
			// absent ObjectType the same as an empty one.
			string name = rm_name == null ? string.Empty : rm_name.InnerText;
			string type = rm_type == null ? string.Empty : rm_type.InnerText;
			string oldv = rm_oldv == null ? string.Empty : rm_oldv.InnerText;
			string newv = rm_newv == null ? string.Empty : rm_newv.InnerText;

			// The type is wrapped in pipes and searched for in the allowed list. INDEX becomes
			// "|INDEX|", which is found, and an empty type becomes "||", which matches the list's
			// leading "||", so an untyped tablespace remap is accepted.
			if (name == "REMAP_TABLESPACE" && ! "||TABLE|INDEX|ROLLBACK_SEGMENT|MATERIALIZED_VIEW|MATERIALIZED_VIEW_LOG|TABLESPACE|".Contains(string.Concat('|', type, '|')))
				paramConsItems.Add("md_remap", null, "Invalid type for tablespace remap, expecting table, index, rbs, MV, MV log, or tablespace");
			if (name == "REMAP_DATAFILE" && ! "||LIBRARY|TABLESPACE|DIRECTORY|".Contains(string.Concat('|', type, '|')))
				paramConsItems.Add("md_remap", null, "Invalid type for datafile remap, expecting directory, library, or tablespace");
			if (name == "REMAP_TABLE" && dbvers != null && dbvers.LT(1101))
				paramConsItems.Add("md_remap", "ap_version", "Metadata remap REMAP_TABLE is only supported in Oracle 11.1+");
			// REMAP_TABLE takes no object type; any non-empty type is reported with its value.
			if (name == "REMAP_TABLE" && !string.IsNullOrEmpty(type))
				paramConsItems.Add("md_remap", null, "Invalid type '{0}' for table remap, expecting none", type);
			
			// The query finds every remap sharing this name, old value and type, including the
			// current one. An empty type is matched with string-length(ObjectType) = 0, so it also
			// finds remaps without an ObjectType element.
			string filter = type == string.Empty        ? 
				String.Format("MetadataRemaps/MetadataRemap[Name='{0}' and OldValue=\"{1}\" and string-length(ObjectType) = 0]",name,oldv) : 
				String.Format("MetadataRemaps/MetadataRemap[Name='{0}' and OldValue=\"{1}\" and ObjectType='{2}']",name,oldv,type);

			XmlNodeList rm_lst = jobelm.SelectNodes(filter);
			// SelectNodes returns matches in document order, and the NewValue nodes are compared
			// by reference. The duplicate is therefore reported only while visiting the first
			// remap of a group: for two REMAP_SCHEMA entries with OldValue A, the first visit sees
			// itself at index 0 and reports, and the second does not.
			if (rm_lst.Count > 1 && rm_lst[0].SelectSingleNode("NewValue") == rmp.SelectSingleNode("NewValue"))
				paramConsItems.Add("md_remap", null, "Duplicate remap: repeated combination of filter/type/old_value: '{0}/{1}/{2}'", name, type, oldv);
			if (newv == string.Empty)
				paramConsItems.Add("md_remap", null, "Invalid remap: missing new value in '{0}/{1}/{2}'", name, type, oldv);

		}
	}

	// Check Metadata transforms
	if (operElm != null)
	{
		// As with remaps, any transform on an operation other than IMPORT or SQL_FILE gives one
		// message for the whole set.
		XmlNodeList meta_trf = jobelm.SelectNodes("MetadataTransforms/MetadataTransform");
		if (meta_trf.Count > 0 && operElm.InnerText != "IMPORT" && operElm.InnerText != "SQL_FILE")
			paramConsItems.Add("md_transf", "operation", "Objects can only be transformed when operation is IMPORT or SQL_FILE");

		if (dbvers != null && dbvers.LT(1002))
		{
			XmlNodeList oids = jobelm.SelectNodes("MetadataTransforms/MetadataTransform[Name='OID']");
			if (oids.Count > 0)
				paramConsItems.Add("md_transf", "ap_version", "Metadata Transform OID is only supported in Oracle 10.2 or greater");
			XmlNodeList pctspace = jobelm.SelectNodes("MetadataTransforms/MetadataTransform[Name='PCTSPACE']");
			if (pctspace.Count > 0)
				paramConsItems.Add("md_transf", "ap_version", "Metadata Transform PCTSPACE is only supported in Oracle 10.2 or greater");
		}
		// Check PCTSPACE transform Value
		XmlNodeList pct_tr_lst = jobelm.SelectNodes("MetadataTransforms/MetadataTransform[Name='PCTSPACE']");
		foreach (XmlNode trn in pct_tr_lst)
		{
			XmlNode ob_type = trn.SelectSingleNode("ObjectType");
			XmlNode tr_valn = trn.SelectSingleNode("Value");

			string type = ob_type == null ? string.Empty : ob_type.InnerText;
			string valu = tr_valn == null ? string.Empty : tr_valn.InnerText;
			long trvalue;
			// The PCTSPACE value must parse as a positive long: "0", "-5", "abc" and an empty
			// value are each reported.
			if (! long.TryParse(valu,out trvalue) || trvalue <= 0)
				paramConsItems.Add("md_transf", null, "Invalid PCTSPACE value '{0}'", valu);
		}
		// STORAGE transform is ignored when SEGMENT_ATTRIBUTES is false
		XmlNodeList stg_tr_lst = jobelm.SelectNodes("MetadataTransforms/MetadataTransform[Name='STORAGE']");
		foreach (XmlNode trn in stg_tr_lst)
		{
			XmlNode ob_type = trn.SelectSingleNode("ObjectType");
			XmlNode tr_valn = trn.SelectSingleNode("Value");

			string type = ob_type == null ? string.Empty : ob_type.InnerText;
			string valu = tr_valn == null ? string.Empty : tr_valn.InnerText;
			// Only STORAGE transforms with value "true" are checked. The query looks for a
			// SEGMENT_ATTRIBUTES transform with value false on the same object type, or also
			// untyped when STORAGE is untyped.
			if (valu == "true")
			{
				string filter = String.Format("MetadataTransforms/MetadataTransform[Name='SEGMENT_ATTRIBUTES' and {0} and Value='false']",
					type == string.Empty ? "string-length(ObjectType) = 0" : String.Format("ObjectType='{0}'",type));
				XmlNode sa_tr = jobelm.SelectSingleNode(filter);
				// The type is bracketed into the message, for example "Transform STORAGE[TABLE] is
				// ignored", and omitted for an untyped transform.
				if (sa_tr != null)
					paramConsItems.AddWarning("md_transf", null, "Transform STORAGE{0} is ignored when SEGMENT_ATTRIBUTES is disabled", 
						type == string.Empty ? string.Empty : '[' + type + ']');
			}
		}
	}


	// Check Data Filter
	if (operElm != null)
	{
		XmlNodeList dt_filt = jobelm.SelectNodes("DataFilters/DataFilter");
		if (dt_filt.Count > 0)
		{
			// These checks run once when at least one data filter exists. The operation check
			// reports once rather than per filter.
			if (operElm.InnerText != "IMPORT" && operElm.InnerText != "EXPORT")
				paramConsItems.Add("dt_filter", "operation", "Data filters are only supported for IMPORT and EXPORT");
			if (modeElm != null && modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("dt_filter", "mode", "Data filters are not supported in Transportable Tablespace mode");
			if (isNetImport)
			{
				XmlNodeList pex_filt = jobelm.SelectNodes("DataFilters/DataFilter[Name='PARTITION_EXPR']");
				if (pex_filt.Count > 0)
					paramConsItems.Add("dt_filter", "network", "PARTITION_EXPR data filters are not supported on jobs across a network link");
			}

			XmlNodeList sampl_filt = jobelm.SelectNodes("DataFilters/DataFilter[Name='SAMPLE']");
			if (sampl_filt.Count > 0)
			{
				if (dbvers != null && dbvers.LT(1002))
					paramConsItems.Add("dt_filter", "ap_version", "Data filter SAMPLE is only supported in Oracle 10.2 or greater");
				if (isEstimateOnly)
					paramConsItems.AddWarning("dt_filter", "p_prm_estimate", "Data filter SAMPLE is ignored when estimating export size");
			}
			XmlNodeList pl_filt = jobelm.SelectNodes("DataFilters/DataFilter[Name='PARTITION_LIST']");
			if (pl_filt.Count > 0)
				if (dbvers != null && dbvers.LT(1002))
					paramConsItems.Add("dt_filter", "ap_version", "Data filter PARTITION_LIST is only supported in Oracle 10.2 or greater");

			// This matches INCLUDE_ROWS set to false without a Table child, which applies to every
			// table, so the whole job would skip rows.
			XmlNodeList ex_rows = jobelm.SelectNodes("DataFilters/DataFilter[Name='INCLUDE_ROWS' and Value='false' and not(Table)]");
			if (ex_rows.Count > 0)
			{
				if (isEstimateOnly)
					paramConsItems.Add("dt_filter", "p_prm_estimate", "Data filter EXCLUDE_ROWS for all tables is not supported when estimating export size");
			}

			XmlNodeList sbq_filt = jobelm.SelectNodes("DataFilters/DataFilter[Name='SUBQUERY']");
			if (sbq_filt.Count > 0)
			{
				if (isEstimateOnly)
					paramConsItems.AddWarning("dt_filter", "p_prm_estimate", "Data filter SUBQUERY is ignored when estimating export size");
			}
		}
	}

	// Check Data Remapper
	if (operElm != null)
	{
		// Data remaps are checked only for operation and version, once for the whole set.
		XmlNodeList dt_remp = jobelm.SelectNodes("DataRemaps/DataRemap");
		if (dt_remp.Count > 0)
		{
			if (operElm.InnerText != "EXPORT" && operElm.InnerText != "IMPORT")
				paramConsItems.Add("dt_remap", "operation", "Data remaps are only supported for IMPORT and EXPORT");
			if (dbvers != null && dbvers.LT(1101))
				paramConsItems.Add("dt_remap", "ap_version", "Data remaps are only supported in Oracle 11g+");
		}
	}

	// Check Data Pump parameters
	if (operElm != null && modeElm != null)
	{
		// Check DATA_OPTIONS validity
		XmlNode dto = jobelm.SelectSingleNode("Parameters/Parameter[Name='DATA_OPTIONS']/Value");
		if (dto != null)
		{
			uint dtoval = 0;
			// DATA_OPTIONS must be an unsigned integer from 1 to 3 and is read as bit flags: 1 is
			// skip constraint errors and 2 is XMLType as CLOB. The value 3 sets both, so both
			// checks run.
			if (! UInt32.TryParse(dto.InnerText, out dtoval) || dtoval < 1 || dtoval > 3)
				paramConsItems.Add("p_prm_dto", null, "Invalid value '{0}' of parameter DATA_OPTIONS, expecting 1,2, or 3", dto.InnerText);
			else
			{
				bool prm_dto_skp = (dtoval & 1u) == 1u;
				if (prm_dto_skp && operElm.InnerText != "IMPORT")
					paramConsItems.Add("p_prm_dto_skp", "operation", "Parameter \"Skip constraint errors\" is only valid for imports");
				if (prm_dto_skp && dbvers != null && dbvers.LT(1101))
					paramConsItems.Add("p_prm_dto_skp", "ap_version", "Parameter \"Skip constraint errors\" is for Oracle 11g+ only");

				bool prm_dto_x2c = (dtoval & 2u) == 2u;
				if (prm_dto_x2c && operElm.InnerText != "EXPORT")
					paramConsItems.Add("p_prm_dto_x2c", "operation", "Parameter \"Force export of XMLType columns as CLOB\" is only valid for exports");
				if (prm_dto_x2c && dbvers != null && dbvers.LT(1101))
					paramConsItems.Add("p_prm_dto_x2c", "ap_version", "Parameter \"Force export of XMLType columns as CLOB\" is for Oracle 11g+ only");

				bool prm_dto_nah = (dtoval & 8u) == 8u;
				if (prm_dto_nah && operElm.InnerText != "EXPORT")
					paramConsItems.Add("p_prm_dto_nah", "operation", "Parameter \"Disable APPEND hint\" is only valid for imports");
				if (prm_dto_nah && dbvers != null && dbvers.LT(1102))
					paramConsItems.Add("p_prm_dto_nah", "ap_version", "Parameter \"Disable APPEND hint\" is for versions 11.2 or higher");
			}
		}

		XmlNode estm = jobelm.SelectSingleNode("Parameters/Parameter[Name='ESTIMATE']");
		if (estm != null)
		{
			// ESTIMATE uses isExport, so a network import passes, while ESTIMATE_ONLY below
			// accepts only a plain EXPORT.
			if (! isExport)
				paramConsItems.Add("p_prm_estimate", "operation", "Parameter ESTIMATE is only valid for exports and network imports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_prm_estimate", "mode", "Parameter ESTIMATE is not used in TTS mode");
		}
		XmlNode estm_only = jobelm.SelectSingleNode("Parameters/Parameter[Name='ESTIMATE_ONLY']");
		if (estm_only != null)
		{
			if (operElm.InnerText != "EXPORT")
				paramConsItems.Add("p_prm_estimate", "operation", "Parameter ESTIMATE_ONLY is only valid for exports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_prm_estimate", "mode", "Parameter ESTIMATE_ONLY is not supported in TTS mode");
		}

		XmlNode flscn = jobelm.SelectSingleNode("Parameters/Parameter[Name='FLASHBACK_SCN']");
		if (flscn != null)
		{
			// The mutual-exclusion error is raised only from the SCN block, so having both
			// parameters gives one message, not two.
			XmlNode fltm = jobelm.SelectSingleNode("Parameters/Parameter[Name='FLASHBACK_TIME']");
			if (fltm != null)
				paramConsItems.Add("p_prm_flashback", null, "Parameters FLASHBACK_SCN and FLASHBACK_TIME are mutually exclusive");
			if (! isExport)
				paramConsItems.Add("p_prm_flashback", "operation", "FLASHBACK_SCN is only valid for exports and network imports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_prm_flashback", "mode", "Parameter FLASHBACK_SCN is not supported in TTS mode");
		}		
		XmlNode fltm2 = jobelm.SelectSingleNode("Parameters/Parameter[Name='FLASHBACK_TIME']");
		if (fltm2 != null)
		{
			if (! isExport)
				paramConsItems.Add("p_prm_flashback", "operation", "FLASHBACK_TIME is only valid for exports and network imports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_prm_flashback", "mode", "Parameter FLASHBACK_TIME is not supported in TTS mode");
		}		

		XmlNode incmd = jobelm.SelectSingleNode("Parameters/Parameter[Name='INCLUDE_METADATA']");
		if (incmd != null)
		{
			if (! isImportExport)
				paramConsItems.Add("p_prm_inc_meta", "operation", "Parameter INCLUDE_METADATA is only valid for exports and imports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_prm_inc_meta", "mode", "Parameter INCLUDE_METADATA is not supported in TTS mode");
		}

		// inc_md defaults to true and becomes false only when USER_METADATA is present with a
		// value other than "true". It must be set here, before the TABLE_EXISTS_ACTION check uses
		// it.
		bool inc_md = true;
		XmlNode usrmd = jobelm.SelectSingleNode("Parameters/Parameter[Name='USER_METADATA']");
		if (usrmd != null)
		{
			if (! isExport)
				paramConsItems.Add("p_prm_usr_meta", "operation", "Parameter USER_METADATA is only valid for exports and network imports");
			if (modeElm.InnerText == "TABLE" || modeElm.InnerText == "TABLESPACE" || modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_prm_usr_meta", "mode", "Parameter USER_METADATA is only supported in SCHEMA or FULL modes");
			string usrmd_v = Global.GetNodeText(usrmd, "Value");
			if (usrmd_v == "true" && ! hasFullExp)
				paramConsItems.AddWarning("p_prm_usr_meta", null, "Must have EXP_FULL_DATABASE role to set parameter USER_METADATA");
			inc_md = usrmd_v == "true";
		}

		XmlNode skpuidx = jobelm.SelectSingleNode("Parameters/Parameter[Name='SKIP_UNUSABLE_INDEXES']");
		if (skpuidx != null)
		{
			if (operElm.InnerText != "IMPORT")
				paramConsItems.Add("p_prm_skp_uidx", "mode", "Parameter SKIP_UNUSABLE_INDEXES is only valid for imports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_prm_skp_uidx", "mode", "Parameter SKIP_UNUSABLE_INDEXES is not supported in TTS mode");
		}

		XmlNode reuse_df = jobelm.SelectSingleNode("Parameters/Parameter[Name='REUSE_DATAFILES']");
		if (reuse_df != null)
		{
			if (operElm.InnerText != "IMPORT")
				paramConsItems.Add("p_prm_reuse_df", "operation", "Parameter REUSE_DATAFILES is only valid for imports");
			if (modeElm.InnerText != "FULL")
				paramConsItems.Add("p_prm_reuse_df", "mode", "Parameter REUSE_DATAFILES is only supported in FULL mode");
		}

		XmlNode tbl_act = jobelm.SelectSingleNode("Parameters/Parameter[Name='TABLE_EXISTS_ACTION']");
		if (tbl_act != null)
		{
			if (operElm.InnerText != "IMPORT")
				paramConsItems.Add("p_prm_tbl_exst", "operation", "Parameter TABLE_EXISTS_ACTION is only valid for imports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_prm_tbl_exst", "mode", "Parameter TABLE_EXISTS_ACTION is not supported in TTS mode");
			// For example, USER_METADATA "false" with TABLE_EXISTS_ACTION "REPLACE" is reported,
			// while TRUNCATE or APPEND is accepted.
			if (! inc_md)
			{
				string value = Global.GetNodeText(tbl_act, "Value");
				if (value != "TRUNCATE" && value != "APPEND")
					paramConsItems.Add("p_prm_tbl_exst", "p_prm_inc_meta", "When metadata is disabled, the only supported table actions are TRUNCATE and APPEND");
			}
		}

		XmlNode trnb = jobelm.SelectSingleNode("Parameters/Parameter[Name='TRANSPORTABLE']");
		if (trnb != null)
		{
			if (operElm.InnerText != "EXPORT")
				paramConsItems.Add("p_prm_tts_alws", "operation", "Parameter TRANSPORTABLE is only valid for exports");
			if (modeElm.InnerText != "TABLE")
				paramConsItems.Add("p_prm_tts_alws", "mode", "Parameter TRANSPORTABLE is only valid in TABLE mode");
			if (isNetImport)
				paramConsItems.Add("p_prm_tts_alws", "network", "Parameter TRANSPORTABLE is not working over database link");
			if (dbvers != null && dbvers.LT(1101))
				paramConsItems.Add("p_prm_tts_alws", "ap_version", "Parameter TRANSPORTABLE is for Oracle 11.1+ only");
		}

		XmlNode partop = jobelm.SelectSingleNode("Parameters/Parameter[Name='PARTITION_OPTIONS']");
		if (partop != null)
		{
			if (operElm.InnerText != "IMPORT" && operElm.InnerText != "SQL_FILE")
				paramConsItems.Add("p_prm_dto", "operation", "Parameter PARTITION_OPTIONS is only valid for imports");
			if (dbvers != null && dbvers.LT(1101))
				paramConsItems.Add("p_prm_dto", "ap_version", "Parameter PARTITION_OPTIONS is for Oracle 11.1+ only");
		}

		XmlNode tts_fchk = jobelm.SelectSingleNode("Parameters/Parameter[Name='TTS_FULL_CHECK']");
		if (tts_fchk != null)
		{
			if (operElm.InnerText != "EXPORT")
				paramConsItems.Add("p_prm_tts_fchk", "operation", "Parameter TTS_FULL_CHECK is only valid for exports");
			if (modeElm.InnerText != "TRANSPORTABLE")
				paramConsItems.Add("p_prm_tts_fchk", "mode", "Parameter TTS_FULL_CHECK is only supported in TTS mode");
		}

		XmlNodeList dtfl = jobelm.SelectNodes("Parameters/Parameter[Name='TABLESPACE_DATAFILE']");
		if (dtfl != null && dtfl.Count > 0)
		{
			if (operElm.InnerText != "IMPORT" && operElm.InnerText != "SQL_FILE")
				paramConsItems.Add("p_prm_tbs_dtf", "operation", "TABLESPACE_DATAFILE is only valid for imports");
			if (modeElm.InnerText != "TRANSPORTABLE")
				paramConsItems.Add("p_prm_tbs_dtf", "mode", "Parameter TABLESPACE_DATAFILE is only supported in TTS mode");

			// Check duplicate datafile
			List<string> files = new List<string>(dtfl.Count);
			foreach (XmlNode df in dtfl)
			{
				string value = Global.GetNodeText(df, "Value");
				if (String.IsNullOrEmpty(value))
					paramConsItems.Add("p_prm_tbs_dtf", null, "Parameter TABLESPACE_DATAFILE, datafile name is missing");
				else if (files.Contains(value))
					paramConsItems.Add("p_prm_tbs_dtf", null, "Duplicate datafile: \"{0}\"", value);
				else
					files.Add(value);
			}
		}

		bool has_pwd = false;
		bool eff_enc = false;

		XmlNode passwd = jobelm.SelectSingleNode("Parameters/Parameter[Name='ENCRYPTION_PASSWORD']");
		// has_pwd reflects only whether the ENCRYPTION_PASSWORD parameter exists, not whether it
		// has a value.
		has_pwd = passwd != null;
		if (has_pwd)
		{
			if (operElm.InnerText != "EXPORT" && operElm.InnerText != "IMPORT")
				paramConsItems.Add("p_enc_pwd", "operation", "Parameter ENCRYPTION_PASSWORD is only valid for exports and imports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_enc_pwd", "mode", "Parameter ENCRYPTION_PASSWORD is not supported in TTS mode");
			if (isEstimateOnly)
				paramConsItems.Add("p_enc_pwd", "p_prm_estimate", "Parameter ENCRYPTION_PASSWORD is not supported when Estimate Only is in effect");
			if (dbvers != null && dbvers.LT(1002))
				paramConsItems.Add("p_enc_pwd", "ap_version", "Parameter ENCRYPTION_PASSWORD is for Oracle 10.2+ only");				
		}
		XmlNode encrypt = jobelm.SelectSingleNode("Parameters/Parameter[Name='ENCRYPTION']/Value");
		if (encrypt != null)
		{
			if (operElm.InnerText != "EXPORT")
				paramConsItems.Add("p_enc_enc", "operation", "Parameter ENCRYPTION is only valid for exports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_enc_enc", "mode", "Parameter ENCRYPTION is not supported in TTS mode");
			if (isEstimateOnly)
				paramConsItems.Add("p_enc_enc", "p_prm_estimate", "Parameter ENCRYPTION is not supported when Estimate Only is in effect");
			if (dbvers != null && dbvers.LT(1101))
				paramConsItems.Add("p_enc_enc", "ap_version", "Parameter ENCRYPTION is for Oracle 11+ only");				
			// Only the four listed values count as enabling encryption; any other value, such as
			// NONE, leaves eff_enc false.
			eff_enc = encrypt.InnerText == "ALL" || encrypt.InnerText == "DATA_ONLY" || encrypt.InnerText == "ENCRYPTED_COLUMNS_ONLY" || encrypt.InnerText == "METADATA_ONLY";
		}
		// Encryption counts as effective when a password parameter exists or ENCRYPTION names an
		// enabling value. The mode and algorithm checks below rely on this flag, so those checks
		// must follow it.
		bool has_effective_enc = has_pwd || eff_enc;

		XmlNode encrmode = jobelm.SelectSingleNode("Parameters/Parameter[Name='ENCRYPTION_MODE']/Value");
		if (encrmode != null)
		{
			if (operElm.InnerText != "EXPORT")
				paramConsItems.Add("p_enc_mod", "operation", "ENCRYPTION_MODE is only valid for exports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_enc_mod", "mode", "Parameter ENCRYPTION_MODE is not supported in TTS mode");
			if (isEstimateOnly)
				paramConsItems.Add("p_enc_mod", "p_prm_estimate", "Parameter ENCRYPTION_MODE is not supported when Estimate Only is in effect");
			if (dbvers != null && dbvers.LT(1101))
				paramConsItems.Add("p_enc_mod", "ap_version", "Parameter ENCRYPTION_MODE is for Oracle 11+ only");				
			if (! has_effective_enc)
				paramConsItems.Add("p_enc_mod", "p_enc_enc", "To use parameter ENCRYPTION_MODE, encryption must be enabled");

			// TRANSPARENT mode must have no password parameter, and DUAL or PASSWORD mode must
			// have one. Other mode values are not checked against the password here.
			if (encrmode.InnerText == "TRANSPARENT")
			{
				if (has_pwd)
					paramConsItems.Add("p_enc_mod", "p_enc_pwd", "In transparent encryption mode, Password must be empty");
			}
			else
			{
				if (! has_pwd)
					if (encrmode.InnerText == "DUAL" || encrmode.InnerText == "PASSWORD")
						paramConsItems.Add("p_enc_mod", "p_enc_enc", "For encryption mode DUAL or PASSWORD, password must be set");
			}
		}

		XmlNode encralg = jobelm.SelectSingleNode("Parameters/Parameter[Name='ENCRYPTION_ALGORITHM']/Value");
		if (encralg != null)
		{
			if (operElm.InnerText != "EXPORT")
				paramConsItems.Add("p_enc_alg", "operation", "Parameter ENCRYPTION_ALGORITHM is only valid for exports");
			if (modeElm.InnerText == "TRANSPORTABLE")
				paramConsItems.Add("p_enc_alg", "mode", "Parameter ENCRYPTION_ALGORITHM is not supported in TTS mode");
			if (isEstimateOnly)
				paramConsItems.Add("p_enc_alg", "p_prm_estimate", "Parameter ENCRYPTION_ALGORITHM is not supported when Estimate Only is in effect");
			if (dbvers != null && dbvers.LT(1101))
				paramConsItems.Add("p_enc_alg", "ap_version", "Parameter ENCRYPTION_ALGORITHM is for Oracle 11+ only");
			if (! has_effective_enc)
				paramConsItems.Add("p_enc_alg", "p_enc_enc", "To use parameter ENCRYPTION_ALGORITHM, encryption must be enabled");
		}

		XmlNode srcedt = jobelm.SelectSingleNode("Parameters/Parameter[Name='SOURCE_EDITION']/Value");
		if (srcedt != null)
		{
			if (dbvers != null && dbvers.LT(1102))
				paramConsItems.Add("edtn_src", "ap_version", "Application editions support was introduced in 11.2+");
			// Like ESTIMATE, SOURCE_EDITION uses isExport, so a network import is accepted;
			// TARGET_EDITION below needs IMPORT or SQL_FILE.
			if (! isExport)
				paramConsItems.Add("edtn_src", "operation", "Source editions only valid for exports or network imports");
		}
		XmlNode tgtedt = jobelm.SelectSingleNode("Parameters/Parameter[Name='TARGET_EDITION']/Value");
		if (tgtedt != null)
		{
			if (dbvers != null && dbvers.LT(1102))
				paramConsItems.Add("edtn_tgt", "ap_version", "Application editions support was introduced in 11.2+");
			if (operElm.InnerText != "IMPORT" && operElm.InnerText != "SQL_FILE")
				paramConsItems.Add("edtn_tgt", "operation", "Target editions only valid for imports");
		}

	}

	bsConsistency.ResumeBinding();

	// The consistency node sits under the "[basic]" node of the tree, looked up by key and cast to
	// JobCreationItem.
	JobCreationItem branch = (JobCreationItem)trvJobCreationItems.Nodes["[basic]"].Nodes["Consist"];
	// The previous status is captured before it is changed, so it can be compared when the method
	// returns.
	ItemStatus oldstatus = branch.Status;
	branch.Text = "Parameters consistent";
	// With no issues the text stays "Parameters consistent"; with 2 errors and 1 warning it
	// becomes "Issues: 2 / 1".
	if (paramConsItems.Errors > 0 || paramConsItems.Warnings > 0)
		branch.Text = String.Format("Issues: {0} / {1}", paramConsItems.Errors, paramConsItems.Warnings);
	// Only the ERROR, WARNING and OK bits are cleared; other status flags on the node are kept.
	// Exactly one of the three is then set, with errors taking priority over warnings.
	branch.Status &= ~(ItemStatus.ERROR | ItemStatus.WARNING | ItemStatus.OK);
	branch.Status |= paramConsItems.Errors > 0 ? ItemStatus.ERROR : paramConsItems.Warnings > 0 ? ItemStatus.WARNING : ItemStatus.OK;
	return oldstatus != branch.Status;
}
}
}
