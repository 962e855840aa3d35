/*
 * Manages the data-remap page of a job-creation form, the raw XML view of the job, and the
 * resetting or reloading of every page from a job definition element. Data remaps live in the
 * dataRemaps list, which is bound to a grid. The edit boxes are validated into an Add, Modify or
 * Duplicate button state, and after each add or grid deletion the DataRemaps XML section is
 * rewritten from the list and statuses are re-evaluated. Loading runs ClearAllControls, then one
 * reader per section fills controls and bound lists from the incoming element while collecting
 * warning text. After that, the shared XmlDocument is rebuilt around an imported copy that becomes
 * jobelm. Two small helpers handle clicks on, and formatting of, cells in the consistency grid.
 */
using Devart.Data.Oracle;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace BelviRo
{
    internal partial class JobCreationForm : Form
    {
        /// <summary>
        /// Handles a click on the consistency grid. Column 0 flashes the item's first parameter and
        /// column 1 its second, each only when that parameter is set. Other columns and
        /// out-of-range rows do nothing.
        /// </summary>
        private void clicked_consistency_cell(int row, int col) {
            if (row < 0 || row >= bsConsistency.Count) return;

            ParamConsItem item = (ParamConsItem)bsConsistency[row];
            if (col == 0 && item.Param1 != null)
                item.Flash(0);
            else if (col == 1 && item.Param2 != null)
                item.Flash(1);
        }

        /// <summary>
        /// Colours only column 2 of the consistency grid: red text when the row's severity is
        /// Error, blue for every other severity. Rows outside the bound list keep their default
        /// style.
        /// </summary>
        private void format_consistency_cell(DataGridViewCellFormattingEventArgs e) {
            if (e.RowIndex >= 0 && e.RowIndex < bsConsistency.Count && e.ColumnIndex == 2) {
                ParamConsItem item = (ParamConsItem)bsConsistency[e.RowIndex];
                e.CellStyle.ForeColor = item.sev == Severity.Error ? Color.Red : Color.Blue;
            }
        }

        // DATA REMAPS
        private void init_pgDtRemaps_tab() {
            // The add, find and XML-rewrite methods all work on dataRemaps. Binding it through
            // bsDataRemaps means rows added with bsDataRemaps.Add land in that same list and
            // appear in the grid.
            dataRemaps = new DataRemaps();
            bsDataRemaps.DataSource = dataRemaps;
        }

        private void load_pgDtRemap_data() {
        }

        private void selected_pgDtRemap() {
            // Status is re-evaluated first, so the panel below is enabled or disabled against the
            // job's current Operation rather than a stale flag.
            evalstatus_dtremap();

            JobCreationItem jci_dtremap = (JobCreationItem)trvJobCreationItems.Nodes["[basic]"].Nodes["DtRemap"];
            bool enab = (jci_dtremap.Status & ItemStatus.Enabled) == ItemStatus.Enabled;
            pnlPgDtRemap_Controls.Enabled = enab;
            // Re-running validation refreshes the Add button caption and the field colours for
            // whatever the edit boxes hold now.
            pgDtRemap_details_changed();
        }

        /// <summary>
        /// Sets or clears the Enabled flag of the DtRemap tree item and reports whether that flag
        /// changed, so a caller can tell when something needs refreshing. The page is enabled only
        /// for IMPORT or EXPORT and, when a database version is known, only if dbvers.GE(1101)
        /// holds; with dbvers null the version check passes. Example: Operation SQL_FILE clears the
        /// flag, and if it was set before, the method returns true.
        /// </summary>
        private bool evalstatus_dtremap() {
            JobCreationItem jci_dtremap = (JobCreationItem)trvJobCreationItems.Nodes["[basic]"].Nodes["DtRemap"];
            ItemStatus prev_status = jci_dtremap.Status;

            XmlNode nodeOper = jobelm.SelectSingleNode("Operation");
            // A missing Operation node counts as an empty operation, which disables the page.
            string oper = nodeOper == null ? string.Empty : nodeOper.InnerText;
            bool is_ieop = oper == "IMPORT" || oper == "EXPORT";

            is_ieop &= dbvers == null || dbvers.GE(1101);

            if (is_ieop) {
                jci_dtremap.Status |= ItemStatus.Enabled;
            } else {
                jci_dtremap.Status &= ~ItemStatus.Enabled;
            }
            // Only the Enabled bit is touched, so every other status bit carries over unchanged
            // into this comparison.
            return prev_status != jci_dtremap.Status;
        }

        /// <summary>
        /// Empties all six edit boxes in one chained assignment, then revalidates so the Add button
        /// turns off with a "No ..." caption.
        /// </summary>
        private void pgDtRemap_details_clear() {
            edtPgDtRemap_ColSchema.Text = edtPgDtRemap_ColTable.Text = edtPgDtRemap_ColName.Text =
                edtPgDtRemap_FncSchema.Text = edtPgDtRemap_FncPackage.Text = edtPgDtRemap_FncName.Text = string.Empty;
            pgDtRemap_details_changed();
        }

        /// <summary>
        /// Linear search for the remap whose filter name and column schema, table and name all
        /// match exactly, using ordinal case-sensitive ==. The function fields are not part of the
        /// key. Returns the index in dataRemaps, or -1. Callers pass trimmed text, so a stored
        /// value with surrounding spaces would not match.
        /// </summary>
        private int pgDtRemap_find(string flt_name, string col_schema, string col_table, string col_name) {
            for (int i = 0; i < dataRemaps.Count; i++)
                if (dataRemaps[i].FilterName == flt_name && dataRemaps[i].ColSchema == col_schema && dataRemaps[i].ColTable == col_table && dataRemaps[i].ColName == col_name)
                    return i;
            return -1;
        }

        /// <summary>
        /// Validates the edit boxes and sets the Add button's state and caption. Table, column,
        /// package and function names are required; the column and function schemas may stay empty.
        /// Each failing check overwrites the caption, so the last failure wins: with both table and
        /// function name empty, the caption reads "No function name".
        /// </summary>
        private void pgDtRemap_details_changed() {
            bool valid = true;
            string action = "Add";

            if (string.IsNullOrEmpty(edtPgDtRemap_ColTable.Text.Trim())) {
                edtPgDtRemap_ColTable.BackColor = ContentsInvalid;
                valid = false;
                action = "No table name";
            } else {
                edtPgDtRemap_ColTable.BackColor = ContentsValid;
            }

            if (string.IsNullOrEmpty(edtPgDtRemap_ColName.Text.Trim())) {
                edtPgDtRemap_ColName.BackColor = ContentsInvalid;
                valid = false;
                action = "No column name";
            } else {
                edtPgDtRemap_ColName.BackColor = ContentsValid;
            }

            if (string.IsNullOrEmpty(edtPgDtRemap_FncPackage.Text.Trim())) {
                edtPgDtRemap_FncPackage.BackColor = ContentsInvalid;
                valid = false;
                action = "No package name";
            } else {
                edtPgDtRemap_FncPackage.BackColor = ContentsValid;
            }

            if (string.IsNullOrEmpty(edtPgDtRemap_FncName.Text.Trim())) {
                edtPgDtRemap_FncName.BackColor = ContentsInvalid;
                valid = false;
                action = "No function name";
            } else {
                edtPgDtRemap_FncName.BackColor = ContentsValid;
            }

            // For a valid entry, the caption tells what a click would do. It shows "Add" when no
            // remap has this key and "Modify" when one exists with a different function. It shows
            // a disabled "Duplicate" when the stored function schema, package and name already
            // equal the boxes.
            if (valid) {
                int index = pgDtRemap_find(DataRemapFilterName, edtPgDtRemap_ColSchema.Text.Trim(), edtPgDtRemap_ColTable.Text.Trim(), edtPgDtRemap_ColName.Text.Trim());
                if (index >= 0) {
                    if (dataRemaps[index].FuncSchema == edtPgDtRemap_FncSchema.Text.Trim() && dataRemaps[index].FuncPackage == edtPgDtRemap_FncPackage.Text.Trim() && dataRemaps[index].FuncName == edtPgDtRemap_FncName.Text.Trim()) {
                        valid = false;
                        action = "Duplicate";
                    } else {
                        action = "Modify";
                    }
                }
            }

            btnDtRemap_Add.Enabled = valid;
            btnDtRemap_Add.Text = action;
        }

        /// <summary>
        /// Copies the selected grid row into the edit boxes. The validation that follows then shows
        /// "Duplicate", since the boxes equal the stored entry until the user edits the function
        /// fields. Indices outside dataRemaps are ignored.
        /// </summary>
        private void pgDtRemap_grid_currow_changed(int row_index) {
            if (row_index < 0 || row_index >= dataRemaps.Count) return;

            // The row's bound item is read rather than dataRemaps[row_index], so the values copied
            // are those of the object the grid shows at that row.
            DataRemap dr = (DataRemap)dgvDtRemap.Rows[row_index].DataBoundItem;
            edtPgDtRemap_ColSchema.Text = dr.ColSchema;
            edtPgDtRemap_ColTable.Text = dr.ColTable;
            edtPgDtRemap_ColName.Text = dr.ColName;
            edtPgDtRemap_FncSchema.Text = dr.FuncSchema;
            edtPgDtRemap_FncPackage.Text = dr.FuncPackage;
            edtPgDtRemap_FncName.Text = dr.FuncName;
            pgDtRemap_details_changed();
        }

        /// <summary>
        /// Rebuilds the DataRemaps section of the job XML from dataRemaps. Every existing
        /// DataRemaps child is dropped and a single fresh one is appended at the end of jobelm,
        /// with one DataRemap element per list entry in list order. An empty list still leaves an
        /// empty DataRemaps element.
        /// </summary>
        private void dtremap_regenerate_xml() {
            // cancella i risultati precedenti
            XmlNodeList nodes_used = jobelm.SelectNodes("DataRemaps");
            foreach (XmlNode node in nodes_used)
                jobelm.RemoveChild(node);
            // riscrivi
            XmlNode parent = jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("DataRemaps"));
            foreach (DataRemap dr in dataRemaps) {
                XmlElement elmMeta = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement("DataRemap"));
                // Name carries the filter name, which load_dt_remap_from_xml reads back into the
                // DataRemap constructor.
                merge_node(elmMeta, "Name", dr.FilterName);
                merge_node(elmMeta, "ColSchema", dr.ColSchema);
                merge_node(elmMeta, "ColTable", dr.ColTable);
                merge_node(elmMeta, "ColName", dr.ColName);
                merge_node(elmMeta, "FuncSchema", dr.FuncSchema);
                merge_node(elmMeta, "FuncPackage", dr.FuncPackage);
                merge_node(elmMeta, "FuncName", dr.FuncName);
            }
        }

        /// <summary>
        /// Adds or updates a remap from the trimmed edit boxes. When the key (current filter name
        /// plus column schema, table and name) already exists, only the function fields of that
        /// entry change. Otherwise a new entry is built and added through the binding source, whose
        /// return value becomes the row index.
        /// </summary>
        private void pgDtRemap_btnAdd_clicked() {
            string col_schema = edtPgDtRemap_ColSchema.Text.Trim(), col_table = edtPgDtRemap_ColTable.Text.Trim(), col_name = edtPgDtRemap_ColName.Text.Trim();
            string func_schema = edtPgDtRemap_FncSchema.Text.Trim(), func_package = edtPgDtRemap_FncPackage.Text.Trim(), func_name = edtPgDtRemap_FncName.Text.Trim();
            int index = pgDtRemap_find(DataRemapFilterName, col_schema, col_table, col_name);
            DataRemap dr;
            if (index >= 0) {
                // modifica
                dr = dataRemaps[index];
            } else {
                // nuova
                dr = new DataRemap(DataRemapFilterName);
                dr.ColSchema = col_schema;
                dr.ColTable = col_table;
                dr.ColName = col_name;
                index = bsDataRemaps.Add(dr);
            }
            dr.FuncSchema = func_schema;
            dr.FuncPackage = func_package;
            dr.FuncName = func_name;
            // ResetItem makes the grid repaint the row at index, whose function fields were just
            // set, whether the entry was new or existing.
            bsDataRemaps.ResetItem(index);

            // Order matters here: the XML must hold the new list before statuses are re-evaluated.
            // The last call then shows "Duplicate", because the boxes now match the stored entry.
            dtremap_regenerate_xml();
            EvaluateAllStatuses();
            pgDtRemap_details_changed();
        }

        /// <summary>
        /// Runs after grid rows are deleted; the list already lacks them. The XML is rebuilt from
        /// what remains, statuses refresh, and the caption is rechecked, so boxes still holding a
        /// deleted entry switch from "Duplicate" back to "Add".
        /// </summary>
        private void pgDtRemap_grid_rows_removed() {
            dtremap_regenerate_xml();
            EvaluateAllStatuses();
            pgDtRemap_details_changed();
        }

        // XML EDITBOX
        private void selected_pgJobElm() {
            // Chooses what the raw XML view shows. After one of the four table or schema wizard
            // pages it shows that wizard's element; after any other page it shows the job element.
            XmlElement elm;
            if (lastPageType == LastPageType.ExpTables)
                elm = wzExpTable.GetXml();
            else if (lastPageType == LastPageType.ImpTables)
                elm = wzImpTable.GetXml();
            else if (lastPageType == LastPageType.ExpSchemas)
                elm = wzExpSchema.GetXml();
            else if (lastPageType == LastPageType.ImpSchemas)
                elm = wzImpSchema.GetXml();
            else
                elm = jobelm;
            generate_pgJobElm(elm);
        }

        /// <summary>
        /// Renders the whole owner document of elm, not just elm, as XML indented with four spaces
        /// and puts the text in edtJobElm. A null element empties the box instead.
        /// </summary>
        private void generate_pgJobElm(XmlElement elm) {
            if (elm == null) {
                edtJobElm.Clear();
                return;
            }
            StringWriter sw = new StringWriter();
            XmlTextWriter tw = new XmlTextWriter(sw);
            tw.Formatting = Formatting.Indented;
            tw.Indentation = 4;
            tw.IndentChar = ' ';
            // Writing OwnerDocument means the view includes every node of that document, such as
            // the JobDefinitions root that LoadFromXml builds around the job.
            elm.OwnerDocument.WriteTo(tw);
            edtJobElm.Text = sw.ToString();
            tw.Close();
            sw.Dispose();
        }

        // UTILS
        internal void ClearAllControls(bool including_wizards) {
            // Resets every page to its blank state and clears jobelm down to Mode SCHEMA plus the
            // current job name, matching the Schemas radio button chosen here. The wizards keep
            // their content unless including_wizards is true; LoadFromXml passes false.
            rbOperation_Export.Checked = rbOperation_Import.Checked = rbOperation_SqlFile.Checked = false;
            rbMode_Schemas.Checked = true;

            // Compatibility follows dbvers cast to int. With no version, all four buttons clear;
            // below 1002 picks 1001, exactly 1002 picks 1002, and exactly 1101 picks 1101. Every
            // other value, such as 1100 or 1200, falls to the last branch and picks 1102.
            if (this.dbvers == null) {
                rbCompat_1001.Checked = rbCompat_1002.Checked = rbCompat_1101.Checked = rbCompat_1102.Checked = false;
            }
            else if ((int)this.dbvers < 1002) {
                rbCompat_1001.Checked = true;
            }
            else if ((int)this.dbvers == 1002) {
                rbCompat_1002.Checked = true;
            }
            else if ((int)this.dbvers == 1101) {
                rbCompat_1101.Checked = true;
            }
            else {
                rbCompat_1102.Checked = true;
            }

            jcfPgDetails.Clear();
            jcfPgFiles.Clear();

            pgMdFilter_details_clear();
            bsMetaFilters.Clear();
            pgDtFilter_details_clear();
            bsDataFilters.Clear();
            pgDtRemap_details_clear();
            bsDataRemaps.Clear();
            pgMdRemap_details_clear();
            bsMetaRemaps.Clear();

            // The four metadata-transform clear handlers reset their own inputs before the
            // transform list itself is emptied.
            btnMdTransf_btnClear_PctSpace_clicked();
            btnMdTransf_btnClear_SegAttr_clicked();
            btnMdTransf_btnClear_Storage_clicked();
            btnMdTransf_btnClear_OID_clicked();
            bsMetaTransfs.Clear();

            rbParams_EstBlocks.Checked = true;
            ckbParams_EstOnly.Checked = false;
            edtParams_FbSCN.Clear();
            edtParams_FbTS_Val.Clear();
            edtParams_FbTS_Fmt.Text = "YYYY-MM-DD HH24:MI:SS";
            rbParams_FbSCN.Checked = false;
            rbParams_FbTS.Checked = false;
            ckbParams_InclMetaData.Checked = true;
            ckbParams_UserMeta.CheckState = CheckState.Indeterminate;
            // Skip-unusable-indexes defaults to the dbparam_skip_unusable_indexes field rather
            // than a constant.
            ckbParams_SkipUnusableIdxs.Checked = dbparam_skip_unusable_indexes;
            ckbParams_ReuseFiles.Checked = false;
            rbParams_TblExists_Truncate.Checked = rbParams_TblExists_Append.Checked = rbParams_TblExists_Replace.Checked = rbParams_TblExists_Skip.Checked = false;
            ckbParams_SkipConstrErrs.Checked = false;
            ckbParams_XmlAsClob.Checked = false;
            ckbParams_NoAppendHint.Checked = false;
            rbParams_PartOpts_Default.Checked = true;
            ckbParams_TTS_FullCheck.Checked = false;
            ckbParams_TTS_Always.Checked = false;
            edtParams_DataFile.Clear();
            bsParamsDataFiles.Clear();

            jcfPgEncrypt.Clear();
            jcfPgCluster.Clear();
            jcfPgTrace.Clear();
            bsConsistency.Clear();
            // RemoveAll drops both the child nodes and the attributes of jobelm, so every section
            // the pages wrote is gone before the two defaults are added back.
            jobelm.RemoveAll();
            merge_node(jobelm, "Mode", "SCHEMA");
            merge_node(jobelm, "JobName", edtJobName.Text);

            if (including_wizards) {
                wzExpTable.Clear();
                wzImpTable.Clear();
                wzExpSchema.Clear();
                wzImpSchema.Clear();
            }

            jcfPgOsCmd.Clear();
        }

        /// <summary>
        /// Replaces the form's job with elm. Controls are reset (wizards kept) and filled from elm
        /// while eval_is_suspended is raised, and problems are gathered in errs rather than
        /// stopping the load. The shared document is then emptied and rebuilt as a JobDefinitions
        /// root holding a deep imported copy of elm, which becomes jobelm. Statuses are evaluated
        /// once after the flag drops, and any messages appear together in one warning box.
        /// </summary>
        internal void LoadFromXml(XmlElement elm) {
            eval_is_suspended = true;
            ClearAllControls(false);
            List<string> errs = new List<string>();
            load_controls_from_xml(elm, errs);
            XmlDocument xmldoc = this.jobelm.OwnerDocument;
            // Clearing the document also discards the Mode and JobName nodes that ClearAllControls
            // just wrote; the imported copy supplies the job's own values instead.
            xmldoc.RemoveAll();
            XmlElement root = xmldoc.CreateElement("JobDefinitions");
            // ImportNode with deep set to true copies elm into this document, so later edits
            // through jobelm never touch the caller's element.
            jobelm = (XmlElement)xmldoc.AppendChild(root).AppendChild(xmldoc.ImportNode(elm, true));
            eval_is_suspended = false;
            EvaluateAllStatuses();
            if (errs.Count > 0)
                MessageBox.Show(this, string.Join(Environment.NewLine, errs.ToArray()), "Job definition", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The parameter shadows the jobelm field, so each reader here works on the incoming
        /// element, not the form's current job. Sections are read in page order. Readers given errs
        /// report into it, while the page objects read their own nodes.
        /// </summary>
        private void load_controls_from_xml(XmlElement jobelm, List<string> errs) {
            load_opmode_from_xml(jobelm, errs);
            jcfPgDetails.LoadFromXml(jobelm);
            jcfPgFiles.LoadFromXml(jobelm);
            load_md_filter_from_xml(jobelm, errs);
            load_dt_filter_from_xml(jobelm, errs);
            load_dt_remap_from_xml(jobelm, errs);
            load_md_remap_from_xml(jobelm, errs);
            load_md_transf_from_xml(jobelm, errs);
            load_params_from_xml(jobelm, errs);
            jcfPgEncrypt.LoadFromXml(jobelm);
            jcfPgCluster.LoadFromXml(jobelm);
            jcfPgTrace.LoadFromXml(jobelm);
            jcfPgOsCmd.LoadFromXml(jobelm);
        }

        /// <summary>
        /// Sets the operation and mode radio buttons from their nodes. Empty text is reported as
        /// missing and unknown text as wrong. In both cases every button of that group is
        /// unchecked, so no earlier choice stays selected.
        /// </summary>
        private void load_opmode_from_xml(XmlElement jobelm, List<string> errs) {
            string operation = Global.GetNodeText(jobelm, "Operation");
            switch (operation) {
                case "EXPORT":
                    rbOperation_Export.Checked = true;
                    break;
                case "IMPORT":
                    rbOperation_Import.Checked = true;
                    break;
                case "SQL_FILE":
                    rbOperation_SqlFile.Checked = true;
                    break;
                default:
                    if (operation == string.Empty) {
                        errs.Add("Operation is missing");
                    } else
                        errs.Add("Wrong Operation: " + operation);
                    rbOperation_Export.Checked = rbOperation_Import.Checked = rbOperation_SqlFile.Checked = false;
                    break;
            }

            string mode = Global.GetNodeText(jobelm, "Mode");
            switch (mode) {
                case "FULL":
                    rbMode_Full.Checked = true;
                    break;
                case "SCHEMA":
                    rbMode_Schemas.Checked = true;
                    break;
                case "TABLE":
                    rbMode_Tables.Checked = true;
                    break;
                case "TABLESPACE":
                    rbMode_Tbs.Checked = true;
                    break;
                case "TRANSPORTABLE":
                    rbMode_TTS.Checked = true;
                    break;
                default:
                    if (mode == string.Empty) {
                        errs.Add("Mode is missing");
                    } else
                        errs.Add("Wrong Mode: " + mode);
                    rbMode_Full.Checked = rbMode_Schemas.Checked = rbMode_Tables.Checked = rbMode_Tbs.Checked = rbMode_TTS.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds metaFilters from MetadataFilter nodes with binding suspended, so the grid
        /// refreshes once at the end. Names ending in _LIST hold a list that is parsed into the
        /// keys of a SortedList, so items come out in sorted order. Each item is stripped of single
        /// quotes at both ends and the items are joined with ", ", so keys 'B' and 'A' become "A,
        /// B". A value the tokenizer reports errors for is skipped with a message.
        /// </summary>
        private void load_md_filter_from_xml(XmlElement jobelm, List<string> errs) {
            bsMetaFilters.SuspendBinding();
            metaFilters.Clear();
            SortedList<string, object> tokens = new SortedList<string, object>();
            StringBuilder value_sb = new StringBuilder();
            foreach (XmlNode node in jobelm.SelectNodes("MetadataFilters/MetadataFilter")) {
                string name = Global.GetNodeText(node, "Name");
                string value = Global.GetNodeText(node, "Value");
                string spath = Global.GetNodeText(node, "ObjectPath");
                if (name.EndsWith("_LIST")) {
                    // tokens and value_sb are reused across nodes, so both are emptied before each
                    // list is parsed.
                    tokens.Clear();
                    int errors = Tokenizer.Tokenize(value, tokens);
                    if (errors > 0) {
                        errs.Add(string.Format("Could not parse value of metadata filter {0}, skipped", name));
                        continue;
                    }
                    value_sb.Length = 0;
                    foreach (string item in tokens.Keys) {
                        if (value_sb.Length > 0) value_sb.Append(", ");
                        value_sb.Append(item.Trim(new char[] { '\'' }));
                    }
                    value = value_sb.ToString();
                }
                MetaDataFilter metadataFilter = new MetaDataFilter(name, value, spath);
                metaFilters.Add(metadataFilter);
            }
            bsMetaFilters.ResumeBinding();
        }

        /// <summary>
        /// Rebuilds dataFilters from DataFilter nodes, with binding suspended until the end. An
        /// INCLUDE_ROWS filter with value false is loaded as EXCLUDE_ROWS with an empty value;
        /// every other filter is taken as written.
        /// </summary>
        private void load_dt_filter_from_xml(XmlElement jobelm, List<string> errs) {
            bsDataFilters.SuspendBinding();
            dataFilters.Clear();
            foreach (XmlNode node in jobelm.SelectNodes("DataFilters/DataFilter")) {
                string name = Global.GetNodeText(node, "Name");
                string value = Global.GetNodeText(node, "Value");
                string sch = Global.GetNodeText(node, "Schema");
                string tab = Global.GetNodeText(node, "Table");
                if (name == "INCLUDE_ROWS" && value == "false") {
                    name = "EXCLUDE_ROWS";
                    value = string.Empty;
                }
                DataFilter dataFilter = new DataFilter(name, value, sch, tab);
                dataFilters.Add(dataFilter);
            }
            bsDataFilters.ResumeBinding();
        }

        /// <summary>
        /// Rebuilds dataRemaps from DataRemap nodes, keeping each node's Name as the filter name
        /// and copying the six column and function fields as text. Entries whose name differs from
        /// DataRemapFilterName are kept, but the page's searches, which pass DataRemapFilterName,
        /// never match them.
        /// </summary>
        private void load_dt_remap_from_xml(XmlElement jobelm, List<string> errs) {
            bsDataRemaps.SuspendBinding();
            dataRemaps.Clear();
            foreach (XmlNode node in jobelm.SelectNodes("DataRemaps/DataRemap")) {
                string name = Global.GetNodeText(node, "Name");
                DataRemap dataRemap = new DataRemap(name);
                dataRemap.ColSchema = Global.GetNodeText(node, "ColSchema");
                dataRemap.ColTable = Global.GetNodeText(node, "ColTable");
                dataRemap.ColName = Global.GetNodeText(node, "ColName");
                dataRemap.FuncSchema = Global.GetNodeText(node, "FuncSchema");
                dataRemap.FuncPackage = Global.GetNodeText(node, "FuncPackage");
                dataRemap.FuncName = Global.GetNodeText(node, "FuncName");
                dataRemaps.Add(dataRemap);
            }
            bsDataRemaps.ResumeBinding();
        }

        /// <summary>
        /// Rebuilds metaRemaps from MetadataRemap nodes. A leading REMAP_ is dropped from the name,
        /// so REMAP_SCHEMA is stored as SCHEMA, while names without the prefix pass unchanged.
        /// </summary>
        private void load_md_remap_from_xml(XmlElement jobelm, List<string> errs) {
            bsMetaRemaps.SuspendBinding();
            metaRemaps.Clear();
            foreach (XmlNode node in jobelm.SelectNodes("MetadataRemaps/MetadataRemap")) {
                string name = Global.GetNodeText(node, "Name");
                string value_old = Global.GetNodeText(node, "OldValue");
                string value_new = Global.GetNodeText(node, "NewValue");
                string objtype = Global.GetNodeText(node, "ObjectType");
                if (name.StartsWith("REMAP_"))
                    name = name.Substring("REMAP_".Length);
                MetaDataRemap metaRemap = new MetaDataRemap(name, objtype, value_old, value_new);
                metaRemaps.Add(metaRemap);
            }
            bsMetaRemaps.ResumeBinding();
        }

        /// <summary>
        /// Rebuilds metaTransfs from MetadataTransform nodes, taking name, object type and value as
        /// written with no checks.
        /// </summary>
        private void load_md_transf_from_xml(XmlElement jobelm, List<string> errs) {
            bsMetaTransfs.SuspendBinding();
            metaTransfs.Clear();
            foreach (XmlNode node in jobelm.SelectNodes("MetadataTransforms/MetadataTransform")) {
                string name = Global.GetNodeText(node, "Name");
                string value = Global.GetNodeText(node, "Value");
                string objtype = Global.GetNodeText(node, "ObjectType");
                MetaDataTransf metaTransf = new MetaDataTransf(name, objtype, value);
                metaTransfs.Add(metaTransf);
            }
            bsMetaTransfs.ResumeBinding();
        }

        /// <summary>
        /// Applies each Parameter node to its control. Because ClearAllControls ran first,
        /// parameters absent from the element keep their cleared defaults. For most switches an
        /// empty value selects the default, and anything unrecognized adds a message and leaves the
        /// control as it was. Unknown names are reported, while CLIENT_COMMAND is accepted and
        /// ignored.
        /// </summary>
        private void load_params_from_xml(XmlElement jobelm, List<string> errs) {
            bsParamsDataFiles.SuspendBinding();
            paramDataFiles.Clear();
            foreach (XmlNode node in jobelm.SelectNodes("Parameters/Parameter")) {
                string name = Global.GetNodeText(node, "Name");
                string value = Global.GetNodeText(node, "Value");
                switch (name) {
                    case "ESTIMATE":
                        if (value == string.Empty || value == "BLOCKS") {
                            rbParams_EstBlocks.Checked = true;
                        } else if (value == "STATISTICS") {
                            rbParams_EstStats.Checked = true;
                        } else
                            errs.Add("Invalid value of parameter ESTIMATE: " + value);
                        break;
                    case "ESTIMATE_ONLY":
                        if (value == string.Empty || value == "false") {
                            ckbParams_EstOnly.Checked = false;
                        } else if (value == "true") {
                            ckbParams_EstOnly.Checked = true;
                        } else
                            errs.Add("Invalid value of parameter ESTIMATE_ONLY: " + value);
                        break;
                    case "FLASHBACK_SCN":
                        // The SCN box takes the value as written; any text is accepted.
                        rbParams_FbSCN.Checked = true;
                        edtParams_FbSCN.Text = value;
                        break;
                    case "FLASHBACK_TIME":
                        // FLASHBACK_TIME must look like to_timestamp('value', 'format'). The
                        // 14-character prefix fixes where the value starts, and the ', ' separator
                        // must sit at index 15 or later, so the value has at least one character.
                        // The smallest accepted case is to_timestamp('V', 'F'): length 22,
                        // separator at 15, value V from Substring(14, 1), and format F from
                        // Substring(19, 22-15-4-2 = 1).
                        int commaIndex = value.IndexOf("', '");
                        if (!value.StartsWith("to_timestamp('")
                                || !value.EndsWith("')")
                                || value.Length < 22
                                || commaIndex < 15) {
                            errs.Add("Invalid value of parameter FLASHBACK_TIME: " + value);
                        } else {
                            edtParams_FbTS_Val.Text = value.Substring(14, commaIndex - 14);
                            edtParams_FbTS_Fmt.Text = value.Substring(commaIndex + 4, (value.Length - commaIndex - 4) - 2);
                            rbParams_FbTS.Checked = true;
                        }
                        break;
                    case "INCLUDE_METADATA":
                        if (value == string.Empty || value == "true") {
                            ckbParams_InclMetaData.Checked = true;
                        } else if (value == "false") {
                            ckbParams_InclMetaData.Checked = false;
                        } else
                            errs.Add("Invalid value of parameter INCLUDE_METADATA: " + value);
                        break;
                    case "REUSE_DATAFILES":
                        if (value == string.Empty || value == "false") {
                            ckbParams_ReuseFiles.Checked = false;
                        } else if (value == "true") {
                            ckbParams_ReuseFiles.Checked = true;
                        } else
                            errs.Add("Invalid value of parameter REUSE_DATAFILES: " + value);
                        break;
                    case "SKIP_UNUSABLE_INDEXES":
                        if (value == string.Empty || value == "true") {
                            ckbParams_SkipUnusableIdxs.Checked = true;
                        } else if (value == "false") {
                            ckbParams_SkipUnusableIdxs.Checked = false;
                        } else
                            errs.Add("Invalid value of parameter SKIP_UNUSABLE_INDEXES: " + value);
                        break;
                    // Unlike most parameters here, an empty TABLE_EXISTS_ACTION counts as invalid,
                    // and every choice is unchecked.
                    case "TABLE_EXISTS_ACTION":
                        if (value == "APPEND") {
                            rbParams_TblExists_Append.Checked = true;
                        } else if (value == "REPLACE") {
                            rbParams_TblExists_Replace.Checked = true;
                        } else if (value == "TRUNCATE") {
                            rbParams_TblExists_Truncate.Checked = true;
                        } else if (value == "SKIP") {
                            rbParams_TblExists_Skip.Checked = true;
                        } else {
                            rbParams_TblExists_Append.Checked = rbParams_TblExists_Replace.Checked = rbParams_TblExists_Truncate.Checked = rbParams_TblExists_Skip.Checked = false;
                            errs.Add("Invalid value of parameter TABLE_EXISTS_ACTION: " + value);
                        }
                        break;
                    // Each TABLESPACE_DATAFILE node adds one entry, so repeated nodes build a list
                    // rather than replacing one another.
                    case "TABLESPACE_DATAFILE":
                        ParamDataFile paramDataFile = new ParamDataFile(value);
                        paramDataFiles.Add(paramDataFile);
                        break;
                    case "TTS_FULL_CHECK":
                        if (value == string.Empty || value == "false") {
                            ckbParams_TTS_FullCheck.Checked = false;
                        } else if (value == "true") {
                            ckbParams_TTS_FullCheck.Checked = true;
                        } else
                            errs.Add("Invalid value of parameter TTS_FULL_CHECK: " + value);
                        break;
                    // USER_METADATA has three states: false gives unchecked, empty gives
                    // indeterminate (the cleared default), and true gives checked.
                    case "USER_METADATA":
                        if (value == "false") {
                            ckbParams_UserMeta.CheckState = CheckState.Unchecked;
                        } else if (value == string.Empty) {
                            ckbParams_UserMeta.CheckState = CheckState.Indeterminate;
                        } else if (value == "true") {
                            ckbParams_UserMeta.CheckState = CheckState.Checked;
                        } else
                            errs.Add("Invalid value of parameter USER_METADATA: " + value);
                        break;
                    case "DATA_OPTIONS":
                        int data_options;
                        // DATA_OPTIONS is a bit mask mapped onto three checkboxes through bits 1,
                        // 2 and 8. Non-numeric values and values outside 0..11 are reported and
                        // treated as 0, which clears all three. Example: 9 = 8 + 1 checks
                        // skip-constraint-errors and no-append-hint and clears XML-as-CLOB.
                        if (!int.TryParse(value, out data_options) || data_options < 0 || data_options > 11) {
                            errs.Add("Invalid value of parameter DATA_OPTIONS: " + value);
                            data_options = 0;
                        }
                        ckbParams_SkipConstrErrs.Checked = (data_options & 1) == 1;
                        ckbParams_XmlAsClob.Checked = (data_options & 2) == 2;
                        ckbParams_NoAppendHint.Checked = (data_options & 8) == 8;
                        break;
                    case "PARTITION_OPTIONS":
                        if (value == "NONE") {
                            rbParams_PartOpts_None.Checked = true;
                        } else if (value == "MERGE") {
                            rbParams_PartOpts_Merge.Checked = true;
                        } else if (value == "DEPARTITION") {
                            rbParams_PartOpts_Departition.Checked = true;
                        } else if (value == string.Empty) {
                            rbParams_PartOpts_Default.Checked = true;
                        } else
                            errs.Add("Invalid value of parameter PARTITION_OPTIONS: " + value);
                        break;
                    case "TRANSPORTABLE":
                        if (value == string.Empty || value == "NEVER") {
                            ckbParams_TTS_Always.Checked = false;
                        } else if (value == "ALWAYS") {
                            ckbParams_TTS_Always.Checked = true;
                        } else
                            errs.Add("Invalid value of parameter TRANSPORTABLE: " + value);
                        break;
                    case "ENCRYPTION":
                        if (value == "ENCRYPTED_COLUMNS_ONLY") {
                            rbEncrypt_Enc_Cols.Checked = true;
                        } else if (value == "ALL") {
                            rbEncrypt_Enc_All.Checked = true;
                        } else if (value == "DATA_ONLY") {
                            rbEncrypt_Enc_Data.Checked = true;
                        } else if (value == "METADATA_ONLY") {
                            rbEncrypt_Enc_Meta.Checked = true;
                        } else if (value == "NONE") {
                            rbEncrypt_Enc_None.Checked = true;
                        } else if (value == string.Empty) {
                            rbEncrypt_Enc_Default.Checked = true;
                        } else
                            errs.Add("Invalid value of parameter ENCRYPTION: " + value);
                        break;
                    case "ENCRYPTION_ALGORITHM":
                        if (value == string.Empty || value == "AES128") {
                            rbEncrypt_Alg_AES128.Checked = true;
                        } else if (value == "AES192") {
                            rbEncrypt_Alg_AES192.Checked = true;
                        } else if (value == "AES256") {
                            rbEncrypt_Alg_AES256.Checked = true;
                        } else
                            errs.Add("Invalid value of parameter ENCRYPTION_ALGORITHM: " + value);
                        break;
                    case "ENCRYPTION_MODE":
                        if (value == "TRANSPARENT") {
                            rbEncrypt_Mode_Trans.Checked = true;
                        } else if (value == "PASSWORD") {
                            rbEncrypt_Mode_Passwd.Checked = true;
                        } else if (value == "DUAL") {
                            rbEncrypt_Mode_Dual.Checked = true;
                        } else if (value == string.Empty) {
                            rbEncrypt_Mode_Default.Checked = true;
                        } else
                            errs.Add("Invalid value of parameter ENCRYPTION_MODE: " + value);
                        break;
                    case "ENCRYPTION_PASSWORD":
                        // The password text is copied into the box exactly as stored in the XML.
                        edtEncrypt_Passwd.Text = value;
                        break;
                    case "CLIENT_COMMAND":
                        break;
                    default:
                        errs.Add("Parameter name not recognized: " + name);
                        break;
                }
            }
            bsParamsDataFiles.ResumeBinding();
        }
    }
}
