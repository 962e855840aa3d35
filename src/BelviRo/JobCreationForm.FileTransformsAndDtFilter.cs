/*
 * Loads a job definition XML file and validates it against JobDefinition.xsd beside the
 * executable. It then sends the file either to the detailed editor or to one of four export/import
 * wizards, and it also fills wizard controls from the job element. Two editable lists live on the
 * form: metadata transforms (metaTransfs, bound through bsMetaTransfs) and data filters
 * (dataFilters, bound through bsDataFilters). Each transform edit rebuilds the MetadataTransforms
 * element under jobelm and re-evaluates item statuses. The details_changed methods rerun after
 * edits so each Add button's label and enabled state show whether the entry is new, changed or a
 * duplicate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Devart.Data.Oracle;
using System.Xml;
using System.Xml.Schema;
using ZenriLia;
using System.Web;

namespace BelviRo
{
    internal partial class JobCreationForm : Form
    {
        /// <summary>
        /// Parses and schema-validates the file, adds each problem to errs, and returns the
        /// JobDefinition element or null. Failure is judged by comparing errs.Count with its count
        /// on entry, so the caller may pass a list that already holds messages without causing a
        /// false failure.
        /// </summary>
        private XmlElement load_xml_from_file(string apj_file, List<string> errs)
        {
            JobDefinition jobdefn = null;
            XmlElement jobdefelm = null;
            string apj_file_name = Path.GetFileName(apj_file);

            // Only messages added after this point make the method return null.
            int base_errs = errs.Count;
            try
            {
                XmlDocument apj_doc = new XmlDocument();
                // The schema must sit beside the running executable; if it cannot be added, the
                // exception message is recorded by the catch below.
                string xsd = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "JobDefinition.xsd");
                XmlSchemaSet xsds = new XmlSchemaSet();
                xsds.Add(null, xsd);

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas = xsds;
                // Validation problems are collected rather than thrown, so one load can report
                // several of them, each as severity[line:position] message, for example
                // Error[12:5] followed by the parser text.
                settings.ValidationEventHandler += ((vsender, xargs) =>
                {
                    errs.Add(string.Format("{0}[{1}:{2}] {3}", xargs.Severity, xargs.Exception.LineNumber, xargs.Exception.LinePosition, xargs.Message));
                });
                var reader = XmlReader.Create(apj_file, settings);
                apj_doc.Load(reader);
                reader.Close();
                // Only the first JobDefinition under the root JobDefinitions element is used.
                jobdefelm = (XmlElement)apj_doc.SelectSingleNode("JobDefinitions/JobDefinition");
                if (jobdefelm == null)
                    errs.Add("JobDefinitions/JobDefinition was not found in " + apj_file_name);
            }
            catch (Exception x)
            {
                errs.Add(x.Message);
            }
            // Any new message, whether from validation, the missing element or an exception,
            // returns before jobdefelm is used, which also keeps a null jobdefelm from being
            // dereferenced below.
            if (errs.Count > base_errs)
                return null;

            // A missing or empty JobName is filled with a generated name in the loaded document
            // itself, so the element carries a name before verification runs.
            XmlNode namenode = jobdefelm.SelectSingleNode("JobName");
            if (namenode == null)
                namenode = jobdefelm.AppendChild(jobdefelm.OwnerDocument.CreateElement("JobName"));
            if (string.IsNullOrEmpty(namenode.InnerText))
                namenode.InnerText = Global.GenJobName();

            jobdefn = new JobDefinition();
            // VerifyDefinition adds its own messages to errs; when it fails the element is
            // withheld.
            if (!jobdefn.VerifyDefinition(jobdefelm, errs))
                return null;

            return jobdefelm;
        }

        /// <summary>
        /// Shows any load errors in a message box and stops; otherwise it hands the element to the
        /// detailed view or, for the wizard view, to the wizard matching its Operation and Mode.
        /// </summary>
        private void LoadFromFile(string apj_file)
        {
            List<string> errs = new List<string>();
            XmlElement apj_root = load_xml_from_file(apj_file, errs);
            StringBuilder sb = new StringBuilder();
            if (errs.Count > 0)
            {
                Global.Append2SB(sb, errs);
                MessageBox.Show(sb.ToString(), "There were problems loading " + Path.GetFileName(apj_file));
                return;
            }

            /* if the prev view is the wizard then stave off the inevitable "null" outcome */
            CurrPageType curr_type = currPageType == CurrPageType.Detailed ? CurrPageType.Detailed : (currPageType == CurrPageType.Wizard ? CurrPageType.Wizard : (lastPageType == LastPageType.Basic ? CurrPageType.Detailed : CurrPageType.Wizard));
            // curr_type is either Detailed or Wizard: the current page type is kept if it is one
            // of those, otherwise a last page type of Basic gives Detailed and anything else gives
            // Wizard.
            if (curr_type == CurrPageType.Detailed)
            {
                /* (command line has the last selected page */
                LoadFromXml(apj_root);
                // After loading, the refresh hook of whichever detailed tab is already selected is
                // rerun so that page shows the new element.
                if (wizPages.SelectedTab == pgCmdLine)
                    jcfPgOsCmd.Selected();
                else if (wizPages.SelectedTab == pgJobElm)
                    selected_pgJobElm();
                return;
            }
            else // CurrPageType.Wizard)
            {
                // Both checks run before reporting, so a file with an unsupported operation and an
                // unsupported mode gets two messages in one box.
                string op_value = Global.GetNodeText(apj_root, "Operation");
                string mode_value = Global.GetNodeText(apj_root, "Mode");

                if (op_value != "EXPORT" && op_value != "IMPORT")
                    errs.Add("Wizards do not support operation " + op_value + ", they only work for EXPORT and IMPORT");
                if (mode_value != "TABLE" && mode_value != "SCHEMA")
                    errs.Add("Wizards do not support " + mode_value + " mode, they only work for TABLE and SCHEMA");

                if (errs.Count > 0)
                {
                    Global.Append2SB(sb, errs);
                    MessageBox.Show(sb.ToString(), "Operation/Mode is not supported");
                    return;
                }

                // Once the checks above pass, only four combinations remain, so the final else is
                // IMPORT with SCHEMA. Each branch loads its wizard, selects its tree node and
                // repaints its page.
                if (op_value == "EXPORT" && mode_value == "TABLE")
                {
                    wzExpTable.LoadFromXml(apj_root);
                    trvJobCreationItems.SelectedNode = jciExpTbl;
                    pgWzExpTables.Refresh();
                }
                else if (op_value == "EXPORT" && mode_value == "SCHEMA")
                {
                    wzExpSchema.LoadFromXml(apj_root);
                    trvJobCreationItems.SelectedNode = jciExpSch;
                    pgWzExpSchemas.Refresh();
                }
                else if (op_value == "IMPORT" && mode_value == "TABLE")
                {
                    wzImpTable.LoadFromXml(apj_root);
                    trvJobCreationItems.SelectedNode = jciImpTbl;
                    pgWzImpTables.Refresh();
                }
                else
                {
                    wzImpSchema.LoadFromXml(apj_root);
                    trvJobCreationItems.SelectedNode = jciImpSch;
                    pgWzImpSchemas.Refresh();
                }
            }
        }
        /// <summary>
        /// Fills directory, dump and log controls from Files/File entries. With a LOG_FILE entry,
        /// that entry gives the directory and log name, and the dump name comes from an untyped
        /// File in the same directory, else the first untyped File, else empty. Without a log
        /// entry, the first untyped File gives directory and dump name, and the controls stay
        /// unchanged if there is none.
        /// </summary>
        internal void loadxml_files_helper(XmlElement parent, ComboBox dir_ctl, TextBox dmp_ctl, TextBox log_ctl)
        {
            XmlNode logfile_node = parent.SelectSingleNode("Files/File[Type='LOG_FILE']");
            if (logfile_node == null)
            {
                XmlNode file_node = parent.SelectSingleNode("Files/File[not(Type)]");
                if (file_node != null)
                {
                    dir_ctl.Text = Global.GetNodeText(file_node, "Directory");
                    dmp_ctl.Text = Global.GetNodeText(file_node, "Name");
                }
            }
            else
            {
                dir_ctl.Text = Global.GetNodeText(logfile_node, "Directory");
                log_ctl.Text = Global.GetNodeText(logfile_node, "Name");
                // Looks for an untyped File whose Directory text equals the directory just taken
                // from the log entry.
                XmlNode dumpfile_node = parent.SelectSingleNode("Files/File[Directory='" + dir_ctl.Text + "' and not(Type)]");
                if (dumpfile_node == null)
                {
                    XmlNode file_node = parent.SelectSingleNode("Files/File[not(Type)]");
                    dmp_ctl.Text = file_node == null ? string.Empty : Global.GetNodeText(file_node, "Name");
                }
                else
                {
                    dmp_ctl.Text = Global.GetNodeText(dumpfile_node, "Name");
                }
            }
        }
        /// <summary>
        /// Same lookup as the ComboBox overload, writing to a MultiColumnComboboxWithRefresh
        /// directory control instead.
        /// </summary>
        internal void loadxml_files_helper(XmlElement parent, MultiColumnComboboxWithRefresh dir_ctl, TextBox dmp_ctl, TextBox log_ctl)
        {
            XmlNode logfile_node = parent.SelectSingleNode("Files/File[Type='LOG_FILE']");
            if (logfile_node == null)
            {
                XmlNode file_node = parent.SelectSingleNode("Files/File[not(Type)]");
                if (file_node != null)
                {
                    dir_ctl.Text = Global.GetNodeText(file_node, "Directory");
                    dmp_ctl.Text = Global.GetNodeText(file_node, "Name");
                }
            }
            else
            {
                dir_ctl.Text = Global.GetNodeText(logfile_node, "Directory");
                log_ctl.Text = Global.GetNodeText(logfile_node, "Name");
                XmlNode dumpfile_node = parent.SelectSingleNode("Files/File[Directory='" + dir_ctl.Text + "' and not(Type)]");
                if (dumpfile_node == null)
                {
                    XmlNode file_node = parent.SelectSingleNode("Files/File[not(Type)]");
                    dmp_ctl.Text = file_node == null ? string.Empty : Global.GetNodeText(file_node, "Name");
                }
                else
                {
                    dmp_ctl.Text = Global.GetNodeText(dumpfile_node, "Name");
                }
            }
        }

        /// <summary>
        /// Compression is checked only for the exact value ALL, flashback only when a FLASHBACK_SCN
        /// parameter with value 0 exists, and estimate only for ESTIMATE_ONLY equal to true; XPath
        /// comparison is case sensitive, so a value of TRUE leaves estimate unchecked.
        /// </summary>
        internal void loadxml_wzexp_params_helper(XmlElement parent, CheckBox estimate_ctl, CheckBox flashback_ctl, CheckBox compress_ctl)
        {
            compress_ctl.Checked = Global.GetNodeText(parent, "Compression") == "ALL";
            flashback_ctl.Checked = !(parent.SelectSingleNode("Parameters/Parameter[Name='FLASHBACK_SCN' and Value='0']") == null);
            estimate_ctl.Checked = !(parent.SelectSingleNode("Parameters/Parameter[Name='ESTIMATE_ONLY' and Value='true']") == null);
        }
        /// <summary>
        /// A NetworkLink value selects the link source and shows its text; a null result selects
        /// the file source and clears the link box. The file controls are filled in both cases.
        /// </summary>
        internal void loadxml_wzimp_source_helper(XmlElement parent, RadioButton rbSrcLink, RadioButton rbSrcFile, ComboBox cbxDbLink, CheckBox ckbFlashback, ComboBox cbxDir, TextBox edtDmp, TextBox edtLog)
        {
            string dblink = Global.GetNodeNText(parent, "NetworkLink");
            if (dblink == null)
            {
                rbSrcFile.Checked = true;
                cbxDbLink.Text = string.Empty;
            }
            else
            {
                rbSrcLink.Checked = true;
                cbxDbLink.Text = dblink;
            }
            ckbFlashback.Checked = !(parent.SelectSingleNode("Parameters/Parameter[Name='FLASHBACK_SCN' and Value='0']") == null);
            loadxml_files_helper(parent, cbxDir, edtDmp, edtLog);
        }
        /// <summary>
        /// Overload for MultiColumnComboboxWithRefresh link and directory controls; the logic
        /// matches the ComboBox version.
        /// </summary>
        internal void loadxml_wzimp_source_helper(XmlElement parent, RadioButton rbSrcLink, RadioButton rbSrcFile, MultiColumnComboboxWithRefresh cbxDbLink, CheckBox ckbFlashback, MultiColumnComboboxWithRefresh cbxDir, TextBox edtDmp, TextBox edtLog)
        {
            string dblink = Global.GetNodeNText(parent, "NetworkLink");
            if (dblink == null)
            {
                rbSrcFile.Checked = true;
                cbxDbLink.Text = string.Empty;
            }
            else
            {
                rbSrcLink.Checked = true;
                cbxDbLink.Text = dblink;
            }
            ckbFlashback.Checked = !(parent.SelectSingleNode("Parameters/Parameter[Name='FLASHBACK_SCN' and Value='0']") == null);
            loadxml_files_helper(parent, cbxDir, edtDmp, edtLog);
        }
        /// <summary>
        /// Each option stays checked unless the file disables it explicitly, so a definition
        /// without these parameters shows rows, metadata and skip-unusable-indexes all checked.
        /// </summary>
        internal void loadxml_wzimp_params_helper(XmlElement parent, CheckBox ckbRData, CheckBox ckbMData, CheckBox ckbUIndx, CheckBox ckbCErrs)
        {
            ckbRData.Checked = Global.GetNodeNText(parent, "DataFilters/DataFilter[Name='INCLUDE_ROWS' and Value='false']") == null;
            ckbMData.Checked = Global.GetNodeNText(parent, "Parameters/Parameter[Name='INCLUDE_METADATA' and Value='false']") == null;
            ckbUIndx.Checked = Global.GetNodeNText(parent, "Parameters/Parameter[Name='SKIP_UNUSABLE_INDEXES' and Value='false']") == null;
            string data_options = Global.GetNodeText(parent, "Parameters/Parameter[Name='DATA_OPTIONS']/Value");
            int data_opts_num;
            // The last checkbox follows the low bit of a numeric DATA_OPTIONS value: 1 or 3 checks
            // it, while 2, an empty value or a non-numeric value leaves it unchecked.
            ckbCErrs.Checked = !string.IsNullOrEmpty(data_options) && int.TryParse(data_options, out data_opts_num) && (data_opts_num & 1) == 1;
        }
        /// <summary>
        /// Maps TABLE_EXISTS_ACTION to its radio button; a missing or unrecognised value selects
        /// the default button.
        /// </summary>
        internal void loadxml_wzimp_tbl_action_helper(XmlElement parent, RadioButton rbDflt, RadioButton rbTrnc, RadioButton rbRepl, RadioButton rbApnd, RadioButton rbSkip)
        {
            string skip_tbl_action = Global.GetNodeText(parent, "Parameters/Parameter[Name='TABLE_EXISTS_ACTION']/Value");
            switch (skip_tbl_action)
            {
                case "APPEND": rbApnd.Checked = true; break;
                case "REPLACE": rbRepl.Checked = true; break;
                case "SKIP": rbSkip.Checked = true; break;
                case "TRUNCATE": rbTrnc.Checked = true; break;
                default: rbDflt.Checked = true; break;
            }
        }

        #region Transforms tab methods -- generic name = Applicable Metadata Transforms (pgMdTransf_)
        /// <summary>
        /// Creates an empty transform list and binds it, so metaTransfs exists before find_transf
        /// or transf_modify_list run.
        /// </summary>
        private void init_pgMdTransf_tab()
        {
            metaTransfs = new MetaDataTransfs();
            bsMetaTransfs.DataSource = metaTransfs;
        }
        /// <summary>
        /// Builds sixteen object-type tables for the transform combo boxes, only after
        /// export_objects_flt exists, and only once because later calls return at the first check.
        /// For source a, tables a*4 to a*4+3 feed the PCTSPACE, SEGMENT_ATTRIBUTES, STORAGE and OID
        /// boxes in that order, matching filter_cbxMdTransf_ObjTypes.
        /// </summary>
        private void load_pgMdTransf_data()
        {
            if (export_objects_transf_flt != null) return;
            if (export_objects_flt == null) return;
            export_objects_transf_flt = new DataTable[16];
            for (int cnt = 0; cnt < export_objects_transf_flt.Length; cnt++)
            {
                export_objects_transf_flt[cnt] = new DataTable("TRANSF" + cnt);
                export_objects_transf_flt[cnt].Columns.Add("ObjPath");
                export_objects_transf_flt[cnt].Columns.Add("Comments");
                // Every table starts with an <all> row, which the transform code treats as a null
                // object type.
                export_objects_transf_flt[cnt].Rows.Add(new object[] { "<all>", "All applicable objects" });
            }
            for (int a = 0; a < 4; a++)
            {
                // Sources are every third entry starting at index 2: a from 0 to 3 reads tables 2,
                // 5, 8 and 11.
                DataTable src_tbl = export_objects_flt[a * 3 + 2];
                for (int rowi = 0; rowi < src_tbl.Rows.Count; rowi++)
                {
                    string obj_name = src_tbl.Rows[rowi]["ObjPath"].ToString();
                    if (obj_name == "<all>") continue;
                    // Wrapping the name in bars makes Contains match whole names only, so |INDEX|
                    // does not match inside |INDEXTYPE|.
                    string filtered = '|' + obj_name + '|';
                    if ("|CLUSTER|CONSTRAINT|INDEX|ROLLBACK_SEGMENT|TABLE|TABLESPACE|".Contains(filtered))
                        export_objects_transf_flt[a * 4].Rows.Add(new object[] { src_tbl.Rows[rowi][0], src_tbl.Rows[rowi][1] });
                    if ("|CLUSTER|CONSTRAINT|INDEX|ROLLBACK_SEGMENT|TABLE|TABLESPACE|".Contains(filtered))
                        export_objects_transf_flt[a * 4 + 1].Rows.Add(new object[] { src_tbl.Rows[rowi][0], src_tbl.Rows[rowi][1] });
                    // The third table of each group leaves out TABLESPACE, and the fourth takes
                    // only INDEXTYPE, TABLE and TYPE.
                    if ("|CLUSTER|CONSTRAINT|INDEX|ROLLBACK_SEGMENT|TABLE|".Contains(filtered))
                        export_objects_transf_flt[a * 4 + 2].Rows.Add(new object[] { src_tbl.Rows[rowi][0], src_tbl.Rows[rowi][1] });
                    if ("|INDEXTYPE|TABLE|TYPE|".Contains(filtered))
                        export_objects_transf_flt[a * 4 + 3].Rows.Add(new object[] { src_tbl.Rows[rowi][0], src_tbl.Rows[rowi][1] });
                }
            }
        }
        /// <summary>
        /// Points the four combo boxes at the table group for the job's Mode: TABLE and TABLESPACE
        /// share group 0, SCHEMA uses 4, FULL 8 and TRANSPORTABLE 12. For SCHEMA the boxes get
        /// tables 4 to 7, built from source index 5. An unknown or missing mode leaves the current
        /// data sources in place.
        /// </summary>
        private void filter_cbxMdTransf_ObjTypes()
        {
            if (export_objects_transf_flt == null || export_objects_flt == null) return;

            var mode_node = jobelm.SelectSingleNode("Mode");
            string mode = mode_node == null ? string.Empty : mode_node.InnerText;
            int group = mode == "TABLE" ? 0
                : mode == "TABLESPACE" ? 0
                : mode == "SCHEMA" ? 4
                : mode == "FULL" ? 8
                : mode == "TRANSPORTABLE" ? 12
                : -1;

            if (group < 0) return;
            cbxMdTransf_PctSpace.DataSource = export_objects_transf_flt[group];
            cbxMdTransf_SegAttr.DataSource = export_objects_transf_flt[group + 1];
            cbxMdTransf_Storage.DataSource = export_objects_transf_flt[group + 2];
            cbxMdTransf_OID.DataSource = export_objects_transf_flt[group + 3];
            cbxMdTransf_PctSpace.DisplayMember = cbxMdTransf_SegAttr.DisplayMember = cbxMdTransf_Storage.DisplayMember = cbxMdTransf_OID.DisplayMember = "ObjPath";
        }

        /// <summary>
        /// Refreshes the Enabled flag first so the panels follow the current Operation, then
        /// revalidates the inputs and reloads the combo sources.
        /// </summary>
        private void selected_pgMdTransf()
        {
            evalstatus_mdtransf();
            JobCreationItem jcimdtransf = (JobCreationItem)trvJobCreationItems.Nodes["[basic]"].Nodes["MdTransf"];
            bool enable = (jcimdtransf.Status & ItemStatus.Enabled) == ItemStatus.Enabled;
            pnlMdTransf_PctSpace.Enabled = pnlMdTransf_SegAttr.Enabled = pnlMdTransf_Storage.Enabled = pnlMdTransf_OID.Enabled = enable;
            pgMdTransf_filter_changed();
        }
        private void pgMdTransf_filter_changed()
        {
            pgMdTransf_details_changed();
            filter_cbxMdTransf_ObjTypes();
        }
        /// <summary>
        /// Linear search on filter name and object type together; a null obj_type matches only
        /// entries stored with a null type, which is how &lt;all&gt; entries are kept.
        /// </summary>
        private MetaDataTransf find_transf(string filter_name, string obj_type)
        {
            foreach (MetaDataTransf mdt in metaTransfs)
            {
                if (mdt.FilterName == filter_name && mdt.ObjType == obj_type)
                    return mdt;
            }
            return null;
        }
        /// <summary>
        /// Sets each section's Add button from the current inputs. PCTSPACE needs a whole number
        /// above zero, other than 100, that differs from any stored value for that type; for
        /// example, 50 against a stored 50 disables the button. The three checkbox sections show
        /// Add when no entry exists, Modify when the stored value agrees with the checkbox, and
        /// Remove otherwise, matching transf_modify_list, which removes an entry when the new value
        /// equals the stored one.
        /// </summary>
        private void pgMdTransf_details_changed()
        {
            bool enable_add = true;
            long pctspace_val;
            if (string.IsNullOrEmpty(edtMdTransf_PctSpace.Text.Trim()) || !long.TryParse(edtMdTransf_PctSpace.Text.Trim(), out pctspace_val))
            {
                edtMdTransf_PctSpace.BackColor = ContentsInvalid;
                enable_add = false;
            }
            else
            {
                // A value of 100 keeps the button off; in transf_modify_list, 100 is the value
                // that removes an existing PCTSPACE entry.
                enable_add = pctspace_val > 0 && pctspace_val != 100;
                if (enable_add)
                {
                    string obj_type = cbxMdTransf_PctSpace.Text.Trim();
                    // Blank or <all> is looked up as a null type, the key under which
                    // transf_modify_list stores such entries.
                    if (string.IsNullOrEmpty(obj_type) || obj_type == "<all>") obj_type = null;
                    MetaDataTransf mdt = find_transf("PCTSPACE", obj_type);
                    enable_add = mdt == null || mdt.ObjVal != pctspace_val.ToString();
                    // The label changes only while the button is enabled, so a disabled button
                    // keeps its earlier label.
                    if (enable_add) btnMdTransf_PctSpace_Add.Text = mdt == null ? "Add" : "Modify";
                }
            }
            btnMdTransf_PctSpace_Add.Enabled = enable_add;
            // The color follows enable_add, so a well-formed number that is 100 or equals the
            // stored value is also shown as invalid.
            edtMdTransf_PctSpace.BackColor = enable_add ? ContentsValid : ContentsInvalid;

            string _obj_type = cbxMdTransf_SegAttr.Text.Trim();
            if (string.IsNullOrEmpty(_obj_type) || _obj_type == "<all>") _obj_type = null;
            MetaDataTransf _mdt = find_transf("SEGMENT_ATTRIBUTES", _obj_type);
            if (_mdt == null)
            {
                btnMdTransf_SegAttr_Add.Text = "Add";
            }
            else
            {
                btnMdTransf_SegAttr_Add.Text = (_mdt.ObjVal == MdTransf_Emit && ckxMdTransf_SegAttr.Checked) || (_mdt.ObjVal == MdTransf_Suppress && !ckxMdTransf_SegAttr.Checked) ? "Modify" : "Remove";
            }

            _obj_type = cbxMdTransf_Storage.Text.Trim();
            if (string.IsNullOrEmpty(_obj_type) || _obj_type == "<all>") _obj_type = null;
            _mdt = find_transf("STORAGE", _obj_type);
            if (_mdt == null)
            {
                btnMdTransf_Storage_Add.Text = "Add";
            }
            else
            {
                btnMdTransf_Storage_Add.Text = (_mdt.ObjVal == MdTransf_Emit && ckxMdTransf_Storage.Checked) || (_mdt.ObjVal == MdTransf_Suppress && !ckxMdTransf_Storage.Checked) ? "Modify" : "Remove";
            }

            _obj_type = cbxMdTransf_OID.Text.Trim();
            if (string.IsNullOrEmpty(_obj_type) || _obj_type == "<all>") _obj_type = null;
            _mdt = find_transf("OID", _obj_type);
            if (_mdt == null)
            {
                btnMdTransf_OID_Add.Text = "Add";
                return;
            }
            else
            {
                btnMdTransf_OID_Add.Text = (_mdt.ObjVal == MdTransf_Emit && ckxMdTransf_OID.Checked) || (_mdt.ObjVal == MdTransf_Suppress && !ckxMdTransf_OID.Checked) ? "Modify" : "Remove";
            }
        }
        /// <summary>
        /// Rebuilds MetadataTransforms from scratch: existing elements of that name are removed,
        /// then one MetadataTransform per list entry is appended in list order. PCTSPACE writes its
        /// number, and the other filters write true for MdTransf_Emit and false for any other
        /// value. An empty list still leaves one empty MetadataTransforms element.
        /// </summary>
        private void transf_regenerate_xml()
        {
            XmlNodeList oldtransfs = jobelm.SelectNodes("MetadataTransforms");
            foreach (XmlNode node in oldtransfs)
                jobelm.RemoveChild(node);
            XmlNode transfs = jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("MetadataTransforms"));
            XmlElement mdtransf;
            foreach (MetaDataTransf mdt in metaTransfs)
            {
                mdtransf = (XmlElement)transfs.AppendChild(transfs.OwnerDocument.CreateElement("MetadataTransform"));
                merge_node(mdtransf, "Name", mdt.FilterName);
                merge_node(mdtransf, "Value", mdt.FilterName == "PCTSPACE" ? mdt.ObjVal.ToString() : mdt.ObjVal == MdTransf_Emit ? "true" : "false");
                merge_node(mdtransf, "ObjectType", mdt.ObjType);
            }
        }
        /// <summary>
        /// Applies one edit, then regenerates the XML and statuses. A blank or &lt;all&gt; type
        /// becomes null. For PCTSPACE, an unparsable or non-positive value returns without changing
        /// the list; otherwise a new key is added, an existing key is removed at 100 and updated
        /// for other values. For other filters, a new key is added, an existing key with the same
        /// value is removed as a toggle, and a different value replaces it.
        /// </summary>
        private void transf_modify_list(string filter_name, string obj_type, string obj_value)
        {
            if (string.IsNullOrEmpty(obj_type) || obj_type == "<all>")
                obj_type = null;
            MetaDataTransf mdt = find_transf(filter_name, obj_type);
            bsMetaTransfs.SuspendBinding();
            if (filter_name == "PCTSPACE")
            {
                long pct_val;
                if (!long.TryParse(obj_value, out pct_val) || pct_val <= 0) return;
                // Storing the parsed number normalizes the text, so 050 is stored as 50 and
                // matches pctspace_val.ToString() in later comparisons.
                string normalized = pct_val.ToString();
                if (mdt == null)
                {
                    mdt = new MetaDataTransf(filter_name, obj_type, normalized);
                    metaTransfs.Add(mdt);
                }
                else if (pct_val == 100)
                {
                    metaTransfs.Remove(mdt);
                }
                else
                {
                    mdt.ObjVal = normalized;
                    // Changing a property in place does not refresh the bound row, so the row at
                    // its index is reset to show the new value.
                    int itemindex = bsMetaTransfs.IndexOf(mdt);
                    if (itemindex != -1)
                        bsMetaTransfs.ResetItem(itemindex);
                }
            }
            else if (mdt == null)
            {
                mdt = new MetaDataTransf(filter_name, obj_type, obj_value);
                metaTransfs.Add(mdt);
            }
            else if (mdt.ObjVal == obj_value)
            {
                metaTransfs.Remove(mdt);
            }
            else
            {
                mdt.ObjVal = obj_value;
                int itemindex = bsMetaTransfs.IndexOf(mdt);
                if (itemindex != -1)
                    bsMetaTransfs.ResetItem(itemindex);
            }
            bsMetaTransfs.ResumeBinding();
            transf_regenerate_xml();
            EvaluateAllStatuses();
        }
        /// <summary>
        /// Each Add handler passes the section's current inputs to transf_modify_list, then
        /// recomputes button states because the list has just changed.
        /// </summary>
        private void btnMdTransf_btnAdd_PctSpace_clicked()
        {
            transf_modify_list("PCTSPACE", cbxMdTransf_PctSpace.Text.Trim(), edtMdTransf_PctSpace.Text.Trim());
            pgMdTransf_details_changed();
        }
        private void btnMdTransf_btnAdd_SegAttr_clicked()
        {
            // A checked box sends MdTransf_Suppress and an unchecked one sends MdTransf_Emit.
            transf_modify_list("SEGMENT_ATTRIBUTES", cbxMdTransf_SegAttr.Text.Trim(), ckxMdTransf_SegAttr.Checked ? MdTransf_Suppress : MdTransf_Emit);
            pgMdTransf_details_changed();
        }
        private void btnMdTransf_btnAdd_Storage_clicked()
        {
            transf_modify_list("STORAGE", cbxMdTransf_Storage.Text.Trim(), ckxMdTransf_Storage.Checked ? MdTransf_Suppress : MdTransf_Emit);
            pgMdTransf_details_changed();
        }
        private void btnMdTransf_btnAdd_OID_clicked()
        {
            transf_modify_list("OID", cbxMdTransf_OID.Text.Trim(), ckxMdTransf_OID.Checked ? MdTransf_Suppress : MdTransf_Emit);
            pgMdTransf_details_changed();
        }
        /// <summary>
        /// Clears both the typed text and the selection so the box is blank, which the transform
        /// code reads as &lt;all&gt;.
        /// </summary>
        private void clear_cbx(ComboBox cbx)
        {
            cbx.Text = string.Empty;
            cbx.SelectedIndex = -1;
        }
        /// <summary>
        /// Clear handlers reset one section's inputs and recompute the button states; the list
        /// itself is not touched.
        /// </summary>
        private void btnMdTransf_btnClear_PctSpace_clicked()
        {
            edtMdTransf_PctSpace.Text = string.Empty;
            clear_cbx(cbxMdTransf_PctSpace);
            pgMdTransf_details_changed();
        }
        private void btnMdTransf_btnClear_SegAttr_clicked()
        {
            ckxMdTransf_SegAttr.Checked = false;
            clear_cbx(cbxMdTransf_SegAttr);
            pgMdTransf_details_changed();
        }
        private void btnMdTransf_btnClear_Storage_clicked()
        {
            ckxMdTransf_Storage.Checked = false;
            clear_cbx(cbxMdTransf_Storage);
            pgMdTransf_details_changed();
        }
        private void btnMdTransf_btnClear_OID_clicked()
        {
            ckxMdTransf_OID.Checked = false;
            clear_cbx(cbxMdTransf_OID);
            pgMdTransf_details_changed();
        }
        /// <summary>
        /// Runs after grid rows are removed: it rebuilds the XML from metaTransfs and refreshes
        /// statuses and button labels.
        /// </summary>
        private void pgMdTransf_grid_rows_removed()
        {
            transf_regenerate_xml();
            EvaluateAllStatuses();
            pgMdTransf_details_changed();
        }
        /// <summary>
        /// Copies the selected grid row back into its section's inputs, showing a null type as
        /// &lt;all&gt;, so it can be edited or removed. Indexes outside metaTransfs are ignored.
        /// </summary>
        private void pgMdTransf_grid_currow_changed(int row_index)
        {
            if (row_index < 0 || row_index >= metaTransfs.Count) return;
            MetaDataTransf mdt = (MetaDataTransf)dgvMdTransf.Rows[row_index].DataBoundItem;
            switch (mdt.FilterName)
            {
                case "PCTSPACE": edtMdTransf_PctSpace.Text = mdt.ObjVal; cbxMdTransf_PctSpace.Text = mdt.ObjType ?? "<all>"; break;
                case "SEGMENT_ATTRIBUTES": ckxMdTransf_SegAttr.Checked = (mdt.ObjVal == MdTransf_Suppress); cbxMdTransf_SegAttr.Text = mdt.ObjType ?? "<all>"; break;
                case "STORAGE": ckxMdTransf_Storage.Checked = (mdt.ObjVal == MdTransf_Suppress); cbxMdTransf_Storage.Text = mdt.ObjType ?? "<all>"; break;
                case "OID": ckxMdTransf_OID.Checked = (mdt.ObjVal == MdTransf_Suppress); cbxMdTransf_OID.Text = mdt.ObjType ?? "<all>"; break;
            }
            pgMdTransf_details_changed();
        }

        /// <summary>
        /// Turns the Enabled flag on only for IMPORT and SQL_FILE and off for everything else,
        /// including a missing Operation. It returns whether the status differs from its value on
        /// entry.
        /// </summary>
        private bool evalstatus_mdtransf()
        {
            JobCreationItem jitransf = (JobCreationItem)trvJobCreationItems.Nodes["[basic]"].Nodes["MdTransf"];
            ItemStatus status = jitransf.Status;

            var op_node = jobelm.SelectSingleNode("Operation");
            string operation = op_node == null ? string.Empty : op_node.InnerText;
            bool appl_op = operation == "IMPORT" || operation == "SQL_FILE";

            if (appl_op)
                jitransf.Status |= ItemStatus.Enabled;
            else
                jitransf.Status &= ~ItemStatus.Enabled;
            return status != jitransf.Status;
        }

        #endregion Metadata Transforms tab methods -- generic name = Applicable Metadata Transforms (pgMdTransf_)

        #region Data filters functions -- generic name Additional Data Filters (pgDtFilter_)
        /// <summary>
        /// Creates an empty data filter list and binds it to the grid source.
        /// </summary>
        private void init_pgDtFilters_tab()
        {
            dataFilters = new DataFilters();
            bsDataFilters.DataSource = dataFilters;
        }
        private void load_pgDtFilter_data()
        {
            if (conn == null || (conn.State & ConnectionState.Open) == 0) return;
        }

        /// <summary>
        /// The data filter inputs are usable only for EXPORT or IMPORT outside TRANSPORTABLE mode.
        /// The three value boxes keep the filter-specific state set by pgDtFilter_filter_changed
        /// and can only be turned off here, so that call has to come first.
        /// </summary>
        private void selected_pgDtFilter()
        {
            filter_cbxMdFilter_ObjTypes();
            pgDtFilter_filter_changed();

            string op_node_value = Global.GetNodeText(jobelm, "Operation");
            string mode_node_value = Global.GetNodeText(jobelm, "Mode");
            bool enable_action = (op_node_value == "EXPORT" || op_node_value == "IMPORT") && mode_node_value != "TRANSPORTABLE";
            cbxDtFilter_Names.Enabled = edtDtFilter_Schema.Enabled = edtDtFilter_Table.Enabled = enable_action;
            btnDtFilter_Add.Enabled = btndtFilter_Clear.Enabled = enable_action;
            edtDtFilter_PartExpr.Enabled = enable_action && edtDtFilter_PartExpr.Enabled;
            edtDtFilter_SamplePcnt.Enabled = enable_action && edtDtFilter_SamplePcnt.Enabled;
            edtDtFilter_Val.Enabled = enable_action && edtDtFilter_Val.Enabled;
        }
        /// <summary>
        /// Enables only the value box the chosen filter uses, then rechecks the inputs and the
        /// value syntax.
        /// </summary>
        private void pgDtFilter_filter_changed()
        {
            string name = cbxDtFilter_Names.Text.Trim();
            edtDtFilter_PartExpr.Enabled = name == "PARTITION_EXPR";
            edtDtFilter_SamplePcnt.Enabled = name == "SAMPLE";
            edtDtFilter_Val.Enabled = name == "PARTITION_LIST" || name == "SUBQUERY";
            pgDtFilter_details_changed();
            pgDtFilter_verify_val();
        }
        /// <summary>
        /// Matches on filter, schema and table together, so one filter name can have one entry per
        /// schema and table pair.
        /// </summary>
        private DataFilter find_data_filter(string flt, string sch, string tbl)
        {
            foreach (DataFilter df in dataFilters)
            {
                if (df.FilterName == flt && df.ObjSchema == sch && df.ObjTable == tbl)
                    return df;
            }
            return null;
        }
        private void pgDtFilter_val_changed()
        {
            pgDtFilter_details_changed();
            pgDtFilter_verify_val();
        }
        /// <summary>
        /// Runs only while Add is still enabled. A PARTITION_LIST value goes through the tokenizer,
        /// which can mark parts of the text, and any non-zero result turns Add off. Other filters
        /// pass the whole text range to MarkText. The TextChanged handler is detached in between so
        /// changes made while marking do not raise it.
        /// </summary>
        private void pgDtFilter_verify_val()
        {
            if (btnDtFilter_Add.Enabled)
            {
                int rc = 0;
                string filter_name = cbxDtFilter_Names.Text.Trim();
                edtDtFilter_Val.TextChanged -= new EventHandler(edtDtFilter_Val_TextChanged);
                if (filter_name == "PARTITION_LIST")
                {
                    // The shared token list is emptied before and after tokenizing so no tokens
                    // from this check are left behind.
                    MdFilter_Tokens.Clear();
                    string val = edtDtFilter_Val.Text;
                    rc = Tokenizer.Tokenize(val, MdFilter_Tokens, edtDtFilter_Val.MarkText);
                    MdFilter_Tokens.Clear();
                }
                else
                {
                    edtDtFilter_Val.MarkText(0, edtDtFilter_Val.TextLength - 1, true);
                }
                edtDtFilter_Val.TextChanged += new EventHandler(edtDtFilter_Val_TextChanged);
                btnDtFilter_Add.Enabled = rc == 0;
            }
        }
        /// <summary>
        /// Starts with Add enabled and turns it off with the reason shown as its label. A schema
        /// without a table is rejected first. Row filters need no value; PARTITION_EXPR, SAMPLE,
        /// PARTITION_LIST and SUBQUERY need their box filled, and SAMPLE must be a whole number of
        /// zero or more. An unrecognised name asks for a filter to be chosen.
        /// </summary>
        private void pgDtFilter_details_changed()
        {
            string filter_name = cbxDtFilter_Names.Text.Trim();
            string obj_schema = edtDtFilter_Schema.Text.Trim();
            string obj_table = edtDtFilter_Table.Text.Trim();
            string obj_value = null;
            btnDtFilter_Add.Enabled = true;
            if (!string.IsNullOrEmpty(obj_schema) && string.IsNullOrEmpty(obj_table))
            {
                btnDtFilter_Add.Enabled = false;
                btnDtFilter_Add.Text = "No Table";
            }
            else
            {
                switch (filter_name)
                {
                    case "INCLUDE_ROWS":
                    case "EXCLUDE_ROWS":
                        obj_value = null;
                        break;
                    case "PARTITION_EXPR":
                        obj_value = edtDtFilter_PartExpr.Text.Trim();
                        if (string.IsNullOrEmpty(obj_value))
                        {
                            btnDtFilter_Add.Enabled = false;
                            btnDtFilter_Add.Text = "No Expression";
                        }
                        break;
                    case "SAMPLE":
                        int sample_val;
                        obj_value = edtDtFilter_SamplePcnt.Text.Trim();
                        if (string.IsNullOrEmpty(obj_value))
                        {
                            btnDtFilter_Add.Enabled = false;
                            btnDtFilter_Add.Text = "No Percentage";
                        }
                        else if (!int.TryParse(obj_value, out sample_val) || sample_val < 0)
                        {
                            btnDtFilter_Add.Enabled = false;
                            btnDtFilter_Add.Text = "Invalid percentage";
                        }
                        break;
                    case "PARTITION_LIST":
                    case "SUBQUERY":
                        obj_value = edtDtFilter_Val.Text.Trim();
                        if (string.IsNullOrEmpty(obj_value))
                        {
                            btnDtFilter_Add.Enabled = false;
                            btnDtFilter_Add.Text = "No Value";
                        }
                        break;
                    default:
                        btnDtFilter_Add.Enabled = false;
                        btnDtFilter_Add.Text = "Choose filter";
                        break;
                }
                // When the inputs pass, an existing entry for the same filter, schema and table
                // gives Modify, or Duplicate when its value is unchanged; for row filters
                // obj_value is null, so it matches a stored null value.
                if (btnDtFilter_Add.Enabled)
                {
                    DataFilter df = find_data_filter(filter_name, obj_schema, obj_table);
                    if (df == null) btnDtFilter_Add.Text = "Add";
                    else if (obj_value == df.ObjValue)
                    {
                        btnDtFilter_Add.Enabled = false;
                        btnDtFilter_Add.Text = "Duplicate";
                    }
                    else btnDtFilter_Add.Text = "Modify";
                }
            }
        }

        private string normalize_part_list(string list)
        {
            return list;
        }


        #endregion Data filters functions -- generic name Additional Data Filters (pgDtFilter_)
    }
}
