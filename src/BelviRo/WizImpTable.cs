/*
 * Wizard page that collects the settings of a Data Pump table-mode import, turns them into an XML
 * job definition and rebuilds them from a saved one. The host form calls InitNewJob to bind lookup
 * tables, LoadData and Selected when the page is shown, GetXml to write the controls into one
 * reused JobDefinition element, and LoadFromXml to restore them from a saved job. Changes to the
 * source, file, schema, object and content controls go through DetailsChanged. DetailsChanged
 * re-validates the page, turns dependent controls on or off and enables the form's Done button.
 * When the source is a database link, schema, tablespace and table lists are queried through that
 * link and cached per link until Clear empties the caches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Devart.Data.Oracle;

using ZenriLia;

namespace BelviRo
{
    /// <summary>
    /// Wizard panel to define a table-import job
    /// </summary>
    class WizImpTable : JobCreationFormPage
    {
        /// <summary>
        /// Lists the remote user's permanent tablespaces. The database link name goes into {0}
        /// after '@', so check_link_name must run before the string is formatted.
        /// </summary>
        private const string sqlGetLnkTbs =
            "SELECT tablespace_name,status FROM USER_TABLESPACES@{0}" +
            " WHERE contents = 'PERMANENT' ORDER BY tablespace_name"
            ;

        //characters allowed in a database link name that is pasted into SQL
        static readonly Regex reLinkName = new Regex(@"^[\w$#.@]*$");

        /// <summary>
        /// Host form: it supplies the connection, the lookup tables, the Done button, the table
        /// picker dialog and the XML loading helpers used by LoadFromXml.
        /// </summary>
        JobCreationForm jobCreationForm;
        RadioButton rbImpTbl_SrcLink;
        RadioButton rbImpTbl_SrcFile;
        MultiColumnComboboxWithRefresh cbxImpTbl_DbLink;
        MultiColumnComboboxWithRefresh cbxImpTbl_DmpDir;
        TextBox edtImpTbl_DmpName;
        TextBox edtImpTbl_LogName;
        CheckBox ckbImpTbl_FlashBack;
        MultiColumnCombobox cbxImpTbl_Schema;       //source
        MultiColumnCombobox cbxImpTbl_NewSchema;    //dest
        ZenriLia.TextBoxForList edtImpTbl_Objs;
        ZenriLia.ImageButton btnImpTbl_PickTables;
        CheckBox ckbImpTbl_IncludeRows;
        CheckBox ckbImpTbl_IncludeMetadata;
        CheckBox ckbImpTbl_SkipUnusableIdxs;
        CheckBox ckbImpTbl_SkipConstrErrs;
        RadioButton rbImpTbl_TE_Default;
        RadioButton rbImpTbl_TE_Trunc;
        RadioButton rbImpTbl_TE_Repl;
        RadioButton rbImpTbl_TE_Append;
        RadioButton rbImpTbl_TE_Skip;
        MultiColumnCombobox cbxImpTbl_TbsSrc1;
        MultiColumnCombobox cbxImpTbl_TbsDst1;
        MultiColumnCombobox cbxImpTbl_TbsSrc2;
        MultiColumnCombobox cbxImpTbl_TbsDst2;
        MultiColumnCombobox cbxImpTbl_TbsSrc3;
        MultiColumnCombobox cbxImpTbl_TbsDst3;
        MultiColumnCombobox cbxImpTbl_TbsSrc4;
        MultiColumnCombobox cbxImpTbl_TbsDst4;
        Button btnImpTbl_LoadTbs;
        Button btnImpTbl_Copy;

        /// <summary>
        /// Tokens of the object list. verify_objs rebuilds this list on every validation, and
        /// PickTables hands it to the picker, which reads and updates it.
        /// </summary>
        SortedList<string, object> tokens = new SortedList<string, object>();
        bool ora11g = true; //OK even if unchecked

        XmlElement jobelm;  //Node for the Job Definition
        bool valid;         //true if the wizard-page is valid

        /// <summary>
        /// Per-link cache of tablespace lists. get_tablespaces_ds fills it and Clear empties it;
        /// once a link's query has run, that link is not queried again until Clear.
        /// </summary>
        Dictionary<string, DataTable> link2tbs = new Dictionary<string, DataTable>();
        /// <summary>
        /// Per-link cache of schema lists, filled by get_schemas_ds and emptied by Clear.
        /// </summary>
        Dictionary<string, DataTable> link2usr = new Dictionary<string, DataTable>();
        /// <summary>
        /// Table lists keyed by "link/schema", e.g. "PRODLINK/SCOTT". An entry is added even when
        /// the query raised an error, so that pair is not queried again until Clear.
        /// </summary>
        Dictionary<string, DataTable> link2tbl = new Dictionary<string, DataTable>();

        #region Initialization
        /// <summary>
        /// Stores the designer's controls, wires their events and builds the XML template. It fills
        /// no lists; InitNewJob does that.
        /// </summary>
        public WizImpTable(JobCreationForm jobCreationForm,
            RadioButton rbImpTbl_SrcLink,
            RadioButton rbImpTbl_SrcFile,
            MultiColumnComboboxWithRefresh cbxImpTbl_DbLink,
            MultiColumnComboboxWithRefresh cbxImpTbl_DmpDir,
            TextBox edtImpTbl_DmpName,
            TextBox edtImpTbl_LogName,
            CheckBox ckbImpTbl_FlashBack,
            MultiColumnCombobox cbxImpTbl_Schema,
            MultiColumnCombobox cbxImpTbl_NewSchema,
            ZenriLia.TextBoxForList edtImpTbl_Objs,
            ZenriLia.ImageButton btnImpTbl_PickTables,
            CheckBox ckbImpTbl_IncludeRows,
            CheckBox ckbImpTbl_IncludeMetadata,
            CheckBox ckbImpTbl_SkipUnusableIdxs,
            CheckBox ckbImpTbl_SkipConstrErrs,
            RadioButton rbImpTbl_TE_Default,
            RadioButton rbImpTbl_TE_Trunc,
            RadioButton rbImpTbl_TE_Repl,
            RadioButton rbImpTbl_TE_Append,
            RadioButton rbImpTbl_TE_Skip,
            MultiColumnCombobox cbxImpTbl_TbsSrc1,
            MultiColumnCombobox cbxImpTbl_TbsDst1,
            MultiColumnCombobox cbxImpTbl_TbsSrc2,
            MultiColumnCombobox cbxImpTbl_TbsDst2,
            MultiColumnCombobox cbxImpTbl_TbsSrc3,
            MultiColumnCombobox cbxImpTbl_TbsDst3,
            MultiColumnCombobox cbxImpTbl_TbsSrc4,
            MultiColumnCombobox cbxImpTbl_TbsDst4,
            Button btnImpTbl_LoadTbs,
            Button btnImpTbl_Copy)
        {
            this.jobCreationForm = jobCreationForm;
            this.rbImpTbl_SrcLink = rbImpTbl_SrcLink;
            this.rbImpTbl_SrcFile = rbImpTbl_SrcFile;
            this.cbxImpTbl_DbLink = cbxImpTbl_DbLink;
            this.cbxImpTbl_DmpDir = cbxImpTbl_DmpDir;
            this.edtImpTbl_DmpName = edtImpTbl_DmpName;
            this.edtImpTbl_LogName = edtImpTbl_LogName;
            this.ckbImpTbl_FlashBack = ckbImpTbl_FlashBack;
            this.cbxImpTbl_Schema = cbxImpTbl_Schema;
            this.cbxImpTbl_NewSchema = cbxImpTbl_NewSchema;
            this.edtImpTbl_Objs = edtImpTbl_Objs;
            this.btnImpTbl_PickTables = btnImpTbl_PickTables;
            this.ckbImpTbl_IncludeRows = ckbImpTbl_IncludeRows;
            this.ckbImpTbl_IncludeMetadata = ckbImpTbl_IncludeMetadata;
            this.ckbImpTbl_SkipUnusableIdxs = ckbImpTbl_SkipUnusableIdxs;
            this.ckbImpTbl_SkipConstrErrs = ckbImpTbl_SkipConstrErrs;
            this.rbImpTbl_TE_Default = rbImpTbl_TE_Default;
            this.rbImpTbl_TE_Trunc = rbImpTbl_TE_Trunc;
            this.rbImpTbl_TE_Repl = rbImpTbl_TE_Repl;
            this.rbImpTbl_TE_Append = rbImpTbl_TE_Append;
            this.rbImpTbl_TE_Skip = rbImpTbl_TE_Skip;
            this.cbxImpTbl_TbsSrc1 = cbxImpTbl_TbsSrc1;
            this.cbxImpTbl_TbsDst1 = cbxImpTbl_TbsDst1;
            this.cbxImpTbl_TbsSrc2 = cbxImpTbl_TbsSrc2;
            this.cbxImpTbl_TbsDst2 = cbxImpTbl_TbsDst2;
            this.cbxImpTbl_TbsSrc3 = cbxImpTbl_TbsSrc3;
            this.cbxImpTbl_TbsDst3 = cbxImpTbl_TbsDst3;
            this.cbxImpTbl_TbsSrc4 = cbxImpTbl_TbsSrc4;
            this.cbxImpTbl_TbsDst4 = cbxImpTbl_TbsDst4;
            this.btnImpTbl_LoadTbs = btnImpTbl_LoadTbs;
            this.btnImpTbl_Copy = btnImpTbl_Copy;

            // register handlers
            this.btnImpTbl_PickTables.Click += delegate { PickTables(); };
            // The load button fetches the link's schemas and tablespaces into the comboboxes.
            this.btnImpTbl_LoadTbs.Click += delegate { this.btnImpTbl_LoadTbs_Click(); };

            // Both events are wired: SelectedIndexChanged covers picks from the list, and
            // TextChanged covers schema names typed by hand.
            this.cbxImpTbl_Schema.SelectedIndexChanged += delegate { this.DetailsChanged(this.cbxImpTbl_Schema); };
            this.cbxImpTbl_Schema.TextChanged += delegate { this.DetailsChanged(this.cbxImpTbl_Schema); };
            this.ckbImpTbl_IncludeRows.CheckedChanged += delegate { this.DetailsChanged(this.ckbImpTbl_IncludeRows); };
            this.ckbImpTbl_IncludeMetadata.CheckedChanged += delegate { this.DetailsChanged(this.ckbImpTbl_IncludeMetadata); };
            this.edtImpTbl_LogName.TextChanged += delegate { this.DetailsChanged(this.edtImpTbl_LogName); };
            this.rbImpTbl_SrcFile.CheckedChanged += delegate { this.DetailsChanged(this.rbImpTbl_SrcFile); };
            this.rbImpTbl_SrcLink.CheckedChanged += delegate { this.DetailsChanged(this.rbImpTbl_SrcLink); };
            this.edtImpTbl_DmpName.TextChanged += delegate { this.DetailsChanged(this.edtImpTbl_DmpName); };
            // A named handler rather than an anonymous delegate, so verify_objs can detach and
            // reattach this same handler.
            this.edtImpTbl_Objs.TextChanged += new EventHandler(edtImpTbl_Objs_TextChanged);
            this.cbxImpTbl_DmpDir.ValueChanged += delegate { this.DetailsChanged(this.cbxImpTbl_DmpDir); };
            this.cbxImpTbl_DbLink.ValueChanged += delegate { this.DetailsChanged(this.cbxImpTbl_DbLink); };

            // The refresh buttons reload their lists through the host form into the table each
            // combobox is bound to.
            this.cbxImpTbl_DmpDir.ReloadData += delegate { this.jobCreationForm.load_oracle_directories(this.cbxImpTbl_DmpDir.Table); };
            this.cbxImpTbl_DbLink.ReloadData += delegate { this.jobCreationForm.load_all_dblinks(this.cbxImpTbl_DbLink.Table); };

            this.cbxImpTbl_DmpDir.RefreshButtonVisible = true;
            this.cbxImpTbl_DbLink.RefreshButtonVisible = true;

            //create the jobelm template
            XmlDocument doc = new XmlDocument();
            // jobelm lives under a JobDefinitions root in its own document. GetXml empties and
            // refills this one element, so every call returns the same instance.
            XmlElement tlelm = doc.CreateElement("JobDefinitions");
            XmlElement jobelm = doc.CreateElement("JobDefinition");
            this.jobelm = (XmlElement)doc.AppendChild(tlelm).AppendChild(jobelm);
        }

        void edtImpTbl_Objs_TextChanged(object sender, EventArgs e)
        {
            this.DetailsChanged(this.edtImpTbl_Objs);
        }

        /// <summary>
        /// Binds a combobox to a DataView over tbl. If the box already shows that table, only the
        /// display column is set, so the user's text and selection stay. Otherwise the old view is
        /// disposed and replaced.
        /// </summary>
        void init_cbx(MultiColumnCombobox cbx, DataTable tbl, String disp_member)
        {
            DataView dv = cbx.DataSource as DataView;
            if (dv != null)
            {
                if (dv.Table == tbl)
                {
                    cbx.DisplayMember = disp_member;
                    return;
                }
                dv.Dispose();
            }

            cbx.BeginUpdate();

            //remember if text had any value
            bool text_was_blank = (cbx.Text.Trim().Length == 0);

            dv = new DataView(tbl);
            cbx.DataSource = dv;
            cbx.DisplayMember = disp_member;

            //clear the text again if it was blank
            if (text_was_blank)
                cbx.Text = string.Empty;
            // No row is selected after rebinding, so a freshly loaded list never preselects an
            // entry. Text typed before binding is not cleared unless it was blank.
            cbx.SelectedIndex = -1;

            cbx.EndUpdate();
        }

        //a database link name is pasted into SQL, so it may hold only identifier characters
        static void check_link_name(string link_name)
        {
            // The pattern accepts only word characters and $ # . @, and it also matches an empty
            // name. Null is let through unchecked. A rejected name throws ArgumentException before
            // any SQL is built.
            if (link_name != null && !reLinkName.IsMatch(link_name))
                throw new ArgumentException("Invalid database link name: " + link_name);
        }

        #endregion Initialization
        #region Methods of JobCreationFormPage
        //Called the first time just after the file is loaded
        public void InitNewJob()
        {
            // The directory and link boxes take the host's tables directly, while the schema and
            // tablespace boxes go through init_cbx. The target schema and all eight tablespace
            // boxes start on the local lists.
            this.cbxImpTbl_DmpDir.Table = this.jobCreationForm.oraDirsDataTable;
            this.cbxImpTbl_DmpDir.DisplayMember = "Directory";

            this.cbxImpTbl_DbLink.Table = this.jobCreationForm.oraDbLinksDataTable;
            this.cbxImpTbl_DbLink.DisplayMember = "DbLink";

            //"Local"
            init_cbx(cbxImpTbl_NewSchema, this.jobCreationForm.oraSchemasDataTable, "Schema");
            init_cbx(cbxImpTbl_TbsSrc1, this.jobCreationForm.oraTbsDataTable, "Name");
            init_cbx(cbxImpTbl_TbsDst1, this.jobCreationForm.oraTbsDataTable, "Name");
            init_cbx(cbxImpTbl_TbsSrc2, this.jobCreationForm.oraTbsDataTable, "Name");
            init_cbx(cbxImpTbl_TbsDst2, this.jobCreationForm.oraTbsDataTable, "Name");
            init_cbx(cbxImpTbl_TbsSrc3, this.jobCreationForm.oraTbsDataTable, "Name");
            init_cbx(cbxImpTbl_TbsDst3, this.jobCreationForm.oraTbsDataTable, "Name");
            init_cbx(cbxImpTbl_TbsSrc4, this.jobCreationForm.oraTbsDataTable, "Name");
            init_cbx(cbxImpTbl_TbsDst4, this.jobCreationForm.oraTbsDataTable, "Name");
        }

        //Called when this page is shown the first time for a new dump file
        public void LoadData()
        {
            //what version is the database instance?
            this.ora11g =
                (this.jobCreationForm.dbvers == null) ? true : this.jobCreationForm.dbvers.GE(1101);

            // A missing version counts as 11g or later. Selected reads ora11g later, and Clear
            // resets the page for the new dump file.
            this.Clear();
        }

        /// <summary>
        /// called when the page is shown: refreshes the controls that depend on the connection
        /// </summary>
        public void Selected()
        {
            // Refreshes validity and enabling first, and the version and privilege rules below
            // then override it. With HasFullImp, the target schema is enabled here even while the
            // source schema is empty, until the next DetailsChanged.
            this.DetailsChanged(null);

            //oracle 10 does not have REF_CONSTRAINT on FOREIGN_KEY_ERROR
            this.ckbImpTbl_SkipConstrErrs.Enabled = this.ora11g;
                        
            //Remap ability (can only import to self if no DBA)
            if (Global.SrcDatabase.HasFullImp)
            {
                this.cbxImpTbl_NewSchema.Enabled = true;
            }
            else
            {
                // Without full-import rights the target is set to the login user and disabled.
                // GetXml writes no REMAP_SCHEMA for a disabled box.
                this.cbxImpTbl_NewSchema.Enabled = false;
                this.cbxImpTbl_NewSchema.Text = Global.SrcDatabase.Username;
            }
        }

        /// <summary>
        /// jobelm is updated and returned
        /// </summary>
        public XmlElement GetXml()
        {
            // RemoveAll drops every child and attribute left from the previous call. Each call
            // therefore rebuilds the definition from the current controls only.
            this.jobelm.RemoveAll();

            //determine what elements need to be created
            Global.MergeNode(jobelm, "Operation", "IMPORT");
            // Operation and Mode are written on every call. The other elements appear only when
            // their controls ask for them.
            Global.MergeNode(jobelm, "Mode", "TABLE");

            // Shared with add_tbs_remap. If a schema remap creates MetadataRemaps, the tablespace
            // remaps are added to that same element; otherwise the first tablespace remap creates
            // it.
            XmlElement remaps = null;
            XmlElement filesElm;
            XmlElement fileElm;

            //source (optional)
            if (this.rbImpTbl_SrcLink.Checked && (this.cbxImpTbl_DbLink.Text.Trim().Length > 0))
            {
                // The link is written only when the link option is chosen and a name is entered. A
                // dump-file source leaves NetworkLink out.
                Global.MergeNode(this.jobelm, "NetworkLink", cbxImpTbl_DbLink.Text);
            }

            //log
            filesElm = (XmlElement)this.jobelm.AppendChild(
                this.jobelm.OwnerDocument.CreateElement("Files"));

            //done with database - write output files
            if ((this.cbxImpTbl_DmpDir.Text.Trim().Length > 0) &&
                (this.edtImpTbl_DmpName.Text.Trim().Length > 0) &&
                (this.edtImpTbl_DmpName.Text.Trim().Length > 0))
            {
                // A dump File needs both a directory and a name. The log file below uses the same
                // directory.
                fileElm = (XmlElement)filesElm.AppendChild(
                    filesElm.OwnerDocument.CreateElement("File"));
                Global.MergeNode(fileElm, "Directory", cbxImpTbl_DmpDir.Text);
                Global.MergeNode(fileElm, "Name", edtImpTbl_DmpName.Text);
            }

            if ((this.cbxImpTbl_DmpDir.Text.Trim().Length > 0) &&
                (this.edtImpTbl_LogName.Text.Trim().Length > 0))
            {
                // The log File is tagged LOG_FILE, and the dump File has no Type. The log file is
                // written for either source, as long as a directory is given.
                fileElm = (XmlElement)filesElm.AppendChild(
                    filesElm.OwnerDocument.CreateElement("File"));
                Global.MergeNode(fileElm, "Directory", cbxImpTbl_DmpDir.Text);
                Global.MergeNode(fileElm, "Name", edtImpTbl_LogName.Text);
                Global.MergeNode(fileElm, "Type", "LOG_FILE");
            }

            //remove elements that did not get populated
            if (!filesElm.HasChildNodes)
                this.jobelm.RemoveChild(filesElm);

            #region MetadataRemaps (for renames)
            // A REMAP_SCHEMA is written only when the target box is enabled, non-blank and
            // different from the source after trimming, e.g. SCOTT to SCOTT_TEST. The untrimmed
            // texts are what gets stored.
            if ((this.cbxImpTbl_NewSchema.Enabled) &&
                this.cbxImpTbl_NewSchema.Text.Trim().Length > 0 &&
                (this.cbxImpTbl_NewSchema.Text.Trim() != this.cbxImpTbl_Schema.Text.Trim()))
            {
                // filtering on either SCHEMA or OBJPATH leaves out dependencies (like indexes on FK's)
                remaps = (XmlElement)this.jobelm.AppendChild(
                    this.jobelm.OwnerDocument.CreateElement("MetadataRemaps"));
                XmlElement remapElm = (XmlElement)remaps.AppendChild(
                    remaps.OwnerDocument.CreateElement("MetadataRemap"));
                Global.MergeNode(remapElm, "Name", "REMAP_SCHEMA");
                Global.MergeNode(remapElm, "OldValue", cbxImpTbl_Schema.Text);
                Global.MergeNode(remapElm, "NewValue", cbxImpTbl_NewSchema.Text);
            }
            #endregion MetadataRemaps

            #region MetadataFilters (for restricted schemas/objects)
            string objs = this.edtImpTbl_Objs.Text.Trim();

            if ((this.cbxImpTbl_Schema.Text.Trim().Length > 0) ||
                (!string.IsNullOrEmpty(objs)))
            {
                // The variables filesElm and fileElm are reused here to hold the filter elements.
                filesElm = (XmlElement)this.jobelm.AppendChild(
                    this.jobelm.OwnerDocument.CreateElement("MetadataFilters"));

                if (this.cbxImpTbl_Schema.Text.Trim().Length > 0)
                {
                    fileElm = (XmlElement)filesElm.AppendChild(
                        filesElm.OwnerDocument.CreateElement("MetadataFilter"));
                    Global.MergeNode(fileElm, "Name", "SCHEMA_LIST");
                    // The schema is wrapped in single quotes, so SCOTT becomes 'SCOTT'.
                    // LoadFromXml trims the quotes off again.
                    Global.MergeNode(fileElm, "Value", '\'' + this.cbxImpTbl_Schema.Text.Trim() + '\'');
                }

                if (!string.IsNullOrEmpty(objs))
                {
                    fileElm = (XmlElement)filesElm.AppendChild(
                        filesElm.OwnerDocument.CreateElement("MetadataFilter"));
                    Global.MergeNode(fileElm, "Name", "NAME_LIST");
                    // The object list is normalized by the tokenizer and bound to the TABLE object
                    // path. LoadFromXml accepts that path when reading the list back.
                    Global.MergeNode(fileElm, "Value", Tokenizer.NormalizeForDataPump(objs));
                    Global.MergeNode(fileElm, "ObjectPath", "TABLE");
                }
            }
            #endregion MetadataFilters

            #region When this.ckbImpTbl_IncludeRows is false, add: <DataFilters><DataFilter>
            // Rows are left out through a data filter, not a parameter. verify_all_details rejects
            // turning off both rows and metadata.
            if (!this.ckbImpTbl_IncludeRows.Checked)
            {
                filesElm = (XmlElement)this.jobelm.AppendChild(
                    this.jobelm.OwnerDocument.CreateElement("DataFilters"));
                fileElm = (XmlElement)filesElm.AppendChild(
                    filesElm.OwnerDocument.CreateElement("DataFilter"));
                Global.MergeNode(fileElm, "Name", "INCLUDE_ROWS");
                Global.MergeNode(fileElm, "Value", "false");
            }
            #endregion DataFilters

            // Parameters is always appended and is removed at the end if nothing was added to it.
            XmlElement parms = (XmlElement)this.jobelm.AppendChild(
                this.jobelm.OwnerDocument.CreateElement("Parameters"));

            #region INCLUDE_METADATA
            // Clear checks the metadata and unusable-index boxes by default. A parameter with the
            // value false is written only when the user unchecks one of them.
            if (!this.ckbImpTbl_IncludeMetadata.Checked)
            {
                XmlElement parm = (XmlElement)parms.AppendChild(
                    parms.OwnerDocument.CreateElement("Parameter"));
                Global.MergeNode(parm, "Name", "INCLUDE_METADATA");
                Global.MergeNode(parm, "Value", "false");
            }
            #endregion Parameter

            #region SKIP_UNUSABLE_INDEXES
            if (!this.ckbImpTbl_SkipUnusableIdxs.Checked)
            {
                XmlElement parm = (XmlElement)parms.AppendChild(
                    parms.OwnerDocument.CreateElement("Parameter"));
                Global.MergeNode(parm, "Name", "SKIP_UNUSABLE_INDEXES");
                Global.MergeNode(parm, "Value", "false");
            }
            #endregion Parameter

            #region DATA_OPTIONS
            // Written only when the box is both enabled and checked. Selected enables it only when
            // ora11g is true.
            if (this.ckbImpTbl_SkipConstrErrs.Enabled && this.ckbImpTbl_SkipConstrErrs.Checked)
            {
                // 1 = KU$_DATAOPT_SKIP_CNSTR_ERR
                XmlElement parm = (XmlElement)parms.AppendChild(
                    parms.OwnerDocument.CreateElement("Parameter"));
                Global.MergeNode(parm, "Name", "DATA_OPTIONS");
                Global.MergeNode(parm, "Value", "1");
            }
            #endregion Parameter

            #region FlashBack
            // DetailsChanged enables FlashBack only for a link source. A dump-file job never
            // carries FLASHBACK_SCN, even though Clear leaves the box checked.
            if (this.ckbImpTbl_FlashBack.Enabled && this.ckbImpTbl_FlashBack.Checked)
            {
                XmlElement parm = (XmlElement)parms.AppendChild(
                    parms.OwnerDocument.CreateElement("Parameter"));
                Global.MergeNode(parm, "Name", "FLASHBACK_SCN");
                Global.MergeNode(parm, "Value", "0");
            }
            #endregion FlashBack

            #region TABLE_EXISTS_ACTION
            // The Default choice writes nothing; DetailsChanged sets its label to show which
            // action then applies.
            if (!this.rbImpTbl_TE_Default.Checked)
            {
                //"SKIP",     // may not supply INCLUDE_METADATA=false
                //"APPEND",   // needs INCLUDE_METADATA=true
                //"TRUNCATE", // needs INCLUDE_METADATA=false
                //"REPLACE",  // needs INCLUDE_METADATA=true

                string value =
                    (this.rbImpTbl_TE_Append.Checked && this.ckbImpTbl_IncludeMetadata.Checked) ? "APPEND" :
                    (this.rbImpTbl_TE_Skip.Checked && !this.ckbImpTbl_IncludeMetadata.Checked) ? "SKIP" :
                    (this.rbImpTbl_TE_Repl.Checked) ? "REPLACE" :
                    (this.rbImpTbl_TE_Trunc.Checked) ? "TRUNCATE" :
                        null;

                // value is null when the chosen action conflicts with the metadata box. For
                // example, Append with metadata unchecked fails every branch, so no
                // TABLE_EXISTS_ACTION is written.
                if (value != null)
                {
                    XmlElement parm = (XmlElement)parms.AppendChild(
                        parms.OwnerDocument.CreateElement("Parameter"));
                    Global.MergeNode(parm, "Name", "TABLE_EXISTS_ACTION");
                    Global.MergeNode(parm, "Value", value);
                }
            }
            #endregion TABLE_EXISTS_ACTION

            #region Tablespaces <MetadataRemap>
            // Up to four source and target tablespace pairs. Each pair is written only when both
            // sides are filled in and differ.
            add_tbs_remap(ref remaps, this.cbxImpTbl_TbsSrc1.Text, this.cbxImpTbl_TbsDst1.Text);
            add_tbs_remap(ref remaps, this.cbxImpTbl_TbsSrc2.Text, this.cbxImpTbl_TbsDst2.Text);
            add_tbs_remap(ref remaps, this.cbxImpTbl_TbsSrc3.Text, this.cbxImpTbl_TbsDst3.Text);
            add_tbs_remap(ref remaps, this.cbxImpTbl_TbsSrc4.Text, this.cbxImpTbl_TbsDst4.Text);
            #endregion Tablespaces

            //remove elements that did not get populated
            if (!parms.HasChildNodes)
                this.jobelm.RemoveChild(parms);

            return this.jobelm;
        }

        /// <summary>
        /// update the mdremaps element: add the remap while creating the parent-element as needed
        /// </summary>
        void add_tbs_remap(ref XmlElement mdremaps, string src, string dst)
        {
            // Both names are trimmed before they are compared and stored, so " USERS" and "USERS"
            // count as the same tablespace and give no remap.
            src = src.Trim();
            dst = dst.Trim();

            if ((src.Length > 0) && (dst.Length > 0) && (src != dst))
            {
                // Created only when first needed and passed back through ref, so the four calls in
                // GetXml share one MetadataRemaps element.
                if (mdremaps == null)
                    mdremaps = (XmlElement)this.jobelm.AppendChild(
                        this.jobelm.OwnerDocument.CreateElement("MetadataRemaps"));

                XmlElement remapElm = (XmlElement)mdremaps.AppendChild(
                    mdremaps.OwnerDocument.CreateElement("MetadataRemap"));
                Global.MergeNode(remapElm, "Name", "REMAP_TABLESPACE");
                Global.MergeNode(remapElm, "OldValue", src);
                Global.MergeNode(remapElm, "NewValue", dst);
            }
        }

        /// <summary>
        /// Update controls from an XmlElement: may be called when save-file is loaded
        /// No validation
        /// </summary>
        public void LoadFromXml(XmlElement parent)
        {
            // Starts from the defaults, so settings missing from the saved job keep the values
            // Clear sets instead of the previous job's values.
            this.Clear();

            //Select the Source and Dump file in GroupBoxSource
            jobCreationForm.loadxml_wzimp_source_helper(parent,
                this.rbImpTbl_SrcLink, this.rbImpTbl_SrcFile, this.cbxImpTbl_DbLink,
                this.ckbImpTbl_FlashBack,
                this.cbxImpTbl_DmpDir, this.edtImpTbl_DmpName, this.edtImpTbl_LogName);

            #region Select Schema from <MetadataFilter>SCHEMA_LIST
            string xs = Global.GetNodeText(parent, "MetadataFilters/MetadataFilter[Name='SCHEMA_LIST']/Value");
            this.cbxImpTbl_Schema.Text = string.Empty;

            if (!string.IsNullOrEmpty(xs))
            {
                SortedList<string, object> xtokens2 = new SortedList<string, object>();
                Tokenizer.Tokenize(xs, xtokens2);
                // Tokenize fills a SortedList, so if several schemas are listed, the first key in
                // sort order is used. The quotes written by GetXml are trimmed off.
                if (xtokens2.Keys.Count > 0)
                    this.cbxImpTbl_Schema.Text = xtokens2.Keys[0].Trim('\'');
            }
            #endregion Select Schema from <MetadataFilter>SCHEMA_LIST

            #region Select Objectss from <MetadataFilter>NAME_LIST
            // A NAME_LIST is used only when it has no ObjectPath or has the TABLE path, matching
            // what GetXml writes.
            xs = Global.GetNodeText(parent, "MetadataFilters/MetadataFilter[Name='NAME_LIST' and (not(ObjectPath) or ObjectPath='TABLE')]/Value");
            this.edtImpTbl_Objs.Text = Tokenizer.NormalizeForTextBox(xs);
            #endregion Select Objectss from <MetadataFilter>NAME_LIST

            #region "Select" NewSchema from <MetadataRemaps>
            string xpath = "MetadataRemaps/MetadataRemap[Name='REMAP_SCHEMA' and OldValue='{0}' and not(ObjectPath)]/NewValue";
            // Depends on the schema set above: the remap is found by an OldValue equal to the
            // source schema text.
            this.cbxImpTbl_NewSchema.Text = Global.GetNodeText(parent, string.Format(xpath, this.cbxImpTbl_Schema.Text));
            #endregion

            //Select Integrity and Parameters from <Parameters>
            jobCreationForm.loadxml_wzimp_params_helper(parent,
                this.ckbImpTbl_IncludeRows,
                this.ckbImpTbl_IncludeMetadata,
                this.ckbImpTbl_SkipUnusableIdxs,
                this.ckbImpTbl_SkipConstrErrs);

            //Select Options (existing tables action) from <Parameters>
            jobCreationForm.loadxml_wzimp_tbl_action_helper(parent,
                this.rbImpTbl_TE_Default,
                this.rbImpTbl_TE_Trunc,
                this.rbImpTbl_TE_Repl,
                this.rbImpTbl_TE_Append,
                this.rbImpTbl_TE_Skip
                );

            //Tablespace Remaps
            int nremaps = 0;
            // Remaps are read in document order and fill the four pairs in turn. The loop stops at
            // the fifth one.
            foreach (XmlNode remap in parent.SelectNodes("MetadataRemaps/MetadataRemap[Name='REMAP_TABLESPACE']"))
            {
                string old_ts = Global.GetNodeText(remap, "OldValue");
                string new_ts = Global.GetNodeText(remap, "NewValue");

                //fill the next free pair of comboboxes
                nremaps += 1;
                if (nremaps == 1)
                {
                    this.cbxImpTbl_TbsSrc1.Text = old_ts;
                    this.cbxImpTbl_TbsDst1.Text = new_ts;
                }
                else if (nremaps == 2)
                {
                    this.cbxImpTbl_TbsSrc2.Text = old_ts;
                    this.cbxImpTbl_TbsDst2.Text = new_ts;
                }
                else if (nremaps == 3)
                {
                    this.cbxImpTbl_TbsSrc3.Text = old_ts;
                    this.cbxImpTbl_TbsDst3.Text = new_ts;
                }
                else if (nremaps == 4)
                {
                    this.cbxImpTbl_TbsSrc4.Text = old_ts;
                    this.cbxImpTbl_TbsDst4.Text = new_ts;
                }
                else
                    break; //can accomodate only 4 remaps. 
            }
        }

        /// <summary>
        /// Remove items that may have been set as source
        /// </summary>
        public void Clear()
        {
            //use link or local dmp file
            this.rbImpTbl_SrcLink.Checked = this.rbImpTbl_SrcFile.Checked = false;

            //source
            this.cbxImpTbl_DbLink.ClearSelection();

            //directories
            this.cbxImpTbl_DmpDir.ClearSelection();
            // File names and schema texts are blanked, so verify_all_details keeps the page
            // invalid until a schema is entered again.
            this.edtImpTbl_DmpName.Text = this.edtImpTbl_LogName.Text = string.Empty;

            //FlashBack
            this.ckbImpTbl_FlashBack.Checked = true;

            //Metadata Remaps
            this.cbxImpTbl_Schema.Text = this.cbxImpTbl_NewSchema.Text = string.Empty;
            this.cbxImpTbl_Schema.SelectedIndex = this.cbxImpTbl_NewSchema.SelectedIndex = -1;
            this.edtImpTbl_Objs.Clear();
            // Table picking stays off until DetailsChanged sees a link name and a schema.
            this.btnImpTbl_PickTables.Enabled = false;

            //Integrity & Data Content
            this.ckbImpTbl_IncludeRows.Checked = this.ckbImpTbl_IncludeMetadata.Checked = this.ckbImpTbl_SkipUnusableIdxs.Checked = true;
            // These are the states for which GetXml writes nothing: rows, metadata and
            // unusable-index skipping on, constraint-error skipping off, and the Default table
            // action.
            this.ckbImpTbl_SkipConstrErrs.Checked = false;

            //Options for existing tables
            this.rbImpTbl_TE_Trunc.Checked = this.rbImpTbl_TE_Repl.Checked = this.rbImpTbl_TE_Append.Checked = this.rbImpTbl_TE_Skip.Checked = false;
            this.rbImpTbl_TE_Default.Checked = true;
            
            //Storage
            this.cbxImpTbl_TbsSrc1.Text = this.cbxImpTbl_TbsDst1.Text =
                this.cbxImpTbl_TbsSrc2.Text = this.cbxImpTbl_TbsDst2.Text = string.Empty;
            this.cbxImpTbl_TbsSrc3.Text = this.cbxImpTbl_TbsDst3.Text =
                this.cbxImpTbl_TbsSrc4.Text = this.cbxImpTbl_TbsDst4.Text = string.Empty;
            this.cbxImpTbl_TbsSrc1.SelectedIndex = this.cbxImpTbl_TbsDst1.SelectedIndex = -1;
            this.cbxImpTbl_TbsSrc2.SelectedIndex = this.cbxImpTbl_TbsDst2.SelectedIndex = -1;
            this.cbxImpTbl_TbsSrc3.SelectedIndex = this.cbxImpTbl_TbsDst3.SelectedIndex = -1;
            this.cbxImpTbl_TbsSrc4.SelectedIndex = this.cbxImpTbl_TbsDst4.SelectedIndex = -1;

            // Dropping the cached link lists makes the next load query the link again.
            link2tbs.Clear();
            link2usr.Clear();
            link2tbl.Clear();

            // Recomputes validity and enabling for the blanked controls, which also updates the
            // Done button.
            this.DetailsChanged(null);
        }

        /// <summary>
        /// Always returns true
        /// </summary>
        /// <returns></returns>
        public bool EvalStatus()
        {
            // Validity is reported through Valid instead, so this page never blocks anything
            // through EvalStatus.
            return true;
        }
        #endregion Methods of JobCreationFormPage
        #region Validation
        /// <summary>
        /// this.valid is set
        /// </summary>
        public void DetailsChanged(object sender)
        {
            // Runs first, so valid and the Done button match the current text before any control
            // is turned on or off.
            this.verify_all_details();

            this.cbxImpTbl_DbLink.Enabled = this.rbImpTbl_SrcLink.Checked;
            this.ckbImpTbl_FlashBack.Enabled = this.rbImpTbl_SrcLink.Checked;
            // Loading lists needs a link source and a link name. The table picker also needs a
            // schema.
            this.btnImpTbl_LoadTbs.Enabled = this.rbImpTbl_SrcLink.Checked &&
                (this.cbxImpTbl_DbLink.Text.Trim().Length > 0);
            this.edtImpTbl_DmpName.Enabled = this.rbImpTbl_SrcFile.Checked;
            this.cbxImpTbl_NewSchema.Enabled = Global.SrcDatabase.HasFullImp && (this.cbxImpTbl_Schema.Text.Trim().Length > 0);
            // The Default label names the action used when none is chosen: Skip when metadata is
            // included, Append when it is not.
            this.rbImpTbl_TE_Default.Text = this.ckbImpTbl_IncludeMetadata.Checked ? "Default (Skip)" : "Default (Append)";
            this.btnImpTbl_PickTables.Enabled = btnImpTbl_LoadTbs.Enabled && (cbxImpTbl_Schema.Text.Trim().Length > 0);
        }

        /// <summary>
        /// The last result of verify_all_details. It is only as current as the latest
        /// DetailsChanged.
        /// </summary>
        public bool Valid { get { return this.valid; } }


        //Verify the edtImpTbl_Objs is tokenized - returns true if OK
        bool verify_objs()
        {
            // Detached while tokenizing, so a TextChanged raised during the Mark callback does not
            // re-enter DetailsChanged and verify_objs. It is reattached before the method returns.
            this.edtImpTbl_Objs.TextChanged -= new EventHandler(this.edtImpTbl_Objs_TextChanged);

            this.tokens.Clear();
            string text = this.edtImpTbl_Objs.Text;
            // Tokenize returns the number of rejected parts. The box's MarkText is passed to it as
            // the Mark callback.
            int nrejects = Tokenizer.Tokenize(text, this.tokens, new Tokenizer.Mark(this.edtImpTbl_Objs.MarkText));

            this.edtImpTbl_Objs.TextChanged += new EventHandler(this.edtImpTbl_Objs_TextChanged);
            // A single rejected token makes the whole page invalid.
            return (nrejects == 0);
        }

        /// <summary>
        /// this.valid is set
        /// </summary>
        bool verify_all_details()
        {
            // Neither source option is required. With both unchecked, only the object list,
            // content and schema rules apply.
            bool doing_link = this.rbImpTbl_SrcLink.Checked;
            bool doing_local_dump = this.rbImpTbl_SrcFile.Checked;
            bool all_olist_ok = verify_objs();

            //define validity
            this.valid = all_olist_ok &&
                (this.ckbImpTbl_IncludeRows.Checked || this.ckbImpTbl_IncludeMetadata.Checked) &&
                (!doing_link || (this.cbxImpTbl_DbLink.Text.Trim().Length > 0)) &&
                (!doing_local_dump || (this.cbxImpTbl_DmpDir.Text.Trim().Length > 0)) &&
                (!doing_local_dump || (this.edtImpTbl_DmpName.Text.Trim().Length > 0)) &&
                (this.cbxImpTbl_Schema.Text.Trim().Length > 0);
            // Done follows validity directly. For example, a dump-file source with a directory but
            // a blank file name makes valid false and disables Done.
            this.jobCreationForm.btnDone.Enabled = valid;

            return this.valid;
        }


        /// <summary>
        /// Returns the cached list for the link if there is one. With no open connection it returns
        /// an empty table without caching it, so a later call tries again once connected.
        /// </summary>
        DataTable get_tablespaces_ds(string link_name)
        {
            DataTable dt;
            if (this.link2tbs.TryGetValue(link_name, out dt))
            {
                return dt;
            }

            dt = new DataTable("Tbs");

            dt.Columns.Add("Name");
            dt.Columns.Add("Status");

            OracleConnection conn = this.jobCreationForm.conn;
            if (conn == null || (conn.State & ConnectionState.Open) != ConnectionState.Open)
                return dt;

            // btnImpTbl_LoadTbs_Click catches the ArgumentException thrown here and reports it.
            check_link_name(link_name);

            OracleCommand ocmd = null;
            OracleDataReader rdr = null;
            try
            {
                ocmd = new OracleCommand(string.Format(sqlGetLnkTbs, link_name), conn);
                rdr = ocmd.ExecuteReader();
                // A query error passes up through the finally block, so nothing is cached and the
                // caller shows the message.
                dt.Rows.Clear();
                while (rdr.Read())
                {
                    string name = rdr.GetString(0);
                    string szstat = rdr.GetString(1);
                    dt.Rows.Add(new object[] { name, szstat });
                }
            }
            finally
            {
                if (ocmd != null)
                    ocmd.Dispose();
                if (rdr != null)
                    rdr.Dispose();
            }

            this.link2tbs.Add(link_name, dt);

            return dt;
        }

        /// <summary>
        /// returns a (cached) DataTable with the schemas seen through the database link
        /// </summary>
        DataTable get_schemas_ds(string link_name)
        {
            DataTable dt;
            if (this.link2usr.TryGetValue(link_name, out dt))
            {
                return dt;
            }

            dt = new DataTable("Schemas");

            dt.Columns.Add("Schema");

            OracleConnection conn = this.jobCreationForm.conn;
            if (conn == null || (conn.State & ConnectionState.Open) != ConnectionState.Open)
                return dt;

            check_link_name(link_name);

            OracleCommand ocmd = null;
            OracleDataReader rdr = null;
            try
            {
                // SqlGetSchemas is formatted with "@" plus the link name, e.g. "@PRODLINK", so the
                // query runs through the link.
                ocmd = new OracleCommand(string.Format(Global.SrcDatabase.API.SqlGetSchemas, '@' + link_name), conn);
                rdr = ocmd.ExecuteReader();
                dt.Rows.Clear();
                while (rdr.Read())
                {
                    string name = rdr.GetString(0);
                    dt.Rows.Add(new object[] { name });
                }
            }
            finally
            {
                if (ocmd != null)
                    ocmd.Dispose();
                if (rdr != null)
                    rdr.Dispose();
            }

            this.link2usr.Add(link_name, dt);

            return dt;
        }

        DataTable get_tables_ds(string link_name, string schema_name)
        {
            DataTable dt;
            // Keyed by link and schema, so switching schemas on the same link runs a new query.
            string key = link_name + '/' + schema_name;
            if (this.link2tbl.TryGetValue(key, out dt))
            {
                return dt;
            }

            dt = new DataTable("Tables");

            dt.Columns.Add("Name");

            OracleConnection conn = this.jobCreationForm.conn;
            if (conn == null || (conn.State & ConnectionState.Open) != ConnectionState.Open)
                return dt;

            OracleCommand ocmd = null;
            OracleDataReader rdr = null;
            try
            {
                // Inside the try, so a rejected link name is shown in the message box below
                // instead of reaching PickTables as an exception.
                check_link_name(link_name);

                ocmd = new OracleCommand(string.Format(Global.SrcDatabase.API.SqlGetUserTables, '@' + link_name), conn);
                // The schema is passed as the bind parameter p_owner, while the link name can only
                // be formatted into the SQL text.
                ocmd.Parameters.Add("p_owner", OracleDbType.VarChar).Value = schema_name;
                rdr = ocmd.ExecuteReader();
                dt.Rows.Clear();
                while (rdr.Read())
                {
                    string name = rdr.GetString(0);
                    dt.Rows.Add(new object[] { name });
                }
            }
            catch (Exception e)
            {
                string msg = (e.InnerException == null) ?
                    e.Message : (e.Message + '\n' + e.InnerException.Message);
                // Errors are shown here and the method carries on. The table, whether empty or
                // holding the rows read so far, is still cached and returned.
                MessageBox.Show(msg, "Problem getting list of tables");
            }
            finally
            {
                if (ocmd != null)
                    ocmd.Dispose();
                if (rdr != null)
                    rdr.Dispose();
            }

            this.link2tbl.Add(key, dt);

            return dt;
        }

        /// <summary>
        /// re-load tablespace-list for this.cbxImpTbl_DbLink
        /// </summary>
        internal void btnImpTbl_LoadTbs_Click()
        {
            // The wait cursor covers both queries. Each catch restores the cursor before showing
            // the error and returning.
            jobCreationForm.Cursor = Cursors.WaitCursor;
            string link_name = this.cbxImpTbl_DbLink.Text.Trim();
            DataTable dt = null;
            try
            {
                dt = get_schemas_ds(link_name);
            }
            catch (Exception e)
            {
                jobCreationForm.Cursor = Cursors.Default;
                string msg = e.Message;
                if (e.InnerException != null)
                    msg += '\n' + e.InnerException.Message;
                MessageBox.Show(msg, "Couldn't get " + link_name + " schemas");
                return;
            }
            // Schemas are bound before tablespaces are fetched, so a tablespace failure still
            // leaves the schema list loaded.
            init_cbx(this.cbxImpTbl_Schema, dt, "Schema");

            try
            {
                dt = get_tablespaces_ds(link_name);
            }
            catch (Exception e)
            {
                jobCreationForm.Cursor = Cursors.Default;
                string msg = e.Message;
                if (e.InnerException != null)
                    msg += '\n' + e.InnerException.Message;    
                MessageBox.Show(msg, "Couldn't get " + link_name + " tablespaces");
                return;
            }
            // Only the source boxes get the link's tablespaces. The target boxes stay on the local
            // list bound in InitNewJob.
            init_cbx(this.cbxImpTbl_TbsSrc1, dt, "Name");
            init_cbx(this.cbxImpTbl_TbsSrc2, dt, "Name");
            init_cbx(this.cbxImpTbl_TbsSrc3, dt, "Name");
            init_cbx(this.cbxImpTbl_TbsSrc4, dt, "Name");

            jobCreationForm.Cursor = Cursors.Default;

            //make a feedback color
            Color saveFore = this.btnImpTbl_LoadTbs.ForeColor;
            // A short green flash signals success. Sleep blocks the UI thread for 300 ms, and the
            // Refresh calls paint the color change during that time.
            this.btnImpTbl_LoadTbs.ForeColor = Color.Green;
            this.btnImpTbl_LoadTbs.Refresh();
            Thread.Sleep(300);

            this.btnImpTbl_LoadTbs.ForeColor = saveFore;
            this.btnImpTbl_LoadTbs.Refresh();
        }

        //jobCreationForm.listViewForm.Show with a table and list of values
        internal void PickTables()
        {
            Tokenizer.Tokenize(edtImpTbl_Objs.Text, this.tokens);
            // The picker gets the cached table list for the current link and schema, plus the
            // token list to preselect from and update.
            jobCreationForm.listViewForm.Show("Tables", get_tables_ds(
                this.cbxImpTbl_DbLink.Text.Trim(), this.cbxImpTbl_Schema.Text.Trim()), this.tokens);
            if (jobCreationForm.listViewForm.dialogResult == DialogResult.OK)
            {
                // Writing the new list raises TextChanged, which runs DetailsChanged and
                // re-tokenizes the text through verify_objs.
                edtImpTbl_Objs.Text = Tokenizer.ObjListAsString(this.tokens);
            }
            // Focus returns to the host form whatever the dialog result was.
            this.jobCreationForm.Activate();
        }
        #endregion Validation
    }
}
