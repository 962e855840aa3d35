/*
 * Builds the job creation form: a navigation tree beside a stack of tab pages, above a bottom
 * button bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Devart.Data.Oracle;
using System.Windows.Forms;

namespace BelviRo {
	partial class JobCreationForm : Form {
		/// <summary>
		/// Layout is suspended while properties are set, and setup continues in
		/// InitializeComponentPart2 through InitializeComponentPart6, in order.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Export Tables");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Import Tables");
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Export Schemas");
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Import Schemas");
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Quick job creation", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Operation and mode");
			System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Job details");
			System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Files");
			System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Object filters");
			System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Data filters");
			System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Data remaps");
			System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Metadata remaps");
			System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Transforms");
			System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Parameters");
			System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Encryption");
			System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Work distribution");
			System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Consistency issues");
			System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Detailed job creation       ", new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18});
			System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Command line");
			System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("JobElm.xml");
			System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Debug");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelviRo.JobCreationForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.trvJobCreationItems = new System.Windows.Forms.TreeView();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnSaveFileAs = new ZenriLia.ImageButton();
			this.btnSaveFile = new ZenriLia.ImageButton();
			this.btnOpenFile = new ZenriLia.ImageButton();
			this.btnErrIndicator = new ZenriLia.RoundButton();
			this.btnClearEverything = new System.Windows.Forms.Button();
			this.wizPages = new ZenriLia.WizTabControl();
			this.pgOperations = new System.Windows.Forms.TabPage();
			this.gbxCompatibility = new System.Windows.Forms.GroupBox();
			this.rbCompat_1102 = new System.Windows.Forms.RadioButton();
			this.rbCompat_1001 = new System.Windows.Forms.RadioButton();
			this.rbCompat_1002 = new System.Windows.Forms.RadioButton();
			this.rbCompat_1101 = new System.Windows.Forms.RadioButton();
			this.label52 = new System.Windows.Forms.Label();
			this.gbxMode = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.rbMode_TTS = new System.Windows.Forms.RadioButton();
			this.rbMode_Full = new System.Windows.Forms.RadioButton();
			this.rbMode_Tbs = new System.Windows.Forms.RadioButton();
			this.rbMode_Schemas = new System.Windows.Forms.RadioButton();
			this.rbMode_Tables = new System.Windows.Forms.RadioButton();
			this.gbxOperation = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.rbOperation_SqlFile = new System.Windows.Forms.RadioButton();
			this.rbOperation_Export = new System.Windows.Forms.RadioButton();
			this.rbOperation_Import = new System.Windows.Forms.RadioButton();
			this.pgDetails = new System.Windows.Forms.TabPage();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.edtLogEntry = new System.Windows.Forms.TextBox();
			this.gbxOraAppEdition = new System.Windows.Forms.GroupBox();
			this.label98 = new System.Windows.Forms.Label();
			this.label96 = new System.Windows.Forms.Label();
			this.cbxTgtOraAppEdition = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.label97 = new System.Windows.Forms.Label();
			this.cbxSrcOraAppEdition = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.label63 = new System.Windows.Forms.Label();
			this.cbxCompressData = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.cbxCompressMetadata = new System.Windows.Forms.CheckBox();
			this.edtVersion = new System.Windows.Forms.TextBox();
			this.cbxNetworkLink = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.edtJobName = new System.Windows.Forms.TextBox();
			this.pgFiles = new System.Windows.Forms.TabPage();
			this.splDataFileGrid = new System.Windows.Forms.SplitContainer();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnNewDirCancel = new System.Windows.Forms.Button();
			this.btnNewDirCreate = new System.Windows.Forms.Button();
			this.edtNewDirPath = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.edtNewDirName = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.dgvDataFiles = new System.Windows.Forms.DataGridView();
			this.dgvDataFiles_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDataFiles_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDataFiles_DirName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDataFiles_MaxSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDataFiles_Reuse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bsDataFiles = new System.Windows.Forms.BindingSource(this.components);
			this.pnlDataFileOps = new System.Windows.Forms.Panel();
			this.gbxDataFile = new System.Windows.Forms.GroupBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.ckbDataFileReuse = new System.Windows.Forms.CheckBox();
			this.edtDataFileSize = new System.Windows.Forms.TextBox();
			this.lblDataFileSize = new System.Windows.Forms.Label();
			this.cbxDataFileDir = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.edtDataFileName = new System.Windows.Forms.TextBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.rbDataFile_Sql = new System.Windows.Forms.RadioButton();
			this.rbDataFile_Log = new System.Windows.Forms.RadioButton();
			this.rbDataFile_Dmp = new System.Windows.Forms.RadioButton();
			this.panel7 = new System.Windows.Forms.Panel();
			this.btnDataFileRecheck = new System.Windows.Forms.Button();
			this.btnDataFileClearAll = new System.Windows.Forms.Button();
			this.btnNewDirShow = new System.Windows.Forms.Button();
			this.btnDataFileClear = new System.Windows.Forms.Button();
			this.btnDataFileAdd = new System.Windows.Forms.Button();
			this.pgMdFilter = new System.Windows.Forms.TabPage();
			this.splitContainer5 = new System.Windows.Forms.SplitContainer();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblMdFilterErrs = new System.Windows.Forms.Label();
			this.btnMdFilter_Undo = new System.Windows.Forms.Button();
			this.btnMdFilter_Pick = new ZenriLia.ImageButton();
			this.btnMdFilter_GenText = new System.Windows.Forms.Button();
			this.btnMdFilter_Clear = new ZenriLia.ImageButton();
			this.btnMdFilter_Add = new ZenriLia.ImageButton();
			this.cbxMdFilter_ObjTypes = new ZenriLia.MultiColumnCombobox();
			this.lblMdFilter_ObjTypes = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.edtMdFilter_Objects = new ZenriLia.TextBoxForList();
			this.cbxMdFilter_Names = new ZenriLia.MultiColumnCombobox();
			this.lblMdFilterHint = new System.Windows.Forms.Label();
			this.splitContainer7 = new System.Windows.Forms.SplitContainer();
			this.dgvMdFilter = new System.Windows.Forms.DataGridView();
			this.dgvMdFilter_FltName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvMdFilter_ObjList = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvMdFilter_ObjType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsMetaFilters = new System.Windows.Forms.BindingSource(this.components);
			this.rtbMdFilter = new System.Windows.Forms.RichTextBox();
			this.panel9 = new System.Windows.Forms.Panel();
			this.cbxMdFilter_ItemizedOutput = new System.Windows.Forms.CheckBox();
			this.pgDtFilter = new System.Windows.Forms.TabPage();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.btndtFilter_Clear = new System.Windows.Forms.Button();
			this.btnDtFilter_Add = new System.Windows.Forms.Button();
			this.edtDtFilter_Val = new ZenriLia.TextBoxForList();
			this.edtDtFilter_SamplePcnt = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.edtDtFilter_PartExpr = new System.Windows.Forms.TextBox();
			this.lblDtFilter_Value = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.edtDtFilter_Table = new System.Windows.Forms.TextBox();
			this.label47 = new System.Windows.Forms.Label();
			this.edtDtFilter_Schema = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.cbxDtFilter_Names = new System.Windows.Forms.ComboBox();
			this.dgvDtFilter = new System.Windows.Forms.DataGridView();
			this.dgvDtFilter_FilterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDtFilter_ObjSchema = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDtFilter_ObjTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDtFilter_ObjValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsDataFilters = new System.Windows.Forms.BindingSource(this.components);
			this.pgDtRemap = new System.Windows.Forms.TabPage();
			this.panel12 = new System.Windows.Forms.Panel();
			this.dgvDtRemap = new System.Windows.Forms.DataGridView();
			this.dgvDtRemap_FilterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDtRemap_ColSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvDtRemap_FuncSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsDataRemaps = new System.Windows.Forms.BindingSource(this.components);
			this.pnlPgDtRemap_Controls = new System.Windows.Forms.Panel();
			this.btnDtRemap_Clear = new System.Windows.Forms.Button();
			this.btnDtRemap_Add = new System.Windows.Forms.Button();
			this.edtPgDtRemap_FncName = new System.Windows.Forms.TextBox();
			this.edtPgDtRemap_FncPackage = new System.Windows.Forms.TextBox();
			this.edtPgDtRemap_FncSchema = new System.Windows.Forms.TextBox();
			this.label62 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.edtPgDtRemap_ColSchema = new System.Windows.Forms.TextBox();
			this.edtPgDtRemap_ColName = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.edtPgDtRemap_ColTable = new System.Windows.Forms.TextBox();
			this.label54 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.pgMdRemap = new System.Windows.Forms.TabPage();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.btnMdRemap_Clear = new System.Windows.Forms.Button();
			this.btnMdRemap_Add = new System.Windows.Forms.Button();
			this.edtMdRemap_New = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.edtMdRemap_Old = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.cbxMdRemap_ObjTypes = new ZenriLia.MultiColumnCombobox();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.cbxMdRemap_Names = new System.Windows.Forms.ComboBox();
			this.lblMdRemap_Disabled = new System.Windows.Forms.Label();
			this.dgvMdRemap = new System.Windows.Forms.DataGridView();
			this.dgvMdRemap_FilterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvMdRemap_OldVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvMdRemap_NewVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvMdRemap_ObjType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsMetaRemaps = new System.Windows.Forms.BindingSource(this.components);
			this.pgMdTransf = new System.Windows.Forms.TabPage();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pnlMdTransf_OID = new System.Windows.Forms.Panel();
			this.label39 = new System.Windows.Forms.Label();
			this.btnMdTransf_OID_Clear = new System.Windows.Forms.Button();
			this.ckxMdTransf_OID = new System.Windows.Forms.CheckBox();
			this.btnMdTransf_OID_Add = new System.Windows.Forms.Button();
			this.label40 = new System.Windows.Forms.Label();
			this.cbxMdTransf_OID = new ZenriLia.MultiColumnCombobox();
			this.label41 = new System.Windows.Forms.Label();
			this.pnlMdTransf_Storage = new System.Windows.Forms.Panel();
			this.label33 = new System.Windows.Forms.Label();
			this.btnMdTransf_Storage_Clear = new System.Windows.Forms.Button();
			this.ckxMdTransf_Storage = new System.Windows.Forms.CheckBox();
			this.btnMdTransf_Storage_Add = new System.Windows.Forms.Button();
			this.label34 = new System.Windows.Forms.Label();
			this.cbxMdTransf_Storage = new ZenriLia.MultiColumnCombobox();
			this.label35 = new System.Windows.Forms.Label();
			this.pnlMdTransf_PctSpace = new System.Windows.Forms.Panel();
			this.btnMdTransf_PctSpace_Clear = new System.Windows.Forms.Button();
			this.btnMdTransf_PctSpace_Add = new System.Windows.Forms.Button();
			this.cbxMdTransf_PctSpace = new ZenriLia.MultiColumnCombobox();
			this.label29 = new System.Windows.Forms.Label();
			this.edtMdTransf_PctSpace = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.pnlMdTransf_SegAttr = new System.Windows.Forms.Panel();
			this.label32 = new System.Windows.Forms.Label();
			this.btnMdTransf_SegAttr_Clear = new System.Windows.Forms.Button();
			this.ckxMdTransf_SegAttr = new System.Windows.Forms.CheckBox();
			this.btnMdTransf_SegAttr_Add = new System.Windows.Forms.Button();
			this.label30 = new System.Windows.Forms.Label();
			this.cbxMdTransf_SegAttr = new ZenriLia.MultiColumnCombobox();
			this.label31 = new System.Windows.Forms.Label();
			this.panel13 = new System.Windows.Forms.Panel();
			this.label45 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.dgvMdTransf = new System.Windows.Forms.DataGridView();
			this.dgvMdTransf_FilterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvMdTransf_ObjVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvMdTransf_ObjType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsMetaTransfs = new System.Windows.Forms.BindingSource(this.components);
			this.pgParams = new System.Windows.Forms.TabPage();
			this.panel10 = new System.Windows.Forms.Panel();
			this.gbxParams_DataOpts = new System.Windows.Forms.GroupBox();
			this.ckbParams_NoAppendHint = new System.Windows.Forms.CheckBox();
			this.rbParams_PartOpts_Default = new System.Windows.Forms.RadioButton();
			this.rbParams_PartOpts_Departition = new System.Windows.Forms.RadioButton();
			this.rbParams_PartOpts_Merge = new System.Windows.Forms.RadioButton();
			this.rbParams_PartOpts_None = new System.Windows.Forms.RadioButton();
			this.label64 = new System.Windows.Forms.Label();
			this.ckbParams_XmlAsClob = new System.Windows.Forms.CheckBox();
			this.ckbParams_SkipConstrErrs = new System.Windows.Forms.CheckBox();
			this.gbxParams_TTS = new System.Windows.Forms.GroupBox();
			this.ckbParams_TTS_Always = new System.Windows.Forms.CheckBox();
			this.label59 = new System.Windows.Forms.Label();
			this.ckbParams_TTS_FullCheck = new System.Windows.Forms.CheckBox();
			this.label58 = new System.Windows.Forms.Label();
			this.edtParams_DataFile = new System.Windows.Forms.TextBox();
			this.dgvParamsDataFiles = new System.Windows.Forms.DataGridView();
			this.pgParams_DataFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsParamsDataFiles = new System.Windows.Forms.BindingSource(this.components);
			this.btnParams_DataFile_Add = new System.Windows.Forms.Button();
			this.gbxParams_Meta = new System.Windows.Forms.GroupBox();
			this.lblParams_TblExists_Default = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.rbParams_TblExists_Skip = new System.Windows.Forms.RadioButton();
			this.ckbParams_InclMetaData = new System.Windows.Forms.CheckBox();
			this.rbParams_TblExists_Append = new System.Windows.Forms.RadioButton();
			this.ckbParams_UserMeta = new System.Windows.Forms.CheckBox();
			this.rbParams_TblExists_Replace = new System.Windows.Forms.RadioButton();
			this.ckbParams_SkipUnusableIdxs = new System.Windows.Forms.CheckBox();
			this.rbParams_TblExists_Truncate = new System.Windows.Forms.RadioButton();
			this.label57 = new System.Windows.Forms.Label();
			this.ckbParams_ReuseFiles = new System.Windows.Forms.CheckBox();
			this.gbxParams_Fb = new System.Windows.Forms.GroupBox();
			this.btnParams_FbClear = new System.Windows.Forms.Button();
			this.label51 = new System.Windows.Forms.Label();
			this.edtParams_FbTS_Fmt = new System.Windows.Forms.TextBox();
			this.btnParams_FbGet = new System.Windows.Forms.Button();
			this.btnParams_FbNow = new System.Windows.Forms.Button();
			this.rbParams_FbTS = new System.Windows.Forms.RadioButton();
			this.rbParams_FbSCN = new System.Windows.Forms.RadioButton();
			this.edtParams_FbSCN = new System.Windows.Forms.TextBox();
			this.edtParams_FbTS_Val = new System.Windows.Forms.TextBox();
			this.gbxParams_Est = new System.Windows.Forms.GroupBox();
			this.rbParams_EstStats = new System.Windows.Forms.RadioButton();
			this.rbParams_EstBlocks = new System.Windows.Forms.RadioButton();
			this.ckbParams_EstOnly = new System.Windows.Forms.CheckBox();
			this.label50 = new System.Windows.Forms.Label();
			this.pgEncrypt = new System.Windows.Forms.TabPage();
			this.gbxEncrypt_Mode = new System.Windows.Forms.GroupBox();
			this.rbEncrypt_Mode_Default = new System.Windows.Forms.RadioButton();
			this.label68 = new System.Windows.Forms.Label();
			this.rbEncrypt_Mode_Trans = new System.Windows.Forms.RadioButton();
			this.rbEncrypt_Mode_Dual = new System.Windows.Forms.RadioButton();
			this.rbEncrypt_Mode_Passwd = new System.Windows.Forms.RadioButton();
			this.gbxEncrypt_Alg = new System.Windows.Forms.GroupBox();
			this.label67 = new System.Windows.Forms.Label();
			this.rbEncrypt_Alg_AES256 = new System.Windows.Forms.RadioButton();
			this.rbEncrypt_Alg_AES192 = new System.Windows.Forms.RadioButton();
			this.rbEncrypt_Alg_AES128 = new System.Windows.Forms.RadioButton();
			this.gbxEncrypt_Enc = new System.Windows.Forms.GroupBox();
			this.label66 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.edtEncrypt_Passwd = new System.Windows.Forms.TextBox();
			this.rbEncrypt_Enc_All = new System.Windows.Forms.RadioButton();
			this.rbEncrypt_Enc_Meta = new System.Windows.Forms.RadioButton();
			this.rbEncrypt_Enc_Data = new System.Windows.Forms.RadioButton();
			this.rbEncrypt_Enc_Cols = new System.Windows.Forms.RadioButton();
			this.rbEncrypt_Enc_Default = new System.Windows.Forms.RadioButton();
			this.rbEncrypt_Enc_None = new System.Windows.Forms.RadioButton();
			this.pgCluster = new System.Windows.Forms.TabPage();
			this.label18 = new System.Windows.Forms.Label();
			this.clbClust_ServiceInstances = new System.Windows.Forms.CheckedListBox();
			this.label100 = new System.Windows.Forms.Label();
			this.label99 = new System.Windows.Forms.Label();
			this.ckbClust_UseRAC = new System.Windows.Forms.CheckBox();
			this.mbxClust_ServiceName = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.label1 = new System.Windows.Forms.Label();
			this.edtClust_ParallelDegree = new System.Windows.Forms.NumericUpDown();
			this.pgTrace = new System.Windows.Forms.TabPage();
			this.ckbTrace_ShadowAPI = new System.Windows.Forms.CheckBox();
			this.btnTrace_SelectNone = new System.Windows.Forms.Button();
			this.btnTrace_SelectAll = new System.Windows.Forms.Button();
			this.horizontalLine3 = new ZenriLia.HorizontalLine();
			this.label104 = new System.Windows.Forms.Label();
			this.lblTrace_MaxDumpSz = new System.Windows.Forms.Label();
			this.lblTrace_HasFullRole = new System.Windows.Forms.Label();
			this.ckbTrace_Metrics = new System.Windows.Forms.CheckBox();
			this.lblTrace_nah = new System.Windows.Forms.Label();
			this.label103 = new System.Windows.Forms.Label();
			this.horizontalLine2 = new ZenriLia.HorizontalLine();
			this.ckbTrace_MetadataPkg = new System.Windows.Forms.CheckBox();
			this.ckbTrace_DataPkg = new System.Windows.Forms.CheckBox();
			this.ckbTrace_QueueSvc = new System.Windows.Forms.CheckBox();
			this.ckbTrace_FileMgr = new System.Windows.Forms.CheckBox();
			this.ckbTrace_ProcessSvc = new System.Windows.Forms.CheckBox();
			this.ckbTrace_FixedTable = new System.Windows.Forms.CheckBox();
			this.horizontalLine1 = new ZenriLia.HorizontalLine();
			this.ckbTrace_Workers = new System.Windows.Forms.CheckBox();
			this.label102 = new System.Windows.Forms.Label();
			this.ckbTrace_MCP = new System.Windows.Forms.CheckBox();
			this.pgConsist = new System.Windows.Forms.TabPage();
			this.dgvConsist = new System.Windows.Forms.DataGridView();
			this.param1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.param2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsConsistency = new System.Windows.Forms.BindingSource(this.components);
			this.pgCmdLine = new System.Windows.Forms.TabPage();
			this.rtbCmdLine = new ZenriLia.RichTextBoxWithReturnKey();
			this.panel8 = new System.Windows.Forms.Panel();
			this.label101 = new System.Windows.Forms.Label();
			this.btnCopyOsCmdToClipboard = new System.Windows.Forms.Button();
			this.pgJobElm = new System.Windows.Forms.TabPage();
			this.edtJobElm = new System.Windows.Forms.TextBox();
			this.pgWzExpTables = new System.Windows.Forms.TabPage();
			this.btnExpTbl_Clear = new System.Windows.Forms.Button();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.btnExpTbl_PickTables = new ZenriLia.ImageButton();
			this.label69 = new System.Windows.Forms.Label();
			this.cbxExpTbl_Schema = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.label72 = new System.Windows.Forms.Label();
			this.edtExpTbl_Objs = new ZenriLia.TextBoxForList();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.ckbExpTbl_FlashBack = new System.Windows.Forms.CheckBox();
			this.ckbExpTbl_CmprsData = new System.Windows.Forms.CheckBox();
			this.ckbExpTbl_EstOnly = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.cbxExpTbl_DmpDir = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.label70 = new System.Windows.Forms.Label();
			this.label71 = new System.Windows.Forms.Label();
			this.label73 = new System.Windows.Forms.Label();
			this.edtExpTbl_LogName = new System.Windows.Forms.TextBox();
			this.edtExpTbl_DmpName = new System.Windows.Forms.TextBox();
			this.btnExpTbl_Copy = new System.Windows.Forms.Button();
			this.pgWzImpTables = new System.Windows.Forms.TabPage();
			this.btnImpTbl_Copy = new System.Windows.Forms.Button();
			this.btnImpTbl_Clear = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.rbImpTbl_TE_Default = new System.Windows.Forms.RadioButton();
			this.rbImpTbl_TE_Trunc = new System.Windows.Forms.RadioButton();
			this.rbImpTbl_TE_Repl = new System.Windows.Forms.RadioButton();
			this.rbImpTbl_TE_Append = new System.Windows.Forms.RadioButton();
			this.rbImpTbl_TE_Skip = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.btnImpTbl_PickTables = new ZenriLia.ImageButton();
			this.label81 = new System.Windows.Forms.Label();
			this.label78 = new System.Windows.Forms.Label();
			this.cbxImpTbl_Schema = new ZenriLia.MultiColumnCombobox();
			this.label75 = new System.Windows.Forms.Label();
			this.label74 = new System.Windows.Forms.Label();
			this.cbxImpTbl_NewSchema = new ZenriLia.MultiColumnCombobox();
			this.edtImpTbl_Objs = new ZenriLia.TextBoxForList();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ckbImpTbl_SkipConstrErrs = new System.Windows.Forms.CheckBox();
			this.ckbImpTbl_IncludeRows = new System.Windows.Forms.CheckBox();
			this.ckbImpTbl_SkipUnusableIdxs = new System.Windows.Forms.CheckBox();
			this.ckbImpTbl_IncludeMetadata = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cbxImpTbl_TbsSrc1 = new ZenriLia.MultiColumnCombobox();
			this.label88 = new System.Windows.Forms.Label();
			this.label80 = new System.Windows.Forms.Label();
			this.label87 = new System.Windows.Forms.Label();
			this.cbxImpTbl_TbsDst1 = new ZenriLia.MultiColumnCombobox();
			this.label86 = new System.Windows.Forms.Label();
			this.cbxImpTbl_TbsSrc2 = new ZenriLia.MultiColumnCombobox();
			this.label85 = new System.Windows.Forms.Label();
			this.label82 = new System.Windows.Forms.Label();
			this.cbxImpTbl_TbsDst4 = new ZenriLia.MultiColumnCombobox();
			this.cbxImpTbl_TbsDst2 = new ZenriLia.MultiColumnCombobox();
			this.label84 = new System.Windows.Forms.Label();
			this.cbxImpTbl_TbsSrc3 = new ZenriLia.MultiColumnCombobox();
			this.cbxImpTbl_TbsSrc4 = new ZenriLia.MultiColumnCombobox();
			this.label83 = new System.Windows.Forms.Label();
			this.cbxImpTbl_TbsDst3 = new ZenriLia.MultiColumnCombobox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnImpTbl_LoadTbs = new System.Windows.Forms.Button();
			this.edtImpTbl_LogName = new System.Windows.Forms.TextBox();
			this.label79 = new System.Windows.Forms.Label();
			this.ckbImpTbl_FlashBack = new System.Windows.Forms.CheckBox();
			this.cbxImpTbl_DbLink = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.rbImpTbl_SrcFile = new System.Windows.Forms.RadioButton();
			this.rbImpTbl_SrcLink = new System.Windows.Forms.RadioButton();
			this.label77 = new System.Windows.Forms.Label();
			this.cbxImpTbl_DmpDir = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.edtImpTbl_DmpName = new System.Windows.Forms.TextBox();
			this.label76 = new System.Windows.Forms.Label();
			this.pgWzExpSchemas = new System.Windows.Forms.TabPage();
			this.btnExpSch_Clear = new System.Windows.Forms.Button();
			this.btnExpSch_Copy = new System.Windows.Forms.Button();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.ckbExpSch_XJob = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XSeq = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XGrant = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XUser = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XStats = new System.Windows.Forms.CheckBox();
			this.btnExpSch_CkbInv = new System.Windows.Forms.Button();
			this.btnExpSch_CkbNon = new System.Windows.Forms.Button();
			this.btnExpSch_CkbAll = new System.Windows.Forms.Button();
			this.ckbExpSch_XDbLnk = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XView = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XSyn = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XType = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XMvLog = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XMView = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XIndex = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XTrig = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XTable = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XProc = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XPkg = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XFunc = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XConsAll = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XConsRef = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_XCluster = new System.Windows.Forms.CheckBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.btnExpSch_PickSchemas = new ZenriLia.ImageButton();
			this.edtExpSch_Objs = new ZenriLia.TextBoxForList();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.ckbExpSch_FlashBack = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_CmprsData = new System.Windows.Forms.CheckBox();
			this.ckbExpSch_EstOnly = new System.Windows.Forms.CheckBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.cbxExpSch_DmpDir = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.label91 = new System.Windows.Forms.Label();
			this.label92 = new System.Windows.Forms.Label();
			this.label93 = new System.Windows.Forms.Label();
			this.edtExpSch_LogName = new System.Windows.Forms.TextBox();
			this.edtExpSch_DmpName = new System.Windows.Forms.TextBox();
			this.pgWzImpSchemas = new System.Windows.Forms.TabPage();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.dgvImpSch_Map = new System.Windows.Forms.DataGridView();
			this.dgvImpSch_Map_FilterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvImpSch_Map_OldVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvImpSch_Map_NewVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnImpSch_MapAdd = new ZenriLia.ImageButton();
			this.cbxImpSch_MapDst = new System.Windows.Forms.ComboBox();
			this.label95 = new System.Windows.Forms.Label();
			this.cbxImpSch_MapSrc = new System.Windows.Forms.ComboBox();
			this.rbImpSch_MapTbs = new System.Windows.Forms.RadioButton();
			this.rbImpSch_MapSch = new System.Windows.Forms.RadioButton();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.btnImpSch_PickSchemas = new ZenriLia.ImageButton();
			this.edtImpSch_Objs = new ZenriLia.TextBoxForList();
			this.btnImpSch_Copy = new System.Windows.Forms.Button();
			this.btnImpSch_Clear = new System.Windows.Forms.Button();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.rbImpSch_TE_Default = new System.Windows.Forms.RadioButton();
			this.rbImpSch_TE_Trunc = new System.Windows.Forms.RadioButton();
			this.rbImpSch_TE_Repl = new System.Windows.Forms.RadioButton();
			this.rbImpSch_TE_Append = new System.Windows.Forms.RadioButton();
			this.rbImpSch_TE_Skip = new System.Windows.Forms.RadioButton();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.ckbImpSch_SkipConstrErrs = new System.Windows.Forms.CheckBox();
			this.ckbImpSch_IncludeRows = new System.Windows.Forms.CheckBox();
			this.ckbImpSch_SkipUnusableIdxs = new System.Windows.Forms.CheckBox();
			this.ckbImpSch_IncludeMetadata = new System.Windows.Forms.CheckBox();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.btnImpSch_LoadTbs = new System.Windows.Forms.Button();
			this.edtImpSch_LogName = new System.Windows.Forms.TextBox();
			this.label89 = new System.Windows.Forms.Label();
			this.ckbImpSch_FlashBack = new System.Windows.Forms.CheckBox();
			this.cbxImpSch_DbLink = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.rbImpSch_SrcFile = new System.Windows.Forms.RadioButton();
			this.rbImpSch_SrcLink = new System.Windows.Forms.RadioButton();
			this.label90 = new System.Windows.Forms.Label();
			this.cbxImpSch_DmpDir = new ZenriLia.MultiColumnComboboxWithRefresh();
			this.edtImpSch_DmpName = new System.Windows.Forms.TextBox();
			this.label94 = new System.Windows.Forms.Label();
			this.ttp = new System.Windows.Forms.ToolTip(this.components);
			this.plsLiteVersion = new ZenriLia.PulseManager(this.components);
			this.plsErrIndicator = new ZenriLia.PulseManager(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.wizPages.SuspendLayout();
			this.pgOperations.SuspendLayout();
			this.gbxCompatibility.SuspendLayout();
			this.gbxMode.SuspendLayout();
			this.gbxOperation.SuspendLayout();
			this.pgDetails.SuspendLayout();
			this.groupBox20.SuspendLayout();
			this.gbxOraAppEdition.SuspendLayout();
			this.pgFiles.SuspendLayout();
			this.splDataFileGrid.Panel1.SuspendLayout();
			this.splDataFileGrid.Panel2.SuspendLayout();
			this.splDataFileGrid.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDataFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDataFiles)).BeginInit();
			this.pnlDataFileOps.SuspendLayout();
			this.gbxDataFile.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel7.SuspendLayout();
			this.pgMdFilter.SuspendLayout();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			this.panel3.SuspendLayout();
			this.splitContainer7.Panel1.SuspendLayout();
			this.splitContainer7.Panel2.SuspendLayout();
			this.splitContainer7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMdFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMetaFilters)).BeginInit();
			this.panel9.SuspendLayout();
			this.pgDtFilter.SuspendLayout();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDtFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDataFilters)).BeginInit();
			this.pgDtRemap.SuspendLayout();
			this.panel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDtRemap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDataRemaps)).BeginInit();
			this.pnlPgDtRemap_Controls.SuspendLayout();
			this.pgMdRemap.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMdRemap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMetaRemaps)).BeginInit();
			this.pgMdTransf.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlMdTransf_OID.SuspendLayout();
			this.pnlMdTransf_Storage.SuspendLayout();
			this.pnlMdTransf_PctSpace.SuspendLayout();
			this.pnlMdTransf_SegAttr.SuspendLayout();
			this.panel13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMdTransf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMetaTransfs)).BeginInit();
			this.pgParams.SuspendLayout();
			this.panel10.SuspendLayout();
			this.gbxParams_DataOpts.SuspendLayout();
			this.gbxParams_TTS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvParamsDataFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsParamsDataFiles)).BeginInit();
			this.gbxParams_Meta.SuspendLayout();
			this.gbxParams_Fb.SuspendLayout();
			this.gbxParams_Est.SuspendLayout();
			this.pgEncrypt.SuspendLayout();
			this.gbxEncrypt_Mode.SuspendLayout();
			this.gbxEncrypt_Alg.SuspendLayout();
			this.gbxEncrypt_Enc.SuspendLayout();
			this.pgCluster.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtClust_ParallelDegree)).BeginInit();
			this.pgTrace.SuspendLayout();
			this.pgConsist.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvConsist)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsConsistency)).BeginInit();
			this.pgCmdLine.SuspendLayout();
			this.panel8.SuspendLayout();
			this.pgJobElm.SuspendLayout();
			this.pgWzExpTables.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.pgWzImpTables.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.pgWzExpSchemas.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.pgWzImpSchemas.SuspendLayout();
			this.groupBox18.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvImpSch_Map)).BeginInit();
			this.groupBox17.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.lblStatus);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnDone);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 466);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(782, 32);
			this.panel1.TabIndex = 0;
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblStatus.ForeColor = System.Drawing.Color.Red;
			this.lblStatus.Location = new System.Drawing.Point(3, 2);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.lblStatus.Size = new System.Drawing.Size(582, 30);
			this.lblStatus.TabIndex = 2;
			this.lblStatus.Text = "Sorry, detailed job creation is only available in BelviRo Professional";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(699, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnDone.Location = new System.Drawing.Point(607, 5);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(75, 23);
			this.btnDone.TabIndex = 0;
			this.btnDone.Text = "Create";
			this.btnDone.UseVisualStyleBackColor = true;
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.splitContainer1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(782, 466);
			this.panel2.TabIndex = 1;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.trvJobCreationItems);
			this.splitContainer1.Panel1.Controls.Add(this.panel4);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.wizPages);
			this.splitContainer1.Size = new System.Drawing.Size(782, 466);
			this.splitContainer1.SplitterDistance = 182;
			this.splitContainer1.TabIndex = 5;
			// 
			// trvJobCreationItems
			// 
			this.trvJobCreationItems.BackColor = System.Drawing.SystemColors.Window;
			this.trvJobCreationItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trvJobCreationItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvJobCreationItems.FullRowSelect = true;
			this.trvJobCreationItems.HideSelection = false;
			this.trvJobCreationItems.Location = new System.Drawing.Point(0, 29);
			this.trvJobCreationItems.Name = "trvJobCreationItems";
			treeNode2.Name = "wzExpTables";
			treeNode2.Text = "Export Tables";
			treeNode3.Name = "wzImpTables";
			treeNode3.Text = "Import Tables";
			treeNode4.Name = "wzExpSchemas";
			treeNode4.Text = "Export Schemas";
			treeNode5.Name = "wzImpSchemas";
			treeNode5.Text = "Import Schemas";
			treeNode6.Name = "[wizards]";
			treeNode6.Text = "Quick job creation";
			treeNode7.ForeColor = System.Drawing.Color.Red;
			treeNode7.Name = "OpMode";
			treeNode7.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			treeNode7.Text = "Operation and mode";
			treeNode8.Name = "Details";
			treeNode8.Text = "Job details";
			treeNode9.ForeColor = System.Drawing.Color.Red;
			treeNode9.Name = "Files";
			treeNode9.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			treeNode9.Text = "Files";
			treeNode10.Name = "MdFilter";
			treeNode10.Text = "Object filters";
			treeNode11.Name = "DataFilter";
			treeNode11.Text = "Data filters";
			treeNode12.Name = "DtRemaps";
			treeNode12.Text = "Data remaps";
			treeNode13.Name = "MdRemap";
			treeNode13.Text = "Metadata remaps";
			treeNode14.Name = "MdTransf";
			treeNode14.Text = "Transforms";
			treeNode15.Name = "Params";
			treeNode15.Text = "Parameters";
			treeNode16.Name = "Encrypt";
			treeNode16.Text = "Encryption";
			treeNode17.Name = "Cluster";
			treeNode17.Text = "Work distribution";
			treeNode18.Name = "Consist";
			treeNode18.Text = "Consistency issues";
			treeNode19.ForeColor = System.Drawing.Color.Red;
			treeNode19.Name = "[basic]";
			treeNode19.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			treeNode19.Text = "Detailed job creation       ";
			treeNode20.Name = "[cmd]";
			treeNode20.Text = "Command line";
			treeNode21.Name = "jobelm";
			treeNode21.Text = "JobElm.xml";
			treeNode22.Name = "[dbg]";
			treeNode22.Text = "Debug";
			this.trvJobCreationItems.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22});
			this.trvJobCreationItems.Size = new System.Drawing.Size(182, 437);
			this.trvJobCreationItems.TabIndex = 1;
			this.trvJobCreationItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvJobCreationItems_AfterSelect);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.btnSaveFileAs);
			this.panel4.Controls.Add(this.btnSaveFile);
			this.panel4.Controls.Add(this.btnOpenFile);
			this.panel4.Controls.Add(this.btnErrIndicator);
			this.panel4.Controls.Add(this.btnClearEverything);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(182, 29);
			this.panel4.TabIndex = 0;
			// 
			// btnSaveFileAs
			// 
			this.btnSaveFileAs.BgrImageDisabled = global::BelviRo.Properties.Resources.SaveFileAs_disabled;
			this.btnSaveFileAs.BgrImageEnabled = global::BelviRo.Properties.Resources.SaveFileAs_enabled;
			this.btnSaveFileAs.Location = new System.Drawing.Point(132, 4);
			this.btnSaveFileAs.Name = "btnSaveFileAs";
			this.btnSaveFileAs.Size = new System.Drawing.Size(21, 21);
			this.btnSaveFileAs.TabIndex = 6;
			this.ttp.SetToolTip(this.btnSaveFileAs, "Save current job\'s defiition to a new file");
			this.btnSaveFileAs.Click += new System.EventHandler(this.btnSaveFileAs_Click);
			// 
			// btnSaveFile
			// 
			this.btnSaveFile.BgrImageDisabled = global::BelviRo.Properties.Resources.SaveToFile_disabled;
			this.btnSaveFile.BgrImageEnabled = global::BelviRo.Properties.Resources.SaveToFile_enabled;
			this.btnSaveFile.Location = new System.Drawing.Point(105, 4);
			this.btnSaveFile.Name = "btnSaveFile";
			this.btnSaveFile.Size = new System.Drawing.Size(21, 21);
			this.btnSaveFile.TabIndex = 5;
			this.ttp.SetToolTip(this.btnSaveFile, "Save current job\'s defiition to a file");
			this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
			// 
			// btnOpenFile
			// 
			this.btnOpenFile.BgrImageDisabled = global::BelviRo.Properties.Resources.Open_disabled;
			this.btnOpenFile.BgrImageEnabled = global::BelviRo.Properties.Resources.OpenFile_enabled;
			this.btnOpenFile.Location = new System.Drawing.Point(78, 4);
			this.btnOpenFile.Name = "btnOpenFile";
			this.btnOpenFile.Size = new System.Drawing.Size(21, 21);
			this.btnOpenFile.TabIndex = 4;
			this.ttp.SetToolTip(this.btnOpenFile, "Load saved job definition into detailed job or current wizard");
			this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
			// 
			// btnErrIndicator
			// 
			this.btnErrIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnErrIndicator.BackColor = System.Drawing.Color.Fuchsia;
			this.btnErrIndicator.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnErrIndicator.Dome = true;
			this.btnErrIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnErrIndicator.ForeColor = System.Drawing.Color.White;
			this.btnErrIndicator.Location = new System.Drawing.Point(159, 4);
			this.btnErrIndicator.Name = "btnErrIndicator";
			this.btnErrIndicator.RecessDepth = 0;
			this.btnErrIndicator.Size = new System.Drawing.Size(20, 20);
			this.btnErrIndicator.TabIndex = 1;
			this.btnErrIndicator.Text = "!";
			this.btnErrIndicator.UseVisualStyleBackColor = false;
			this.btnErrIndicator.Click += new System.EventHandler(this.btnErrIndicator_Click);
			// 
			// btnClearEverything
			// 
			this.btnClearEverything.BackgroundImage = global::BelviRo.Properties.Resources.Clear_everything;
			this.btnClearEverything.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnClearEverything.Location = new System.Drawing.Point(3, 4);
			this.btnClearEverything.Name = "btnClearEverything";
			this.btnClearEverything.Size = new System.Drawing.Size(69, 21);
			this.btnClearEverything.TabIndex = 0;
			this.btnClearEverything.Text = "    Clear All";
			this.btnClearEverything.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.ttp.SetToolTip(this.btnClearEverything, "Clear all detailed and quick job parameters");
			this.btnClearEverything.Click += new System.EventHandler(this.btnClearEverything_Click);
			// 
			// wizPages
			// 
			this.wizPages.Controls.Add(this.pgOperations);
			this.wizPages.Controls.Add(this.pgDetails);
			this.wizPages.Controls.Add(this.pgFiles);
			this.wizPages.Controls.Add(this.pgMdFilter);
			this.wizPages.Controls.Add(this.pgDtFilter);
			this.wizPages.Controls.Add(this.pgDtRemap);
			this.wizPages.Controls.Add(this.pgMdRemap);
			this.wizPages.Controls.Add(this.pgMdTransf);
			this.wizPages.Controls.Add(this.pgParams);
			this.wizPages.Controls.Add(this.pgEncrypt);
			this.wizPages.Controls.Add(this.pgCluster);
			this.wizPages.Controls.Add(this.pgTrace);
			this.wizPages.Controls.Add(this.pgConsist);
			this.wizPages.Controls.Add(this.pgCmdLine);
			this.wizPages.Controls.Add(this.pgJobElm);
			this.wizPages.Controls.Add(this.pgWzExpTables);
			this.wizPages.Controls.Add(this.pgWzImpTables);
			this.wizPages.Controls.Add(this.pgWzExpSchemas);
			this.wizPages.Controls.Add(this.pgWzImpSchemas);
			this.wizPages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizPages.Location = new System.Drawing.Point(0, 0);
			this.wizPages.Name = "wizPages";
			this.wizPages.SelectedIndex = 0;
			this.wizPages.Size = new System.Drawing.Size(596, 466);
			this.wizPages.TabIndex = 0;
			this.wizPages.TabStop = false;
			this.wizPages.Selected += new System.Windows.Forms.TabControlEventHandler(this.wizPages_Selected);
			this.wizPages.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.wizPages_Deselecting);
			// 
			// pgOperations
			// 
			this.pgOperations.Controls.Add(this.gbxCompatibility);
			this.pgOperations.Controls.Add(this.gbxMode);
			this.pgOperations.Controls.Add(this.gbxOperation);
			this.pgOperations.Location = new System.Drawing.Point(4, 23);
			this.pgOperations.Name = "pgOperations";
			this.pgOperations.Padding = new System.Windows.Forms.Padding(3);
			this.pgOperations.Size = new System.Drawing.Size(588, 439);
			this.pgOperations.TabIndex = 0;
			this.pgOperations.Text = "pgOperations";
			this.pgOperations.UseVisualStyleBackColor = true;
			// 
			// gbxCompatibility
			// 
			this.gbxCompatibility.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxCompatibility.BackColor = System.Drawing.Color.AliceBlue;
			this.gbxCompatibility.Controls.Add(this.rbCompat_1102);
			this.gbxCompatibility.Controls.Add(this.rbCompat_1001);
			this.gbxCompatibility.Controls.Add(this.rbCompat_1002);
			this.gbxCompatibility.Controls.Add(this.rbCompat_1101);
			this.gbxCompatibility.Controls.Add(this.label52);
			this.gbxCompatibility.Location = new System.Drawing.Point(3, 353);
			this.gbxCompatibility.Name = "gbxCompatibility";
			this.gbxCompatibility.Size = new System.Drawing.Size(582, 81);
			this.gbxCompatibility.TabIndex = 6;
			this.gbxCompatibility.TabStop = false;
			this.gbxCompatibility.Text = "BelviRo Compatibility";
			// 
			// rbCompat_1102
			// 
			this.rbCompat_1102.AutoSize = true;
			this.rbCompat_1102.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbCompat_1102.Location = new System.Drawing.Point(20, 21);
			this.rbCompat_1102.Name = "rbCompat_1102";
			this.rbCompat_1102.Size = new System.Drawing.Size(46, 17);
			this.rbCompat_1102.TabIndex = 0;
			this.rbCompat_1102.Text = "11.2";
			this.rbCompat_1102.UseVisualStyleBackColor = true;
			this.rbCompat_1102.CheckedChanged += new System.EventHandler(this.rbCompat_CheckedChanged);
			// 
			// rbCompat_1001
			// 
			this.rbCompat_1001.AutoSize = true;
			this.rbCompat_1001.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbCompat_1001.Location = new System.Drawing.Point(77, 45);
			this.rbCompat_1001.Name = "rbCompat_1001";
			this.rbCompat_1001.Size = new System.Drawing.Size(46, 17);
			this.rbCompat_1001.TabIndex = 3;
			this.rbCompat_1001.Text = "10.1";
			this.rbCompat_1001.UseVisualStyleBackColor = true;
			this.rbCompat_1001.CheckedChanged += new System.EventHandler(this.rbCompat_CheckedChanged);
			// 
			// rbCompat_1002
			// 
			this.rbCompat_1002.AutoSize = true;
			this.rbCompat_1002.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbCompat_1002.Location = new System.Drawing.Point(20, 45);
			this.rbCompat_1002.Name = "rbCompat_1002";
			this.rbCompat_1002.Size = new System.Drawing.Size(46, 17);
			this.rbCompat_1002.TabIndex = 2;
			this.rbCompat_1002.Text = "10.2";
			this.rbCompat_1002.UseVisualStyleBackColor = true;
			this.rbCompat_1002.CheckedChanged += new System.EventHandler(this.rbCompat_CheckedChanged);
			// 
			// rbCompat_1101
			// 
			this.rbCompat_1101.AutoSize = true;
			this.rbCompat_1101.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbCompat_1101.Location = new System.Drawing.Point(77, 21);
			this.rbCompat_1101.Name = "rbCompat_1101";
			this.rbCompat_1101.Size = new System.Drawing.Size(46, 17);
			this.rbCompat_1101.TabIndex = 1;
			this.rbCompat_1101.Text = "11.1";
			this.rbCompat_1101.UseVisualStyleBackColor = true;
			this.rbCompat_1101.CheckedChanged += new System.EventHandler(this.rbCompat_CheckedChanged);
			// 
			// label52
			// 
			this.label52.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label52.Location = new System.Drawing.Point(143, 16);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(429, 59);
			this.label52.TabIndex = 23;
			this.label52.Text = resources.GetString("label52.Text");
			// 
			// gbxMode
			// 
			this.gbxMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxMode.Controls.Add(this.label14);
			this.gbxMode.Controls.Add(this.label13);
			this.gbxMode.Controls.Add(this.label11);
			this.gbxMode.Controls.Add(this.label12);
			this.gbxMode.Controls.Add(this.label5);
			this.gbxMode.Controls.Add(this.rbMode_TTS);
			this.gbxMode.Controls.Add(this.rbMode_Full);
			this.gbxMode.Controls.Add(this.rbMode_Tbs);
			this.gbxMode.Controls.Add(this.rbMode_Schemas);
			this.gbxMode.Controls.Add(this.rbMode_Tables);
			this.gbxMode.Location = new System.Drawing.Point(3, 148);
			this.gbxMode.Name = "gbxMode";
			this.gbxMode.Size = new System.Drawing.Size(582, 205);
			this.gbxMode.TabIndex = 5;
			this.gbxMode.TabStop = false;
			this.gbxMode.Text = "Mode";
			// 
			// label14
			// 
			this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label14.Location = new System.Drawing.Point(140, 169);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(432, 33);
			this.label14.TabIndex = 23;
			this.label14.Text = "Transportable tablespace mode loads/unloads metadata about tables contained in th" +
				"e specified tablespaces.";
			// 
			// label13
			// 
			this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
			
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();
		}
	}
}
