/*
 * Checks an XML job description for an Oracle Data Pump job and turns it either into a series of
 * dbms_datapump calls on a live connection or into an expdp/impdp argument list. set_aux_vars
 * reads Operation, Mode and NetworkLink into instance fields, and sets db_version; later checks
 * and generators branch on these, so VerifyDefinition and GenOsCommand call it first. Validation
 * appends messages to a shared list and judges success by whether the list grew. Booking opens a
 * job handle, then adds files, filters, remaps, transforms and parameters in a fixed order, and
 * wraps any driver failure in JobBookingException. GenOsCommand reports unsupported settings as
 * warnings while still producing arguments.
 */
using System;
using System.Collections;
using Devart.Data.Oracle;
using System.Data;
using System.Globalization;
using System.Xml;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;

namespace BelviRo
{
	/// <summary>
	/// Per-instance state (job_name, job_op, job_mode, network_job, db_version, trcid) is
	/// overwritten by each call to set_aux_vars or Book, so results depend on the most recent call
	/// made on this instance.
	/// </summary>
	class JobDefinition
	{
		/// <summary>
		/// Job modes accepted in the Mode element; set_aux_vars maps the exact uppercase XML text
		/// (FULL, SCHEMA, ...) onto these members.
		/// </summary>
		public enum Mode
		{
			Full, Schema, Table, Tablespace, Transportable
		};
		/// <summary>
		/// SqlFile corresponds to the XML text SQL_FILE; GenOsCommand emits impdp for both Import
		/// and SqlFile.
		/// </summary>
		public enum Operation
		{
			Export, Import, SqlFile
		};
		/// <summary>
		/// Numeric codes sent as p_compression to dbms_datapump.open. dbms_datapump_open only ever
		/// picks NONE or METADATA, so other Compression values reach the server through
		/// set_parameter instead.
		/// </summary>
		enum JobCompression
		{
			KU_COMPRESS_NONE = 1,
			KU_COMPRESS_METADATA = 2
		};
		/// <summary>
		/// Codes sent as p_filetype to dbms_datapump.add_file; BAD_FILE is what
		/// dbms_datapump_add_files falls back to for any unrecognised Type text.
		/// </summary>
		enum JobFileType
		{
			KU_FILE_TYPE_DUMP_FILE = 1,
			KU_FILE_TYPE_BAD_FILE = 2,
			KU_FILE_TYPE_LOG_FILE = 3,
			KU_FILE_TYPE_SQL_FILE = 4
		};

		/// <summary>
		/// Null when the definition has no JobName element; Book uses it first when building the
		/// trace prefix.
		/// </summary>
		private string job_name;
		public string JobName { get { return job_name; } }

		private Operation job_op;
		public Operation JobOp { get { return job_op; } }

		private Mode job_mode;
		public Mode JobMode { get { return job_mode; } }

		/// <summary>
		/// True only when NetworkLink exists with non-empty text; it turns on the PARTITION_EXPR
		/// rejection during validation and dump file suppression in GenOsCommand.
		/// </summary>
		private bool network_job = false;
		public bool NetworkJob { get { return network_job; } }

		/// <summary>
		/// Public and consulted by every version check through LT and GE. It is assigned by
		/// set_aux_vars, or by Book when it is still null, so it must be set before any verify_ or
		/// dbms_datapump_ method runs.
		/// </summary>
		public DatabaseVersion db_version;

		/// <summary>
		/// Returns false after adding exactly one message when Operation or Mode is missing or
		/// unrecognised. Fields assigned before the failure keep their new values. Only the first
		/// matching element is read here; duplicate elements are reported later by verify_count.
		/// Matching is case-sensitive, so "export" is rejected.
		/// </summary>
		private bool set_aux_vars (XmlElement elm, List<string> errs)
		{
			XmlNode nd = elm.SelectSingleNode ("JobName");
			// JobName is optional; an empty element yields an empty string here rather than null.
			job_name = (nd == null) ? null : nd.InnerText;

			nd = elm.SelectSingleNode ("Operation");

			if (nd == null)
			{
				errs.Add ("Mandatory element Operation is missing");
				return false;
			}
			
			string s = nd.InnerText;
			
			switch (s)
			{
				case "EXPORT":
					job_op = JobDefinition.Operation.Export;
					break;
				case "IMPORT":
					job_op = JobDefinition.Operation.Import;
					break;
				case "SQL_FILE":
					job_op = JobDefinition.Operation.SqlFile;
					break;
				default:
					errs.Add (String.Format
						("'{0}' is not a valid operation, expecting: EXPORT, IMPORT, SQL_FILE", s));
					return false;
			}

			nd = elm.SelectSingleNode ("Mode");
			
			if (nd == null)
			{
				errs.Add ("Mandatory element Mode is missing");
				return false;
			}
			
			s = nd.InnerText;
			
			switch (s)
			{
				case "FULL":
					job_mode = Mode.Full;
					break;
				case "SCHEMA":
					job_mode = Mode.Schema;
					break;
				case "TABLE":
					job_mode = Mode.Table;
					break;
				case "TABLESPACE":
					job_mode = Mode.Tablespace;
					break;
				case "TRANSPORTABLE":
					job_mode = Mode.Transportable;
					break;
				default:
					errs.Add (String.Format
						("{0} is not a valid mode, expecting: FULL, SCHEMA, TABLE, TABLESPACE, TRANSPORTABLE", s));
					return false;
			}

			nd = elm.SelectSingleNode ("NetworkLink");
			// An empty <NetworkLink/> does not make the job a network job.
			network_job = (nd != null) && !string.IsNullOrEmpty (nd.InnerText);

			// Overwrites db_version on every call, including a value Book may have set earlier.
			db_version = Global.jobCreationForm.dbvers;

			return true;
		}

		/// <summary>
		/// Returns false early only when set_aux_vars fails or Operation or Mode does not occur
		/// exactly once. Otherwise every check runs and adds its own messages, and the result is
		/// true only when errs is empty. Messages the caller already placed in errs therefore also
		/// produce false.
		/// </summary>
		public bool VerifyDefinition (XmlElement elm, List<string> errs)
		{
			if (!set_aux_vars(elm, errs)) { return false; }

			// count validations

			verify_count (errs, elm, "JobName", 0, 1);
			
			if (1 != verify_count (errs, elm, "Operation", 1, 1))
			{
				return false;
			}

			if (1 != verify_count (errs, elm, "Mode", 1, 1))
			{
				return false;
			}

			verify_count (errs, elm, "NetworkLink", 0, 1);
			verify_count (errs, elm, "Version", 0, 1);
			verify_count (errs, elm, "Compression", 0, 1);

			// When db_version.LT(1101) is true, only NONE and METADATA_ONLY are accepted for
			// Compression; otherwise DATA_ONLY and ALL are accepted as well. A missing Compression
			// element passes either way.
			if (db_version.LT(1101))
			{
				verify_list
				(
					errs,
					elm,
					"Compression",
					"NONE",
					"METADATA_ONLY"
				);
			}
			else
			{
				verify_list
				(
					errs,
					elm,
					"Compression",
					"NONE",
					"METADATA_ONLY",
					"DATA_ONLY",
					"ALL"
				);
			}

			// The count is positive whenever the element exists, so only the first ParallelDegree
			// is parsed. "4" passes, while "-1" or "4.0" fail UInt32.TryParse. "0" passes here,
			// and Book then skips set_parallel for it.
			if (verify_count (errs, elm, "ParallelDegree", 0, 1) > 0)
			{
				uint degree;
				string s = elm.SelectSingleNode("ParallelDegree").InnerText;

				if (!UInt32.TryParse (elm.SelectSingleNode("ParallelDegree").InnerText, out degree))
				{
					errs.Add (string.Format ("could not convert ParallelDegree '{0}' to unsigned int", s));
				}
			}

			verify_count (errs, elm, "UseCluster", 0, 1);
			// is_nbool accepts a null lookup result, so an absent UseCluster passes; any present
			// value must be exactly "true" or "false".
			verify_bool (errs, elm, "UseCluster");
			verify_count (errs, elm, "ServiceName", 0, 1);

			// The return values of these node checks are ignored; each check contributes only
			// through the messages it adds to errs.
			verify_node_files (errs, elm);
			verify_node_datafilter (errs, elm);
			verify_node_data_remaps (errs, elm);
			verify_node_logentry (errs, elm);
			verify_node_metadata_filter (errs, elm);
			verify_node_metadata_remaps (errs, elm);
			verify_node_metadata_transforms (errs, elm);
			verify_node_parameters (errs, elm);

			return (errs.Count == 0);
		}

		/// <summary>
		/// Returns the real count even when it is out of range, so callers compare it themselves.
		/// For min 1, max 1: a count of 0 adds "mandatory element ... is missing" plus the general
		/// range message, and a count of 3 adds "should be unique" plus the range message, which is
		/// two messages either way.
		/// </summary>
		private uint verify_count (List<string> errs, XmlElement elm, string xpath, uint min, uint max)
		{
			uint cnt = (uint) elm.SelectNodes(xpath).Count;

			if (cnt < min || cnt > max)
			{
				if (min == 1 && cnt == 0) { errs.Add (string.Format ("mandatory element {0} is missing", xpath)); }
				if (max == 1 && cnt > 1) { errs.Add (string.Format ("element {0} should be unique, appears {1} times", xpath, cnt)); }

				errs.Add (string.Format ("element {0} appears {1} times, should occur {2} to {3} times", xpath, cnt, min, max));
			}

			return cnt;
		}

		/// <summary>
		/// Exact, case-sensitive comparison: "True" or "1" fail. is_nbool additionally accepts null
		/// for optional values.
		/// </summary>
		private bool is_bool (string s){ return (s == "true" || s == "false"); }
		private bool is_nbool (string s){ return (s == null || s == "true" || s == "false"); }
		private bool verify_bool (List<string> errs, XmlElement elm, string xpath)
		{
			string s = Global.GetNodeNText (elm, xpath);
			if (is_nbool (s)) { return true; }
			errs.Add (string.Format ("element {0} is not a valid boolean value['true'/'false']: {1}", xpath, s));
			return false;
		}

		/// <summary>
		/// A missing element passes. Otherwise the text must equal one of valid_values exactly. The
		/// expected list is built as the loop runs, so it is complete only when nothing matched.
		/// Example: Compression "ALL" under the LT(1101) branch gives "ALL is not a valid
		/// Compression value, expecting one of: NONE, METADATA_ONLY".
		/// </summary>
		private bool verify_list (List<string> errs, XmlElement elm, string xpath, params string[] valid_values)
		{
			XmlNode val_nd = elm.SelectSingleNode (xpath);

			if (val_nd == null) { return true; }

			string t = val_nd.InnerText;
			StringBuilder sb = new StringBuilder();

			for (int ii=0; ii<valid_values.Length; ii++)
			{
				if (valid_values [ii] == t) { return true; }

				sb.Append ((ii==0?"":", ")+valid_values[ii]);
			}

			errs.Add (string.Format ("{0} is not a valid {1} value, expecting one of: {2}", t, xpath, sb.ToString()));

			return false;
		}

		/// <summary>
		/// Checks each Files/File entry. A missing or empty Directory or Name adds one message and
		/// skips the remaining checks for that file. Reuse, Type and Size are then checked
		/// independently, so one file can add several messages. Returns true when this method added
		/// no messages.
		/// </summary>
		private bool verify_node_files (List<string> errs, XmlElement elm)
		{
			int olderrs = errs.Count;

			foreach (XmlNode nd in elm.SelectNodes ("Files/File"))
			{
				XmlElement e = (XmlElement)nd;
				XmlNode dir_nd = nd.SelectSingleNode ("Directory");
				XmlNode name_nd = nd.SelectSingleNode ("Name");
				XmlNode size_nd = nd.SelectSingleNode ("Size");
				XmlNode type_nd = nd.SelectSingleNode ("Type");
				XmlNode reuse_nd = nd.SelectSingleNode ("Reuse");

				if (dir_nd == null || string.IsNullOrEmpty (dir_nd.InnerText))
				{
					errs.Add ("missing or empty mandatory element Files/File/Directory");
					continue;
				}

				if (name_nd == null || string.IsNullOrEmpty (name_nd.InnerText))
				{
					errs.Add ("missing or empty mandatory element Files/File/Name");
					continue;
				}

				string fsize = (size_nd == null) ? null : size_nd.InnerText;
				string ftype = (type_nd == null) ? null : type_nd.InnerText;
				string freuse = (reuse_nd == null) ? null : reuse_nd.InnerText;

				if (! string.IsNullOrEmpty (freuse))
				{
					if (freuse != "true" && freuse != "false")
					{
						errs.Add (String.Format ("Files/File[Name={0}]: Wrong value '{1}' of parameter Reuse, expecting 'true' or 'false'", name_nd.InnerText, freuse));
					}

					// The version message is added in addition to any bad-value message, so a
					// wrong Reuse value under LT(1101) yields two messages.
					if (db_version.LT(1101)) { errs.Add (String.Format ("Files/File[Name={0}]: Datafile reuse is only available in 11g+", name_nd.InnerText)); }
				}

				if (!string.IsNullOrEmpty (ftype))
				{
					switch (ftype)
					{
						case "DUMP_FILE":
							// do nothing
							break;
						case "LOG_FILE":
							if (!string.IsNullOrEmpty (fsize)) { errs.Add (String.Format ("Files/File[Name={0}]: Size can only be specified for dump files", name_nd.InnerText)); }
							if (!string.IsNullOrEmpty (freuse)) { errs.Add (String.Format ("Files/File[Name={0}]: Reuse flag can only be specified for dump files", name_nd.InnerText)); }
							break;
						case "SQL_FILE":
							// Only Export rejects SQL_FILE; Import and SqlFile operations both
							// accept it.
							if (job_op == Operation.Export) { errs.Add (String.Format ("Files/File[Name={0}]: Type SQL_FILE is only applicable for import jobs", name_nd.InnerText)); }
							if (!string.IsNullOrEmpty (fsize)) { errs.Add (String.Format ("Files/File[Name={0}]: Size can only be specified for dump files", name_nd.InnerText)); }
							if (!string.IsNullOrEmpty (freuse)) { errs.Add (String.Format ("Files/File[Name={0}]: Reuse flag can only be specified for dump files", name_nd.InnerText)); }
							break;
						default:
							errs.Add (String.Format ("Files/File[Name={0}]: unknown type '{1}'", name_nd.InnerText, ftype));
							break;
					}
				}

				// One trailing uppercase K, M or G is stripped before parsing. "500M" passes.
				// "1.5G" fails because "1.5" is not an integer. "10KB" and "500m" fail because the
				// suffix is not stripped. filesize_to_bytes later relies on the same suffix set.
				if (!string.IsNullOrEmpty (fsize))
				{
					string s = fsize;
					ulong sz;

					if (s.EndsWith ("K") || s.EndsWith ("M") || s.EndsWith ("G"))
					{
						s = s.Substring (0, s.Length - 1);
					}

					if (!UInt64.TryParse (s, out sz))
					{
						errs.Add (String.Format ("Files/File[Name={0}]: could not convert Size '{1}' to unsigned long", name_nd.InnerText, fsize));
					}
				}
			}

			return (errs.Count == olderrs);
		}

		/// <summary>
		/// With no DataFilter elements this returns true without checking the operation or mode.
		/// Otherwise the operation and Transportable-mode restrictions are reported once, then each
		/// filter is checked. A filter missing Name or Value, or giving Schema without Table, makes
		/// the method return false at once, leaving later filters unchecked.
		/// </summary>
		private bool verify_node_datafilter (List<string> errs, XmlElement elm)
		{
			XmlNodeList nl = elm.SelectNodes ("DataFilters/DataFilter");

			if (nl == null || nl.Count==0) { return true; }

			int olderrs = errs.Count;

			if (job_op != Operation.Export && job_op != Operation.Import)
			{
				errs.Add ("DataFilters are only valid for EXPORT or IMPORT operations");
			}

			if (job_mode == Mode.Transportable)
			{
				errs.Add ("DataFilters are not supported for Transportable Tablespace mode");
			}

			foreach (XmlNode xn in nl)
			{
				XmlElement e = (XmlElement)xn;
				XmlNode n_nd = e.SelectSingleNode ("Name");
				XmlNode v_nd = e.SelectSingleNode ("Value");
				XmlNode schema_nd = e.SelectSingleNode ("Schema");
				XmlNode table_nd = e.SelectSingleNode ("Table");
				
				float fval;
				bool bottomEncoutered;
				
				if (n_nd == null || string.IsNullOrEmpty (n_nd.InnerText))
				{
					errs.Add ("missing or empty mandatory element DataFilters/DataFilter/Name");
					bottomEncoutered = true;
				}
				else
				{
					// Prefix used to identify the offending filter in the messages below.
					string s = "DataFilters/DataFilter/Name[" + n_nd.InnerText + "]";
					
					if (v_nd == null || string.IsNullOrEmpty (v_nd.InnerText))
					{
						errs.Add (string.Format ("{0} - missing or empty mandatory element Value", s));
						bottomEncoutered = true;
					}
					else if ((schema_nd != null) && (table_nd == null))
					{
						errs.Add (string.Format ("{0} - if Schema is supplied, Table must also be supplied", s));
						bottomEncoutered = true;
					}
					else
					{
						// Builds the duplicate key. Schema HR, Table EMP, Name SUBQUERY gives
						// "HR/EMP/SUBQUERY"; with no Schema or Table it is "//SUBQUERY". XPath
						// concat turns missing child nodes into empty strings, so the query sees
						// the same form. Each member of a duplicate pair matches both filters, so
						// a pair adds two identical messages.
						string tabref = string.Format ("{0}/{1}/{2}",
							schema_nd == null ? string.Empty : schema_nd.InnerText,
							table_nd == null ? string.Empty : table_nd.InnerText,
							n_nd.InnerText);

						XmlNodeList match = elm.SelectNodes ("DataFilters/DataFilter[concat(Schema,'/',Table,'/',Name) = '" + tabref + "']");

						if ((match.Count > 1))
						{
							errs.Add (string.Format ("DataFilter Schema/Table/Name combination '{0}' appears more than once", tabref));
						}

						switch (n_nd.InnerText)
						{
							case "SUBQUERY":
								break;
							case "INCLUDE_ROWS":
								if (v_nd.InnerText != "true" && v_nd.InnerText != "false")
								{
									errs.Add (string.Format ("DataFilters/DataFilter/[Name='{0}']: wrong Value '{1}', must be 'true' or 'false'", n_nd.InnerText, v_nd.InnerText));
								}
								break;
							// SAMPLE is checked against the version first; a value is parsed only
							// when LT(1002) is false. float.TryParse uses the current culture, so
							// the accepted decimal separator follows the machine settings.
							case "SAMPLE":
								if (db_version.LT(1002))
								{
									errs.Add ("DataFilters: SAMPLE is only supported in Oracle 10.2+");
								}
								else if (!float.TryParse (v_nd.InnerText, out fval))
								{
									errs.Add (string.Format ("DataFilters/DataFilter/[Name='{0}']: could not convert Value '{1}' to float",
										n_nd.InnerText, v_nd.InnerText));
								}
								break;
							case "PARTITION_EXPR":
								// Depends on network_job, which set_aux_vars derived from
								// NetworkLink.
								if (network_job)
								{
									errs.Add (string.Format ("DataFilters/DataFilter/[Name='{0}']: PARTITION_EXPR is not supported on jobs across a network link", n_nd.InnerText));
								}
								break;
							case "PARTITION_LIST":
								if (db_version.LT(1002))
								{
									errs.Add ("DataFilters: PARTITION_LIST is only supported in Oracle 10.2+");
								}

								break;
							default:
								errs.Add (string.Format ("DataFilters/DataFilter - invalid Name '{0}'", n_nd.InnerText));
								break;
						}
						
						bottomEncoutered = false;
					}
				}
				// Set on each path through the loop body; true means this filter lacked the data
				// needed for the remaining checks, so verification of data filters stops here.
				if(bottomEncoutered)
				{
					return false;
				}
			}
			
			return (errs.Count == olderrs);
		}

		/// <summary>
		/// Only the first LogEntry is checked, and extra ones add a single message.
		/// XmlElement.GetAttribute returns an empty string for a missing attribute, so an absent
		/// LogFileOnly passes; a present one must be exactly "true" or "false".
		/// </summary>
		private bool verify_node_logentry (List<string> errs, XmlElement elm)
		{
			XmlNodeList logent = elm.SelectNodes ("LogEntry");

			if (logent == null || logent.Count == 0) { return true; }

			int olderrs = errs.Count;

			if (logent.Count > 1) { errs.Add ("only one LogEntry is allowed, only checking the first one"); }

			string logmsg = logent [0].InnerText;

			if (string.IsNullOrEmpty (logmsg)) { errs.Add ("LogEntry message is empty"); }

			string lfo_flag = ((XmlElement)logent [0]).GetAttribute ("LogFileOnly");

			if (!string.IsNullOrEmpty (lfo_flag) &&
				lfo_flag != "true" && lfo_flag != "false") { errs.Add ("Attrubute LogEntry.LogFileOnly should be 'true' or 'false'"); }

			return errs.Count == olderrs;
		}
		/// <summary>
		/// Each filter needs non-empty Name and Value, and a missing one skips the remaining checks
		/// for that filter. Names ending in _LIST are also reported when db_version.LT(1002) is
		/// true. The path-type filters must not carry ObjectPath. Unlike the data filters, there is
		/// no operation, mode or duplicate check here.
		/// </summary>
		private bool verify_node_metadata_filter (List<string> errs, XmlElement elm)
		{
			XmlNodeList nl = elm.SelectNodes ("MetadataFilters/MetadataFilter");

			if (nl == null || nl.Count==0) { return true; }

			int olderrs = errs.Count;

			foreach (XmlNode xn in nl)
			{
				XmlNode name_nd = xn.SelectSingleNode ("Name");
				XmlNode val_nd = xn.SelectSingleNode ("Value");
				XmlNode path_nd = xn.SelectSingleNode ("ObjectPath");

				string name = (name_nd == null) ? null : name_nd.InnerText;
				string val = (val_nd == null) ? null : val_nd.InnerText;
				string path = (path_nd == null) ? null : path_nd.InnerText;

				if (string.IsNullOrEmpty (name))
				{
					errs.Add ("missing or empty mandatory element MetadataFilters/MetadataFilter/Name");
					continue;
				}
				else if (string.IsNullOrEmpty (val))
				{
					errs.Add ("missing or empty mandatory element MetadataFilters/MetadataFilter/Value");
					continue;
				}

				if (db_version.LT(1002) && name.EndsWith("_LIST"))
				{
					errs.Add (string.Format("MetadataFilters/MetadataFilter/Name[{0}]: the filter is only supported in Oracle 10.2 or greater", name));
				}

				switch (name)
				{
					case "NAME_EXPR":
					case "NAME_LIST":
					case "EXCLUDE_NAME_EXPR":
					case "EXCLUDE_NAME_LIST":
					case "SCHEMA_EXPR":
					case "SCHEMA_LIST":
					case "TABLESPACE_EXPR":
					case "TABLESPACE_LIST":
						break;
					case "INCLUDE_PATH_EXPR":
					case "INCLUDE_PATH_LIST":
					case "EXCLUDE_PATH_EXPR":
					case "EXCLUDE_PATH_LIST":
						if (!string.IsNullOrEmpty (path)) { errs.Add (string.Format ("MetadataFilters/MetadataFilter/Name[{0}]: object path is not supported for this type of filter", name)); }
						break;
					default:
						errs.Add (string.Format ("MetadataFilters/MetadataFilter - invalid filter Name '{0}'", name));
						break;
				}
			}

			return (errs.Count == olderrs);
		}
		/// <summary>
		/// Reports once when the operation is Export. Each remap then needs Name, OldValue and
		/// NewValue in that order, and the first missing one skips the rest of that remap. The
		/// duplicate key is Name/OldValue/ObjectType with ObjectType optional, e.g. REMAP_SCHEMA
		/// with OldValue HR and no ObjectType gives "REMAP_SCHEMA/HR/".
		/// </summary>
		private bool verify_node_metadata_remaps (List<string> errs, XmlElement elm)
		{
			XmlNodeList nl = elm.SelectNodes ("MetadataRemaps/MetadataRemap");

			if (nl == null || nl.Count==0) { return true; }

			int olderrs = errs.Count;

			if (job_op != Operation.Import && job_op != Operation.SqlFile)
			{
				errs.Add ("MetadataRemaps are only supported for Import and SQL_FILE operations");
			}

			foreach (XmlNode xn in nl)
			{
				XmlNode name_nd = xn.SelectSingleNode ("Name");
				XmlNode oldval_nd = xn.SelectSingleNode ("OldValue");
				XmlNode newval_nd = xn.SelectSingleNode ("NewValue");
				XmlNode objtype_nd = xn.SelectSingleNode ("ObjectType");

				string name = (name_nd == null) ? null : name_nd.InnerText;
				string oldv = (oldval_nd == null) ? null : oldval_nd.InnerText;
				string newv = (newval_nd == null) ? null : newval_nd.InnerText;
				string otyp = (objtype_nd == null) ? null : objtype_nd.InnerText;

				if (string.IsNullOrEmpty (name))
				{
					errs.Add ("missing or empty mandatory element MetadataRemaps/MetadataRemap/Name");
					continue;
				}
				else if (string.IsNullOrEmpty (oldv))
				{
					errs.Add ("missing or empty mandatory element MetadataRemaps/MetadataRemap/OldValue");
					continue;
				}
				else if (string.IsNullOrEmpty (newv))
				{
					errs.Add ("missing or empty mandatory element MetadataRemaps/MetadataRemap/NewValue");
					continue;
				}

				string tabref = string.Format ("{0}/{1}/{2}", name, oldv, otyp);

				XmlNodeList match = elm.SelectNodes ("MetadataRemaps/MetadataRemap[concat(Name,'/',OldValue,'/',ObjectType) = \"" + tabref + "\"]");

				if (match != null && match.Count > 1)
				{
					errs.Add (string.Format ("MetadataRemap Name/OldValue/ObjectType combination '{0}' appears more than once", tabref));
				}

				switch (name)
				{
					case "REMAP_SCHEMA":
						break;
					case "REMAP_TABLESPACE":
						break;
					case "REMAP_DATAFILE":
						break;
					// REMAP_TABLE is accepted only when db_version.LT(1101) is false; the other
					// three remap names have no version check.
					case "REMAP_TABLE":
						if (db_version.LT(1101))
						{
							errs.Add ("MetadataRemap REMAP_TABLE is only supoprted in Oracle 11g+");
						}
						break;
					default:
						errs.Add (string.Format ("MetadataRemaps/MetadataRemap - invalid remap Name '{0}'", name));
						break;
				}
			}

			return (errs.Count == olderrs);
		}

		/// <summary>
		/// Operation and version problems are reported once, before the per-remap loop. Each remap
		/// needs Name, ColTable, ColName, FuncPackage and FuncName, and the first missing one skips
		/// that remap. ColSchema and FuncSchema are optional. string.Format turns a null schema
		/// into an empty segment, so the duplicate key reads e.g. "COLUMN_FUNCTION//EMP/SALARY".
		/// </summary>
		private bool verify_node_data_remaps (List<string> errs, XmlElement elm)
		{
			XmlNodeList nl = elm.SelectNodes ("DataRemaps/DataRemap");

			if (nl == null || nl.Count==0) { return true; }

			int olderrs = errs.Count;

			if (job_op != Operation.Export && job_op != Operation.Import)
			{
				errs.Add ("DataRemaps are only supported for Exports and Imports");
			}

			if (db_version.LT(1101))
			{
				errs.Add ("DataRemaps are only supported in Oracle 11g+");
			}

			foreach (XmlNode xn in nl)
			{
				string name = Global.GetNodeNText (xn, "Name");
				string schema = Global.GetNodeNText (xn, "ColSchema");
				string table = Global.GetNodeNText (xn, "ColTable");
				string col = Global.GetNodeNText (xn, "ColName");
				Global.GetNodeNText (xn, "FuncSchema");
				string fpackage = Global.GetNodeNText (xn, "FuncPackage");
				string fname = Global.GetNodeNText (xn, "FuncName");

				if (string.IsNullOrEmpty (name))
				{
					errs.Add ("missing or empty mandatory element DataRemaps/DataRemap/Name");
					continue;
				}

				if (string.IsNullOrEmpty (table))
				{
					errs.Add ("missing or empty mandatory element DataRemaps/DataRemap/ColTable");
					continue;
				}

				if (string.IsNullOrEmpty (col))
				{
					errs.Add ("missing or empty mandatory element DataRemaps/DataRemap/ColName");
					continue;
				}

				if (string.IsNullOrEmpty (fpackage))
				{
					errs.Add ("missing or empty mandatory element DataRemaps/DataRemap/FuncPackage");
					continue;
				}

				if (string.IsNullOrEmpty (fname))
				{
					errs.Add ("missing or empty mandatory element DataRemaps/DataRemap/FuncName");
					continue;
				}

				string tabref = string.Format ("{0}/{1}/{2}/{3}", name, schema, table, col);

				XmlNodeList match = elm.SelectNodes ("DataRemaps/DataRemap[concat(Name,'/',ColSchema,'/',ColTable,'/',ColName) = \"" + tabref + "\"]");

				if (match != null && match.Count > 1)
				{
					errs.Add (string.Format ("DataRemap: combination '{0}' of Name/ColSchema/ColTable/ColName appears more than once", tabref));
				}

				switch (name)
				{
					case "COLUMN_FUNCTION": break;
					default: errs.Add (string.Format ("DataRemaps/DataRemap - invalid remap name '{0}'", name)); break;
				}
			}

			return (errs.Count == olderrs);
		}
		/// <summary>
		/// Reported once when the operation is Export. Name and Value are required. The duplicate
		/// key includes Value, so STORAGE/false/TABLE and STORAGE/true/TABLE are not treated as
		/// duplicates of each other.
		/// </summary>
		private bool verify_node_metadata_transforms (List<string> errs, XmlElement elm)
		{
			XmlNodeList nl = elm.SelectNodes ("MetadataTransforms/MetadataTransform");

			if (nl == null || nl.Count==0) { return true; }

			int olderrs = errs.Count;

			if (job_op != Operation.Import && job_op != Operation.SqlFile)
			{
				errs.Add ("MetadataTransforms are only supported for Import and SQL_FILE operations");
			}

			foreach (XmlNode xn in nl)
			{
				XmlNode name_nd = xn.SelectSingleNode ("Name");
				XmlNode val_nd = xn.SelectSingleNode ("Value");
				XmlNode oty_nd = xn.SelectSingleNode ("ObjectType");

				string name = (name_nd == null) ? null : name_nd.InnerText;
				string val = (val_nd == null) ? null : val_nd.InnerText;
				string oty = (oty_nd == null) ? null : oty_nd.InnerText;

				if (string.IsNullOrEmpty (name))
				{
					errs.Add ("missing or empty mandatory element MetadataTransforms/MetadataTransform/Name");
					continue;
				}
				else if (string.IsNullOrEmpty (val))
				{
					errs.Add ("missing or empty mandatory element MetadataTransforms/MetadataTransform/Value");
					continue;
				}

				string tabref = string.Format ("{0}/{1}/{2}", name, val, oty);

				XmlNodeList match = elm.SelectNodes ("MetadataTransforms/MetadataTransform[concat(Name,'/',Value,'/',ObjectType) = '" + tabref + "']");

				if (match != null && match.Count > 1)
				{
					errs.Add (string.Format ("MetadataTransform Name/Value/ObjectType combination '{0}' appears more than once", tabref));
				}

				switch (name)
				{
					// PCTSPACE must parse as a float in the current culture, and is only checked
					// when db_version.LT(1002) is false; booking later reads it with
					// GetNodeDecimal, default 100.
					case "PCTSPACE":
						if (db_version.LT(1002))
						{
							errs.Add ("MetadataTransforms: PCTSPACE is only supported in Oracle 10.2+");
						}
						else
						{
							float fv;
							if (!float.TryParse (val, out fv))
							{
								errs.Add (string.Format ("MetadataTransforms/MetadataTransform/[Name='{0}']: could not convert Value '{1}' to a float number", name, val));
							}
						}
						break;
					// All three names require the exact text "true" or "false". Under LT(1002)
					// only OID is reported; SEGMENT_ATTRIBUTES and STORAGE pass the version check.
					case "SEGMENT_ATTRIBUTES":
					case "STORAGE":
					case "OID":
						if (db_version.LT(1002))
						{
							if (name == "OID")
							{
								errs.Add ("MetadataTransforms: OID is only supported in Oracle 10.2+");
							}
						}

						if (val != "true" && val != "false")
						{
							errs.Add (string.Format ("MetadataTransforms/MetadataTransform/[Name='{0}']: Value should be 'true' or 'false'", name));
						}
						break;
					default:
						errs.Add (string.Format ("MetadataTransforms/MetadataTransform - invalid transform Name '{0}'", name));
						break;
				}
			}

			return (errs.Count == olderrs);
		}
		/// <summary>
		/// Runs even when there are no Parameter elements, in which case it simply returns true.
		/// Name and Value must be non-empty. Names listed with an empty case accept any non-empty
		/// Value, and any name not listed is rejected. Duplicate parameters and operation fit are
		/// not checked here.
		/// </summary>
		private bool verify_node_parameters (List<string> errs, XmlElement elm)
		{
			int olderrs = errs.Count;

			foreach (XmlNode xn in elm.SelectNodes ("Parameters/Parameter"))
			{
				XmlNode name_nd = xn.SelectSingleNode ("Name");
				XmlNode val_nd = xn.SelectSingleNode ("Value");
				string pnam = (name_nd == null) ? null : name_nd.InnerText;
				string pval = (val_nd == null) ? null : val_nd.InnerText;

				if (string.IsNullOrEmpty (pnam))
				{
					errs.Add ("missing or empty mandatory element Parameters/Parameter/Name");
					continue;
				}
				else if (string.IsNullOrEmpty (pval))
				{
					errs.Add ("missing or empty mandatory element Parameters/Parameter/Value");
					continue;
				}

				switch (pnam)
				{
					case "CLIENT_COMMAND": break;
					case "ENCRYPTION_PASSWORD": break;
					case "FLASHBACK_TIME": break;

					case "TABLESPACE_DATAFILE": break;
					case "SOURCE_EDITION": break;
					case "TARGET_EDITION": break;

					// Only checked to be an unsigned integer here; add_parameters interprets its
					// bits when building the command line.
					case "DATA_OPTIONS":
						uint dopts;
						if (!UInt32.TryParse (pval, out dopts)) { errs.Add (string.Format ("Parameters/Parameter/Name[DATA_OPTIONS]: should be unsigned int, got {0}", pval)); }
						break;
					case "ENCRYPTION":
						// Wrapping the value in '|' makes a partial name fail, e.g. "DATA"
						// searches for "|DATA|", which is not in the list, while "DATA_ONLY"
						// matches. The comparison is case-sensitive.
						if("|ALL|DATA_ONLY|ENCRYPTED_COLUMNS_ONLY|METADATA_ONLY|NONE|".Contains('|' + pval + '|') == false)
						{
							errs.Add (string.Format ("Parameters/Parameter/Name[ENCRYPTION]: wrong value {0}, should be ALL, DATA_ONLY, ENCRYPTED_COLUMNS_ONLY, METADATA_ONLY or NONE", pval));							
						}
						break;
					case "ENCRYPTION_ALGORITHM":
						if("|AES128|AES192|AES256|".Contains('|' + pval +'|') == false )
						{
							errs.Add (string.Format ("Parameters/Parameter/Name[ENCRYPTION_ALGORITHM]: wrong value {0}, expecting AES128, AES192, or AES256", pval));							
						}
						break;
					case "ENCRYPTION_MODE":
						if("|DUAL|PASSWORD|TRANSPARENT|".Contains('|' + pval +'|') == false )
						{
							errs.Add (string.Format ("Parameters/Parameter/Name[ENCRYPTION_MODE]: wrong value {0}, expecting DUAL, PASSWORD, or TRANSPARENT", pval));							
						}
						break;
					case "ESTIMATE":
						if (pval != "BLOCKS" && pval != "STATISTICS")
						{
							errs.Add (string.Format ("Parameters/Parameter/Name[ESTIMATE]: wrong value {0}, should be BLOCKS or STATISTICS", pval));							
						}
						break;
					case "ESTIMATE_ONLY":
						if (!is_bool (pval))
						{
							errs.Add (string.Format ("Parameters/Parameter/Name[ESTIMATE_ONLY]: Value should be 'true' or 'false', got '{0}'", pval));							
						}
						break;
					// Any decimal of zero or more passes. Zero has a meaning later:
					// dbms_datapump_set_parameter replaces it with the value from Global.GetSCN,
					// and GenOsCommand prints a placeholder for it.
					case "FLASHBACK_SCN":
						decimal scn;

						if (!decimal.TryParse (pval, out scn))
						{
							errs.Add (String.Format ("Parameter FLASHBACK_SCN: could not convert value '{0}' to decimal", pval));
						}
						else
						{
							if (scn < 0)
							{
								errs.Add (String.Format ("Parameter FLASHBACK_SCN: negative value '{0}'", pval));
							}
						}
						break;
					case "INCLUDE_METADATA":
						if (!is_bool (pval))
						{
							errs.Add (String.Format ("Parameter INCLUDE_METADATA: wrong Value '{0}', should be 'true' or 'false'", pval));
						}

						break;
					case "PARTITION_OPTIONS":
						// The comparison is case-sensitive and requires NONE, DEPARTITION or MERGE
						// in uppercase.
						if (pval != "NONE" && pval != "DEPARTITION" && pval != "MERGE")
						{
							errs.Add (String.Format ("Parameter PARTITION_OPTIONS: unrecognized value '{0}', expecting none, merge, or departition", pval));
						}
						break;
					case "REUSE_DATAFILES":
						if (!is_bool (pval))
						{
							errs.Add (String.Format ("Parameter REUSE_DATAFILES: wrong Value '{0}', should be 'true' or 'false'", pval));
						}

						break;
					case "SKIP_UNUSABLE_INDEXES":
						if (!is_bool (pval))
						{
							errs.Add (String.Format ("Parameter SKIP_UNUSABLE_INDEXES: wrong Value '{0}', should be 'true' or 'false'", pval));
						}
						break;
					case "TABLE_EXISTS_ACTION":
						if (pval != "TRUNCATE" && pval != "REPLACE" && pval != "APPEND" && pval != "SKIP")
						{
							errs.Add (String.Format ("Parameter TABLE_EXISTS_ACTION: Value '{0}' is invalid, expecting TRUNCATE, REPLACE, APPEND, SKIP", pval));
						}
						break;
					case "TRANSPORTABLE":
						if (pval != "ALWAYS")
						{
							errs.Add (String.Format ("Parameter TRANSPORTABLE: unrecognized value '{0}', expecting ALWAYS", pval));
						}
						break;
					case "TTS_FULL_CHECK":
						if (!is_bool (pval))
						{
							errs.Add (String.Format ("Parameter TTS_FULL_CHECK: wrong Value '{0}', should be 'true' or 'false'", pval));
						}
						break;
					case "USER_METADATA":
						if (!is_bool (pval))
						{
							errs.Add (String.Format ("Parameter USER_METADATA: wrong Value '{0}', should be 'true' or 'false'", pval));
						}

						break;
					// Parsed as hexadecimal without a "0x" prefix, since NumberStyles.HexNumber
					// does not accept one, so "300" parses and "0x300" fails. A parsed value with
					// any bit in common with 0xfe00fcff is rejected, e.g. "1" fails while "300"
					// passes. Booking then skips values at or below 0x300.
					case "TRACE":
						uint tmask;

						if (!UInt32.TryParse (pval, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out tmask))
						{
							errs.Add (String.Format ("Parameter TRACE: could not convert value '{0}' to hex number", pval));
						}
						else if ((tmask & 0xfe00fcff) != 0)
						{
							errs.Add (String.Format ("Parameter TRACE: invalid bitmask '{0}'", pval));
						}

						break;
					case "METRICS":
						if (!is_bool (pval))
						{
							errs.Add (String.Format ("Parameter METRICS: wrong Value '{0}', should be 'true' or 'false'", pval));
						}
						break;
					default:
						errs.Add (string.Format ("Parameters/Parameter - invalid parameter Name '{0}'", pnam));
						break;
				}
			}

			return (errs.Count == olderrs);
		}

		// note: can only return Oracle NULL in default_value if xpath indirectly specifies an integer column

		private object GetNodeText (XmlNode nd, string xpath, object default_value)
		{
			XmlNode xn = nd.SelectSingleNode (xpath);

			if (xn == null)
			{
				return default_value;
			}

			if (string.IsNullOrEmpty (xn.InnerText))
			{
				return default_value;
			}

			return xn.InnerText;
		}

		/// <summary>
		/// Carries the job handle and the step description. The message is the step description, a
		/// newline, then the driver's message. JobId is 0 when the failure happens in
		/// dbms_datapump_open, before a handle exists.
		/// </summary>
		public class JobBookingException : Exception
		{
			private decimal job_id;
			public decimal JobId { get { return job_id; } }
			private string operation;
			public string Operation { get { return operation; } }

			public JobBookingException (decimal job_id, string operation, Exception inner)
				: base (operation + '\n' + inner.Message, inner)
			{
				this.job_id = job_id;
				this.operation = operation;
			}
		}

		/// <summary>
		/// Prefix for trace lines, set at the start of Book; it is null before then, which string
		/// concatenation treats as empty.
		/// </summary>
		string trcid;

		/// <summary>
		/// The four trc_ helpers differ only in which Global.trcJobBook level gates them. The
		/// format string is expanded with args and then prefixed with trcid.
		/// </summary>
		private void trc_err (string format, params object[] args)
		{
			if (Global.trcJobBook.TraceError)
			{
				Trace.WriteLine (trcid + string.Format (format, args));
			}
		}

		private void trc_warn (string format, params object[] args)
		{
			if (Global.trcJobBook.TraceWarning)
			{
				Trace.WriteLine (trcid + string.Format (format, args));
			}
		}

		private void trc_info (string format, params object[] args)
		{
			if (Global.trcJobBook.TraceInfo)
			{
				Trace.WriteLine (trcid + string.Format (format, args));
			}
		}

		private void trc_verb (string format, params object[] args)
		{
			if (Global.trcJobBook.TraceVerbose)
			{
				Trace.WriteLine (trcid + string.Format (format, args));
			}
		}

		/// <summary>
		/// Does not validate; it expects a definition that VerifyDefinition accepted. The handle
		/// from open is needed by every later step. Each step may throw JobBookingException
		/// carrying that handle. Book does not close the job itself; the caller can pass the handle
		/// to CleanupFailedJob. Returns the job handle on success.
		/// </summary>
		public decimal Book (OracleConnection conn, XmlElement elm)
		{
			// Prefers job_name as set by set_aux_vars, then the JobName text, then "<new>".
			trcid = string.Format ("Book[{0}]: ", job_name ?? GetNodeText (elm, "JobName", "<new>"));
			trc_verb ("Booking");

			if (db_version == null)
			{
				// we're booking from the gui without having done a verification
				db_version = Global.SrcDatabase.Compatible;
			}

			// Must run first: every following call is keyed by the handle it returns.
			decimal jh = dbms_datapump_open (conn, elm);

			dbms_datapump_set_client_command (conn, elm, jh);
			dbms_datapump_log_entry (conn, elm, jh);
			dbms_datapump_add_files (conn, elm, jh);
			dbms_datapump_data_filter (conn, elm, jh);
			dbms_datapump_metadata_filter (conn, elm, jh);
			dbms_datapump_data_remap (conn, elm, jh);
			dbms_datapump_metadata_remap (conn, elm, jh);
			dbms_datapump_metadata_transform (conn, elm, jh);
			dbms_datapump_set_parameter (conn, elm, jh);

			// A missing ParallelDegree reads as 0, and both 0 and absence leave set_parallel
			// uncalled.
			decimal parallel_degree = Global.GetNodeDecimal (elm, "ParallelDegree", (decimal) 0);

			if (parallel_degree > 0)
			{
				SetParallelDegree (conn, jh, parallel_degree);
			}

			return jh;
		}

		private void dbms_datapump_set_client_command (OracleConnection conn, XmlElement elm, decimal job_id)
		{
			string val = string.Empty;
			string sep = string.Empty;

			// UseCluster defaults to 1 here; only 0 produces the RAC=N hint.
			int use_cluster = Global.GetNodeBool (elm, "UseCluster", 1);

			// RAC and SVC hints are added to the client command only on 11.2+. For example,
			// UseCluster=false with ServiceName svc gives "Created by BelviRo v1.2 [RAC=N
			// SVC=...]".
			if (use_cluster == 0 && db_version.GE(1102))
			{
				val = val + sep + "RAC=N";
				sep = " ";
			}

			string svcname = Global.GetNodeNText (elm, "ServiceName");

			// The service name goes through Global.QuoteOraName before being embedded in the hint.
			if (svcname != null && db_version.GE(1102))
			{
				val = val + sep + "SVC=" + Global.QuoteOraName (svcname);
				sep = " ";
			}

			// add version info
			string ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
			string clientcmd = InternalConstants.JobBooking_Info_Prefix + " v" + ver;

			if (!string.IsNullOrEmpty (val))
			{
				clientcmd = clientcmd + " [" + val + "]";
			}

			// Uses the same dbms_datapump.set_parameter procedure as dbms_datapump_set_parameter,
			// with CLIENT_COMMAND as the name.
			OracleCommand cmd = new OracleCommand ("dbms_datapump.set_parameter", conn);
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
			cmd.Parameters.Add ("p_name", OracleDbType.VarChar).Value = "CLIENT_COMMAND";
			cmd.Parameters.Add ("p_value", OracleDbType.VarChar).Value = clientcmd;

			string errmsg = "set_client_command: " + clientcmd;

			try
			{
				cmd.ExecuteNonQuery ();
			}
			catch (Exception ex)
			{
				trc_err ("Error executing: " + errmsg);
				throw new JobBookingException (job_id, errmsg, ex);
			}

			cmd.Dispose ();
		}
		
		/// <summary>
		/// Opens the job and returns the handle that dbms_datapump.open gives as its function
		/// result. Operation, Mode and NetworkLink text are passed as they appear in the XML, with
		/// DBNull.Value when absent. Version defaults to "COMPATIBLE".
		/// </summary>
		private decimal dbms_datapump_open (OracleConnection conn, XmlElement elm)
		{
			decimal handle;
			OracleCommand cmd = new OracleCommand ();

			cmd.Connection = conn;

			string clevel = (string) GetNodeText (elm, "Compression", "METADATA_ONLY");
			// "NONE" maps to 1. Anything else, including an absent element, DATA_ONLY and ALL,
			// maps to 2; on 11g exports the actual level is passed again by
			// dbms_datapump_set_parameter.
			decimal compr_lvl = (clevel == "NONE") ? (decimal)JobCompression.KU_COMPRESS_NONE : (decimal)JobCompression.KU_COMPRESS_METADATA;

			object jnam = GetNodeText (elm, "JobName", null);

			// A JobName starting with '#' is sent as NULL, as is a missing one. GetNodeText
			// returns null for empty text, so indexing the first character never sees an empty
			// string.
			if (jnam == null || jnam.ToString()[0] == '#') { jnam = System.DBNull.Value; }

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandText = "dbms_datapump.open";

			// ReturnValue direction binds the function result; it is read back after
			// ExecuteNonQuery.
			cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Direction = System.Data.ParameterDirection.ReturnValue;
			cmd.Parameters.Add ("p_operation", OracleDbType.VarChar).Value = GetNodeText (elm, "Operation", System.DBNull.Value);
			cmd.Parameters.Add ("p_jobmode", OracleDbType.VarChar).Value = GetNodeText (elm, "Mode", System.DBNull.Value);
			cmd.Parameters.Add ("p_remote_link", OracleDbType.VarChar).Value = GetNodeText (elm, "NetworkLink", System.DBNull.Value);
			cmd.Parameters.Add ("p_jobname", OracleDbType.VarChar).Value = jnam;
			cmd.Parameters.Add ("p_version", OracleDbType.VarChar).Value = GetNodeText (elm, "Version", "COMPATIBLE");

			// p_compression is only bound when db_version.GE(1002) holds. msg2 uses the same
			// condition, so the parameter lookup below only runs when the parameter exists.
			if (db_version.GE(1002)) { cmd.Parameters.Add ("p_compression", OracleDbType.Number).Value = compr_lvl; }

			string msg2 = string.Empty;
			if (db_version.GE(1002)) { msg2 = ", compr=" + cmd.Parameters ["p_compression"].Value.ToString (); }
			
			string msg1 = string.Format ("opening: operation={0}, mode={1}, link={2}, version={3}{4}",
				cmd.Parameters ["p_operation"].Value,
				cmd.Parameters ["p_jobmode"].Value,
				cmd.Parameters ["p_remote_link"].Value,
				cmd.Parameters ["p_version"].Value,
				msg2);

			trc_info (msg1);

			try
			{
				cmd.ExecuteNonQuery ();
				handle = (decimal)cmd.Parameters["p_jobid"].Value;
			}
			catch (Exception ex)
			{
				trc_err ("Error executing: " + msg1);
				// Handle 0 because open itself failed and no job id was obtained.
				throw new JobBookingException (0, msg1, ex);
			}
			finally
			{
				if (cmd != null) { cmd.Dispose (); }
			}

			trc_info ("opened, job_id is " + handle);

			return handle;
		}
		
		/// <summary>
		/// Calls add_file for each selected file, creating the command on the first file and
		/// reusing it with new values for the rest. When ESTIMATE_ONLY is "true" or NetworkLink
		/// yields a value, only LOG_FILE and SQL_FILE entries are added. A File with no Type counts
		/// as a dump file and is left out in those cases.
		/// </summary>
		private void dbms_datapump_add_files (OracleConnection conn, XmlElement elm, decimal job_id)
		{
			OracleCommand cmd = null;

			// add_logfiles is true only when neither condition holds, and then every File entry is
			// selected.
			bool add_logfiles = (null == Global.GetNodeNText (elm, "Parameters/Parameter[Name='ESTIMATE_ONLY' and Value='true']"))
				&& (null == Global.GetNodeNText (elm, "NetworkLink"));

			string xpath = add_logfiles ? "Files/File" : "Files/File[Type='LOG_FILE' or Type='SQL_FILE']";

			foreach (XmlNode xn in elm.SelectNodes (xpath))
			{
				// With no selected files the command is never created, and nothing is disposed at
				// the end.
				if (null == cmd)
				{
					cmd = new OracleCommand ("dbms_datapump.add_file", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
					cmd.Parameters.Add ("p_filename", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_directory", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_filesize", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_filetype", OracleDbType.Number);

					if (db_version.GE(1101))
					{
						cmd.Parameters.Add ("p_reusefile", OracleDbType.Number);
					}
				}

				// A missing or empty Type means DUMP_FILE.
				string ft_name = (string) GetNodeText (xn, "Type", "DUMP_FILE");
				decimal ft_val;

				switch ((string)ft_name)
				{
					case "DUMP_FILE":
						ft_val = (decimal)JobFileType.KU_FILE_TYPE_DUMP_FILE;
						break;
					case "LOG_FILE":
						ft_val = (decimal)JobFileType.KU_FILE_TYPE_LOG_FILE;
						break;
					case "SQL_FILE":
						ft_val = (decimal)JobFileType.KU_FILE_TYPE_SQL_FILE;
						break;
					default:
						ft_val = (decimal)JobFileType.KU_FILE_TYPE_BAD_FILE;
						break;
				}

				// Reuse defaults to 0 when absent.
				int reuse = Global.GetNodeBool (xn, "Reuse", 0);

				cmd.Parameters ["p_filename"].Value = GetNodeText (xn, "Name", System.DBNull.Value);
				cmd.Parameters ["p_directory"].Value = GetNodeText (xn, "Directory", System.DBNull.Value);
				cmd.Parameters ["p_filesize"].Value = GetNodeText (xn, "Size", System.DBNull.Value);
				cmd.Parameters ["p_filetype"].Value = ft_val;

				string reuse_msg = string.Empty;

				// p_reusefile exists only when db_version.GE(1101) holds, matching the binding
				// above. A non-reused file gets DBNull.Value rather than 0.
				if (db_version.GE(1101))
				{
					if (reuse == 1)
					{
						cmd.Parameters ["p_reusefile"].Value = 1;
						reuse_msg = ", reuse";
					}
					else
					{
						cmd.Parameters ["p_reusefile"].Value = System.DBNull.Value;
					}
				}

				string msg = string.Format ("add_file '{0}':'{1}', type {2}, size '{3}'{4}",
					cmd.Parameters ["p_directory"].Value,
					cmd.Parameters ["p_filename"].Value,
					cmd.Parameters ["p_filetype"].Value,
					cmd.Parameters ["p_filesize"].Value,
					reuse_msg);

				trc_verb (msg);

				try
				{
					cmd.ExecuteNonQuery ();
				}
				catch (Exception ex)
				{
					trc_err ("Error executing: " + msg);
					throw new JobBookingException (job_id, msg, ex);
				}
			}

			if (cmd != null) { cmd.Dispose (); }
		}

		/// <summary>
		/// Calls data_filter once per DataFilter, reusing one command. Schema and Table are
		/// DBNull.Value when absent. The p_value type is reset on each iteration because the
		/// previous filter may have changed it.
		/// </summary>
		private void dbms_datapump_data_filter (OracleConnection conn, XmlElement elm, decimal job_id)
		{
			OracleCommand cmd = null;

			foreach (XmlNode xn in elm.SelectNodes ("DataFilters/DataFilter"))
			{
				if (null == cmd)
				{
					cmd = new OracleCommand ("dbms_datapump.data_filter", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
					cmd.Parameters.Add ("p_name", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_value", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_tablename", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_schemaname", OracleDbType.VarChar);
				}

				// A null name, from a missing Name, matches no case and falls to the default text
				// branch.
				string name = (string) GetNodeText (xn, "Name", null);

				cmd.Parameters ["p_name"].Value = GetNodeText (xn, "Name", System.DBNull.Value);
				cmd.Parameters ["p_tablename"].Value = GetNodeText (xn, "Table", System.DBNull.Value);
				cmd.Parameters ["p_schemaname"].Value = GetNodeText (xn, "Schema", System.DBNull.Value);

				switch (name)
				{
					// INCLUDE_ROWS is sent as a number via GetNodeBool with default 1, and SAMPLE
					// via GetNodeDecimal with default 0.
					case "INCLUDE_ROWS":
						cmd.Parameters ["p_value"].OracleDbType = OracleDbType.Number;
						cmd.Parameters ["p_value"].Value = Global.GetNodeBool (xn, "Value", 1);
						break;
					case "SAMPLE":
						cmd.Parameters ["p_value"].OracleDbType = OracleDbType.Number;
						cmd.Parameters ["p_value"].Value = Global.GetNodeDecimal (xn, "Value", 0);
						break;
					default:
						cmd.Parameters ["p_value"].OracleDbType = OracleDbType.VarChar;
						cmd.Parameters ["p_value"].Value = GetNodeText (xn, "Value", System.DBNull.Value);
						break;
				}

				string msg = string.Format ("data filter: name {0}, table '{1}'.'{2}', value \"{3}\"",
					cmd.Parameters ["p_name"].Value,
					cmd.Parameters ["p_schemaname"].Value,
					cmd.Parameters ["p_tablename"].Value,
					cmd.Parameters ["p_value"].Value);

				trc_verb (msg);

				try
				{
					cmd.ExecuteNonQuery ();
				}
				catch (Exception ex)
				{
					trc_err ("Error executing: " + msg);
					throw new JobBookingException (job_id, msg, ex);
				}
			}

			if (cmd != null) { cmd.Dispose (); }
		}
		
		/// <summary>
		/// A missing or empty LogEntry adds nothing. LogFileOnly must be exactly "true" to send 1;
		/// any other text sends 0.
		/// </summary>
		private void dbms_datapump_log_entry (OracleConnection conn, XmlElement elm, decimal job_id)
		{
			XmlElement nd = (XmlElement) elm.SelectSingleNode ("LogEntry");
			string log_file_only = "false";

			if (nd == null || string.IsNullOrEmpty (nd.InnerText)) { return; }

			if (nd.HasAttribute ("LogFileOnly"))
			{
				log_file_only = nd.GetAttributeNode ("LogFileOnly").InnerText;
			}

			AddLogEntry (conn, job_id, nd.InnerText, log_file_only == "true");

		}

		/// <summary>
		/// Static so it can add a message to any open job handle, not only during Book. The command
		/// is disposed in finally, whether or not execution fails.
		/// </summary>
		public static void AddLogEntry (OracleConnection conn, decimal job_id, string message, bool log_file_only)
		{
			OracleCommand cmd = new OracleCommand ("dbms_datapump.log_entry", conn);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
			cmd.Parameters.Add ("p_message", OracleDbType.VarChar).Value = message;
			cmd.Parameters.Add ("p_lfileonly", OracleDbType.Number).Value = log_file_only ? 1 : 0;

			string msg = string.Format ("JobBook.AddLogEntry: job handle {0}, log_file_only {1}, message {2}",
				job_id,
				cmd.Parameters ["p_lfileonly"].Value,
				cmd.Parameters ["p_message"].Value);

			Trace.WriteLineIf (Global.trcJobBook.TraceVerbose, msg);

			try
			{
				cmd.ExecuteNonQuery ();
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf (Global.trcJobBook.TraceError, "Error executing: " + msg);
				throw new JobBookingException (job_id, msg, ex);
			}
			finally
			{
				cmd.Dispose ();
			}
		}

		/// <summary>
		/// Calls metadata_filter once per MetadataFilter. EXCLUDE_NAME_LIST is sent as
		/// EXCLUDE_NAME_EXPR with the list wrapped in IN(...): Value "'A','B'" becomes p_value
		/// "IN('A','B')". Other names pass their Value unchanged, and ObjectPath becomes
		/// DBNull.Value when absent.
		/// </summary>
		private void dbms_datapump_metadata_filter (OracleConnection conn, XmlElement elm, decimal job_id)
		{
			OracleCommand cmd = null;

			foreach (XmlNode xn in elm.SelectNodes ("MetadataFilters/MetadataFilter"))
			{
				if (null == cmd)
				{
					cmd = new OracleCommand ("dbms_datapump.metadata_filter", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
					cmd.Parameters.Add ("p_name", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_value", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_path", OracleDbType.VarChar);
				}

				string name = Global.GetNodeText (xn, "Name");

				if (name == "EXCLUDE_NAME_LIST")
				{
					cmd.Parameters ["p_name"].Value = "EXCLUDE_NAME_EXPR";
					cmd.Parameters ["p_value"].Value = String.Format ("IN({0})", Global.GetNodeText (xn, "Value"));
				}
				else
				{
					cmd.Parameters ["p_name"].Value = name;
					cmd.Parameters ["p_value"].Value = GetNodeText (xn, "Value", System.DBNull.Value);
				}

				cmd.Parameters ["p_path"].Value = GetNodeText (xn, "ObjectPath", System.DBNull.Value);

				string msg = string.Format ("metadata filter: name {0}, object_path '{1}', value \"{2}\"",
					cmd.Parameters ["p_name"].Value,
					cmd.Parameters ["p_path"].Value,
					cmd.Parameters ["p_value"].Value);

				trc_verb (msg);

				try
				{
					cmd.ExecuteNonQuery ();
				}
				catch (Exception ex)
				{
					trc_err ("Error executing: " + msg);
					throw new JobBookingException (job_id, msg, ex);
				}
			}

			if (cmd != null) { cmd.Dispose (); }
		}

		/// <summary>
		/// Calls data_remap per DataRemap. The function reference is built as
		/// [FuncSchema.]FuncPackage.FuncName: "HR", "PKG", "MASK" gives "HR.PKG.MASK", and without
		/// FuncSchema it is "PKG.MASK".
		/// </summary>
		private void dbms_datapump_data_remap (OracleConnection conn, XmlElement elm, decimal job_id)
		{
			OracleCommand cmd = null;

			foreach (XmlNode xn in elm.SelectNodes ("DataRemaps/DataRemap"))
			{
				if (null == cmd)
				{
					cmd = new OracleCommand ("dbms_datapump.data_remap", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
					cmd.Parameters.Add ("p_name", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_table_name", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_column", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_remap_function", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_schema", OracleDbType.VarChar);
				}

				string funcSchemaName = (string) GetNodeText (xn, "FuncSchema", string.Empty);
				string funcPackageName = (string)GetNodeText (xn, "FuncPackage", string.Empty);
				string funcName = (string)GetNodeText (xn, "FuncName", string.Empty);

				string funcFullRef = (string.IsNullOrEmpty(funcSchemaName)?string.Empty:funcSchemaName + '.') +
					funcPackageName + '.' + funcName;

				cmd.Parameters ["p_name"].Value = GetNodeText (xn, "Name", System.DBNull.Value);
				cmd.Parameters ["p_table_name"].Value = GetNodeText (xn, "ColTable", System.DBNull.Value);
				cmd.Parameters ["p_column"].Value = GetNodeText (xn, "ColName", System.DBNull.Value);
				cmd.Parameters ["p_remap_function"].Value = funcFullRef;
				cmd.Parameters ["p_schema"].Value = GetNodeText (xn, "ColSchema", System.DBNull.Value);


				string msg = string.Format ("data remap: {0}, column {1}.{2}.{3}, function {4}",
					cmd.Parameters ["p_name"].Value,
					cmd.Parameters ["p_schema"].Value,
					cmd.Parameters ["p_table_name"].Value,
					cmd.Parameters ["p_column"].Value,
					cmd.Parameters ["p_remap_function"].Value);

				trc_verb (msg);

				try
				{
					cmd.ExecuteNonQuery ();
				}
				catch (Exception ex)
				{
					trc_err ("Error executing: " + msg);
					throw new JobBookingException (job_id, msg, ex);
				}
			}

			if (cmd != null) { cmd.Dispose (); }
		}

		/// <summary>
		/// Copies Name, OldValue, NewValue and ObjectType straight into metadata_remap; absent
		/// elements become DBNull.Value.
		/// </summary>
		private void dbms_datapump_metadata_remap (OracleConnection conn, XmlElement elm, decimal job_id)
		{
			OracleCommand cmd = null;

			foreach (XmlNode xn in elm.SelectNodes ("MetadataRemaps/MetadataRemap"))
			{
				if (null == cmd)
				{
					cmd = new OracleCommand ("dbms_datapump.metadata_remap", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
					cmd.Parameters.Add ("p_name", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_oldval", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_newval", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_objtype", OracleDbType.VarChar);
				}

				cmd.Parameters ["p_name"].Value = GetNodeText (xn, "Name", System.DBNull.Value);
				cmd.Parameters ["p_oldval"].Value = GetNodeText (xn, "OldValue", System.DBNull.Value);
				cmd.Parameters ["p_newval"].Value = GetNodeText (xn, "NewValue", System.DBNull.Value);
				cmd.Parameters ["p_objtype"].Value = GetNodeText (xn, "ObjectType", System.DBNull.Value);

				string msg = string.Format ("metadata remap: name {0}, object_type '{1}', \"{2}\" -> \"{3}\"",
					cmd.Parameters ["p_name"].Value,
					cmd.Parameters ["p_objtype"].Value,
					cmd.Parameters ["p_oldval"].Value,
					cmd.Parameters ["p_newval"].Value);

				trc_verb (msg);

				try
				{
					cmd.ExecuteNonQuery ();
				}
				catch (Exception ex)
				{
					trc_err ("Error executing: " + msg);
					throw new JobBookingException (job_id, msg, ex);
				}
			}

			if (cmd != null) { cmd.Dispose (); }
		}
		
		/// <summary>
		/// p_value is numeric for every transform. PCTSPACE reads a decimal with default 100, and
		/// the other names read a boolean via GetNodeBool with default 1.
		/// </summary>
		private void dbms_datapump_metadata_transform (OracleConnection conn, XmlElement elm, decimal job_id)
		{
			OracleCommand cmd = null;

			foreach (XmlNode xn in elm.SelectNodes ("MetadataTransforms/MetadataTransform"))
			{
				if (null == cmd)
				{
					cmd = new OracleCommand ("dbms_datapump.metadata_transform", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
					cmd.Parameters.Add ("p_name", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_value", OracleDbType.Number);
					cmd.Parameters.Add ("p_objtype", OracleDbType.VarChar);
				}

				string name = (string) GetNodeText (xn, "Name", null);

				cmd.Parameters ["p_name"].Value = GetNodeText (xn, "Name", System.DBNull.Value);
				cmd.Parameters ["p_objtype"].Value = GetNodeText (xn, "ObjectType", System.DBNull.Value);

				switch (name)
				{
					case "PCTSPACE":
						cmd.Parameters ["p_value"].Value = Global.GetNodeDecimal (xn, "Value", 100M);
						break;
					default:
						cmd.Parameters ["p_value"].Value = Global.GetNodeBool (xn, "Value", 1);
						break;
				}

				string msg = string.Format ("metadata transform: name {0}, object_type '{1}', value {2}",
					cmd.Parameters ["p_name"].Value,
					cmd.Parameters ["p_objtype"].Value,
					cmd.Parameters ["p_value"].Value);

				trc_verb (msg);

				try
				{
					cmd.ExecuteNonQuery ();
				}
				catch (Exception ex)
				{
					trc_err ("Error executing: " + msg);
					throw new JobBookingException (job_id, msg, ex);
				}
			}

			if (cmd != null) { cmd.Dispose (); }
		}
		
		/// <summary>
		/// When the condition below holds, temporarily appends a Parameter named COMPRESSION to the
		/// caller's XML, creating Parameters if needed. It then sends each parameter with
		/// set_parameter, typing p_value by name, and afterwards removes the temporary node.
		/// Example: an EXPORT with Compression ALL on a database where GE(1101) holds also sends
		/// COMPRESSION=ALL; NONE qualifies too, but METADATA_ONLY does not.
		/// </summary>
		private void dbms_datapump_set_parameter (OracleConnection conn, XmlElement elm, decimal job_id)
		{
			OracleCommand cmd = null;

			XmlNode comprparam = null, parameters = null;
			// simulate a default COMPRESSION parameter for 11g databases creating compressed exports

			string cmpr = Global.GetNodeText (elm, "Compression");
			string oper = Global.GetNodeText (elm, "Operation");

			if (db_version.GE(1101)
				&& oper == "EXPORT" && !string.IsNullOrEmpty (cmpr) && cmpr != "METADATA_ONLY")
			{
				parameters = elm.SelectSingleNode ("Parameters");

				if (parameters == null)
				{
					parameters = elm.AppendChild (elm.OwnerDocument.CreateElement ("Parameters"));
				}

				comprparam = parameters.AppendChild (parameters.OwnerDocument.CreateElement ("Parameter"));
				Global.MergeNode (comprparam, "Name", "COMPRESSION");
				Global.MergeNode (comprparam, "Value", cmpr);
			}

			// Each parameter reuses one command. The boolean names in the first group default to
			// 0, and INCLUDE_METADATA, SKIP_UNUSABLE_INDEXES and USER_METADATA default to 1.
			foreach (XmlNode xn in elm.SelectNodes ("Parameters/Parameter"))
			{
				if (null == cmd)
				{
					cmd = new OracleCommand ("dbms_datapump.set_parameter", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
					cmd.Parameters.Add ("p_name", OracleDbType.VarChar);
					cmd.Parameters.Add ("p_value", OracleDbType.VarChar);
				}

				string name = (string)GetNodeText (xn, "Name", null);

				cmd.Parameters ["p_name"].Value = GetNodeText (xn, "Name", System.DBNull.Value);

				switch (name)
				{
					case "ESTIMATE_ONLY":
					case "REUSE_DATAFILES":
					case "TTS_FULL_CHECK":
					case "METRICS":
						cmd.Parameters ["p_value"].OracleDbType = OracleDbType.Number;
						cmd.Parameters ["p_value"].Value = Global.GetNodeBool (xn, "Value", 0);
						break;
					case "FLASHBACK_SCN":
						decimal iscn = Global.GetNodeDecimal (xn, "Value", 0);
						// A FLASHBACK_SCN of 0, or one that reads as 0, is replaced with the value
						// Global.GetSCN returns for this connection, so the flashback point is
						// fixed at booking time.
						if (iscn == 0) { iscn = Global.GetSCN (conn); }
						cmd.Parameters ["p_value"].OracleDbType = OracleDbType.Number;
						cmd.Parameters ["p_value"].Value = iscn;
						break;
					case "DATA_OPTIONS":
						cmd.Parameters ["p_value"].OracleDbType = OracleDbType.Number;
						cmd.Parameters ["p_value"].Value = Global.GetNodeDecimal (xn, "Value", 0);
						break;
					case "INCLUDE_METADATA":
					case "SKIP_UNUSABLE_INDEXES":
					case "USER_METADATA":
						cmd.Parameters ["p_value"].OracleDbType = OracleDbType.Number;
						cmd.Parameters ["p_value"].Value = Global.GetNodeBool (xn, "Value", 1);
						break;
					case "TRACE":
						string s = Global.GetNodeText (xn, "Value");
						UInt32 tmask;
						// A TRACE value that does not parse as hexadecimal skips the call without
						// adding an error.
						if (!UInt32.TryParse (s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out tmask))
						{
							continue;
						}
						// Trace masks of 0x300 or below are not sent, and set_parameter is not
						// called for them.
						if (tmask <= 0x300)
						{
							continue;
						}
						cmd.Parameters ["p_value"].OracleDbType = OracleDbType.Number;
						cmd.Parameters ["p_value"].Value = tmask;
						break;
					case "CLIENT_COMMAND":
						// this parameter is handled with a separate dbms_datapump call, initiated automatically above
						continue;
					// Everything else is sent as text, including the temporary COMPRESSION node
					// and the ENCRYPTION and edition parameters.
					default:
						cmd.Parameters ["p_value"].OracleDbType = OracleDbType.VarChar;
						cmd.Parameters ["p_value"].Value = GetNodeText (xn, "Value", System.DBNull.Value);
						break;
				}

				string msg = string.Format ("set_parameter: name {0}, value '{1}'",
					cmd.Parameters ["p_name"].Value,
					cmd.Parameters ["p_value"].Value);

				trc_verb (msg);

				try
				{
					cmd.ExecuteNonQuery ();
				}
				catch (Exception ex)
				{
					trc_err ("Error executing: " + msg);
					throw new JobBookingException (job_id, msg, ex);
				}
			}

			if (cmd != null) { cmd.Dispose (); }

			// Both references are set only when the temporary node was added. The Parameters
			// element is removed as well if the temporary node was its only child.
			if (null != parameters && null != comprparam)
			{
				parameters.RemoveChild (comprparam);

				if (parameters.ChildNodes.Count == 0)
				{
					parameters.ParentNode.RemoveChild (parameters);
				}
			}
		}

		/// <summary>
		/// Static, so it can change the parallel degree of any job handle. Book calls it only for a
		/// positive ParallelDegree.
		/// </summary>
		public static void SetParallelDegree (OracleConnection conn, decimal job_id, decimal degree)
		{
			OracleCommand cmd = new OracleCommand ("dbms_datapump.set_parallel", conn);
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
			cmd.Parameters.Add ("p_degree", OracleDbType.Number).Value = degree;

			string msg = string.Format ("JobBook.SetParallelDegree: job handle {0}, degree {1}", job_id, degree);

			Trace.WriteLineIf (Global.trcJobBook.TraceInfo, msg);

			try
			{
				cmd.ExecuteNonQuery ();
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf (Global.trcJobBook.TraceError, "Error executing: " + msg);
				throw new JobBookingException (job_id, msg, ex);
			}
			finally
			{
				cmd.Dispose ();
			}
		}

		/// <summary>
		/// Two independent steps: stop_job with immediate 1, keep_master 0 and delay 1, then
		/// detach. A failure in either call is traced and not rethrown, and detach runs even when
		/// stop_job failed. The parameters are cleared between steps because one command object is
		/// reused.
		/// </summary>
		public static void CleanupFailedJob (OracleConnection conn, decimal job_id)
		{
			string msgprefix = "JobDefinition.CleanupFailedJob: ";
			OracleCommand cmd = new OracleCommand ();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection = conn;

			try
			{
				Trace.WriteLineIf (Global.trcJobBook.TraceWarning, msgprefix + "killing failed job " + job_id);
				
				cmd.CommandText = "dbms_datapump.stop_job";
				cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;
				cmd.Parameters.Add ("p_immediate", OracleDbType.Number).Value = 1;
				cmd.Parameters.Add ("p_keep_master", OracleDbType.Number).Value = 0;
				cmd.Parameters.Add ("p_delay", OracleDbType.Number).Value = 1;

				cmd.ExecuteNonQuery ();
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf (Global.trcJobBook.TraceError, msgprefix + "kill failed with: " + ex.Message);
			}

			try
			{
				Trace.WriteLineIf (Global.trcJobBook.TraceWarning, msgprefix + "detaching from job " + job_id);				

				cmd.Parameters.Clear ();
				cmd.CommandText = "dbms_datapump.detach";
				cmd.Parameters.Add ("p_jobid", OracleDbType.Number).Value = job_id;

				cmd.ExecuteNonQuery ();
			}
			catch (Exception ex)
			{
				Trace.WriteLineIf (Global.trcJobBook.TraceError, msgprefix + "detach failed with: " + ex.Message);
			}

			cmd.Dispose ();
		}

		/// <summary>
		/// Builds the argument list without a database: expdp for Export, impdp for Import and
		/// SqlFile, then the optional connection string, scalar settings, cluster, service name,
		/// mode-specific filters, files, filters, remaps, transforms, CONTENT and parameters. Both
		/// out lists are assigned on every path. Directory, Name and Value nodes are read without
		/// null checks, so it expects a definition that passed VerifyDefinition.
		/// </summary>
		public void GenOsCommand (XmlElement elm, string conn_str, out List<string> p_cmds, out List<string> p_errs)
		{
			List<string> cmds = new List<string> ();
			List<string> errs = new List<string> ();

			if (!set_aux_vars(elm, errs))
			{
				p_cmds = cmds;
				p_errs = errs;
				return;
			}

			cmds.Add (job_op == JobDefinition.Operation.Export ? "expdp" : "impdp");

			if (!string.IsNullOrEmpty (conn_str))
			{
				cmds.Add (conn_str);
			}

			add_if_nondefault (elm, cmds, "network_link", "NetworkLink", null);
			add_if_nondefault (elm, cmds, "job_name", "JobName", null);
			add_if_nondefault (elm, cmds, "version", "Version", "COMPATIBLE");
			add_if_nondefault (elm, cmds, "compression", "Compression", "METADATA_ONLY");
			// Values equal to the stated default are omitted: ParallelDegree "1" adds nothing,
			// while "4" adds "parallel=4".
			add_if_nondefault (elm, cmds, "parallel", "ParallelDegree", "1");

			add_cluster (elm, cmds, errs);
			add_if_nondefault (elm, cmds, "service_name", "ServiceName", null);
			add_jobmode (elm, cmds, errs);
			add_files (elm, cmds, errs);
			add_data_filters (elm, cmds, errs);
			add_data_remaps (elm, cmds, errs);
			add_metadata_filters (elm, cmds, errs);
			add_metadata_remaps (elm, cmds, errs);
			add_metadata_transforms (elm, cmds, errs);
			add_keyword_content (elm, cmds, errs);
			add_parameters (elm, cmds, errs);

			p_cmds = cmds;
			p_errs = errs;
		}

		/// <summary>
		/// Emits "os_param=value" only when the lookup gives a non-null value different from
		/// dflt_val. Version "COMPATIBLE" adds nothing, while "11.2" adds "version=11.2".
		/// </summary>
		private void add_if_nondefault (XmlElement elm, List<string> cmds, string os_param, string node_name, string dflt_val)
		{
			string val = Global.GetNodeNText (elm, node_name);

			if (val != null)
			{
				if (val != dflt_val)
				{
					cmds.Add (string.Format ("{0}={1}", os_param, val));
				}
			}
		}

		private void add_cluster (XmlElement elm, List<string> cmds, List<string> errs)
		{
			int use_cluster = Global.GetNodeBool (elm, "UseCluster", 1);

			// Only a UseCluster read as 0 emits cluster=N; otherwise the utility's own setting
			// applies.
			if (use_cluster == 0)
			{
				cmds.Add ("cluster=N");
			}
		}

		/// <summary>
		/// Dispatches on job_mode, as set by set_aux_vars, to the method that writes the mode
		/// keyword and this mode's metadata filters.
		/// </summary>
		private void add_jobmode (XmlElement elm, List<string> cmds, List<string> errs)
		{
			if (job_mode == Mode.Table)
			{
				add_mdfilter_table (elm, cmds, errs);
			}
			else if (job_mode == Mode.Schema)
			{
				add_mdfilter_schema (elm, cmds, errs);
			}
			else if (job_mode == Mode.Tablespace)
			{
				add_mdfilter_tbs (elm, cmds, errs);
			}
			else if (job_mode == Mode.Full)
			{
				add_mdfilter_full (elm, cmds, errs);
			}
			else if (job_mode == Mode.Transportable)
			{
				add_mdfilter_tts (elm, cmds, errs);
			}
		}

		/// <summary>
		/// Merges the job-wide INCLUDE_ROWS data filter and the INCLUDE_METADATA parameter into one
		/// content= argument. Null means absent. Examples: rows "false" with no metadata setting
		/// gives content=METADATA_ONLY; both "false" adds an error instead; any text other than
		/// "true" or "false" matches no branch and emits nothing.
		/// </summary>
		private void add_keyword_content (XmlElement elm, List<string> cmds, List<string> errs)
		{
			// concat(Schema,'/',Table)='/' holds only when both Schema and Table are missing or
			// empty, which selects the job-wide row filter rather than a per-table one.
			XmlNode dat = elm.SelectSingleNode ("DataFilters/DataFilter[Name='INCLUDE_ROWS' and concat(Schema,'/',Table)='/']/Value");
			XmlNode meta = elm.SelectSingleNode ("Parameters/Parameter[Name='INCLUDE_METADATA']/Value");

			string d = (dat == null) ? null : dat.InnerText;
			string m = (meta == null) ? null : meta.InnerText;

			if (d == null && m == null)
			{
				return;
			}
			else if (d == null && m == "true")
			{
				cmds.Add ("content=ALL");
			}
			else if (d == null && m == "false")
			{
				cmds.Add ("content=DATA_ONLY");
			}
			else if (d == "true" && m == null)
			{
				cmds.Add ("content=ALL");
			}
			else if (d == "true" && m == "true")
			{
				cmds.Add ("content=ALL");
			}
			else if (d == "true" && m == "false")
			{
				cmds.Add ("content=DATA_ONLY");
			}
			else if (d == "false" && m == null)
			{
				cmds.Add ("content=METADATA_ONLY");
			}
			else if (d == "false" && m == "true")
			{
				cmds.Add ("content=METADATA_ONLY");
			}
			else if (d == "false" && m == "false")
			{
				errs.Add ("Can't emit CONTENT keyword: both data and metadata disabled.");
			}
		}

		/// <summary>
		/// Multiplies the numeric part by 1024, 1024² or 1024³ according to the suffix: "2G" gives
		/// 2147483648 and "500" gives 500. TrimEnd removes every trailing K, M or G. Text that does
		/// not parse leaves val at 0, so the result is 0, which add_files ignores.
		/// </summary>
		private ulong filesize_to_bytes (string fsize)
		{
			ulong mult = fsize.EndsWith ("K") ? (ulong)1024 :
				fsize.EndsWith ("M") ? (ulong)1024 * (ulong)1024 :
				fsize.EndsWith ("G") ? (ulong)1024 * (ulong)1024 * (ulong)1024 : (ulong)1;

			ulong val;

			UInt64.TryParse (fsize.TrimEnd ('K', 'M', 'G'), out val);

			return val * mult;
		}

		/// <summary>
		/// Emits a dumpfile= argument per dump file, then one filesize, an optional
		/// reuse_dumpfiles, the log file (or nologfile=Y) and the SQL file. Only one log file and
		/// one SQL file are emitted, and for each the last entry in document order wins.
		/// </summary>
		private void add_files (XmlElement elm, List<string> cmds, List<string> errs)
		{
			bool multiple_sizes = false;
			string logparam = null;
			ulong filesz = 0;
			string filesizeparam = null;
			string sqlparam = null;
			int reuse_flags = 0;

			// Matches only the exact text "true"; any other ESTIMATE_ONLY value does not suppress
			// dump files.
			bool est_only = (null != elm.SelectSingleNode ("Parameters/Parameter[Name='ESTIMATE_ONLY' and Value='true']"));
			bool warned_est_only = false;
			bool warned_network = false;

			foreach (XmlNode xn in elm.SelectNodes ("Files/File"))
			{
				XmlNode dir_nd = xn.SelectSingleNode ("Directory");
				XmlNode name_nd = xn.SelectSingleNode ("Name");
				XmlNode size_nd = xn.SelectSingleNode ("Size");
				XmlNode type_nd = xn.SelectSingleNode ("Type");
				XmlNode reuse_nd = xn.SelectSingleNode ("Reuse");

				string dir = dir_nd.InnerText;
				string name = name_nd.InnerText;
				string fsize = (size_nd == null) ? null : size_nd.InnerText;
				string ftype = (type_nd == null) ? null : type_nd.InnerText;
				bool freuse = (reuse_nd != null) && (reuse_nd.InnerText == "true");

				switch (ftype)
				{
					case null:
					case "DUMP_FILE":

						// Dump files are dropped under ESTIMATE_ONLY or for network jobs, with at
						// most one warning per reason.
						if (est_only)
						{
							if (!warned_est_only)
							{
								errs.Add ("dumpfile suppressed: ESTIMATE_ONLY parameter is in effect.");
								warned_est_only = true;
							}

							continue;
						}

						if (network_job)
						{
							if (!warned_network)
							{
								errs.Add ("dumpfile suppressed for network jobs.");
								warned_network = true;
							}

							continue;
						}

						cmds.Add (string.Format ("dumpfile={0}:{1}", dir, name));

						if (fsize != null)
						{
							ulong bytesize = filesize_to_bytes (fsize);

							if (bytesize > 0)
							{
								// Sizes are compared in bytes, so "1024K" and "1M" count as the
								// same size. With "500M" and "1G" the larger one, "1G", is kept as
								// written, and a warning is added.
								multiple_sizes = multiple_sizes || (filesizeparam != null && bytesize != filesz);

								if (filesizeparam == null || bytesize > filesz)
								{
									filesizeparam = fsize;
									filesz = bytesize;
								}
							}
						}

						// reuse_flags collects 1 for a dump file without reuse and 2 for one with
						// reuse. The value 2 emits Y, 3 (mixed) emits N with a warning, and 1
						// emits nothing.
						reuse_flags |= (freuse) ? 2 : 1;
						continue;

					case "LOG_FILE":
						logparam = string.Format ("logfile={0}:{1}", dir, name);
						continue;

					case "SQL_FILE":
						sqlparam = string.Format ("sqlfile={0}:{1}", dir, name);
						continue;

					default:
						errs.Add (string.Format ("Skipped unknown file type {0}.", ftype));
						continue;		
				}
			}

			if (null != filesizeparam)
			{
				cmds.Add ("filesize=" + filesizeparam);
				
				if (multiple_sizes)
				{
					errs.Add (String.Format ("Different dump file sizes were specified, Oracle utilities only support one FILESIZE parameter per job. Using the maximum size {0}.", filesizeparam));
				}
			}

			if (reuse_flags != 0 && reuse_flags != 1)
			{
				if (reuse_flags == 2)
				{
					cmds.Add ("reuse_dumpfiles=Y");
				}
				else
				{
					errs.Add (String.Format("Mixed dump file reuse flags were specified, EXPDP only supports one REUSE_DUMPFILES parameter per job. Using default value 'N'.", filesizeparam));
					cmds.Add ("reuse_dumpfiles=N");
				}
			}

			cmds.Add (String.IsNullOrEmpty (logparam) ? "nologfile=Y" : logparam);

			if (null != sqlparam)
			{
				cmds.Add (sqlparam);
			}
		}

		/// <summary>
		/// Handles the row-level filters. PARTITION_LIST is consumed by
		/// build_table_and_partitions_list, and job-wide INCLUDE_ROWS by add_keyword_content. A
		/// per-table INCLUDE_ROWS of "false" only adds a warning. SUBQUERY with Schema HR, Table
		/// EMP and Value "WHERE x&gt;1" emits query=HR.EMP:'WHERE x&gt;1'; SAMPLE follows the same
		/// pattern without quotes.
		/// </summary>
		private void add_data_filters (XmlElement elm, List<string> cmds, List<string> errs)
		{
			foreach (XmlNode xn in elm.SelectNodes ("DataFilters/DataFilter"))
			{
				XmlNode n_nd = xn.SelectSingleNode ("Name");
				XmlNode v_nd = xn.SelectSingleNode ("Value");
				XmlNode schema_nd = xn.SelectSingleNode ("Schema");
				XmlNode table_nd = xn.SelectSingleNode ("Table");
				string n = n_nd.InnerText;
				string v = v_nd.InnerText;
				string s = (schema_nd == null) ? null : schema_nd.InnerText;
				string t = (table_nd == null) ? null : table_nd.InnerText;

				switch (n)
				{
					case "PARTITION_LIST":
						break;
					case "INCLUDE_ROWS":
						if (v == "false" && t != null)
						{
							errs.Add (string.Format ("Oracle utilities do not allow disabling rows on per-table basis, data filter on table {0} ignored.", t));
						}
						break;
					case "PARTITION_EXPR":
						errs.Add ("Partition expressions are not supported by datapump utilities, skipped.");
						break;
					case "SUBQUERY":
						if (s != null)
						{
							cmds.Add (string.Format ("query={0}.{1}:'{2}'", s, t, v));
						}
						else if (t != null)
						{
							cmds.Add (string.Format ("query={0}:'{1}'", t, v));
						}
						else
						{
							cmds.Add (string.Format ("query='{0}'", v));
						}
						break;
					case "SAMPLE":
						if (s != null)
						{
							cmds.Add (string.Format ("sample={0}.{1}:{2}", s, t, v));
						}
						else if (t != null)
						{
							cmds.Add (string.Format ("sample={0}:{1}", t, v));
						}
						else
						{
							cmds.Add (string.Format ("sample={0}", v));
						}
						break;
					default:
						errs.Add (string.Format ("Skipped unknown data filter {0}.", n));
						break;
				}
			}
		}

		/// <summary>
		/// COLUMN_FUNCTION becomes
		/// remap_data=[ColSchema.]ColTable.ColName:[FuncSchema.]FuncPackage.FuncName, e.g.
		/// remap_data=HR.EMP.SAL:PKG.MASK when FuncSchema is empty.
		/// </summary>
		private void add_data_remaps (XmlElement elm, List<string> cmds, List<string> errs)
		{
			foreach (XmlNode xn in elm.SelectNodes ("DataRemaps/DataRemap"))
			{
				string name = Global.GetNodeNText (xn, "Name");
				string sch = Global.GetNodeNText (xn, "ColSchema");
				string tab = Global.GetNodeNText (xn, "ColTable");
				string col = Global.GetNodeNText (xn, "ColName");

				string fs = Global.GetNodeNText (xn, "FuncSchema");
				string fp = Global.GetNodeNText (xn, "FuncPackage");
				string fn = Global.GetNodeNText (xn, "FuncName");

				switch (name)
				{
					case "COLUMN_FUNCTION":
						string colref = string.IsNullOrEmpty (sch) ? string.Format ("{0}.{1}", tab, col) : string.Format ("{0}.{1}.{2}", sch, tab, col);
						string funcref = string.IsNullOrEmpty (fs) ? string.Format ("{0}.{1}", fp, fn) : string.Format ("{0}.{1}.{2}", fs, fp, fn);

						cmds.Add (string.Format ("remap_data={0}:{1}", colref, funcref));
						break;
					default:
						errs.Add (string.Format ("Skipped unknown data remap parameter {0}.", name));
						break;
				}
			}
		}

		/// <summary>
		/// REMAP_SCHEMA, REMAP_TABLE and REMAP_TABLESPACE emit old:new. REMAP_TABLESPACE drops any
		/// ObjectType and adds a warning. REMAP_DATAFILE wraps both values in single quotes.
		/// </summary>
		private void add_metadata_remaps (XmlElement elm, List<string> cmds, List<string> errs)
		{
			foreach (XmlNode xn in elm.SelectNodes ("MetadataRemaps/MetadataRemap"))
			{
				XmlNode name_nd = xn.SelectSingleNode ("Name");
				XmlNode oldval_nd = xn.SelectSingleNode ("OldValue");
				XmlNode newval_nd = xn.SelectSingleNode ("NewValue");
				XmlNode objtype_nd = xn.SelectSingleNode ("ObjectType");

				string name = (name_nd == null) ? null : name_nd.InnerText;
				string oldv = (oldval_nd == null) ? null : oldval_nd.InnerText;
				string newv = (newval_nd == null) ? null : newval_nd.InnerText;
				string otyp = (objtype_nd == null) ? null : objtype_nd.InnerText;

				switch (name)
				{
					case "REMAP_SCHEMA":
						cmds.Add (string.Format ("remap_schema={0}:{1}", oldv, newv));
						break;
					case "REMAP_TABLESPACE":
						if (!string.IsNullOrEmpty (otyp)) { errs.Add (string.Format ("While BelviRo can remap tablespace basing on object type, impdp only allows such remapping on all objects at once; type directive omitted for {0}:{1}->{2}. Beware of ORA-39046.", otyp, oldv, newv)); }
						cmds.Add (string.Format ("remap_tablespace={0}:{1}", oldv, newv));
						break;
					case "REMAP_DATAFILE":
						cmds.Add (string.Format ("remap_datafile='{0}':'{1}'", oldv, newv));
						break;
					case "REMAP_TABLE":
						cmds.Add (string.Format ("remap_table={0}:{1}", oldv, newv));
						break;
					default:
						errs.Add (string.Format ("Skipped unknown metadata remap parameter {0}.", name));
						break;
				}
			}
		}

		/// <summary>
		/// ObjectType is appended as ":TYPE" when present. Boolean transforms become y or n, with
		/// anything but "true" giving n. Example: STORAGE "false" on TABLE emits
		/// transform=STORAGE:n:TABLE.
		/// </summary>
		private void add_metadata_transforms (XmlElement elm, List<string> cmds, List<string> errs)
		{
			foreach (XmlNode xn in elm.SelectNodes ("MetadataTransforms/MetadataTransform"))
			{
				XmlNode name_nd = xn.SelectSingleNode ("Name");
				XmlNode val_nd = xn.SelectSingleNode ("Value");
				XmlNode oty_nd = xn.SelectSingleNode ("ObjectType");

				string name = (name_nd == null) ? null : name_nd.InnerText;
				string val = (val_nd == null) ? null : val_nd.InnerText;
				string oty = (oty_nd == null) ? string.Empty : ':' + oty_nd.InnerText;

				switch (name)
				{
					case "PCTSPACE":
						cmds.Add (string.Format ("transform=PCTSPACE:{0}{1}", val, oty));
						break;
					case "SEGMENT_ATTRIBUTES":
					case "STORAGE":
					case "OID":
						char v = (val == "true") ? 'y' : 'n';
						cmds.Add (string.Format ("transform={0}:{1}{2}", name, v, oty));
						break;
					default:
						errs.Add (string.Format ("Skipped unknown transform parameter {0}.", name));
						break;
				}
			}
		}
		/// <summary>
		/// Translates each Parameter into its command-line form or a warning. Boolean values become
		/// Y or N, with anything but "true" giving N. SOURCE_EDITION and TARGET_EDITION equal to
		/// ORA$BASE are omitted. A FLASHBACK_SCN of "0" prints a placeholder, because booking
		/// computes the SCN.
		/// </summary>
		private void add_parameters (XmlElement elm, List<string> cmds, List<string> errs)
		{
			foreach (XmlNode xn in elm.SelectNodes ("Parameters/Parameter"))
			{
				XmlNode name_nd = xn.SelectSingleNode ("Name");
				XmlNode val_nd = xn.SelectSingleNode ("Value");
				string name = (name_nd == null) ? null : name_nd.InnerText;
				string val = (val_nd == null) ? null : val_nd.InnerText;

				switch (name)
				{
					case "CLIENT_COMMAND":
						errs.Add ("Oracle utilities do not support parameter CLIENT_COMMAND, skipped.");
						break;
					case "DATA_OPTIONS":
						int oradopt;
						if (!int.TryParse (val, out oradopt))
						{
							errs.Add (string.Format ("Value of parameter DATA_OPTIONS should be numberic, got {0}", val));
							break;
						}

						// Only the first set flag is emitted, checked in the order 1, 2, 8. A
						// value of 3 emits only SKIP_CONSTRAINT_ERRORS, and a value of 4 matches
						// none and is reported.
						if ((oradopt & 1) == 1)
						{
							cmds.Add ("data_options=SKIP_CONSTRAINT_ERRORS");
						}
						else if ((oradopt & 2) == 2)
						{
							cmds.Add ("data_options=XML_CLOBS");
						}
						else if ((oradopt & 8) == 8)
						{
							cmds.Add ("data_options=DISABLE_APPEND_HINT");
						}
						else
						{
							errs.Add (string.Format ("Invalid value {0} of parameter DATA_OPTIONS, skipped.", val));
						}
						break;
					case "ENCRYPTION":
					case "ENCRYPTION_ALGORITHM":
					case "ENCRYPTION_MODE":
						// The name is lowercased and the value uppercased, so ENCRYPTION_MODE
						// "dual" becomes encryption_mode=DUAL.
						cmds.Add (name.ToLower() + '=' + val.ToUpper());
						break;
					case "ENCRYPTION_PASSWORD":
						// The password never reaches the output; stars are written instead and a
						// warning says so.
						cmds.Add ("encryption_password=********");
						errs.Add("Encryption password not revealed, relpaced with stars.");
						break;
					case "ESTIMATE":
						cmds.Add ("estimate=" + val);
						break;
					case "ESTIMATE_ONLY":
						cmds.Add ("estimate_only=" + (val == "true" ? "Y" : "N"));
						break;
					case "FLASHBACK_SCN":
						if (val != "0")
						{
							cmds.Add ("flashback_scn=" + val);
						}
						else
						{
							cmds.Add ("flashback_scn=<now>");
							errs.Add ("FLASHBACK_SCN value is fictional. BelviRo will compute it on job creation.");
						}
						break;
					case "FLASHBACK_TIME":
						cmds.Add ("flashback_time=\"" + val + "\"");
						break;
					case "PARTITION_OPTIONS":
						cmds.Add ("partition_options=" + val);
						break;
					case "REUSE_DATAFILES":
						cmds.Add ("reuse_datafiles=" + (val == "true" ? "Y" : "N"));
						break;
					case "SKIP_UNUSABLE_INDEXES":
						cmds.Add ("skip_unusable_indexes=" + (val == "true" ? "Y" : "N"));
						break;
					case "TABLE_EXISTS_ACTION":
						cmds.Add ("table_exists_action=" + val);
						break;
					case "TABLESPACE_DATAFILE":
						cmds.Add ("transport_datafiles='" + val + "'");
						break;
					case "TRANSPORTABLE":
						cmds.Add ("transportable=" + val);
						break;
					case "TTS_FULL_CHECK":
						cmds.Add ("transport_full_check=" + (val == "true" ? "Y" : "N"));
						break;
					case "USER_METADATA":
						errs.Add ("Parameter USER_METADATA is not supported by Oracle utilities.");
						break;
					case "SOURCE_EDITION":
						if (val != "ORA$BASE") { cmds.Add ("source_edition=" + Global.QuoteOraName(val)); }
						break;
					case "TARGET_EDITION":
						if (val != "ORA$BASE") { cmds.Add ("target_edition=" + Global.QuoteOraName(val)); }
						break;
					case "TRACE":
						cmds.Add ("trace=" + val);
						break;
					case "METRICS":
						cmds.Add ("metrics=" + (val == "true" ? "Y" : "N"));
						break;
					case "INCLUDE_METADATA":
						// this will either be mapped onto a keyword or error-reported
						break;
					default:
						errs.Add (string.Format ("Skipped unknown parameter {0}, value {1}.", name, val));
						break;
				}
			}
		}

		private void add_metadata_filters (XmlElement elm, List<string> cmds, List<string> errs)
		{
		}

		/// <summary>
		/// TABLE mode. Table expressions with no ObjectPath or ObjectPath TABLE are collected into
		/// table, table lists into incl_tables, and SCHEMA_LIST into a "SCHEMA." prefix. Other
		/// filters emit include= or exclude= directly. After the loop this emits tables=prefix%
		/// when neither tables nor expressions were given, a tables= list built by
		/// build_table_and_partitions_list, and an include=TABLE clause for the expression.
		/// </summary>
		private void add_mdfilter_table (XmlElement elm, List<string> cmds, List<string> errs)
		{
			string schema = string.Empty;
			string table = string.Empty;
			SortedList<string, object> incl_tables = new SortedList<string, object> ();

			bool got_incl = false;
			bool got_excl = false;

			foreach (XmlNode xn in elm.SelectNodes ("MetadataFilters/MetadataFilter"))
			{
				string name = Global.GetNodeText (xn, "Name");
				string value = Global.GetNodeText (xn, "Value");
				string path = Global.GetNodeText (xn, "ObjectPath");
				SortedList<string, object> ptree = new SortedList<string, object> ();

				// Only names ending in _LIST are tokenized into ptree. Its sorted keys, stripped
				// of single quotes and joined with commas, form listval, which the PATH_LIST cases
				// emit. A positive Tokenize result skips the filter with a warning.
				if (name.EndsWith ("_LIST"))
				{
					int itkerr = Tokenizer.Tokenize (value, ptree);

					if (itkerr > 0)
					{
						errs.Add (string.Format ("Could not parse value of metadata filter {0}, skipped.", name));
						continue;
					}
				}

				StringBuilder sb = new StringBuilder ();

				foreach (string k in ptree.Keys)
				{
					if (sb.Length > 0) { sb.Append (','); }

					sb.Append (k.Trim (new char[] { '\'' }));
				}

				string listval = sb.ToString ();

				switch (name)
				{
					case "NAME_EXPR":
						if (string.IsNullOrEmpty (path) || path == "TABLE")
						{
							// A second table expression is skipped when db_version.LT(1102) holds;
							// otherwise it replaces the earlier one.
							if (table != string.Empty && db_version.LT(1102))
							{
								errs.Add ("Oracle utilities only allow one table expression in versions prior to 11.2, skipped expression \"" + value + '"');
								break;
							}
							table = value;
							break;
						}
						cmds.Add (string.Format ("include={0}:\"{1}\"", path, value));
						got_incl = true;
						break;
					case "NAME_LIST":
						if (string.IsNullOrEmpty (path) || path == "TABLE")
						{
							// Table names from every table NAME_LIST accumulate in incl_tables
							// across filters.
							Tokenizer.Tokenize (value, incl_tables);
							break;
						}
						cmds.Add (string.Format ("include={0}:\"IN({1})\"", path, value));
						got_incl = true;
						break;
					case "EXCLUDE_NAME_EXPR":
						cmds.Add (string.Format ("exclude={0}:\"{1}\"", path, value));
						got_excl = true;
						break;
					case "EXCLUDE_NAME_LIST":
						cmds.Add (string.Format ("exclude={0}:\"IN({1})\"", path, value));
						got_excl = true;
						break;
					case "SCHEMA_EXPR":
						errs.Add ("In TABLE mode, schema name expressions are not supported by Oracle utilities.");
						break;
					case "SCHEMA_LIST":
						// A second SCHEMA_LIST is dropped when LT(1102) holds; otherwise it adds a
						// warning and still replaces the prefix.
						if (schema != string.Empty)
						{
							if (db_version.LT(1102))
							{
								errs.Add ("Multiple schemas were specified in TABLE mode. Oracle utilities only allow one schema in versions prior to 11.2.");
								break;
							}
							errs.Add ("Multiple schemas were specified in TABLE mode. In this version, BelviRo only supports one schema - like Oracle utilities prior to v11.2 did. We are aware of the limitation and working on it.");
						}
						SortedList<string, object> schemas = new SortedList<string, object> ();
						if (Tokenizer.Tokenize (value, schemas) > 0)
						{
							errs.Add ("Could not parse schema list " + value);
							break;
						}

						if (schemas.Count > 1)
						{
							if (db_version.LT(1102))
							{
								errs.Add ("In TABLE mode, Oracle utilities only support single schema in versions prior to 11.2. More than one schema was specified in SCHEMA_LIST filter.");
								break;
							}
							errs.Add ("Multiple schemas were listed in SCHEMA_LIST filter for TABLE mode. In this version, BelviRo only supports one schema - like Oracle utilities prior to v11.2 did. We are aware of the limitation and working on it.");
						}

						// The prefix is the first key in sorted order: "'SCOTT','HR'" gives "HR.",
						// and the other schemas are not emitted.
						schema = schemas.Keys [0].Trim (new char[] { '\'' }) + '.';
						break;
					case "TABLESPACE_EXPR":
						errs.Add ("Oracle utilities do not support tablespace expressions.");
						break;
					case "TABLESPACE_LIST":
						errs.Add ("Oracle utilities do not support tablespace lists in TABLE mode.");
						break;
					case "INCLUDE_PATH_EXPR":
						errs.Add ("Oracle utilities do not recognize expressions in type inclusion lists.");
						break;
					case "INCLUDE_PATH_LIST":
						cmds.Add ("include=" + listval);
						got_incl = true;
						break;
					case "EXCLUDE_PATH_EXPR":
						errs.Add ("Oracle utilities do not support expressions in type exclusion lists.");
						break;
					case "EXCLUDE_PATH_LIST":
						cmds.Add ("exclude=" + listval);
						got_excl = true;
						break;
				}

			}

			// Neither a table expression nor a table list: every table of the schema is selected,
			// e.g. tables=HR.% (or tables=% with no schema).
			if (table == string.Empty && incl_tables.Count == 0)
			{
				cmds.Add (string.Format ("tables={0}%", schema));
				return;
			}
			else if (incl_tables.Count > 0)
			{
				cmds.Add ("tables=" + schema + build_table_and_partitions_list (elm, incl_tables, errs));
			}

			if (table != string.Empty)
			{
				if (incl_tables.Count == 0)
				{
					cmds.Add (string.Format ("tables={0}% include=TABLE:\"{1}\"", schema, table));
				}
				else
				{
					cmds.Add (string.Format ("include=TABLE:\"{1}\"", schema, table));
				}
				got_incl = true;
			}

			// A warning is added when both include and exclude arguments were emitted; the
			// arguments themselves stay in cmds.
			if (got_incl)
			{
				if (got_excl)
				{
					errs.Add ("Both INCLUDE and EXCLUDE clauses were specified. Oracle utilities only allow one at a time.");
				}
			}
		}

		/// <summary>
		/// Returns a comma-separated table list in sorted key order. A table with PARTITION_LIST
		/// data filters whose Table matches its name is replaced by table:partition entries.
		/// Example: 'DEPT','EMP' with EMP partitions 'P1','P2' gives "DEPT,EMP:P1,EMP:P2". Returns
		/// an empty string when there are no tables.
		/// </summary>
		private string build_table_and_partitions_list (XmlElement elm, SortedList<string, object> tables, List<string> errs)
		{
			StringBuilder sb = new StringBuilder ();
			StringBuilder pb = new StringBuilder ();
			SortedList<string, object> pt = new SortedList<string, object> ();

			foreach (string k in tables.Keys)
			{
				string tabname = k.Trim (new char[] { '\'' });
				pb.Length = 0;
				pt.Clear ();

				foreach (XmlNode nd in elm.SelectNodes ("DataFilters/DataFilter[Name='PARTITION_LIST' and Table='" + tabname + "']/Value"))
				{
					if (string.IsNullOrEmpty (nd.InnerText))
					{
						errs.Add ("Skipped empty partitions list, this shouldn't happen.");
						continue;
					}

					if (Tokenizer.Tokenize (nd.InnerText, pt) > 0)
					{
						errs.Add (string.Format ("Could not parse partitions list {0}, skipped.", nd.InnerText));
						continue;
					}

					foreach (string pk in pt.Keys)
					{
						// Each entry is written with a leading comma; the first one is dropped
						// when pb is copied below.
						pb.AppendFormat (",{0}:{1}", tabname, pk.Trim (new char[] { '\'' }));
					}
				}

				sb.Append (',');
				// A pb length above 1 means at least one partition entry was written for this
				// table.
				if (pb.Length > 1)
				{
					sb.Append (pb.ToString (1, pb.Length - 1));
				}
				else
				{
					sb.Append (tabname);
				}
			}

			return (sb.Length < 2) ? string.Empty : sb.ToString (1, sb.Length - 1);
		}

		/// <summary>
		/// SCHEMA mode. SCHEMA_LIST values from all filters merge into one sorted set, emitted once
		/// after the loop as schemas=A,B with quotes trimmed; without any SCHEMA_LIST no schemas=
		/// argument appears. Name filters use ObjectPath as the object type, e.g.
		/// include=TABLE:"IN('EMP')".
		/// </summary>
		private void add_mdfilter_schema (XmlElement elm, List<string> cmds, List<string> errs)
		{
			SortedList<string, object> schemas = new SortedList<string, object> ();
			StringBuilder sb = new StringBuilder ();
			bool got_incl = false;
			bool got_excl = false;

			foreach (XmlNode xn in elm.SelectNodes ("MetadataFilters/MetadataFilter"))
			{
				string name = Global.GetNodeText (xn, "Name");
				string val = Global.GetNodeText (xn, "Value");
				string path = Global.GetNodeText (xn, "ObjectPath");

				SortedList<string, object> ptree = new SortedList<string, object> ();

				// Only INCLUDE_PATH_LIST and EXCLUDE_PATH_LIST values are tokenized here. The
				// other _LIST values are emitted as raw text or tokenized into schemas below.
				if (name.EndsWith ("_PATH_LIST"))
				{
					int itkerr = Tokenizer.Tokenize (val, ptree);

					if (itkerr > 0)
					{
						errs.Add (string.Format ("Could not parse value of metadata filter {0}, skipped.", name));
						continue;
					}
				}

				sb.Length = 0;

				foreach (string k in ptree.Keys)
				{
					if (sb.Length > 0) { sb.Append (','); }

					sb.Append (k.Trim (new char[] { '\'' }));
				}

				string listval = sb.ToString ();

				switch (name)
				{
					case "NAME_EXPR":
						cmds.Add (string.Format ("include={0}:\"{1}\"", path, val));
						got_incl = true;
						break;
					case "NAME_LIST":
						cmds.Add (string.Format ("include={0}:\"IN({1})\"", path, val));
						got_incl = true;
						break;
					case "EXCLUDE_NAME_EXPR":
						cmds.Add (string.Format ("exclude={0}:\"{1}\"", path, val));
						got_excl = true;
						break;
					case "EXCLUDE_NAME_LIST":
						cmds.Add (string.Format ("exclude={0}:\"IN({1})\"", path, val));
						got_excl = true;
						break;
					case "SCHEMA_EXPR":
						errs.Add ("Schema name expressions are not supported by Oracle utilities.");
						break;
					case "SCHEMA_LIST":
						if (Tokenizer.Tokenize (val, schemas) > 0)
						{
							errs.Add ("Could not parse schema list " + val);
							break;
						}
						break;
					case "TABLESPACE_EXPR":
						errs.Add ("Oracle utilities do not support tablespace expressions.");
						break;
					case "TABLESPACE_LIST":
						errs.Add ("Oracle utilities do not support tablespace lists in SCHEMA mode.");
						break;
					case "INCLUDE_PATH_EXPR":
						errs.Add ("Oracle utilities do not recognize expressions in type inclusion lists.");
						break;
					case "INCLUDE_PATH_LIST":
						cmds.Add ("include=" + listval);
						got_incl = true;
						break;
					case "EXCLUDE_PATH_EXPR":
						errs.Add ("Oracle utilities do not support expressions in type exclusion lists.");
						break;
					case "EXCLUDE_PATH_LIST":
						cmds.Add ("exclude=" + listval);
						got_excl = true;
						break;
				}
			}

			if (schemas.Count > 0)
			{
				sb.Length = 0;
				foreach (string k in schemas.Keys)
				{
					if (sb.Length > 0) { sb.Append (','); }

					sb.Append (k.Trim (new char[] { '\'' }));
				}

				cmds.Add ("schemas=" + sb.ToString ());
			}

			if (got_incl)
			{
				if (got_excl)
				{
					errs.Add ("Both INCLUDE and EXCLUDE clauses were specified. Oracle utilities only allow one such clause at a time.");
				}
			}
		}

		/// <summary>
		/// TABLESPACE mode. This follows the SCHEMA-mode pattern, but TABLESPACE_LIST values merge
		/// into a sorted set emitted as tablespaces=, and SCHEMA_LIST is reported as unsupported.
		/// </summary>
		private void add_mdfilter_tbs (XmlElement elm, List<string> cmds, List<string> errs)
		{
			SortedList<string, object> tbs = new SortedList<string, object> ();
			StringBuilder sb = new StringBuilder ();
			bool got_incl = false;
			bool got_excl = false;

			foreach (XmlNode xn in elm.SelectNodes ("MetadataFilters/MetadataFilter"))
			{
				string name = Global.GetNodeText (xn, "Name");
				string val = Global.GetNodeText (xn, "Value");
				string path = Global.GetNodeText (xn, "ObjectPath");

				SortedList<string, object> ptree = new SortedList<string, object> ();

				if (name.EndsWith ("_PATH_LIST"))
				{
					int itkerr = Tokenizer.Tokenize (val, ptree);

					if (itkerr > 0)
					{
						errs.Add (string.Format ("Could not parse value of metadata filter {0}, skipped.", name));
						continue;
					}
				}

				sb.Length = 0;

				foreach (string k in ptree.Keys)
				{
					if (sb.Length > 0) { sb.Append (','); }

					sb.Append (k.Trim (new char[] { '\'' }));
				}

				string listval = sb.ToString ();

				switch (name)
				{
					case "NAME_EXPR":
						cmds.Add (string.Format ("include={0}:\"{1}\"", path, val));
						got_incl = true;
						break;
					case "NAME_LIST":
						cmds.Add (string.Format ("include={0}:\"IN({1})\"", path, val));
						got_incl = true;
						break;
					case "EXCLUDE_NAME_EXPR":
						cmds.Add (string.Format ("exclude={0}:\"{1}\"", path, val));
						got_excl = true;
						break;
					case "EXCLUDE_NAME_LIST":
						cmds.Add (string.Format ("exclude={0}:\"IN({1})\"", path, val));
						got_excl = true;
						break;
					case "SCHEMA_EXPR":
						errs.Add ("Schema name expressions are not supported by Oracle utilities.");
						break;
					case "SCHEMA_LIST":
						errs.Add ("Oracle utilities do not support schema lists in TABLESPACE mode.");
						break;
					case "TABLESPACE_EXPR":
						errs.Add ("Oracle utilities do not support tablespace expressions.");
						break;
					case "TABLESPACE_LIST":
						if (Tokenizer.Tokenize (val, tbs) > 0)
						{
							errs.Add ("Could not parse tablespace list " + val);
							break;
						}
						break;
					case "INCLUDE_PATH_EXPR":
						errs.Add ("Oracle utilities do not recognize expressions in type inclusion lists.");
						break;
					case "INCLUDE_PATH_LIST":
						cmds.Add ("include=" + listval);
						got_incl = true;
						break;
					case "EXCLUDE_PATH_EXPR":
						errs.Add ("Oracle utilities do not support expressions in type exclusion lists.");
						break;
					case "EXCLUDE_PATH_LIST":
						cmds.Add ("exclude=" + listval);
						got_excl = true;
						break;
				}
			}

			if (tbs.Count > 0)
			{
				sb.Length = 0;
				foreach (string k in tbs.Keys)
				{
					if (sb.Length > 0) { sb.Append (','); }

					sb.Append (k.Trim (new char[] { '\'' }));
				}

				cmds.Add ("tablespaces=" + sb.ToString ());
			}

			if (got_incl)
			{
				if (got_excl)
				{
					errs.Add ("Both INCLUDE and EXCLUDE clauses were specified. Oracle utilities only allow one such clause at a time.");
				}
			}
		}

		/// <summary>
		/// TRANSPORTABLE mode. Same pattern as TABLESPACE mode, except the collected tablespaces
		/// are emitted as transport_tablespaces=.
		/// </summary>
		private void add_mdfilter_tts (XmlElement elm, List<string> cmds, List<string> errs)
		{
			SortedList<string, object> tbs = new SortedList<string, object> ();
			StringBuilder sb = new StringBuilder ();
			bool got_incl = false;
			bool got_excl = false;

			foreach (XmlNode xn in elm.SelectNodes ("MetadataFilters/MetadataFilter"))
			{
				string name = Global.GetNodeText (xn, "Name");
				string val = Global.GetNodeText (xn, "Value");
				string path = Global.GetNodeText (xn, "ObjectPath");

				SortedList<string, object> ptree = new SortedList<string, object> ();

				if (name.EndsWith ("_PATH_LIST"))
				{
					int itkerr = Tokenizer.Tokenize (val, ptree);

					if (itkerr > 0)
					{
						errs.Add (string.Format ("Could not parse value of metadata filter {0}, skipped.", name));
						continue;
					}
				}

				sb.Length = 0;

				foreach (string k in ptree.Keys)
				{
					if (sb.Length > 0) { sb.Append (','); }

					sb.Append (k.Trim (new char[] { '\'' }));
				}

				string listval = sb.ToString ();

				switch (name)
				{
					case "NAME_EXPR":
						cmds.Add (string.Format ("include={0}:\"{1}\"", path, val));
						got_incl = true;
						break;
					case "NAME_LIST":
						cmds.Add (string.Format ("include={0}:\"IN({1})\"", path, val));
						got_incl = true;
						break;
					case "EXCLUDE_NAME_EXPR":
						cmds.Add (string.Format ("exclude={0}:\"{1}\"", path, val));
						got_excl = true;
						break;
					case "EXCLUDE_NAME_LIST":
						cmds.Add (string.Format ("exclude={0}:\"IN({1})\"", path, val));
						got_excl = true;
						break;
					case "SCHEMA_EXPR":
						errs.Add ("Schema name expressions are not supported by Oracle utilities.");
						break;
					case "SCHEMA_LIST":
						errs.Add ("Oracle utilities do not support schema lists in TRANSPORTABLE TABLESPACE mode.");
						break;
					case "TABLESPACE_EXPR":
						errs.Add ("Oracle utilities do not support tablespace expressions.");
						break;
					case "TABLESPACE_LIST":
						if (Tokenizer.Tokenize (val, tbs) > 0)
						{
							errs.Add ("Could not parse tablespace list " + val);
							break;
						}
						break;
					case "INCLUDE_PATH_EXPR":
						errs.Add ("Oracle utilities do not recognize expressions in type inclusion lists.");
						break;
					case "INCLUDE_PATH_LIST":
						cmds.Add ("include=" + listval);
						got_incl = true;
						break;
					case "EXCLUDE_PATH_EXPR":
						errs.Add ("Oracle utilities do not support expressions in type exclusion lists.");
						break;
					case "EXCLUDE_PATH_LIST":
						cmds.Add ("exclude=" + listval);
						got_excl = true;
						break;
				}
			}

			if (tbs.Count > 0)
			{
				sb.Length = 0;
				foreach (string k in tbs.Keys)
				{
					if (sb.Length > 0) { sb.Append (','); }

					sb.Append (k.Trim (new char[] { '\'' }));
				}

				cmds.Add ("transport_tablespaces=" + sb.ToString ());
			}

			if (got_incl)
			{
				if (got_excl)
				{
					errs.Add ("Both INCLUDE and EXCLUDE clauses were specified. Oracle utilities only allow one such clause at a time.");
				}
			}
		}

		/// <summary>
		/// FULL mode. full=Y is added before any filter. Schema and tablespace filters become
		/// include=USER or include=TABLESPACE clauses, and list values are wrapped in IN(...) as
		/// raw text. Example: SCHEMA_LIST "'HR','SCOTT'" emits include=USER:"IN('HR','SCOTT')".
		/// </summary>
		private void add_mdfilter_full (XmlElement elm, List<string> cmds, List<string> errs)
		{
			StringBuilder sb = new StringBuilder ();
			bool got_incl = false;
			bool got_excl = false;

			cmds.Add ("full=Y");

			foreach (XmlNode xn in elm.SelectNodes ("MetadataFilters/MetadataFilter"))
			{
				string name = Global.GetNodeText (xn, "Name");
				string val = Global.GetNodeText (xn, "Value");
				string path = Global.GetNodeText (xn, "ObjectPath");

				SortedList<string, object> ptree = new SortedList<string, object> ();

				if (name.EndsWith ("_PATH_LIST"))
				{
					int itkerr = Tokenizer.Tokenize (val, ptree);

					if (itkerr > 0)
					{
						errs.Add (string.Format ("Could not parse value of metadata filter {0}, skipped.", name));
						continue;
					}
				}

				sb.Length = 0;

				foreach (string k in ptree.Keys)
				{
					if (sb.Length > 0) { sb.Append (','); }

					sb.Append (k.Trim (new char[] { '\'' }));
				}

				string listval = sb.ToString ();

				switch (name)
				{
					case "NAME_EXPR":
						cmds.Add (string.Format ("include={0}:\"{1}\"", path, val));
						got_incl = true;
						break;
					case "NAME_LIST":
						cmds.Add (string.Format ("include={0}:\"IN({1})\"", path, val));
						got_incl = true;
						break;
					case "EXCLUDE_NAME_EXPR":
						cmds.Add (string.Format ("exclude={0}:\"{1}\"", path, val));
						got_excl = true;
						break;
					case "EXCLUDE_NAME_LIST":
						cmds.Add (string.Format ("exclude={0}:\"IN({1})\"", path, val));
						got_excl = true;
						break;
					case "SCHEMA_EXPR":
						cmds.Add (string.Format ("include=USER:\"{0}\"", val));
						got_incl = true;
						break;
					case "SCHEMA_LIST":
						cmds.Add (string.Format ("include=USER:\"IN({0})\"", val));
						got_incl = true;
						break;
					case "TABLESPACE_EXPR":
						cmds.Add (string.Format ("include=TABLESPACE:\"{0}\"", val));
						got_incl = true;
						break;
					case "TABLESPACE_LIST":
						cmds.Add (string.Format ("include=TABLESPACE:\"IN({0})\"", val));
						got_incl = true;
						break;
					case "INCLUDE_PATH_EXPR":
						errs.Add ("Oracle utilities do not recognize expressions in type inclusion lists.");
						break;
					case "INCLUDE_PATH_LIST":
						cmds.Add ("include=" + listval);
						got_incl = true;
						break;
					case "EXCLUDE_PATH_EXPR":
						errs.Add ("Oracle utilities do not support expressions in type exclusion lists.");
						break;
					case "EXCLUDE_PATH_LIST":
						cmds.Add ("exclude=" + listval);
						got_excl = true;
						break;
				}
			}

			if (got_incl)
			{
				if (got_excl)
				{
					errs.Add ("Both INCLUDE and EXCLUDE clauses were specified. Oracle utilities only support one such clause at a time.");
				}
			}
		}
	}
}
