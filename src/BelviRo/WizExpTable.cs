/*
 * Turns a set of controls owned by the job creation form into one wizard page that builds a
 * TABLE-mode EXPORT job as XML. Every input change runs DetailsChanged, which sets which controls
 * are enabled and revalidates, and the validation result drives the parent's Done button. LoadData
 * resets per-connection state and clears the controls before Selected applies the connected user's
 * rights to the schema box. GetXml refills one reused element from the controls and LoadFromXml
 * does the reverse. PickTables shares the parsed token list with validation and reads table lists
 * through a per-schema cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using Devart.Data.Oracle;

using ZenriLia;

namespace BelviRo
{
    /// <summary>
    /// Wizard panel to define a table-export job: tables of one schema into a dump file.
    /// </summary>
    class WizExpTable : JobCreationFormPage
    {
        /// <summary>
        /// The parent form, which owns the connection, the shared directory and schema tables, the
        /// table picker and the Done button that this page enables.
        /// </summary>
        JobCreationForm jobCreationForm;
        MultiColumnComboboxWithRefresh cbxExpTbl_Schema;
        ImageButton btnExpTbl_PickTables;
        TextBoxForList edtExpTbl_Objs;
        MultiColumnComboboxWithRefresh cbxExpTbl_DmpDir;
        TextBox edtExpTbl_DmpName;
        TextBox edtExpTbl_LogName;
        CheckBox ckbExpTbl_CmprsData;
        CheckBox ckbExpTbl_FlashBack;
        CheckBox ckbExpTbl_EstOnly;
        Button btnExpTbl_Copy;

        /// <summary>
        /// Table tokens parsed from the text box, shared between validation and the table picker.
        /// </summary>
        SortedList<string, object> tokens = new SortedList<string, object>();

        /// <summary>
        /// Set by LoadData from the database version; it decides whether the compression box is
        /// enabled and also whether Clear checks it.
        /// </summary>
        bool compr_data_enabled = true;

        /// <summary>
        /// There is one job element per page, and GetXml empties and refills it on each call, so an
        /// element returned earlier changes on the next call.
        /// </summary>
        XmlElement jobelm;  //Node for the Job Definition
        bool valid;         //true if the wizard-page is valid

        /// <summary> Tables of each schema, read once per schema. </summary>
        Dictionary<string, DataTable> schema2tbl = new Dictionary<string, DataTable>();

        /// <summary>
        /// Only stores the controls, attaches handlers and builds the job element; nothing is
        /// validated until a handler or a page method calls DetailsChanged.
        /// </summary>
        public WizExpTable(JobCreationForm jobCreationForm,
            MultiColumnComboboxWithRefresh cbxExpTbl_Schema,
            ImageButton btnExpTbl_PickTables,
            TextBoxForList edtExpTbl_Objs,
            MultiColumnComboboxWithRefresh cbxExpTbl_DmpDir,
            TextBox edtExpTbl_DmpName,
            TextBox edtExpTbl_LogName,
            CheckBox ckbExpTbl_CmprsData,
            CheckBox ckbExpTbl_FlashBack,
            CheckBox ckbExpTbl_EstOnly,
            Button btnExpTbl_Copy)
        {
            this.jobCreationForm = jobCreationForm;
            this.cbxExpTbl_Schema = cbxExpTbl_Schema;
            this.btnExpTbl_PickTables = btnExpTbl_PickTables;
            this.edtExpTbl_Objs = edtExpTbl_Objs;
            this.cbxExpTbl_DmpDir = cbxExpTbl_DmpDir;
            this.edtExpTbl_DmpName = edtExpTbl_DmpName;
            this.edtExpTbl_LogName = edtExpTbl_LogName;
            this.ckbExpTbl_CmprsData = ckbExpTbl_CmprsData;
            this.ckbExpTbl_FlashBack = ckbExpTbl_FlashBack;
            this.ckbExpTbl_EstOnly = ckbExpTbl_EstOnly;
            this.btnExpTbl_Copy = btnExpTbl_Copy;

            // register handlers
            this.btnExpTbl_PickTables.Click += delegate { PickTables(); };
            // This handler is a named method rather than an anonymous delegate so that verify_objs
            // can detach and reattach it with an equal delegate.
            this.edtExpTbl_Objs.TextChanged += new EventHandler(edtExpTbl_Objs_TextChanged);
            this.cbxExpTbl_Schema.ValueChanged += delegate { this.DetailsChanged(this.cbxExpTbl_Schema); };
            this.cbxExpTbl_DmpDir.ValueChanged += delegate { this.DetailsChanged(this.cbxExpTbl_DmpDir); };
            this.edtExpTbl_DmpName.TextChanged += delegate { this.DetailsChanged(this.edtExpTbl_DmpName); };
            this.edtExpTbl_LogName.TextChanged += delegate { this.DetailsChanged(this.edtExpTbl_LogName); };
            this.ckbExpTbl_EstOnly.CheckedChanged += delegate { this.DetailsChanged(this.ckbExpTbl_EstOnly); };
            this.ckbExpTbl_FlashBack.CheckedChanged += delegate { this.DetailsChanged(this.ckbExpTbl_FlashBack); };
            this.ckbExpTbl_CmprsData.CheckedChanged += delegate { this.DetailsChanged(this.ckbExpTbl_CmprsData); };

            // The refresh buttons reload the shared lists of directories and schemas that the
            // parent form owns; a reloaded schema list also forgets the tables read so far.
            this.cbxExpTbl_DmpDir.ReloadData += delegate { this.jobCreationForm.load_oracle_directories(this.cbxExpTbl_DmpDir.Table); };
            this.cbxExpTbl_Schema.ReloadData += delegate
            {
                this.schema2tbl.Clear();
                this.jobCreationForm.load_all_schemas(null, this.cbxExpTbl_Schema.Table);
            };

            this.cbxExpTbl_DmpDir.RefreshButtonVisible = true;
            this.cbxExpTbl_Schema.RefreshButtonVisible = true;

            //create the jobelm template
            XmlDocument doc = new XmlDocument();
            XmlElement tlelm = doc.CreateElement("JobDefinitions");
            XmlElement jde = doc.CreateElement("JobDefinition");
            // AppendChild returns the node it appended, so the chain puts JobDefinitions at the
            // document root and keeps the inner JobDefinition as jobelm.
            this.jobelm = (XmlElement)doc.AppendChild(tlelm).AppendChild(jde);
        }

        void edtExpTbl_Objs_TextChanged(object sender, EventArgs e)
        {
            this.DetailsChanged(this.edtExpTbl_Objs);
        }

        #region Methods of JobCreationFormPage

        /// <summary>
        /// Both refresh handlers pass the combo box's Table back to the parent's loaders, so after
        /// this call a reload fills the tables that the parent form owns.
        /// </summary>
        public void InitNewJob()
        {
            this.cbxExpTbl_DmpDir.Table = this.jobCreationForm.oraDirsDataTable;
            this.cbxExpTbl_DmpDir.DisplayMember = "Directory";

            this.cbxExpTbl_Schema.Table = this.jobCreationForm.oraSchemasDataTable;
            this.cbxExpTbl_Schema.DisplayMember = "Schema";
        }

        public void LoadData()
        {
            // With no known database version compression is assumed available.
            this.compr_data_enabled = this.jobCreationForm.dbvers == null || this.jobCreationForm.dbvers.GE(1101);
            // Cached table lists are keyed only by schema name, so they are dropped here and read
            // again through the current connection.
            this.schema2tbl.Clear();
            // Clear runs after the flag is set because it checks the compression box only when
            // compression is enabled.
            this.Clear();
        }

        public void Selected()
        {
            // GetXml writes Compression only while this box is enabled, so a box that is checked
            // but disabled has no effect on the job.
            this.ckbExpTbl_CmprsData.Enabled = this.compr_data_enabled;

            // Tables of other schemas can be exported only with EXP_FULL_DATABASE; otherwise the
            // schema is the connected user's own.
            Database db = Global.SrcDatabase;
            if (db != null && !db.HasFullExp)
            {
                this.cbxExpTbl_Schema.Enabled = false;
                // Without full export rights the schema is fixed to the user's own. DetailsChanged
                // below then enables the table picker because the schema text is no longer empty.
                this.cbxExpTbl_Schema.Text = db.Username;
            }
            else
            {
                this.cbxExpTbl_Schema.Enabled = true;
            }
            // Revalidates when the page is shown, so the Done button reflects this page and not
            // the one shown before it.
            this.DetailsChanged(null);
        }

        /// <summary>
        /// jobelm is emptied, filled from the controls and returned
        /// </summary>
        public XmlElement GetXml()
        {
            // Removes the children and attributes left by an earlier call before the element is
            // rebuilt.
            this.jobelm.RemoveAll();

            Global.MergeNode(jobelm, "Operation", "EXPORT");
            Global.MergeNode(jobelm, "Mode", "TABLE");
            if (ckbExpTbl_CmprsData.Enabled && ckbExpTbl_CmprsData.Checked) Global.MergeNode(jobelm, "Compression", "ALL");

            XmlElement filesElm = (XmlElement)jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("Files"));
            XmlElement fileElm;
            // The dump and log files share the one directory; a name with no directory is left out.
            if (cbxExpTbl_DmpDir.Text.Trim().Length > 0 && edtExpTbl_DmpName.Enabled && edtExpTbl_DmpName.Text.Trim().Length > 0)
            {
                fileElm = (XmlElement)filesElm.AppendChild(filesElm.OwnerDocument.CreateElement("File"));
                Global.MergeNode(fileElm, "Directory", cbxExpTbl_DmpDir.Text);
                Global.MergeNode(fileElm, "Name", edtExpTbl_DmpName.Text);
            }
            // The log file has no enabled check, so an estimate-only job can still name a log
            // file; only the log gets a Type node.
            if (cbxExpTbl_DmpDir.Text.Trim().Length > 0 && edtExpTbl_LogName.Text.Trim().Length > 0)
            {
                fileElm = (XmlElement)filesElm.AppendChild(filesElm.OwnerDocument.CreateElement("File"));
                Global.MergeNode(fileElm, "Directory", cbxExpTbl_DmpDir.Text);
                Global.MergeNode(fileElm, "Name", edtExpTbl_LogName.Text);
                Global.MergeNode(fileElm, "Type", "LOG_FILE");
            }
            // If no file qualified, for example because no directory was chosen, the empty Files
            // element is removed.
            if (!filesElm.HasChildNodes) jobelm.RemoveChild(filesElm);

            // The schema goes into SCHEMA_LIST and the tables into a NAME_LIST on TABLE objects.
            string schema = cbxExpTbl_Schema.Text.Trim();
            string objs = edtExpTbl_Objs.Text.Trim();
            if (schema.Length > 0 || objs.Length > 0)
            {
                XmlElement fltsElm = (XmlElement)jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("MetadataFilters"));
                XmlElement fltElm;
                if (schema.Length > 0)
                {
                    fltElm = (XmlElement)fltsElm.AppendChild(fltsElm.OwnerDocument.CreateElement("MetadataFilter"));
                    Global.MergeNode(fltElm, "Name", "SCHEMA_LIST");
                    // The schema is quoted, for example HR becomes 'HR'; LoadFromXml strips the
                    // quotes again with Trim('\'').
                    Global.MergeNode(fltElm, "Value", '\'' + schema + '\'');
                }
                if (objs.Length > 0)
                {
                    fltElm = (XmlElement)fltsElm.AppendChild(fltsElm.OwnerDocument.CreateElement("MetadataFilter"));
                    Global.MergeNode(fltElm, "Name", "NAME_LIST");
                    // LoadFromXml converts this value back with NormalizeForTextBox when a job is
                    // loaded.
                    Global.MergeNode(fltElm, "Value", Tokenizer.NormalizeForDataPump(objs));
                    Global.MergeNode(fltElm, "ObjectPath", "TABLE");
                }
            }

            XmlElement parms = (XmlElement)jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("Parameters"));
            XmlElement parm;
            if (ckbExpTbl_EstOnly.Checked)
            {
                parm = (XmlElement)parms.AppendChild(parms.OwnerDocument.CreateElement("Parameter"));
                Global.MergeNode(parm, "Name", "ESTIMATE_ONLY");
                Global.MergeNode(parm, "Value", "true");
            }
            if (ckbExpTbl_FlashBack.Checked)
            {
                parm = (XmlElement)parms.AppendChild(parms.OwnerDocument.CreateElement("Parameter"));
                Global.MergeNode(parm, "Name", "FLASHBACK_SCN");
                Global.MergeNode(parm, "Value", "0");
            }
            // Parameters is removed when empty, so with both boxes unchecked the job has no
            // Parameters element.
            if (!parms.HasChildNodes) jobelm.RemoveChild(parms);

            // The caller gets the page's own element rather than a copy.
            return jobelm;
        }

        public void LoadFromXml(XmlElement parent)
        {
            // Clears first, so a field that is absent from the XML shows its default value and not
            // a value left over from an earlier job.
            this.Clear();

            jobCreationForm.loadxml_files_helper(parent, cbxExpTbl_DmpDir, edtExpTbl_DmpName, edtExpTbl_LogName);

            string xs = Global.GetNodeText(parent, "MetadataFilters/MetadataFilter[Name='SCHEMA_LIST']/Value");
            SortedList<string, object> schemas = new SortedList<string, object>();
            // Only the first schema in sorted key order is used, and only if the whole value
            // tokenizes with no rejects; otherwise the schema box stays empty from Clear.
            if (!string.IsNullOrEmpty(xs) && Tokenizer.Tokenize(xs, schemas) == 0 && schemas.Count > 0)
                cbxExpTbl_Schema.Text = schemas.Keys[0].Trim('\'');

            // The XPath also accepts a NAME_LIST with no ObjectPath, so a filter written without
            // one still loads into the table box.
            xs = Global.GetNodeText(parent, "MetadataFilters/MetadataFilter[Name='NAME_LIST' and (not(ObjectPath) or ObjectPath='TABLE')]/Value");
            edtExpTbl_Objs.Text = Tokenizer.NormalizeForTextBox(xs);

            jobCreationForm.loadxml_wzexp_params_helper(parent, ckbExpTbl_EstOnly, ckbExpTbl_FlashBack, ckbExpTbl_CmprsData);
        }

        public void Clear()
        {
            cbxExpTbl_Schema.Text = string.Empty;
            cbxExpTbl_Schema.ClearSelection();
            edtExpTbl_Objs.Clear();
            cbxExpTbl_DmpDir.Text = string.Empty;
            cbxExpTbl_DmpDir.ClearSelection();
            edtExpTbl_DmpName.Clear();
            edtExpTbl_LogName.Clear();
            ckbExpTbl_CmprsData.Checked = compr_data_enabled;
            ckbExpTbl_FlashBack.Checked = true;
            ckbExpTbl_EstOnly.Checked = false;

            // Each change above has already fired DetailsChanged on a partly cleared page; this
            // call validates the finished state.
            this.DetailsChanged(null);
        }

        public bool EvalStatus()
        {
            // The page's validity is reported through Valid and the Done button, not through this
            // method.
            return true;
        }

        #endregion Methods of JobCreationFormPage

        #region Validation

        /// <summary>
        /// sender is ignored, so every change triggers the same full recheck regardless of which
        /// control raised it.
        /// </summary>
        public void DetailsChanged(object sender)
        {
            edtExpTbl_DmpName.Enabled = !ckbExpTbl_EstOnly.Checked;
            btnExpTbl_PickTables.Enabled = cbxExpTbl_Schema.Text.Trim().Length > 0;
            verify_all_details();
        }

        public bool Valid { get { return this.valid; } }

        //Verify the edtExpTbl_Objs is tokenized - returns true if OK
        bool verify_objs()
        {
            // The handler is detached while tokenizing because MarkText may change the text box.
            this.edtExpTbl_Objs.TextChanged -= new EventHandler(this.edtExpTbl_Objs_TextChanged);
            // tokens is rebuilt on every check, so the count below and PickTables see only what
            // the text box holds now.
            this.tokens.Clear();
            // Tokenize returns the number of rejected tokens and passes them to MarkText; a single
            // reject makes the list invalid.
            int nrejects = Tokenizer.Tokenize(this.edtExpTbl_Objs.Text, this.tokens, new Tokenizer.Mark(this.edtExpTbl_Objs.MarkText));
            this.edtExpTbl_Objs.TextChanged += new EventHandler(this.edtExpTbl_Objs_TextChanged);
            return (nrejects == 0);
        }

        /// <summary>
        /// this.valid is set: a schema, at least one table, and unless only estimating a dump file
        /// in a directory are needed.
        /// </summary>
        bool verify_all_details()
        {
            // With Estimate only checked, no dump name is needed, and a directory is required only
            // when a log name is typed. With it unchecked, both a dump name and a directory are
            // required.
            bool dmpname = !ckbExpTbl_EstOnly.Checked;
            bool logname = dmpname || edtExpTbl_LogName.Text.Trim().Length > 0;

            bool objsvald = verify_objs();

            // A list with no rejected tokens still needs at least one token, so an empty table box
            // fails validation.
            this.valid = objsvald && this.tokens.Count > 0 &&
                cbxExpTbl_Schema.Text.Trim().Length > 0 &&
                (!dmpname || edtExpTbl_DmpName.Text.Trim().Length > 0) &&
                (!logname || cbxExpTbl_DmpDir.Text.Trim().Length > 0);
            // The parent's Done button follows this page's result directly.
            this.jobCreationForm.btnDone.Enabled = valid;
            return this.valid;
        }

        #endregion Validation

        /// <summary>
        /// returns a (cached) DataTable with the tables of the schema
        /// </summary>
        DataTable get_tables_ds(string schema_name)
        {
            DataTable dt;
            if (this.schema2tbl.TryGetValue(schema_name, out dt))
                return dt;

            dt = new DataTable("Tables");
            dt.Columns.Add("Name");

            OracleConnection conn = this.jobCreationForm.conn;
            // With no open connection an empty table is returned but not cached, so a later call
            // tries again.
            if (conn == null || (conn.State & ConnectionState.Open) != ConnectionState.Open)
                return dt;

            OracleCommand ocmd = null;
            OracleDataReader rdr = null;
            try
            {
                // The SQL text comes from the source database's API, formatted with an empty
                // argument, and takes the schema name as the bind parameter p_owner.
                ocmd = new OracleCommand(string.Format(Global.SrcDatabase.API.SqlGetUserTables, string.Empty), conn);
                ocmd.Parameters.Add("p_owner", OracleDbType.VarChar).Value = schema_name;
                rdr = ocmd.ExecuteReader();
                while (rdr.Read())
                    dt.Rows.Add(new object[] { rdr.GetString(0) });
            }
            catch (Exception e)
            {
                // On error the rows read so far are returned but not cached, so the next pick
                // reads that schema again.
                MessageBox.Show(Global.ExceptionMessage(e), "Problem getting list of tables");
                return dt;
            }
            finally
            {
                if (ocmd != null)
                    ocmd.Dispose();
                if (rdr != null)
                    rdr.Dispose();
            }

            // Add cannot meet a duplicate key here, because TryGetValue above found no entry for
            // this schema.
            this.schema2tbl.Add(schema_name, dt);
            return dt;
        }

        //jobCreationForm.listViewForm.Show with the schema's tables and the list typed so far
        internal void PickTables()
        {
            string schema = cbxExpTbl_Schema.Text.Trim();
            if (schema.Length == 0)
                return;
            // The current text is parsed into the shared list; the picker receives that list, and
            // after OK the text box is rebuilt from it.
            Tokenizer.Tokenize(edtExpTbl_Objs.Text, this.tokens);
            // The wait cursor covers a possible database read; for a cached schema get_tables_ds
            // returns at once.
            jobCreationForm.Cursor = Cursors.WaitCursor;
            DataTable dt = get_tables_ds(schema);
            jobCreationForm.Cursor = Cursors.Default;
            jobCreationForm.listViewForm.Show("Tables", dt, this.tokens);
            if (jobCreationForm.listViewForm.dialogResult == DialogResult.OK)
                edtExpTbl_Objs.Text = Tokenizer.ObjListAsString(this.tokens);
            // Returns focus to the parent form once the picker has closed.
            this.jobCreationForm.Activate();
        }
    }
}
