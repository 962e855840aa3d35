/*
 * Sets layout, text and event handlers for the job form's operation, mode, details, file and
 * filter pages; each mode and operation radio group shares one CheckedChanged handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelviRo {
	internal partial class JobCreationForm : Form {
		private void InitializeComponentPart2() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobCreationForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(140, 132);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(432, 33);
			this.label13.TabIndex = 22;
			this.label13.Text = "Operates on the full database or full dump file set. Oracle built-in schemas such" +
    " as SYS, XDB, ORDSYS, MDSYS, CTXSYS, ORDPLUGINS, and LBACSYS are skipped.";
			// 
			// label11
			// 
			this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label11.Location = new System.Drawing.Point(140, 95);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(432, 33);
			this.label11.TabIndex = 21;
			this.label11.Text = "Similar to TABLES, but operates on all tables residing in the specified tablespac" +
    "es - whenever fully or partially.";
			// 
			// label12
			// 
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(140, 58);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(432, 33);
			this.label12.TabIndex = 20;
			this.label12.Text = "Process all objects in one or more schemas, but cross-schema references are igno" +
    "red. Must have EXP/IMP_FULL_DATABASE role to operate schemas other than yours.";
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(140, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(432, 33);
			this.label5.TabIndex = 18;
			this.label5.Text = "Operate on set of tables and their dependent objects. For exports prior to 11.2," +
    " all tables must reside in the same schema. Defaults to all tables in the curren" +
    "t schema.";
			// 
			// rbMode_TTS
			// 
			this.rbMode_TTS.AutoSize = true;
			this.rbMode_TTS.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbMode_TTS.Location = new System.Drawing.Point(20, 170);
			this.rbMode_TTS.Name = "rbMode_TTS";
			this.rbMode_TTS.Size = new System.Drawing.Size(46, 17);
			this.rbMode_TTS.TabIndex = 4;
			this.rbMode_TTS.Text = "TTS";
			this.rbMode_TTS.UseVisualStyleBackColor = true;
			this.rbMode_TTS.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
			// 
			// rbMode_Full
			// 
			this.rbMode_Full.AutoSize = true;
			this.rbMode_Full.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbMode_Full.Location = new System.Drawing.Point(20, 133);
			this.rbMode_Full.Name = "rbMode_Full";
			this.rbMode_Full.Size = new System.Drawing.Size(51, 17);
			this.rbMode_Full.TabIndex = 3;
			this.rbMode_Full.Text = "FULL";
			this.rbMode_Full.UseVisualStyleBackColor = true;
			this.rbMode_Full.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
			// 
			// rbMode_Tbs
			// 
			this.rbMode_Tbs.AutoSize = true;
			this.rbMode_Tbs.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbMode_Tbs.Location = new System.Drawing.Point(20, 96);
			this.rbMode_Tbs.Name = "rbMode_Tbs";
			this.rbMode_Tbs.Size = new System.Drawing.Size(101, 17);
			this.rbMode_Tbs.TabIndex = 2;
			this.rbMode_Tbs.Text = "TABLESPACES";
			this.rbMode_Tbs.UseVisualStyleBackColor = true;
			this.rbMode_Tbs.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
			// 
			// rbMode_Schemas
			// 
			this.rbMode_Schemas.AutoSize = true;
			this.rbMode_Schemas.Checked = true;
			this.rbMode_Schemas.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbMode_Schemas.Location = new System.Drawing.Point(20, 59);
			this.rbMode_Schemas.Name = "rbMode_Schemas";
			this.rbMode_Schemas.Size = new System.Drawing.Size(77, 17);
			this.rbMode_Schemas.TabIndex = 1;
			this.rbMode_Schemas.TabStop = true;
			this.rbMode_Schemas.Text = "SCHEMAS";
			this.rbMode_Schemas.UseVisualStyleBackColor = true;
			this.rbMode_Schemas.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
			// 
			// rbMode_Tables
			// 
			this.rbMode_Tables.AutoSize = true;
			this.rbMode_Tables.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbMode_Tables.Location = new System.Drawing.Point(20, 22);
			this.rbMode_Tables.Name = "rbMode_Tables";
			this.rbMode_Tables.Size = new System.Drawing.Size(66, 17);
			this.rbMode_Tables.TabIndex = 0;
			this.rbMode_Tables.Text = "TABLES";
			this.rbMode_Tables.UseVisualStyleBackColor = true;
			this.rbMode_Tables.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
			//
			// gbxOperation
			//
			this.gbxOperation.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.gbxOperation.Controls.Add(this.label4);
			this.gbxOperation.Controls.Add(this.label3);
			this.gbxOperation.Controls.Add(this.label2);
			this.gbxOperation.Controls.Add(this.rbOperation_SqlFile);
			this.gbxOperation.Controls.Add(this.rbOperation_Export);
			this.gbxOperation.Controls.Add(this.rbOperation_Import);
			this.gbxOperation.Location = new System.Drawing.Point(3, 3);
			this.gbxOperation.Name = "gbxOperation";
			this.gbxOperation.Size = new System.Drawing.Size(582, 145);
			this.gbxOperation.TabIndex = 4;
			this.gbxOperation.TabStop = false;
			this.gbxOperation.Text = "Operation";
			//
			// label4
			//
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point(140, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(432, 39);
			this.label4.TabIndex = 18;
			this.label4.Text = "Read export files and write DDL that would be executed during Import. The DDL is" +
    " not actually executed and the target system remains unchanged. Any existing fil" +
    "e with matching name is overwritten.";
			//
			// label3
			//
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point(140, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(432, 36);
			this.label3.TabIndex = 17;
			this.label3.Text = "Load data and metadata previously unloaded by Export to a database. You can also " +
    "load data from another database via a network link - this is called Network Impo" +
    "rt.";
			//
			// label2
			//
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(140, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(432, 33);
			this.label2.TabIndex = 16;
			this.label2.Text = "Copy data and metadata into a set of operating system files. The files can be impo" +
    "rted back to the same system or copied to another system and loaded there.";
			//
			// rbOperation_SqlFile
			//
			this.rbOperation_SqlFile.AutoSize = true;
			this.rbOperation_SqlFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbOperation_SqlFile.Location = new System.Drawing.Point(17, 96);
			this.rbOperation_SqlFile.Name = "rbOperation_SqlFile";
			this.rbOperation_SqlFile.Size = new System.Drawing.Size(71, 17);
			this.rbOperation_SqlFile.TabIndex = 2;
			this.rbOperation_SqlFile.TabStop = true;
			this.rbOperation_SqlFile.Text = "SQL FILE";
			this.rbOperation_SqlFile.UseVisualStyleBackColor = true;
			this.rbOperation_SqlFile.CheckedChanged += new System.EventHandler(this.rbOperation_CheckedChanged);
			//
			// rbOperation_Export
			//
			this.rbOperation_Export.AutoSize = true;
			this.rbOperation_Export.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbOperation_Export.Location = new System.Drawing.Point(17, 21);
			this.rbOperation_Export.Name = "rbOperation_Export";
			this.rbOperation_Export.Size = new System.Drawing.Size(69, 17);
			this.rbOperation_Export.TabIndex = 0;
			this.rbOperation_Export.TabStop = true;
			this.rbOperation_Export.Text = "EXPORT";
			this.rbOperation_Export.UseVisualStyleBackColor = true;
			this.rbOperation_Export.CheckedChanged += new System.EventHandler(this.rbOperation_CheckedChanged);
			//
			// rbOperation_Import
			//
			this.rbOperation_Import.AutoSize = true;
			this.rbOperation_Import.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbOperation_Import.Location = new System.Drawing.Point(17, 57);
			this.rbOperation_Import.Name = "rbOperation_Import";
			this.rbOperation_Import.Size = new System.Drawing.Size(67, 17);
			this.rbOperation_Import.TabIndex = 1;
			this.rbOperation_Import.TabStop = true;
			this.rbOperation_Import.Text = "IMPORT";
			this.rbOperation_Import.UseVisualStyleBackColor = true;
			this.rbOperation_Import.CheckedChanged += new System.EventHandler(this.rbOperation_CheckedChanged);
			//
			// pgDetails
			//
			this.pgDetails.Controls.Add(this.groupBox20);
			this.pgDetails.Controls.Add(this.gbxOraAppEdition);
			this.pgDetails.Controls.Add(this.label63);
			this.pgDetails.Controls.Add(this.cbxCompressData);
			this.pgDetails.Controls.Add(this.label19);
			this.pgDetails.Controls.Add(this.label17);
			this.pgDetails.Controls.Add(this.label16);
			this.pgDetails.Controls.Add(this.label15);
			this.pgDetails.Controls.Add(this.cbxCompressMetadata);
			this.pgDetails.Controls.Add(this.edtVersion);
			this.pgDetails.Controls.Add(this.cbxNetworkLink);
			this.pgDetails.Controls.Add(this.edtJobName);
			this.pgDetails.Location = new System.Drawing.Point(4, 23);
			this.pgDetails.Name = "pgDetails";
			this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
			this.pgDetails.Size = new System.Drawing.Size(588, 439);
			this.pgDetails.TabIndex = 1;
			this.pgDetails.Text = "pgDetails";
			this.pgDetails.UseVisualStyleBackColor = true;
			//
			// groupBox20
			//
			this.groupBox20.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox20.Controls.Add(this.edtLogEntry);
			this.groupBox20.Location = new System.Drawing.Point(11, 348);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(565, 80);
			this.groupBox20.TabIndex = 7;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "You can add custom message to job\'s log file:";
			//
			// edtLogEntry
			//
			this.edtLogEntry.AcceptsReturn = true;
			this.edtLogEntry.BackColor = System.Drawing.Color.LightYellow;
			this.edtLogEntry.Dock = System.Windows.Forms.DockStyle.Fill;
			this.edtLogEntry.Location = new System.Drawing.Point(3, 16);
			this.edtLogEntry.MaxLength = 16384;
			this.edtLogEntry.Multiline = true;
			this.edtLogEntry.Name = "edtLogEntry";
			this.edtLogEntry.Size = new System.Drawing.Size(559, 61);
			this.edtLogEntry.TabIndex = 0;
			this.edtLogEntry.TextChanged += new System.EventHandler(this.edtLogEntry_TextChanged);
			//
			// gbxOraAppEdition
			//
			this.gbxOraAppEdition.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right;
			this.gbxOraAppEdition.BackColor = System.Drawing.Color.Transparent;
			this.gbxOraAppEdition.Controls.Add(this.label98);
			this.gbxOraAppEdition.Controls.Add(this.label96);
			this.gbxOraAppEdition.Controls.Add(this.cbxTgtOraAppEdition);
			this.gbxOraAppEdition.Controls.Add(this.label97);
			this.gbxOraAppEdition.Controls.Add(this.cbxSrcOraAppEdition);
			this.gbxOraAppEdition.Location = new System.Drawing.Point(11, 231);
			this.gbxOraAppEdition.Name = "gbxOraAppEdition";
			this.gbxOraAppEdition.Size = new System.Drawing.Size(565, 110);
			this.gbxOraAppEdition.TabIndex = 6;
			this.gbxOraAppEdition.TabStop = false;
			this.gbxOraAppEdition.Text = "Schema Editions:";
			//
			// label98
			//
			this.label98.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label98.AutoSize = true;
			this.label98.Location = new System.Drawing.Point(290, 24);
			this.label98.Name = "label98";
			this.label98.Size = new System.Drawing.Size(41, 13);
			this.label98.TabIndex = 38;
			this.label98.Text = "Target:";
			//
			// label96
			//
			this.label96.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
			) | System.Windows.Forms.AnchorStyles.Right;
			this.label96.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label96.Location = new System.Drawing.Point(14, 56);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(540, 40);
			this.label96.TabIndex = 33;
			this.label96.Text = resources.GetString("label96.Text");
			//
			// cbxTgtOraAppEdition
			//
			this.cbxTgtOraAppEdition.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cbxTgtOraAppEdition.ColumnWidths = "150;150;40";
			this.cbxTgtOraAppEdition.DisplayMember = "";
			this.cbxTgtOraAppEdition.DropDownWidth = 340;
			this.cbxTgtOraAppEdition.Location = new System.Drawing.Point(337, 20);
			this.cbxTgtOraAppEdition.MaxDropDownItems = 8;
			this.cbxTgtOraAppEdition.MinimumSize = new System.Drawing.Size(120, 21);
			this.cbxTgtOraAppEdition.Name = "cbxTgtOraAppEdition";
			this.cbxTgtOraAppEdition.RefreshButtonVisible = false;
			this.cbxTgtOraAppEdition.SelectedIndex = -1;
			this.cbxTgtOraAppEdition.SelectionColorDark = System.Drawing.Color.Black;
			this.cbxTgtOraAppEdition.SelectionColorLight = System.Drawing.Color.Blue;
			this.cbxTgtOraAppEdition.Size = new System.Drawing.Size(210, 21);
			this.cbxTgtOraAppEdition.Sorted = false;
			this.cbxTgtOraAppEdition.TabIndex = 1;
			this.cbxTgtOraAppEdition.Table = null;
			this.ttp.SetToolTip(this.cbxTgtOraAppEdition, resources.GetString("cbxTgtOraAppEdition.ToolTip"));
			this.cbxTgtOraAppEdition.ValueMember = "";
			this.cbxTgtOraAppEdition.ReloadData += new System.EventHandler<System.EventArgs>(this.cbxTgtOraAppEdition_ReloadData);
			this.cbxTgtOraAppEdition.ValueChanged += new System.EventHandler<System.EventArgs>(this.cbxTgtOraAppEdition_ValueChanged);
			//
			// label97
			//
			this.label97.AutoSize = true;
			this.label97.Location = new System.Drawing.Point(14, 24);
			this.label97.Name = "label97";
			this.label97.Size = new System.Drawing.Size(44, 13);
			this.label97.TabIndex = 37;
			this.label97.Text = "Source:";
			//
			// cbxSrcOraAppEdition
			//
			this.cbxSrcOraAppEdition.ColumnWidths = "150;150;40";
			this.cbxSrcOraAppEdition.DisplayMember = "";
			this.cbxSrcOraAppEdition.DropDownWidth = 340;
			this.cbxSrcOraAppEdition.Location = new System.Drawing.Point(61, 20);
			this.cbxSrcOraAppEdition.MaxDropDownItems = 8;
			this.cbxSrcOraAppEdition.MinimumSize = new System.Drawing.Size(120, 21);
			this.cbxSrcOraAppEdition.Name = "cbxSrcOraAppEdition";
			this.cbxSrcOraAppEdition.RefreshButtonVisible = false;
			this.cbxSrcOraAppEdition.SelectedIndex = -1;
			this.cbxSrcOraAppEdition.SelectionColorDark = System.Drawing.Color.Black;
			this.cbxSrcOraAppEdition.SelectionColorLight = System.Drawing.Color.Blue;
			this.cbxSrcOraAppEdition.Size = new System.Drawing.Size(210, 21);
			this.cbxSrcOraAppEdition.Sorted = false;
			this.cbxSrcOraAppEdition.TabIndex = 0;
			this.cbxSrcOraAppEdition.Table = null;
			this.ttp.SetToolTip(this.cbxSrcOraAppEdition, resources.GetString("cbxSrcOraAppEdition.ToolTip"));
			this.cbxSrcOraAppEdition.ValueMember = "";
			this.cbxSrcOraAppEdition.ReloadData += new System.EventHandler<System.EventArgs>(this.cbxSrcOraAppEdition_ReloadData);
			this.cbxSrcOraAppEdition.ValueChanged += new System.EventHandler<System.EventArgs>(this.cbxSrcOraAppEdition_ValueChanged);
			//
			// label63
			//
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(11, 170);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(56, 13);
			this.label63.TabIndex = 30;
			this.label63.Text = "Compress:";
			//
			// cbxCompressData
			//
			this.cbxCompressData.AutoSize = true;
			this.cbxCompressData.Location = new System.Drawing.Point(91, 193);
			this.cbxCompressData.Name = "cbxCompressData";
			this.cbxCompressData.Size = new System.Drawing.Size(49, 17);
			this.cbxCompressData.TabIndex = 5;
			this.cbxCompressData.Text = "Data";
			this.cbxCompressData.UseVisualStyleBackColor = true;
			this.cbxCompressData.CheckedChanged += new System.EventHandler(this.cbxCompressData_CheckedChanged);
			//
			// label19
			//
			this.label19.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
			) | System.Windows.Forms.AnchorStyles.Right;
			this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label19.Location = new System.Drawing.Point(177, 167);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(396, 57);
			this.label19.TabIndex = 28;
			this.label19.Text = resources.GetString("label19.Text");
			//
			// label17
			//
			this.label17.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
			) | System.Windows.Forms.AnchorStyles.Right;
			this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label17.Location = new System.Drawing.Point(177, 115);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(396, 39);
			this.label17.TabIndex = 26;
			this.label17.Text = "Version of database objects to be extracted; incompatible objects or attributes a" +
    "re skipped. Legal values are: COMPATIBLE (defalt), LATEST, or specific database " +
    "version:  \'10.0.0\' or greater.";
			//
			// label16
			//
			this.label16.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
			) | System.Windows.Forms.AnchorStyles.Right;
			this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label16.Location = new System.Drawing.Point(177, 70);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(396, 32);
			this.label16.TabIndex = 25;
			this.label16.Text = "Specifying network link enables network export or import. The link\'s database ser" +
    "ves as a source of data and metadata for the job.";
			//
			// label15
			//
			this.label15.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
			) | System.Windows.Forms.AnchorStyles.Right;
			this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label15.Location = new System.Drawing.Point(177, 24);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(396, 33);
			this.label15.TabIndex = 24;
			this.label15.Text = "Job name, optional. If not specified, BelviRo wil generate name basing on curre" +
    "nt time and sequence number.";
			//
			// cbxCompressMetadata
			//
			this.cbxCompressMetadata.AutoSize = true;
			this.cbxCompressMetadata.Checked = true;
			this.cbxCompressMetadata.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxCompressMetadata.Location = new System.Drawing.Point(91, 170);
			this.cbxCompressMetadata.Name = "cbxCompressMetadata";
			this.cbxCompressMetadata.Size = new System.Drawing.Size(71, 17);
			this.cbxCompressMetadata.TabIndex = 4;
			this.cbxCompressMetadata.Text = "Metadata";
			this.cbxCompressMetadata.UseVisualStyleBackColor = true;
			this.cbxCompressMetadata.CheckedChanged += new System.EventHandler(this.cbxCompressMetadata_CheckedChanged);
			//
			// edtVersion
			//
			this.edtVersion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtVersion.Location = new System.Drawing.Point(11, 116);
			this.edtVersion.MaxLength = 30;
			this.edtVersion.Name = "edtVersion";
			this.edtVersion.Size = new System.Drawing.Size(151, 20);
			this.edtVersion.TabIndex = 2;
			this.edtVersion.TextChanged += new System.EventHandler(this.edtVersion_TextChanged);
			//
			// cbxNetworkLink
			//
			this.cbxNetworkLink.ColumnWidths = "0;150;200;150";
			this.cbxNetworkLink.DisplayMember = "";
			this.cbxNetworkLink.DropDownWidth = 500;
			this.cbxNetworkLink.Location = new System.Drawing.Point(11, 70);
			this.cbxNetworkLink.MaxDropDownItems = 50;
			this.cbxNetworkLink.MinimumSize = new System.Drawing.Size(120, 21);
			this.cbxNetworkLink.Name = "cbxNetworkLink";
			this.cbxNetworkLink.RefreshButtonVisible = false;
			this.cbxNetworkLink.SelectedIndex = -1;
			this.cbxNetworkLink.SelectionColorDark = System.Drawing.Color.Black;
			this.cbxNetworkLink.SelectionColorLight = System.Drawing.Color.Blue;
			this.cbxNetworkLink.Size = new System.Drawing.Size(151, 21);
			this.cbxNetworkLink.Sorted = false;
			this.cbxNetworkLink.TabIndex = 1;
			this.cbxNetworkLink.Table = null;
			this.cbxNetworkLink.ValueMember = "";
			//
			// edtJobName
			//
			this.edtJobName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtJobName.Location = new System.Drawing.Point(11, 25);
			this.edtJobName.MaxLength = 30;
			this.edtJobName.Name = "edtJobName";
			this.edtJobName.Size = new System.Drawing.Size(151, 20);
			this.edtJobName.TabIndex = 0;
			this.edtJobName.TextChanged += new System.EventHandler(this.edtJobName_TextChanged);
			//
			// pgFiles
			//
			this.pgFiles.Controls.Add(this.splDataFileGrid);
			this.pgFiles.Controls.Add(this.pnlDataFileOps);
			this.pgFiles.Location = new System.Drawing.Point(4, 23);
			this.pgFiles.Name = "pgFiles";
			this.pgFiles.Padding = new System.Windows.Forms.Padding(3);
			this.pgFiles.Size = new System.Drawing.Size(588, 439);
			this.pgFiles.TabIndex = 5;
			this.pgFiles.Text = "pgFiles";
			this.pgFiles.UseVisualStyleBackColor = true;
			//
			// splDataFileGrid
			//
			this.splDataFileGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splDataFileGrid.Location = new System.Drawing.Point(3, 122);
			this.splDataFileGrid.Name = "splDataFileGrid";
			this.splDataFileGrid.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			// splDataFileGrid.Panel1
			//
			this.splDataFileGrid.Panel1.Controls.Add(this.groupBox1);
			//
			// splDataFileGrid.Panel2
			//
			this.splDataFileGrid.Panel2.Controls.Add(this.dgvDataFiles);
			this.splDataFileGrid.Size = new System.Drawing.Size(582, 314);
			this.splDataFileGrid.SplitterDistance = 43;
			this.splDataFileGrid.TabIndex = 3;
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.btnNewDirCancel);
			this.groupBox1.Controls.Add(this.btnNewDirCreate);
			this.groupBox1.Controls.Add(this.edtNewDirPath);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.edtNewDirName);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(582, 43);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			//
			// btnNewDirCancel
			//
			this.btnNewDirCancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnNewDirCancel.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.btnNewDirCancel.ForeColor = System.Drawing.Color.DarkRed;
			this.btnNewDirCancel.Location = new System.Drawing.Point(546, 13);
			this.btnNewDirCancel.Name = "btnNewDirCancel";
			this.btnNewDirCancel.Size = new System.Drawing.Size(24, 23);
			this.btnNewDirCancel.TabIndex = 3;
			this.btnNewDirCancel.Text = "r";
			this.btnNewDirCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnNewDirCancel.UseCompatibleTextRendering = true;
			this.btnNewDirCancel.UseVisualStyleBackColor = true;
			//
			// btnNewDirCreate
			//
			this.btnNewDirCreate.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnNewDirCreate.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.btnNewDirCreate.ForeColor = System.Drawing.Color.DarkGreen;
			this.btnNewDirCreate.Location = new System.Drawing.Point(516, 13);
			this.btnNewDirCreate.Name = "btnNewDirCreate";
			this.btnNewDirCreate.Size = new System.Drawing.Size(24, 23);
			this.btnNewDirCreate.TabIndex = 2;
			this.btnNewDirCreate.Text = "4";
			this.btnNewDirCreate.UseCompatibleTextRendering = true;
			this.btnNewDirCreate.UseVisualStyleBackColor = true;
			//
			// edtNewDirPath
			//
			this.edtNewDirPath.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
			) | System.Windows.Forms.AnchorStyles.Right;
			this.edtNewDirPath.Location = new System.Drawing.Point(229, 16);
			this.edtNewDirPath.MaxLength = 512;
			this.edtNewDirPath.Name = "edtNewDirPath";
			this.edtNewDirPath.Size = new System.Drawing.Size(277, 20);
			this.edtNewDirPath.TabIndex = 1;
			this.ttp.SetToolTip(this.edtNewDirPath, resources.GetString("edtNewDirPath.ToolTip"));
			//
			// label10
			//
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(191, 19);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(32, 13);
			this.label10.TabIndex = 2;
			this.label10.Text = "Path:";
			//
			// edtNewDirName
			//
			this.edtNewDirName.BackColor = System.Drawing.SystemColors.Window;
			this.edtNewDirName.Location = new System.Drawing.Point(44, 16);
			this.edtNewDirName.MaxLength = 30;
			this.edtNewDirName.Name = "edtNewDirName";
			this.edtNewDirName.Size = new System.Drawing.Size(141, 20);
			this.edtNewDirName.TabIndex = 0;
			this.ttp.SetToolTip(this.edtNewDirName, "Enter name of the directory to be created,\r\nit must be a valid Oracle identifier" +
        ".\r\n\r\nIf directory creation succeeds, you will be\r\ngranted read and write per" +
        "missions on it.");
			//
			// label9
			//
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(5, 19);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(38, 13);
			this.label9.TabIndex = 0;
			this.label9.Text = "Name:";
			//
			// dgvDataFiles
			//
			this.dgvDataFiles.AllowUserToAddRows = false;
			this.dgvDataFiles.AllowUserToResizeRows = false;
			this.dgvDataFiles.AutoGenerateColumns = false;
			this.dgvDataFiles.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvDataFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDataFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvDataFiles_Type,
            this.dgvDataFiles_FileName,
            this.dgvDataFiles_DirName,
            this.dgvDataFiles_MaxSize,
            this.dgvDataFiles_Reuse});
			this.dgvDataFiles.DataSource = this.bsDataFiles;
			this.dgvDataFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvDataFiles.Location = new System.Drawing.Point(0, 0);
			this.dgvDataFiles.Name = "dgvDataFiles";
			this.dgvDataFiles.ReadOnly = true;
			this.dgvDataFiles.RowHeadersVisible = false;
			this.dgvDataFiles.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Aqua;
			this.dgvDataFiles.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvDataFiles.RowTemplate.Height = 18;
			this.dgvDataFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDataFiles.Size = new System.Drawing.Size(582, 267);
			this.dgvDataFiles.TabIndex = 0;
			//
			// dgvDataFiles_Type
			//
			this.dgvDataFiles_Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dgvDataFiles_Type.DataPropertyName = "FileType";
			this.dgvDataFiles_Type.HeaderText = "Type";
			this.dgvDataFiles_Type.Name = "dgvDataFiles_Type";
			this.dgvDataFiles_Type.ReadOnly = true;
			this.dgvDataFiles_Type.Width = 56;
			//
			// dgvDataFiles_FileName
			//
			this.dgvDataFiles_FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgvDataFiles_FileName.DataPropertyName = "FileName";
			this.dgvDataFiles_FileName.FillWeight = 30F;
			this.dgvDataFiles_FileName.HeaderText = "File";
			this.dgvDataFiles_FileName.MinimumWidth = 150;
			this.dgvDataFiles_FileName.Name = "dgvDataFiles_FileName";
			this.dgvDataFiles_FileName.ReadOnly = true;
			//
			// dgvDataFiles_DirName
			//
			this.dgvDataFiles_DirName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgvDataFiles_DirName.DataPropertyName = "DirName";
			this.dgvDataFiles_DirName.FillWeight = 10F;
			this.dgvDataFiles_DirName.HeaderText = "Directory";
			this.dgvDataFiles_DirName.MinimumWidth = 50;
			this.dgvDataFiles_DirName.Name = "dgvDataFiles_DirName";
			this.dgvDataFiles_DirName.ReadOnly = true;
			//
			// dgvDataFiles_MaxSize
			//
			this.dgvDataFiles_MaxSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dgvDataFiles_MaxSize.DataPropertyName = "FileSize";
			this.dgvDataFiles_MaxSize.HeaderText = "Max Size";
			this.dgvDataFiles_MaxSize.Name = "dgvDataFiles_MaxSize";
			this.dgvDataFiles_MaxSize.ReadOnly = true;
			this.dgvDataFiles_MaxSize.Width = 75;
			//
			// dgvDataFiles_Reuse
			//
			this.dgvDataFiles_Reuse.DataPropertyName = "Reuse";
			this.dgvDataFiles_Reuse.HeaderText = "Reuse";
			this.dgvDataFiles_Reuse.MinimumWidth = 24;
			this.dgvDataFiles_Reuse.Name = "dgvDataFiles_Reuse";
			this.dgvDataFiles_Reuse.ReadOnly = true;
			this.dgvDataFiles_Reuse.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvDataFiles_Reuse.Width = 24;
			//
			// bsDataFiles
			//
			this.bsDataFiles.AllowNew = true;
			this.bsDataFiles.DataSource = typeof(BelviRo.DataPumpFiles);
			//
			// pnlDataFileOps
			//
			this.pnlDataFileOps.Controls.Add(this.gbxDataFile);
			this.pnlDataFileOps.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlDataFileOps.Location = new System.Drawing.Point(3, 3);
			this.pnlDataFileOps.Name = "pnlDataFileOps";
			this.pnlDataFileOps.Size = new System.Drawing.Size(582, 119);
			this.pnlDataFileOps.TabIndex = 1;
			//
			// gbxDataFile
			//
			this.gbxDataFile.Controls.Add(this.panel6);
			this.gbxDataFile.Controls.Add(this.panel5);
			this.gbxDataFile.Controls.Add(this.panel7);
			this.gbxDataFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbxDataFile.Location = new System.Drawing.Point(0, 0);
			this.gbxDataFile.Name = "gbxDataFile";
			this.gbxDataFile.Size = new System.Drawing.Size(582, 130);
			this.gbxDataFile.TabIndex = 1;
			this.gbxDataFile.TabStop = false;
			this.gbxDataFile.Text = "File specification";
			//
			// panel6
			//
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.ckbDataFileReuse);
			this.panel6.Controls.Add(this.edtDataFileSize);
			this.panel6.Controls.Add(this.lblDataFileSize);
			this.panel6.Controls.Add(this.cbxDataFileDir);
			this.panel6.Controls.Add(this.label7);
			this.panel6.Controls.Add(this.label6);
			this.panel6.Controls.Add(this.edtDataFileName);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(3, 16);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(497, 71);
			this.panel6.TabIndex = 4;
			//
			// ckbDataFileReuse
			//
			this.ckbDataFileReuse.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ckbDataFileReuse.AutoSize = true;
			this.ckbDataFileReuse.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ckbDataFileReuse.Location = new System.Drawing.Point(427, 35);
			this.ckbDataFileReuse.Name = "ckbDataFileReuse";
			this.ckbDataFileReuse.Size = new System.Drawing.Size(60, 17);
			this.ckbDataFileReuse.TabIndex = 9;
			this.ckbDataFileReuse.Text = "Reuse:";
			this.ttp.SetToolTip(this.ckbDataFileReuse, "In Oracle 11g, you can override dump files should they exist.\r\n\r\nIn previous ver" +
        "sions, the job will fail if it encounters a dump\r\nfile which is already exist.");
			this.ckbDataFileReuse.UseVisualStyleBackColor = true;
			//
			// edtDataFileSize
			//
			this.edtDataFileSize.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.edtDataFileSize.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtDataFileSize.Location = new System.Drawing.Point(347, 33);
			this.edtDataFileSize.MaxLength = 30;
			this.edtDataFileSize.Name = "edtDataFileSize";
			this.edtDataFileSize.Size = new System.Drawing.Size(72, 20);
			this.edtDataFileSize.TabIndex = 2;
			this.ttp.SetToolTip(this.edtDataFileSize, resources.GetString("edtDataFileSize.ToolTip"));
			//
			// lblDataFileSize
			//
			this.lblDataFileSize.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblDataFileSize.AutoSize = true;
			this.lblDataFileSize.Location = new System.Drawing.Point(291, 37);
			this.lblDataFileSize.Name = "lblDataFileSize";
			this.lblDataFileSize.Size = new System.Drawing.Size(53, 13);
			this.lblDataFileSize.TabIndex = 8;
			this.lblDataFileSize.Text = "Max Size:";
			//
			// cbxDataFileDir
			//
			this.cbxDataFileDir.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right;
			this.cbxDataFileDir.ColumnWidths = "150;30;200";
			this.cbxDataFileDir.DisplayMember = "";
			this.cbxDataFileDir.DropDownWidth = 380;
			this.cbxDataFileDir.Location = new System.Drawing.Point(61, 34);
			this.cbxDataFileDir.MaxDropDownItems = 50;
			this.cbxDataFileDir.MinimumSize = new System.Drawing.Size(120, 21);
			this.cbxDataFileDir.Name = "cbxDataFileDir";
			this.cbxDataFileDir.RefreshButtonVisible = false;
			this.cbxDataFileDir.SelectedIndex = -1;
			this.cbxDataFileDir.SelectionColorDark = System.Drawing.Color.Black;
			this.cbxDataFileDir.SelectionColorLight = System.Drawing.Color.Blue;
			this.cbxDataFileDir.Size = new System.Drawing.Size(222, 21);
			this.cbxDataFileDir.Sorted = true;
			this.cbxDataFileDir.TabIndex = 1;
			this.cbxDataFileDir.Table = null;
			this.ttp.SetToolTip(this.cbxDataFileDir, resources.GetString("cbxDataFileDir.ToolTip"));
			this.cbxDataFileDir.ValueMember = "";
			//
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(5, 38);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(52, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Directory:";
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(5, 12);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(55, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "File name:";
			//
			// edtDataFileName
			//
			this.edtDataFileName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
			) | System.Windows.Forms.AnchorStyles.Right;
			this.edtDataFileName.Location = new System.Drawing.Point(61, 8);
			this.edtDataFileName.MaxLength = 512;
			this.edtDataFileName.Name = "edtDataFileName";
			this.edtDataFileName.Size = new System.Drawing.Size(426, 20);
			this.edtDataFileName.TabIndex = 0;
			this.ttp.SetToolTip(this.edtDataFileName, "Specify name of the dump, log, or SQL file.\r\nIf file extension is omitted, DataP" +
        "ump will\r\nadd its own basing of file type.");
			//
			// panel5
			//
			this.panel5.Controls.Add(this.rbDataFile_Sql);
			this.panel5.Controls.Add(this.rbDataFile_Log);
			this.panel5.Controls.Add(this.rbDataFile_Dmp);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(500, 16);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(79, 71);
			this.panel5.TabIndex = 5;
			//
			// rbDataFile_Sql
			//
			this.rbDataFile_Sql.AutoSize = true;
			this.rbDataFile_Sql.Location = new System.Drawing.Point(7, 48);
			this.rbDataFile_Sql.Name = "rbDataFile_Sql";
			this.rbDataFile_Sql.Size = new System.Drawing.Size(62, 17);
			this.rbDataFile_Sql.TabIndex = 2;
			this.rbDataFile_Sql.Text = "SQL file";
			this.rbDataFile_Sql.UseVisualStyleBackColor = true;
			//
			// rbDataFile_Log
			//
			this.rbDataFile_Log.AutoSize = true;
			this.rbDataFile_Log.Location = new System.Drawing.Point(7, 27);
			this.rbDataFile_Log.Name = "rbDataFile_Log";
			this.rbDataFile_Log.Size = new System.Drawing.Size(59, 17);
			this.rbDataFile_Log.TabIndex = 1;
			this.rbDataFile_Log.Text = "Log file";
			this.rbDataFile_Log.UseVisualStyleBackColor = true;
			//
			// rbDataFile_Dmp
			//
			this.rbDataFile_Dmp.AutoSize = true;
			this.rbDataFile_Dmp.Checked = true;
			this.rbDataFile_Dmp.Location = new System.Drawing.Point(7, 7);
			this.rbDataFile_Dmp.Name = "rbDataFile_Dmp";
			this.rbDataFile_Dmp.Size = new System.Drawing.Size(69, 17);
			this.rbDataFile_Dmp.TabIndex = 0;
			this.rbDataFile_Dmp.TabStop = true;
			this.rbDataFile_Dmp.Text = "Dump file";
			this.rbDataFile_Dmp.UseVisualStyleBackColor = true;
			//
			// panel7
			//
			this.panel7.Controls.Add(this.btnDataFileRecheck);
			this.panel7.Controls.Add(this.btnDataFileClearAll);
			this.panel7.Controls.Add(this.btnNewDirShow);
			this.panel7.Controls.Add(this.btnDataFileClear);
			this.panel7.Controls.Add(this.btnDataFileAdd);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(3, 87);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(576, 40);
			this.panel7.TabIndex = 6;
			//
			// btnDataFileRecheck
			//
			this.btnDataFileRecheck.Location = new System.Drawing.Point(169, 5);
			this.btnDataFileRecheck.Name = "btnDataFileRecheck";
			this.btnDataFileRecheck.Size = new System.Drawing.Size(75, 23);
			this.btnDataFileRecheck.TabIndex = 4;
			this.btnDataFileRecheck.Text = "Verify files";
			this.btnDataFileRecheck.UseVisualStyleBackColor = true;
			//
			// btnDataFileClearAll
			//
			this.btnDataFileClearAll.Location = new System.Drawing.Point(88, 5);
			this.btnDataFileClearAll.Name = "btnDataFileClearAll";
			this.btnDataFileClearAll.Size = new System.Drawing.Size(75, 23);
			this.btnDataFileClearAll.TabIndex = 3;
			this.btnDataFileClearAll.Text = "Clear All";
			this.btnDataFileClearAll.UseVisualStyleBackColor = true;
			//
			// btnNewDirShow
			//
			this.btnNewDirShow.Location = new System.Drawing.Point(7, 5);
			this.btnNewDirShow.Name = "btnNewDirShow";
			this.btnNewDirShow.Size = new System.Drawing.Size(75, 23);
			this.btnNewDirShow.TabIndex = 2;
			this.btnNewDirShow.Text = "New Dir";
			this.btnNewDirShow.UseVisualStyleBackColor = true;
			//
			// btnDataFileClear
			//
			this.btnDataFileClear.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnDataFileClear.Location = new System.Drawing.Point(384, 6);
			this.btnDataFileClear.Name = "btnDataFileClear";
			this.btnDataFileClear.Size = new System.Drawing.Size(88, 23);
			this.btnDataFileClear.TabIndex = 1;
			this.btnDataFileClear.Text = "Clear";
			this.btnDataFileClear.UseVisualStyleBackColor = true;
			this.btnDataFileClear.Visible = false;
			//
			// btnDataFileAdd
			//
			this.btnDataFileAdd.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnDataFileAdd.Location = new System.Drawing.Point(479, 6);
			this.btnDataFileAdd.Name = "btnDataFileAdd";
			this.btnDataFileAdd.Size = new System.Drawing.Size(88, 23);
			this.btnDataFileAdd.TabIndex = 0;
			this.btnDataFileAdd.Text = "Type mismatch";
			this.btnDataFileAdd.UseVisualStyleBackColor = true;
			//
			// pgMdFilter
			//
			this.pgMdFilter.Controls.Add(this.splitContainer5);
			this.pgMdFilter.Location = new System.Drawing.Point(4, 23);
			this.pgMdFilter.Name = "pgMdFilter";
			this.pgMdFilter.Padding = new System.Windows.Forms.Padding(3);
			this.pgMdFilter.Size = new System.Drawing.Size(588, 439);
			this.pgMdFilter.TabIndex = 6;
			this.pgMdFilter.Text = "pgMdFilter";
			this.pgMdFilter.UseVisualStyleBackColor = true;
			//
			// splitContainer5
			//
			this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer5.Location = new System.Drawing.Point(3, 3);
			this.splitContainer5.Name = "splitContainer5";
			this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			// splitContainer5.Panel1
			//
			this.splitContainer5.Panel1.Controls.Add(this.panel3);
			this.splitContainer5.Panel1.Controls.Add(this.lblMdFilterHint);
			this.splitContainer5.Panel1MinSize = 177;
			//
			// splitContainer5.Panel2
			//
			this.splitContainer5.Panel2.Controls.Add(this.splitContainer7);
			this.splitContainer5.Size = new System.Drawing.Size(582, 433);
			this.splitContainer5.SplitterDistance = 177;
			this.splitContainer5.TabIndex = 3;
			//
			// panel3
			//
			this.panel3.Controls.Add(this.lblMdFilterErrs);
			this.panel3.Controls.Add(this.btnMdFilter_Undo);
			this.panel3.Controls.Add(this.btnMdFilter_Pick);
			this.panel3.Controls.Add(this.btnMdFilter_GenText);
			this.panel3.Controls.Add(this.btnMdFilter_Clear);
			this.panel3.Controls.Add(this.btnMdFilter_Add);
			this.panel3.Controls.Add(this.cbxMdFilter_ObjTypes);
			this.panel3.Controls.Add(this.lblMdFilter_ObjTypes);
			this.panel3.Controls.Add(this.label21);
			this.panel3.Controls.Add(this.label20);
			this.panel3.Controls.Add(this.edtMdFilter_Objects);
			this.panel3.Controls.Add(this.cbxMdFilter_Names);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 46);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(582, 131);
			this.panel3.TabIndex = 0;
			//
			// lblMdFilterErrs
			//
			this.lblMdFilterErrs.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblMdFilterErrs.Location = new System.Drawing.Point(436, 30);
			this.lblMdFilterErrs.Name = "lblMdFilterErrs";
			this.lblMdFilterErrs.Size = new System.Drawing.Size(139, 13);
			this.lblMdFilterErrs.TabIndex = 10;
			this.lblMdFilterErrs.Text = "No errors";
			this.lblMdFilterErrs.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblMdFilterErrs.Visible = false;
			//
			// btnMdFilter_Undo
			//
			this.btnMdFilter_Undo.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnMdFilter_Undo.Enabled = false;
			this.btnMdFilter_Undo.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.btnMdFilter_Undo.Location = new System.Drawing.Point(258, 28);
			this.btnMdFilter_Undo.Name = "btnMdFilter_Undo";
			this.btnMdFilter_Undo.Size = new System.Drawing.Size(20, 20);
			this.btnMdFilter_Undo.TabIndex = 9;
			this.btnMdFilter_Undo.Text = "Q";
			this.btnMdFilter_Undo.UseCompatibleTextRendering = true;
			this.btnMdFilter_Undo.UseVisualStyleBackColor = true;
			this.btnMdFilter_Undo.Visible = false;
			this.btnMdFilter_Undo.Click += new System.EventHandler(this.btnMdFilter_Undo_Click);
			//
			// btnMdFilter_Pick
			//
			this.btnMdFilter_Pick.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnMdFilter_Pick.BgrImageDisabled = Properties.Resources.Open_disabled;
			this.btnMdFilter_Pick.BgrImageEnabled = Properties.Resources.Open_enabled;
			this.btnMdFilter_Pick.Location = new System.Drawing.Point(555, 50);
			this.btnMdFilter_Pick.Name = "btnMdFilter_Pick";
			this.btnMdFilter_Pick.Size = new System.Drawing.Size(20, 20);
			this.btnMdFilter_Pick.TabIndex = 3;
			this.ttp.SetToolTip(this.btnMdFilter_Pick, "Select objects from the list");
			this.btnMdFilter_Pick.Click += new System.EventHandler(this.btnMdFilter_Pick_Click);
			//
			// btnMdFilter_GenText
			//
			this.btnMdFilter_GenText.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnMdFilter_GenText.BackColor = System.Drawing.SystemColors.Control;
			this.btnMdFilter_GenText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnMdFilter_GenText.Location = new System.Drawing.Point(284, 28);
			this.btnMdFilter_GenText.Name = "btnMdFilter_GenText";
			this.btnMdFilter_GenText.Size = new System.Drawing.Size(20, 20);
			this.btnMdFilter_GenText.TabIndex = 6;
			this.btnMdFilter_GenText.Text = "DEBUG: generate text";
			this.btnMdFilter_GenText.UseVisualStyleBackColor = false;
			this.btnMdFilter_GenText.Visible = false;
			this.btnMdFilter_GenText.Click += new System.EventHandler(this.btnMdFilter_GenText_Click);
			//
			// btnMdFilter_Clear
			//
			this.btnMdFilter_Clear.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnMdFilter_Clear.BgrImageDisabled = Properties.Resources.Clear_disabled;
			this.btnMdFilter_Clear.BgrImageEnabled = Properties.Resources.Clear_enabled;
			this.btnMdFilter_Clear.Location = new System.Drawing.Point(555, 78);
			this.btnMdFilter_Clear.Name = "btnMdFilter_Clear";
			this.btnMdFilter_Clear.Size = new System.Drawing.Size(20, 20);
			this.btnMdFilter_Clear.TabIndex = 4;
			this.ttp.SetToolTip(this.btnMdFilter_Clear, "Clears input: filter, object type, and objects list\r\nExisting filters are preserv" +
        "ed.");
			this.btnMdFilter_Clear.Click += new System.EventHandler(this.btnMdFilter_Clear_Click);
			//
			// btnMdFilter_Add
			//
			this.btnMdFilter_Add.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnMdFilter_Add.BgrImageDisabled = Properties.Resources.Add_disabled;
			this.btnMdFilter_Add.BgrImageEnabled = Properties.Resources.Add_enabled;
			this.btnMdFilter_Add.Location = new System.Drawing.Point(555, 108);
			this.btnMdFilter_Add.Name = "btnMdFilter_Add";
			this.btnMdFilter_Add.Size = new System.Drawing.Size(20, 20);
			this.btnMdFilter_Add.TabIndex = 5;
			this.ttp.SetToolTip(this.btnMdFilter_Add, "Apply chnges");
			this.btnMdFilter_Add.Click += new System.EventHandler(this.btnMdFilter_Add_Click);
			//
			// cbxMdFilter_ObjTypes
			//
			this.cbxMdFilter_ObjTypes.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right;
			this.cbxMdFilter_ObjTypes.ColumnWidths = "160;455";
			this.cbxMdFilter_ObjTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbxMdFilter_ObjTypes.DropDownWidth = 615;
			this.cbxMdFilter_ObjTypes.FormattingEnabled = true;
			this.cbxMdFilter_ObjTypes.Location = new System.Drawing.Point(258, 5);
			this.cbxMdFilter_ObjTypes.MaxDropDownItems = 50;
			this.cbxMdFilter_ObjTypes.Name = "cbxMdFilter_ObjTypes";
			this.cbxMdFilter_ObjTypes.SelectionColorDark = System.Drawing.Color.Black;
			this.cbxMdFilter_ObjTypes.SelectionColorLight = System.Drawing.Color.Blue;
			this.cbxMdFilter_ObjTypes.Size = new System.Drawing.Size(317, 21);
			this.cbxMdFilter_ObjTypes.TabIndex = 1;
			this.cbxMdFilter_ObjTypes.GetItemStyle += new ZenriLia.MultiColumnCombobox.MultiColumnComboboxEventHandler(this.cbxMdFilter_ObjTypes_GetItemStyle);
			this.cbxMdFilter_ObjTypes.TextChanged += new System.EventHandler(this.cbxMdFilter_ObjTypes_TextChanged);
			//
			// lblMdFilter_ObjTypes
			//
			this.lblMdFilter_ObjTypes.AutoSize = true;
			this.lblMdFilter_ObjTypes.Location = new System.Drawing.Point(225, 9);
			this.lblMdFilter_ObjTypes.Name = "lblMdFilter_ObjTypes";
			this.lblMdFilter_ObjTypes.Size = new System.Drawing.Size(34, 13);
			this.lblMdFilter_ObjTypes.TabIndex = 4;
			this.lblMdFilter_ObjTypes.Text = "Type:";
			//
			// label21
			//
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(3, 31);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(46, 13);
			this.label21.TabIndex = 3;
			this.label21.Text = "Objects:";
			//
			// label20
			//
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(3, 9);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(32, 13);
			this.label20.TabIndex = 2;
			this.label20.Text = "Filter:";
			//
			// edtMdFilter_Objects
			//
			this.edtMdFilter_Objects.AcceptsTab = true;
			this.edtMdFilter_Objects.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.edtMdFilter_Objects.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.edtMdFilter_Objects.Location = new System.Drawing.Point(6, 49);
			this.edtMdFilter_Objects.Name = "edtMdFilter_Objects";
			this.edtMdFilter_Objects.Size = new System.Drawing.Size(538, 79);
			this.edtMdFilter_Objects.TabIndex = 2;
			this.edtMdFilter_Objects.Text = "";
			this.edtMdFilter_Objects.TextChanged += new System.EventHandler(this.edtMdFilter_Objects_TextChanged);
			//
			// cbxMdFilter_Names
			//
			this.cbxMdFilter_Names.ColumnWidths = "166";
			this.cbxMdFilter_Names.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbxMdFilter_Names.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMdFilter_Names.DropDownWidth = 166;
			this.cbxMdFilter_Names.FormattingEnabled = true;
			this.cbxMdFilter_Names.Location = new System.Drawing.Point(57, 5);
			this.cbxMdFilter_Names.MaxDropDownItems = 50;
			this.cbxMdFilter_Names.Name = "cbxMdFilter_Names";
			this.cbxMdFilter_Names.SelectionColorDark = System.Drawing.SystemColors.Highlight;
			this.cbxMdFilter_Names.SelectionColorLight = System.Drawing.SystemColors.Highlight;
			this.cbxMdFilter_Names.Size = new System.Drawing.Size(166, 21);
			this.cbxMdFilter_Names.TabIndex = 0;
			this.cbxMdFilter_Names.GetItemStyle += new ZenriLia.MultiColumnCombobox.MultiColumnComboboxEventHandler(this.cbxMdFilter_Names_GetItemStyle);
			this.cbxMdFilter_Names.SelectedIndexChanged += new System.EventHandler(this.cbxMdFilter_Names_SelectedIndexChanged);
			this.cbxMdFilter_Names.TextChanged += new System.EventHandler(this.cbxMdFilter_Names_TextChanged);
			//
			// lblMdFilterHint
			//
			this.lblMdFilterHint.BackColor = System.Drawing.Color.Transparent;
			this.lblMdFilterHint.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMdFilterHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblMdFilterHint.ForeColor = System.Drawing.Color.Maroon;
			this.lblMdFilterHint.Location = new System.Drawing.Point(0, 0);
			this.lblMdFilterHint.Name = "lblMdFilterHint";
			this.lblMdFilterHint.Size = new System.Drawing.Size(582, 46);
			this.lblMdFilterHint.TabIndex = 8;
			this.lblMdFilterHint.Text = "WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD" +
    " WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD WORD" +
    " WORD WORD";
			this.lblMdFilterHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// splitContainer7
			//
			this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer7.Location = new System.Drawing.Point(0, 0);
			this.splitContainer7.Name = "splitContainer7";
			this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			// splitContainer7.Panel1
			//
			this.splitContainer7.Panel1.Controls.Add(this.dgvMdFilter);
			//
			// splitContainer7.Panel2
			//
			this.splitContainer7.Panel2.Controls.Add(this.rtbMdFilter);
			this.splitContainer7.Panel2.Controls.Add(this.panel9);
			this.splitContainer7.Size = new System.Drawing.Size(582, 252);
			this.splitContainer7.SplitterDistance = 158;
			this.splitContainer7.TabIndex = 1;
			//
			// dgvMdFilter
			//
			this.dgvMdFilter.AllowUserToAddRows = false;
			this.dgvMdFilter.AutoGenerateColumns = false;
			this.dgvMdFilter.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dgvMdFilter.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvMdFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMdFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.dgvMdFilter_FltName, this.dgvMdFilter_ObjList, this.dgvMdFilter_ObjType});
			this.dgvMdFilter.DataSource = this.bsMetaFilters;
			this.dgvMdFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvMdFilter.Location = new System.Drawing.Point(0, 0);
			this.dgvMdFilter.Name = "dgvMdFilter";
			this.dgvMdFilter.RowHeadersVisible = false;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvMdFilter.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvMdFilter.RowTemplate.Height = 18;
			this.dgvMdFilter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgvMdFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvMdFilter.Size = new System.Drawing.Size(582, 158);
			this.dgvMdFilter.TabIndex = 0;
			this.dgvMdFilter.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMdFilter_CellFormatting);
			this.dgvMdFilter.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdFilter_RowEnter);
			this.dgvMdFilter.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvMdFilter_RowsRemoved);
			//
			// dgvMdFilter_FltName
			//
			this.dgvMdFilter_FltName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dgvMdFilter_FltName.DataPropertyName = "FilterName";
			this.dgvMdFilter_FltName.HeaderText = "Filter";
			this.dgvMdFilter_FltName.MaxInputLength = 64;
			this.dgvMdFilter_FltName.MinimumWidth = 100;
			this.dgvMdFilter_FltName.Name = "dgvMdFilter_FltName";
			this.dgvMdFilter_FltName.ReadOnly = true;
			//
			// dgvMdFilter_ObjList
			//
			this.dgvMdFilter_ObjList.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgvMdFilter_ObjList.DataPropertyName = "ObjList";
			this.dgvMdFilter_ObjList.HeaderText = "Value";
			this.dgvMdFilter_ObjList.Name = "dgvMdFilter_ObjList";
			this.dgvMdFilter_ObjList.ReadOnly = true;
			//
			// dgvMdFilter_ObjType
			//
			this.dgvMdFilter_ObjType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dgvMdFilter_ObjType.DataPropertyName = "ObjType";
			this.dgvMdFilter_ObjType.HeaderText = "Type";
			this.dgvMdFilter_ObjType.MinimumWidth = 160;
			this.dgvMdFilter_ObjType.Name = "dgvMdFilter_ObjType";
			this.dgvMdFilter_ObjType.ReadOnly = true;
			this.dgvMdFilter_ObjType.Width = 160;
			//
			// bsMetaFilters
			//
			this.bsMetaFilters.AllowNew = false;
			this.bsMetaFilters.DataSource = typeof(BelviRo.JobCreationForm.MetaDataFilters);
			//
			// rtbMdFilter
			//
			this.rtbMdFilter.BackColor = System.Drawing.SystemColors.ControlLight;
			this.rtbMdFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbMdFilter.Location = new System.Drawing.Point(0, 24);
			this.rtbMdFilter.Name = "rtbMdFilter";
			this.rtbMdFilter.ReadOnly = true;
			this.rtbMdFilter.Size = new System.Drawing.Size(582, 66);
			this.rtbMdFilter.TabIndex = 1;
			this.rtbMdFilter.Text = "";
			this.rtbMdFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtbMdFilter_MouseDown);
			this.rtbMdFilter.MouseLeave += new System.EventHandler(this.rtbMdFilter_MouseLeave);
			this.rtbMdFilter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.rtbMdFilter_MouseMove);
			//
			// panel9
			//
			this.panel9.Controls.Add(this.cbxMdFilter_ItemizedOutput);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(582, 24);
			this.panel9.TabIndex = 0;
			//
			// cbxMdFilter_ItemizedOutput
			//
			this.cbxMdFilter_ItemizedOutput.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cbxMdFilter_ItemizedOutput.AutoSize = true;
			this.cbxMdFilter_ItemizedOutput.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbxMdFilter_ItemizedOutput.Location = new System.Drawing.Point(477, 4);
			this.cbxMdFilter_ItemizedOutput.Name = "cbxMdFilter_ItemizedOutput";
			this.cbxMdFilter_ItemizedOutput.Size = new System.Drawing.Size(98, 17);
			this.cbxMdFilter_ItemizedOutput.TabIndex = 0;
			this.cbxMdFilter_ItemizedOutput.Text = "Itemized output";
			this.cbxMdFilter_ItemizedOutput.UseVisualStyleBackColor = true;
			this.cbxMdFilter_ItemizedOutput.CheckedChanged += new System.EventHandler(this.cbxMdFilter_ItemizedOutput_CheckedChanged);
			//
			// pgDtFilter
			//
			this.pgDtFilter.Controls.Add(this.splitContainer4);
			this.pgDtFilter.Location = new System.Drawing.Point(4, 23);
			this.pgDtFilter.Name = "pgDtFilter";
			this.pgDtFilter.Padding = new System.Windows.Forms.Padding(3);
			this.pgDtFilter.Size = new System.Drawing.Size(588, 439);
			this.pgDtFilter.TabIndex = 9;
			this.pgDtFilter.Text = "pgDtFilter";
			this.pgDtFilter.UseVisualStyleBackColor = true;
			//
			// splitContainer4
			//
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.Location = new System.Drawing.Point(3, 3);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			// splitContainer4.Panel1
			//
			this.splitContainer4.Panel1.Controls.Add(this.btndtFilter_Clear);
			this.splitContainer4.Panel1.Controls.Add(this.btnDtFilter_Add);
			this.splitContainer4.Panel1.Controls.Add(this.edtDtFilter_Val);
			this.splitContainer4.Panel1.Controls.Add(this.edtDtFilter_SamplePcnt);
			this.splitContainer4.Panel1.Controls.Add(this.label49);
			this.splitContainer4.Panel1.Controls.Add(this.edtDtFilter_PartExpr);
			this.splitContainer4.Panel1.Controls.Add(this.lblDtFilter_Value);
			this.splitContainer4.Panel1.Controls.Add(this.label48);
			this.splitContainer4.Panel1.Controls.Add(this.edtDtFilter_Table);
		}
	}

}
