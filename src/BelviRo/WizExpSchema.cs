/*
 * Builds the schema-mode export page of a job creation wizard and converts its settings to and
 * from an XML job definition. The page keeps references to controls owned by the job creation form
 * and wires their events, so that edits re-run validation and switch the form's Done button on or
 * off. GetXml rebuilds one reusable JobDefinition element on every call, adding the operation and
 * mode, optional compression, files, metadata filters and parameters, and dropping any group that
 * ends up empty. LoadFromXml does the reverse: it calls Clear first, then fills the fields and
 * ticks one exclusion checkbox for each token it recognises. Selected reads the compression flag
 * that LoadData computes; until LoadData runs, that flag stays true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using ZenriLia;

namespace BelviRo
{
    /// <summary>
    /// Holds no controls of its own. Every control is passed in by the creator, and the page only
    /// reads them, writes them and subscribes to their events.
    /// </summary>
    class WizExpSchema : JobCreationFormPage
    {
        /// <summary>
        /// Owner form that supplies the directory and schema tables, the list picker, the XML load
        /// helpers and the Done button this page enables.
        /// </summary>
        private JobCreationForm jobCreationForm;

        // References to form controls that hold user input
        private MultiColumnComboboxWithRefresh cbxExpSch_DmpDir;
        private TextBoxForList edtExpSch_Objs;
        private TextBox edtExpSch_DmpName;
        private TextBox edtExpSch_LogName;
        private CheckBox ckbExpSch_XTable;
        private CheckBox ckbExpSch_XIndex;
        private CheckBox ckbExpSch_XCluster;
        private CheckBox ckbExpSch_XMView;
        private CheckBox ckbExpSch_XMvLog;
        private CheckBox ckbExpSch_XConsAll;
        private CheckBox ckbExpSch_XConsRef;
        private CheckBox ckbExpSch_XStats;
        private CheckBox ckbExpSch_XUser;
        private CheckBox ckbExpSch_XGrant;
        private CheckBox ckbExpSch_XFunc;
        private CheckBox ckbExpSch_XProc;
        private CheckBox ckbExpSch_XPkg;
        private CheckBox ckbExpSch_XTrig;
        private CheckBox ckbExpSch_XType;
        private CheckBox ckbExpSch_XView;
        private CheckBox ckbExpSch_XSeq;
        private CheckBox ckbExpSch_XSyn;
        private CheckBox ckbExpSch_XDbLnk;
        private CheckBox ckbExpSch_XJob;
        private Button btnExpSch_CkbAll;
        private Button btnExpSch_CkbNon;
        private Button btnExpSch_CkbInv;
        private CheckBox ckbExpSch_CmprsData;
        private CheckBox ckbExpSch_FlashBack;
        private CheckBox ckbExpSch_EstOnly;

        private Button btnExpSch_PickSchemas;

        /// <summary>
        /// The same element is emptied and refilled by every GetXml call, so a caller that kept an
        /// earlier result will see it change.
        /// </summary>
        private XmlElement jobelm;

        /// <summary>
        /// Result of the last verify_all_details run, exposed through Valid. It stays false until
        /// the first DetailsChanged call, for example from Clear.
        /// </summary>
        private bool valid = false;

        /// <summary>
        /// The twenty object-type exclusion checkboxes that the All, None and Invert buttons act
        /// on. The compression, flashback and estimate-only boxes are not in it, so those buttons
        /// leave them alone.
        /// </summary>
        private CheckBox[] ckbs;

        /// <summary>
        /// Shared by verify_objs, which clears and refills it on every validation, and PickSchemas,
        /// which tokenizes into it without clearing first.
        /// </summary>
        SortedList<string, object> tokens = new SortedList<string, object>();

        /// <summary>
        /// Decided in LoadData from the database version and applied to the compression checkbox in
        /// Selected.
        /// </summary>
        bool compr_data_enabled = true;

        public WizExpSchema(JobCreationForm jobCreationForm,
            TextBoxForList edtExpSch_Objs,
            MultiColumnComboboxWithRefresh cbxExpSch_DmpDir,
            TextBox edtExpSch_DmpName,
            TextBox edtExpSch_LogName,
            CheckBox ckbExpSch_XTable,
            CheckBox ckbExpSch_XIndex,
            CheckBox ckbExpSch_XCluster,
            CheckBox ckbExpSch_XMView,
            CheckBox ckbExpSch_XMvLog,
            CheckBox ckbExpSch_XConsAll,
            CheckBox ckbExpSch_XConsRef,
            CheckBox ckbExpSch_XStats,
            CheckBox ckbExpSch_XUser,
            CheckBox ckbExpSch_XGrant,
            CheckBox ckbExpSch_XFunc,
            CheckBox ckbExpSch_XProc,
            CheckBox ckbExpSch_XPkg,
            CheckBox ckbExpSch_XTrig,
            CheckBox ckbExpSch_XType,
            CheckBox ckbExpSch_XView,
            CheckBox ckbExpSch_XSeq,
            CheckBox ckbExpSch_XSyn,
            CheckBox ckbExpSch_XDbLnk,
            CheckBox ckbExpSch_XJob,
            Button btnExpSch_CkbAll,
            Button btnExpSch_CkbNon,
            Button btnExpSch_CkbInv,
            CheckBox ckbExpSch_CmprsData,
            CheckBox ckbExpSch_FlashBack,
            CheckBox ckbExpSch_EstOnly,
            Button btnExpSch_PickSchemas)
        {
            this.jobCreationForm = jobCreationForm;

            this.edtExpSch_Objs = edtExpSch_Objs;
            this.cbxExpSch_DmpDir = cbxExpSch_DmpDir;
            this.edtExpSch_DmpName = edtExpSch_DmpName;
            this.edtExpSch_LogName = edtExpSch_LogName;
            this.ckbExpSch_XTable = ckbExpSch_XTable;
            this.ckbExpSch_XIndex = ckbExpSch_XIndex;
            this.ckbExpSch_XCluster = ckbExpSch_XCluster;
            this.ckbExpSch_XMView = ckbExpSch_XMView;
            this.ckbExpSch_XMvLog = ckbExpSch_XMvLog;
            this.ckbExpSch_XConsAll = ckbExpSch_XConsAll;
            this.ckbExpSch_XConsRef = ckbExpSch_XConsRef;
            this.ckbExpSch_XStats = ckbExpSch_XStats;
            this.ckbExpSch_XUser = ckbExpSch_XUser;
            this.ckbExpSch_XGrant = ckbExpSch_XGrant;
            this.ckbExpSch_XFunc = ckbExpSch_XFunc;
            this.ckbExpSch_XProc = ckbExpSch_XProc;
            this.ckbExpSch_XPkg = ckbExpSch_XPkg;
            this.ckbExpSch_XTrig = ckbExpSch_XTrig;
            this.ckbExpSch_XType = ckbExpSch_XType;
            this.ckbExpSch_XView = ckbExpSch_XView;
            this.ckbExpSch_XSeq = ckbExpSch_XSeq;
            this.ckbExpSch_XSyn = ckbExpSch_XSyn;
            this.ckbExpSch_XDbLnk = ckbExpSch_XDbLnk;
            this.ckbExpSch_XJob = ckbExpSch_XJob;
            this.btnExpSch_CkbAll = btnExpSch_CkbAll;
            this.btnExpSch_CkbNon = btnExpSch_CkbNon;
            this.btnExpSch_CkbInv = btnExpSch_CkbInv;
            this.ckbExpSch_CmprsData = ckbExpSch_CmprsData;
            this.ckbExpSch_FlashBack = ckbExpSch_FlashBack;
            this.ckbExpSch_EstOnly = ckbExpSch_EstOnly;
            this.btnExpSch_PickSchemas = btnExpSch_PickSchemas;

            // Order matches GetXml's exclusion order, but only SetCheckBoxes and InvertCheckBoxes
            // use this array.
            this.ckbs =
              new CheckBox[] {
                  ckbExpSch_XTable,
                  ckbExpSch_XIndex,
                  ckbExpSch_XCluster,
                  ckbExpSch_XMView,
                  ckbExpSch_XMvLog,
                  ckbExpSch_XConsAll,
                  ckbExpSch_XConsRef,
                  ckbExpSch_XStats,
                  ckbExpSch_XUser,
                  ckbExpSch_XGrant,
                  ckbExpSch_XFunc,
                  ckbExpSch_XProc,
                  ckbExpSch_XPkg,
                  ckbExpSch_XTrig,
                  ckbExpSch_XType,
                  ckbExpSch_XView,
                  ckbExpSch_XSeq,
                  ckbExpSch_XSyn,
                  ckbExpSch_XDbLnk,
                  ckbExpSch_XJob
              };

            // Wire event handlers to fields
            edtExpSch_Objs.TextChanged += edtExpSch_Objs_TextChanged;
            // Of the exclusion checkboxes only XConsAll is wired, because DetailsChanged enables
            // or disables XConsRef from it. The other exclusion boxes feed only GetXml.
            ckbExpSch_XConsAll.CheckedChanged += delegate(object sender, EventArgs e) { this.DetailsChanged(sender); };
            ckbExpSch_FlashBack.CheckedChanged += delegate(object sender, EventArgs e) { this.DetailsChanged(sender); };
            ckbExpSch_CmprsData.CheckedChanged += delegate(object sender, EventArgs e) { this.DetailsChanged(sender); };
            ckbExpSch_EstOnly.CheckedChanged += delegate(object sender, EventArgs e) { this.DetailsChanged(sender); };
            edtExpSch_DmpName.TextChanged += delegate(object sender, EventArgs e) { this.DetailsChanged(sender); };
            edtExpSch_LogName.TextChanged += delegate(object sender, EventArgs e) { this.DetailsChanged(sender); };

            btnExpSch_CkbAll.Click += delegate(object sender, EventArgs e) { this.SetCheckBoxes(true); };
            btnExpSch_CkbNon.Click += delegate(object sender, EventArgs e) { this.SetCheckBoxes(false); };
            btnExpSch_CkbInv.Click += delegate(object sender, EventArgs e) { this.InvertCheckBoxes(); };
            btnExpSch_PickSchemas.Click += delegate(object sender, EventArgs e) { this.PickSchemas(); };

            cbxExpSch_DmpDir.ValueChanged += delegate(object sender, EventArgs e) { this.DetailsChanged(sender); };
            // The refresh action asks the owner form to repopulate the combo's own table in place.
            cbxExpSch_DmpDir.ReloadData += delegate(object sender, EventArgs e) { jobCreationForm.load_oracle_directories(cbxExpSch_DmpDir.Table); };

            cbxExpSch_DmpDir.RefreshButtonVisible = true;
            cbxExpSch_DmpDir.RefreshButtonVisible = true;

            // Construct an XML document holding the job definition element.
            XmlDocument xd = new XmlDocument();
            // AppendChild returns the node it appended, so the chain appends the root to the
            // document and JobDefinition to the root, leaving jobelm pointing at JobDefinition.
            XmlElement rootelm = xd.CreateElement("JobDefinitions");
            XmlElement jde = xd.CreateElement("JobDefinition");
            jobelm = (XmlElement)xd.AppendChild(rootelm).AppendChild(jde);
        }

        /// <summary>
        /// Kept as a named method rather than an anonymous delegate so that verify_objs can detach
        /// and reattach exactly this handler.
        /// </summary>
        private void edtExpSch_Objs_TextChanged(object sender, EventArgs e)
        {
            DetailsChanged(sender);
        }

        public void InitNewJob()
        {
            // Binds the combo to the owner's directory table and shows its "Directory" column.
            cbxExpSch_DmpDir.Table = jobCreationForm.oraDirsDataTable;
            cbxExpSch_DmpDir.DisplayMember = "Directory";
        }

        public void LoadData()
        {
            // Compression is allowed when the version is unknown (null) or passes the GE(1101)
            // check. LoadData also ticks the box whenever compression is allowed.
            compr_data_enabled = jobCreationForm.dbvers == null || jobCreationForm.dbvers.GE(1101);
            ckbExpSch_CmprsData.Checked = compr_data_enabled;
        }

        public void Selected()
        {
            ckbExpSch_CmprsData.Enabled = compr_data_enabled;
        }

        public XmlElement GetXml()
        {
            // RemoveAll drops every child and attribute, so repeated calls never pile up duplicate
            // nodes.
            jobelm.RemoveAll();

            Global.MergeNode(jobelm, "Operation", "EXPORT");
            Global.MergeNode(jobelm, "Mode", "SCHEMA");
            // Disabled means unsupported by the database version, so a ticked but disabled box
            // adds nothing.
            if (ckbExpSch_CmprsData.Enabled && ckbExpSch_CmprsData.Checked) Global.MergeNode(jobelm, "Compression", "ALL");

            XmlElement flilst = (XmlElement)jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("Files"));

            XmlElement flelm;

            // A dump file entry needs estimate-only off and both the directory and the dump name
            // non-blank after trimming. With estimate-only on, only the log file entry can appear.
            if (!ckbExpSch_EstOnly.Checked && cbxExpSch_DmpDir.Text.Trim().Length > 0 && edtExpSch_DmpName.Text.Trim().Length > 0)
            {
                flelm = (XmlElement)flilst.AppendChild(flilst.OwnerDocument.CreateElement("File"));
                Global.MergeNode(flelm, "Directory", cbxExpSch_DmpDir.Text);
                Global.MergeNode(flelm, "Name", edtExpSch_DmpName.Text);
            }
            // The log entry ignores estimate-only and needs only a non-blank directory and log
            // name. It shares the dump file's directory.
            if (cbxExpSch_DmpDir.Text.Trim().Length > 0 && edtExpSch_LogName.Text.Trim().Length > 0)
            {
                flelm = (XmlElement)flilst.AppendChild(flilst.OwnerDocument.CreateElement("File"));
                Global.MergeNode(flelm, "Directory", cbxExpSch_DmpDir.Text);
                Global.MergeNode(flelm, "Name", edtExpSch_LogName.Text);
                Global.MergeNode(flelm, "Type", "LOG_FILE");
            }
            // An empty Files element is removed, so the job definition omits the group entirely.
            if (!flilst.HasChildNodes) jobelm.RemoveChild(flilst);

            XmlElement mtlst = (XmlElement)jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("MetadataFilters"));
            // Blank or whitespace-only text adds no SCHEMA_LIST filter. Otherwise the raw text is
            // normalized by Tokenizer before storing.
            if (!String.IsNullOrEmpty(edtExpSch_Objs.Text.Trim()))
            {
                XmlElement mtflt = (XmlElement)mtlst.AppendChild(mtlst.OwnerDocument.CreateElement("MetadataFilter"));
                Global.MergeNode(mtflt, "Name", "SCHEMA_LIST");
                Global.MergeNode(mtflt, "Value", Tokenizer.NormalizeForDataPump(edtExpSch_Objs.Text));
            }
            // Every selected type is prefixed with ", " and the first two characters are cut off
            // later. For example, TABLE and INDEX give ", 'TABLE', 'INDEX'", and ToString(2, 18 -
            // 2) yields "'TABLE', 'INDEX'".
            StringBuilder sb5 = new StringBuilder();
            if (ckbExpSch_XTable.Enabled && ckbExpSch_XTable.Checked) sb5.Append(", ").Append("'TABLE'");
            if (ckbExpSch_XIndex.Enabled && ckbExpSch_XIndex.Checked) sb5.Append(", ").Append("'INDEX'");
            if (ckbExpSch_XCluster.Enabled && ckbExpSch_XCluster.Checked) sb5.Append(", ").Append("'CLUSTER'");
            if (ckbExpSch_XMView.Enabled && ckbExpSch_XMView.Checked) sb5.Append(", ").Append("'MATERIALIZED_VIEW'");
            if (ckbExpSch_XMvLog.Enabled && ckbExpSch_XMvLog.Checked) sb5.Append(", ").Append("'MATERIALIZED_VIEW_LOG'");
            if (ckbExpSch_XConsAll.Enabled && ckbExpSch_XConsAll.Checked) sb5.Append(", ").Append("'CONSTRAINT'");
            // XConsRef is disabled while XConsAll is ticked, so REF_CONSTRAINT is then never
            // emitted even if its box stays checked.
            if (ckbExpSch_XConsRef.Enabled && ckbExpSch_XConsRef.Checked) sb5.Append(", ").Append("'REF_CONSTRAINT'");
            if (ckbExpSch_XStats.Enabled && ckbExpSch_XStats.Checked) sb5.Append(", ").Append("'STATISTICS'");
            if (ckbExpSch_XUser.Enabled && ckbExpSch_XUser.Checked) sb5.Append(", ").Append("'USER'");
            if (ckbExpSch_XGrant.Enabled && ckbExpSch_XGrant.Checked) sb5.Append(", ").Append("'GRANT'");
            if (ckbExpSch_XFunc.Enabled && ckbExpSch_XFunc.Checked) sb5.Append(", ").Append("'FUNCTION'");
            if (ckbExpSch_XProc.Enabled && ckbExpSch_XProc.Checked) sb5.Append(", ").Append("'PROCEDURE'");
            if (ckbExpSch_XPkg.Enabled && ckbExpSch_XPkg.Checked) sb5.Append(", ").Append("'PACKAGE'");
            if (ckbExpSch_XTrig.Enabled && ckbExpSch_XTrig.Checked) sb5.Append(", ").Append("'TRIGGER'");
            if (ckbExpSch_XType.Enabled && ckbExpSch_XType.Checked) sb5.Append(", ").Append("'TYPE'");
            if (ckbExpSch_XView.Enabled && ckbExpSch_XView.Checked) sb5.Append(", ").Append("'VIEW'");
            if (ckbExpSch_XSeq.Enabled && ckbExpSch_XSeq.Checked) sb5.Append(", ").Append("'SEQUENCE'");
            if (ckbExpSch_XSyn.Enabled && ckbExpSch_XSyn.Checked) sb5.Append(", ").Append("'SYNONYM'");
            if (ckbExpSch_XDbLnk.Enabled && ckbExpSch_XDbLnk.Checked) sb5.Append(", ").Append("'DB_LINK'");
            if (ckbExpSch_XJob.Enabled && ckbExpSch_XJob.Checked) sb5.Append(", ").Append("'JOB'");
            // A length above 2 means at least one type was appended. An empty builder produces no
            // EXCLUDE_PATH_LIST filter.
            if (sb5.Length > 2)
            {
                XmlElement mtflt = (XmlElement)mtlst.AppendChild(mtlst.OwnerDocument.CreateElement("MetadataFilter"));
                Global.MergeNode(mtflt, "Name", "EXCLUDE_PATH_LIST");
                Global.MergeNode(mtflt, "Value", sb5.ToString(2, sb5.Length - 2));
            }
            if (!mtlst.HasChildNodes) mtlst.ParentNode.RemoveChild(mtlst);

            XmlElement paramslst = (XmlElement)jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("Parameters"));
            if (ckbExpSch_EstOnly.Checked)
            {
                XmlElement paramelm = (XmlElement)paramslst.AppendChild(paramslst.OwnerDocument.CreateElement("Parameter"));
                Global.MergeNode(paramelm, "Name", "ESTIMATE_ONLY");
                Global.MergeNode(paramelm, "Value", "true");
            }
            if (ckbExpSch_FlashBack.Checked)
            {
                XmlElement paramelm = (XmlElement)paramslst.AppendChild(paramslst.OwnerDocument.CreateElement("Parameter"));
                Global.MergeNode(paramelm, "Name", "FLASHBACK_SCN");
                Global.MergeNode(paramelm, "Value", "0");
            }
            // Like Files and MetadataFilters, Parameters is removed when neither estimate-only nor
            // flashback added a child.
            if (!paramslst.HasChildNodes) jobelm.RemoveChild(paramslst);

            return jobelm;
        }

        public void LoadFromXml(XmlElement parent)
        {
            // Clear runs first because the loop below only ever ticks boxes. Any box left over
            // from a previous job would otherwise stay checked.
            this.Clear();

            // The owner's helper fills the directory, dump name and log name from the job's Files
            // group.
            jobCreationForm.loadxml_files_helper(parent, cbxExpSch_DmpDir, edtExpSch_DmpName, edtExpSch_LogName);

            // XPath picks the Value of the MetadataFilter whose Name child equals SCHEMA_LIST.
            string objs = Global.GetNodeText(parent, "MetadataFilters/MetadataFilter[Name='SCHEMA_LIST']/Value");

            edtExpSch_Objs.Text = Tokenizer.NormalizeForTextBox(objs);

            string xobjs = Global.GetNodeText(parent, "MetadataFilters/MetadataFilter[Name='EXCLUDE_PATH_LIST']/Value");

            // This local list shadows the field, so loading exclusions does not disturb the tokens
            // used by validation and the schema picker.
            SortedList<string, object> tokens = new SortedList<string, object>();
            Tokenizer.Tokenize(xobjs, tokens);

            foreach (string token in tokens.Keys)
            {
                // Quotes are stripped, so "'TABLE'" matches "TABLE". Tokens matching no case are
                // ignored without error.
                string tok = token.Trim(new char[] { '\'' });
                switch (tok)
                {
                    case "TABLE": ckbExpSch_XTable.Checked = true; break;
                    case "INDEX": ckbExpSch_XIndex.Checked = true; break;
                    case "CLUSTER": ckbExpSch_XCluster.Checked = true; break;
                    case "MATERIALIZED_VIEW": ckbExpSch_XMView.Checked = true; break;
                    case "MATERIALIZED_VIEW_LOG": ckbExpSch_XMvLog.Checked = true; break;
                    case "CONSTRAINT": ckbExpSch_XConsAll.Checked = true; break;
                    case "REF_CONSTRAINT": ckbExpSch_XConsRef.Checked = true; break;
                    case "STATISTICS": ckbExpSch_XStats.Checked = true; break;
                    case "USER": ckbExpSch_XUser.Checked = true; break;
                    case "GRANT": ckbExpSch_XGrant.Checked = true; break;
                    case "FUNCTION": ckbExpSch_XFunc.Checked = true; break;
                    case "PROCEDURE": ckbExpSch_XProc.Checked = true; break;
                    case "PACKAGE": ckbExpSch_XPkg.Checked = true; break;
                    case "TRIGGER": ckbExpSch_XTrig.Checked = true; break;
                    case "TYPE": ckbExpSch_XType.Checked = true; break;
                    case "VIEW": ckbExpSch_XView.Checked = true; break;
                    case "SEQUENCE": ckbExpSch_XSeq.Checked = true; break;
                    case "SYNONYM": ckbExpSch_XSyn.Checked = true; break;
                    case "DB_LINK": ckbExpSch_XDbLnk.Checked = true; break;
                    case "JOB": ckbExpSch_XJob.Checked = true; break;
                }
            }

            // The owner's helper sets the estimate-only, flashback and compression boxes from the
            // job's parameters.
            jobCreationForm.loadxml_wzexp_params_helper(parent, ckbExpSch_EstOnly, ckbExpSch_FlashBack, ckbExpSch_CmprsData);
        }

        public void Clear()
        {
            edtExpSch_Objs.Clear();
            // The text is reset as well as the selection, because GetXml and validation read the
            // directory from Text.
            cbxExpSch_DmpDir.Text = String.Empty;
            cbxExpSch_DmpDir.ClearSelection();
            edtExpSch_DmpName.Clear();
            edtExpSch_LogName.Clear();
            ckbExpSch_CmprsData.Checked = true;
            ckbExpSch_FlashBack.Checked = true;
            ckbExpSch_EstOnly.Checked = false;

            // Only the twenty exclusion boxes are reset here. The compression, flashback and
            // estimate-only boxes are not in ckbs.
            SetCheckBoxes(false);
            ckbExpSch_CmprsData.Checked = true;
            ckbExpSch_FlashBack.Checked = true;
            ckbExpSch_EstOnly.Checked = false;

            // A null sender makes DetailsChanged recompute validity and the dump-name box state
            // after all the resets above.
            DetailsChanged(null);
        }

        public bool EvalStatus()
        {
            // Returns true unconditionally. Readiness is reported separately through Valid and the
            // Done button.
            return true;
        }

        public void DetailsChanged(object sender)
        {
            // Validation runs on every change, whichever control raised it.
            verify_all_details();

            if (sender == null || sender == ckbExpSch_EstOnly)
            {
                // Reached for a null sender (from Clear) or the estimate-only box. The dump name
                // is only editable when a dump file will be written.
                edtExpSch_DmpName.Enabled = !ckbExpSch_EstOnly.Checked;
            }
            else if (sender == ckbExpSch_XConsAll)
            {
                // Disabling XConsRef while XConsAll is ticked also keeps REF_CONSTRAINT out of
                // GetXml's exclusion list.
                ckbExpSch_XConsRef.Enabled = !ckbExpSch_XConsAll.Checked;
            }
        }

        public bool Valid
        {
            get { return valid; }
        }

        private bool verify_objs()
        {
            // The handler is detached while Tokenize runs with MarkText as a callback. Any text
            // change made during tokenizing then does not re-enter DetailsChanged recursively.
            edtExpSch_Objs.TextChanged -= edtExpSch_Objs_TextChanged;
            tokens.Clear();
            string objs = edtExpSch_Objs.Text;
            int appx = Tokenizer.Tokenize(objs, tokens, edtExpSch_Objs.MarkText);
            edtExpSch_Objs.TextChanged += edtExpSch_Objs_TextChanged;

            // The list counts as valid only when Tokenize returns zero. Tokenizing an empty list
            // follows the same rule.
            return appx == 0;
        }

        private bool verify_all_details()
        {
            // A dump name is required unless estimate-only is on. The directory is required
            // whenever a dump file is required or a log name was typed.
            bool dmpname = !ckbExpSch_EstOnly.Checked;
            bool logname = dmpname || edtExpSch_LogName.Text.Trim().Length > 0;

            bool objsvald = verify_objs();

            // Example: with estimate-only on, no log name and a blank directory, only the schema
            // list must tokenize cleanly. Typing a log name then makes the blank directory
            // invalid.
            valid = objsvald && (!dmpname || (edtExpSch_DmpName.Text.Trim().Length > 0)) && (!logname || cbxExpSch_DmpDir.Text.Trim().Length > 0);

            // The owner's Done button tracks this page's validity directly.
            jobCreationForm.btnDone.Enabled = valid;
            return valid;
        }

        internal void SetCheckBoxes(bool val)
        {
            foreach (CheckBox ckb in ckbs)
            {
                // Setting Checked raises CheckedChanged, so changing XConsAll here also updates
                // XConsRef's enabled state.
                ckb.Checked = val;
            }
        }

        internal void InvertCheckBoxes()
        {
            foreach (CheckBox ckb in ckbs)
            {
                // Each box flips independently. Because XConsAll is wired, inverting it also
                // toggles whether XConsRef is enabled.
                ckb.Checked = !ckb.Checked;
            }
        }

        internal void PickSchemas()
        {
            // The shared tokens list is not cleared here, so it also holds whatever the last
            // verify_objs run left in it.
            Tokenizer.Tokenize(edtExpSch_Objs.Text, tokens);
            // The picker is shown with the schema table and the current tokens. Its dialogResult
            // is read once Show returns.
            jobCreationForm.listViewForm.Show("Schemas", jobCreationForm.oraSchemasDataTable, tokens);
            if (jobCreationForm.listViewForm.dialogResult == DialogResult.OK)
            {
                // Only on OK is the text rebuilt from the tokens. That assignment raises
                // TextChanged, which re-validates the page.
                edtExpSch_Objs.Text = Tokenizer.ObjListAsString(tokens);
            }
            // Focus goes back to the owner form whether the picker was confirmed or cancelled.
            jobCreationForm.Activate();
        }

    }
}
