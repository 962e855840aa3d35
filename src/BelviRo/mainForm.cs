/*
 * Main window that monitors and controls database jobs for one source Oracle database, connected
 * through the link in the toolbar. Global.visualJobList feeds bsVisualJobList, and the other
 * binding sources are chained to it by DataMember, so moving the current job switches the files,
 * description, parameters, workers and progress panes to that job's lists. Job events may come
 * from other threads. OnJobChange moves them onto the UI thread, updates the list, refreshes the
 * header and re-evaluates the control groups, and these groups decide which start, pause and
 * cancel controls are usable or shown. The job and worker lists are owner-drawn: each row fills a
 * hidden template panel and copies its bitmap into the row. Start, pause, cancel, log entries,
 * parallel degree and added files go to Global.JobsMonitor, which exists only once a connection
 * has been made.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Diagnostics;
using System.IO;
using Devart.Data.Oracle;
using Microsoft.Win32;
using ZenriLia;
using BelviRo.Properties;


namespace BelviRo
{
  /// <summary>
  /// Also serves as Global.MainForm, which other code uses to reach the UI thread.
  /// </summary>
  public class mainForm : Form, IDescribable
  {
    #region Private members

    /// <summary>
    /// Connection dialog kept for the whole session, so each time it opens it starts from the
    /// values written into it in stiConnectDb1_Click.
    /// </summary>
    internal ConnectDialog          connDlg1 = new ConnectDialog();
    /// <summary>
    /// Conditions over the current job and connection, registered in InitializeControlGroups and
    /// re-evaluated after every action or job event.
    /// </summary>
    internal VisualControlGroups    visual_control_groups = new VisualControlGroups();

    /// <summary>
    /// Lock held by LaunchJob, so only one job is created at a time when several callers launch
    /// jobs.
    /// </summary>
    private Object             jobLaunchSynObject = new Object();

    /// <summary>
    /// Reused by lstJobs_ForceRedraw for the row rectangle, so a repaint does not allocate a new
    /// one.
    /// </summary>
    private Rectangle          lstJobsItemRect = new Rectangle();
    /// <summary>
    /// Off-screen image of one job row, created at the template's size on the first draw and reused
    /// for every row after that.
    /// </summary>
    private Bitmap             lstJobsDrawItemBmp;

    /// <summary>
    /// Off-screen image of one worker row; lstWorkers_DrawItem replaces it whenever the template's
    /// size changes.
    /// </summary>
    private Bitmap             lstWksDrawItemBmp;

    /// <summary>
    /// Starts at -2, a value ListBox.SelectedIndex never takes, so the first call to
    /// lstJobs_SelectedIndexChanged always loads the progress list.
    /// </summary>
    private int                lstJobs_SelectedIndex = -2;

    /// <summary>
    /// Colour of the dynamic-options status label and its line when the last check passed.
    /// </summary>
    private Color              DynOpts_ValidColor = Color.Green;
    /// <summary>
    /// Colour used when the last check failed or the operation was refused.
    /// </summary>
    private Color              DynOpts_InvalidColor = Color.Red;

    /// <summary>
    /// Oracle directories shown in cbxJob_FileDir. It stays null until a load succeeds, so a failed
    /// or empty load is tried again the next time the Params tab is selected.
    /// </summary>
    private DataTable          oraDirsDataTable;

    // This delegate enables asynchronous calls for setting
    // the job change text.
    private delegate void JobChange_Callback(Object sender, JobEventArgs e);
    /// <summary>
    /// Created on the first call from another thread and reused after that.
    /// </summary>
    private JobChange_Callback job_changed_delegate;

    /// <summary>
    /// Cached in the same way for stiService_OnServerRsponse when it is called off the UI thread.
    /// </summary>
    private MethodInvoker OnServerRsponseDelegate;

    #endregion


    #region Constructor

    /// <summary>
    /// Wires the form to the job list and the job event stream, prepares the owner-drawn lists and
    /// grids, and sets the service menu from saved settings.
    /// </summary>
    public mainForm()
    {
      Trace.WriteLineIf(Global.trcDispatch.TraceInfo, "----------------------------- Starting BelviRo");

      // Creates every control and binding source; all the code below works on them.
      InitializeComponent();

      // Must be set before the handler below is attached, because OnJobChange tests
      // Global.MainForm.InvokeRequired.
      Global.MainForm = this;

      // Detached again in mainForm_FormClosing.
      Global.jobEventsProcessor.JobEvent += OnJobChange;

      // Clear both log and sql file references
      lblLogFile.Text = String.Empty;
      lblSqlFile.Text = String.Empty;

      // Init jobs list control
      //  o Make the template item hidden
      //
      lstJobsTmpl.SendToBack();
      // Both templates sit at the same place as the list that covers them, so once sent to the
      // back they are hidden behind the list while staying Visible.
      lstJobsTmpl.Visible = true;
      // Rows are exactly as high as the template (90 pixels here), so one rendered template fills
      // one row and lstJobs_ForceRedraw can compute a row's position from ItemHeight.
      lstJobs.ItemHeight = lstJobsTmpl.Height;
      lstWksTmpl.SendToBack();
      lstWksTmpl.Visible = true;
      // Worker rows take the worker template's height (108 pixels).
      pnlJob_lstWorkers.ItemHeight = lstWksTmpl.Height;
      //
      // - establish two-way binding,
      //   so changes to the underlying list will be visually displayed automatically
      // - make workers list use parent's background
      //
      bsVisualJobList.DataSource = Global.visualJobList;
      // Assigning that DataSource clears the DataMember of the binding sources chained to it, so
      // it is set again here for the job panes' lists (and below for JobDesc and JobParams).
      bsJobFiles.DataMember = "JobFiles";
      bsJobWorkers.DataMember = "JobWorkers";
      // The progress list box is not bound to bsJobProgress; entries are copied into it by
      // bsJobProgress_ListChanged and pnlJob_lstProgress_ReloadContents.
      bsJobProgress.DataMember = "JobProgress";
      // Selecting a row moves bsVisualJobList.Position, and the chained binding sources then
      // switch to that job's lists.
      lstJobs.DataSource = this.bsVisualJobList;
      // Each item is a VisualJob.JobWorker, drawn by lstWorkers_DrawItem.
      pnlJob_lstWorkers.DataSource = this.bsJobWorkers;
      pnlJob_lstWorkers.ParentBackground = pnlJob;
      //
      pnlJob.Animate(true);

      // Init 'progress' - set border style to none
      pnlJob_lstProgress.BorderStyle = BorderStyle.None;

      // Turning off generated columns keeps only the three columns that InitializeComponent maps
      // to Value2, Value3 and Key.
      pnlJob_dgvFiles.AutoGenerateColumns = false;
      pnlJob_dgvFiles.DataSource = this.bsJobFiles;

      // Set again because assigning bsVisualJobList.DataSource above clears it, as for the other
      // chained sources.
      bsJobDesc.DataMember = "JobDesc";
      pnlJob_dgvDesc.AutoGenerateColumns = false;
      pnlJob_dgvDesc.DataSource = this.bsJobDesc;
      // The description and parameter columns get no DataPropertyName in InitializeComponent, so
      // they are mapped to the item properties here.
      pnlJob_dgvDesc_Key.DataPropertyName = "Key";
      pnlJob_dgvDesc_Val.DataPropertyName = "Value";

      bsJobParams.DataMember = "JobParams";
      pnlJob_dgvParams.AutoGenerateColumns = false;
      pnlJob_dgvParams.DataSource = this.bsJobParams;
      // The parameter grid shows a key and up to three values for each entry.
      pnlJob_dgvParams_Key.DataPropertyName = "Key";
      pnlJob_dgvParams_Val1.DataPropertyName = "Value1";
      pnlJob_dgvParams_Val2.DataPropertyName = "Value2";
      pnlJob_dgvParams_Val3.DataPropertyName = "Value3";

      // Add these controls to pulse manager.
      plsStiService.Add(stiService, "ForeColor");
      // Registers the item's ForeColor with the pulse manager; stiService_OnServerRsponse decides
      // which of these items actually pulse.
      plsStiService.Add(stiNewVersion, "ForeColor");
      plsStiService.Add(stiAbout, "ForeColor");

      // Refresh UI
      // --------------
      //
      // Refreshing main form makes visual sense. Otherwise, list box would be first
      // drawn with two-column image, and then with 8-col image when "Array Viewer Extensions"
      // has checked out the array type. On top of that, I don't like how ProgressBar draws
      // its initial state, so these specific controls need to be refreshed as well.
      //
      this.pnlJob.Refresh();
      this.pnlJob_lstProgress.Refresh();

      // init control groups
      InitializeControlGroups();

      // Runs before the next call, which reads Global.License and the saved license state to
      // colour the service menu.
      Licensing.InitializeLicensing();
      // Called on the UI thread here, so it takes the direct branch and paints the menu at once
      // from the saved version and license settings.
      stiService_OnServerRsponse();
      TrackingClient.StartProcessing();

      Trace.WriteLineIf(Global.trcDispatch.TraceInfo, "BelviRo started");
    }

    #endregion


    #region IDescribable Interface

    /// <summary>
    /// Fixed label that identifies this form through IDescribable.
    /// </summary>
    public string Desc()
    {
      return "Main Form";
    }

    #endregion


    #region Main Form Evemnts

    void mainForm_Load(object sender, EventArgs e)
    {
      // Null arguments are accepted; the call sets the title and file links for whatever is
      // current, and the -2 start value of lstJobs_SelectedIndex makes it fill the progress list.
      lstJobs_SelectedIndexChanged(this, null);
      // No database is connected yet, so every condition that needs Global.SrcDatabase is false on
      // this first evaluation.
      visual_control_groups.Evaluate();
    }

    /// <summary>
    /// Stops job events from reaching the form, detaches the lists and grids from their binding
    /// sources, then stops monitoring.
    /// </summary>
    void mainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Job events stop reaching the form first: the workers raise a last one as they stop, and
      // it would arrive at controls that are being disposed.
      Global.jobEventsProcessor.JobEvent -= OnJobChange;
      // Detaching the grids and lists keeps them from following the binding sources while the form
      // is torn down.
      pnlJob_dgvFiles.DataSource = null;
      pnlJob_lstWorkers.DataSource = null;
      pnlJob_dgvFiles.DataSource = null;
      pnlJob_dgvDesc.DataSource = null;
      pnlJob_dgvParams.DataSource = null;
      lstJobs.DataSource = null;
      // The monitor exists only after a successful connection, so nothing is stopped if the user
      // never connected.
      if (Global.JobsMonitor != null)
        Global.JobsMonitor.StopProcessing();
    }

    #endregion


    #region Monitoring Menu

    /// <summary>
    /// Registers each condition together with the controls it governs. Each ".1" group reads the
    /// Enabled state of the toolbar item that the group before it governs, so it is added after
    /// that group.
    /// </summary>
    private void InitializeControlGroups()
    {
      // The field initializer already creates the collection; this guard only covers the case
      // where it was cleared.
      if (visual_control_groups == null)
        visual_control_groups = new VisualControlGroups();

      // Creating jobs and refreshing the list need only a connected source database.
      visual_control_groups.Add(
        // 1
        new VisualControlGroup.ControlCondition(() => Global.SrcDatabase != null),
        new object[] { stiCreateJob
                     , stiJobListRefresh
            }
        );

      // The delimiters make the status match whole words only: "IDLING" becomes "/IDLING/" and is
      // found, while "RUNNING" becomes "/RUNNING/" and is not found inside "/NOT RUNNING/". An
      // empty status becomes "//" and never matches.
      visual_control_groups.Add(
        // 2
        new VisualControlGroup.ControlCondition(() => ( Global.SrcDatabase != null &&
                                                        bsVisualJobList != null && bsVisualJobList.Position >= 0 && bsVisualJobList.Position < bsVisualJobList.Count &&
                                                        ((VisualJob)bsVisualJobList[bsVisualJobList.Position]).MonitoringAction == "Status" &&
                                                        // The following line evaluates to TRUE if the job status is one of
                                                        // NOT RUNNING, IDLING or DEFINING. Then, the job may be started.
                                                        ( "/NOT RUNNING/IDLING/DEFINING/".IndexOf(
                                                          "/" + ((VisualJob)bsVisualJobList[bsVisualJobList.Position]).JobStatus + "/")>=0
                                                        )
                                                      )), 
        new object[] { stiJobStart }
        );

      // btnJobStart and btnJobPause sit at the same spot, and start is usable only when pause is
      // not, so at most one of the two buttons shows.
      visual_control_groups.Add(
        // 2.1
        // Reflect job start state on job start button
        "Visible",
        new VisualControlGroup.ControlCondition(() => this.stiJobStart.Enabled),
        new object[] { btnJobStart }
        );

      // Cancel is allowed for EXECUTING, IDLING and DEFINING; IDLING and DEFINING also allow a
      // start, so those jobs show both start and cancel.
      visual_control_groups.Add(
        // 3
        new VisualControlGroup.ControlCondition(() => ( Global.SrcDatabase != null &&
                                                        bsVisualJobList != null && bsVisualJobList.Position >= 0 && bsVisualJobList.Position < bsVisualJobList.Count &&
                                                        ((VisualJob)bsVisualJobList[bsVisualJobList.Position]).MonitoringAction == "Status" &&
                                                        // The following line evaluates to TRUE if the job status is one of
                                                        // EXECUTING, IDLING or DEFINING. Then, the job may be cancelled.
                                                        ( "/EXECUTING/IDLING/DEFINING/".IndexOf(
                                                          "/" + ((VisualJob)bsVisualJobList[bsVisualJobList.Position]).JobStatus + "/")>=0
                                                        )
                                                      )),
        new object[] { stiJobCancel }
        );

      // The round cancel button next to start/pause appears only when the toolbar cancel item is
      // enabled.
      visual_control_groups.Add(
        // 3.1
        // Reflect job cancel state on job cancel button
        "Visible",
        new VisualControlGroup.ControlCondition(() => this.stiJobCancel.Enabled),
        new object[] { btnJobCancel }
        );


      // Pausing applies only to a job that is EXECUTING while being watched with the "Status"
      // action.
      visual_control_groups.Add(
        // 4
        new VisualControlGroup.ControlCondition(() => ( Global.SrcDatabase != null &&
                                                        bsVisualJobList != null && bsVisualJobList.Position >= 0 && bsVisualJobList.Position < bsVisualJobList.Count &&
                                                        ((VisualJob)bsVisualJobList[bsVisualJobList.Position]).MonitoringAction == "Status" &&
                                                        ((VisualJob)bsVisualJobList[bsVisualJobList.Position]).JobStatus == "EXECUTING"
                                                      )),
        new object[] { stiJobPause }
        );

      // btnJobPause shares its location with btnJobStart, so the two take turns showing.
      visual_control_groups.Add(
        // 4.1
        // Set Visible style dependent on state
        "Visible",
        new VisualControlGroup.ControlCondition(() => this.stiJobPause.Enabled),
        new object[] { btnJobPause }
        );
    }

    /// <summary>
    /// Fills the connection dialog from the last saved connection, opens a test connection, then
    /// makes the database the source, saves the history and starts job monitoring.
    /// </summary>
    private void stiConnectDb1_Click(object sender, EventArgs e)
    {
      // Only one source database per session: once connected, further clicks do nothing.
      if (Global.SrcDatabase != null)
        return;

      // get either user connect string or use defaults
      String connection = String.Empty;
      String username = String.Empty;
      bool asSysDBA = false;
      int idx;
      String[] connectionComponents;

      // A fresh settings file has no history collection yet.
      if (BelviRo.Properties.Settings.Default.ConnectHistory == null)
        BelviRo.Properties.Settings.Default.ConnectHistory = new StringCollection();

      if (BelviRo.Properties.Settings.Default.ConnectHistory.Count > 0)
      {
        // A history record holds three space-separated fields, and spaces inside a field are
        // stored as "\s". For example, "SCOTT MY\sDB n" gives username SCOTT, connection "MY DB"
        // and no SYSDBA.
        connectionComponents = BelviRo.Properties.Settings.Default.ConnectHistory[0].Split(' ');

        if (connectionComponents.Length > 0)
          username = connectionComponents[0].Replace("\\s", " ");
        if (connectionComponents.Length > 1)
          connection = connectionComponents[1].Replace("\\s", " ");
        if (connectionComponents.Length > 2)
          asSysDBA = connectionComponents[2] == "y" ;
      }
      connDlg1.edtUsername.Text = username;
      connDlg1.edtTNS.Text = connection;
      connDlg1.edtPassword.Text = String.Empty;
      // SYSDBA is preselected when the saved record says so or when the user is SYS in any letter
      // case.
      connDlg1.cbxAsSysDba.Checked = asSysDBA || String.Compare(username, "sys", true) == 0;
      // When a username is already filled in, the cursor starts in the password box.
      connDlg1.ActiveControl = ( connDlg1.edtUsername.TextLength == 0 ) ? connDlg1.edtUsername : connDlg1.edtPassword;

      // access dialog
      DialogResult dlgres = 
        connDlg1.ShowDialog();
      
      // Only Cancel aborts; any other result goes on to connect.
      if (dlgres == DialogResult.Cancel)
        return;

      // Repaints the area the dialog covered before the slow connect starts.
      this.Refresh();
      //
      // Actual connect, populate job queue table if any
      //
      connection = connDlg1.edtTNS.Text.Trim().ToUpper();
      // Trimmed and upper-cased, so history records for the same target compare equal.
      username = connDlg1.edtUsername.Text.Trim().ToUpper();
      asSysDBA = connDlg1.cbxAsSysDba.Checked;
      Global.OraHome = connDlg1.OraHome;

      string eMsg;
      Cursor oldCursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      // The password reaches the Database object only; it is never written to the history.
      Database newdb = new Database(connection, username, connDlg1.edtPassword.Text, asSysDBA);
      OracleConnection conn = newdb.GetNewConnection(out eMsg);
      // A connection that comes back alongside a message also counts as a failure; the cursor is
      // restored before the message box opens.
      if (conn == null || !String.IsNullOrEmpty(eMsg))
      {
        Cursor.Current = oldCursor;
        MessageBox.Show(eMsg, "Connection failed");
        return;
      }

      // init file manager
      FileManager.init(conn);

      Cursor.Current = oldCursor;
      // The test connection is needed only until FileManager.init has run; later work opens its
      // own connections through GetNewConnection.
      conn.Dispose();

      // Establish connection as the source connection
      Global.SrcDatabase = newdb;

      // Register the database
      Databases.Add(newdb);

      // Save connection string and username in the Settings
      //
      String connectionRecord = String.Format("{0} {1} {2}", username.Replace(" ", "\\s"), connection.Replace(" ", "\\s"), asSysDBA?'y':'n');
      // An index of 0 means the record is already first, and nothing is saved. An index of -1
      // means it is new. Any other index means it is moved to the front.
      idx = BelviRo.Properties.Settings.Default.ConnectHistory.IndexOf(connectionRecord);
      if (idx != 0 )
      {
        if (idx>0)
          BelviRo.Properties.Settings.Default.ConnectHistory.RemoveAt(idx);
        BelviRo.Properties.Settings.Default.ConnectHistory.Insert(0, connectionRecord);
        // Everything after the first record is removed, so the history keeps only the latest
        // connection. With three records, indexes 2 and 1 are removed.
        if (BelviRo.Properties.Settings.Default.ConnectHistory.Count > 1)
        {
          for (idx = BelviRo.Properties.Settings.Default.ConnectHistory.Count - 1; idx >= 1; idx--)
            BelviRo.Properties.Settings.Default.ConnectHistory.RemoveAt(idx);
        }
        // Settings are written only when the history actually changed.
        BelviRo.Properties.Settings.Default.Save();
      }

      #region Adjust file access method tooltip

      // Without server-side directory access, the Manage Files button shows setup instructions
      // instead of the browser (see stiManageFiles_Click).
      if (FileManager.dbfsAccessMethod == FileManager.DBFS_AccessMethod.NotAvailable)
      {
        stiManageFiles.Text = "Configuring file browsing";
        stiManageFiles.ToolTipText = "Display instructions on configuring server side directory browsing";
      }

      #endregion Adjust file access method tooltip

      // Notify main form
      stiManageFiles.Enabled = true;
      // Global.SrcDatabase is set now, so Create Job and Refresh become available.
      this.visual_control_groups.Evaluate();

      stiConnectDb1.Text = String.Format("Connected to {0} as {1}", connection, username);
      // The label stops looking like a link; the guard at the top of this method already ignores
      // further clicks.
      stiConnectDb1.IsLink = false;

      // Monitoring starts only after the source database is set. StartProcessing returns null on
      // success, and a message otherwise.
      Global.JobsMonitor = new JobsMonitor(newdb);
      eMsg = Global.JobsMonitor.StartProcessing();
      // A monitoring failure is only reported; the connection stays in place.
      if (eMsg != null)
        MessageBox.Show(eMsg, "Not monitoring");

      AggregatedStats.StartProcessing();
    }

    /// <summary>
    /// Handler of the template-job button, which is hidden; it does nothing.
    /// </summary>
    private void stiCreateTmplJob_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Handles a job event from any thread: it updates the visual job list, refreshes the detail
    /// panes when the event concerns the current job, and re-evaluates the controls.
    /// </summary>
    private void OnJobChange(object sender, JobEventArgs e)
    {
      // Job events can come from monitor threads, some of them holding the jobs monitor's lock
      // that the UI thread may be waiting for (JobsMonitor.CreateJob). BeginInvoke queues the
      // update without waiting, and queued events are still applied in order.
      if (Global.MainForm.InvokeRequired)
      {
        // It's on a different thread, so use BeginInvoke.

        // Initialize the delegate.
        if (job_changed_delegate == null)
          job_changed_delegate = new JobChange_Callback(OnJobChange);

        // Invoke the delegate.
        Global.MainForm.BeginInvoke(job_changed_delegate, new object[] { sender, e });
      }
      else
      {
        // It's on the same thread, no need for Invoke.

        // Add (even if the job was previously there), remove, change state.
        Global.visualJobList.UpdateJob(e.Job);

        // Mono's CurrencyManager passes a change of the current job on to neither the header's
        // bindings nor the chained binding sources, so the header reads the job again here; the
        // panes' lists tell their own changed rows (VisualJob.JobHasChanged). A reset of the job
        // list on every event made Mono's list boxes draw every job and worker again several
        // times, which kept the UI thread busy while a job ran: Mono then held back its paints
        // and clicks. Mono does not tell the chained binding sources either when the first job
        // becomes current, so while they hold the lists made before there was a job, the job
        // list is reset. Mono's grids map their columns to the list's properties only when
        // bound, so a grid bound before there was any job is bound again.
        VisualJob vj = bsVisualJobList.Current as VisualJob;
        // Events for other jobs only update their rows through UpdateJob and
        // bsVisualJobList_ListChanged; the header and panes change only for the current job.
        if (vj != null && vj.JobKey == e.Job.Key)
        {
          if (bsJobProgress.List != vj.JobProgress)
            bsVisualJobList.ResetBindings(false);
          else
            foreach (Binding b in bsVisualJobList.CurrencyManager.Bindings)
              b.ReadValue();
          // The log and SQL file links follow the job's description as it comes.
          lstJobs_SelectedIndexChanged(this, null);
          // A first column that is not data-bound means the grid has not mapped its columns to the
          // item properties yet.
          foreach (DataGridView dgv in new DataGridView[] { pnlJob_dgvFiles, pnlJob_dgvDesc, pnlJob_dgvParams })
            if (!dgv.Columns[0].IsDataBound)
            {
              // Setting the source to null and back makes the grid bind again and map its columns.
              object ds = dgv.DataSource;
              dgv.DataSource = null;
              dgv.DataSource = ds;
            }
        }

        // Revaluate control groups.
        visual_control_groups.Evaluate();

        // Update dynamic options
        dynopts_job_updated();
      }
    }


    /// <summary>
    /// Creates a monitored job from its XML description; a job that cannot be created is reported
    /// with a message box.
    /// </summary>
    internal void LaunchJob(XmlElement xmljob)
    {
      // Serialises callers, so two launches never run CreateJob at the same time.
      lock (jobLaunchSynObject)
      try
      {
        Global.JobsMonitor.CreateJob(xmljob);
        // Re-evaluates the controls so they reflect the new job.
        visual_control_groups.Evaluate();
      }
      catch (ApplicationException excpt)
      {
        // Only ApplicationException is shown to the user; any other exception reaches the caller.
        MessageBox.Show(excpt.Message);
      }
    }


    /// <summary>
    /// Toolbar button (same as "Start") is calling us.
    /// Start the user-selected job if it's in "not running" status.
    /// </summary>
    private void btnJobStart_Click(object sender, EventArgs e)
    {
      stiJobStart_Click(sender, e);
    }

    /// <summary>
    /// Toolbar button (same as "Pause") is calling us.
    /// </summary>
    private void btnJobPause_Click(object sender, EventArgs e)
    {
      stiJobPause_Click(sender, e);
    }

    /// <summary>
    /// Toolbar button (same as "Kill") is calling us.
    /// </summary>
    private void btnJobCancel_Click(object sender, EventArgs e)
    {
      stiJobCancel_Click(sender, e);
    }

    /// <summary>
    /// Asks the monitor to resume the current job; the status change itself comes back later
    /// through OnJobChange.
    /// </summary>
    private void stiJobStart_Click(object sender, EventArgs e)
    {
      // Nothing happens when no job is current.
      if (bsVisualJobList.Position < 0 ||
          bsVisualJobList.Current == null )
        return;

      VisualJob vj = (VisualJob)bsVisualJobList.Current;
      Global.JobsMonitor.ResumeJob(vj.JobKey);

      // Updates the controls at once; later job events re-evaluate them again in OnJobChange.
      visual_control_groups.Evaluate();
    }

    /// <summary>
    /// Asks the monitor to pause the current job.
    /// </summary>
    private void stiJobPause_Click(object sender, EventArgs e)
    {
      if (bsVisualJobList.Position < 0 ||
          bsVisualJobList.Current == null)
        return;

      VisualJob vj = (VisualJob)bsVisualJobList.Current;
      Global.JobsMonitor.PauseJob(vj.JobKey);

      visual_control_groups.Evaluate();
    }

    /// <summary>
    /// Logs the request in the job's progress, then asks the monitor to kill the job.
    /// </summary>
    private void stiJobCancel_Click(object sender, EventArgs e)
    {
      if (bsVisualJobList.Position < 0 ||
          bsVisualJobList.Current == null)
        return;

      VisualJob vj = (VisualJob)bsVisualJobList.Current;
      // The entry's source is BelviRoError, so the progress list shows it in red (see
      // pnlJob_lstProgress_GetItemColor).
      vj.AddProgressEntry(VisualJob.ValueSource.BelviRoError, "Cancel requested, stoppping the job");
      // The entry is added first, so it appears in the progress list before any events the kill
      // produces.
      Global.JobsMonitor.KillJob(vj.JobKey);

      visual_control_groups.Evaluate();
    }

    /// <summary>
    /// Removes jobs that are gone and redraws the list and progress pane.
    /// </summary>
    private void stiJobListRefresh_Click(object sender, EventArgs e)
    {
      // BeginUpdate and EndUpdate hold back repainting while rows are removed.
      lstJobs.BeginUpdate();
      Global.visualJobList.RemoveMissingItems();
      // The removals run with binding suspended, after which Mono does not show the job now
      // current in the job details, so the bindings are read again.
      bsVisualJobList.ResetBindings(false);
      // The current job may change after removals, so the progress pane is filled again.
      pnlJob_lstProgress_ReloadContents();
      lstJobs.EndUpdate();

      visual_control_groups.Evaluate();
    }

    /// <summary>
    /// Opens or brings forward the job creation window.
    /// </summary>
    private void stiCreateJob_Click(object sender, EventArgs e)
    {
      define_new_job();
      visual_control_groups.Evaluate();
    }

    #region Deploy Menu

    /// <summary>
    /// Used both by "new job" and "new import job" items
    /// </summary>
    private void define_new_job()
    {
      // Initiate job creation dialog
      //
      if (Global.jobCreationForm == null)
      {
        // The creation form is made and initialised once, then reused for every later request.
        Global.jobCreationForm = new JobCreationForm();
        Global.jobCreationForm.Init();
      }
      // If the window is already open, it is restored if minimised and brought to the front
      // instead of being shown again.
      if (Global.jobCreationForm.Visible)
      {
        // found a window, bring it to front
        if (Global.jobCreationForm.WindowState == FormWindowState.Minimized)
          Global.jobCreationForm.WindowState = FormWindowState.Normal;
        Global.jobCreationForm.Activate();
      }
      else  // .. create new 
      {
        // use whatever connection we currently have in GlobalMember
        Global.jobCreationForm.Show(Global.SrcDatabase);
      }
    }
    #endregion Deploy Menu

    #region Tools Menu

    /// <summary>
    /// Opens the server-side file browser, or setup instructions when directory browsing is not
    /// available.
    /// </summary>
    private void stiManageFiles_Click(object sender, EventArgs e)
    {
      if (FileManager.dbfsAccessMethod == FileManager.DBFS_AccessMethod.NotAvailable)
      {
        //
        // Display instructions on how to configure file browsing
        //
        string helpHtmFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Browsing.txt");
        // Prefers a Browsing.txt next to the executable and falls back to the address stored in
        // the settings.
        string path = File.Exists(helpHtmFile) ? helpHtmFile : Settings.Default.BelviRo_com_SSDB_url;
        // Process.Start opens the file or address with its associated application.
        Process.Start(path);
        // The browser is not shown when access is not available.
        return;
      }
      //
      //
      if (Global.fileBrowser.Visible)
      {
        // found a window, bring it to front
        if (Global.fileBrowser.WindowState == FormWindowState.Minimized)
          Global.fileBrowser.WindowState = FormWindowState.Normal;
        // Brings an already open browser forward instead of opening a second one.
        Global.fileBrowser.Activate();
      }
      else  // .. create new 
      {
        // Opens the browser for the current source database.
        Global.fileBrowser.Show(Global.SrcDatabase);
      }
    }

    #endregion To Menu

    #endregion Monitoring Menu

    #region Jobs List Control

    /// <summary>
    /// Gives each job row the template's size, the same as the ItemHeight set in the constructor.
    /// </summary>
    private void lstJobs_MeasureItem(object sender, MeasureItemEventArgs e)
    {
      e.ItemHeight = this.lstJobsTmpl.Height;
      e.ItemWidth = this.lstJobsTmpl.Width;
    }

    /// <summary>
    /// Forwards to the overload that lstJobs_ForceRedraw also uses.
    /// </summary>
    private void lstJobs_DrawItem(object sender, DrawItemEventArgs e)
    {
      lstJobs_DrawItem(e.Index, e.Graphics, e.Bounds, e.State);
    }

    /// <summary>
    /// Draws one job row by filling the template controls with the job's values, copying the
    /// template into an off-screen bitmap and drawing that at the row's position.
    /// </summary>
    private void lstJobs_DrawItem(int eIndex, Graphics eGraphics, Rectangle eBounds, DrawItemState eState)
    {
      // Verify that template control is displayable
      if (eIndex < 0 || eIndex >= bsVisualJobList.Count || lstJobsTmpl.ClientRectangle.Width <= 0 || lstJobsTmpl.ClientRectangle.Height <= 0)
        return;

      bool Focused = (eState & DrawItemState.Focus) == DrawItemState.Focus;
      bool Selected = (eState & DrawItemState.Selected) == DrawItemState.Selected;

      // The list box is bound to bsVisualJobList, so its row index addresses the same item here.
      VisualJob job = (VisualJob)bsVisualJobList[eIndex];
      // Both empty gives the placeholder; one present gives that one alone; both present gives
      // mode then operation. For example, mode "SCHEMA" and operation "EXPORT" give "SCHEMA
      // EXPORT".
      lstJobsTmpl_OperMode.Text =
        String.IsNullOrEmpty(job.JobMode) && String.IsNullOrEmpty(job.JobOperation) ? "Undefined operation and mode" :
        String.IsNullOrEmpty(job.JobMode) ? job.JobOperation.Trim() :
        String.IsNullOrEmpty(job.JobOperation) ? job.JobMode.Trim() :
          String.Format("{0} {1}", job.JobMode.Trim(), job.JobOperation.Trim());
      lstJobsTmpl_Owner.Text = job.JobOwner;
      lstJobsTmpl_Name.Text = job.JobName;
      lstJobsTmpl_Action.Text = job.MonitoringAction;
      // An empty status shows as "N/A".
      lstJobsTmpl_Status.Text = String.IsNullOrEmpty(job.JobStatus) ? "N/A" : job.JobStatus;
      lstJobsTmpl_PctCompl.Text = String.Format("{0}%", job.PercentDoneInt);
      // ProgressBar.Value throws outside the bar's 0 to 100 range, so PercentDoneInt must stay
      // within it.
      lstJobsTmpl_PrBar.Value = job.PercentDoneInt;

      // Make sure delete butten is not visible, render the template
      lstJobsTmpl_Delete.Visible = false;
      // The bitmap takes its resolution from the first Graphics it is drawn for.
      if (lstJobsDrawItemBmp == null)
        lstJobsDrawItemBmp = new Bitmap(lstJobsTmpl.Width, lstJobsTmpl.Height, eGraphics);
      //
      Color light_blue = Color.LightBlue;
      // Focused or selected rows end their gradient in light blue; other rows keep the silver set
      // in InitializeComponent.
      lstJobsTmpl.GradientColor2 = 
        Focused  ? light_blue :
        Selected ? light_blue : Color.Silver;

      // Only the template's client area is rendered, so the bitmap matches one row.
      lstJobsTmpl.DrawToBitmap(lstJobsDrawItemBmp, lstJobsTmpl.ClientRectangle);
      // Mono's DrawToBitmap leaves out the child controls, so they are drawn over it.
      foreach (Control c in lstJobsTmpl.Controls)
        if (c.Visible)
          c.DrawToBitmap(lstJobsDrawItemBmp, c.Bounds);
      // Transfer image
      eGraphics.DrawImage(lstJobsDrawItemBmp, eBounds.X, eBounds.Y);
    }

    /// <summary>
    /// Programmatically update item image in the jobs list
    /// </summary>
    /// <param name="idx"></param>
    void lstJobs_ForceRedraw(int idx)
    {
      // Repaints a single row straight onto the list box, outside a paint event; rows out of range
      // are ignored.
      if (idx >= 0 && idx < bsVisualJobList.Count)
      {
        Graphics graphics = lstJobs.CreateGraphics();

        lstJobsItemRect.X = 0;
        // The row's offset from the top visible row gives its position. For example, index 5 with
        // TopIndex 3 and ItemHeight 90 gives Y = 180, and rows scrolled above the top get a
        // negative Y and are clipped.
        lstJobsItemRect.Y = (idx - lstJobs.TopIndex) * lstJobs.ItemHeight;
        lstJobsItemRect.Width = lstJobsTmpl.Width;
        lstJobsItemRect.Height = lstJobs.ItemHeight;

        // The state is rebuilt from the list's selection and the binding position, as a paint
        // event would supply it.
        lstJobs_DrawItem(idx,
                        graphics,
                        lstJobsItemRect,
                        ( lstJobs.SelectedIndices.Contains(idx) ? DrawItemState.Selected : 0 ) |
                        ( bsVisualJobList.Position==idx ? DrawItemState.Focus : 0 ) );

        // Graphics from CreateGraphics must be released after each repaint.
        graphics.Dispose();
      }

    }

    /// <summary>
    /// Handles changes to the job list: a changed job redraws its own row, and a deletion reloads
    /// the progress pane because the current job may have moved.
    /// </summary>
    void bsVisualJobList_ListChanged(object sender, ListChangedEventArgs e)
    {
      switch (e.ListChangedType)
      {
        case ListChangedType.ItemChanged:
          lstJobs_ForceRedraw(e.NewIndex);
          break;
        case ListChangedType.ItemDeleted:
          pnlJob_lstProgress_ReloadContents();
          break;
      }
    }

    /// <summary>
    /// Also wired to SelectedValueChanged, and called with null arguments from mainForm_Load and
    /// OnJobChange. It updates the title, the file links, the progress list when the row changed,
    /// and the controls.
    /// </summary>
    private void lstJobs_SelectedIndexChanged(object sender, EventArgs e)
    {
      bool logfile_defined = false;
      bool sqlfile_defined = false;

      // Runs only when the position points at a real job; otherwise the defaults below apply.
      if (bsVisualJobList.Position >= 0 && bsVisualJobList.Position < bsVisualJobList.Count)
      {
        VisualJob vj = (VisualJob)bsVisualJobList.Current;
        pnlJob.Title = vj.JobDetail_OwnerName;

        // A link is usable only when both the directory and the file name are known.
        logfile_defined = !String.IsNullOrEmpty(vj.LogFileDir) && !String.IsNullOrEmpty(vj.LogFileName);
        sqlfile_defined = !String.IsNullOrEmpty(vj.SqlFileDir) && !String.IsNullOrEmpty(vj.SqlFileName);
      }
      else
        pnlJob.Title = "Job Details";

      // A missing file is marked as visited, so it uses the visited colour (ControlText) and reads
      // as plain text.
      lblLogFile.LinkVisited = !logfile_defined;
      lblSqlFile.LinkVisited = !sqlfile_defined;

      // Only usable links are underlined.
      lblLogFile.LinkBehavior = logfile_defined ? LinkBehavior.AlwaysUnderline : LinkBehavior.NeverUnderline;
      lblSqlFile.LinkBehavior = sqlfile_defined ? LinkBehavior.AlwaysUnderline : LinkBehavior.NeverUnderline;

      // The progress list is reloaded only when the row actually changed, so repeated calls from
      // OnJobChange do not clear and refill it.
      if (lstJobs.SelectedIndex != lstJobs_SelectedIndex)
      {
        // Fill progress table
        lstJobs_SelectedIndex = lstJobs.SelectedIndex;
        pnlJob_lstProgress_ReloadContents();
      }

      visual_control_groups.Evaluate();
    }

    /// <summary>
    /// Colours progress entries: entries that come from Data Pump or BelviRo errors are drawn in
    /// red, and the rest keep the list's colour.
    /// </summary>
    private void pnlJob_lstProgress_GetItemColor(object sender, TransparentListBox.GetItemColorEventArgs e)
    {
      // List box items are copied from bsJobProgress in the same order, so the item index also
      // indexes the binding source.
      if (e.ItemIndex >= 0 && e.ItemIndex < bsJobProgress.Count)
      {
        VisualJob.VisualStrVal value = (VisualJob.VisualStrVal)bsJobProgress[e.ItemIndex];

        // Set job errors in red
        if ( value.Source() == VisualJob.ValueSource.DataPumpError ||
             value.Source() == VisualJob.ValueSource.BelviRoError )
          e.ItemColor = Color.Red;
      }
    }

    /// <summary>
    /// A job counts as completed when monitoring has finished and its status is COMPLETED or empty.
    /// </summary>
    private bool lstJobs_JobIsCompleted(VisualJob vj)
    {
      return vj.MonitoringAction == Job.MonitoringStatus.Finished.ToString() &&
             (vj.JobStatus == "COMPLETED" || String.IsNullOrEmpty(vj.JobStatus));
    }

    /// <summary>
    /// Ctrl+R refreshes the list; Delete removes the current job, but only once it has completed.
    /// </summary>
    private void lstJobs_KeyDown(object sender, KeyEventArgs e)
    {
      // see if Ctrl+R pressed to refresh job list
      if (( e.Control && e.KeyCode == Keys.R ))
      {
        stiJobListRefresh_Click(sender, e);
        return;
      }
      // Delete jobs only after they have completed
      if (e.KeyCode == Keys.Delete && bsVisualJobList.Current != null)
      {
        VisualJob vj = (VisualJob)bsVisualJobList.Current;
        // Jobs still running or unfinished are kept in the list.
        if (lstJobs_JobIsCompleted(vj))
          bsVisualJobList.RemoveCurrent();
      }
    }

    #endregion Jobs List Conrol

    #region Job Monitor

    #region Progress List

    /// <summary>
    /// Copies newly added progress entries into the list box and scrolls it while the user has no
    /// item selected.
    /// </summary>
    private void bsJobProgress_ListChanged(object sender, ListChangedEventArgs e)
    {
      switch (e.ListChangedType)
      {
        case ListChangedType.ItemAdded:
          // Appends every entry past the list box's current count, so several additions are caught
          // up at once. For example, with 10 items shown and 12 entries, entries 10 and 11 are
          // added.
          for (int i = pnlJob_lstProgress.Items.Count; i < bsJobProgress.Count; i++)
          {
            VisualJob.VisualStrVal value = (VisualJob.VisualStrVal)bsJobProgress[i];
            pnlJob_lstProgress.Items.Add(value.Val);
          }
          // Selecting any line stops the automatic scrolling.
          if (pnlJob_lstProgress.SelectedIndex == -1)
          { 
            // nothing selected, scroll down one line
            pnlJob_lstProgress.TopIndex = pnlJob_lstProgress.TopIndex + 1;
          }
          break;
        // Other change types are left to pnlJob_lstProgress_ReloadContents.
        default:
          break;
      }
    }

    /// <summary>
    /// A new current job means a new progress list to show.
    /// </summary>
    private void bsVisualJobList_PositionChanged(object sender, EventArgs e)
    {
      pnlJob_lstProgress_ReloadContents();
    }

    /// <summary>
    /// Rebuilds the progress list box from the current job's entries, or leaves it empty when no
    /// job is current.
    /// </summary>
    private void pnlJob_lstProgress_ReloadContents()
    {
      // BeginUpdate and EndUpdate keep the list from repainting after each added line.
      pnlJob_lstProgress.BeginUpdate();
      pnlJob_lstProgress.Items.Clear();

      int Idx = bsVisualJobList.Position;

      if (Idx >= 0 && Idx < bsVisualJobList.Count)
      {
        // Reads Global.visualJobList by the binding position, which works because that list is the
        // binding source's data source.
        foreach (VisualJob.VisualStrVal progress in Global.visualJobList[Idx].JobProgress)
          pnlJob_lstProgress.Items.Add(progress.Val);
        if (bsJobProgress.Position < pnlJob_lstProgress.Items.Count &&
            pnlJob_lstProgress.SelectedIndex != -1)
          pnlJob_lstProgress.SelectedIndex = bsJobProgress.Position;
      }
      pnlJob_lstProgress.EndUpdate();
    }

    #endregion Progress List

    #region Workers List

    /// <summary>
    /// Gives each worker row the worker template's size.
    /// </summary>
    private void pnlJob_lstWorkers_MeasureItem(object sender, MeasureItemEventArgs e)
    {
      e.ItemHeight = this.lstWksTmpl.Height;
      e.ItemWidth = this.lstWksTmpl.Width;
    }

    /// <summary>
    /// Forwards to the overload shared with pnlJob_lstWorkers_ForceRedraw.
    /// </summary>
    private void pnlJob_lstWorkers_DrawItem(object sender, DrawItemEventArgs e)
    {
      lstWorkers_DrawItem(e.Index, e.Graphics, e.Bounds, e.State);
    }

    /// <summary>
    /// Draws one worker row with the same template-to-bitmap method as the job rows.
    /// </summary>
    private void lstWorkers_DrawItem(int eIndex, Graphics eGraphics, Rectangle eBounds, DrawItemState eState)
    {
      // Verify that template control is displayable
      if (eIndex < 0 || eIndex >= bsJobWorkers.Count || lstWksTmpl.ClientRectangle.Width <= 0 || lstWksTmpl.ClientRectangle.Height <= 0)
        return;

      bool Focused = (eState & DrawItemState.Focus) == DrawItemState.Focus;
      bool Selected = (eState & DrawItemState.Selected) == DrawItemState.Selected;

      VisualJob.JobWorker wk = (VisualJob.JobWorker)bsJobWorkers[eIndex];

      // The parts are added only when present. For example, worker 2 with instance "1", process
      // "DW01" and degree "0" reads "Worker 2 [1], process DW01, degree default".
      lstWksTmpl_WkName.Text = "Worker " + wk.WorkerNumber.ToString();
      if (!String.IsNullOrEmpty(wk.InstanceId))
        lstWksTmpl_WkName.Text += " [" + wk.InstanceId + "]";
      if (!String.IsNullOrEmpty(wk.ProcessName))
        lstWksTmpl_WkName.Text += ", process " + wk.ProcessName;
      if (!String.IsNullOrEmpty(wk.Degree))
        lstWksTmpl_WkName.Text += ", degree " + (wk.Degree == "0" ? "default" : wk.Degree);

      lstWksTmpl_WkState.Text = wk.State;

      lstWksTmpl_WkObj_Schema.Text = wk.Schema;
      lstWksTmpl_WkObj_ObjType.Text = wk.ObjectType;
      // Shows the name and partition joined by " : " when both are present, whichever one exists
      // when only one is, and nothing when neither is. For example, "T1" and "P100" give "T1 :
      // P100".
      lstWksTmpl_WkObj_ObjName.Text =
        String.IsNullOrEmpty(wk.Name) && String.IsNullOrEmpty(wk.Partition) ? String.Empty :
        String.IsNullOrEmpty(wk.Name) && !String.IsNullOrEmpty(wk.Partition) ? wk.Partition :
        !String.IsNullOrEmpty(wk.Name) && String.IsNullOrEmpty(wk.Partition) ? wk.Name :
        wk.Name + " : " + wk.Partition;

      // "N" formats with group separators and the culture's default decimals; in en-US, 1234 rows
      // shows as "1,234.00".
      lstWksTmpl_WkCompl.Text = String.Format("{0:N} objects, {1:N} rows, {2:N} bytes", wk.CompletedObjects, wk.CompletedRows, wk.CompletedBytes);
      lstWksTmpl_PctCompl.Text = String.Format("{0}%", wk.PercentDoneInt);
      lstWksTmpl_PrBar.Value = wk.PercentDoneInt;

      // The template's width follows the list (see pnlJob_lstWorkers_Resize), so the bitmap is
      // replaced whenever its size no longer matches.
      if (lstWksDrawItemBmp == null ||
          lstWksDrawItemBmp.Width != lstWksTmpl.Width ||
          lstWksDrawItemBmp.Height != lstWksTmpl.Height )
      {
        if (lstWksDrawItemBmp != null)
          lstWksDrawItemBmp.Dispose();
        lstWksDrawItemBmp = new Bitmap(lstWksTmpl.Width, lstWksTmpl.Height, eGraphics);
      }
      // Focused or selected rows get the light blue gradient; other rows get silver.
      lstWksTmpl.GradientColor2 = ( Focused || Selected ? Color.LightBlue : Color.Silver );

      // Children are drawn over the template for the same reason as in the job rows.
      lstWksTmpl.DrawToBitmap(lstWksDrawItemBmp, lstWksTmpl.ClientRectangle);
      foreach (Control c in lstWksTmpl.Controls)
        if (c.Visible)
          c.DrawToBitmap(lstWksDrawItemBmp, c.Bounds);
      // Transfer image
      eGraphics.DrawImage(lstWksDrawItemBmp, eBounds.X, eBounds.Y);
    }

    /// <summary>
    /// Programmatically update item image in the workers list
    /// </summary>
    /// <param name="idx"></param>
    void pnlJob_lstWorkers_ForceRedraw(int idx)
    {
      // Repaints one worker row outside a paint event; rows out of range are ignored.
      if (idx >= 0 && idx < bsJobWorkers.Count)
      {
        Graphics graphics = pnlJob_lstWorkers.CreateGraphics();

        Rectangle itemRect = new Rectangle(0, 0, lstWksTmpl.Width, lstWksTmpl.Height);
        // For example, index 2 with TopIndex 0 and ItemHeight 108 gives Y = 216.
        itemRect.Y = (idx - pnlJob_lstWorkers.TopIndex) * pnlJob_lstWorkers.ItemHeight;

        lstWorkers_DrawItem(idx,
                            graphics,
                            itemRect,
                            (pnlJob_lstWorkers.SelectedIndices.Contains(idx) ? DrawItemState.Selected : 0) |
                            (bsJobWorkers.Position == idx ? DrawItemState.Focus : 0));
        graphics.Dispose();
      }
    }

    /// <summary>
    /// Handles changes to the worker list: a changed worker redraws only its own row.
    /// </summary>
    private void bsJobWorkers_ListChanged(object sender, ListChangedEventArgs e)
    {
      switch(e.ListChangedType)
      {
        case ListChangedType.ItemChanged:
          pnlJob_lstWorkers_ForceRedraw(e.NewIndex);
          break;
      }
    }

    /// <summary>
    /// Keeps the worker template as wide as the list's client area, so each rendered row spans the
    /// full width.
    /// </summary>
    private void pnlJob_lstWorkers_Resize(object sender, EventArgs e)
    {
      // Skipped while the list has no area, as when it is minimised or its tab has never been
      // shown.
      if (pnlJob_lstWorkers.ClientRectangle.Width == 0 || 
          pnlJob_lstWorkers.ClientRectangle.Height == 0)
        return;

      if (lstWksTmpl.Width != pnlJob_lstWorkers.ClientRectangle.Width)
      {
        lstWksTmpl.Size = 
          new Size(pnlJob_lstWorkers.ClientRectangle.Width, lstWksTmpl.Size.Height);
      }
    }

    #endregion Workers List

    #region Log and Sql Link Labels

    /// <summary>
    /// Opens the current job's log file in the file viewer when its directory and name are both
    /// known.
    /// </summary>
    private void lblLogFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      int Idx = bsVisualJobList.Position;
      if (Idx >= 0 && Idx < Global.visualJobList.Count)
      {
        VisualJob vj = Global.visualJobList[Idx];
        if (!String.IsNullOrEmpty(vj.LogFileDir) && !String.IsNullOrEmpty(vj.LogFileName))
          Global.fileView.View(vj.LogFileDir, vj.LogFileName);
      }
    }

    /// <summary>
    /// Opens the current job's SQL file in the same way.
    /// </summary>
    private void lblSqlFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      int Idx = bsVisualJobList.Position;
      if (Idx >= 0 && Idx < Global.visualJobList.Count)
      {
        VisualJob vj = Global.visualJobList[Idx];
        if (!String.IsNullOrEmpty(vj.SqlFileDir) && !String.IsNullOrEmpty(vj.SqlFileName))
          Global.fileView.View(vj.SqlFileDir, vj.SqlFileName);
      }
    }

    #endregion Log and Sql Link Labels

    #region Edit Boxes Events

    /// <summary>
    /// The dynamic options are filled only when their tab is opened.
    /// </summary>
    private void pnlJob_TabCtl_Selected(object sender, TabControlEventArgs e)
    {
      // "Params" tab, which holds the dynamic options, has been selected?
      if (pnlJob_TabCtl.SelectedTab == pnlJob_pgParams)
        dynopts_Selected();
    }

    private void edtJob_Degree_ValueChanged(object sender, EventArgs e)
    {
      dynopts_Degree_Changed();
    }

    private void btnJob_Degree_Click(object sender, EventArgs e)
    {
      dynopts_Degree_Click();
    }

    private void edtJob_LogEntry_TextChanged(object sender, EventArgs e)
    {
      dynopts_LogEntry_Changed();
    }

    private void cbxJob_LogEntry_CheckedChanged(object sender, EventArgs e)
    {
      dynopts_LogEntry_Changed();
    }

    private void btnJob_LogEntry_Click(object sender, EventArgs e)
    {
      dynopts_LogEntry_Click();
    }

    /// <summary>
    /// Both a list pick and typing in the box re-check the file fields.
    /// </summary>
    private void cbxJob_FileDir_SelectedIndexChanged(object sender, EventArgs e)
    {
      dynopts_AddFile_Changed();
    }

    private void cbxJob_FileDir_TextChanged(object sender, EventArgs e)
    {
      dynopts_AddFile_Changed();
    }

    private void edtJob_FileName_TextChanged(object sender, EventArgs e)
    {
      dynopts_AddFile_Changed();
    }

    private void edtJob_FileSize_TextChanged(object sender, EventArgs e)
    {
      dynopts_AddFile_Changed();
    }

    private void btnJob_AddFile_Click(object sender, EventArgs e)
    {
      dynopts_AddFile_Click();
    }

    #endregion Edit Boxes Events

    #region Dynamic Options

    /// <summary>
    /// Get the job currently selected in the jobs list
    /// </summary>
    private bool get_current_vj(out VisualJob vj)
    {
      // The out value is null whenever the result is false.
      vj = null;
      if (bsVisualJobList.Position < 0 || bsVisualJobList.Position >= bsVisualJobList.Count)
        return false;

      // A current item that is not a VisualJob also counts as no job.
      vj = bsVisualJobList.Current as VisualJob;
      return vj != null;
    }

    /// <summary>
    /// Display status line of dynamic options
    /// </summary>
    private void dynopts_ShowStatus(bool valid, string text)
    {
      // The status line and the rule above it always share one colour.
      hrJob_DynOpStatus.ForeColor = lblJob_DynOpStatus.ForeColor = valid ? DynOpts_ValidColor : DynOpts_InvalidColor;
      lblJob_DynOpStatus.Text = text;
    }

    /// <summary>
    /// The job takes dynamic changes only while watched with "Status" and EXECUTING, DEFINING or
    /// IDLING; these are the same states that allow a cancel.
    /// </summary>
    private static bool dynopts_job_is_active(VisualJob vj)
    {
      return vj.MonitoringAction == "Status" &&
             (vj.JobStatus == "EXECUTING" || vj.JobStatus == "DEFINING" || vj.JobStatus == "IDLING");
    }

    /// <summary>
    /// Sets which Apply, Send and Add-file buttons are usable for the current job; called after
    /// each job event.
    /// </summary>
    private void dynopts_job_updated()
    {
      VisualJob vj;
      if (!get_current_vj(out vj))
        return;

      bool active = dynopts_job_is_active(vj);

      // Changing the degree also needs an operation other than SQL_FILE, a mode other than
      // TRANSPORTABLE, and an Enterprise-edition source database.
      btnJob_Degree.Enabled = active &&
                              vj.JobOperation != "SQL_FILE" &&
                              vj.JobMode != "TRANSPORTABLE" &&
                              Global.SrcDatabase.Version.Edition == DatabaseEdition.Enterprise;
      // A blank or whitespace-only message keeps Send disabled.
      btnJob_LogEntry.Enabled = active && !String.IsNullOrEmpty(edtJob_LogEntry.Text.Trim());
      // Validation runs without explanations here, so a job event does not overwrite the status
      // line.
      btnJob_AddFile.Enabled = vj.JobOperation == "EXPORT" && active && dynopts_file_validate(false);
    }

    /// <summary>
    /// Fills the degree box from the job's maximum degree and loads the directory list once.
    /// </summary>
    private void dynopts_Selected()
    {
      VisualJob vj;
      if (!get_current_vj(out vj))
        return;

      dynopts_ShowStatus(true, String.Empty);

      int degree;
      // A value that does not parse becomes 1, and Math.Max lifts 0 or a negative value to 1, the
      // box's minimum. For example, "4" gives 4 and "" gives 1.
      if (!int.TryParse(vj.JobDetail_Desc_MaxDegree, out degree))
        degree = 1;
      // A changed Value raises ValueChanged, which runs dynopts_Degree_Changed and replaces the
      // blank status set above.
      edtJob_Degree.Value = Math.Max(1, degree);

      if (oraDirsDataTable == null)
        dynopts_init_and_load_dirs();
    }

    /// <summary>
    /// Only updates the status text; whether Apply is usable is decided in dynopts_job_updated.
    /// </summary>
    private void dynopts_Degree_Changed()
    {
      VisualJob vj;
      if (!get_current_vj(out vj))
        return;

      if (btnJob_Degree.Enabled)
        dynopts_ShowStatus(true, "Click Apply to change job's degree of parallelism");
      else
        dynopts_ShowStatus(false, "Degree of parallelism can not be changed");
    }

    /// <summary>
    /// Sends the degree shown in the box to the monitor for the current job.
    /// </summary>
    private void dynopts_Degree_Click()
    {
      VisualJob vj;
      if (!get_current_vj(out vj))
        return;

      // Mono's NumericUpDown skips the first edit after it wrote its own text, so Value may not
      // have taken the typed text yet: the degree that the box shows is taken into Value here.
      decimal degree;
      // Text that parses is clamped into the box's range (for example, "0" becomes the minimum of
      // 1); text that does not parse leaves Value unchanged.
      if (decimal.TryParse(edtJob_Degree.Text, out degree))
        edtJob_Degree.Value = Math.Min(edtJob_Degree.Maximum, Math.Max(edtJob_Degree.Minimum, degree));
      // A false result means the monitor did not accept the change.
      if (Global.JobsMonitor.SetParallel(vj.JobKey, (int)edtJob_Degree.Value))
        dynopts_ShowStatus(true, "Scheduled change of parallel degree to " + edtJob_Degree.Value.ToString());
      else
        dynopts_ShowStatus(false, "Couldn't set parallel degree, wrong job status?");
    }

    /// <summary>
    /// Explains in the status line what Send will do, or why it is not usable.
    /// </summary>
    private void dynopts_LogEntry_Changed()
    {
      VisualJob vj;
      if (!get_current_vj(out vj))
        return;

      if (btnJob_LogEntry.Enabled)
      {
        if (cbxJob_LogEntry.Checked)
          dynopts_ShowStatus(true, "Append text to the log file and broadcast it to all attached clients");
        else
          dynopts_ShowStatus(true, "Append text to the log file, but do not broadcast it to the attached clients");
        return;
      }

      dynopts_ShowStatus(false, "Can't write message at the moment");
      // For example, the status then reads "Can't write message at the moment: the message is
      // empty".
      if (String.IsNullOrEmpty(edtJob_LogEntry.Text.Trim()))
        lblJob_DynOpStatus.Text += ": the message is empty";
    }

    /// <summary>
    /// Sends the typed message to the current job's log, broadcasting it if the box is checked.
    /// </summary>
    private void dynopts_LogEntry_Click()
    {
      // Blank text is rejected before the job is looked up; non-blank text is sent as typed,
      // without trimming.
      if (String.IsNullOrEmpty(edtJob_LogEntry.Text.Trim()))
        return;

      VisualJob vj;
      if (!get_current_vj(out vj))
        return;

      if (Global.JobsMonitor.LogEntry(vj.JobKey, edtJob_LogEntry.Text, cbxJob_LogEntry.Checked))
        dynopts_ShowStatus(true, "Message write operation is scheduled");
      else
        dynopts_ShowStatus(false, "Couldn't write message, wrong job status?");
    }

    /// <summary>
    /// Fill directories combo box with Oracle directories, preselect DATA_PUMP_DIR
    /// </summary>
    private void dynopts_init_and_load_dirs()
    {
      // Loads at most once: a table is created only after a successful, non-empty load.
      if (oraDirsDataTable != null)
        return;

      string eMsg;
      // A failed connection leaves the table null, so the load is tried again next time.
      OracleConnection conn = Global.SrcDatabase.GetNewConnection(out eMsg);
      if (conn == null)
        return;

      List<OraDirectory> dirs;
      try
      {
        // Any error while listing directories is dropped, and the table stays null.
        dirs = OraDirectory.GetList(conn);
      }
      catch
      {
        return;
      }
      finally
      {
        // The connection is released whether or not listing succeeded.
        conn.Dispose();
      }
      if (dirs == null || dirs.Count == 0)
        return;

      // The three columns fill the combo box's three display columns (widths 150, 30 and 200).
      oraDirsDataTable = new DataTable();
      oraDirsDataTable.Columns.Add("Directory");
      oraDirsDataTable.Columns.Add("AccessMode");
      oraDirsDataTable.Columns.Add("Path");

      int defaultIdx = -1;
      foreach (OraDirectory dir in dirs)
      {
        oraDirsDataTable.Rows.Add(dir.Directory, dir.Mode, dir.Path);
        // Remembers the row of DATA_PUMP_DIR so that it can be selected by default.
        if (dir.Directory == "DATA_PUMP_DIR")
          defaultIdx = oraDirsDataTable.Rows.Count - 1;
      }

      cbxJob_FileDir.DisplayMember = "Directory";
      cbxJob_FileDir.DataSource = new DataView(oraDirsDataTable);
      cbxJob_FileDir.Text = "DATA_PUMP_DIR";
      // defaultIdx stays -1 when there is no DATA_PUMP_DIR row.
      cbxJob_FileDir.SelectedIndex = defaultIdx;
    }

    /// <summary>
    /// Check directory, file name and size of the file to be added.
    /// </summary>
    /// <param name="explain">show the reason of failure in the status line</param>
    private bool dynopts_file_validate(bool explain)
    {
      if (String.IsNullOrEmpty(cbxJob_FileDir.Text.Trim()))
      {
        if (explain)
          dynopts_ShowStatus(false, "File directory must be specified");
        return false;
      }

      if (String.IsNullOrEmpty(edtJob_FileName.Text.Trim()))
      {
        if (explain)
          dynopts_ShowStatus(false, "Please specify file name");
        return false;
      }

      // The size is optional; an empty box passes.
      if (!String.IsNullOrEmpty(edtJob_FileSize.Text.Trim()))
      {
        string error = null;
        string size = edtJob_FileSize.Text.Trim();
        string digits = size;
        // The box forces upper case, so a typed "k" has already become "K" here.
        if (digits.EndsWith("K") || digits.EndsWith("M") || digits.EndsWith("G"))
          digits = digits.Substring(0, digits.Length - 1);

        ulong bytes;
        // Only plain digits are accepted, so "1.5M", "-1" or a lone "K" all fail.
        if (ulong.TryParse(digits, out bytes))
        {
          ulong multiplier =
            size.EndsWith("K") ? 1024UL :
            size.EndsWith("M") ? 1048576UL :
            size.EndsWith("G") ? 1073741824UL : 1UL;
          // For example, "40K" gives 40 × 1024 = 40960 bytes and passes, "39K" gives 39936 and
          // fails, and "1M" gives 1048576.
          bytes *= multiplier;
          if (bytes < 40960UL)
            error = "File size is too small, should be at least 40K";
        }
        else
          error = "Wrong file size: should be a number optionally ending with K (for kilobytes), M, or G";

        if (error != null)
        {
          if (explain)
            dynopts_ShowStatus(false, error);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Re-checks the file fields after each edit and sets Add file and the status line to match.
    /// </summary>
    private void dynopts_AddFile_Changed()
    {
      VisualJob vj;
      if (!get_current_vj(out vj))
      {
        dynopts_ShowStatus(false, "Please select a job");
        return;
      }

      // Invalid fields disable the button and show the reason.
      if (!dynopts_file_validate(true))
      {
        btnJob_AddFile.Enabled = false;
        return;
      }

      // Valid fields still need an export job in an active state.
      btnJob_AddFile.Enabled = vj.JobOperation == "EXPORT" && dynopts_job_is_active(vj);
      if (btnJob_AddFile.Enabled)
        dynopts_ShowStatus(true, "Ready to add file, make sure you have write permissions on the Oracle Directory specified");
      else
        dynopts_ShowStatus(false, "Files can be added to export jobs in executing, defining, or idle states");
    }

    /// <summary>
    /// Asks the monitor to add the file to the current job; the size goes as typed, suffix
    /// included.
    /// </summary>
    private void dynopts_AddFile_Click()
    {
      VisualJob vj;
      if (!get_current_vj(out vj))
        return;

      if (Global.JobsMonitor.AddFile(vj.JobKey, cbxJob_FileDir.Text.Trim(), edtJob_FileName.Text.Trim(), edtJob_FileSize.Text.Trim()))
        dynopts_ShowStatus(true, "Append file operation has been scheduled");
      else
        dynopts_ShowStatus(false, "Couldn't initiate file add operation, wrong job status?");
    }

    #endregion Dynamic Options

    #endregion Job Monitor

    #region Service menu

    /// <summary>
    /// Shows the About box modally.
    /// </summary>
    private void stiAbout_Click(object sender, EventArgs e)
    {
      Global.aboutBox.ShowDialog();
    }

    private void stiLicense_Click(object sender, EventArgs e)
    {
      Licensing.licenseRegister();
    }

    /// <summary>
    /// Updates the service menu from the saved version and license settings and sets which items
    /// pulse. From another thread it calls Invoke, which waits until the update is done.
    /// </summary>
    internal void stiService_OnServerRsponse()
    {
      Trace.WriteLineIf(Global.trcTracking.TraceVerbose, "mainForm.stiService_OnServerRsponse: Enter");
      if (InvokeRequired)
      {
        // It's on a different thread, so use Invoke.

        // Initialize the delegate.
        if (OnServerRsponseDelegate == null)
          OnServerRsponseDelegate = new MethodInvoker(stiService_OnServerRsponse);
        // Invoke the delegate.
        Trace.WriteLineIf(Global.trcTracking.TraceVerbose, "mainForm.stiService_OnServerRsponse: re-invoking in mainForm thread");
        Invoke(OnServerRsponseDelegate);
      }
      else
      {
        // It's on the same thread, no need for Invoke.
        Trace.WriteLineIf(Global.trcTracking.TraceVerbose, "mainForm.stiService_OnServerRsponse: in mainForm thread");

        // Stop animation while we're updating.
        plsStiService.Animation(false);
        // Pulsing is stopped and every item disabled first, then turned back on only for what
        // still needs attention.
        plsStiService.SetEnabled(stiService, false);
        plsStiService.SetEnabled(stiAbout, false);

        // Perform the update 
        bool show_new1 = !String.IsNullOrEmpty(Settings.Default.AV1_Version);
        // An empty AV1_Version hides the item; a non-empty one shows it and makes it pulse.
        stiNewVersion.Visible = show_new1;
        stiNewVersion.Text = "Version " + Settings.Default.AV1_Version + " is available";
        plsStiService.SetEnabled(stiNewVersion, show_new1);

        bool show_new2 = !String.IsNullOrEmpty(Settings.Default.AV2_Version);
        // The second version item is shown, but it never pulses.
        stiNewerVersion.Visible = show_new2;
        stiNewerVersion.Text = "Version " + Settings.Default.AV2_Version + " is available";

        stiNewVerSeparator.Visible = show_new1 || show_new2;

        bool PulseServiceMenu = false;

        // A missing license or empty state gives the default colour and no pulse. "revoked" gives
        // red and "compromized" gives blue, both pulsing. Any other value is traced and treated
        // like the default.
        if (Global.License == null || String.IsNullOrEmpty(Settings.Default.LicenseStateKod))
          stiAbout.ForeColor = SystemColors.ControlText;
        else if (Settings.Default.LicenseStateKod == "revoked")
        {
          PulseServiceMenu = true;
          stiAbout.ForeColor = Color.Red;
        }
        else if (Settings.Default.LicenseStateKod == "compromized")
        {
          PulseServiceMenu = true;
          stiAbout.ForeColor = Color.Blue;
        }
        else
        {
          Trace.WriteLineIf(Global.trcTracking.TraceWarning, "mainForm.stiService_OnServerRsponse: unrecognized LicenseStateKod: '" + Settings.Default.LicenseStateKod + "'");
          stiAbout.ForeColor = SystemColors.ControlText;
        }
        plsStiService.SetEnabled(stiAbout, PulseServiceMenu);

        // Only the first version item or a license problem makes the top item pulse.
        bool PulseTopMenu = show_new1 | PulseServiceMenu;
        plsStiService.SetEnabled(stiService, PulseTopMenu);
        // The top item's colour follows the license colour first, then the new-version colour. For
        // example, a revoked license with no new version gives red.
        stiService.ForeColor = 
          PulseServiceMenu ? stiAbout.ForeColor :
          show_new1 ? stiNewVersion.ForeColor :
          SystemColors.ControlText;
        plsStiService.Animation(PulseTopMenu);
      }
      Trace.WriteLineIf(Global.trcTracking.TraceVerbose, "mainForm.stiService_OnServerRsponse: Exit");
    }

    /// <summary>
    /// Opens the page for the first advertised version, or a fixed address when no URL is saved.
    /// </summary>
    private void stiNewVersion_Click(object sender, EventArgs e)
    {
      string url = Settings.Default.AV1_URL;
      if (String.IsNullOrEmpty(url))
        url = "http://vendor.example/new/";
      Process.Start(url);
    }

    /// <summary>
    /// Same as above for the second advertised version.
    /// </summary>
    private void stiNewerVersion_Click(object sender, EventArgs e)
    {
      string url = Settings.Default.AV2_URL;
      if (String.IsNullOrEmpty(url))
        url = "http://vendor.example";
      Process.Start(url);
    }


    // This delegate enables asynchronous calls for setting various parameters
    private delegate void SetVars_Callback(String MainForm_Text, String stiLicense_Text);
    /// <summary>
    /// Cached in the same way as the other cross-thread delegates.
    /// </summary>
    private SetVars_Callback setVars_Delegate;

    /// <summary>
    /// Allow remote threads to set those of own properties that are knowable before Application start.
    /// </summary>
    internal void SetVars(String MainForm_Text, String stiLicense_Text)
    {
      // Called off the UI thread, it waits through Invoke until the text is set. An empty argument
      // leaves that text unchanged, so a caller can set just one of the two.
      if (Global.MainForm.InvokeRequired)
      {
        // It's on a different thread, so use Invoke.

        // Initialize the delegate.
        if (setVars_Delegate == null)
          setVars_Delegate = new SetVars_Callback(SetVars);

        // Invoke the delegate.
        Global.MainForm.Invoke(setVars_Delegate, new object[] { MainForm_Text, stiLicense_Text });
      }
      else
      {
        // It's on the same thread, no need for Invoke.
        if (!String.IsNullOrEmpty(MainForm_Text))
          this.Text = MainForm_Text; 
        if (!String.IsNullOrEmpty(stiLicense_Text))
          stiLicense.Text = stiLicense_Text;
      }
    }

    #endregion service menu

    #region Windows Form Designer generated code

    /// <summary>
    /// Owns the non-control components created with it (binding sources, tooltip, pulse manager)
    /// and releases them in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Root binding source over Global.visualJobList; the other binding sources are chained to it
    /// by DataMember.
    /// </summary>
    internal System.Windows.Forms.BindingSource bsVisualJobList;
    internal System.Windows.Forms.BindingSource bsJobDesc;
    internal System.Windows.Forms.BindingSource bsJobParams;
    internal System.Windows.Forms.BindingSource bsJobFiles;
    internal System.Windows.Forms.BindingSource bsJobWorkers;
    /// <summary>
    /// Source of the progress entries that are copied into pnlJob_lstProgress.
    /// </summary>
    internal System.Windows.Forms.BindingSource bsJobProgress;
    private ZenriLia.DataGridViewProgressColumn dataGridViewProgressColumn1;
    /// <summary>
    /// Hidden template of one job row, filled in and rendered for each row.
    /// </summary>
    private ZenriLia.GradientPanel lstJobsTmpl;
    private System.Windows.Forms.Label lstJobsTmpl_Owner;
    private System.Windows.Forms.Label lstJobsTmpl_OperMode;
    private System.Windows.Forms.Label lstJobsTmpl_Name;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lstJobsTmpl_Action;
    private System.Windows.Forms.Label lstJobsTmpl_Status;
    private System.Windows.Forms.Label lstJobsTmpl_PctCompl;
    /// <summary>
    /// Owner-drawn job list bound to bsVisualJobList.
    /// </summary>
    internal ZenriLia.DoubleBufferListBox lstJobs;
    private ZenriLia.Grouper pnlJob;
    private System.Windows.Forms.ToolStrip stpMainForm;
    private System.Windows.Forms.ToolStripLabel stiConnectDb1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton stiCreateJob;
    private System.Windows.Forms.ToolStripButton stiJobListRefresh;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton stiJobStart;
    private System.Windows.Forms.ToolStripButton stiJobPause;
    private System.Windows.Forms.ToolStripButton stiJobCancel;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton stiCreateTmplJob;
    private System.Windows.Forms.ProgressBar lstJobsTmpl_PrBar;
    private ZenriLia.Grouper pnlJobListContainer;
    private System.Windows.Forms.Label pnlJob_OperMode;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label pnlJob_Status;
    internal ZenriLia.TransparentDataGridView pnlJob_dgvFiles;
    private ZenriLia.TransparentListBox pnlJob_lstProgress;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.LinkLabel lblSqlFile;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.LinkLabel lblLogFile;
    private System.Windows.Forms.DataGridViewTextBoxColumn pnlJob_dgvFiles_FSize;
    private System.Windows.Forms.DataGridViewTextBoxColumn pnlJob_dgvFiles_FBytes;
    private System.Windows.Forms.DataGridViewTextBoxColumn pnlJob_dgvFiles_FName;
    private System.Windows.Forms.Label pnlJob_Action;
    private ZenriLia.TabControlM pnlJob_TabCtl;
    private System.Windows.Forms.TabPage pnlJob_pgProgress;
    private System.Windows.Forms.TabPage pnlJob_pgWorkers;
    private System.Windows.Forms.TabPage pnlJob_pgParams;
    internal ZenriLia.DoubleBufferListBox pnlJob_lstWorkers;
    /// <summary>
    /// Hidden template of one worker row, resized with the worker list.
    /// </summary>
    private ZenriLia.GradientPanel lstWksTmpl;
    private System.Windows.Forms.Label lstWksTmpl_WkName;
    private System.Windows.Forms.Label lstWksTmpl_WkState;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label lstWksTmpl_WkCompl;
    private System.Windows.Forms.Label lstWksTmpl_PctCompl;
    private System.Windows.Forms.ProgressBar lstWksTmpl_PrBar;
    internal ZenriLia.TransparentDataGridView pnlJob_dgvParams;
    private System.Windows.Forms.TabPage pnlJob_pgDesc;
    internal ZenriLia.TransparentDataGridView pnlJob_dgvDesc;
    private System.Windows.Forms.DataGridViewTextBoxColumn pnlJob_dgvDesc_Key;
    private System.Windows.Forms.DataGridViewTextBoxColumn pnlJob_dgvDesc_Val;
    private System.Windows.Forms.DataGridViewTextBoxColumn pnlJob_dgvParams_Key;
    private System.Windows.Forms.DataGridViewTextBoxColumn pnlJob_dgvParams_Val1;
    private System.Windows.Forms.DataGridViewTextBoxColumn pnlJob_dgvParams_Val2;
    private System.Windows.Forms.DataGridViewTextBoxColumn pnlJob_dgvParams_Val3;
    private System.Windows.Forms.SplitContainer pnlJobDesc_Split;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Button btnJob_Degree;
    private System.Windows.Forms.NumericUpDown edtJob_Degree;
    private ZenriLia.HorizontalLine horizontalLine1;
    private System.Windows.Forms.CheckBox cbxJob_LogEntry;
    private System.Windows.Forms.TextBox edtJob_LogEntry;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Button btnJob_LogEntry;
    private ZenriLia.HorizontalLine horizontalLine2;
    private System.Windows.Forms.Label label19;
    private ZenriLia.MultiColumnCombobox cbxJob_FileDir;
    private System.Windows.Forms.Label label20;
    private ZenriLia.HorizontalLine horizontalLine3;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.TextBox edtJob_FileName;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.TextBox edtJob_FileSize;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Button btnJob_AddFile;
    private System.Windows.Forms.Label lblJob_DynOpStatus;
    private ZenriLia.HorizontalLine hrJob_DynOpStatus;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Label lstWksTmpl_WkObj_Schema;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label lstWksTmpl_WkObj_ObjType;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label lstWksTmpl_WkObj_ObjName;
    private System.Windows.Forms.SplitContainer pnlJobParm_Split;
    /// <summary>
    /// Shown or hidden by control group 2.1.
    /// </summary>
    public ZenriLia.RoundButton btnJobStart;
    private ZenriLia.RoundButton btnJobPause;
    private ZenriLia.RoundButton btnJobCancel;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem stiAbout;
    /// <summary>
    /// Pulses the ForeColor of the service items registered in the constructor.
    /// </summary>
    private ZenriLia.PulseManager plsStiService;
    private System.Windows.Forms.ToolStripMenuItem stiNewVersion;
    private System.Windows.Forms.ToolStripMenuItem stiNewerVersion;
    private System.Windows.Forms.ToolStripSeparator stiNewVerSeparator;
    internal System.Windows.Forms.ToolStripMenuItem stiLicense;
    private System.Windows.Forms.ToolStripDropDownButton stiService;
    private ZenriLia.RoundButton lstJobsTmpl_Delete;
    private System.Windows.Forms.ToolStripButton stiManageFiles;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Releases what the components container owns; the controls are released through
      // base.Dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      this.bsJobDesc = new System.Windows.Forms.BindingSource(this.components);
      this.bsVisualJobList = new System.Windows.Forms.BindingSource(this.components);
      this.bsJobParams = new System.Windows.Forms.BindingSource(this.components);
      this.bsJobFiles = new System.Windows.Forms.BindingSource(this.components);
      this.bsJobWorkers = new System.Windows.Forms.BindingSource(this.components);
      this.bsJobProgress = new System.Windows.Forms.BindingSource(this.components);
      this.stpMainForm = new System.Windows.Forms.ToolStrip();
      this.stiConnectDb1 = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.stiCreateJob = new System.Windows.Forms.ToolStripButton();
      this.stiJobListRefresh = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.stiJobStart = new System.Windows.Forms.ToolStripButton();
      this.stiJobPause = new System.Windows.Forms.ToolStripButton();
      this.stiJobCancel = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.stiCreateTmplJob = new System.Windows.Forms.ToolStripButton();
      this.stiService = new System.Windows.Forms.ToolStripDropDownButton();
      this.stiNewVersion = new System.Windows.Forms.ToolStripMenuItem();
      this.stiNewerVersion = new System.Windows.Forms.ToolStripMenuItem();
      this.stiNewVerSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.stiLicense = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.stiAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.stiManageFiles = new System.Windows.Forms.ToolStripButton();
      this.pnlJob = new ZenriLia.Grouper();
      this.label12 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.pnlJob_TabCtl = new ZenriLia.TabControlM();
      this.pnlJob_pgProgress = new System.Windows.Forms.TabPage();
      this.pnlJob_lstProgress = new ZenriLia.TransparentListBox();
      this.pnlJob_dgvFiles = new ZenriLia.TransparentDataGridView();
      this.pnlJob_dgvFiles_FSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlJob_dgvFiles_FBytes = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlJob_dgvFiles_FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlJob_pgWorkers = new System.Windows.Forms.TabPage();
      this.lstWksTmpl = new ZenriLia.GradientPanel();
      this.lstWksTmpl_WkObj_ObjName = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.lstWksTmpl_WkObj_ObjType = new System.Windows.Forms.Label();
      this.label26 = new System.Windows.Forms.Label();
      this.lstWksTmpl_WkObj_Schema = new System.Windows.Forms.Label();
      this.label25 = new System.Windows.Forms.Label();
      this.lstWksTmpl_WkName = new System.Windows.Forms.Label();
      this.lstWksTmpl_WkState = new System.Windows.Forms.Label();
      this.lstWksTmpl_PctCompl = new System.Windows.Forms.Label();
      this.lstWksTmpl_PrBar = new System.Windows.Forms.ProgressBar();
      this.lstWksTmpl_WkCompl = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.pnlJob_lstWorkers = new ZenriLia.DoubleBufferListBox();
      this.pnlJob_pgParams = new System.Windows.Forms.TabPage();
      this.pnlJobParm_Split = new System.Windows.Forms.SplitContainer();
      this.pnlJob_dgvParams = new ZenriLia.TransparentDataGridView();
      this.pnlJob_dgvParams_Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlJob_dgvParams_Val1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlJob_dgvParams_Val2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlJob_dgvParams_Val3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.hrJob_DynOpStatus = new ZenriLia.HorizontalLine();
      this.lblJob_DynOpStatus = new System.Windows.Forms.Label();
      this.label24 = new System.Windows.Forms.Label();
      this.btnJob_AddFile = new System.Windows.Forms.Button();
      this.edtJob_FileSize = new System.Windows.Forms.TextBox();
      this.label23 = new System.Windows.Forms.Label();
      this.edtJob_FileName = new System.Windows.Forms.TextBox();
      this.label22 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.horizontalLine3 = new ZenriLia.HorizontalLine();
      this.label20 = new System.Windows.Forms.Label();
      this.cbxJob_FileDir = new ZenriLia.MultiColumnCombobox();
      this.label19 = new System.Windows.Forms.Label();
      this.horizontalLine2 = new ZenriLia.HorizontalLine();
      this.btnJob_LogEntry = new System.Windows.Forms.Button();
      this.cbxJob_LogEntry = new System.Windows.Forms.CheckBox();
      this.edtJob_LogEntry = new System.Windows.Forms.TextBox();
      this.label15 = new System.Windows.Forms.Label();
      this.horizontalLine1 = new ZenriLia.HorizontalLine();
      this.btnJob_Degree = new System.Windows.Forms.Button();
      this.edtJob_Degree = new System.Windows.Forms.NumericUpDown();
      this.label14 = new System.Windows.Forms.Label();
      this.pnlJob_pgDesc = new System.Windows.Forms.TabPage();
      this.pnlJobDesc_Split = new System.Windows.Forms.SplitContainer();
      this.pnlJob_dgvDesc = new ZenriLia.TransparentDataGridView();
      this.pnlJob_dgvDesc_Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlJob_dgvDesc_Val = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlJob_Action = new System.Windows.Forms.Label();
      this.lblSqlFile = new System.Windows.Forms.LinkLabel();
      this.label16 = new System.Windows.Forms.Label();
      this.lblLogFile = new System.Windows.Forms.LinkLabel();
      this.label13 = new System.Windows.Forms.Label();
      this.pnlJob_Status = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.pnlJob_OperMode = new System.Windows.Forms.Label();
      this.btnJobCancel = new ZenriLia.RoundButton();
      this.btnJobStart = new ZenriLia.RoundButton();
      this.btnJobPause = new ZenriLia.RoundButton();
      this.pnlJobListContainer = new ZenriLia.Grouper();
      this.lstJobsTmpl = new ZenriLia.GradientPanel();
      this.lstJobsTmpl_Delete = new ZenriLia.RoundButton();
      this.lstJobsTmpl_PrBar = new System.Windows.Forms.ProgressBar();
      this.lstJobsTmpl_PctCompl = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.lstJobsTmpl_Action = new System.Windows.Forms.Label();
      this.lstJobsTmpl_Status = new System.Windows.Forms.Label();
      this.lstJobsTmpl_OperMode = new System.Windows.Forms.Label();
      this.lstJobsTmpl_Name = new System.Windows.Forms.Label();
      this.lstJobsTmpl_Owner = new System.Windows.Forms.Label();
      this.lstJobs = new ZenriLia.DoubleBufferListBox();
      this.dataGridViewProgressColumn1 = new ZenriLia.DataGridViewProgressColumn();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.plsStiService = new ZenriLia.PulseManager(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.bsJobDesc)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsVisualJobList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsJobParams)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsJobFiles)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsJobWorkers)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsJobProgress)).BeginInit();
      this.stpMainForm.SuspendLayout();
      this.pnlJob.SuspendLayout();
      this.pnlJob_TabCtl.SuspendLayout();
      this.pnlJob_pgProgress.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlJob_dgvFiles)).BeginInit();
      this.pnlJob_pgWorkers.SuspendLayout();
      this.lstWksTmpl.SuspendLayout();
      this.pnlJob_pgParams.SuspendLayout();
      this.pnlJobParm_Split.Panel1.SuspendLayout();
      this.pnlJobParm_Split.Panel2.SuspendLayout();
      this.pnlJobParm_Split.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlJob_dgvParams)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtJob_Degree)).BeginInit();
      this.pnlJob_pgDesc.SuspendLayout();
      this.pnlJobDesc_Split.Panel1.SuspendLayout();
      this.pnlJobDesc_Split.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlJob_dgvDesc)).BeginInit();
      this.pnlJobListContainer.SuspendLayout();
      this.lstJobsTmpl.SuspendLayout();
      this.SuspendLayout();
      // 
      // bsJobDesc
      // 
      this.bsJobDesc.AllowNew = false;
      this.bsJobDesc.DataMember = "JobDesc";
      this.bsJobDesc.DataSource = this.bsVisualJobList;
      // 
      // bsVisualJobList
      // 
      this.bsVisualJobList.AllowNew = false;
      this.bsVisualJobList.DataSource = typeof(BelviRo.VisualJobList);
      this.bsVisualJobList.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsVisualJobList_ListChanged);
      this.bsVisualJobList.PositionChanged += new System.EventHandler(this.bsVisualJobList_PositionChanged);
      // 
      // bsJobParams
      // 
      this.bsJobParams.AllowNew = false;
      this.bsJobParams.DataMember = "JobParams";
      this.bsJobParams.DataSource = this.bsVisualJobList;
      // 
      // bsJobFiles
      // 
      this.bsJobFiles.AllowNew = false;
      this.bsJobFiles.DataMember = "JobFiles";
      this.bsJobFiles.DataSource = this.bsVisualJobList;
      // 
      // bsJobWorkers
      // 
      this.bsJobWorkers.AllowNew = false;
      this.bsJobWorkers.DataMember = "JobWorkers";
      this.bsJobWorkers.DataSource = this.bsVisualJobList;
      this.bsJobWorkers.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsJobWorkers_ListChanged);
      // 
      // bsJobProgress
      // 
      this.bsJobProgress.AllowNew = false;
      this.bsJobProgress.DataMember = "JobProgress";
      this.bsJobProgress.DataSource = this.bsVisualJobList;
      this.bsJobProgress.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsJobProgress_ListChanged);
      // 
      // stpMainForm
      // 
      this.stpMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stiConnectDb1,
            this.toolStripSeparator1,
            this.stiCreateJob,
            this.stiJobListRefresh,
            this.toolStripSeparator2,
            this.stiJobStart,
            this.stiJobPause,
            this.stiJobCancel,
            this.toolStripSeparator3,
            this.stiCreateTmplJob,
            this.stiService,
            this.stiManageFiles});
      this.stpMainForm.Location = new System.Drawing.Point(0, 0);
      this.stpMainForm.Name = "stpMainForm";
      this.stpMainForm.Size = new System.Drawing.Size(782, 25);
      this.stpMainForm.TabIndex = 13;
      this.stpMainForm.Text = "toolStrip1";
      // 
      // stiConnectDb1
      // 
      this.stiConnectDb1.ForeColor = System.Drawing.Color.Green;
      this.stiConnectDb1.IsLink = true;
      this.stiConnectDb1.LinkColor = System.Drawing.Color.Red;
      this.stiConnectDb1.Name = "stiConnectDb1";
      this.stiConnectDb1.Size = new System.Drawing.Size(133, 22);
      this.stiConnectDb1.Text = "Specify source database";
      this.stiConnectDb1.VisitedLinkColor = System.Drawing.Color.Green;
      this.stiConnectDb1.Click += new System.EventHandler(this.stiConnectDb1_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // stiCreateJob
      // 
      this.stiCreateJob.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiCreateJob.Image = ((System.Drawing.Image)(resources.GetObject("stiCreateJob.Image")));
      this.stiCreateJob.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.stiCreateJob.Name = "stiCreateJob";
      this.stiCreateJob.Size = new System.Drawing.Size(66, 22);
      this.stiCreateJob.Text = "Create Job";
      this.stiCreateJob.ToolTipText = "Create a new job";
      this.stiCreateJob.Click += new System.EventHandler(this.stiCreateJob_Click);
      // 
      // stiJobListRefresh
      // 
      this.stiJobListRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.stiJobListRefresh.Image = global::BelviRo.Properties.Resources.Refresh;
      this.stiJobListRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.stiJobListRefresh.Name = "stiJobListRefresh";
      this.stiJobListRefresh.Size = new System.Drawing.Size(23, 22);
      this.stiJobListRefresh.Text = "Refresh";
      this.stiJobListRefresh.ToolTipText = "Refresh jobs list";
      this.stiJobListRefresh.Click += new System.EventHandler(this.stiJobListRefresh_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // stiJobStart
      // 
      this.stiJobStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiJobStart.Font = new System.Drawing.Font("Webdings", 9.75F);
      this.stiJobStart.ForeColor = System.Drawing.Color.Green;
      this.stiJobStart.Image = ((System.Drawing.Image)(resources.GetObject("stiJobStart.Image")));
      this.stiJobStart.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.stiJobStart.Name = "stiJobStart";
      this.stiJobStart.Size = new System.Drawing.Size(25, 22);
      this.stiJobStart.Text = "4";
      this.stiJobStart.ToolTipText = "Launch job";
      this.stiJobStart.Click += new System.EventHandler(this.stiJobStart_Click);
      // 
      // stiJobPause
      // 
      this.stiJobPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiJobPause.Font = new System.Drawing.Font("Webdings", 9.75F);
      this.stiJobPause.Image = ((System.Drawing.Image)(resources.GetObject("stiJobPause.Image")));
      this.stiJobPause.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.stiJobPause.Name = "stiJobPause";
      this.stiJobPause.Size = new System.Drawing.Size(25, 22);
      this.stiJobPause.Text = ";";
      this.stiJobPause.ToolTipText = "Suspend job";
      this.stiJobPause.Click += new System.EventHandler(this.stiJobPause_Click);
      // 
      // stiJobCancel
      // 
      this.stiJobCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiJobCancel.Font = new System.Drawing.Font("Webdings", 9.75F);
      this.stiJobCancel.ForeColor = System.Drawing.Color.Red;
      this.stiJobCancel.Image = ((System.Drawing.Image)(resources.GetObject("stiJobCancel.Image")));
      this.stiJobCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.stiJobCancel.Name = "stiJobCancel";
      this.stiJobCancel.Size = new System.Drawing.Size(25, 22);
      this.stiJobCancel.Text = "<";
      this.stiJobCancel.ToolTipText = "Cancel job, may not be immediate";
      this.stiJobCancel.Click += new System.EventHandler(this.stiJobCancel_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // stiCreateTmplJob
      // 
      this.stiCreateTmplJob.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiCreateTmplJob.Image = ((System.Drawing.Image)(resources.GetObject("stiCreateTmplJob.Image")));
      this.stiCreateTmplJob.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.stiCreateTmplJob.Name = "stiCreateTmplJob";
      this.stiCreateTmplJob.Size = new System.Drawing.Size(42, 22);
      this.stiCreateTmplJob.Text = "j1.xml";
      this.stiCreateTmplJob.ToolTipText = "Create job from template, stored in j1.xml";
      this.stiCreateTmplJob.Visible = false;
      this.stiCreateTmplJob.Click += new System.EventHandler(this.stiCreateTmplJob_Click);
      // 
      // stiService
      // 
      this.stiService.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.stiService.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stiNewVersion,
            this.stiNewerVersion,
            this.stiNewVerSeparator,
            this.stiLicense,
            this.toolStripSeparator4,
            this.stiAbout});
      this.stiService.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.stiService.Name = "stiService";
      this.stiService.Size = new System.Drawing.Size(57, 22);
      this.stiService.Text = "Service";
      this.stiService.ToolTipText = "Manage BelviRo";
      // 
      // stiNewVersion
      // 
      this.stiNewVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiNewVersion.ForeColor = System.Drawing.Color.Green;
      this.stiNewVersion.Name = "stiNewVersion";
      this.stiNewVersion.ShowShortcutKeys = false;
      this.stiNewVersion.Size = new System.Drawing.Size(202, 22);
      this.stiNewVersion.Text = "Version 2.3.0.0 is available";
      this.stiNewVersion.Visible = false;
      this.stiNewVersion.Click += new System.EventHandler(this.stiNewVersion_Click);
      // 
      // stiNewerVersion
      // 
      this.stiNewerVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiNewerVersion.Name = "stiNewerVersion";
      this.stiNewerVersion.ShowShortcutKeys = false;
      this.stiNewerVersion.Size = new System.Drawing.Size(202, 22);
      this.stiNewerVersion.Text = "Version 5.1 is available";
      this.stiNewerVersion.Visible = false;
      this.stiNewerVersion.Click += new System.EventHandler(this.stiNewerVersion_Click);
      // 
      // stiNewVerSeparator
      // 
      this.stiNewVerSeparator.Name = "stiNewVerSeparator";
      this.stiNewVerSeparator.Size = new System.Drawing.Size(199, 6);
      this.stiNewVerSeparator.Visible = false;
      // 
      // stiLicense
      // 
      this.stiLicense.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiLicense.Name = "stiLicense";
      this.stiLicense.ShowShortcutKeys = false;
      this.stiLicense.Size = new System.Drawing.Size(202, 22);
      this.stiLicense.Text = "Register";
      this.stiLicense.Click += new System.EventHandler(this.stiLicense_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(199, 6);
      // 
      // stiAbout
      // 
      this.stiAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiAbout.ForeColor = System.Drawing.Color.Red;
      this.stiAbout.Name = "stiAbout";
      this.stiAbout.ShowShortcutKeys = false;
      this.stiAbout.Size = new System.Drawing.Size(202, 22);
      this.stiAbout.Text = "About";
      this.stiAbout.ToolTipText = "Display support data";
      this.stiAbout.Click += new System.EventHandler(this.stiAbout_Click);
      // 
      // stiManageFiles
      // 
      this.stiManageFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.stiManageFiles.Enabled = false;
      this.stiManageFiles.Image = ((System.Drawing.Image)(resources.GetObject("stiManageFiles.Image")));
      this.stiManageFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.stiManageFiles.Name = "stiManageFiles";
      this.stiManageFiles.Size = new System.Drawing.Size(80, 22);
      this.stiManageFiles.Text = "Manage Files";
      this.stiManageFiles.ToolTipText = "Browse and manage database-side files";
      this.stiManageFiles.Click += new System.EventHandler(this.stiManageFiles_Click);
      // 
      // pnlJob
      // 
      this.pnlJob.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlJob.AnimationColor = System.Drawing.Color.Gold;
      this.pnlJob.AnimationDelay = 10;
      this.pnlJob.BackgroundColor = System.Drawing.Color.White;
      this.pnlJob.BackgroundGradientColor = System.Drawing.Color.LightGoldenrodYellow;
      this.pnlJob.BackgroundGradientMode = ZenriLia.Grouper.GroupBoxGradientMode.ForwardDiagonal;
      this.pnlJob.BorderColor = System.Drawing.Color.Olive;
      this.pnlJob.BorderThickness = 3;
      this.pnlJob.Controls.Add(this.label12);
      this.pnlJob.Controls.Add(this.label11);
      this.pnlJob.Controls.Add(this.pnlJob_TabCtl);
      this.pnlJob.Controls.Add(this.pnlJob_Action);
      this.pnlJob.Controls.Add(this.lblSqlFile);
      this.pnlJob.Controls.Add(this.label16);
      this.pnlJob.Controls.Add(this.lblLogFile);
      this.pnlJob.Controls.Add(this.label13);
      this.pnlJob.Controls.Add(this.pnlJob_Status);
      this.pnlJob.Controls.Add(this.label10);
      this.pnlJob.Controls.Add(this.label9);
      this.pnlJob.Controls.Add(this.label6);
      this.pnlJob.Controls.Add(this.label5);
      this.pnlJob.Controls.Add(this.label8);
      this.pnlJob.Controls.Add(this.label7);
      this.pnlJob.Controls.Add(this.label4);
      this.pnlJob.Controls.Add(this.label3);
      this.pnlJob.Controls.Add(this.pnlJob_OperMode);
      this.pnlJob.Controls.Add(this.btnJobCancel);
      this.pnlJob.Controls.Add(this.btnJobStart);
      this.pnlJob.Controls.Add(this.btnJobPause);
      this.pnlJob.CustomGroupBoxColor = System.Drawing.SystemColors.Window;
      this.pnlJob.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.pnlJob.ForeColor = System.Drawing.SystemColors.ControlText;
      this.pnlJob.Location = new System.Drawing.Point(254, 25);
      this.pnlJob.Name = "pnlJob";
      this.pnlJob.Padding = new System.Windows.Forms.Padding(17, 20, 17, 20);
      this.pnlJob.PaintGroupBox = true;
      this.pnlJob.RoundCorners = 10;
      this.pnlJob.ShadowColor = System.Drawing.Color.Gray;
      this.pnlJob.ShadowControl = true;
      this.pnlJob.ShadowThickness = 5;
      this.pnlJob.Size = new System.Drawing.Size(525, 538);
      this.pnlJob.TabIndex = 12;
      this.pnlJob.Title = "Job Details";
      this.pnlJob.TitleColor = System.Drawing.Color.Olive;
      this.pnlJob.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pnlJob.TitleImage = null;
      this.pnlJob.TitleOffset = 10;
      this.pnlJob.TitleStyle = ZenriLia.Grouper.GroupBoxTitleStyle.SemiRoundRectangle;
      // 
      // label12
      // 
      this.label12.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "JobDetail_Desc_MaxDegree", true));
      this.label12.Location = new System.Drawing.Point(124, 139);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(53, 13);
      this.label12.TabIndex = 16;
      this.label12.Text = "                              ";
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(17, 139);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(102, 13);
      this.label11.TabIndex = 15;
      this.label11.Text = "Max Parallel Degree";
      // 
      // pnlJob_TabCtl
      // 
      this.pnlJob_TabCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlJob_TabCtl.BorderColor = System.Drawing.Color.Black;
      this.pnlJob_TabCtl.Controls.Add(this.pnlJob_pgProgress);
      this.pnlJob_TabCtl.Controls.Add(this.pnlJob_pgWorkers);
      this.pnlJob_TabCtl.Controls.Add(this.pnlJob_pgParams);
      this.pnlJob_TabCtl.Controls.Add(this.pnlJob_pgDesc);
      this.pnlJob_TabCtl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
      this.pnlJob_TabCtl.Location = new System.Drawing.Point(14, 137);
      this.pnlJob_TabCtl.Name = "pnlJob_TabCtl";
      this.pnlJob_TabCtl.ParentBackground = this.pnlJob;
      this.pnlJob_TabCtl.SelectedIndex = 0;
      this.pnlJob_TabCtl.Size = new System.Drawing.Size(497, 393);
      this.pnlJob_TabCtl.TabHeaderClr1 = System.Drawing.Color.Cornsilk;
      this.pnlJob_TabCtl.TabIndex = 29;
      this.pnlJob_TabCtl.TabLedClickClr = System.Drawing.Color.CornflowerBlue;
      this.pnlJob_TabCtl.TabLedClickOutlineClr = System.Drawing.Color.Blue;
      this.pnlJob_TabCtl.TabLedClr = System.Drawing.Color.DarkSeaGreen;
      this.pnlJob_TabCtl.TabLedOffset = 5;
      this.pnlJob_TabCtl.TabLedOutlineClr = System.Drawing.Color.DarkGreen;
      this.pnlJob_TabCtl.tabLedSelectedClr = System.Drawing.Color.SpringGreen;
      this.pnlJob_TabCtl.TabLedSelectedOutlineClr = System.Drawing.Color.PaleGreen;
      this.pnlJob_TabCtl.TabsAlign = ZenriLia.TabControlM.TabsAlignType.Right;
      this.pnlJob_TabCtl.Selected += new System.Windows.Forms.TabControlEventHandler(this.pnlJob_TabCtl_Selected);
      // 
      // pnlJob_pgProgress
      // 
      this.pnlJob_pgProgress.BackColor = System.Drawing.Color.Transparent;
      this.pnlJob_pgProgress.Controls.Add(this.pnlJob_lstProgress);
      this.pnlJob_pgProgress.Controls.Add(this.pnlJob_dgvFiles);
      this.pnlJob_pgProgress.Location = new System.Drawing.Point(4, 25);
      this.pnlJob_pgProgress.Name = "pnlJob_pgProgress";
      this.pnlJob_pgProgress.Padding = new System.Windows.Forms.Padding(3);
      this.pnlJob_pgProgress.Size = new System.Drawing.Size(489, 364);
      this.pnlJob_pgProgress.TabIndex = 0;
      this.pnlJob_pgProgress.Text = "Progress";
      this.pnlJob_pgProgress.UseVisualStyleBackColor = true;
      // 
      // pnlJob_lstProgress
      // 
      this.pnlJob_lstProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlJob_lstProgress.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      this.pnlJob_lstProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlJob_lstProgress.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.pnlJob_lstProgress.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pnlJob_lstProgress.ItemHeight = 16;
      this.pnlJob_lstProgress.Items.AddRange(new object[] {
            "Starting \"ODSDBA\".\"APJ11484260#2\":  ",
            "Total estimation using BLOCKS method: 128 KB",
            "Processing object type TABLE_EXPORT/TABLE/TABLE",
            "Job \"ODSDBA\".\"APJ11484260#2\" stopped by user request at 11:51:27",
            "Job APJ11484260#2 has been reopened at Wednesday, 29 August, 2007 11:51 ",
            "Restarting \"ODSDBA\".\"APJ11484260#2\":  ",
            "Processing object type TABLE_EXPORT/TABLE/TABLE",
            "Processing object type TABLE_EXPORT/TABLE/STATISTICS/TABLE_STATISTICS",
            ". . exported \"DMP1\".\"PT2\":\"P100\"                         4.992 KB      10 rows",
            ". . exported \"DMP1\".\"PT2\":\"P200\"                             5 KB      10 rows",
            "Master table \"ODSDBA\".\"APJ11484260#2\" successfully loaded/unloaded",
            "******************************************************************************",
            "Dump file set for ODSDBA.APJ11484260#2 is:",
            "  e:\\ora\\admin\\s10\\dpdump\\j1.dmp",
            "Job \"ODSDBA\".\"APJ11484260#2\" successfully completed at 11:54:36",
            "*******************************************************Starting \"ODSDBA\".\"APJ11484260#2\":  ",
            "Total estimation using BLOCKS method: 128 KB",
            "Processing object type TABLE_EXPORT/TABLE/TABLE",
            "Job \"ODSDBA\".\"APJ11484260#2\" stopped by user request at 11:51:27",
            "Job APJ11484260#2 has been reopened at Wednesday, 29 August, 2007 11:51 ",
            "Restarting \"ODSDBA\".\"APJ11484260#2\":  ",
            "Processing object type TABLE_EXPORT/TABLE/TABLE",
            "Processing object type TABLE_EXPORT/TABLE/STATISTICS/TABLE_STATISTICS",
            ". . exported \"DMP1\".\"PT2\":\"P100\"                         4.992 KB      10 rows",
            ". . exported \"DMP1\".\"PT2\":\"P200\"                             5 KB      10 rows",
            "Master table \"ODSDBA\".\"APJ11484260#2\" successfully loaded/unloaded",
            "******************************************************************************",
            "Dump file set for ODSDBA.APJ11484260#2 is:",
            "  e:\\ora\\admin\\s10\\dpdump\\j1.dmp",
            "Job \"ODSDBA\".\"APJ11484260#2\" successfully completed at 11:54:36"});
      this.pnlJob_lstProgress.Location = new System.Drawing.Point(2, 85);
      this.pnlJob_lstProgress.Name = "pnlJob_lstProgress";
      this.pnlJob_lstProgress.ParentBackground = this.pnlJob;
      this.pnlJob_lstProgress.SelBackColor = System.Drawing.Color.Lavender;
      this.pnlJob_lstProgress.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.pnlJob_lstProgress.SelForeColor = System.Drawing.SystemColors.WindowText;
      this.pnlJob_lstProgress.Size = new System.Drawing.Size(483, 274);
      this.pnlJob_lstProgress.TabIndex = 20;
      this.pnlJob_lstProgress.GetItemColor += new ZenriLia.TransparentListBox.GetItemColorEventHandler(this.pnlJob_lstProgress_GetItemColor);
      // 
      // pnlJob_dgvFiles
      // 
      this.pnlJob_dgvFiles.AllowUserToAddRows = false;
      this.pnlJob_dgvFiles.AllowUserToDeleteRows = false;
      this.pnlJob_dgvFiles.AllowUserToResizeRows = false;
      this.pnlJob_dgvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlJob_dgvFiles.BackgroundColor = System.Drawing.Color.LightGoldenrodYellow;
      this.pnlJob_dgvFiles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.pnlJob_dgvFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.pnlJob_dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.pnlJob_dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pnlJob_dgvFiles_FSize,
            this.pnlJob_dgvFiles_FBytes,
            this.pnlJob_dgvFiles_FName});
      this.pnlJob_dgvFiles.Location = new System.Drawing.Point(3, 6);
      this.pnlJob_dgvFiles.Name = "pnlJob_dgvFiles";
      this.pnlJob_dgvFiles.ParentBackground = this.pnlJob;
      this.pnlJob_dgvFiles.ReadOnly = true;
      this.pnlJob_dgvFiles.RowHeadersVisible = false;
      this.pnlJob_dgvFiles.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
      this.pnlJob_dgvFiles.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
      this.pnlJob_dgvFiles.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
      this.pnlJob_dgvFiles.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
      this.pnlJob_dgvFiles.RowTemplate.Height = 18;
      this.pnlJob_dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.pnlJob_dgvFiles.Size = new System.Drawing.Size(483, 72);
      this.pnlJob_dgvFiles.TabIndex = 18;
      // 
      // pnlJob_dgvFiles_FSize
      // 
      this.pnlJob_dgvFiles_FSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.pnlJob_dgvFiles_FSize.DataPropertyName = "Value2";
      this.pnlJob_dgvFiles_FSize.HeaderText = "Size";
      this.pnlJob_dgvFiles_FSize.Name = "pnlJob_dgvFiles_FSize";
      this.pnlJob_dgvFiles_FSize.ReadOnly = true;
      this.pnlJob_dgvFiles_FSize.Width = 51;
      // 
      // pnlJob_dgvFiles_FBytes
      // 
      this.pnlJob_dgvFiles_FBytes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.pnlJob_dgvFiles_FBytes.DataPropertyName = "Value3";
      this.pnlJob_dgvFiles_FBytes.HeaderText = "Bytes written";
      this.pnlJob_dgvFiles_FBytes.Name = "pnlJob_dgvFiles_FBytes";
      this.pnlJob_dgvFiles_FBytes.ReadOnly = true;
      this.pnlJob_dgvFiles_FBytes.Width = 96;
      // 
      // pnlJob_dgvFiles_FName
      // 
      this.pnlJob_dgvFiles_FName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.pnlJob_dgvFiles_FName.DataPropertyName = "Key";
      this.pnlJob_dgvFiles_FName.HeaderText = "File name";
      this.pnlJob_dgvFiles_FName.Name = "pnlJob_dgvFiles_FName";
      this.pnlJob_dgvFiles_FName.ReadOnly = true;
      // 
      // pnlJob_pgWorkers
      // 
      this.pnlJob_pgWorkers.Controls.Add(this.lstWksTmpl);
      this.pnlJob_pgWorkers.Controls.Add(this.pnlJob_lstWorkers);
      this.pnlJob_pgWorkers.Location = new System.Drawing.Point(4, 25);
      this.pnlJob_pgWorkers.Name = "pnlJob_pgWorkers";
      this.pnlJob_pgWorkers.Padding = new System.Windows.Forms.Padding(3);
      this.pnlJob_pgWorkers.Size = new System.Drawing.Size(489, 364);
      this.pnlJob_pgWorkers.TabIndex = 1;
      this.pnlJob_pgWorkers.Text = "Workers";
      this.pnlJob_pgWorkers.UseVisualStyleBackColor = true;
      // 
      // lstWksTmpl
      // 
      this.lstWksTmpl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lstWksTmpl.BackColor = System.Drawing.Color.Gainsboro;
      this.lstWksTmpl.Controls.Add(this.lstWksTmpl_WkObj_ObjName);
      this.lstWksTmpl.Controls.Add(this.label17);
      this.lstWksTmpl.Controls.Add(this.lstWksTmpl_WkObj_ObjType);
      this.lstWksTmpl.Controls.Add(this.label26);
      this.lstWksTmpl.Controls.Add(this.lstWksTmpl_WkObj_Schema);
      this.lstWksTmpl.Controls.Add(this.label25);
      this.lstWksTmpl.Controls.Add(this.lstWksTmpl_WkName);
      this.lstWksTmpl.Controls.Add(this.lstWksTmpl_WkState);
      this.lstWksTmpl.Controls.Add(this.lstWksTmpl_PctCompl);
      this.lstWksTmpl.Controls.Add(this.lstWksTmpl_PrBar);
      this.lstWksTmpl.Controls.Add(this.lstWksTmpl_WkCompl);
      this.lstWksTmpl.Controls.Add(this.label18);
      this.lstWksTmpl.GradientAngle = 90F;
      this.lstWksTmpl.GradientColor1 = System.Drawing.Color.White;
      this.lstWksTmpl.GradientColor2 = System.Drawing.Color.Silver;
      this.lstWksTmpl.Location = new System.Drawing.Point(4, 49);
      this.lstWksTmpl.Name = "lstWksTmpl";
      this.lstWksTmpl.Size = new System.Drawing.Size(468, 108);
      this.lstWksTmpl.TabIndex = 12;
      // 
      // lstWksTmpl_WkObj_ObjName
      // 
      this.lstWksTmpl_WkObj_ObjName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lstWksTmpl_WkObj_ObjName.BackColor = System.Drawing.Color.Transparent;
      this.lstWksTmpl_WkObj_ObjName.Location = new System.Drawing.Point(68, 54);
      this.lstWksTmpl_WkObj_ObjName.Name = "lstWksTmpl_WkObj_ObjName";
      this.lstWksTmpl_WkObj_ObjName.Size = new System.Drawing.Size(392, 13);
      this.lstWksTmpl_WkObj_ObjName.TabIndex = 29;
      this.lstWksTmpl_WkObj_ObjName.Text = "THIRTY_CHARACTER_TABLE_NAME12 : THIRTY_CHARACTER_PARTITION_NA";
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.BackColor = System.Drawing.Color.Transparent;
      this.label17.Location = new System.Drawing.Point(7, 54);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(43, 13);
      this.label17.TabIndex = 13;
      this.label17.Text = "Object:";
      // 
      // lstWksTmpl_WkObj_ObjType
      // 
      this.lstWksTmpl_WkObj_ObjType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lstWksTmpl_WkObj_ObjType.BackColor = System.Drawing.Color.Transparent;
      this.lstWksTmpl_WkObj_ObjType.Location = new System.Drawing.Point(68, 24);
      this.lstWksTmpl_WkObj_ObjType.Name = "lstWksTmpl_WkObj_ObjType";
      this.lstWksTmpl_WkObj_ObjType.Size = new System.Drawing.Size(392, 13);
      this.lstWksTmpl_WkObj_ObjType.TabIndex = 28;
      this.lstWksTmpl_WkObj_ObjType.Text = "DATABASE_EXPORT/SCHEMA/TABLE/GRANT/OWNER_GRANT/OBJECT_GRANT";
      // 
      // label26
      // 
      this.label26.AutoSize = true;
      this.label26.BackColor = System.Drawing.Color.Transparent;
      this.label26.Location = new System.Drawing.Point(7, 24);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(35, 13);
      this.label26.TabIndex = 27;
      this.label26.Text = "Type:";
      // 
      // lstWksTmpl_WkObj_Schema
      // 
      this.lstWksTmpl_WkObj_Schema.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lstWksTmpl_WkObj_Schema.BackColor = System.Drawing.Color.Transparent;
      this.lstWksTmpl_WkObj_Schema.Location = new System.Drawing.Point(68, 39);
      this.lstWksTmpl_WkObj_Schema.Name = "lstWksTmpl_WkObj_Schema";
      this.lstWksTmpl_WkObj_Schema.Size = new System.Drawing.Size(392, 13);
      this.lstWksTmpl_WkObj_Schema.TabIndex = 26;
      this.lstWksTmpl_WkObj_Schema.Text = "SCOTT_TIGER_THE_FAMOUS_USER12";
      // 
      // label25
      // 
      this.label25.AutoSize = true;
      this.label25.BackColor = System.Drawing.Color.Transparent;
      this.label25.Location = new System.Drawing.Point(7, 39);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(48, 13);
      this.label25.TabIndex = 25;
      this.label25.Text = "Schema:";
      // 
      // lstWksTmpl_WkName
      // 
      this.lstWksTmpl_WkName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lstWksTmpl_WkName.AutoSize = true;
      this.lstWksTmpl_WkName.BackColor = System.Drawing.Color.Transparent;
      this.lstWksTmpl_WkName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.lstWksTmpl_WkName.Location = new System.Drawing.Point(7, 8);
      this.lstWksTmpl_WkName.Name = "lstWksTmpl_WkName";
      this.lstWksTmpl_WkName.Size = new System.Drawing.Size(281, 13);
      this.lstWksTmpl_WkName.TabIndex = 0;
      this.lstWksTmpl_WkName.Text = "Worker 1, process 12099, parallel degree default";
      this.lstWksTmpl_WkName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lstWksTmpl_WkState
      // 
      this.lstWksTmpl_WkState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lstWksTmpl_WkState.BackColor = System.Drawing.Color.Transparent;
      this.lstWksTmpl_WkState.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "JobStatus", true));
      this.lstWksTmpl_WkState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lstWksTmpl_WkState.ForeColor = System.Drawing.Color.DarkGreen;
      this.lstWksTmpl_WkState.Location = new System.Drawing.Point(295, 8);
      this.lstWksTmpl_WkState.Name = "lstWksTmpl_WkState";
      this.lstWksTmpl_WkState.Size = new System.Drawing.Size(165, 13);
      this.lstWksTmpl_WkState.TabIndex = 18;
      this.lstWksTmpl_WkState.Text = "WORK WAITING";
      this.lstWksTmpl_WkState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lstWksTmpl_PctCompl
      // 
      this.lstWksTmpl_PctCompl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lstWksTmpl_PctCompl.BackColor = System.Drawing.Color.Transparent;
      this.lstWksTmpl_PctCompl.Location = new System.Drawing.Point(420, 88);
      this.lstWksTmpl_PctCompl.Name = "lstWksTmpl_PctCompl";
      this.lstWksTmpl_PctCompl.Size = new System.Drawing.Size(40, 13);
      this.lstWksTmpl_PctCompl.TabIndex = 24;
      this.lstWksTmpl_PctCompl.Text = "100%";
      this.lstWksTmpl_PctCompl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lstWksTmpl_PrBar
      // 
      this.lstWksTmpl_PrBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lstWksTmpl_PrBar.BackColor = System.Drawing.Color.Gainsboro;
      this.lstWksTmpl_PrBar.ForeColor = System.Drawing.Color.Lime;
      this.lstWksTmpl_PrBar.Location = new System.Drawing.Point(7, 88);
      this.lstWksTmpl_PrBar.Name = "lstWksTmpl_PrBar";
      this.lstWksTmpl_PrBar.Size = new System.Drawing.Size(409, 12);
      this.lstWksTmpl_PrBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.lstWksTmpl_PrBar.TabIndex = 23;
      this.lstWksTmpl_PrBar.Value = 50;
      // 
      // lstWksTmpl_WkCompl
      // 
      this.lstWksTmpl_WkCompl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lstWksTmpl_WkCompl.BackColor = System.Drawing.Color.Transparent;
      this.lstWksTmpl_WkCompl.Location = new System.Drawing.Point(68, 71);
      this.lstWksTmpl_WkCompl.Name = "lstWksTmpl_WkCompl";
      this.lstWksTmpl_WkCompl.Size = new System.Drawing.Size(392, 13);
      this.lstWksTmpl_WkCompl.TabIndex = 22;
      this.lstWksTmpl_WkCompl.Text = "412 objects, 12,214,090 rows, 655,204,175,674 bytes";
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.BackColor = System.Drawing.Color.Transparent;
      this.label18.Location = new System.Drawing.Point(7, 71);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(62, 13);
      this.label18.TabIndex = 21;
      this.label18.Text = "Completed:";
      // 
      // pnlJob_lstWorkers
      // 
      this.pnlJob_lstWorkers.BackColor = System.Drawing.Color.Ivory;
      this.pnlJob_lstWorkers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlJob_lstWorkers.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlJob_lstWorkers.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.pnlJob_lstWorkers.IntegralHeight = false;
      this.pnlJob_lstWorkers.ItemHeight = 108;
      this.pnlJob_lstWorkers.Location = new System.Drawing.Point(3, 3);
      this.pnlJob_lstWorkers.Name = "pnlJob_lstWorkers";
      this.pnlJob_lstWorkers.ParentBackground = this.pnlJob;
      this.pnlJob_lstWorkers.ScrollAlwaysVisible = true;
      this.pnlJob_lstWorkers.Size = new System.Drawing.Size(483, 358);
      this.pnlJob_lstWorkers.TabIndex = 11;
      this.pnlJob_lstWorkers.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.pnlJob_lstWorkers_DrawItem);
      this.pnlJob_lstWorkers.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.pnlJob_lstWorkers_MeasureItem);
      this.pnlJob_lstWorkers.Resize += new System.EventHandler(this.pnlJob_lstWorkers_Resize);
      // 
      // pnlJob_pgParams
      // 
      this.pnlJob_pgParams.Controls.Add(this.pnlJobParm_Split);
      this.pnlJob_pgParams.Location = new System.Drawing.Point(4, 25);
      this.pnlJob_pgParams.Name = "pnlJob_pgParams";
      this.pnlJob_pgParams.Size = new System.Drawing.Size(489, 364);
      this.pnlJob_pgParams.TabIndex = 2;
      this.pnlJob_pgParams.Text = "Params";
      this.pnlJob_pgParams.UseVisualStyleBackColor = true;
      // 
      // pnlJobParm_Split
      // 
      this.pnlJobParm_Split.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlJobParm_Split.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.pnlJobParm_Split.Location = new System.Drawing.Point(0, 0);
      this.pnlJobParm_Split.Name = "pnlJobParm_Split";
      this.pnlJobParm_Split.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // pnlJobParm_Split.Panel1
      // 
      this.pnlJobParm_Split.Panel1.Controls.Add(this.pnlJob_dgvParams);
      // 
      // pnlJobParm_Split.Panel2
      // 
      this.pnlJobParm_Split.Panel2.Controls.Add(this.hrJob_DynOpStatus);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.lblJob_DynOpStatus);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.label24);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.btnJob_AddFile);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.edtJob_FileSize);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.label23);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.edtJob_FileName);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.label22);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.label21);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.horizontalLine3);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.label20);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.cbxJob_FileDir);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.label19);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.horizontalLine2);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.btnJob_LogEntry);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.cbxJob_LogEntry);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.edtJob_LogEntry);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.label15);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.horizontalLine1);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.btnJob_Degree);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.edtJob_Degree);
      this.pnlJobParm_Split.Panel2.Controls.Add(this.label14);
      this.pnlJobParm_Split.Size = new System.Drawing.Size(489, 364);
      this.pnlJobParm_Split.SplitterDistance = 93;
      this.pnlJobParm_Split.TabIndex = 20;
      // 
      // pnlJob_dgvParams
      // 
      this.pnlJob_dgvParams.AllowUserToAddRows = false;
      this.pnlJob_dgvParams.AllowUserToDeleteRows = false;
      this.pnlJob_dgvParams.AllowUserToResizeRows = false;
      this.pnlJob_dgvParams.BackgroundColor = System.Drawing.Color.LightGoldenrodYellow;
      this.pnlJob_dgvParams.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.Khaki;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.pnlJob_dgvParams.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.pnlJob_dgvParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.pnlJob_dgvParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pnlJob_dgvParams_Key,
            this.pnlJob_dgvParams_Val1,
            this.pnlJob_dgvParams_Val2,
            this.pnlJob_dgvParams_Val3});
      this.pnlJob_dgvParams.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlJob_dgvParams.Location = new System.Drawing.Point(0, 0);
      this.pnlJob_dgvParams.Name = "pnlJob_dgvParams";
      this.pnlJob_dgvParams.ParentBackground = this.pnlJob;
      this.pnlJob_dgvParams.ReadOnly = true;
      this.pnlJob_dgvParams.RowHeadersVisible = false;
      this.pnlJob_dgvParams.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
      this.pnlJob_dgvParams.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
      this.pnlJob_dgvParams.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
      this.pnlJob_dgvParams.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
      this.pnlJob_dgvParams.RowTemplate.Height = 18;
      this.pnlJob_dgvParams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.pnlJob_dgvParams.Size = new System.Drawing.Size(489, 93);
      this.pnlJob_dgvParams.TabIndex = 19;
      // 
      // pnlJob_dgvParams_Key
      // 
      this.pnlJob_dgvParams_Key.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.pnlJob_dgvParams_Key.HeaderText = "Key";
      this.pnlJob_dgvParams_Key.Name = "pnlJob_dgvParams_Key";
      this.pnlJob_dgvParams_Key.ReadOnly = true;
      this.pnlJob_dgvParams_Key.Width = 50;
      // 
      // pnlJob_dgvParams_Val1
      // 
      this.pnlJob_dgvParams_Val1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.pnlJob_dgvParams_Val1.HeaderText = "Value1";
      this.pnlJob_dgvParams_Val1.Name = "pnlJob_dgvParams_Val1";
      this.pnlJob_dgvParams_Val1.ReadOnly = true;
      this.pnlJob_dgvParams_Val1.Width = 64;
      // 
      // pnlJob_dgvParams_Val2
      // 
      this.pnlJob_dgvParams_Val2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.pnlJob_dgvParams_Val2.HeaderText = "Value2";
      this.pnlJob_dgvParams_Val2.Name = "pnlJob_dgvParams_Val2";
      this.pnlJob_dgvParams_Val2.ReadOnly = true;
      this.pnlJob_dgvParams_Val2.Width = 64;
      // 
      // pnlJob_dgvParams_Val3
      // 
      this.pnlJob_dgvParams_Val3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.pnlJob_dgvParams_Val3.HeaderText = "Value3";
      this.pnlJob_dgvParams_Val3.Name = "pnlJob_dgvParams_Val3";
      this.pnlJob_dgvParams_Val3.ReadOnly = true;
      // 
      // hrJob_DynOpStatus
      // 
      this.hrJob_DynOpStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.hrJob_DynOpStatus.ForeColor = System.Drawing.Color.Green;
      this.hrJob_DynOpStatus.LineAlignment = ZenriLia.HorizontalLine.LineAlign.Middle;
      this.hrJob_DynOpStatus.LineWidth = 3F;
      this.hrJob_DynOpStatus.Location = new System.Drawing.Point(15, 234);
      this.hrJob_DynOpStatus.Name = "hrJob_DynOpStatus";
      this.hrJob_DynOpStatus.Size = new System.Drawing.Size(462, 9);
      // 
      // lblJob_DynOpStatus
      // 
      this.lblJob_DynOpStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblJob_DynOpStatus.ForeColor = System.Drawing.Color.Green;
      this.lblJob_DynOpStatus.Location = new System.Drawing.Point(12, 247);
      this.lblJob_DynOpStatus.Name = "lblJob_DynOpStatus";
      this.lblJob_DynOpStatus.Size = new System.Drawing.Size(465, 13);
      this.lblJob_DynOpStatus.TabIndex = 24;
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.Location = new System.Drawing.Point(194, 212);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(206, 13);
      this.label24.TabIndex = 23;
      this.label24.Text = "(in bytes, unless suffixed with K, M, or G)";
      // 
      // btnJob_AddFile
      // 
      this.btnJob_AddFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnJob_AddFile.BackColor = System.Drawing.Color.Khaki;
      this.btnJob_AddFile.Enabled = false;
      this.btnJob_AddFile.Location = new System.Drawing.Point(420, 209);
      this.btnJob_AddFile.Name = "btnJob_AddFile";
      this.btnJob_AddFile.Size = new System.Drawing.Size(57, 21);
      this.btnJob_AddFile.TabIndex = 8;
      this.btnJob_AddFile.Text = "Add file";
      this.btnJob_AddFile.UseVisualStyleBackColor = false;
      this.btnJob_AddFile.Click += new System.EventHandler(this.btnJob_AddFile_Click);
      // 
      // edtJob_FileSize
      // 
      this.edtJob_FileSize.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtJob_FileSize.Location = new System.Drawing.Point(109, 209);
      this.edtJob_FileSize.MaxLength = 12;
      this.edtJob_FileSize.Name = "edtJob_FileSize";
      this.edtJob_FileSize.Size = new System.Drawing.Size(80, 21);
      this.edtJob_FileSize.TabIndex = 7;
      this.toolTip.SetToolTip(this.edtJob_FileSize, resources.GetString("edtJob_FileSize.ToolTip"));
      this.edtJob_FileSize.TextChanged += new System.EventHandler(this.edtJob_FileSize_TextChanged);
      // 
      // label23
      // 
      this.label23.AutoSize = true;
      this.label23.Location = new System.Drawing.Point(12, 212);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(91, 13);
      this.label23.TabIndex = 20;
      this.label23.Text = "Maximum fle size:";
      // 
      // edtJob_FileName
      // 
      this.edtJob_FileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edtJob_FileName.Location = new System.Drawing.Point(109, 185);
      this.edtJob_FileName.MaxLength = 512;
      this.edtJob_FileName.Name = "edtJob_FileName";
      this.edtJob_FileName.Size = new System.Drawing.Size(368, 21);
      this.edtJob_FileName.TabIndex = 6;
      this.toolTip.SetToolTip(this.edtJob_FileName, "Supply name of the dump file. The file will be created\r\nin the directory specified.\r\n\r\nWhen file expension is omitted, \".dmp\" is appended by\r\nDataPump engine.");
      this.edtJob_FileName.TextChanged += new System.EventHandler(this.edtJob_FileName_TextChanged);
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(12, 188);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(56, 13);
      this.label22.TabIndex = 18;
      this.label22.Text = "File name:";
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(12, 163);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(84, 13);
      this.label21.TabIndex = 17;
      this.label21.Text = "Directory name:";
      // 
      // horizontalLine3
      // 
      this.horizontalLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.horizontalLine3.ForeColor = System.Drawing.Color.Blue;
      this.horizontalLine3.LineAlignment = ZenriLia.HorizontalLine.LineAlign.Middle;
      this.horizontalLine3.Location = new System.Drawing.Point(109, 29);
      this.horizontalLine3.Name = "horizontalLine3";
      this.horizontalLine3.Size = new System.Drawing.Size(368, 13);
      // 
      // label20
      // 
      this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label20.AutoSize = true;
      this.label20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label20.ForeColor = System.Drawing.Color.Blue;
      this.label20.Location = new System.Drawing.Point(241, 10);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(236, 16);
      this.label20.TabIndex = 14;
      this.label20.Text = "Dynamically adjust job's properties";
      // 
      // cbxJob_FileDir
      // 
      this.cbxJob_FileDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxJob_FileDir.ColumnWidths = "150;30;200";
      this.cbxJob_FileDir.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbxJob_FileDir.DropDownWidth = 380;
      this.cbxJob_FileDir.FormattingEnabled = true;
      this.cbxJob_FileDir.Location = new System.Drawing.Point(109, 160);
      this.cbxJob_FileDir.MaxLength = 30;
      this.cbxJob_FileDir.Name = "cbxJob_FileDir";
      this.cbxJob_FileDir.SelectionColorDark = System.Drawing.Color.Black;
      this.cbxJob_FileDir.SelectionColorLight = System.Drawing.Color.Blue;
      this.cbxJob_FileDir.Size = new System.Drawing.Size(368, 22);
      this.cbxJob_FileDir.TabIndex = 5;
      this.toolTip.SetToolTip(this.cbxJob_FileDir, resources.GetString("cbxJob_FileDir.ToolTip"));
      this.cbxJob_FileDir.SelectedIndexChanged += new System.EventHandler(this.cbxJob_FileDir_SelectedIndexChanged);
      this.cbxJob_FileDir.TextChanged += new System.EventHandler(this.cbxJob_FileDir_TextChanged);
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label19.ForeColor = System.Drawing.Color.Blue;
      this.label19.Location = new System.Drawing.Point(12, 141);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(80, 14);
      this.label19.TabIndex = 10;
      this.label19.Text = "Add data file:";
      this.toolTip.SetToolTip(this.label19, "Dump files can be added to EXPORT jobs while they\r\nare in in EXECUTING, DEFINING, or IDLE state.\r\n\r\nBelviRo mode should be in \"Status\".\r\n");
      // 
      // horizontalLine2
      // 
      this.horizontalLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.horizontalLine2.ForeColor = System.Drawing.Color.Blue;
      this.horizontalLine2.LineAlignment = ZenriLia.HorizontalLine.LineAlign.Middle;
      this.horizontalLine2.Location = new System.Drawing.Point(109, 141);
      this.horizontalLine2.Name = "horizontalLine2";
      this.horizontalLine2.Size = new System.Drawing.Size(368, 13);
      // 
      // btnJob_LogEntry
      // 
      this.btnJob_LogEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnJob_LogEntry.BackColor = System.Drawing.Color.Khaki;
      this.btnJob_LogEntry.Enabled = false;
      this.btnJob_LogEntry.Location = new System.Drawing.Point(420, 115);
      this.btnJob_LogEntry.Name = "btnJob_LogEntry";
      this.btnJob_LogEntry.Size = new System.Drawing.Size(57, 21);
      this.btnJob_LogEntry.TabIndex = 4;
      this.btnJob_LogEntry.Text = "Send";
      this.btnJob_LogEntry.UseVisualStyleBackColor = false;
      this.btnJob_LogEntry.Click += new System.EventHandler(this.btnJob_LogEntry_Click);
      // 
      // cbxJob_LogEntry
      // 
      this.cbxJob_LogEntry.AutoSize = true;
      this.cbxJob_LogEntry.Checked = true;
      this.cbxJob_LogEntry.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbxJob_LogEntry.Location = new System.Drawing.Point(109, 119);
      this.cbxJob_LogEntry.Name = "cbxJob_LogEntry";
      this.cbxJob_LogEntry.Size = new System.Drawing.Size(179, 17);
      this.cbxJob_LogEntry.TabIndex = 3;
      this.cbxJob_LogEntry.Text = "Broadcast to all attached clients";
      this.cbxJob_LogEntry.UseVisualStyleBackColor = true;
      this.cbxJob_LogEntry.CheckedChanged += new System.EventHandler(this.cbxJob_LogEntry_CheckedChanged);
      // 
      // edtJob_LogEntry
      // 
      this.edtJob_LogEntry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edtJob_LogEntry.Location = new System.Drawing.Point(15, 94);
      this.edtJob_LogEntry.Name = "edtJob_LogEntry";
      this.edtJob_LogEntry.Size = new System.Drawing.Size(462, 21);
      this.edtJob_LogEntry.TabIndex = 2;
      this.toolTip.SetToolTip(this.edtJob_LogEntry, "You can post a custom message to the job's log file.\r\n\r\nIf broadcasting enabled, all clients attached to the\r\njob will also recieve the message.");
      this.edtJob_LogEntry.TextChanged += new System.EventHandler(this.edtJob_LogEntry_TextChanged);
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label15.ForeColor = System.Drawing.Color.Blue;
      this.label15.Location = new System.Drawing.Point(12, 77);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(96, 14);
      this.label15.TabIndex = 4;
      this.label15.Text = "Add a log entry:";
      // 
      // horizontalLine1
      // 
      this.horizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.horizontalLine1.ForeColor = System.Drawing.Color.Blue;
      this.horizontalLine1.LineAlignment = ZenriLia.HorizontalLine.LineAlign.Middle;
      this.horizontalLine1.Location = new System.Drawing.Point(109, 77);
      this.horizontalLine1.Name = "horizontalLine1";
      this.horizontalLine1.Size = new System.Drawing.Size(368, 13);
      // 
      // btnJob_Degree
      // 
      this.btnJob_Degree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnJob_Degree.BackColor = System.Drawing.Color.Khaki;
      this.btnJob_Degree.Enabled = false;
      this.btnJob_Degree.Location = new System.Drawing.Point(420, 44);
      this.btnJob_Degree.Name = "btnJob_Degree";
      this.btnJob_Degree.Size = new System.Drawing.Size(57, 21);
      this.btnJob_Degree.TabIndex = 1;
      this.btnJob_Degree.Text = "Apply";
      this.btnJob_Degree.UseVisualStyleBackColor = false;
      this.btnJob_Degree.Click += new System.EventHandler(this.btnJob_Degree_Click);
      // 
      // edtJob_Degree
      // 
      this.edtJob_Degree.Location = new System.Drawing.Point(109, 46);
      this.edtJob_Degree.Maximum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            0});
      this.edtJob_Degree.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.edtJob_Degree.Name = "edtJob_Degree";
      this.edtJob_Degree.Size = new System.Drawing.Size(94, 21);
      this.edtJob_Degree.TabIndex = 0;
      this.toolTip.SetToolTip(this.edtJob_Degree, resources.GetString("edtJob_Degree.ToolTip"));
      this.edtJob_Degree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.edtJob_Degree.ValueChanged += new System.EventHandler(this.edtJob_Degree_ValueChanged);
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label14.ForeColor = System.Drawing.Color.Blue;
      this.label14.Location = new System.Drawing.Point(12, 29);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(90, 14);
      this.label14.TabIndex = 0;
      this.label14.Text = "Parallel degree:";
      // 
      // pnlJob_pgDesc
      // 
      this.pnlJob_pgDesc.Controls.Add(this.pnlJobDesc_Split);
      this.pnlJob_pgDesc.Location = new System.Drawing.Point(4, 25);
      this.pnlJob_pgDesc.Name = "pnlJob_pgDesc";
      this.pnlJob_pgDesc.Size = new System.Drawing.Size(489, 364);
      this.pnlJob_pgDesc.TabIndex = 3;
      this.pnlJob_pgDesc.Text = "Description";
      this.pnlJob_pgDesc.UseVisualStyleBackColor = true;
      // 
      // pnlJobDesc_Split
      // 
      this.pnlJobDesc_Split.BackColor = System.Drawing.Color.Transparent;
      this.pnlJobDesc_Split.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlJobDesc_Split.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.pnlJobDesc_Split.IsSplitterFixed = true;
      this.pnlJobDesc_Split.Location = new System.Drawing.Point(0, 0);
      this.pnlJobDesc_Split.Name = "pnlJobDesc_Split";
      this.pnlJobDesc_Split.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // pnlJobDesc_Split.Panel1
      // 
      this.pnlJobDesc_Split.Panel1.Controls.Add(this.pnlJob_dgvDesc);
      this.pnlJobDesc_Split.Panel2Collapsed = true;
      this.pnlJobDesc_Split.Size = new System.Drawing.Size(489, 364);
      this.pnlJobDesc_Split.SplitterDistance = 93;
      this.pnlJobDesc_Split.TabIndex = 0;
      // 
      // pnlJob_dgvDesc
      // 
      this.pnlJob_dgvDesc.AllowUserToAddRows = false;
      this.pnlJob_dgvDesc.AllowUserToDeleteRows = false;
      this.pnlJob_dgvDesc.AllowUserToResizeRows = false;
      this.pnlJob_dgvDesc.BackgroundColor = System.Drawing.Color.LightGoldenrodYellow;
      this.pnlJob_dgvDesc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.Khaki;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.pnlJob_dgvDesc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.pnlJob_dgvDesc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.pnlJob_dgvDesc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pnlJob_dgvDesc_Key,
            this.pnlJob_dgvDesc_Val});
      this.pnlJob_dgvDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlJob_dgvDesc.Location = new System.Drawing.Point(0, 0);
      this.pnlJob_dgvDesc.Name = "pnlJob_dgvDesc";
      this.pnlJob_dgvDesc.ParentBackground = this.pnlJob;
      this.pnlJob_dgvDesc.ReadOnly = true;
      this.pnlJob_dgvDesc.RowHeadersVisible = false;
      this.pnlJob_dgvDesc.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
      this.pnlJob_dgvDesc.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
      this.pnlJob_dgvDesc.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
      this.pnlJob_dgvDesc.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
      this.pnlJob_dgvDesc.RowTemplate.Height = 18;
      this.pnlJob_dgvDesc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.pnlJob_dgvDesc.Size = new System.Drawing.Size(489, 364);
      this.pnlJob_dgvDesc.TabIndex = 0;
      // 
      // pnlJob_dgvDesc_Key
      // 
      this.pnlJob_dgvDesc_Key.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.pnlJob_dgvDesc_Key.HeaderText = "Parameter";
      this.pnlJob_dgvDesc_Key.Name = "pnlJob_dgvDesc_Key";
      this.pnlJob_dgvDesc_Key.ReadOnly = true;
      this.pnlJob_dgvDesc_Key.Width = 82;
      // 
      // pnlJob_dgvDesc_Val
      // 
      this.pnlJob_dgvDesc_Val.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.pnlJob_dgvDesc_Val.HeaderText = "Value";
      this.pnlJob_dgvDesc_Val.Name = "pnlJob_dgvDesc_Val";
      this.pnlJob_dgvDesc_Val.ReadOnly = true;
      // 
      // pnlJob_Action
      // 
      this.pnlJob_Action.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlJob_Action.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "MonitoringAction", true));
      this.pnlJob_Action.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pnlJob_Action.ForeColor = System.Drawing.Color.Black;
      this.pnlJob_Action.Location = new System.Drawing.Point(294, 67);
      this.pnlJob_Action.Name = "pnlJob_Action";
      this.pnlJob_Action.Size = new System.Drawing.Size(211, 13);
      this.pnlJob_Action.TabIndex = 25;
      this.pnlJob_Action.Text = "Attaching";
      this.pnlJob_Action.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblSqlFile
      // 
      this.lblSqlFile.AutoSize = true;
      this.lblSqlFile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "JobDetail_Desc_SqlFile", true));
      this.lblSqlFile.Location = new System.Drawing.Point(124, 121);
      this.lblSqlFile.Name = "lblSqlFile";
      this.lblSqlFile.Size = new System.Drawing.Size(97, 13);
      this.lblSqlFile.TabIndex = 24;
      this.lblSqlFile.TabStop = true;
      this.lblSqlFile.Text = "                              ";
      this.lblSqlFile.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.lblSqlFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSqlFile_LinkClicked);
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(17, 121);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(40, 13);
      this.label16.TabIndex = 23;
      this.label16.Text = "Sql File";
      // 
      // lblLogFile
      // 
      this.lblLogFile.AutoSize = true;
      this.lblLogFile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "JobDetail_Desc_LogFile", true));
      this.lblLogFile.Location = new System.Drawing.Point(124, 103);
      this.lblLogFile.Name = "lblLogFile";
      this.lblLogFile.Size = new System.Drawing.Size(97, 13);
      this.lblLogFile.TabIndex = 22;
      this.lblLogFile.TabStop = true;
      this.lblLogFile.Text = "                              ";
      this.lblLogFile.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.lblLogFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLogFile_LinkClicked);
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(17, 103);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(43, 13);
      this.label13.TabIndex = 21;
      this.label13.Text = "Log File";
      // 
      // pnlJob_Status
      // 
      this.pnlJob_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlJob_Status.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "JobStatus", true));
      this.pnlJob_Status.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pnlJob_Status.ForeColor = System.Drawing.Color.Black;
      this.pnlJob_Status.Location = new System.Drawing.Point(294, 49);
      this.pnlJob_Status.Name = "pnlJob_Status";
      this.pnlJob_Status.Size = new System.Drawing.Size(211, 13);
      this.pnlJob_Status.TabIndex = 17;
      this.pnlJob_Status.Text = "NOT RUNNING";
      this.pnlJob_Status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "JobDetail_Desc_ExpStartDtm", true));
      this.label10.Location = new System.Drawing.Point(124, 85);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(97, 13);
      this.label10.TabIndex = 14;
      this.label10.Text = "                              ";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(17, 85);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(91, 13);
      this.label9.TabIndex = 13;
      this.label9.Text = "Export Date/Time";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "JobDetail_Desc_SCN", true));
      this.label6.Location = new System.Drawing.Point(124, 67);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(97, 13);
      this.label6.TabIndex = 12;
      this.label6.Text = "                              ";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(17, 67);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(27, 13);
      this.label5.TabIndex = 11;
      this.label5.Text = "SCN";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "JobDetail_Desc_ExpDbInfo", true));
      this.label8.Location = new System.Drawing.Point(124, 49);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(97, 13);
      this.label8.TabIndex = 10;
      this.label8.Text = "                              ";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(17, 49);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(88, 13);
      this.label7.TabIndex = 9;
      this.label7.Text = "Export Database";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "JobDetail_Desc_RemoteLink", true));
      this.label4.Location = new System.Drawing.Point(124, 31);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(97, 13);
      this.label4.TabIndex = 6;
      this.label4.Text = "                              ";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(17, 31);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(65, 13);
      this.label3.TabIndex = 5;
      this.label3.Text = "Network link";
      // 
      // pnlJob_OperMode
      // 
      this.pnlJob_OperMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlJob_OperMode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsVisualJobList, "JobDetail_OperMode", true));
      this.pnlJob_OperMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pnlJob_OperMode.ForeColor = System.Drawing.Color.Black;
      this.pnlJob_OperMode.Location = new System.Drawing.Point(294, 31);
      this.pnlJob_OperMode.Name = "pnlJob_OperMode";
      this.pnlJob_OperMode.Size = new System.Drawing.Size(211, 13);
      this.pnlJob_OperMode.TabIndex = 4;
      this.pnlJob_OperMode.Text = "EXPORT TABLESPACE";
      this.pnlJob_OperMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnJobCancel
      // 
      this.btnJobCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnJobCancel.BackColor = System.Drawing.Color.Crimson;
      this.btnJobCancel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnJobCancel.Dome = true;
      this.btnJobCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.btnJobCancel.ForeColor = System.Drawing.Color.Black;
      this.btnJobCancel.Location = new System.Drawing.Point(433, 93);
      this.btnJobCancel.Name = "btnJobCancel";
      this.btnJobCancel.ParentBackground = this.pnlJob;
      this.btnJobCancel.RecessDepth = 0;
      this.btnJobCancel.Size = new System.Drawing.Size(32, 31);
      this.btnJobCancel.TabIndex = 31;
      this.btnJobCancel.Text = "x";
      this.btnJobCancel.UseVisualStyleBackColor = false;
      this.btnJobCancel.Click += new System.EventHandler(this.btnJobCancel_Click);
      // 
      // btnJobStart
      // 
      this.btnJobStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnJobStart.BackColor = System.Drawing.Color.Lime;
      this.btnJobStart.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnJobStart.Dome = true;
      this.btnJobStart.Font = new System.Drawing.Font("Webdings", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnJobStart.ForeColor = System.Drawing.Color.Black;
      this.btnJobStart.Location = new System.Drawing.Point(471, 93);
      this.btnJobStart.Name = "btnJobStart";
      this.btnJobStart.ParentBackground = this.pnlJob;
      this.btnJobStart.RecessDepth = 0;
      this.btnJobStart.Size = new System.Drawing.Size(32, 30);
      this.btnJobStart.TabIndex = 33;
      this.btnJobStart.Text = "4";
      this.btnJobStart.UseVisualStyleBackColor = false;
      this.btnJobStart.Click += new System.EventHandler(this.btnJobStart_Click);
      // 
      // btnJobPause
      // 
      this.btnJobPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnJobPause.BackColor = System.Drawing.Color.DeepSkyBlue;
      this.btnJobPause.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnJobPause.Dome = true;
      this.btnJobPause.Font = new System.Drawing.Font("Webdings", 9.75F);
      this.btnJobPause.ForeColor = System.Drawing.Color.Black;
      this.btnJobPause.Location = new System.Drawing.Point(471, 93);
      this.btnJobPause.Name = "btnJobPause";
      this.btnJobPause.ParentBackground = this.pnlJob;
      this.btnJobPause.RecessDepth = 0;
      this.btnJobPause.Size = new System.Drawing.Size(32, 31);
      this.btnJobPause.TabIndex = 32;
      this.btnJobPause.Text = ";";
      this.btnJobPause.UseVisualStyleBackColor = false;
      this.btnJobPause.Click += new System.EventHandler(this.btnJobPause_Click);
      // 
      // pnlJobListContainer
      // 
      this.pnlJobListContainer.BackgroundColor = System.Drawing.Color.White;
      this.pnlJobListContainer.BackgroundGradientColor = System.Drawing.Color.LightYellow;
      this.pnlJobListContainer.BackgroundGradientMode = ZenriLia.Grouper.GroupBoxGradientMode.Vertical;
      this.pnlJobListContainer.BorderColor = System.Drawing.Color.Olive;
      this.pnlJobListContainer.BorderThickness = 3;
      this.pnlJobListContainer.Controls.Add(this.lstJobsTmpl);
      this.pnlJobListContainer.Controls.Add(this.lstJobs);
      this.pnlJobListContainer.CustomGroupBoxColor = System.Drawing.Color.White;
      this.pnlJobListContainer.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlJobListContainer.Location = new System.Drawing.Point(0, 25);
      this.pnlJobListContainer.Name = "pnlJobListContainer";
      this.pnlJobListContainer.Padding = new System.Windows.Forms.Padding(20);
      this.pnlJobListContainer.PaintGroupBox = false;
      this.pnlJobListContainer.RoundCorners = 10;
      this.pnlJobListContainer.ShadowColor = System.Drawing.Color.DarkGray;
      this.pnlJobListContainer.ShadowControl = true;
      this.pnlJobListContainer.ShadowThickness = 3;
      this.pnlJobListContainer.Size = new System.Drawing.Size(248, 538);
      this.pnlJobListContainer.TabIndex = 14;
      this.pnlJobListContainer.Title = "Jobs List";
      this.pnlJobListContainer.TitleColor = System.Drawing.Color.Olive;
      this.pnlJobListContainer.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pnlJobListContainer.TitleImage = null;
      this.pnlJobListContainer.TitleOffset = 10;
      this.pnlJobListContainer.TitleStyle = ZenriLia.Grouper.GroupBoxTitleStyle.None;
      // 
      // lstJobsTmpl
      // 
      this.lstJobsTmpl.BackColor = System.Drawing.Color.Transparent;
      this.lstJobsTmpl.Controls.Add(this.lstJobsTmpl_Delete);
      this.lstJobsTmpl.Controls.Add(this.lstJobsTmpl_PrBar);
      this.lstJobsTmpl.Controls.Add(this.lstJobsTmpl_PctCompl);
      this.lstJobsTmpl.Controls.Add(this.label2);
      this.lstJobsTmpl.Controls.Add(this.label1);
      this.lstJobsTmpl.Controls.Add(this.lstJobsTmpl_Action);
      this.lstJobsTmpl.Controls.Add(this.lstJobsTmpl_Status);
      this.lstJobsTmpl.Controls.Add(this.lstJobsTmpl_OperMode);
      this.lstJobsTmpl.Controls.Add(this.lstJobsTmpl_Name);
      this.lstJobsTmpl.Controls.Add(this.lstJobsTmpl_Owner);
      this.lstJobsTmpl.GradientAngle = 90F;
      this.lstJobsTmpl.GradientColor1 = System.Drawing.Color.White;
      this.lstJobsTmpl.GradientColor2 = System.Drawing.Color.Silver;
      this.lstJobsTmpl.Location = new System.Drawing.Point(2, 14);
      this.lstJobsTmpl.Name = "lstJobsTmpl";
      this.lstJobsTmpl.Size = new System.Drawing.Size(223, 90);
      this.lstJobsTmpl.TabIndex = 11;
      // 
      // lstJobsTmpl_Delete
      // 
      this.lstJobsTmpl_Delete.BackColor = System.Drawing.Color.WhiteSmoke;
      this.lstJobsTmpl_Delete.Location = new System.Drawing.Point(8, 3);
      this.lstJobsTmpl_Delete.Name = "lstJobsTmpl_Delete";
      this.lstJobsTmpl_Delete.ParentBackground = this.pnlJobListContainer;
      this.lstJobsTmpl_Delete.RecessDepth = 0;
      this.lstJobsTmpl_Delete.Size = new System.Drawing.Size(16, 16);
      this.lstJobsTmpl_Delete.TabIndex = 14;
      this.lstJobsTmpl_Delete.Text = "x";
      this.lstJobsTmpl_Delete.UseVisualStyleBackColor = false;
      this.lstJobsTmpl_Delete.Visible = false;
      // 
      // lstJobsTmpl_PrBar
      // 
      this.lstJobsTmpl_PrBar.ForeColor = System.Drawing.Color.Lime;
      this.lstJobsTmpl_PrBar.Location = new System.Drawing.Point(7, 68);
      this.lstJobsTmpl_PrBar.Name = "lstJobsTmpl_PrBar";
      this.lstJobsTmpl_PrBar.Size = new System.Drawing.Size(170, 12);
      this.lstJobsTmpl_PrBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.lstJobsTmpl_PrBar.TabIndex = 13;
      this.lstJobsTmpl_PrBar.Value = 50;
      // 
      // lstJobsTmpl_PctCompl
      // 
      this.lstJobsTmpl_PctCompl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lstJobsTmpl_PctCompl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lstJobsTmpl_PctCompl.Location = new System.Drawing.Point(182, 68);
      this.lstJobsTmpl_PctCompl.Name = "lstJobsTmpl_PctCompl";
      this.lstJobsTmpl_PctCompl.Size = new System.Drawing.Size(32, 13);
      this.lstJobsTmpl_PctCompl.TabIndex = 12;
      this.lstJobsTmpl_PctCompl.Text = "100%";
      this.lstJobsTmpl_PctCompl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label2.Location = new System.Drawing.Point(7, 36);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(84, 12);
      this.label2.TabIndex = 11;
      this.label2.Text = "Last known status:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label1.Location = new System.Drawing.Point(7, 51);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(81, 12);
      this.label1.TabIndex = 10;
      this.label1.Text = "BelviRo action:";
      // 
      // lstJobsTmpl_Action
      // 
      this.lstJobsTmpl_Action.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lstJobsTmpl_Action.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lstJobsTmpl_Action.Location = new System.Drawing.Point(104, 51);
      this.lstJobsTmpl_Action.Name = "lstJobsTmpl_Action";
      this.lstJobsTmpl_Action.Size = new System.Drawing.Size(110, 13);
      this.lstJobsTmpl_Action.TabIndex = 9;
      this.lstJobsTmpl_Action.Text = "Requesting status";
      this.lstJobsTmpl_Action.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lstJobsTmpl_Status
      // 
      this.lstJobsTmpl_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lstJobsTmpl_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lstJobsTmpl_Status.ForeColor = System.Drawing.Color.DarkGreen;
      this.lstJobsTmpl_Status.Location = new System.Drawing.Point(104, 36);
      this.lstJobsTmpl_Status.Name = "lstJobsTmpl_Status";
      this.lstJobsTmpl_Status.Size = new System.Drawing.Size(110, 13);
      this.lstJobsTmpl_Status.TabIndex = 8;
      this.lstJobsTmpl_Status.Text = "COMPLETING";
      this.lstJobsTmpl_Status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lstJobsTmpl_OperMode
      // 
      this.lstJobsTmpl_OperMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lstJobsTmpl_OperMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lstJobsTmpl_OperMode.ForeColor = System.Drawing.Color.DarkBlue;
      this.lstJobsTmpl_OperMode.Location = new System.Drawing.Point(31, 6);
      this.lstJobsTmpl_OperMode.Name = "lstJobsTmpl_OperMode";
      this.lstJobsTmpl_OperMode.Size = new System.Drawing.Size(183, 13);
      this.lstJobsTmpl_OperMode.TabIndex = 5;
      this.lstJobsTmpl_OperMode.Text = "SCHEMA EXPORT";
      this.lstJobsTmpl_OperMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lstJobsTmpl_Name
      // 
      this.lstJobsTmpl_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lstJobsTmpl_Name.AutoEllipsis = true;
      this.lstJobsTmpl_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lstJobsTmpl_Name.Location = new System.Drawing.Point(64, 21);
      this.lstJobsTmpl_Name.Name = "lstJobsTmpl_Name";
      this.lstJobsTmpl_Name.Size = new System.Drawing.Size(150, 13);
      this.lstJobsTmpl_Name.TabIndex = 3;
      this.lstJobsTmpl_Name.Text = "APJ296073#409";
      this.lstJobsTmpl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lstJobsTmpl_Owner
      // 
      this.lstJobsTmpl_Owner.AutoSize = true;
      this.lstJobsTmpl_Owner.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lstJobsTmpl_Owner.Location = new System.Drawing.Point(7, 21);
      this.lstJobsTmpl_Owner.Name = "lstJobsTmpl_Owner";
      this.lstJobsTmpl_Owner.Size = new System.Drawing.Size(51, 12);
      this.lstJobsTmpl_Owner.TabIndex = 1;
      this.lstJobsTmpl_Owner.Text = "ODSDBA";
      this.lstJobsTmpl_Owner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lstJobs
      // 
      this.lstJobs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.lstJobs.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lstJobs.DataSource = this.bsVisualJobList;
      this.lstJobs.DisplayMember = "JobNotifyClients";
      this.lstJobs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.lstJobs.IntegralHeight = false;
      this.lstJobs.ItemHeight = 90;
      this.lstJobs.Location = new System.Drawing.Point(2, 14);
      this.lstJobs.Name = "lstJobs";
      this.lstJobs.ParentBackground = this.pnlJobListContainer;
      this.lstJobs.ScrollAlwaysVisible = true;
      this.lstJobs.Size = new System.Drawing.Size(239, 506);
      this.lstJobs.TabIndex = 10;
      this.lstJobs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstJobs_DrawItem);
      this.lstJobs.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lstJobs_MeasureItem);
      this.lstJobs.SelectedIndexChanged += new System.EventHandler(this.lstJobs_SelectedIndexChanged);
      this.lstJobs.SelectedValueChanged += new System.EventHandler(this.lstJobs_SelectedIndexChanged);
      this.lstJobs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstJobs_KeyDown);
      // 
      // dataGridViewProgressColumn1
      // 
      this.dataGridViewProgressColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dataGridViewProgressColumn1.DataPropertyName = "PercentDoneInt";
      this.dataGridViewProgressColumn1.HeaderText = "Progress";
      this.dataGridViewProgressColumn1.MinimumWidth = 150;
      this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
      this.dataGridViewProgressColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewProgressColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      // 
      // toolTip
      // 
      this.toolTip.AutomaticDelay = 500000;
      this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
      this.toolTip.ToolTipTitle = "BelviRo job control";
      this.toolTip.UseAnimation = false;
      // 
      // plsStiService
      // 
      this.plsStiService.Animating = false;
      this.plsStiService.PulseMaxLevel = ((uint)(80u));
      this.plsStiService.PulseSpeed = ((uint)(20000u));
      this.plsStiService.PulseType = ZenriLia.PulseManager.PulseTypeEnum.UpDown;
      // 
      // mainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = global::BelviRo.Properties.Settings.Default.ThemeBgrColor;
      this.ClientSize = new System.Drawing.Size(782, 563);
      this.Controls.Add(this.pnlJob);
      this.Controls.Add(this.pnlJobListContainer);
      this.Controls.Add(this.stpMainForm);
      this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::BelviRo.Properties.Settings.Default, "ThemeBgrColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(790, 590);
      this.Name = "mainForm";
      this.Text = "BelviRo Professional";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
      this.Load += new System.EventHandler(this.mainForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.bsJobDesc)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsVisualJobList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsJobParams)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsJobFiles)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsJobWorkers)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsJobProgress)).EndInit();
      this.stpMainForm.ResumeLayout(false);
      this.stpMainForm.PerformLayout();
      this.pnlJob.ResumeLayout(false);
      this.pnlJob.PerformLayout();
      this.pnlJob_TabCtl.ResumeLayout(false);
      this.pnlJob_pgProgress.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pnlJob_dgvFiles)).EndInit();
      this.pnlJob_pgWorkers.ResumeLayout(false);
      this.lstWksTmpl.ResumeLayout(false);
      this.lstWksTmpl.PerformLayout();
      this.pnlJob_pgParams.ResumeLayout(false);
      this.pnlJobParm_Split.Panel1.ResumeLayout(false);
      this.pnlJobParm_Split.Panel2.ResumeLayout(false);
      this.pnlJobParm_Split.Panel2.PerformLayout();
      this.pnlJobParm_Split.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pnlJob_dgvParams)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtJob_Degree)).EndInit();
      this.pnlJob_pgDesc.ResumeLayout(false);
      this.pnlJobDesc_Split.Panel1.ResumeLayout(false);
      this.pnlJobDesc_Split.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pnlJob_dgvDesc)).EndInit();
      this.pnlJobListContainer.ResumeLayout(false);
      this.lstJobsTmpl.ResumeLayout(false);
      this.lstJobsTmpl.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
