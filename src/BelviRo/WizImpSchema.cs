/*
 * Builds and reads back the XML job definition for a Data Pump schema-mode import, using wizard
 * controls that the container form passes in. The constructor stores the controls and wires their
 * events, and InitNewJob binds the data tables and the remap grid; InitNewJob must run before
 * Clear or LoadData, which use the remap list it creates. Every edit runs DetailsChanged, which
 * re-tokenizes the schema text, recomputes Valid and switches the container's Done button. With a
 * database link source, remote schemas and tablespaces are queried once per link and cached.
 * Remaps the user adds or edits live in a bindable list shown in the grid, and GetXml and
 * LoadFromXml convert between the controls and the XML job element.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using ZenriLia;
using BelviRo.Properties;
using Devart.Data.Oracle;

namespace BelviRo
{
	/// <summary>
	/// Wizard page for the schema import; all state lives in the controls passed to the constructor
	/// plus the caches and lists below.
	/// </summary>
	class WizImpSchema : JobCreationFormPage
	{
		/// <summary>
		/// Lists permanent tablespaces through a database link; {0} receives the link name, which
		/// check_link_name validates before formatting.
		/// </summary>
		private const string sqlGetLnkTbs = "SELECT tablespace_name,status FROM USER_TABLESPACES@{0} WHERE contents = 'PERMANENT' ORDER BY tablespace_name";

		private JobCreationForm jobCreationForm;												// container form
		/// <summary>
		/// Schema names parsed from the schema text box by verify_objs; they also fill the remap
		/// source combo in schema mode and are handed to the pick dialog.
		/// </summary>
		private SortedList<string, object> tokens = new SortedList<string, object>();	// schemas in source text box
		/// <summary>
		/// Set in LoadData: true when the version is unknown or at least 1101; it gates the
		/// skip-constraint-errors checkbox.
		/// </summary>
		private bool ora11g = true;																// oracle 11g and above
		/// <summary>
		/// Cache of remote tablespace tables per link name; an entry is added only after a query
		/// completes, and Clear empties it.
		/// </summary>
		private Dictionary<string, DataTable> link2tbs = new Dictionary<string, DataTable>();	// dblink => tbs
		/// <summary>
		/// Cache of remote schema tables per link name, filled and cleared like link2tbs.
		/// </summary>
		private Dictionary<string, DataTable> link2usr = new Dictionary<string, DataTable>();	// dblink => schemas

		// ui
		private RadioButton rbImpSch_SrcLink, rbImpSch_SrcFile;
		private MultiColumnComboboxWithRefresh cbxImpSch_DbLink, cbxImpSch_DmpDir;
		private TextBox edtImpSch_DmpName, edtImpSch_LogName;
		private CheckBox ckbImpSch_FlashBack;
		private TextBoxForList edtImpSch_Objs;
		private ImageButton btnImpSch_PickSchemas;

		private CheckBox ckbImpSch_IncludeRows, ckbImpSch_IncludeMetadata, ckbImpSch_SkipUnusableIdxs, ckbImpSch_SkipConstrErrs;
		private RadioButton rbImpSch_TE_Default, rbImpSch_TE_Trunc, rbImpSch_TE_Repl, rbImpSch_TE_Append, rbImpSch_TE_Skip;
		
		private RadioButton rbImpSch_MapSch, rbImpSch_MapTbs;
		private ComboBox cbxImpSch_MapSrc, cbxImpSch_MapDst;
		private ImageButton btnImpSch_MapAdd;

		private DataGridView dgvImpSch_Map;
		private Button btnImpSch_LoadTbs, btnImpSch_Copy;

		// bincode

		private XmlElement jobelm;
		/// <summary>
		/// Result of the last verify_all_details run, exposed as Valid.
		/// </summary>
		private bool valid;
		/// <summary>
		/// Sorted lists used only as key sets for filling combos; values are always null.
		/// </summary>
		private SortedList<string, object> lstSchDst;
		private SortedList<string, object> lstTbsSrc, lstTbsDst;
		/// <summary>
		/// Remote schema table from the last successful schema load; it refers to the cached table
		/// itself, not a copy.
		/// </summary>
		private DataTable tblSchSrc;
		private Remaps remaps;
		private BindingSource bsRemaps;
		/// <summary>
		/// Cleared while code sets remap controls so that Map_CheckedChanged and Map_CbxChanged
		/// ignore those programmatic changes.
		/// </summary>
		private bool handlers_enabled = true;

		/// <summary>
		/// One remap row: FilterName is REMAP_SCHEMA or REMAP_TABLESPACE, OldVal is the source
		/// name. Only NewVal is settable, so an existing remap can be retargeted in place.
		/// </summary>
		public class Remap
		{
			private string filter_name, old_val, new_val;
			public string FilterName { get { return filter_name; } }
			public string OldVal { get { return old_val; } }
			public string NewVal { get { return new_val; } set { new_val = value; } }

			public Remap() { }
			public Remap(string p_filter, string p_old, string p_new) { filter_name = p_filter; old_val = p_old; new_val = p_new; }
		}

		/// <summary>
		/// Sortable list of remaps that the grid shows through bsRemaps.
		/// </summary>
		public class Remaps : SortableBindingList<Remap> { public Remaps() { } }

		/// <summary>
		/// Binds the link and directory combos to the container's tables and creates the lists and
		/// binding used by every other method, so it must run first.
		/// </summary>
		public void InitNewJob()
		{
			cbxImpSch_DmpDir.Table = jobCreationForm.oraDirsDataTable;
			cbxImpSch_DmpDir.DisplayMember = "Directory";
			cbxImpSch_DbLink.Table = jobCreationForm.oraDbLinksDataTable;
			cbxImpSch_DbLink.DisplayMember = "DbLink";

			tblSchSrc = new DataTable("tblSchSrc");
			tblSchSrc.Columns.Add("Schema");

			lstSchDst = new SortedList<string, object>();
			lstTbsSrc = new SortedList<string, object>();
			lstTbsDst = new SortedList<string, object>();

			remaps = new Remaps();
			bsRemaps = new BindingSource(remaps, string.Empty);

			// AllowNew false keeps the grid from offering a new-row line; AutoGenerateColumns
			// false makes the grid use its designed columns.
			bsRemaps.AllowNew = false;
			dgvImpSch_Map.AutoGenerateColumns = false;
			dgvImpSch_Map.DataSource = bsRemaps;
		}

		public void LoadData()
		{
			// A null version counts as 11g or later, so missing version info leaves the 11g-only
			// option available.
			ora11g = (jobCreationForm.dbvers == null || jobCreationForm.dbvers.GE(1101));
			Clear();
			// Destination lists come from the connected database's tables; the combos and the Add
			// button are then refreshed to match.
			load_lst_from_datatable(lstTbsDst, jobCreationForm.oraTbsDataTable);
			load_lst_from_datatable(lstSchDst, jobCreationForm.oraSchemasDataTable);
			map_assign_cur_tables();
			map_enable_add_button();
		}

		public WizImpSchema(JobCreationForm jobCreationForm,
			RadioButton rbImpSch_SrcLink, RadioButton rbImpSch_SrcFile,
			MultiColumnComboboxWithRefresh cbxImpSch_DbLink, MultiColumnComboboxWithRefresh cbxImpSch_DmpDir, TextBox edtImpSch_DmpName, TextBox edtImpSch_LogName,
			CheckBox ckbImpSch_FlashBack, TextBoxForList edtImpSch_Objs, ImageButton btnImpSch_PickSchemas,
			CheckBox ckbImpSch_IncludeRows, CheckBox ckbImpSch_IncludeMetadata, CheckBox ckbImpSch_SkipUnusableIdxs, CheckBox ckbImpSch_SkipConstrErrs,
			RadioButton rbImpSch_TE_Default, RadioButton rbImpSch_TE_Trunc, RadioButton rbImpSch_TE_Repl, RadioButton rbImpSch_TE_Append, RadioButton rbImpSch_TE_Skip,
			RadioButton rbImpSch_MapSch, RadioButton rbImpSch_MapTbs, ComboBox cbxImpSch_MapSrc, ComboBox cbxImpSch_MapDst, ImageButton btnImpSch_MapAdd,
			DataGridView dgvImpSch_Map, Button btnImpSch_LoadTbs, Button btnImpSch_Copy)
		{
			this.jobCreationForm = jobCreationForm;

			this.rbImpSch_SrcLink = rbImpSch_SrcLink;
			this.rbImpSch_SrcFile = rbImpSch_SrcFile;
			this.cbxImpSch_DbLink = cbxImpSch_DbLink;
			this.cbxImpSch_DmpDir = cbxImpSch_DmpDir;
			this.edtImpSch_DmpName = edtImpSch_DmpName;
			this.edtImpSch_LogName = edtImpSch_LogName;
			this.ckbImpSch_FlashBack = ckbImpSch_FlashBack;
			this.edtImpSch_Objs = edtImpSch_Objs;
			this.btnImpSch_PickSchemas = btnImpSch_PickSchemas;

			this.ckbImpSch_IncludeRows = ckbImpSch_IncludeRows;
			this.ckbImpSch_IncludeMetadata = ckbImpSch_IncludeMetadata;
			this.ckbImpSch_SkipUnusableIdxs = ckbImpSch_SkipUnusableIdxs;
			this.ckbImpSch_SkipConstrErrs = ckbImpSch_SkipConstrErrs;

			this.rbImpSch_TE_Default = rbImpSch_TE_Default;
			this.rbImpSch_TE_Trunc = rbImpSch_TE_Trunc;
			this.rbImpSch_TE_Repl = rbImpSch_TE_Repl;
			this.rbImpSch_TE_Append = rbImpSch_TE_Append;
			this.rbImpSch_TE_Skip = rbImpSch_TE_Skip;

			this.rbImpSch_MapSch = rbImpSch_MapSch;
			this.rbImpSch_MapTbs = rbImpSch_MapTbs;
			this.cbxImpSch_MapSrc = cbxImpSch_MapSrc;
			this.cbxImpSch_MapDst = cbxImpSch_MapDst;
			this.btnImpSch_MapAdd = btnImpSch_MapAdd;

			this.dgvImpSch_Map = dgvImpSch_Map;
			this.btnImpSch_LoadTbs = btnImpSch_LoadTbs;
			this.btnImpSch_Copy = btnImpSch_Copy;

			// Leaving the schema box after an edit refreshes the remap source combo (Objs_Leave).
			edtImpSch_Objs.TextChanged += edtImpSch_Objs_TextChanged;
			edtImpSch_Objs.Leave += (sender, e) => Objs_Leave();
			ckbImpSch_IncludeRows.CheckedChanged += ImpSch_Details_Changed;

			edtImpSch_DmpName.TextChanged += ImpSch_Details_Changed;
			rbImpSch_SrcLink.CheckedChanged += ImpSch_Details_Changed;
			rbImpSch_SrcFile.CheckedChanged += ImpSch_Details_Changed;
			edtImpSch_LogName.TextChanged += ImpSch_Details_Changed;
			ckbImpSch_IncludeMetadata.CheckedChanged += ImpSch_Details_Changed;
			ckbImpSch_IncludeRows.CheckedChanged += ImpSch_Details_Changed;
			
			btnImpSch_LoadTbs.Click += (sender, e) => btnImpSch_LoadTbs_Click();
			btnImpSch_PickSchemas.Click += (sender, e) => PickSchemas();
			
			rbImpSch_MapTbs.CheckedChanged += ImpSch_Map_CheckedChanged;
			rbImpSch_MapSch.CheckedChanged += ImpSch_Map_CheckedChanged;
			cbxImpSch_MapSrc.SelectedIndexChanged += ImpSch_Map_CbxChanged;
			cbxImpSch_MapSrc.TextChanged += ImpSch_Map_CbxChanged;
			cbxImpSch_MapDst.SelectedIndexChanged += ImpSch_Map_CbxChanged;
			cbxImpSch_MapDst.TextChanged += ImpSch_Map_CbxChanged;
			btnImpSch_MapAdd.Click += (sender, e) => Map_AddClicked();
			dgvImpSch_Map.CellFormatting += dgvImpSch_Map_CellFormatting;
			dgvImpSch_Map.RowEnter += dgvImpSch_Map_RowEnter;
			dgvImpSch_Map.RowsRemoved += dgvImpSch_Map_RowsRemoved;

			cbxImpSch_DbLink.ValueChanged += ImpSch_Details_Changed;
			cbxImpSch_DmpDir.ValueChanged += ImpSch_Details_Changed;

			// reload buttons
			cbxImpSch_DbLink.ReloadData += (sender, e) => jobCreationForm.load_all_dblinks(cbxImpSch_DbLink.Table);
			cbxImpSch_DmpDir.ReloadData += (sender, e) => jobCreationForm.load_oracle_directories(cbxImpSch_DmpDir.Table);
			cbxImpSch_DmpDir.RefreshButtonVisible = true;
			cbxImpSch_DbLink.RefreshButtonVisible = true;

			// bincode
			XmlDocument xmldoc = new XmlDocument();
			XmlElement jobs = xmldoc.CreateElement("JobDefinitions");
			XmlElement job = xmldoc.CreateElement("JobDefinition");
			jobelm = (XmlElement) xmldoc.AppendChild(jobs).AppendChild(job);
		}

		/// <summary>
		/// Thin event adapters that pass on only what the page methods need.
		/// </summary>
		private void edtImpSch_Objs_TextChanged(object sender, EventArgs e) { DetailsChanged(sender); }
		private void ImpSch_Details_Changed(object sender, EventArgs e) { DetailsChanged(sender); }
		private void ImpSch_Map_CheckedChanged(object sender, EventArgs e) { Map_CheckedChanged(sender); }
		private void ImpSch_Map_CbxChanged(object sender, EventArgs e) { Map_CbxChanged(sender); }
		private void dgvImpSch_Map_RowEnter(object sender, DataGridViewCellEventArgs e) { Map_RowEnter(e); }
		private void dgvImpSch_Map_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) { Map_RowsRemoved(e); }
		private void dgvImpSch_Map_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) { Map_FormatDgvCell(e); }

		// helpers

		// common ctrl initializer

		private void init_cbx(MultiColumnCombobox cbx, DataTable tbl, string disp_member)
		{
			cbx.BeginUpdate();
			DataView dv = cbx.DataSource as DataView;
			if (dv != null)
				if (dv.Table == tbl) { cbx.DisplayMember = disp_member;	cbx.EndUpdate(); return; }
				else dv.Dispose();

			// Records whether the text was blank before rebinding so that the rebind does not
			// leave an auto-filled first item showing.
			bool cleartext = cbx.Text.Trim().Length == 0;
			cbx.DataSource = new DataView(tbl);
			cbx.DisplayMember = disp_member;
			if (cleartext) cbx.Text = string.Empty;
			cbx.SelectedIndex = -1;
			cbx.EndUpdate();
		}

		/// <summary>
		/// Uses each row's first column as a key; SortedList.Add throws on a duplicate key, so the
		/// source table needs unique names.
		/// </summary>
		private void load_lst_from_datatable(SortedList<string, object> lst, DataTable tbl)
		{
			lst.Clear();
			foreach (DataRow row in tbl.Rows)
				lst.Add(row.ItemArray[0].ToString(), null);
		}

		/// <summary>
		/// Refills the combo from the sorted keys and reselects the prior item if it is still
		/// present. Example: "HR" selected, new keys {APP, HR} gives index 1; if "HR" is gone, text
		/// and selection are cleared.
		/// </summary>
		private void load_cbx_from_lst(ComboBox cbx, SortedList<string, object> lst)
		{
			cbx.BeginUpdate();
			string curkey = (cbx.SelectedItem == null) ? string.Empty : cbx.SelectedItem.ToString();
			int curkeyix = -1;
			cbx.Items.Clear();
			for (int ix = 0; ix < lst.Keys.Count; ix++)
			{
				string key = lst.Keys[ix];
				if (curkey == key && curkeyix == -1) curkeyix = ix;
				cbx.Items.Add(key);
			}
			if (curkeyix >= 0) { cbx.Text = curkey; cbx.SelectedIndex = curkeyix; }
			else { cbx.Text = string.Empty; cbx.SelectedIndex = -1; }
			cbx.EndUpdate();
		}

		/// <summary>
		/// Accepts one or more word characters, $, #, . or @; "SRC.WORLD" passes, while "a b" or an
		/// empty string throws ArgumentException, which callers show in a message box.
		/// </summary>
		private static void check_link_name(string link_name)
		{
			if (!Regex.IsMatch(link_name, @"^[\w$#.@]+$"))
				throw new ArgumentException("Invalid database link name: " + link_name);
		}
		
		// jobs page implementation
		
		public void Selected()
		{
			DetailsChanged(null);
			ckbImpSch_SkipConstrErrs.Enabled = ora11g;
		}

		/// <summary>
		/// Rebuilds the job in this order: Operation, Mode, optional NetworkLink, Files,
		/// MetadataFilters, DataFilters, Parameters, MetadataRemaps. Sections with nothing to say
		/// are left out.
		/// </summary>
		public XmlElement GetXml()
		{
			jobelm.RemoveAll();
			Global.MergeNode(jobelm, "Operation", "IMPORT");
			Global.MergeNode(jobelm, "Mode", "SCHEMA");
			// NetworkLink is written only for a link source with a non-blank link name.
			if (rbImpSch_SrcLink.Checked && cbxImpSch_DbLink.Text.Trim().Length > 0)
				Global.MergeNode(jobelm, "NetworkLink", cbxImpSch_DbLink.Text);
			
			XmlElement sec = (XmlElement) jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("Files"));
			XmlElement elm;
			// A dump file entry needs both a directory and a file name.
			if (cbxImpSch_DmpDir.Text.Trim().Length > 0 && edtImpSch_DmpName.Text.Trim().Length > 0 && edtImpSch_DmpName.Text.Trim().Length > 0)
			{
				elm = (XmlElement) sec.AppendChild(sec.OwnerDocument.CreateElement("File"));
				Global.MergeNode(elm, "Directory", cbxImpSch_DmpDir.Text);
				Global.MergeNode(elm, "Name", edtImpSch_DmpName.Text);
			}
			// The log file goes to the same directory as the dump and needs that directory even
			// when importing over a link.
			if (cbxImpSch_DmpDir.Text.Trim().Length > 0 && edtImpSch_LogName.Text.Trim().Length > 0)
			{
				elm = (XmlElement) sec.AppendChild(sec.OwnerDocument.CreateElement("File"));
				Global.MergeNode(elm, "Directory", cbxImpSch_DmpDir.Text);
				Global.MergeNode(elm, "Name", edtImpSch_LogName.Text);
				Global.MergeNode(elm, "Type", "LOG_FILE");
			}
			if (!sec.HasChildNodes) jobelm.RemoveChild(sec);

			// The schema list is normalized for Data Pump; an empty result writes no metadata
			// filter.
			string schs = Tokenizer.NormalizeForDataPump(edtImpSch_Objs.Text);
			if (!string.IsNullOrEmpty(schs))
			{
				sec = (XmlElement) jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("MetadataFilters"));
				elm = (XmlElement) sec.AppendChild(sec.OwnerDocument.CreateElement("MetadataFilter"));
				Global.MergeNode(elm, "Name", "SCHEMA_LIST");
				Global.MergeNode(elm, "Value", schs);
			}

			// Rows are included by default, so only the excluded case writes a filter.
			if (!ckbImpSch_IncludeRows.Checked)
			{
				sec = (XmlElement) jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("DataFilters"));
				elm = (XmlElement) sec.AppendChild(sec.OwnerDocument.CreateElement("DataFilter"));
				Global.MergeNode(elm, "Name", "INCLUDE_ROWS");
				Global.MergeNode(elm, "Value", "false");
			}

			sec = (XmlElement) jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("Parameters"));

			if (!ckbImpSch_IncludeMetadata.Checked)
			{
				elm = (XmlElement) sec.AppendChild(sec.OwnerDocument.CreateElement("Parameter"));
				Global.MergeNode(elm, "Name", "INCLUDE_METADATA");
				Global.MergeNode(elm, "Value", "false");
			}
			if (!ckbImpSch_SkipUnusableIdxs.Checked)
			{
				elm = (XmlElement) sec.AppendChild(sec.OwnerDocument.CreateElement("Parameter"));
				Global.MergeNode(elm, "Name", "SKIP_UNUSABLE_INDEXES");
				Global.MergeNode(elm, "Value", "false");
			}

			// Checking Enabled means a checked box on a pre-11g database writes nothing.
			if (ckbImpSch_SkipConstrErrs.Enabled && ckbImpSch_SkipConstrErrs.Checked)
			{
				elm = (XmlElement)sec.AppendChild(sec.OwnerDocument.CreateElement("Parameter"));
				Global.MergeNode(elm, "Name", "DATA_OPTIONS");
				Global.MergeNode(elm, "Value", "1");
			}

			// Flashback is enabled only for a link source (see DetailsChanged), so file imports
			// never write it.
			if (ckbImpSch_FlashBack.Enabled && ckbImpSch_FlashBack.Checked)
			{
				elm = (XmlElement)sec.AppendChild(sec.OwnerDocument.CreateElement("Parameter"));
				Global.MergeNode(elm, "Name", "FLASHBACK_SCN");
				Global.MergeNode(elm, "Value", "0");
			}

			// The Default radio writes nothing. APPEND needs metadata included and SKIP needs it
			// excluded; for example, Append with metadata off yields null and no parameter.
			// REPLACE and TRUNCATE need only their radio.
			if (!rbImpSch_TE_Default.Checked)
			{
				string teact = 
					(rbImpSch_TE_Append.Checked && ckbImpSch_IncludeMetadata.Checked) ? "APPEND" :
					(rbImpSch_TE_Skip.Checked && !ckbImpSch_IncludeMetadata.Checked) ? "SKIP" :
					(rbImpSch_TE_Repl.Checked) ? "REPLACE" :
					(rbImpSch_TE_Trunc.Checked) ? "TRUNCATE" : null;
				if (teact != null)
				{
					elm = (XmlElement)sec.AppendChild(sec.OwnerDocument.CreateElement("Parameter"));
					Global.MergeNode(elm, "Name", "TABLE_EXISTS_ACTION");
					Global.MergeNode(elm, "Value", teact);
				}
			}

			// Remaps are written in list order, each with its filter name, old value and new
			// value.
			if (remaps.Count > 0)
			{
				sec = (XmlElement) jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("MetadataRemaps"));
				foreach (Remap remap in remaps)
				{
					elm = (XmlElement) sec.AppendChild(sec.OwnerDocument.CreateElement("MetadataRemap"));
					Global.MergeNode(elm, "Name", remap.FilterName);
					Global.MergeNode(elm, "OldValue", remap.OldVal);
					Global.MergeNode(elm, "NewValue", remap.NewVal);
				}
			}
			// Here sec is the MetadataRemaps section when remaps exist, otherwise Parameters, so
			// only that last section is dropped when empty.
			if (!sec.HasChildNodes) jobelm.RemoveChild(sec);
			return jobelm;
		}

		/// <summary>
		/// Clears first so any value absent from the XML falls back to the page defaults. The
		/// source, parameter and table-action controls are filled by container helpers.
		/// </summary>
		public void LoadFromXml(XmlElement parent)
		{
			Clear();
			jobCreationForm.loadxml_wzimp_source_helper(parent, rbImpSch_SrcLink, rbImpSch_SrcFile, cbxImpSch_DbLink, ckbImpSch_FlashBack, cbxImpSch_DmpDir, edtImpSch_DmpName, edtImpSch_LogName);
			
			string filter = Global.GetNodeText(parent, "MetadataFilters/MetadataFilter[Name='SCHEMA_LIST']/Value");
			edtImpSch_Objs.Text = Tokenizer.NormalizeForTextBox(filter);
			jobCreationForm.loadxml_wzimp_params_helper(parent, ckbImpSch_IncludeRows, ckbImpSch_IncludeMetadata, ckbImpSch_SkipUnusableIdxs, ckbImpSch_SkipConstrErrs);
			jobCreationForm.loadxml_wzimp_tbl_action_helper(parent, rbImpSch_TE_Default, rbImpSch_TE_Trunc, rbImpSch_TE_Repl, rbImpSch_TE_Append, rbImpSch_TE_Skip);

			// Binding is suspended while the list is refilled. Only schema and tablespace remaps
			// are read; other remap kinds in the XML are ignored.
			bsRemaps.SuspendBinding();
			bsRemaps.Clear();
			foreach (XmlNode remapnode in parent.SelectNodes("MetadataRemaps/MetadataRemap[Name='REMAP_SCHEMA' or Name='REMAP_TABLESPACE']"))
			{
				string fltname = Global.GetNodeText(remapnode, "Name"), oldval = Global.GetNodeText(remapnode, "OldValue"), newval = Global.GetNodeText(remapnode, "NewValue");
				Remap remap = new Remap(fltname, oldval, newval);
				remaps.Add(remap);
			}
			bsRemaps.ResumeBinding();
		}

		/// <summary>
		/// Resets to defaults: no source chosen, flashback checked, rows, metadata and
		/// unusable-index skipping on, constraint skipping off, default table action.
		/// </summary>
		public void Clear()
		{
			// source
			rbImpSch_SrcLink.Checked = rbImpSch_SrcFile.Checked = false;
			cbxImpSch_DbLink.ClearSelection();
			cbxImpSch_DmpDir.ClearSelection();
			edtImpSch_DmpName.Text = edtImpSch_LogName.Text = string.Empty;
			ckbImpSch_FlashBack.Checked = true;
			edtImpSch_Objs.Clear();
			btnImpSch_PickSchemas.Enabled = false;

			// params
			ckbImpSch_IncludeRows.Checked = ckbImpSch_IncludeMetadata.Checked = ckbImpSch_SkipUnusableIdxs.Checked = true;
			ckbImpSch_SkipConstrErrs.Checked = false;
			rbImpSch_TE_Trunc.Checked = rbImpSch_TE_Repl.Checked = rbImpSch_TE_Append.Checked = rbImpSch_TE_Skip.Checked = false;
			rbImpSch_TE_Default.Checked = true;

			// remaps
			handlers_enabled = false;
			rbImpSch_MapSch.Checked = true;
			cbxImpSch_MapSrc.Text = cbxImpSch_MapDst.Text = string.Empty;
			cbxImpSch_MapSrc.SelectedIndex = cbxImpSch_MapDst.SelectedIndex = -1;
			btnImpSch_MapAdd.BgrImageDisabled = Resources.Add_disabled;
			btnImpSch_MapAdd.BgrImageEnabled = Resources.Add_enabled;
			btnImpSch_MapAdd.Enabled = false;
			remaps.Clear();
			handlers_enabled = true;

			// cache
			link2tbs.Clear();
			link2usr.Clear();

			// Recomputes validity and enablement for the reset state.
			DetailsChanged(null);
		}

		public bool EvalStatus()
		{
			return true;
		}

		/// <summary>
		/// Validates first, then enables controls for the chosen source.
		/// </summary>
		public void DetailsChanged(object sender)
		{
			verify_all_details();

			cbxImpSch_DbLink.Enabled = rbImpSch_SrcLink.Checked;
			ckbImpSch_FlashBack.Enabled = rbImpSch_SrcLink.Checked;
			// Loading needs a link source and a non-blank link name.
			btnImpSch_LoadTbs.Enabled = (rbImpSch_SrcLink.Checked && cbxImpSch_DbLink.Text.Trim().Length > 0);
			edtImpSch_DmpName.Enabled = rbImpSch_SrcFile.Checked;
			// The Default label shows what the default does, which depends on whether metadata is
			// imported.
			rbImpSch_TE_Default.Text = (ckbImpSch_IncludeMetadata.Checked ? "Default (Skip)" : "Default (Append)");
			// Pick Schemas is turned on only by a successful schema load, and it is turned off
			// whenever loading becomes impossible.
			if (!btnImpSch_LoadTbs.Enabled)
				btnImpSch_PickSchemas.Enabled = false;
		}

		public bool Valid { get { return valid; } }

		// page data validation

		private bool verify_objs()
		{
			edtImpSch_Objs.TextChanged -= edtImpSch_Objs_TextChanged;
			tokens.Clear();									// save user schema values
			string s = edtImpSch_Objs.Text;
			int res = Tokenizer.Tokenize(s, tokens, edtImpSch_Objs.MarkText);
			edtImpSch_Objs.TextChanged += edtImpSch_Objs_TextChanged;
			return (res == 0);
		}

		/// <summary>
		/// Valid needs at least one schema token, rows or metadata included, a link name for a link
		/// source, and a directory plus dump name for a file source. With neither source radio
		/// checked, as after Clear, only the first two conditions apply.
		/// </summary>
		private bool verify_all_details()
		{
			bool db_link = rbImpSch_SrcLink.Checked;

			bool valid_objs = (verify_objs() && tokens.Count > 0);
			valid = (valid_objs
				&& (ckbImpSch_IncludeRows.Checked || ckbImpSch_IncludeMetadata.Checked)
				&& (!db_link || cbxImpSch_DbLink.Text.Trim().Length > 0)
				&& (!rbImpSch_SrcFile.Checked || cbxImpSch_DmpDir.Text.Trim().Length > 0)
				&& (!rbImpSch_SrcFile.Checked || edtImpSch_DmpName.Text.Trim().Length > 0));
			jobCreationForm.btnDone.Enabled = valid;
			return valid;
		}

		// globals

		private DataTable get_tablespaces_ds(string link_name)
		{
			DataTable dest;
			if (link2tbs.TryGetValue(link_name, out dest)) return dest;

			dest = new DataTable("Tbs");
			dest.Columns.Add("Name");
			dest.Columns.Add("Status");

			OracleConnection conn = jobCreationForm.conn;
			if (conn == null || (conn.State & ConnectionState.Open) != ConnectionState.Open)
				return dest;

			OracleCommand q = null;
			OracleDataReader qres = null;
			try
			{
				check_link_name(link_name);
				// The link name is placed into the SQL text by string.Format, which is why it is
				// validated just above.
				q = new OracleCommand(string.Format(sqlGetLnkTbs, link_name), conn);
				qres = q.ExecuteReader();
				dest.Rows.Clear();
				while (qres.Read())
				{
					string tb_name = qres.GetString(0);
					string status = qres.GetString(1);
					dest.Rows.Add(tb_name, status);
				}
			}
			finally { if (q != null) q.Dispose(); if (qres != null) qres.Dispose(); }	// ensure cleanup, no catch as we display in the main thread
			link2tbs.Add(link_name, dest);
			return dest;
		}

		/// <summary>
		/// Same pattern as get_tablespaces_ds, using the source database's schema query with "@"
		/// plus the link name as its format argument.
		/// </summary>
		private DataTable get_schemas_ds(string link_name)
		{
			DataTable dest;
			if (link2usr.TryGetValue(link_name, out dest)) return dest;

			dest = new DataTable("Schemas");
			dest.Columns.Add("Schema");

			OracleConnection conn = jobCreationForm.conn;
			if (conn == null || (conn.State & ConnectionState.Open) != ConnectionState.Open)
				return dest;

			OracleCommand q = null;
			OracleDataReader qres = null;
			try
			{
				check_link_name(link_name);
				q = new OracleCommand(string.Format(Global.SrcDatabase.API.SqlGetSchemas, '@' + link_name), conn);
				qres = q.ExecuteReader();
				dest.Rows.Clear();
				while (qres.Read())
				{
					string scname = qres.GetString(0);
					dest.Rows.Add(scname);
				}
			}
			finally { if (q != null) q.Dispose(); if (qres != null) qres.Dispose(); }	// ensure cleanup, no catch as we display in the main thread
			link2usr.Add(link_name, dest);
			return dest;
		}

		// tab handlers
		
		internal void btnImpSch_LoadTbs_Click()
		{
			jobCreationForm.Cursor = Cursors.WaitCursor;
			string link_name = cbxImpSch_DbLink.Text.Trim();
			DataTable ds = null;
			try
			{
				ds = get_schemas_ds(link_name);
			}
			catch (Exception ex)
			{
				jobCreationForm.Cursor = Cursors.Default;
				string mbtext = ex.Message;
				if (ex.InnerException != null) mbtext += '\n' + ex.InnerException.Message;
				MessageBox.Show(mbtext, "Couldn't get " + link_name + " schemas");
				return;
			}

			tblSchSrc = ds;

			// A successful schema load is what enables the pick dialog.
			btnImpSch_PickSchemas.Enabled = true;
			try
			{
				ds = get_tablespaces_ds(link_name);
			}
			catch (Exception ex)
			{
				jobCreationForm.Cursor = Cursors.Default;
				string mbtext = ex.Message;
				if (ex.InnerException != null) mbtext += '\n' + ex.InnerException.Message;
				MessageBox.Show(mbtext, "Couldn't get " + link_name + " tablespaces");
				return;
			}

			// Remote tablespaces become the remap source list for tablespace mode.
			load_lst_from_datatable(lstTbsSrc, ds);
			map_assign_cur_tables();

			jobCreationForm.Cursor = Cursors.Default;
			// Flashes the button green for 300 ms as confirmation; Refresh forces a repaint
			// because Sleep blocks the UI thread.
			Color color = btnImpSch_LoadTbs.ForeColor;
			btnImpSch_LoadTbs.ForeColor = Color.Green;
			btnImpSch_LoadTbs.Refresh();
			System.Threading.Thread.Sleep(300);
			btnImpSch_LoadTbs.ForeColor = color;
			btnImpSch_LoadTbs.Refresh();
		}

		// remaps
		
		private void map_assign_cur_tables()
		{
			if (rbImpSch_MapSch.Checked)
			{
				load_cbx_from_lst(cbxImpSch_MapSrc, tokens);
				load_cbx_from_lst(cbxImpSch_MapDst, lstSchDst);
			}
			else if (rbImpSch_MapTbs.Checked)
			{
				load_cbx_from_lst(cbxImpSch_MapSrc, lstTbsSrc);
				load_cbx_from_lst(cbxImpSch_MapDst, lstTbsDst);
			}
		}

		/// <summary>
		/// Recomputes the Add button from the current combo texts.
		/// </summary>
		private void map_enable_add_button()
		{
			Map_CbxChanged(null);
		}

		/// <summary>
		/// Both radios raise CheckedChanged on a switch, so this runs twice; each run reloads from
		/// the now-current mode.
		/// </summary>
		internal void Map_CheckedChanged(object sender)
		{
			if (!handlers_enabled) return;
			if (rbImpSch_MapSch.Checked || rbImpSch_MapTbs.Checked)
			{
				map_assign_cur_tables();
				map_enable_add_button();
			}
		}

		/// <summary>
		/// Linear search returning the first remap with this filter and source value, or null.
		/// </summary>
		private Remap find_remap(string flt_name, string src_val)
		{
			foreach (Remap remap in remaps)
				if (remap.FilterName == flt_name && remap.OldVal == src_val)
					return remap;
			return null;
		}

		/// <summary>
		/// Disables the button when no mode is chosen or either text is blank. An existing remap
		/// for the source switches the icon to Modify. Example: HR→HR2 exists and the combos show
		/// HR/HR2, so the button stays disabled; changing the target to HR3 enables it.
		/// </summary>
		internal void Map_CbxChanged(object sender)
		{
			if (!handlers_enabled) return;
			if (!(rbImpSch_MapSch.Checked || rbImpSch_MapTbs.Checked) || cbxImpSch_MapSrc.Text.Trim().Length == 0 || cbxImpSch_MapDst.Text.Trim().Length == 0)
			{
				btnImpSch_MapAdd.Enabled = false;
				return;
			}

			string flt_name = rbImpSch_MapSch.Checked ? "REMAP_SCHEMA" : "REMAP_TABLESPACE";
			string src_val = cbxImpSch_MapSrc.Text.Trim();
			string dst_val = cbxImpSch_MapDst.Text.Trim();

			Remap remap = find_remap(flt_name, src_val);
			bool exists = (remap != null);
			bool noupdate = exists && remap.NewVal == dst_val;

			if (exists)
			{
				btnImpSch_MapAdd.BgrImageDisabled = Resources.Modify_disabled;
				btnImpSch_MapAdd.BgrImageEnabled = Resources.Modify_enabled;
			}
			else
			{
				btnImpSch_MapAdd.BgrImageDisabled = Resources.Add_disabled;
				btnImpSch_MapAdd.BgrImageEnabled = Resources.Add_enabled;
			}
			btnImpSch_MapAdd.Enabled = !noupdate;
		}

		/// <summary>
		/// Appends a new remap, or retargets the existing one for the same filter and source.
		/// </summary>
		internal void Map_AddClicked()
		{
			string flt_name = rbImpSch_MapSch.Checked ? "REMAP_SCHEMA" : "REMAP_TABLESPACE";
			string src_val = cbxImpSch_MapSrc.Text.Trim();
			string dst_val = cbxImpSch_MapDst.Text.Trim();

			Remap remap = find_remap(flt_name, src_val);
			if (remap == null)
				remaps.Add(new Remap(flt_name, src_val, dst_val));
			else
			{
				remap.NewVal = dst_val;
				// Refreshes the binding source's current item so the grid redraws, then
				// re-evaluates the button, which now disables because the values match.
				bsRemaps.ResetCurrentItem();
				map_enable_add_button();
			}
		}

		/// <summary>
		/// Column 0 shows a readable kind: REMAP_SCHEMA gives "Schema", and any other filter gives
		/// "Tablespace". The bounds check skips rows outside the list.
		/// </summary>
		internal void Map_FormatDgvCell(DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex >= 0 && e.RowIndex < remaps.Count && e.ColumnIndex == 0)
			{
				Remap remap = (Remap) bsRemaps[e.RowIndex];
				e.Value = (remap.FilterName == "REMAP_SCHEMA") ? "Schema" : "Tablespace";
			}
		}

		/// <summary>
		/// Handlers are off while the radio and combos are set from the selected row. If the row's
		/// kind differs from the current mode, the mode switches and the lists reload before the
		/// values are filled in.
		/// </summary>
		internal void Map_RowEnter(DataGridViewCellEventArgs e)
		{
			handlers_enabled = false;
			string flt_name = rbImpSch_MapSch.Checked ? "REMAP_SCHEMA" : "REMAP_TABLESPACE";
			Remap remap = (Remap) dgvImpSch_Map.Rows[e.RowIndex].DataBoundItem;
			if (remap.FilterName != flt_name)
			{
				if (remap.FilterName == "REMAP_SCHEMA")
					rbImpSch_MapSch.Checked = true;
				else
					rbImpSch_MapTbs.Checked = true;
				map_assign_cur_tables();
			}
			cbxImpSch_MapSrc.Text = remap.OldVal;
			cbxImpSch_MapDst.Text = remap.NewVal;
			handlers_enabled = true;
		}

		internal void Map_RowsRemoved(DataGridViewRowsRemovedEventArgs e)
		{
		}
		
		// data pump

		internal void PickSchemas()
		{
			Tokenizer.Tokenize(edtImpSch_Objs.Text, tokens);
			DataTable schema_list;
			try
			{
				schema_list = get_schemas_ds(cbxImpSch_DbLink.Text.Trim());
			}
			catch (Exception ex)
			{
				string mbtext = ex.Message;
				if (ex.InnerException != null) mbtext += '\n' + ex.InnerException.Message;
				MessageBox.Show(mbtext, "Couldn't get " + cbxImpSch_DbLink.Text.Trim() + " schemas");
				return;
			}
			jobCreationForm.listViewForm.Show("Schemas", schema_list, tokens);
			if (jobCreationForm.listViewForm.dialogResult == DialogResult.OK)
			{
				// On OK the text is rebuilt from tokens; setting it fires TextChanged, which
				// revalidates the page.
				edtImpSch_Objs.Text = Tokenizer.ObjListAsString(tokens);
				load_cbx_from_lst(cbxImpSch_MapSrc, tokens);
			}
			// Returns focus to the container form after the dialog.
			jobCreationForm.Activate();
		}

		/// <summary>
		/// Modified reflects user edits; the source combo is refreshed only in schema mode, where
		/// it lists the typed schemas.
		/// </summary>
		internal void Objs_Leave()
		{
			if (edtImpSch_Objs.Modified && rbImpSch_MapSch.Checked)
				load_cbx_from_lst(cbxImpSch_MapSrc, tokens);
		}
	}
}
