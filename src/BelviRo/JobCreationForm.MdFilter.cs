/*
 * Builds and checks the metadata-filter page of the job editor and writes its result into the job
 * XML. At load, one database query fills a cached array of twelve object-type tables, three per
 * job mode group. As the user picks a filter name, mode-specific hints are shown, the object-type
 * list is switched to the table for the current mode, and the inputs are validated. Adding merges
 * the input into metaFilters, and every change rebuilds the MetadataFilters element under jobelm
 * from that list. evalstatus_mdfilter then sets the page's Required and Valid flags from the whole
 * list.
 */
using ZenriLia;
using BelviRo.Properties;
using Devart.Data.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace BelviRo
{
    internal partial class JobCreationForm : Form
    {
        /// <summary>
        /// Rebuilds the Parameters element from scratch, so any Parameters children left from
        /// earlier calls are dropped first and the new element lands at the end of jobelm.
        /// </summary>
        internal void params_regenerate_xml()
        {
            // The node list is taken before removal, so removing children while iterating it does
            // not skip nodes.
            XmlNodeList nl_params = jobelm.SelectNodes("Parameters");
            foreach (XmlNode node in nl_params)
                jobelm.RemoveChild(node);

            XmlElement params_elm = (XmlElement)jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("Parameters"));

            // Three sources write into the same element in this order: the parameter list, the
            // encryption page, then the details.
            params_add_to_xml(params_elm);
            jcfPgEncrypt.add_to_xml(params_elm);
            details_add_to_xml(params_elm);

            // If no source added anything, the empty element is removed, so the job XML has either
            // a filled Parameters element or none.
            if (params_elm.ChildNodes.Count == 0)
                jobelm.RemoveChild(params_elm);
        }

        /// <summary>
        /// Always appends a new Parameter child with Name and Value subnodes; it does not look for
        /// an existing parameter of the same name.
        /// </summary>
        internal void params_merge_parameter(XmlElement parent, string node_name, string node_value)
        {
            XmlElement elm = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement("Parameter"));
            merge_node(elm, "Name", node_name);
            merge_node(elm, "Value", node_value);
        }

        private void pgMdFilter_SaveUndoState()
        {
        }

        private void pgMdFilter_Undo()
        {
        }

        /// <summary>
        /// Binds the editable filter list to the grid's binding source and fills the filter-name
        /// combobox with the twelve filter names it offers.
        /// </summary>
        private void init_pgMdFilters_tab()
        {
            metaFilters = new MetaDataFilters();
            bsMetaFilters.DataSource = metaFilters;

            MdFilter_FltNames_Table = new DataTable("TBL_FLT_NAME");
            MdFilter_FltNames_Table.Columns.Add("FltName");
            MdFilter_FltNames_Table.Rows.Add("NAME_LIST");
            MdFilter_FltNames_Table.Rows.Add("NAME_EXPR");
            MdFilter_FltNames_Table.Rows.Add("EXCLUDE_NAME_LIST");
            MdFilter_FltNames_Table.Rows.Add("EXCLUDE_NAME_EXPR");
            MdFilter_FltNames_Table.Rows.Add("SCHEMA_LIST");
            MdFilter_FltNames_Table.Rows.Add("SCHEMA_EXPR");
            MdFilter_FltNames_Table.Rows.Add("TABLESPACE_LIST");
            MdFilter_FltNames_Table.Rows.Add("TABLESPACE_EXPR");
            MdFilter_FltNames_Table.Rows.Add("INCLUDE_PATH_LIST");
            MdFilter_FltNames_Table.Rows.Add("INCLUDE_PATH_EXPR");
            MdFilter_FltNames_Table.Rows.Add("EXCLUDE_PATH_LIST");
            MdFilter_FltNames_Table.Rows.Add("EXCLUDE_PATH_EXPR");

            // Display and value members are both the single FltName column, so SelectedValue and
            // Text carry the same filter name.
            cbxMdFilter_Names.DisplayMember = cbxMdFilter_Names.ValueMember = "FltName";

            cbxMdFilter_Names.DataSource = MdFilter_FltNames_Table;
        }

        /// <summary>
        /// Loads, once per form, the object-type tables for the type combobox; errors are collected
        /// in errs rather than thrown.
        /// </summary>
        private void load_pgMdFilter_data(List<string> errs)
        {
            // State is tested as a flag set, so any state that includes Open counts as usable;
            // with no open connection nothing is loaded and export_objects_flt stays null.
            if (conn == null || (conn.State & ConnectionState.Open) != ConnectionState.Open)
                return;

            // Once the array exists, later calls do nothing, so the query runs at most once while
            // the array is set.
            if (export_objects_flt == null)
            {
                // Four mode groups (indexed by the letters T, S, D, P below) times three tables
                // per group: +0 named types, +1 a short list of storage-related types, +2 every
                // top-level type.
                export_objects_flt = new DataTable[4 * 3];
                for (int i = 0; i < export_objects_flt.Length; ++i)
                {
                    export_objects_flt[i] = new DataTable("TBL" + i);
                    export_objects_flt[i].Columns.Add("ObjPath");
                    export_objects_flt[i].Columns.Add("Comments");
                    // Each table starts with an "<all>" row, which the rest of the page treats as
                    // "no specific type".
                    export_objects_flt[i].Rows.Add("<all>", "All applicable objects");
                }

                // Get the types at top level of nesting hierarchy (object_path does not contain '/').
                try
                {
                    OracleCommand comm = new OracleCommand(string.Empty, conn);
                    comm.FetchSize = 1000;
                    // The ORDER BY sorts by group letter and then path, so each table fills in
                    // alphabetical path order.
                    comm.CommandText =
                          "SELECT 'D' AS tbl_type, object_path, comments, named FROM database_export_objects WHERE object_path NOT LIKE '%/%'"
                        + "\nUNION ALL\n"
                        + "SELECT 'S' AS tbl_type, object_path, comments, named FROM schema_export_objects WHERE object_path NOT LIKE '%/%'"
                        + "\nUNION ALL\n"
                        + "SELECT 'T' AS tbl_type, object_path, comments, named FROM table_export_objects WHERE object_path NOT LIKE '%/%'"
                        + "\nUNION ALL\n"
                        + "SELECT 'P' AS tbl_type, object_path, comments, named FROM transportable_export_objects WHERE object_path NOT LIKE '%/%'"
                        + "\nORDER BY tbl_type, object_path";
                    int cnt = 0;
                    OracleDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        string tbl_type = reader.GetString(0);
                        string obj_path = reader.GetString(1);
                        string comments = reader.GetString(2);
                        // A NULL in the named column counts as not named; only "Y" marks a named
                        // type.
                        bool IsNamedType = !reader.IsDBNull(3) && reader.GetString(3) == "Y";

                        // Maps the group letter to its first table: T gives 0, S gives 3, D gives
                        // 6, P gives 9; an unknown letter gives -1 * 3 = -3.
                        int oft = "TSDP".IndexOf(tbl_type) * 3;
                        // An unknown group letter stops reading altogether, so rows after it are
                        // not loaded and the error is reported to the caller.
                        if (oft < 0)
                        {
                            errs.Add("Fetched invalid type value: [" + tbl_type + ']');
                            break;
                        }

                        if (IsNamedType)
                            // Put in a separate table. Named types presumably require a type when specified in NAME_EXPR or NAME_LIST filters.
                            export_objects_flt[oft + 0].Rows.Add(obj_path, comments);

                        // Wrapping the path in '|' makes this a whole-word match: "INDEX" matches,
                        // while a longer path that merely contains INDEX does not.
                        if ("|TABLE|CLUSTER|INDEX|ROLLBACK_SEGMENT|".Contains('|' + obj_path + '|'))
                        {
                            // In the T group only TABLE itself goes into the +1 table; in the
                            // other groups all four listed paths do.
                            if (tbl_type != "T" || obj_path == "TABLE")
                                export_objects_flt[oft + 1].Rows.Add(obj_path, comments);
                        }

                        // common for all
                        export_objects_flt[oft + 2].Rows.Add(obj_path, comments);

                        // The status line is refreshed every tenth row, e.g. at 10, 20, 30 fetched
                        // rows, to keep UI updates infrequent.
                        if (++cnt % 10 == 0)
                            SetStatus(StatusSeverity.Normal, "7/7: Getting export objects, {0} fetched...", cnt);
                    }
                    reader.Dispose();
                    comm.Dispose();
                }
                catch (Exception e)
                {
                    errs.Add(e.Message);
                }
            }
        }

        /// <summary>
        /// Points the object-type combobox at the cached table that matches the job's current Mode.
        /// </summary>
        private void filter_cbxMdFilter_ObjTypes()
        {
            // Nothing to show until load_pgMdFilter_data has built the tables.
            if (export_objects_flt == null)
                return;

            XmlNode mode_node = jobelm.SelectSingleNode("Mode");
            string mode = mode_node == null ? string.Empty : mode_node.InnerText;

            // TABLE and TABLESPACE both use the T group (offset 0), SCHEMA the S group (3), FULL
            // the D group (6), TRANSPORTABLE the P group (9); any other or missing mode gives -1.
            int mode_offs = mode == "TABLE" ? 0 * 3
                : mode == "TABLESPACE" ? 0 * 3
                : mode == "SCHEMA" ? 1 * 3
                : mode == "FULL" ? 2 * 3
                : mode == "TRANSPORTABLE" ? 3 * 3
                : -1;
            // With an unknown mode the combobox keeps whatever data source it had.
            if (mode_offs < 0)
                return;

            // Fixed at 0, so the combobox always shows the named-types table of the group, e.g.
            // offset 3 + 0 = table 3 in SCHEMA mode.
            int NameExprOft = 0;

            cbxMdFilter_ObjTypes.DataSource = export_objects_flt[mode_offs + NameExprOft];
            cbxMdFilter_ObjTypes.DisplayMember = "ObjPath";
        }

        /// <summary>
        /// Runs when the page is shown: refreshes the type list for the mode, then the hint and
        /// inputs.
        /// </summary>
        private void selected_pgMdFilter()
        {
            filter_cbxMdFilter_ObjTypes();

            pgMdFilter_filter_changed();
        }

        /// <summary>
        /// Runs when the filter name changes: sets a hint that depends on both filter name and job
        /// mode, then refreshes the type list and the input controls.
        /// </summary>
        private void pgMdFilter_filter_changed()
        {
            // jobelm is still null while the form starts up, and the hints depend on its Mode.
            if (jobelm == null)     // start up
                return;

            // update hint.
            string flt_name = cbxMdFilter_Names.Text.Trim();
            // A missing Mode node becomes an empty string, which falls into the last else branch
            // of each mode test, or the non-TABLE text for the name filters.
            XmlNode mode_node = jobelm.SelectSingleNode("Mode");
            string mode = mode_node == null ? string.Empty : mode_node.InnerText;
            switch (flt_name)
            {
                case "NAME_EXPR":
                    lblMdFilterHint.Text = mode == "TABLE"
                        ? "Filter \"NAME_EXPR\" applies to named objects. Object type defaults to TABLE. Multiple filters are AND-ed together.    Example:   LIKE 'DEPT%'"
                        : "Filter \"NAME_EXPR\" applies to named objects. In " + mode + " mode you must also select a specific object type. Multiple filters are AND-ed together. Example:   LIKE 'DEPT%'";
                    break;
                case "NAME_LIST":
                    lblMdFilterHint.Text = mode == "TABLE"
                        ? "The filter applies to named objects, their type defaults to TABLE. Separate items with space or comma, enclose mixed-case names in double quotes. Example:   CUSTOMERS, \"Customer Orders\""
                        : "The filter applies to named objects, you must also select a non-default type. Separate items with a space or comma, enclose mixed-case names in double quotes. Example:   CUSTOMERS, \"Customer Orders\"";
                    break;
                case "EXCLUDE_NAME_EXPR":
                    if (mode == "TABLE" || mode == "TABLESPACE")
                        lblMdFilterHint.Text = "Applies to named objects preventing them from being processed, object type defaults to TABLE. Multiple filters are AND-ed together. Example:   LIKE '%_TEMP'";
                    else
                        lblMdFilterHint.Text = "Applies to named objects preventing them from being processed, object type is mandatory. Multiple filters are AND-ed together. Example:   LIKE '%_TEMP'";
                    break;
                case "EXCLUDE_NAME_LIST":
                    if (mode == "TABLE" || mode == "TABLESPACE")
                        lblMdFilterHint.Text = "Applies to named objects preventing them from being processed, object type defaults to TABLE. Separate items with a space or comma, enclose mixed-case names in double quotes. Example:   DEPT, EMP";
                    else
                        lblMdFilterHint.Text = "Applies to named objects preventing them from being processed, object type is mandatory. Separate items with a space or comma, enclose mixed-case names in double quotes. Example:   DEPT, EMP";
                    break;
                case "SCHEMA_EXPR":
                    // In TABLE mode the wording depends on dbvers: the single-schema text is used
                    // only when dbvers is set and LT(1102) holds.
                    if (mode == "TABLE")
                        lblMdFilterHint.Text = dbvers != null && dbvers.LT(1102) ? "Specifies schema to process. The expression must resolve to a single schema.\nExample:   LIKE 'HR%'" : "Specifies schemas to process.\nExample:   LIKE 'HR%'";
                    else if (mode == "FULL")
                        lblMdFilterHint.Text = "The filter is illegal in FULL mode. Instead, use filter NAME_EXPR and set object type to USER.";
                    else if (mode == "TRANSPORTABLE")
                        lblMdFilterHint.Text = "The filter is illegal in TRANSPORTABLE TABLESPACE mode, it yields ORA-31604 at runtime.";
                    else
                        lblMdFilterHint.Text = "Specifies schemas to process. The expression can resolve to multiple schemas. Multiple schema filters are AND-ed together. Example:   LIKE 'HR%'";
                    break;
                case "SCHEMA_LIST":
                    if (mode == "TABLE")
                        lblMdFilterHint.Text = dbvers != null && dbvers.LT(1102) ? "Specifies schema to process. Only one schema can be specified in TABLE mode.\nExample:   SCOTT" : "Specifies schemas to process.\nExample:   SCOTT, HR";
                    else if (mode == "FULL")
                        lblMdFilterHint.Text = "The filter is illegal in FULL mode. Instead, use filter NAME_LIST and set object type to USER.";
                    else if (mode == "TRANSPORTABLE")
                        lblMdFilterHint.Text = "The filter is illegal in TRANSPORTABLE TABLESPACE mode, it yields ORA-31604 at runtime.";
                    else
                        lblMdFilterHint.Text = "Specifies schemas to process, multiple schemas can be specified. Separate items with a space or comma, enclose mixed-case names in double quotes. Example:   HR, SCOTT";
                    break;
                case "TABLESPACE_EXPR":
                    if (mode == "SCHEMA")
                        lblMdFilterHint.Text = "Tablespace filter is invalid in SCHEMA mode, specifying it will result in ORA-31604 at runtime.";
                    else if (mode == "TABLESPACE")
                        lblMdFilterHint.Text = "In TABLESPACE mode specifying at least one TABLESPACE_EXPR or TABLESPACE_LIST filter is mandatory.\nExample:   LIKE 'LARGE_DATA%'";
                    else if (mode == "TABLE")
                        lblMdFilterHint.Text = "Only process tables whose tablespace name satisfies the expression.\nExample:   LIKE 'LARGE_DATA%'";
                    else if (mode == "FULL")
                        lblMdFilterHint.Text = "The filter is illegal in FULL mode. Instead, use filter NAME_EXPR and set object type to TABLESPACE.";
                    else if (mode == "TRANSPORTABLE")
                        lblMdFilterHint.Text = "In TTS mode, specifying at least one TABLESPACE_EXPR or TABLESPACE_LIST filter is mandatory. For export, the tablespace(s) must be read only. Example:   LIKE 'LARGE_DATA_TBS%'";
                    break;
                case "TABLESPACE_LIST":
                    if (mode == "SCHEMA")
                        lblMdFilterHint.Text = "Tablespace filter is invalid in SCHEMA mode, specifying it will result in ORA-31604 at runtime.";
                    else if (mode == "TABLESPACE")
                        lblMdFilterHint.Text = "In TABLESPACE mode, specifying at least one TABLESPACE_EXPR or TABLESPACE_LIST filter is mandatory.\nExample:   LARGE_DATA_TBS, LARGE_INDEX_TBS";
                    else if (mode == "TABLE")
                        lblMdFilterHint.Text = "Restrict tables to ones residing in the tablespaces specified.\nExample:   LARGE_DATA_TBS, LARGE_INDEX_TBS";
                    else if (mode == "FULL")
                        lblMdFilterHint.Text = "The filter is illegal in FULL mode. Instead, use filter NAME_LIST and set object type to TABLESPACE.";
                    else if (mode == "TRANSPORTABLE")
                        lblMdFilterHint.Text = "For TTS EXPORTs, specifying at least one TABLESPACE_EXPR or TABLESPACE_LIST filter is mandatory. The tablespace(s) must be read only. The filter is invalid in modes other than export.\nExample:   LARGE_DATA_TBS, LARGE_INDEX_TBS";
                    break;
                case "INCLUDE_PATH_EXPR":
                    lblMdFilterHint.Text = "Filter \"INCLUDE_PATH_EXPR\" is used to specify which TYPES of objects should be processed. Objects whose types do not conform to expression are skipped. Example:   LIKE 'PACKAGE%'";
                    break;
                case "INCLUDE_PATH_LIST":
                    lblMdFilterHint.Text = "Filter \"INCLUDE_PATH_LIST\" is used to specify which TYPES of objects should be processed. Objects whose types not listed are skipped. Example:   TABLE, TRIGGER, PACKAGE";
                    break;
                case "EXCLUDE_PATH_EXPR":
                    lblMdFilterHint.Text = "Filter \"EXCLUDE_PATH_EXPR\" is used to specify which TYPES of objects should be excluded. All remaining objects are processed. Example:   LIKE '%STATISTICS%'";
                    break;
                case "EXCLUDE_PATH_LIST":
                    lblMdFilterHint.Text = "Filter \"EXCLUDE_PATH_LIST\" is used to specify which TYPES of objects should be excluded. Objects of listed types are skipped. Example:   INDEX, VIEW";
                    break;
                // An empty or unknown filter name shows the general help text.
                default:
                    lblMdFilterHint.Text = "Specify one or more filter conditions and add them to the list, the conditions are AND-ed together. When an object is selected, all its sub-objects are selected too: table -> triggers, indexes, constraints, etc. For details, please refer to DBMS_DATAPUMP.METADATA_FILTER in Oracle \"PL/SQL Packages and Types Reference\"";
                    break;
            }

            // Refreshed here as well, since the mode may have changed since the page was last
            // shown.
            filter_cbxMdFilter_ObjTypes();

            pgMdFilter_set_input_controls();
        }

        /// <summary>
        /// Runs when the object type changes; focus moves to the object list only when the user is
        /// in the type combobox, so changes made by code do not steal focus.
        /// </summary>
        private void pgMdFilter_obj_type_changed()
        {
            pgMdFilter_set_input_controls();
            if (cbxMdFilter_ObjTypes.Focused)
                edtMdFilter_Objects.Select();
        }

        /// <summary>
        /// Syncs the editor with the filter list: a filter with the same name and type already in
        /// the list is selected and its objects loaded; otherwise the current input is revalidated.
        /// </summary>
        private void pgMdFilter_set_input_controls()
        {
            string flt_name = cbxMdFilter_Names.Text.Trim();
            // A hidden type combobox means the filter takes no type, so null is passed and only
            // list entries with no type can match.
            string obj_type = cbxMdFilter_ObjTypes.Visible ? cbxMdFilter_ObjTypes.Text.Trim() : null;

            int ft = cbxMdFilter_objType_get_used(flt_name, obj_type);
            if (ft >= 0)
            {
                pgMdFilter_SaveUndoState();
                // Moving the binding source position selects the matching grid row.
                bsMetaFilters.Position = ft;
                edtMdFilter_Objects.Text = metaFilters[ft].ObjList;
            }
            else
            {
                pgMdFilter_details_changed();
                pgMdFilter_verify_objlist();
            }
        }

        /// <summary>
        /// Checks the object list syntax, but only when details_changed has already enabled the Add
        /// button; the button is then disabled if errors are found.
        /// </summary>
        private void pgMdFilter_verify_objlist()
        {
            if (btnMdFilter_Add.Enabled)
            {
                int err_cnt = 0;

                string flt_name = cbxMdFilter_Names.Text.Trim();
                // The text-changed handler is detached while the text is marked and reattached
                // after, so any change event raised by marking does not re-enter validation.
                edtMdFilter_Objects.TextChanged -= edtMdFilter_Objects_TextChanged;
                // Only *_LIST filters are tokenized; Tokenize reports each bad token through
                // MarkText and returns the error count.
                if (flt_name.EndsWith("_LIST"))
                {
                    MdFilter_Tokens.Clear();
                    string str2tok = edtMdFilter_Objects.Text;
                    err_cnt = Tokenizer.Tokenize(str2tok, MdFilter_Tokens, edtMdFilter_Objects.MarkText);
                    // The tokens are only needed for the count, so the shared list is emptied
                    // again.
                    MdFilter_Tokens.Clear();
                }
                else
                    edtMdFilter_Objects.MarkText(0, edtMdFilter_Objects.TextLength - 1, true);
                edtMdFilter_Objects.TextChanged += edtMdFilter_Objects_TextChanged;

                if (err_cnt == 0)
                {
                    lblMdFilterErrs.ForeColor = SystemColors.ControlText;
                    lblMdFilterErrs.Text = "No errors";
                }
                else
                {
                    lblMdFilterErrs.ForeColor = Color.Red;
                    // Singular or plural wording, e.g. 1 gives "1 error", 3 gives "3 errors".
                    lblMdFilterErrs.Text = err_cnt.ToString() + (err_cnt == 1 ? " error" : " errors");
                }

                btnMdFilter_Add.Enabled = err_cnt == 0;
            }
        }

        /// <summary>
        /// Runs when the object list text changes: the mode and emptiness checks first, then the
        /// syntax check, which only runs if the first check left Add enabled.
        /// </summary>
        private void pgMdFilter_objlist_changed()
        {
            pgMdFilter_details_changed();
            pgMdFilter_verify_objlist();
        }

        /// <summary>
        /// Sets the colours of the three inputs, the visibility of the type combobox and the state
        /// and image of the Add button from the current filter name, object list, type and job
        /// mode.
        /// </summary>
        private void pgMdFilter_details_changed()
        {
            string mode = Global.GetNodeText(jobelm, "Mode");
            string flt_name = cbxMdFilter_Names == null ? null : cbxMdFilter_Names.Text.Trim();
            string obj_type = cbxMdFilter_ObjTypes == null ? null : cbxMdFilter_ObjTypes.Text.Trim();

            // Forbid some filters in some modes.
            bool valid =
                !string.IsNullOrEmpty(flt_name)
                && (mode != "SCHEMA" || flt_name != "TABLESPACE_LIST" && flt_name != "TABLESPACE_EXPR")
                && (mode != "FULL" || flt_name != "TABLESPACE_LIST" && flt_name != "TABLESPACE_EXPR")
                && (mode != "FULL" || flt_name != "SCHEMA_LIST" && flt_name != "SCHEMA_EXPR")
                && (mode != "TRANSPORTABLE" || flt_name != "SCHEMA_LIST" && flt_name != "SCHEMA_EXPR");

            cbxMdFilter_Names.BackColor = valid ? ContentsValid : ContentsInvalid;

            // If modified filter needs type, make the control visible, otherwise, hide it.
            if (flt_name.StartsWith("NAME_") || flt_name.StartsWith("EXCLUDE_NAME_"))
            {
                cbxMdFilter_ObjTypes.Visible = true;
                lblMdFilter_ObjTypes.Text = "Type:";
            }
            else
            {
                cbxMdFilter_ObjTypes.Visible = false;
                lblMdFilter_ObjTypes.Text = "Type: All applicable";
            }

            // A blank or whitespace-only object list is never valid.
            if (string.IsNullOrEmpty(edtMdFilter_Objects.Text.Trim()))
            {
                edtMdFilter_Objects.BackColor = ContentsInvalid;
                valid = false;
            }
            else
                edtMdFilter_Objects.BackColor = ContentsValid;

            // Reset first, so a type marked invalid earlier turns valid again unless one of the
            // checks below marks it again.
            cbxMdFilter_ObjTypes.BackColor = ContentsValid;

            // Specific test cases.
            if (valid && mode == "SCHEMA")
            {
                if
                    (
                       flt_name.StartsWith("NAME_") || flt_name.StartsWith("EXCLUDE_NAME_"))
                    {
                        if(
                           cbxMdFilter_ObjTypes.Visible &&
                           (obj_type == null || obj_type == "<all>"))
                        {
                            cbxMdFilter_ObjTypes.BackColor = ContentsInvalid;
                            valid = false;
                        }
                }
            }

            // In TABLESPACE mode only NAME_ filters need a type; EXCLUDE_NAME_ filters may keep
            // "<all>", matching the rule in evalstatus_mdfilter.
            if (valid && mode == "TABLESPACE")
            {
                if (flt_name.StartsWith("NAME_"))
                {
                    if (cbxMdFilter_ObjTypes.Visible)
                    {
                        if (obj_type == null || obj_type == "<all>")
                        {
                            cbxMdFilter_ObjTypes.BackColor = ContentsInvalid;
                            valid = false;
                        }
                    }
                }
            }

            if (valid && mode == "FULL")
            {
                if (flt_name.StartsWith("NAME_"))
                {
                    if (cbxMdFilter_ObjTypes.Visible)
                    {
                        if (obj_type == null || obj_type == "<all>")
                        {
                            cbxMdFilter_ObjTypes.BackColor = ContentsInvalid;
                            valid = false;
                        }
                    }
                }
            }

            // TABLE mode has no block of its own, so there a name filter with "<all>" passes.
            if (valid && mode == "TRANSPORTABLE")
            {
                if (flt_name.StartsWith("NAME_"))
                {
                    if (cbxMdFilter_ObjTypes.Visible)
                    {
                        if (obj_type == null || obj_type == "<all>")
                        {
                            cbxMdFilter_ObjTypes.BackColor = ContentsInvalid;
                            valid = false;
                        }
                    }
                }
            }

            btnMdFilter_Add.Enabled = valid;

            // When a *_LIST filter with this name and type already exists, the button shows the
            // Modify images because adding will replace that entry's list instead of appending.
            if
                (
                    flt_name.EndsWith("_LIST") && cbxMdFilter_objType_is_used(flt_name, obj_type))
                {
                    btnMdFilter_Add.BgrImageEnabled = Resources.Modify_enabled;
                    btnMdFilter_Add.BgrImageDisabled = Resources.Modify_disabled;
            }
                    else
                    {
                        btnMdFilter_Add.BgrImageEnabled = Resources.Add_enabled;
                        btnMdFilter_Add.BgrImageDisabled = Resources.Add_disabled;
                }
        }

        /// <summary>
        /// Order matters: the list is changed first, the XML is rebuilt from it, statuses and text
        /// are then derived from that XML, and the details refresh last so the button switches to
        /// Modify for a list just added.
        /// </summary>
        private void pgMdFilter_btnAdd_clicked()
        {
            string flt_name = cbxMdFilter_Names.Text.Trim();
            string obj_list = edtMdFilter_Objects.Text.Trim();
            string obj_type = cbxMdFilter_ObjTypes.Text.Trim();

            // Changing values in metaFilters.
            pgMdFilter_merge_in_filter(flt_name, obj_list, obj_type);

            // Refresh xml.
            pgMdFilter_generate_xml();

            EvaluateAllStatuses();
            pgMdFilter_gen_text();
            pgMdFilter_details_changed();
        }

        /// <summary>
        /// Adds the input to metaFilters, or replaces the object list of an existing entry with the
        /// same *_LIST name and type.
        /// </summary>
        private void pgMdFilter_merge_in_filter(string flt_name, string obj_list, string obj_type)
        {
            // The type is kept only for name filters with a specific type; otherwise it is stored
            // as null, which is how "<all>" is represented in the list.
            if (!(obj_type != "<all>" && (flt_name.StartsWith("NAME") || flt_name.StartsWith("EXCLUDE_NAME"))))
                obj_type = null;

            int index = -1;
            // Only *_LIST filters replace an existing entry; an *_EXPR filter is always appended,
            // e.g. two NAME_EXPR inputs give two entries.
            if (flt_name.EndsWith("_LIST"))
                index = cbxMdFilter_objType_get_used(flt_name, obj_type);

            if (index >= 0)
            {
                metaFilters[index].ObjList = obj_list;
                // Tells the binding source that this item changed so the grid redraws the row.
                bsMetaFilters.ResetItem(index);
            }
            else
            {
                metaFilters.Add(new MetaDataFilter(flt_name, obj_list, obj_type));
            }
        }

        /// <summary>
        /// Replaces any MetadataFilters elements under jobelm with one built from metaFilters, in
        /// list order.
        /// </summary>
        private void pgMdFilter_generate_xml()
        {
            XmlNodeList nl_filters = jobelm.SelectNodes("MetadataFilters");
            foreach (XmlNode node in nl_filters)
                jobelm.RemoveChild(node);

            XmlNode filters_node = jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("MetadataFilters"));

            foreach (MetaDataFilter row in metaFilters)
            {
                string val;
                if (row.FilterName.EndsWith("_LIST"))
                {
                    // Each list value is tokenized again to produce both the text kept in the row
                    // and the value written to the XML.
                    MdFilter_Tokens.Clear();
                    int err_cnt = Tokenizer.Tokenize(row.ObjList, MdFilter_Tokens);
                    if (err_cnt > 0)
                    {
                        MessageBox.Show("Can't tokenize value we've just verified.\n"
                            + "Aborting operation", "Internal error");
                        // On a tokenizing error the element is emptied and the loop ends, so the
                        // XML then carries an empty MetadataFilters element.
                        filters_node.RemoveAll();
                        break;
                    }

                    // Commas are kept only for the two path-list filters; for the others
                    // drop_comma is true.
                    bool drop_comma = !(row.FilterName == "INCLUDE_PATH_LIST" || row.FilterName == "EXCLUDE_PATH_LIST");
                    // Writes the re-formatted list back into the row, so the list shows the same
                    // token form that was saved.
                    row.ObjList = Tokenizer.ObjListAsString(MdFilter_Tokens, drop_comma);
                    // The XML value is the normalized form, while the row keeps the display form
                    // built above.
                    val = Tokenizer.NormalizeForDataPump(MdFilter_Tokens);
                }
                else
                    val = row.ObjList;

                // Each filter becomes a MetadataFilter child with Name and Value, plus ObjectPath
                // for name filters.
                XmlElement elm = (XmlElement)filters_node.AppendChild(filters_node.OwnerDocument.CreateElement("MetadataFilter"));
                merge_node(elm, "Name", row.FilterName);
                merge_node(elm, "Value", val);

                // Only name filters carry an object type.
                if (row.FilterName.StartsWith("NAME") || row.FilterName.StartsWith("EXCLUDE_NAME"))
                {
                    merge_node(elm, "ObjectPath", row.ObjType);
                }
            }
        }

        /// <summary>
        /// After rows are deleted from the grid, the XML, statuses and text are rebuilt from the
        /// list that remains.
        /// </summary>
        private void pgMdFilter_grid_rows_removed()
        {
            pgMdFilter_generate_xml();
            EvaluateAllStatuses();
            pgMdFilter_gen_text();
        }

        /// <summary>
        /// Loads the selected grid row into the editor controls; indexes outside metaFilters, such
        /// as -1 or the grid's new-row index, are ignored.
        /// </summary>
        private void pgMdFilter_grid_currow_changed(int row_index)
        {
            if (row_index < 0 || row_index >= metaFilters.Count)
                return;
            MetaDataFilter row = (MetaDataFilter)dgvMdFilter.Rows[row_index].DataBoundItem;
            cbxMdFilter_Names.SelectedValue = row.FilterName;
            edtMdFilter_Objects.Text = row.ObjList;
            // A null type is shown as "<all>", reversing the null mapping made when the filter was
            // stored.
            cbxMdFilter_ObjTypes.Text = row.ObjType ?? "<all>";

            pgMdFilter_details_changed();
        }

        /// <summary>
        /// Both Text and SelectedIndex are reset on each combobox, so no typed text or selection is
        /// left behind before validation runs on the empty input.
        /// </summary>
        private void pgMdFilter_details_clear()
        {
            cbxMdFilter_Names.Text = string.Empty;
            cbxMdFilter_Names.SelectedIndex = -1;
            edtMdFilter_Objects.Clear();
            cbxMdFilter_ObjTypes.Text = string.Empty;
            cbxMdFilter_ObjTypes.SelectedIndex = -1;
            pgMdFilter_details_changed();
        }

        /// <summary>
        /// Sets the Required and Valid flags of the MdFilter tree item from Mode, Operation and the
        /// whole filter list, and returns true when the item's status changed.
        /// </summary>
        private bool evalstatus_mdfilter()
        {
            JobCreationItem item = (JobCreationItem)trvJobCreationItems.Nodes["[basic]"].Nodes["MdFilter"];
            ItemStatus was = item.Status;

            string mode = Global.GetNodeText(jobelm, "Mode");
            string oper = Global.GetNodeText(jobelm, "Operation");
            bool valid = true;      // not all modes require TBS or SCHEMA filters.
            // && binds tighter than ||, so filters are required in TABLESPACE mode, or in
            // TRANSPORTABLE mode only for EXPORT.
            bool required = mode == "TABLESPACE" || mode == "TRANSPORTABLE" && oper == "EXPORT";
            // In TABLE mode no rule below applies, so the page is always valid there.
            if (mode != "TABLE")
            {
                bool tbs_found = false;
                foreach (MetaDataFilter nf in metaFilters)
                {
                    // A tablespace filter is only accepted in TABLESPACE mode or a transportable
                    // export; anywhere else, e.g. a transportable IMPORT, it makes the page
                    // invalid.
                    if (nf.FilterName.StartsWith("TABLESPACE_"))
                    {
                        // tbs must be specified in TABLESPACE and TTS modes.
                        if (mode == "TABLESPACE" || (mode == "TRANSPORTABLE" && oper == "EXPORT"))
                        {
                            tbs_found = true;
                            // continue skips the later checks, which cannot apply to a TABLESPACE_
                            // name.
                            continue;
                        }
                        valid = false;
                        break;
                    }
                    if (nf.FilterName.StartsWith("SCHEMA_"))
                    {
                        // schema filters are not allowed in TRANSPORTABLE and FULL modes.
                        if (mode == "TRANSPORTABLE" || mode == "FULL")
                        {
                            valid = false;
                            break;
                        }
                        continue;
                    }
                    // Example: in SCHEMA mode a NAME_LIST with "<all>" fails; in TABLESPACE mode
                    // an EXCLUDE_NAME_LIST with "<all>" passes.
                    if (nf.FilterName.StartsWith("NAME_") || nf.FilterName.StartsWith("EXCLUDE_NAME_"))
                    {
                        // Type must be specified, except for EXCLUDE_NAME_ filters in TABLESPACE mode.
                        if (string.IsNullOrEmpty(nf.ObjType) || nf.ObjType == "<all>")
                        {
                            if (mode != "TABLESPACE" || !nf.FilterName.StartsWith("EXCLUDE_NAME_"))
                            {
                                valid = false;
                                break;
                            }
                        }
                    }
                }

                // When a tablespace filter is needed, the page is valid only if at least one was
                // found, e.g. TABLESPACE mode with only a NAME_LIST of type TABLE gives invalid.
                if (valid && (mode == "TABLESPACE" || mode == "TRANSPORTABLE" && oper == "EXPORT"))
                    valid = tbs_found;
            }

            // Each flag is set or cleared on its own, so other bits of Status are left unchanged.
            if (required) item.Status |= ItemStatus.Required;
            else item.Status &= ~ItemStatus.Required;

            if (valid) item.Status |= ItemStatus.Valid;
            else item.Status &= ~ItemStatus.Valid;

            // The comparison is against the status read before the flags were changed.
            return (was != item.Status);
        }

        /// <summary>
        /// Draw-item styling for the filter-name combobox: names not allowed in the current mode
        /// and operation are coloured, and names already in the list are bold.
        /// </summary>
        private void cbxMdFilter_get_FltNames_style(MultiColumnCombobox.MultiColumnComboboxEventArgs e)
        {
            // The index is checked because the combobox can ask for items outside the table, such
            // as -1.
            if (e.Index >= 0 && e.Index < MdFilter_FltNames_Table.Rows.Count)
            {
                string mode = Global.GetNodeText(jobelm, "Mode");
                string oper = Global.GetNodeText(jobelm, "Operation");

                string type_expr = MdFilter_FltNames_Table.Rows[e.Index].ItemArray.GetValue(0).ToString();

                bool xChosen = false;
                foreach (MetaDataFilter nf in metaFilters)
                {
                    if (nf.FilterName == type_expr)
                    {
                        xChosen = true;
                        break;
                    }
                }

                // Filters that are not applicable in the current mode and operation are marked invalid.
                bool IncompatibleFilter
                    = mode == "SCHEMA" && (type_expr == "TABLESPACE_LIST" || type_expr == "TABLESPACE_EXPR")
                    || mode == "FULL" && (type_expr == "TABLESPACE_LIST" || type_expr == "TABLESPACE_EXPR")
                    || mode == "FULL" && (type_expr == "SCHEMA_LIST" || type_expr == "SCHEMA_EXPR")
                    || mode == "TRANSPORTABLE" && (type_expr == "SCHEMA_LIST" || type_expr == "SCHEMA_EXPR")
                    || mode == "TRANSPORTABLE" && oper == "IMPORT" && (type_expr == "TABLESPACE_LIST" || type_expr == "TABLESPACE_EXPR")
                    || (mode == "TRANSPORTABLE" && oper == "SQL_FILE" && (type_expr == "TABLESPACE_LIST" || type_expr == "TABLESPACE_EXPR"));

                if (IncompatibleFilter)
                    e.ForeColor = cbxMdFilter_FltNames_InvalidColor;
                if (xChosen)
                {
                    // This filter is present in metaFilters list already.
                    if (cbxMdFilter_FltNames_UsedTypeFont == null)
                        cbxMdFilter_FltNames_UsedTypeFont = new Font(cbxMdFilter_Names.Font, FontStyle.Bold);
                    e.Font = cbxMdFilter_FltNames_UsedTypeFont;
                }
            }
        }

        /// <summary>
        /// Draw-item styling for the type combobox: a type already used with the current filter
        /// name is shown bold.
        /// </summary>
        private void cbxMdFilter_get_ObjTypes_style(MultiColumnCombobox.MultiColumnComboboxEventArgs e)
        {
            DataTable mft_dt = cbxMdFilter_ObjTypes.DataSource as DataTable;
            if (mft_dt != null && e.Index >= 0 && e.Index < mft_dt.Rows.Count)
            {
                string type_expr = cbxMdFilter_Names.Text.Trim();

                string obj_typ = mft_dt.Rows[e.Index].ItemArray.GetValue(0).ToString();
                if (cbxMdFilter_objType_is_used(type_expr, obj_typ))
                {
                    // This filter is present in metaFilters list already.
                    if (cbxMdFilter_ObjTypes_UsedTypeFont == null)
                        cbxMdFilter_ObjTypes_UsedTypeFont = new Font(cbxMdFilter_ObjTypes.Font, FontStyle.Bold);
                    e.Font = cbxMdFilter_ObjTypes_UsedTypeFont;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first metaFilters entry with this name and type, or -1; an
        /// empty name never matches.
        /// </summary>
        private int cbxMdFilter_objType_get_used(string flt_name, string obj_type)
        {
            if (!string.IsNullOrEmpty(flt_name))
            {
                // An empty type and "<all>" are both turned into null, the form in which untyped
                // filters are stored, so they match an entry with a null ObjType.
                if (string.IsNullOrEmpty(obj_type) || obj_type == "<all>")
                    obj_type = null;

                for (int i = 0; i < metaFilters.Count; ++i)
                    if (flt_name == metaFilters[i].FilterName && obj_type == metaFilters[i].ObjType)
                        return i;
            }
            return -1;
        }

        /// <summary>
        /// True when get_used finds an entry for this name and type.
        /// </summary>
        private bool cbxMdFilter_objType_is_used(string flt_name, string obj_type)
        {
            return cbxMdFilter_objType_get_used(flt_name, obj_type) >= 0;
        }
    }
}
