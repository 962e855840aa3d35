/*
 * Builds the navigation tree of job-creation items, keeps their statuses and the Done button in
 * step with the tab pages, and picks which job XML to launch, save or copy. Selecting a tree node
 * selects its tab page. Leaving a page records its family in lastPageType, and entering one sets
 * currPageType, runs that page's Selected hook and usually re-evaluates all statuses. Service
 * pages hold no job of their own, so their XML comes from whichever detailed or wizard page was
 * left last. The loaders at the end fill DataTables from the open Oracle connection and return
 * null on success or a message on failure.
 */
using Devart.Data.Oracle;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace BelviRo
{
	internal partial class JobCreationForm : Form
	{
		/// <summary>
		/// Rebuilds the tree with three top-level branches: wizards, detailed creation and command
		/// line. Each item gets a key, a caption, the tab page it opens, a starting status and an
		/// optional evaluation delegate. The two group branches get a null delegate, so
		/// EvaluateAllStatuses derives their status from their children. The "[cmd]" key is looked
		/// up by name in EvaluateAllStatuses, so both must change together.
		/// </summary>
		private void load_creation_items()
		{
			this.trvJobCreationItems.Nodes.Clear();

			// Wizards:
			var itmWizards = trv_add(trvJobCreationItems.Nodes, "[wizards]", "Quick job creation",                                                                                                          pgWzExpTables,   ItemStatus.Enabled, null);
			// The four wizard items are also kept in fields, so they can be reached without
			// walking the tree. Captions differ only by edition.
			this.jciExpTbl = trv_add(itmWizards.Nodes,          "pgWzExpTable", (Global.EnterpriseEdition ? "Export Tables" : "Tables Export"), pgWzExpTables,   ItemStatus.Valid | ItemStatus.Enabled, wzExpTable.EvalStatus);
			this.jciImpTbl = trv_add(itmWizards.Nodes,          "pgWzImpTable", (Global.EnterpriseEdition ? "Import Tables" : "Tables Import"), pgWzImpTables,   ItemStatus.Valid | ItemStatus.Enabled, wzImpTable.EvalStatus);
			this.jciExpSch = trv_add(itmWizards.Nodes,          "pgWzExpSchema", (Global.EnterpriseEdition ? "Export Schemas" : "Schemas Export"), pgWzExpSchemas, ItemStatus.Valid | ItemStatus.Enabled, wzExpSchema.EvalStatus);
			this.jciImpSch = trv_add(itmWizards.Nodes,          "pgWzImpSchema", (Global.EnterpriseEdition ? "Import Schemas" : "Schemas Import"), pgWzImpSchemas, ItemStatus.Valid | ItemStatus.Enabled, wzImpSchema.EvalStatus);

			// Basic:
			var itmBasic = trv_add(trvJobCreationItems.Nodes, "[basic]", "Detailed job creation       ", pgOperations, ItemStatus.Enabled | ItemStatus.Required, null);
			// Operation and mode starts without Valid, unlike most siblings, so the detailed
			// branch counts as invalid until its delegate runs.
			trv_add(itmBasic.Nodes, "OpMode",   "Operation and mode",          pgOperations, ItemStatus.Enabled | ItemStatus.Required, evalstatus_operation_and_mode);
			trv_add(itmBasic.Nodes, "Details",  "Job details",                 pgDetails,    ItemStatus.Valid | ItemStatus.Enabled, jcfPgDetails.EvalStatus);
			trv_add(itmBasic.Nodes, "Files",    "Files",                       pgFiles,      ItemStatus.Valid | ItemStatus.Enabled, jcfPgFiles.EvalStatus);
			trv_add(itmBasic.Nodes, "MdFilter", "Object filters",              pgMdFilter,   ItemStatus.Valid | ItemStatus.Enabled, evalstatus_mdfilter);
			trv_add(itmBasic.Nodes, "DtFilter", "Data filters",                pgDtFilter,   ItemStatus.Valid | ItemStatus.Enabled, evalstatus_dtfilter);
			trv_add(itmBasic.Nodes, "DtRemap",  Global.EnterpriseEdition ? "Data Remaps" : "Data Remapping", pgDtRemap,    ItemStatus.Valid | ItemStatus.Enabled, evalstatus_dtremap);
			trv_add(itmBasic.Nodes, "MdRemap",  Global.EnterpriseEdition ? "Metadata Remaps" : "Metadata Remapping", pgMdRemap, ItemStatus.Valid | ItemStatus.Enabled, evalstatus_mdremap);
			trv_add(itmBasic.Nodes, "MdTransf", "Transforms",                  pgMdTransf,   ItemStatus.Valid | ItemStatus.Enabled, evalstatus_mdtransf);
			trv_add(itmBasic.Nodes, "Params",   "Parameters",                  pgParams,     ItemStatus.Valid | ItemStatus.Enabled, evalstatus_params);
			trv_add(itmBasic.Nodes, "Encrypt",  "Encryption",                  pgEncrypt,    ItemStatus.Valid | ItemStatus.Enabled, jcfPgEncrypt.EvalStatus);
			trv_add(itmBasic.Nodes, "Cluster",  "Work distribution",           pgCluster,    ItemStatus.Valid | ItemStatus.Enabled, jcfPgCluster.EvalStatus);
			trv_add(itmBasic.Nodes, "Trace",    "Tracing",                     pgTrace,      ItemStatus.Valid | ItemStatus.Enabled, jcfPgTrace.EvalStatus);
			// The consistency item also starts without Valid and relies on
			// eval_parameters_consistency to grant it.
			trv_add(itmBasic.Nodes, "Consist",  "Consistency issues",          pgConsist,    ItemStatus.Enabled, eval_parameters_consistency);

			// Command:
			trv_add(trvJobCreationItems.Nodes, "[cmd]", "Command line", pgCmdLine, ItemStatus.Valid | ItemStatus.Enabled, jcfPgOsCmd.EvalStatus);
		}

		/// <summary>
		/// For each top-level branch, runs every child's delegate before reading its Status, ORs
		/// the children's Required and Enabled flags, and, only in ProfPlusEdition, notes whether
		/// any child lacks Valid. A branch with its own delegate uses its own validity instead; a
		/// group branch gets the combined flags. For example, in ProfPlus, if Files lacks Valid,
		/// the detailed branch becomes Required|Enabled without Valid and Done is disabled. Outside
		/// ProfPlus, nothing is ever counted invalid.
		/// </summary>
		internal void EvaluateAllStatuses()
		{
			// Suppresses tree repainting while many node statuses change; EndUpdate below repaints
			// once.
			trvJobCreationItems.BeginUpdate();

			bool isInvalid = false;
			foreach (JobCreationItem branch in this.trvJobCreationItems.Nodes)
			{
				// loop thru subnodes of this branch, determine status of parent based on children (if no eval function for branch)
				bool isAnyRequired = false;
				bool isAnyEnabled = false;
				bool isAnySubnodeInvalid = false;
				foreach (JobCreationItem subitem in branch.Nodes)
				{
					if (subitem.EvalStatus != null)
						subitem.EvalStatus();
					isAnyRequired = isAnyRequired || (subitem.Status & ItemStatus.Required) == ItemStatus.Required;
					isAnyEnabled = isAnyEnabled || (subitem.Status & ItemStatus.Enabled) == ItemStatus.Enabled;
					if (Global.ProfPlusEdition)
						isAnySubnodeInvalid = isAnySubnodeInvalid || (subitem.Status & ItemStatus.Valid) != ItemStatus.Valid;
				}
				if (branch.EvalStatus != null)
				{
					branch.EvalStatus();
					if (Global.ProfPlusEdition)
						isAnySubnodeInvalid = (branch.Status & ItemStatus.Valid) != ItemStatus.Valid;
				}
				else
				{
					// This is a subbranch, evaluate status based on the children...
					ItemStatus isbranch_status = 0;
					if (isAnyRequired) isbranch_status |= ItemStatus.Required;
					if (isAnyEnabled) isbranch_status |= ItemStatus.Enabled;
					if (!isAnySubnodeInvalid) isbranch_status |= ItemStatus.Valid;
					branch.Status = isbranch_status;
				}
				// Any invalid branch makes the whole job invalid for the Done button.
				isInvalid = isInvalid || isAnySubnodeInvalid;
			}

			// Move Command line to 'valid'
			var itmCmd = (JobCreationItem)this.trvJobCreationItems.Nodes["[cmd]"];
			{
				// This override changes only the tree status. isInvalid was already accumulated
				// above, including from the command-line branch's own delegate.
				itmCmd.Status = ItemStatus.Valid | ItemStatus.Enabled;
			}

			trvJobCreationItems.EndUpdate();

			// Finally, update status and navigation/done buttons
			if (Global.LiteEdition)
			{
				// Lite edition never enables Done here; it disables it on detailed pages and
				// otherwise leaves the current state untouched.
				if (currPageType == CurrPageType.Detailed)
					btnDone.Enabled = false;
			}
			else
				btnDone.Enabled = !isInvalid;
		}

		/// <summary>
		/// Brings the main form forward, restoring it first if minimized, or shows it if hidden.
		/// </summary>
		private void activate_main_form()
		{
			if (Global.MainForm.Visible)
			{
				if (Global.MainForm.WindowState == FormWindowState.Minimized)
					Global.MainForm.WindowState = FormWindowState.Normal;
				Global.MainForm.Activate();
			}
			else
				Global.MainForm.Show();
		}

		/// <summary>
		/// Closing is cancelled and the form only hidden, so the same instance and its entered job
		/// survive to be shown again. The long-lived error tooltip is hidden first so it does not
		/// stay on screen.
		/// </summary>
		private void JobCreationForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			if (this.ttp.Active)
				this.ttp.Hide(this.btnErrIndicator);
			this.Hide();
		}
		/// <summary>
		/// While the wizard tab control has focus, any key data with the Control bit or the LButton
		/// or Back bit set is marked handled and dropped. These are bit tests, so Tab (LButton and
		/// Back bits both set) and Ctrl+PageDown (Control bit) are swallowed, which keeps the
		/// keyboard from switching tabs.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (this.ActiveControl is ZenriLia.WizTabControl &&
				Convert.ToBoolean(keyData & (Keys.LButton|Keys.Back|Keys.Control)))
				return true;

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Family of the page last left; service pages never set it.
		/// </summary>
		enum LastPageType { Basic, ExpTables, ImpTables, ExpSchemas, ImpSchemas, };
		/// <summary>
		/// Basic maps to the detailed job element jobelm, and each wizard family maps to that
		/// wizard's generated XML. Any other value falls back to jobelm.
		/// </summary>
		internal XmlElement get_last_page_xml()
		{
			switch (this.lastPageType)
			{
				case LastPageType.Basic:      return this.jobelm;
				case LastPageType.ExpTables:  return this.wzExpTable.GetXml();
				case LastPageType.ImpTables:  return this.wzImpTable.GetXml();
				case LastPageType.ExpSchemas: return this.wzExpSchema.GetXml();
				case LastPageType.ImpSchemas: return this.wzImpSchema.GetXml();
			}
			return this.jobelm;
		}

		/// <summary>
		/// Returns the job for the selected tab. Wizard pages give their own XML. The consistency,
		/// command-line and job-element pages defer to the last page left. Every detailed page
		/// gives jobelm.
		/// </summary>
		internal XmlElement get_current_xml()
		{
			TabPage tabPage = (TabPage)this.wizPages.SelectedTab;

			if (tabPage == this.pgWzExpTables)   return wzExpTable.GetXml();
			if (tabPage == this.pgWzImpTables)   return wzImpTable.GetXml();
			if (tabPage == this.pgWzExpSchemas)  return wzExpSchema.GetXml();
			if (tabPage == this.pgWzImpSchemas)  return wzImpSchema.GetXml();
			if (tabPage == this.pgConsist)       return this.get_last_page_xml();
			if (tabPage == this.pgCmdLine)       return this.get_last_page_xml();
			if (tabPage == this.pgJobElm)        return this.get_last_page_xml();
			return this.jobelm;
		}

		/// <summary>
		/// The second argument to gen_job_name is true when the job came from a wizard rather than
		/// jobelm. The form is hidden before LaunchJob runs, and statistics are collected only
		/// after the launch call returns.
		/// </summary>
		private void btnDone_Click(object sender, EventArgs e)
		{
			XmlElement elm = this.get_current_xml();
			this.gen_job_name(elm, elm != this.jobelm);

			this.DialogResult = DialogResult.OK;
			if (this.ttp.Active)
				this.ttp.Hide(this.btnErrIndicator);

			this.Hide();
			Global.MainForm.Activate();
			Global.MainForm.LaunchJob(elm);

			// JCF done - load statistics
			JobStatistics js = new JobStatistics();
			js.CollectJCFStats(elm, "JCF Launch");
		}

		/// <summary>
		/// If cold initialization is running, this only raises ColdInitIsCancelled; the running
		/// initialization must observe it.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (this.ColdInitIsInProgress)
				this.ColdInitIsCancelled = true;
			this.DialogResult = DialogResult.Cancel;
			if (this.ttp.Active)
				this.ttp.Hide(this.btnErrIndicator);
			this.Hide();
			this.activate_main_form();
		}

		/// <summary>
		/// After clearing, pages that show content derived from the job are redrawn. The
		/// consistency page returns early, and other pages are left as they are.
		/// </summary>
		private void btnClearEverything_Click(object sender, EventArgs e)
		{
			this.ClearAllControls(true);

				 if (this.wizPages.SelectedTab == this.pgConsist)     return;
			else if (this.wizPages.SelectedTab == this.pgCmdLine)     this.jcfPgOsCmd.Selected();
			else if (this.wizPages.SelectedTab == this.pgJobElm)      this.selected_pgJobElm();
		}

		/// <summary>
		/// Writes UTF-8 with indentation. Close flushes and releases the file.
		/// </summary>
		private void write_to_file(XmlDocument xmldoc, string filename)
		{
			// Set up the writer with tabbing and new lines for verbose readability
			XmlTextWriter xmltw = new XmlTextWriter(filename, Encoding.UTF8);
			xmltw.Formatting = Formatting.Indented;

			// Save the document and close it
			xmldoc.WriteTo(xmltw);
			xmltw.Close();
		}

		/// <summary>
		/// Order of preference: open_save_path, then the full path of the last saved file, then the
		/// common application data path. open_save_path holds the full path of the chosen file
		/// itself, not its folder. The fallback drops a trailing separator plus the assembly
		/// version string, and the length check leaves at least one character before that
		/// separator.
		/// </summary>
		private string get_last_file_path()	// Get directory for the last .apj file loaded or saved. If none, use current app dir
		{
			if (this.open_save_path != null)
				return this.open_save_path;

			if (this.last_save_file_name != null)
				return Path.GetFullPath(this.last_save_file_name);

			string str = Application.CommonAppDataPath;

			// strip off version number folder
			string ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			if (str.Length > ver.Length+1)
				if (str.EndsWith('\\' + ver) || str.EndsWith('/' + ver))
					str = str.Substring(0, str.Length - ver.Length - 1);
			return str;
		}

		/// <summary>
		/// With no file saved yet, this behaves as Save As; otherwise it overwrites the last saved
		/// file with the current job's whole owner document.
		/// </summary>
		private void btnSaveFile_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.last_save_file_name))
			{
				btnSaveFileAs_Click(sender, e);
				return;
			}
			XmlElement elm = this.get_current_xml();
			this.write_to_file(elm.OwnerDocument, this.last_save_file_name);
		}
		/// <summary>
		/// The dialog is created once and reused, but its initial directory is reset on every call.
		/// A cancelled dialog changes nothing. On success, the file name is remembered for later
		/// plain saves and shown in the Save button's tooltip.
		/// </summary>
		private void btnSaveFileAs_Click(object sender, EventArgs e)
		{
			if (this.save_file_dlg == null)
			{
				this.save_file_dlg = new SaveFileDialog();
				this.save_file_dlg.AddExtension = true;
				this.save_file_dlg.DefaultExt = belviro_file_ext;
				this.save_file_dlg.Filter = belviro_file_filter;
				this.save_file_dlg.Title = "Save BelviRo job definition";
			}
			this.save_file_dlg.InitialDirectory = this.get_last_file_path();
			if (this.save_file_dlg.ShowDialog() != DialogResult.OK)
				return;
			this.last_save_file_name = this.save_file_dlg.FileName;
			this.open_save_path = Path.GetFullPath(this.last_save_file_name);
			XmlElement elm = this.get_current_xml();
			this.write_to_file(elm.OwnerDocument, this.last_save_file_name);
			this.ttp.SetToolTip(this.btnSaveFile, "Save to " + this.last_save_file_name);
		}

		/// <summary>
		/// The dialog is created once, accepts a single existing file, and opens in the last used
		/// location. open_save_path is updated before LoadFromFile runs, even if loading then
		/// fails.
		/// </summary>
		private void btnOpenFile_Click(object sender, EventArgs e)
		{
			if (this.open_file_dlg == null)
			{
				this.open_file_dlg = new OpenFileDialog();
				this.open_file_dlg.AddExtension = true;
				this.open_file_dlg.CheckFileExists = true;
				this.open_file_dlg.CheckPathExists = true;
				this.open_file_dlg.DefaultExt = belviro_file_ext;
				this.open_file_dlg.Multiselect = false;
				this.open_file_dlg.Filter = belviro_file_filter;
				this.open_file_dlg.Title = "Load BelviRo job definition";
			}
			this.open_file_dlg.InitialDirectory = this.get_last_file_path();
			if (this.open_file_dlg.ShowDialog() != DialogResult.OK)
				return;
			this.open_save_path = Path.GetFullPath(this.open_file_dlg.FileName);
			LoadFromFile(this.open_file_dlg.FileName);
		}

		/// <summary>
		/// Re-shows the indicator's own tooltip text for 600000 ms (ten minutes) instead of the
		/// normal hover duration.
		/// </summary>
		private void btnErrIndicator_Click(object sender, EventArgs e)
		{
			string s = this.ttp.GetToolTip(this.btnErrIndicator);
			this.ttp.Show(s, this.btnErrIndicator, 600000);
		}

		/// <summary>
		/// When the error indicator's tooltip appears, its pulse animation stops and the button
		/// turns teal, marking the message as seen.
		/// </summary>
		private void ttp_Popup(object sender, PopupEventArgs e)
		{
			if (e.AssociatedControl == this.btnErrIndicator)
			{
				this.plsErrIndicator.Animation(false);
				this.btnErrIndicator.BackColor = Color.Teal;
			}
		}

		/// <summary>
		/// Nodes of other types, expand/collapse actions and items without a page are ignored.
		/// Selecting the tab fires wizPages_Selected; focus then returns to the tree so keyboard
		/// navigation stays there.
		/// </summary>
		private void trvJobCreationItems_AfterSelect(object sender, TreeViewEventArgs e)
		{
			var itm = e.Node as JobCreationItem;
			if (itm == null)
				return;
			if (e.Action == TreeViewAction.Collapse ||
				e.Action == TreeViewAction.Expand)
				return;
			if (itm.Page == null)
				return;
			this.wizPages.SelectTab(itm.Page);
			this.trvJobCreationItems.Select();
		}

		/// <summary>
		/// CheckedChanged fires for the button being unchecked and for the one being checked.
		/// Acting only when Checked is true runs changed_operation once per change.
		/// </summary>
		private void rbOperation_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			if (rb == null)
				return;
			if (rb.Checked)
				this.changed_operation();
		}
		/// <summary>
		/// Same single-fire rule as the operation buttons, for changed_mode.
		/// </summary>
		private void rbMode_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			if (rb == null)
				return;
			if (rb.Checked)
				this.changed_mode();
		}
		/// <summary>
		/// Maps the sender to a compatibility number, for example rbCompat_1101 checked gives 1101.
		/// An unchecked or unknown sender gives 0. Parameter XML is then regenerated and statuses
		/// re-evaluated. Nothing happens while dbvers is null.
		/// </summary>
		private void rbCompat_CheckedChanged(object sender, EventArgs e)
		{
			if (this.dbvers == null)
				return;
			RadioButton rb = sender as RadioButton;
			this.dbvers.Value =	rb == null || !rb.Checked ? 0				:
								rb == this.rbCompat_1001 ? 1001				:
								rb == this.rbCompat_1002 ? 1002				:
								rb == this.rbCompat_1101 ? 1101				:
								rb == this.rbCompat_1102 ? 1102				: 0;
			this.params_regenerate_xml();
			this.EvaluateAllStatuses();
		}

		/// <summary>
		/// Records the family of the page being left. Service pages keep the previous value, so
		/// after Export Tables, then Command line, then Job element, lastPageType is still
		/// ExpTables and the wizard's XML is used.
		/// </summary>
		private void wizPages_Deselecting(object sender, TabControlCancelEventArgs e)
		{
			this.lastPageType =	e.TabPage == this.pgOperations ? LastPageType.Basic		:
								e.TabPage == this.pgDetails    ? LastPageType.Basic		:
								e.TabPage == this.pgFiles      ? LastPageType.Basic		:
								e.TabPage == this.pgMdFilter   ? LastPageType.Basic		:
								e.TabPage == this.pgDtFilter   ? LastPageType.Basic		:
								e.TabPage == this.pgDtRemap    ? LastPageType.Basic		:
								e.TabPage == this.pgMdRemap    ? LastPageType.Basic		:
								e.TabPage == this.pgMdTransf   ? LastPageType.Basic		:
								e.TabPage == this.pgParams     ? LastPageType.Basic		:
								e.TabPage == this.pgEncrypt    ? LastPageType.Basic		:
								e.TabPage == this.pgCluster    ? LastPageType.Basic		:
								e.TabPage == this.pgTrace      ? LastPageType.Basic		:
								e.TabPage == this.pgWzExpTables  ? LastPageType.ExpTables  :
								e.TabPage == this.pgWzImpTables  ? LastPageType.ImpTables  :
								e.TabPage == this.pgWzExpSchemas ? LastPageType.ExpSchemas :
								e.TabPage == this.pgWzImpSchemas ? LastPageType.ImpSchemas :
								this.lastPageType;
		}

		/// <summary>
		/// Forwards to the overload so page entry can also be triggered directly with a TabPage.
		/// </summary>
		private void wizPages_Selected(object sender, TabControlEventArgs e)
		{
			wizPages_Selected(e.TabPage);
		}
		/// <summary>
		/// Sets currPageType and runs the page's Selected hook. Most detailed pages then
		/// re-evaluate all statuses; Operations and Details do not. Wizard pages set Done from the
		/// wizard's own Valid instead. Finally, the status bar shows the Lite-edition notice on
		/// detailed pages or is cleared, with StatusFrozen lifted only around that write.
		/// </summary>
		private void wizPages_Selected(TabPage tabPage)
		{
			if (tabPage == this.pgOperations)
			{
				this.currPageType = CurrPageType.Detailed;
			}
			else if (tabPage == this.pgDetails)
			{
				this.currPageType = CurrPageType.Detailed;
				this.jcfPgDetails.Selected();
			}
			else if (tabPage == this.pgFiles)
			{
				this.currPageType = CurrPageType.Detailed;
				this.jcfPgFiles.Selected();
				this.EvaluateAllStatuses();
			}
			else if (tabPage == this.pgMdFilter)
			{
				this.currPageType = CurrPageType.Detailed;
				this.selected_pgMdFilter();
				this.EvaluateAllStatuses();
			}
			else if (tabPage == this.pgDtFilter)
			{
				this.currPageType = CurrPageType.Detailed;
				this.selected_pgDtFilter();
				this.EvaluateAllStatuses();
			}
			else if (tabPage == this.pgDtRemap)
			{
				this.currPageType = CurrPageType.Detailed;
				this.selected_pgDtRemap();
				this.EvaluateAllStatuses();
			}
			else if (tabPage == this.pgMdRemap)
			{
				this.currPageType = CurrPageType.Detailed;
				this.selected_pgMdRemap();
				this.EvaluateAllStatuses();
			}
			else if (tabPage == this.pgMdTransf)
			{
				this.currPageType = CurrPageType.Detailed;
				this.selected_pgMdTransf();
				this.EvaluateAllStatuses();
			}
			else if (tabPage == this.pgParams)
			{
				this.currPageType = CurrPageType.Detailed;
				this.selected_pgParams();
				this.EvaluateAllStatuses();
			}
			else if (tabPage == this.pgEncrypt)
			{
				this.currPageType = CurrPageType.Detailed;
				this.jcfPgEncrypt.Selected();
				this.EvaluateAllStatuses();
			}
			else if (tabPage == this.pgCluster)
			{
				this.currPageType = CurrPageType.Detailed;
				this.jcfPgCluster.Selected();
				this.EvaluateAllStatuses();
			}
			else if (tabPage == this.pgTrace)
			{
				this.currPageType = CurrPageType.Detailed;
				this.jcfPgTrace.Selected();
				this.EvaluateAllStatuses();
			}
			else if (tabPage == this.pgWzExpTables)
			{
				this.currPageType = CurrPageType.Wizard;
				this.wzExpTable.Selected();
				this.btnDone.Enabled = this.wzExpTable.Valid;
			}
			else if (tabPage == this.pgWzImpTables)
			{
				this.currPageType = CurrPageType.Wizard;
				this.wzImpTable.Selected();
				this.btnDone.Enabled = this.wzImpTable.Valid;
			}
			else if (tabPage == this.pgWzExpSchemas)
			{
				this.currPageType = CurrPageType.Wizard;
				this.wzExpSchema.Selected();
				this.btnDone.Enabled = this.wzExpSchema.Valid;
			}
			else if (tabPage == this.pgWzImpSchemas)
			{
				this.currPageType = CurrPageType.Wizard;
				this.wzImpSchema.Selected();
				this.btnDone.Enabled = this.wzImpSchema.Valid;
			}
			else if (tabPage == this.pgConsist)
			{
				this.currPageType = CurrPageType.Service;
			}
			else if (tabPage == this.pgCmdLine)
			{
				this.currPageType = CurrPageType.Service;
				this.jcfPgOsCmd.Selected();
			}
			else if (tabPage == this.pgJobElm)
			{
				this.currPageType = CurrPageType.Service;
				this.selected_pgJobElm();
			}

			if (Global.LiteEdition && currPageType == CurrPageType.Detailed)
			{
				this.StatusFrozen = false;
				this.SetStatus(StatusSeverity.Error, "Sorry, detailed job creation is only available in BelviRo Professional");
				this.StatusFrozen = true;
				this.plsLiteVersion.Animation(true);
			}
			else
			{
				this.plsLiteVersion.Animation(false);
				this.StatusFrozen = false;
				this.SetStatus();
				this.StatusFrozen = true;
			}
		}

		/// <summary>
		/// Returns null on success or a message. The merge runs first, and any error from it is
		/// returned as is. An empty result yields instructions with the connected username placed
		/// at both {0} markers.
		/// </summary>
		internal string load_oracle_directories(DataTable tbl)
		{
			if (this.conn == null || (this.conn.State & ConnectionState.Open) != ConnectionState.Open)
				return "Not connected";

			// Invoke OraDirectory.cs
			string err = OraDirectory.MergeOracleDirectories(this.conn, tbl);
			if (!string.IsNullOrEmpty(err))
				return err;

			if (tbl == null || tbl.Rows.Count == 0)
				return string.Format("Account {0} does not have permissions on any Oracle DIRECTORY. To use DataPump,\n"
									+ "the user must be granted READ and/or WRITE privileges on at least one directory.\n\n"
									+ "To create a directory, run command:\n"
									+ "     CREATE DIRECTORY <directory name> AS '<path>';\n"
									+ "To grant permissions on the directory object, run:\n\n"
									+ "     GRANT READ,WRITE ON DIRECTORY <directory name> TO {0};\n\n"
									+ "Replace <directory name> and <path> with name of your directory and its path on the\n"
									+ "database server. On RAC databases, make sure the path is visible from the node to\n"
									+ "which you are connected\n", this.database.Username);

			return null;
		}

		/// <summary>
		/// Formats the schema query with an empty string for {0} and fills one owner column.
		/// Progress is reported every 10 rows when status_prefix is non-null. Returns null on
		/// success or the exception message.
		/// </summary>
		internal string load_all_schemas(string status_prefix, DataTable tbl)
		{
			if (this.conn == null || (this.conn.State & ConnectionState.Open) != ConnectionState.Open)
				return "Not connected";
			OracleCommand cmd = null;
			OracleDataReader dr = null;
			try
			{
				cmd = new OracleCommand(string.Format(Global.SrcDatabase.API.SqlGetSchemas, string.Empty), this.conn);
				// Rows fetched per round trip.
				cmd.FetchSize = 100;	// minimize roundtrips
				dr = cmd.ExecuteReader();
				// Cleared only after the query starts successfully, so a failing query leaves the
				// previous rows in place.
				tbl.Rows.Clear();
				while (dr.Read())
				{
					var o = dr.GetString(0);        // owner
					tbl.Rows.Add(new object[] { o });
					if (status_prefix != null && (tbl.Rows.Count % 10) == 0)
						this.SetStatus(StatusSeverity.Normal, "{0}Getting schemas, {1} fetched...", status_prefix, tbl.Rows.Count);
				}
			}
			catch (Exception ex)
			{
				return Global.ExceptionMessage(ex);
			}
			finally
			{
				if (cmd != null) cmd.Dispose();
				if (dr != null) dr.Dispose();
			}
			return null;
		}

		/// <summary>
		/// Fills four columns: owner, host, a "Connect to" text and an "as" text. Nulls become an
		/// empty string, "Current User" or "&lt;empty&gt;". For example, a null user and service
		/// "abc" give "Connect to ABC" and "as Current User".
		/// </summary>
		internal string load_all_dblinks(DataTable tbl)
		{
			if (this.conn == null || (this.conn.State & ConnectionState.Open) != ConnectionState.Open)
				return "Not connected";
			OracleCommand cmd = null;
			OracleDataReader dr = null;
			try
			{
				cmd = new OracleCommand(Global.SrcDatabase.API.SqlGetDbLinks, this.conn);
				cmd.FetchSize = 50;    // minimize roundtrips
				dr = cmd.ExecuteReader();
				tbl.Rows.Clear();
				while (dr.Read())
				{
					string o = dr.IsDBNull(0) ? string.Empty : dr.GetString(0);
					string h = dr.IsDBNull(1) ? string.Empty : dr.GetString(1);
					string u = dr.IsDBNull(2) ? "Current User" : dr.GetString(2);
					string s = dr.IsDBNull(3) ? "<empty>" : dr.GetString(3);
					tbl.Rows.Add(new object[] { o, h, "Connect to "+s.ToUpper(), "as "+u });
					if ((tbl.Rows.Count % 10) == 0)
						this.SetStatus(StatusSeverity.Normal, "5/7: Getting dblinks, {0} fetched...", tbl.Rows.Count);
				}
			}
			catch (Exception ex)
			{
				return Global.ExceptionMessage(ex);
			}
			finally
			{
				if (cmd != null) cmd.Dispose();
				if (dr != null) dr.Dispose();
			}
			return null;
		}

		/// <summary>
		/// Fills name and second-column pairs. A NULL in either column makes GetString throw, and
		/// that error is returned as the message. Progress is reported every 10 rows.
		/// </summary>
		private string load_all_tbs(ref DataTable tbl)
		{
			if (this.conn == null || (this.conn.State & ConnectionState.Open) != ConnectionState.Open)
				return "Not connected";
			OracleCommand cmd = null;
			OracleDataReader dr = null;
			try
			{
				cmd = new OracleCommand(Global.SrcDatabase.API.SqlGetTbs, this.conn);
				cmd.FetchSize = 500;    // minimize roundtrips
				dr = cmd.ExecuteReader();
				tbl.Rows.Clear();
				while (dr.Read())
				{
					string t = dr.GetString(0);
					string e = dr.GetString(1);
					tbl.Rows.Add(new object[] { t, e });
					if ((tbl.Rows.Count % 10) == 0)
						this.SetStatus(StatusSeverity.Normal, "6/7: Getting tablespaces, {0} fetched...", tbl.Rows.Count);
				}
			}
			catch (Exception ex)
			{
				return Global.ExceptionMessage(ex);
			}
			finally
			{
				if (cmd != null) cmd.Dispose();
				if (dr != null) dr.Dispose();
			}
			return null;
		}

		// Database link names are pasted into SQL text, so only identifier characters are accepted
		private static bool is_valid_dblink_name(string dblink_name)
		{
			if (string.IsNullOrEmpty(dblink_name))
				return true;
			foreach (char ch in dblink_name)
				if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != '$' && ch != '#' && ch != '.' && ch != '@' && ch != '-')
					return false;
			return true;
		}

		private string load_all_editions(ref DataTable tbl, string dblink_name)
		{
			if (Global.SrcDatabase.API.SqlGetAppEditions == null)
			{
				tbl.Rows.Clear();
				return null;
			}
			if (this.conn == null || (this.conn.State & ConnectionState.Open) != ConnectionState.Open)
				return "Not connected";
			if (!is_valid_dblink_name(dblink_name))
				return "Invalid database link name";
			OracleCommand cmd = null;
			OracleDataReader dr = null;
			try
			{
				// Get list of editions from Database
				string dblink_suffix = string.IsNullOrEmpty(dblink_name) ? null : '@' + dblink_name;
				string sql = string.Format(Global.SrcDatabase.API.SqlGetAppEditions, dblink_suffix);
				cmd = new OracleCommand(sql, this.conn);
				dr = cmd.ExecuteReader();
				tbl.Rows.Clear();
				while (dr.Read())
				{
					string ev = dr.GetString(0);    // version
					string ep = dr.IsDBNull(1) ? string.Empty : dr.GetString(1);	// parent
					string ed = dr.IsDBNull(2) ? string.Empty : dr.GetString(2);	// is default?
					tbl.Rows.Add(new object[] { ev, ep, ed });
				}
			}
			catch (Exception ex)
			{
				return Global.ExceptionMessage(ex);
			}
			finally
			{
				if (cmd != null) cmd.Dispose();
				if (dr != null) dr.Dispose();
			}
			return null;
		}

		/// <summary>
		/// Same flow as load_all_editions, giving three columns of service data with nulls as empty
		/// strings. A missing-table error gains a hint about the views that need SELECT privilege.
		/// </summary>
		internal string load_all_services(ref DataTable tbl, string dblink_name)
		{
			if (Global.SrcDatabase.API.SqlGetServices == null)
			{
				tbl.Rows.Clear();
				return null;
			}
			if (this.conn == null || (this.conn.State & ConnectionState.Open) != ConnectionState.Open)
				return "Not connected";
			if (!is_valid_dblink_name(dblink_name))
				return "Invalid database link name";
			OracleCommand cmd = null;
			OracleDataReader dr = null;
			try
			{
				// Get list of services from Database
				string dblink_suffix = string.IsNullOrEmpty(dblink_name) ? null : '@' + dblink_name;
				string sql = string.Format(Global.SrcDatabase.API.SqlGetServices, dblink_suffix);
				cmd = new OracleCommand(sql, this.conn);
				dr = cmd.ExecuteReader();
				tbl.Rows.Clear();
				while (dr.Read())
				{
					string si = dr.IsDBNull(0) ? string.Empty : dr.GetString(0);
					string sn = dr.IsDBNull(1) ? string.Empty : dr.GetString(1);
					string st = dr.IsDBNull(2) ? string.Empty : dr.GetString(2);
					tbl.Rows.Add(new object[] { si, sn, st });
				}
			}
			catch (Exception ex)
			{
				string err = Global.ExceptionMessage(ex);
				if (Global.GetOraCode(ex) == InternalConstants.OraCode_TableOrViewDoesNotExist)		// ORA-00942: table or view does not exist
					err += "\n\nNeed SELECT privilege on GV$SERVICES and GV$INSTANCE";
				return err;
			}
			finally
			{
				if (cmd != null) cmd.Dispose();
				if (dr != null) dr.Dispose();
			}
			return null;
		}

		/// <summary>
		/// Copies the clicked wizard's generated job into the detailed pages through LoadFromXml.
		/// An unrecognized sender does nothing.
		/// </summary>
		private void Wizard_Copy_Click(object sender)
		{
			XmlElement elm =	sender == this.btnExpTbl_Copy ? this.wzExpTable.GetXml() :
								sender == this.btnExpSch_Copy ? this.wzExpSchema.GetXml() :
								sender == this.btnImpTbl_Copy ? this.wzImpTable.GetXml() :
								sender == this.btnImpSch_Copy ? this.wzImpSchema.GetXml() : null;
			if (elm != null)
				this.LoadFromXml(elm);
		}
	}
}
