/*
 * Builds the job creation wizard form and fills it with data from an Oracle database. The
 * constructor wires the status event, the two pulse animations, the tree item fonts and the helper
 * objects that own each page's controls. Init fills the item tree, creates empty DataTables for
 * the lookup lists, resets every page for a new job and starts a JobDefinitions/JobDefinition XML
 * document. Show attaches a database, reconnecting only when it changes, and runs cold_start.
 * cold_start queries the database in seven steps, checking for a cancel between steps, then has
 * every page load its data. Show relies on the DataTables and jobelm that Init creates, so Init
 * has to run first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace BelviRo
{
    /// <summary> Implements Wizard that builds an BelviRo job definition 
    /// in XML. </summary>
    /// <remarks>
    /// Each Wizard page is implemented as a tab page; the pages are selected
    /// through the job creation items tree.
    /// </remarks>
    internal partial class JobCreationForm : Form
    {
        private StringBuilder sbHint = new StringBuilder(400);
        private readonly string CRLF = Environment.NewLine;

        /// <summary> The JobDefinition object the form references.
        /// </summary>
        internal JobDefinition jobdef = new JobDefinition();

        /// <summary>Database parameters shown on the consistency page.
        /// </summary>
        private ParamConsItems paramConsItems = new ParamConsItems();
        /// <summary>
        /// Starts true and is reread from the database by get_ora_params. Near the end of a cold
        /// start it is copied into ckbParams_SkipUnusableIdxs.
        /// </summary>
        private bool dbparam_skip_unusable_indexes = true;

        internal ListViewForm listViewForm = new ListViewForm();

        /// <summary>
        /// One instance is reused by every SetStatus call, which overwrites its fields each time
        /// instead of allocating new arguments.
        /// </summary>
        private JCFSetStatusEventArgs jcfSetStatusEventArgs = new JCFSetStatusEventArgs();

        /// <summary>
        /// UI pop-up for selecting objects to export for export commands.
        /// </summary>
        private ObjectsPickerForm ObjectsPicker = new ObjectsPickerForm();
        private SortedList<string, object> MdFilter_Tokens = new SortedList<string, object>();
        private System.Drawing.Color cbxMdFilter_FltNames_InvalidColor = System.Drawing.Color.Gray;
        private List<LinkVal> pgMdFilter_links = new List<LinkVal>();

        /// <summary>
        /// Constructs this instance of the Job Creation Wizard
        /// </summary>
        /// <remarks>
        /// Initializes the designer components, the status animation and 
        /// creates the wizard page helpers.
        /// </remarks>
        public JobCreationForm()
        {
            Trace.WriteLineIf(
                Global.trcJCF.TraceVerbose, "JCF.ctr: Started");

            // This is the standard Designers initializer.
            InitializeComponent();

            Trace.WriteLineIf(
                Global.trcJCF.TraceVerbose, 
                "JCF.ctr: InitializeComponent completed") ;

            // The status is set by this event 
            JCFSetStatusEvent += new EventHandler<JCFSetStatusEventArgs>(OnSetStatus);

            // Set up the animation 
            plsLiteVersion.Add(lblStatus, "ForeColor");

            // The error indicator pulses its BackColor; Show starts the pulse only when the button
            // is enabled and Fuchsia.
            plsErrIndicator.Add(btnErrIndicator, "BackColor") ;

            // Both fonts are assigned only while RequiredItemFont is still null, so an existing
            // pair is kept. Required items get a bold copy of the tree's font, and optional items
            // get the tree font itself.
            if (RequiredItemFont == null)
            {
                OptionalItemFont = trvJobCreationItems.Font;
                RequiredItemFont = new
                    System.Drawing.Font(trvJobCreationItems.Font, System.Drawing.FontStyle.Bold);
            }

            // Binds the consistency page controls to paramConsItems through the binding source.
            bsConsistency.DataSource = paramConsItems;

            // Each page helper receives this form and the designer controls it manages. It has to
            // be built after InitializeComponent, because before that call the controls passed in
            // are still null.
            wzExpTable = new WizExpTable(this,
                cbxExpTbl_Schema, btnExpTbl_PickTables, edtExpTbl_Objs, 
                cbxExpTbl_DmpDir, edtExpTbl_DmpName, edtExpTbl_LogName, 
                ckbExpTbl_CmprsData, ckbExpTbl_FlashBack, ckbExpTbl_EstOnly, 
                btnExpTbl_Copy) ;

            // Besides the export controls, the table import helper also gets the link/file source
            // choice, five table-exists radio buttons and four source/destination tablespace combo
            // pairs.
            wzImpTable = new WizImpTable(this,
                rbImpTbl_SrcLink , rbImpTbl_SrcFile , cbxImpTbl_DbLink ,
                cbxImpTbl_DmpDir , edtImpTbl_DmpName , edtImpTbl_LogName , 
                ckbImpTbl_FlashBack
                , cbxImpTbl_Schema , cbxImpTbl_NewSchema , edtImpTbl_Objs , 
                btnImpTbl_PickTables
                , ckbImpTbl_IncludeRows , ckbImpTbl_IncludeMetadata , 
                ckbImpTbl_SkipUnusableIdxs , ckbImpTbl_SkipConstrErrs
                , rbImpTbl_TE_Default, rbImpTbl_TE_Trunc , rbImpTbl_TE_Repl , 
                rbImpTbl_TE_Append , rbImpTbl_TE_Skip ,
                cbxImpTbl_TbsSrc1 , cbxImpTbl_TbsDst1 , cbxImpTbl_TbsSrc2 , 
                cbxImpTbl_TbsDst2 ,
                cbxImpTbl_TbsSrc3 , cbxImpTbl_TbsDst3 , cbxImpTbl_TbsSrc4 , cbxImpTbl_TbsDst4 ,
                btnImpTbl_LoadTbs,
                btnImpTbl_Copy
                ) ;

            wzExpSchema = new WizExpSchema(this,
                edtExpSch_Objs , cbxExpSch_DmpDir , edtExpSch_DmpName , 
                edtExpSch_LogName ,

                ckbExpSch_XTable , ckbExpSch_XIndex , ckbExpSch_XCluster , 
                ckbExpSch_XMView , ckbExpSch_XMvLog ,
                ckbExpSch_XConsAll , ckbExpSch_XConsRef , ckbExpSch_XStats , 
                ckbExpSch_XUser , ckbExpSch_XGrant , ckbExpSch_XFunc ,
                ckbExpSch_XProc , ckbExpSch_XPkg , ckbExpSch_XTrig , 
                ckbExpSch_XType , ckbExpSch_XView , ckbExpSch_XSeq ,
                ckbExpSch_XSyn , ckbExpSch_XDbLnk , ckbExpSch_XJob , 
                btnExpSch_CkbAll , btnExpSch_CkbNon , btnExpSch_CkbInv ,
                ckbExpSch_CmprsData , ckbExpSch_FlashBack , ckbExpSch_EstOnly ,
                btnExpSch_PickSchemas
                );

            // Unlike the table import, the schema import takes a schema-or-tablespace mapping
            // choice, source and destination combos, an add button and a grid that holds the
            // mappings.
            wzImpSchema = new WizImpSchema(this,
                rbImpSch_SrcLink , rbImpSch_SrcFile , cbxImpSch_DbLink ,
                cbxImpSch_DmpDir , edtImpSch_DmpName , edtImpSch_LogName , 
                ckbImpSch_FlashBack
                , edtImpSch_Objs , btnImpSch_PickSchemas , ckbImpSch_IncludeRows , 
                ckbImpSch_IncludeMetadata , 
                ckbImpSch_SkipUnusableIdxs , ckbImpSch_SkipConstrErrs
                , rbImpSch_TE_Default, rbImpSch_TE_Trunc , rbImpSch_TE_Repl , 
                rbImpSch_TE_Append , rbImpSch_TE_Skip 
                , rbImpSch_MapSch , rbImpSch_MapTbs , cbxImpSch_MapSrc , 
                cbxImpSch_MapDst , btnImpSch_MapAdd , dgvImpSch_Map,
                btnImpSch_LoadTbs, btnImpSch_Copy
                ) ;

            Trace.WriteLineIf(
                Global.trcJCF.TraceVerbose,
                "JCF.ctr: Wizard pages created") ;

            // Create the tab page helpers
            jcfPgDetails = new JCF_Pg_Details(this,
                edtJobName, cbxNetworkLink, 
                edtVersion, cbxCompressMetadata, cbxCompressData, 
                gbxOraAppEdition, cbxSrcOraAppEdition, cbxTgtOraAppEdition, 
                edtLogEntry) ;

            jcfPgOsCmd = new JCF_Pg_OsCmd(this,
                rtbCmdLine, btnCopyOsCmdToClipboard) ;

            jcfPgCluster = new JCF_Pg_Cluster(this,
                ckbClust_UseRAC, mbxClust_ServiceName, edtClust_ParallelDegree, 
                clbClust_ServiceInstances) ;

            jcfPgTrace = new JCF_Pg_Trace(this,
                ckbTrace_MCP, ckbTrace_Workers, 
                ckbTrace_ShadowAPI, ckbTrace_FixedTable, ckbTrace_ProcessSvc, ckbTrace_FileMgr,
                ckbTrace_QueueSvc, ckbTrace_DataPkg, ckbTrace_MetadataPkg, ckbTrace_Metrics,
                lblTrace_HasFullRole, lblTrace_MaxDumpSz, btnTrace_SelectAll, btnTrace_SelectNone) ;

            jcfPgEncrypt = new JCF_Pg_Encrypt(this, 
                edtEncrypt_Passwd, rbEncrypt_Enc_Default, rbEncrypt_Enc_None, 
                rbEncrypt_Enc_Cols, rbEncrypt_Enc_Data, rbEncrypt_Enc_Meta, rbEncrypt_Enc_All,
                rbEncrypt_Mode_Default, rbEncrypt_Mode_Passwd, rbEncrypt_Mode_Trans, rbEncrypt_Mode_Dual,
                rbEncrypt_Alg_AES128, rbEncrypt_Alg_AES192, rbEncrypt_Alg_AES256) ;

            // The files page gets its grid, binding source and splitter, plus the controls of the
            // panel used to create a new directory.
            jcfPgFiles = new JCF_Pg_Files(this, 
                edtDataFileName, edtDataFileSize, cbxDataFileDir, ckbDataFileReuse,
                rbDataFile_Dmp, rbDataFile_Log, rbDataFile_Sql,
                btnNewDirShow, btnDataFileClearAll, btnDataFileRecheck, 
                btnDataFileAdd, btnDataFileClear, 
                edtNewDirName, edtNewDirPath,  btnNewDirCreate, btnNewDirCancel, 
                dgvDataFiles, splDataFileGrid, bsDataFiles, 
                lblDataFileSize, pnlDataFileOps, dgvDataFiles_Reuse ) ;

            Trace.WriteLineIf(Global.trcJCF.TraceVerbose,
                "JCF.ctr: tab pages created") ;
        }

        /// <summary>
        /// Initializes the Job Creation Wizard
        /// </summary>
        /// <remarks>
        /// Loads the creation items tree, creates the data tables used by the 
        /// pages, initializes every page for a new job and creates an empty 
        /// job definition document.
        ///</remarks>
        public void Init()
        {
            Trace.WriteLineIf(Global.trcJCF.TraceVerbose, "JCF.Init: stated");

            // Suspends tree repainting while load_creation_items fills the tree; the EndUpdate at
            // the end of Init resumes it.
            trvJobCreationItems.BeginUpdate();

            load_creation_items();

            wizPages.HideTabs = true;

            // DataTables represent lists of elements for autocomplete text editing.
            oraDirsDataTable = new DataTable("OraDirs");
            // The tables get only their columns here and start empty; cold_start fills the
            // directory, schema, dblink and tablespace rows when it runs.
            oraDirsDataTable.Columns.Add("Directory");
            oraDirsDataTable.Columns.Add("AccessMode");
            oraDirsDataTable.Columns.Add("Path");
            oraSchemasDataTable = new DataTable("OraSchemas");
            oraSchemasDataTable.Columns.Add("Schema");
            oraDbLinksDataTable = new DataTable("OraDbLinks");
            oraDbLinksDataTable.Columns.Add("Owner");
            oraDbLinksDataTable.Columns.Add("DbLink");
            oraDbLinksDataTable.Columns.Add("Host");
            oraDbLinksDataTable.Columns.Add("User");
            oraTbsDataTable = new DataTable("OraTbs");
            oraTbsDataTable.Columns.Add("Name");
            oraTbsDataTable.Columns.Add("Status");
            // list of application editions in the source database
            oraSrcAppEditionsDataTable = new DataTable("AppEditions");
            oraSrcAppEditionsDataTable.Columns.Add("Edition");
            oraSrcAppEditionsDataTable.Columns.Add("ParentEdition");
            oraSrcAppEditionsDataTable.Columns.Add("Usable") ;
            // app editions in the target database
            oraTgtAppEditionsDataTable = new DataTable("AppEditions");
            oraTgtAppEditionsDataTable.Columns.Add("Edition");
            oraTgtAppEditionsDataTable.Columns.Add("ParentEdition");
            oraTgtAppEditionsDataTable.Columns.Add("Usable");
            oraServicesDataTable = new DataTable("OraServices");
            oraServicesDataTable.Columns.Add("ServiceName");
            oraServicesDataTable.Columns.Add("InstanceName");
            oraServicesDataTable.Columns.Add("HostName");

            Trace.WriteLineIf(Global.trcJCF.TraceVerbose,
                "JCF.Init: DataTables created");

            // InitNewJob resets each page once per Init; the matching LoadData calls come later,
            // once per cold start, after the lookup tables are filled.
            jcfPgFiles.InitNewJob();

            init_pgMdFilters_tab();
            init_pgDtFilters_tab();
            init_pgDtRemaps_tab();
            init_pgMdRemaps_tab();
            init_pgMdTransf_tab();
            init_pgParams_tab();
            init_consistency_tab();
            wzExpTable.InitNewJob();
            wzImpTable.InitNewJob();
            wzExpSchema.InitNewJob();
            wzImpSchema.InitNewJob();
            jcfPgDetails.InitNewJob();
            jcfPgOsCmd.InitNewJob();
            jcfPgCluster.InitNewJob();
            jcfPgTrace.InitNewJob();
            jcfPgEncrypt.InitNewJob();

            Trace.WriteLineIf(
                Global.trcJCF.TraceVerbose,
                "JCF.Init: TabPages initialized");

            // create the containers for the JobDefinition
            XmlDocument jobdef1 = new XmlDocument();
            // The document gets a single JobDefinitions root holding one JobDefinition element;
            // gen_job_name later adds JobName under it.
            XmlElement rootElement = jobdef1.CreateElement("JobDefinitions");
            XmlElement jobelement = jobdef1.CreateElement("JobDefinition");

            // AppendChild returns the node it appended. The chain therefore attaches the root to
            // the document, then the JobDefinition to the root, and leaves jobelm pointing at the
            // JobDefinition element.
            jobelm = (XmlElement)jobdef1.AppendChild(rootElement)
                .AppendChild(jobelement);

            // Set the default mode
            rbMode_Schemas.Checked = true;
            // Called directly after checking the Schemas mode, so the mode-dependent state follows
            // the new default.
            changed_mode();

            // Runs after every page and the mode are set, so the item statuses are computed for
            // the fresh job.
            EvaluateAllStatuses() ;

            // Expanding before EndUpdate lets the fully expanded tree appear in a single repaint.
            trvJobCreationItems.ExpandAll();

            trvJobCreationItems.EndUpdate();

            Trace.WriteLineIf(
                Global.trcJCF.TraceVerbose, "JCF.Init: exit") ;
        }

        /// <summary> Shows the Job Creation Wizard for the given database.
        /// </summary>
        /// <param name="src_db"> reference to the Database object</param>
        /// <remarks>
        /// Connects to the database if it changed, runs the cold start when 
        /// needed and generates a new job name.
        /// </remarks>
        public void Show(Database src_db)
        {
            Trace.WriteLineIf(
                Global.trcJCF.TraceVerbose, "JCF.Show: started");

            // The busy cursor stays on until the cleanup after the try block, which runs even when
            // an exception was shown.
            Cursor.Current = Cursors.AppStarting;

            // The form is shown before connecting so that the status label can report progress
            // during the slow steps.
            Show(); // call Form.Show()

            SetStatus("Initializing...");

            // Drop the connection to the previous database
            if (database != src_db
                && conn != null
                && ((conn.State & System.Data.ConnectionState.Open) == 
                     System.Data.ConnectionState.Open))
            {
                // The old connection is dropped only when the database differs and the connection
                // is open. ConnectionState is a flag set, so a state of Open|Fetching (1|8 = 9)
                // still passes the mask test (9 & 1 = 1).
                conn.Dispose();  // disconnect
                conn = null;
            }
            List<string> errs = new List<string>();
            StringBuilder sbMsgs = new StringBuilder();

            try
            {
                // The reference comparison is taken before database is reassigned. Clearing
                // coldstart_has_completed forces a cold start for any new database.
                bool db_changed = database != src_db;
                if (db_changed) 
                {
                    coldstart_has_completed = false ;
                }

                database = src_db;

                // With no database, every query step in cold_start returns "Not connected to
                // Oracle". The version comes from the DefaultDBVersion setting.
                if (database == null) {
                    conn = null;
                    SetStatus(StatusSeverity.Warning, 
                        "Not connected, database-dependent features are unavailable");
                    dbvers = new DatabaseVersion(Properties.Settings.Default.DefaultDBVersion);

                }
                else if (db_changed) {

                    Trace.WriteLineIf(Global.trcJCF.TraceVerbose, 
                        "JCF.Show: getting db connection");
                    SetStatus(StatusSeverity.Normal,
                        "Connecting to {0} as {1}...", 
                        database.TNS, database.Username);

                    string msg;
                    // On failure conn stays null and dbvers keeps its previous value. That value
                    // may be null, and cold_start then selects 11.2 compatibility.
                    conn = database.GetNewConnection(out msg);

                    if (conn != null) {
                        SetStatus("Connected. Getting version and compatibility...");
                        // The version number is built from database.Compatible, with
                        // database.Version as the NVL alternative, and is cast to int.
                        dbvers = new DatabaseVersion(
                            (int)DatabaseVersion.NVL(database.Compatible, database.Version)) ;
                    }
                    else {
                        errs.Add(msg);
                        SetStatus(StatusSeverity.Error, "Connection error");
                    }
                }

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose, 
                    "JCF.Show: db connection obtained") ;

                // Run the cold start when the database changed or it did not complete
                if (db_changed || !coldstart_has_completed)
                {
                    // Done is disabled while cold_start runs, since cold_start pumps UI messages
                    // through DoEvents and the form stays clickable. Only a run that was not
                    // cancelled marks the cold start as completed, so a cancelled run is repeated
                    // on the next Show.
                    btnDone.Enabled = false ;
                    JCFColdStartThreadParams prm = new JCFColdStartThreadParams() ;
                    prm.errs = errs;
                    prm.sb = sbMsgs;

                    // StatusFrozen is cleared so that OnSetStatus shows the progress messages.
                    ColdInitIsInProgress = true ;
                    ColdInitIsCancelled = false ;
                    StatusFrozen = false ;
                    // Runs on the calling thread despite the thread-style parameter object; the
                    // form keeps responding only through the DoEvents calls inside.
                    cold_start(prm) ;
                    ColdInitIsInProgress = false ;

                    btnDone.Enabled = true ;
                    coldstart_has_completed = !ColdInitIsCancelled ;
                }

                // With reset true, each Show writes a freshly generated name into JobName,
                // replacing any earlier one.
                edtJobName.Text = gen_job_name(jobelm, true);

                // The indicator is enabled only when its tooltip holds messages. When the cold
                // start was skipped, those are the messages kept from an earlier run. The pulse
                // runs only while the button is enabled and Fuchsia.
                btnErrIndicator.Enabled = !string.IsNullOrEmpty(ttp.GetToolTip(
                        btnErrIndicator));

                // start or stop the blinking pulse
                plsErrIndicator.Animation(btnErrIndicator.Enabled
                        && (btnErrIndicator.BackColor == Color.Fuchsia));

                // Re-runs the selection handler for the current page so that it reflects the data
                // just loaded.
                wizPages_Selected(wizPages.SelectedTab);

                Trace.WriteLineIf(Global.trcJCF.TraceVerbose, 
                    "JCF.Show: initialized");
            }
            catch (Exception ex)
            {
                // The exception is only reported here; the status reset, the cursor restore and
                // the cancel check below still run.
                MessageBox.Show(
                    Global.ExceptionMessage(ex), 
                    "Problem opening Job Creation Wizard") ;
            }

            // Clears the label with an empty Normal message.
            SetStatus();
            Cursor.Current = Cursors.Default;

            // Close the wizard if the cold start was cancelled
            if (ColdInitIsCancelled) {
                // A cancelled cold start closes the wizard through the Cancel button's handler,
                // which gets a null EventArgs.
                btnCancel_Click(this, null) ;
            }
        }

        /// <summary> Loads the database-dependent data used by the wizard pages.
        /// </summary>
        /// <param name="prm">JCFColdStartThreadParams holding the error list 
        /// and the message buffer.</param>
        private void cold_start(
            object prm) {

                // The as-cast yields null for any other argument type, and the method then reports
                // it and returns.
                JCFColdStartThreadParams thrd_prm = prm as JCFColdStartThreadParams ;

                if (thrd_prm == null) {
                    SetStatus(StatusSeverity.Error, 
                        "Internal error: wrong type of thread arguments "
                        + "in call to jcf_cold_start(). Expected JCFColdStartThreadParams, "
                        + "got {0}", prm.GetType().ToString());
                    return ;
                }

                // DoEvents lets queued UI messages, such as a cancel, run before each step. Each
                // cancel check returns at once, which skips the remaining steps and the error
                // tooltip update.
                System.Windows.Forms.Application.DoEvents() ;
                if (ColdInitIsCancelled) {
                    return ;
                }


                List<string> errs = thrd_prm.errs;
                StringBuilder sbMsgs = thrd_prm.sb;

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose, 
                    "JCF.Show: cold init started") ;

                SetStatus(StatusSeverity.Normal, 
                    "Cold start is in progress...");

                // Get database parameters
                SetStatus(
                    "1/7: Getting database parameters...");
                // A null result means success. ORA-00942 (table or view does not exist) gets its
                // own heading that points at a missing catalog role.
                string msg = get_ora_params();
                if (msg != null) {
                    if (msg.Contains("ORA-00942")) {
                        Global.Append2SB(sbMsgs,
                            msg, "Error querying V$PARAMETER, is SELECT_CATALOG_ROLE enabled?");
                    }
                    else {
                        Global.Append2SB(sbMsgs, msg, "Error querying V$PARAMETER:");
                    }
                }

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose, 
                    "JCF.Show: ora_params received") ;
                Application.DoEvents() ;
                if (ColdInitIsCancelled) {
                    return ;
                }

                // Get database user's roles
                SetStatus("2/7: Getting database roles...");
                // Sets has_full_exp and has_full_imp; any error text is added under the
                // SESSION_ROLES heading.
                msg = get_enabled_roles();
                Global.Append2SB(sbMsgs, msg, "Error querying SESSION_ROLES:");

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose, "JCF.Show: got roles");
                Application.DoEvents() ;
                if (ColdInitIsCancelled) {
                    return ;
                }

                // Reload Oracle directories
                SetStatus("3/7: Getting database directories...");
                msg = load_oracle_directories(oraDirsDataTable);
                Global.Append2SB(sbMsgs, msg, "Problem loading Oracle directories:");

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose, 
                    "JCF.Show: got directories: " + oraDirsDataTable.Rows.Count) ;
                Application.DoEvents() ;
                if (ColdInitIsCancelled) {
                    return ;
                }

                // Reload all schemas
                SetStatus("4/7: Getting schemas...");
                // The "4/7: " prefix is passed along with the table that receives the schema rows.
                msg = load_all_schemas("4/7: ", oraSchemasDataTable);
                Global.Append2SB(sbMsgs, msg, "Problem loading user schemas:");

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose,
                    "JCF.Show: got schemas: " + oraSchemasDataTable.Rows.Count);
                Application.DoEvents() ;
                if (ColdInitIsCancelled) {
                    return ;
                }

                // Load the DB Links
                SetStatus("5/7: Getting dblinks...");
                msg = load_all_dblinks(oraDbLinksDataTable);
                Global.Append2SB(sbMsgs, msg, "Problem loading database links:");

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose,
                    "JCF.Show: got dblinks: " + oraDbLinksDataTable.Rows.Count);
                Application.DoEvents() ;
                if (ColdInitIsCancelled) {
                    return ;
                }

                SetStatus("6/7: Getting tablespaces...");
                // Passed by ref, so load_all_tbs can replace the oraTbsDataTable instance itself
                // rather than only fill it.
                msg = load_all_tbs(ref oraTbsDataTable);
                Global.Append2SB(sbMsgs, msg, "Problem loading tablespaces:");

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose, 
                    string.Concat("JCF.Show: got tablespaces: ", oraTbsDataTable.Rows.Count));
                Application.DoEvents() ;
                if (ColdInitIsCancelled) {
                    return ;
                }

                // Reload export objects
                errs.Clear();
                SetStatus("7/7: Getting export objects...");
                load_pgMdFilter_data(errs);
                Global.Append2SB(sbMsgs, errs, "Problem loading xxx_EXPORT_OBJECTS:");

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose, 
                    "JCF.Show: got MdFilter data") ;
                Application.DoEvents() ;
                if (ColdInitIsCancelled) {
                    return ;
                }

                SetStatus("Initializing pages...");

                // The pages load only after all the lookup lists are fetched, so they see the
                // complete data.
                jcfPgFiles.LoadData();

                load_pgDtFilter_data();

                load_pgDtRemap_data();

                load_pgMdRemap_data();

                load_pgMdTransf_data();

                load_pgParams_data();

                wzExpTable.LoadData();
                wzImpTable.LoadData();
                wzExpSchema.LoadData();
                wzImpSchema.LoadData();

                jcfPgDetails.LoadData();

                jcfPgOsCmd.LoadData();

                jcfPgCluster.LoadData();

                jcfPgTrace.LoadData();

                jcfPgEncrypt.LoadData();

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose, 
                    "JCF.Show: data loaded") ;

                // Select the starting node for the edition
                TreeNode[] tn = trvJobCreationItems.Nodes.Find(
                    Global.ProfPlusEdition ? "[basic]" : "[wizards]", 
                    true);
                if ((tn != null) && (tn.Length > 0))
                {
                    trvJobCreationItems.SelectedNode = tn[0];
                }

                // Mimic database parameter defaults  
                ckbParams_SkipUnusableIdxs.Checked = dbparam_skip_unusable_indexes;

                // Select database compatibility setting
                if ((dbvers == null) || dbvers.GE(1102)) {
                    rbCompat_1102.Checked = true;  // 11.2
                }
                else if (dbvers.GE(1101)) {
                    rbCompat_1101.Checked = true;  // 11.1
                }
                else if (dbvers.GE(1002)) {
                    rbCompat_1002.Checked = true;  // 10.2
                }
                else {
                    rbCompat_1001.Checked = true;  // 10.1 and earlier
                }

                // Every message collected in the steps becomes the indicator's tooltip. The button
                // turns Fuchsia and enabled when there are any messages, and Gray and disabled
                // when there are none.
                ttp.SetToolTip(btnErrIndicator, sbMsgs.ToString()) ; 
                btnErrIndicator.Enabled = !string.IsNullOrEmpty(ttp.GetToolTip(
                    btnErrIndicator));
                btnErrIndicator.BackColor = btnErrIndicator.Enabled ? Color.Fuchsia : 
                    Color.Gray ;

                SetStatus("Cold start completed");

                Trace.WriteLineIf(
                    Global.trcJCF.TraceVerbose, 
                    "JCF.Show: cold init finished") ;
        }

        /// <summary> Gets JOB definition name. </summary>
        /// <param name="elm">JobDefinitions/JobDefinition element.</param>
        /// <param name="reset">Force re-create the job name.</param>
        /// <returns>The job name string from JobName element</returns>
        /// <remarks>
        /// Creates the JobName element if missing and generates a new name 
        /// when <paramref name="reset"/> is true or the name is empty.
        /// </remarks>
        private string gen_job_name(XmlElement elm, bool reset)
        {
            // A null element yields an empty name and leaves the XML untouched.
            if (elm != null)
            {
                // Looks only among the element's direct JobName children; one is created when none
                // exists.
                XmlNode n = elm.SelectSingleNode("JobName");
                if (n == null)
                {
                    n = elm.AppendChild(
                        elm.OwnerDocument.CreateElement("JobName"));
                }
                // For example, an existing name "X" is returned unchanged when reset is false, but
                // is replaced by a generated name when reset is true. An empty name is always
                // regenerated.
                if (reset || string.IsNullOrEmpty(n.InnerText))
                {
                    n.InnerText = Global.GenJobName();
                }
                return n.InnerText ;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets EXP_FULL_DATABASE / IMP_FULL_DATABASE roles
        /// </summary>
        /// <returns>an error message</returns>
        /// <remarks>Queries SESSION_ROLES to detect EXP_FULL_DATABASE or 
        /// IMP_FULL_DATABASE roles.</remarks>
        string get_enabled_roles()
        {
            // Both flags are cleared first, so any failure path leaves them false.
            has_full_exp = has_full_imp = false;
            if (conn == null || ((conn.State & System.Data.ConnectionState.Open) !=
                System.Data.ConnectionState.Open))
            {
                return "Not connected to Oracle";
            }
            else {

                // SYS has all roles
                if (database != null && database.Username != null &&
                    (database.Username.ToUpper() == "SYS")) {
                    has_full_exp = has_full_imp = true;
                    return null;
                }

                try {
                    // EXP_FULL_DATABASE scores 1, IMP_FULL_DATABASE scores 2 and every other role
                    // scores 0. NVL turns an empty role list into 0, so with each role counted
                    // once the sum lies between 0 and 3.
                    string cmdqry = "SELECT nvl(" +
                        "SUM(CASE role " +
                            "WHEN 'EXP_FULL_DATABASE' " +
                                "THEN 1 WHEN 'IMP_FULL_DATABASE' THEN 2 ELSE 0 END),0) " +
                        "FROM session_roles";

                    Devart.Data.Oracle.OracleCommand sql = new Devart.Data.Oracle.OracleCommand(
                        cmdqry, conn);
                    // The scalar is unboxed as decimal before narrowing to int. A result boxed as
                    // any other type throws InvalidCastException, which the catch below turns into
                    // the returned message.
                    int bb = (int)((decimal)sql.ExecuteScalar());

                    // Each bit is tested on its own. A sum of 3 sets both flags, while 2 sets only
                    // has_full_imp because 2 & 1 = 0.
                    has_full_exp = (1 == (bb & 1));
                    has_full_imp = (2 == (bb & 2));
                    return null;
                }
                catch (System.Exception ex)
                {
                    // The message has the inner exception's text appended on a new line when there
                    // is one.
                    return ex.InnerException == null ? ex.Message : ex.Message + '\n'
                            + ex.InnerException.Message;
                }
            }
        }

        /// <summary>
        /// Gets Oracle parameter settings
        /// </summary>
        /// <returns>an error message</returns>
        /// <remarks>
        /// Reads the skip_unusable_indexes database parameter.
        /// </remarks>
        string get_ora_params()
        {
            // The default is set before the connection check, so a missing connection or a failed
            // lookup leaves it true.
            dbparam_skip_unusable_indexes = true;  // mimic database defaults

            if (conn == null || ((conn.State & System.Data.ConnectionState.Open) !=
                System.Data.ConnectionState.Open))
            {
                return "Not connected to Oracle";
            }
            else
            {
                try
                {
                    // Only the exact text "TRUE" gives true; any other value, including "true" in
                    // lower case, gives false. Any exception from the lookup is returned as the
                    // message.
                    dbparam_skip_unusable_indexes = database.DbParams["skip_unusable_indexes"].Value == "TRUE";
                }
                catch (System.Exception ex) {
                    return ex.InnerException == null 
                            ? ex.Message
                            : ex.Message + '\n'
                              + ex.InnerException.Message;
                }
                return null;
            }
        }

        private event EventHandler<JCFSetStatusEventArgs> JCFSetStatusEvent;

        private void OnSetStatus(object sender, JCFSetStatusEventArgs args)
        {
            // While StatusFrozen is set, the label keeps its current text and colors.
            if (StatusFrozen) {
                return;
            }

            // Flatten the message to a single line
            string s = String.Format(args.Format, args.Format_args);
            // The format is applied to its arguments first. Then '\n' becomes a space and '\r' is
            // removed, so "a\r\nb" shows as "a b" on a single line.
            lblStatus.Text = s.Replace('\n', ' ').Replace("\r", null);

            // Normal uses the control background, Warning uses AliceBlue, and any other severity,
            // including Error, uses MistyRose.
            lblStatus.BackColor = 
                (args.Severity == StatusSeverity.Normal)
                  ? SystemColors.Control
                  : ((args.Severity == StatusSeverity.Warning) 
                    ? Color.AliceBlue : Color.MistyRose);

            // Normal text uses ControlText unless that is plain black, in which case it uses
            // DarkSlateGray. Warning text is Blue and every other severity is Red.
            lblStatus.ForeColor = (args.Severity == StatusSeverity.Normal)
                    ? ((SystemColors.ControlText == Color.Black)
                        ? Color.DarkSlateGray : SystemColors.ControlText)
                    : ((args.Severity == StatusSeverity.Warning)
                        ? Color.Blue : Color.Red);
            // Refresh repaints at once, because callers such as cold_start may keep the UI thread
            // busy without pumping paint messages.
            lblStatus.Refresh();
        }

        internal void SetStatus() {
            SetStatus(StatusSeverity.Normal, String.Empty);
        }

        /// <summary>
        /// The message is used as a composite format string with no arguments, so any literal
        /// braces in it must be doubled.
        /// </summary>
        internal void SetStatus(string message) {
            SetStatus(StatusSeverity.Normal, message);
        }

        internal void SetStatus(
            StatusSeverity severity, 
            string format, params object[] args) 
        {
            jcfSetStatusEventArgs.Severity = severity;
            jcfSetStatusEventArgs.Format = format; jcfSetStatusEventArgs.Format_args = args;   
            // From another thread the handler is posted to the label's thread with BeginInvoke and
            // runs later. On the UI thread it is raised directly, which needs the handler the
            // constructor subscribed.
            if (lblStatus.InvokeRequired) {
                lblStatus.BeginInvoke(JCFSetStatusEvent, this, jcfSetStatusEventArgs);
            }
            else {
                JCFSetStatusEvent(this, jcfSetStatusEventArgs);
            }
        }

        /// <summary>
        /// Starts or stops the pulse on the status label's ForeColor.
        /// </summary>
        internal void AnimateStatus(bool run) {
            plsLiteVersion.Animation(run);
        }

        /// <summary>
        /// Adds a job creation item to the tree.
        /// </summary>
        /// <returns>the created item</returns>
        /// <remarks>
        /// The item is added as a root node when <paramref name="parent"/> is 
        /// null, otherwise as a child of the parent.
        /// </remarks>
        private JobCreationItem trv_add(
            JobCreationItem parent, string key, string text,
            TabPage page, ItemStatus status, EvalItemStatus eval)
        {
            JobCreationItem t = new JobCreationItem(key, text,
                page, status, eval);

            // A null parent adds the item as a root node of the tree; otherwise it becomes the
            // parent's last child.
            if (parent == null)
            {
                trvJobCreationItems.Nodes.Add(t);
            }
            else
            {
                parent.Nodes.Add(t);
            }

            return t;
        }

        /// <summary>
        /// Adds a job creation item to the given node collection.
        /// </summary>
        private JobCreationItem trv_add(
            TreeNodeCollection nodes, string key, string text,
            TabPage page, ItemStatus status, EvalItemStatus eval)
        {
            // This overload accepts any node collection, so callers can add items to the tree's
            // roots or to any node's children without passing a parent item.
            JobCreationItem t = new JobCreationItem(key, text,
                page, status, eval);
            nodes.Add(t);
            return t;
        }

    } // public partial class JobCreationForm
} // namespace BelviRo
