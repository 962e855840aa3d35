/*
 * Lays out the tracing, consistency, command-line and table import/export wizard pages and wires
 * their events.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;

namespace BelviRo {
    partial class JobCreationForm {
        void InitializeComponentPart5() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobCreationForm));
            // 
            // label104
            // 
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(307, 26);
            this.label104.TabIndex = 23;
            this.label104.Text = "This option affects log output. It causes DataPump to print more\r\n" +
                                 "data about number of objects and time spent processing them.";
            // 
            // lblTrace_MaxDumpSz
            // 
            this.lblTrace_MaxDumpSz.Anchor = (((AnchorStyles.Top
                                                | AnchorStyles.Left)
                                               | AnchorStyles.Right));
            this.lblTrace_MaxDumpSz.AutoSize = true;
            this.lblTrace_MaxDumpSz.Location = new System.Drawing.Point(236, 246);
            this.lblTrace_MaxDumpSz.Name = "lblTrace_MaxDumpSz";
            this.lblTrace_MaxDumpSz.Size = new System.Drawing.Size(294, 26);
            this.lblTrace_MaxDumpSz.TabIndex = 22;
            this.lblTrace_MaxDumpSz.Text = "Size of generated trace files is limited by database parameter \r\nMAX_DUMP_FILE_S" +
                                           "IZE. Its current value is {max_dmp}";
            // 
            // lblTrace_HasFullRole
            // 
            this.lblTrace_HasFullRole.Anchor = (((AnchorStyles.Top
                                                  | AnchorStyles.Left)
                                                 | AnchorStyles.Right));
            this.lblTrace_HasFullRole.AutoSize = true;
            this.lblTrace_HasFullRole.ForeColor = Color.DarkGreen;
            this.lblTrace_HasFullRole.Location = new System.Drawing.Point(236, 213);
            this.lblTrace_HasFullRole.Name = "lblTrace_HasFullRole";
            this.lblTrace_HasFullRole.Size = new System.Drawing.Size(188, 13);
            this.lblTrace_HasFullRole.TabIndex = 21;
            this.lblTrace_HasFullRole.Text = "Both these roles are currently enabled.";
            // 
            // ckbTrace_Metrics
            // 
            this.ckbTrace_Metrics.AutoSize = true;
            this.ckbTrace_Metrics.Location = new System.Drawing.Point(30, 371);
            this.ckbTrace_Metrics.Name = "ckbTrace_Metrics";
            this.ckbTrace_Metrics.Size = new System.Drawing.Size(167, 17);
            this.ckbTrace_Metrics.TabIndex = 10;
            this.ckbTrace_Metrics.Text = "Log object counts and timings";
            this.ckbTrace_Metrics.UseVisualStyleBackColor = true;
            // 
            // lblTrace_nah
            // 
            this.lblTrace_nah.Anchor = (((AnchorStyles.Top
                                          | AnchorStyles.Left)
                                         | AnchorStyles.Right));
            this.lblTrace_nah.AutoSize = true;
            this.lblTrace_nah.Location = new System.Drawing.Point(236, 153);
            this.lblTrace_nah.Name = "lblTrace_nah";
            this.lblTrace_nah.Size = new System.Drawing.Size(252, 39);
            this.lblTrace_nah.TabIndex = 17;
            this.lblTrace_nah.Text = "For tracing to work, connected user must have role\r\n" +
                                     "EXP_FULL_DATABASE or IMP_FULL_DATABASE\r\n" +
                                     "depending on operation.";
            // 
            // label103
            // 
            this.label103.Anchor = (((AnchorStyles.Top
                                      | AnchorStyles.Left)
                                     | AnchorStyles.Right));
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(236, 87);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(308, 39);
            this.label103.TabIndex = 16;
            this.label103.Text = "Normally tracing Master Control Process (MCP) and worker\r\n" +
                                 "processes is sufficient for most tasks. Tracing other components\r\n" +
                                 "is not recommended unless advised so by Oracle support.";
            // 
            // horizontalLine2
            // 
            this.horizontalLine2.Anchor = (((AnchorStyles.Top
                                             | AnchorStyles.Left)
                                            | AnchorStyles.Right));
            this.horizontalLine2.ForeColor = Color.MidnightBlue;
            this.horizontalLine2.LineWidth = 3;
            this.horizontalLine2.Location = new Point(30, 345);
            this.horizontalLine2.Name = "horizontalLine2";
            this.horizontalLine2.Size = new Size(510, 5);
            // 
            // ckbTrace_MetadataPkg
            // 
            this.ckbTrace_MetadataPkg.AutoSize = true;
            this.ckbTrace_MetadataPkg.Location = new System.Drawing.Point(30, 309);
            this.ckbTrace_MetadataPkg.Name = "ckbTrace_MetadataPkg";
            this.ckbTrace_MetadataPkg.Size = new System.Drawing.Size(117, 17);
            this.ckbTrace_MetadataPkg.TabIndex = 7;
            this.ckbTrace_MetadataPkg.Text = "Metadata Package";
            this.ckbTrace_MetadataPkg.UseVisualStyleBackColor = true;
            // 
            // ckbTrace_DataPkg
            // 
            this.ckbTrace_DataPkg.AutoSize = true;
            this.ckbTrace_DataPkg.Location = new System.Drawing.Point(30, 283);
            this.ckbTrace_DataPkg.Name = "ckbTrace_DataPkg";
            this.ckbTrace_DataPkg.Size = new System.Drawing.Size(95, 17);
            this.ckbTrace_DataPkg.TabIndex = 6;
            this.ckbTrace_DataPkg.Text = "Data Package";
            this.ckbTrace_DataPkg.UseVisualStyleBackColor = true;
            // 
            // ckbTrace_QueueSvc
            // 
            this.ckbTrace_QueueSvc.AutoSize = true;
            this.ckbTrace_QueueSvc.Location = new System.Drawing.Point(30, 257);
            this.ckbTrace_QueueSvc.Name = "ckbTrace_QueueSvc";
            this.ckbTrace_QueueSvc.Size = new System.Drawing.Size(100, 17);
            this.ckbTrace_QueueSvc.TabIndex = 5;
            this.ckbTrace_QueueSvc.Text = "Queue services";
            this.ckbTrace_QueueSvc.UseVisualStyleBackColor = true;
            // 
            // ckbTrace_FileMgr
            // 
            this.ckbTrace_FileMgr.AutoSize = true;
            this.ckbTrace_FileMgr.Location = new System.Drawing.Point(30, 231);
            this.ckbTrace_FileMgr.Name = "ckbTrace_FileMgr";
            this.ckbTrace_FileMgr.Size = new System.Drawing.Size(87, 17);
            this.ckbTrace_FileMgr.TabIndex = 4;
            this.ckbTrace_FileMgr.Text = "File Manager";
            this.ckbTrace_FileMgr.UseVisualStyleBackColor = true;
            // 
            // ckbTrace_ProcessSvc
            // 
            this.ckbTrace_ProcessSvc.AutoSize = true;
            this.ckbTrace_ProcessSvc.Location = new System.Drawing.Point(30, 205);
            this.ckbTrace_ProcessSvc.Name = "ckbTrace_ProcessSvc";
            this.ckbTrace_ProcessSvc.Size = new System.Drawing.Size(106, 17);
            this.ckbTrace_ProcessSvc.TabIndex = 3;
            this.ckbTrace_ProcessSvc.Text = "Process services";
            this.ckbTrace_ProcessSvc.UseVisualStyleBackColor = true;
            // 
            // ckbTrace_FixedTable
            // 
            this.ckbTrace_FixedTable.AutoSize = true;
            this.ckbTrace_FixedTable.Location = new System.Drawing.Point(30, 179);
            this.ckbTrace_FixedTable.Name = "ckbTrace_FixedTable";
            this.ckbTrace_FixedTable.Size = new System.Drawing.Size(77, 17);
            this.ckbTrace_FixedTable.TabIndex = 2;
            this.ckbTrace_FixedTable.Text = "Fixed table";
            this.ckbTrace_FixedTable.UseVisualStyleBackColor = true;
            // 
            // horizontalLine1
            // 
            this.horizontalLine1.Anchor = (((AnchorStyles.Top
                                             | AnchorStyles.Left)
                                            | AnchorStyles.Right));
            this.horizontalLine1.Location = new System.Drawing.Point(236, 139);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size(304, 5);
            // 
            // ckbTrace_Workers
            // 
            this.ckbTrace_Workers.AutoSize = true;
            this.ckbTrace_Workers.Location = new System.Drawing.Point(30, 113);
            this.ckbTrace_Workers.Name = "ckbTrace_Workers";
            this.ckbTrace_Workers.Size = new System.Drawing.Size(112, 17);
            this.ckbTrace_Workers.TabIndex = 1;
            this.ckbTrace_Workers.Text = "Worker processes";
            this.ckbTrace_Workers.UseVisualStyleBackColor = true;
            // 
            // label102
            // 
            this.label102.Anchor = (((AnchorStyles.Top
                                      | AnchorStyles.Left)
                                     | AnchorStyles.Right));
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F,
                                                         System.Drawing.FontStyle.Regular,
                                                         System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label102.Location = new System.Drawing.Point(30, 16);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(481, 34);
            this.label102.TabIndex = 3;
            this.label102.Text = "Tracing helps to track down problems and identify performance bottlenecks\r\n" +
                                 "at different levels. Specify DataPump components to trace. ";
            // 
            // ckbTrace_MCP
            // 
            this.ckbTrace_MCP.AutoSize = true;
            this.ckbTrace_MCP.Location = new System.Drawing.Point(30, 87);
            this.ckbTrace_MCP.Name = "ckbTrace_MCP";
            this.ckbTrace_MCP.Size = new System.Drawing.Size(167, 17);
            this.ckbTrace_MCP.TabIndex = 0;
            this.ckbTrace_MCP.Text = "Master Control Process (MCP)";
            this.ckbTrace_MCP.UseVisualStyleBackColor = true;
            // 
            // pgConsist
            // 
            this.pgConsist.Controls.Add(this.dgvConsist);
            this.pgConsist.Location = new System.Drawing.Point(4, 23);
            this.pgConsist.Name = "pgConsist";
            this.pgConsist.Padding = new System.Windows.Forms.Padding(3);
            this.pgConsist.Size = new System.Drawing.Size(588, 439);
            this.pgConsist.TabIndex = 2;
            this.pgConsist.Text = "pgConsist";
            this.pgConsist.UseVisualStyleBackColor = true;
            // 
            // dgvConsist
            // 
            this.dgvConsist.AllowUserToAddRows = false;
            this.dgvConsist.AllowUserToDeleteRows = false;
            this.dgvConsist.AllowUserToResizeColumns = false;
            this.dgvConsist.AllowUserToResizeRows = false;
            this.dgvConsist.AutoGenerateColumns = false;
            this.dgvConsist.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvConsist.ColumnHeadersHeightSizeMode =
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConsist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] 
                                             {this.param1DataGridViewTextBoxColumn, this.param2DataGridViewTextBoxColumn, this.descriptionDataGridViewTextBoxColumn});
            this.dgvConsist.DataSource = this.bsConsistency;
            this.dgvConsist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvConsist.Location = new System.Drawing.Point(3, 3);
            this.dgvConsist.Name = "dgvConsist";
            this.dgvConsist.ReadOnly = true;
            this.dgvConsist.RowHeadersVisible = false;
            this.dgvConsist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvConsist.Size = new System.Drawing.Size(582, 433);
            this.dgvConsist.TabIndex = 0;
            this.dgvConsist.CellContentClick += new DataGridViewCellEventHandler(this.dgvConsist_CellClick);
            this.dgvConsist.CellFormatting +=
                new DataGridViewCellFormattingEventHandler(dgvConsist_CellFormatting);
            // 
            //  Supportive columns for the grid
            // 
            this.param1DataGridViewTextBoxColumn.AutoSizeMode =
                System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.param1DataGridViewTextBoxColumn.DataPropertyName = "Param1";
            this.param1DataGridViewTextBoxColumn.HeaderText = "Param1";
            this.param1DataGridViewTextBoxColumn.Name = "param1DataGridViewTextBoxColumn";
            this.param1DataGridViewTextBoxColumn.ReadOnly = true;
            this.param1DataGridViewTextBoxColumn.Width = 68;
            // 
            // param2DataGridViewTextBoxColumn
            // 
            this.param2DataGridViewTextBoxColumn.AutoSizeMode =
                System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.param2DataGridViewTextBoxColumn.DataPropertyName = "Param2";
            this.param2DataGridViewTextBoxColumn.HeaderText = "Param2";
            this.param2DataGridViewTextBoxColumn.Name = "param2DataGridViewTextBoxColumn";
            this.param2DataGridViewTextBoxColumn.ReadOnly = true;
            this.param2DataGridViewTextBoxColumn.Width = 68;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsConsistency
            // 
            this.bsConsistency.AllowNew = false;
            this.bsConsistency.DataSource = typeof(ParamConsItems);
            // 
            // pgCmdLine
            // 
            this.pgCmdLine.Controls.Add(this.rtbCmdLine);
            this.pgCmdLine.Controls.Add(this.panel8);
            this.pgCmdLine.Location = new Point(4, 23);
            this.pgCmdLine.Name = "pgCmdLine";
            this.pgCmdLine.Padding = new Padding(3);
            this.pgCmdLine.Size = new Size(588, 439);
            this.pgCmdLine.TabIndex = 3;
            this.pgCmdLine.Text = "pgCmdLine";
            this.pgCmdLine.UseVisualStyleBackColor = true;
            // 
            // rtbCmdLine
            // 
            this.rtbCmdLine.AcceptsReturn = false;
            this.rtbCmdLine.AutoWordSelection = true;
            this.rtbCmdLine.BackColor = System.Drawing.SystemColors.Window;
            this.rtbCmdLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCmdLine.Font = new System.Drawing.Font("Courier New", 12F,
                                                           System.Drawing.FontStyle.Regular,
                                                           System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rtbCmdLine.Location = new System.Drawing.Point(3, 29);
            this.rtbCmdLine.Name = "rtbCmdLine";
            this.rtbCmdLine.Size = new System.Drawing.Size(582, 407);
            this.rtbCmdLine.TabIndex = 1;
            this.rtbCmdLine.Text =
                "--- Parameter inconsistencies exist ---\nexpdp scott@orcl tables=emp,dept logfile=data_pump_dir:scott_tables.log dumpfile=data_pump_dir:scott_tables.dmp";
            // 
            // panel8
            // 
            this.panel8.AutoSize = true;
            this.panel8.BackColor = System.Drawing.Color.Beige;
            this.panel8.Controls.Add(this.label101);
            this.panel8.Controls.Add(this.btnCopyOsCmdToClipboard);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(582, 26);
            this.panel8.TabIndex = 0;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.ForeColor = Color.SaddleBrown;
            this.label101.Location = new System.Drawing.Point(18, 6);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(419, 13);
            this.label101.TabIndex = 1;
            this.label101.Text = "Command can be edited in place. However, changes are lost when you leave this page";
            // 
            // btnCopyOsCmdToClipboard
            // 
            this.btnCopyOsCmdToClipboard.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.btnCopyOsCmdToClipboard.AutoSize = true;
            this.btnCopyOsCmdToClipboard.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCopyOsCmdToClipboard.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.btnCopyOsCmdToClipboard.Image = global::BelviRo.Properties.Resources.ClipboardCopy;
            this.btnCopyOsCmdToClipboard.Location = new System.Drawing.Point(434, 0);
            this.btnCopyOsCmdToClipboard.Name = "btnCopyOsCmdToClipboard";
            this.btnCopyOsCmdToClipboard.Padding = new Padding(16, 0, 16, 0);
            this.btnCopyOsCmdToClipboard.Size = new System.Drawing.Size(138, 23);
            this.btnCopyOsCmdToClipboard.TabIndex = 0;
            this.btnCopyOsCmdToClipboard.Text = "Copy command";
            this.btnCopyOsCmdToClipboard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCopyOsCmdToClipboard.UseVisualStyleBackColor = false;
            this.btnCopyOsCmdToClipboard.Click += new EventHandler(this.btnCopyOsCmdToClipboard_Click);
            // 
            // pgJobElm
            // 
            this.pgJobElm.Controls.Add(this.edtJobElm);
            this.pgJobElm.Location = new System.Drawing.Point(4, 23);
            this.pgJobElm.Name = "pgJobElm";
            this.pgJobElm.Padding = new System.Windows.Forms.Padding(3);
            this.pgJobElm.Size = new System.Drawing.Size(588, 439);
            this.pgJobElm.TabIndex = 10;
            this.pgJobElm.Text = "pgJobElm";
            this.pgJobElm.UseVisualStyleBackColor = true;
            // 
            // edtJobElm
            // 
            this.edtJobElm.BackColor = System.Drawing.SystemColors.Window;
            this.edtJobElm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtJobElm.Location = new System.Drawing.Point(3, 3);
            this.edtJobElm.Multiline = true;
            this.edtJobElm.Name = "edtJobElm";
            this.edtJobElm.ReadOnly = true;
            this.edtJobElm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edtJobElm.Size = new System.Drawing.Size(582, 433);
            this.edtJobElm.TabIndex = 0;
            // 
            // pgWzExpTables
            // 
            this.pgWzExpTables.Controls.Add(this.btnExpTbl_Clear);
            this.pgWzExpTables.Controls.Add(this.groupBox9);
            this.pgWzExpTables.Controls.Add(this.groupBox8);
            this.pgWzExpTables.Controls.Add(this.groupBox7);
            this.pgWzExpTables.Controls.Add(this.btnExpTbl_Copy);
            this.pgWzExpTables.Location = new System.Drawing.Point(4, 23);
            this.pgWzExpTables.Name = "pgWzExpTables";
            this.pgWzExpTables.Padding = new System.Windows.Forms.Padding(3);
            this.pgWzExpTables.Size = new System.Drawing.Size(588, 439);
            this.pgWzExpTables.TabIndex = 14;
            this.pgWzExpTables.Text = "pgWzExpTables";
            this.pgWzExpTables.UseVisualStyleBackColor = true;
            // 
            // btnExpTbl_Clear
            // 
            this.btnExpTbl_Clear.Anchor = (((AnchorStyles.Bottom
                                             | AnchorStyles.Left)));
            this.btnExpTbl_Clear.Location = new System.Drawing.Point(9, 412);
            this.btnExpTbl_Clear.Name = "btnExpTbl_Clear";
            this.btnExpTbl_Clear.Size = new System.Drawing.Size(116, 23);
            this.btnExpTbl_Clear.TabIndex = 3;
            this.btnExpTbl_Clear.Text = "Clear all fields";
            this.btnExpTbl_Clear.UseVisualStyleBackColor = true;
            this.btnExpTbl_Clear.Click += new EventHandler(this.btnExpTbl_Clear_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = (((((AnchorStyles.Top
                                         | AnchorStyles.Bottom)
                                        | AnchorStyles.Left)
                                       | AnchorStyles.Right)));
            this.groupBox9.Controls.Add(this.btnExpTbl_PickTables);
            this.groupBox9.Controls.Add(this.label69);
            this.groupBox9.Controls.Add(this.cbxExpTbl_Schema);
            this.groupBox9.Controls.Add(this.label72);
            this.groupBox9.Controls.Add(this.edtExpTbl_Objs);
            this.groupBox9.Location = new System.Drawing.Point(0, 78);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(585, 282);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Exported tables:";
            // 
            // btnExpTbl_PickTables
            // 
            this.btnExpTbl_PickTables.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.btnExpTbl_PickTables.BgrImageDisabled = global::BelviRo.Properties.Resources.Open_disabled;
            this.btnExpTbl_PickTables.BgrImageEnabled = global::BelviRo.Properties.Resources.Open_enabled;
            this.btnExpTbl_PickTables.Location = new System.Drawing.Point(562, 17);
            this.btnExpTbl_PickTables.Name = "btnExpTbl_PickTables";
            this.btnExpTbl_PickTables.Size = new System.Drawing.Size(20, 20);
            this.btnExpTbl_PickTables.TabIndex = 1;
            this.ttp.SetToolTip(this.btnExpTbl_PickTables, "Select objects from the list");
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(8, 20);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(49, 13);
            this.label69.TabIndex = 0;
            this.label69.Text = "Schema:";
            // 
            // cbxExpTbl_Schema
            // 
            this.cbxExpTbl_Schema.ColumnWidths = "168";
            this.cbxExpTbl_Schema.DisplayMember = "";
            this.cbxExpTbl_Schema.DropDownWidth = 168;
            this.cbxExpTbl_Schema.Location = new System.Drawing.Point(63, 17);
            this.cbxExpTbl_Schema.MaxDropDownItems = 50;
            this.cbxExpTbl_Schema.MinimumSize = new System.Drawing.Size(120, 21);
            this.cbxExpTbl_Schema.Name = "cbxExpTbl_Schema";
            this.cbxExpTbl_Schema.RefreshButtonVisible = false;
            this.cbxExpTbl_Schema.SelectedIndex = -1;
            this.cbxExpTbl_Schema.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxExpTbl_Schema.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxExpTbl_Schema.Size = new System.Drawing.Size(168, 21);
            this.cbxExpTbl_Schema.Sorted = false;
            this.cbxExpTbl_Schema.TabIndex = 0;
            this.cbxExpTbl_Schema.Table = null;
            this.cbxExpTbl_Schema.ValueMember = "";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(8, 44);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(42, 13);
            this.label72.TabIndex = 28;
            this.label72.Text = "Tables:";
            // 
            // edtExpTbl_Objs
            // 
            this.edtExpTbl_Objs.AcceptsTab = true;
            this.edtExpTbl_Objs.Anchor = ((((AnchorStyles.Top
                                             | AnchorStyles.Bottom)
                                            | AnchorStyles.Left)
                                           | AnchorStyles.Right));
            this.edtExpTbl_Objs.Font = new System.Drawing.Font("Courier New", 9.75F,
                                                               System.Drawing.FontStyle.Regular,
                                                               System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edtExpTbl_Objs.Location = new System.Drawing.Point(63, 44);
            this.edtExpTbl_Objs.Name = "edtExpTbl_Objs";
            this.edtExpTbl_Objs.Size = new System.Drawing.Size(519, 232);
            this.edtExpTbl_Objs.TabIndex = 2;
            this.edtExpTbl_Objs.Text = "";
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((((AnchorStyles.Bottom
                                        | AnchorStyles.Left)
                                       | AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.ckbExpTbl_FlashBack);
            this.groupBox8.Controls.Add(this.ckbExpTbl_CmprsData);
            this.groupBox8.Controls.Add(this.ckbExpTbl_EstOnly);
            this.groupBox8.Location = new System.Drawing.Point(3, 363);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(585, 45);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Parameters:";
            // 
            // ckbExpTbl_FlashBack
            // 
            this.ckbExpTbl_FlashBack.AutoSize = true;
            this.ckbExpTbl_FlashBack.Checked = true;
            this.ckbExpTbl_FlashBack.CheckState = CheckState.Checked;
            this.ckbExpTbl_FlashBack.Location = new System.Drawing.Point(131, 19);
            this.ckbExpTbl_FlashBack.Name = "ckbExpTbl_FlashBack";
            this.ckbExpTbl_FlashBack.Size = new System.Drawing.Size(75, 17);
            this.ckbExpTbl_FlashBack.TabIndex = 1;
            this.ckbExpTbl_FlashBack.Text = "Consistent";
            this.ttp.SetToolTip(this.ckbExpTbl_FlashBack,
                                resources.GetString("ckbExpTbl_FlashBack.ToolTip"));
            this.ckbExpTbl_FlashBack.UseVisualStyleBackColor = true;
            // 
            // ckbExpTbl_CmprsData
            // 
            this.ckbExpTbl_CmprsData.AutoSize = true;
            this.ckbExpTbl_CmprsData.Checked = true;
            this.ckbExpTbl_CmprsData.CheckState = CheckState.Checked;
            this.ckbExpTbl_CmprsData.Location = new System.Drawing.Point(240, 19);
            this.ckbExpTbl_CmprsData.Name = "ckbExpTbl_CmprsData";
            this.ckbExpTbl_CmprsData.Size = new System.Drawing.Size(96, 17);
            this.ckbExpTbl_CmprsData.TabIndex = 2;
            this.ckbExpTbl_CmprsData.Text = "Compress data";
            this.ckbExpTbl_CmprsData.UseVisualStyleBackColor = true;
            // 
            // ckbExpTbl_EstOnly
            // 
            this.ckbExpTbl_EstOnly.AutoSize = true;
            this.ckbExpTbl_EstOnly.Location = new System.Drawing.Point(10, 19);
            this.ckbExpTbl_EstOnly.Name = "ckbExpTbl_EstOnly";
            this.ckbExpTbl_EstOnly.Size = new System.Drawing.Size(88, 17);
            this.ckbExpTbl_EstOnly.TabIndex = 0;
            this.ckbExpTbl_EstOnly.Text = "Estimate only";
            this.ttp.SetToolTip(this.ckbExpTbl_EstOnly,
                                "Instructs DataPump to exit upon completion of estmation step.\r\n\r\nMark the checkbox to estimate dump file size prior to running\r\nthe job.");
            this.ckbExpTbl_EstOnly.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((((AnchorStyles.Top
                                        | AnchorStyles.Left)
                                       | AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.cbxExpTbl_DmpDir);
            this.groupBox7.Controls.Add(this.label70);
            this.groupBox7.Controls.Add(this.label71);
            this.groupBox7.Controls.Add(this.label73);
            this.groupBox7.Controls.Add(this.edtExpTbl_LogName);
            this.groupBox7.Controls.Add(this.edtExpTbl_DmpName);
            this.groupBox7.Location = new System.Drawing.Point(0, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(585, 72);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Output file:";
            // 
            // cbxExpTbl_DmpDir
            // 
            this.cbxExpTbl_DmpDir.ColumnWidths = "150;30;200";
            this.cbxExpTbl_DmpDir.DisplayMember = "";
            this.cbxExpTbl_DmpDir.DropDownWidth = 380;
            this.cbxExpTbl_DmpDir.Location = new System.Drawing.Point(63, 19);
            this.cbxExpTbl_DmpDir.MaxDropDownItems = 50;
            this.cbxExpTbl_DmpDir.MinimumSize = new System.Drawing.Size(120, 21);
            this.cbxExpTbl_DmpDir.Name = "cbxExpTbl_DmpDir";
            this.cbxExpTbl_DmpDir.RefreshButtonVisible = false;
            this.cbxExpTbl_DmpDir.SelectedIndex = -1;
            this.cbxExpTbl_DmpDir.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxExpTbl_DmpDir.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxExpTbl_DmpDir.Size = new System.Drawing.Size(168, 21);
            this.cbxExpTbl_DmpDir.Sorted = true;
            this.cbxExpTbl_DmpDir.TabIndex = 0;
            this.cbxExpTbl_DmpDir.Table = null;
            this.cbxExpTbl_DmpDir.ValueMember = "";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(5, 23);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(52, 13);
            this.label70.TabIndex = 2;
            this.label70.Text = "Directory:";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(234, 23);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(51, 13);
            this.label71.TabIndex = 4;
            this.label71.Text = "Dump file";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(234, 47);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(41, 13);
            this.label73.TabIndex = 30;
            this.label73.Text = "Log file";
            // 
            // edtExpTbl_LogName
            // 
            this.edtExpTbl_LogName.Anchor = ((((AnchorStyles.Top
                                                | AnchorStyles.Left)
                                               | AnchorStyles.Right)));
            this.edtExpTbl_LogName.Location = new System.Drawing.Point(291, 43);
            this.edtExpTbl_LogName.Name = "edtExpTbl_LogName";
            this.edtExpTbl_LogName.Size = new System.Drawing.Size(291, 20);
            this.edtExpTbl_LogName.TabIndex = 2;
            // 
            // edtExpTbl_DmpName
            // 
            this.edtExpTbl_DmpName.Anchor = ((((AnchorStyles.Top
                                                | AnchorStyles.Left)
                                               | AnchorStyles.Right)));
            this.edtExpTbl_DmpName.Location = new System.Drawing.Point(291, 19);
            this.edtExpTbl_DmpName.Name = "edtExpTbl_DmpName";
            this.edtExpTbl_DmpName.Size = new System.Drawing.Size(291, 20);
            this.edtExpTbl_DmpName.TabIndex = 1;
            // 
            // btnExpTbl_Copy
            // 
            this.btnExpTbl_Copy.Anchor = (((AnchorStyles.Bottom
                                            | AnchorStyles.Left)));
            this.btnExpTbl_Copy.Location = new System.Drawing.Point(131, 412);
            this.btnExpTbl_Copy.Name = "btnExpTbl_Copy";
            this.btnExpTbl_Copy.Size = new System.Drawing.Size(116, 23);
            this.btnExpTbl_Copy.TabIndex = 4;
            this.btnExpTbl_Copy.Text = "Copy to detailed";
            this.btnExpTbl_Copy.UseVisualStyleBackColor = true;
            this.btnExpTbl_Copy.Click += new EventHandler(this.btnExpTbl_Copy_Click);
            // 
            // pgWzImpTables
            // 
            this.pgWzImpTables.Controls.Add(this.btnImpTbl_Copy);
            this.pgWzImpTables.Controls.Add(this.btnImpTbl_Clear);
            this.pgWzImpTables.Controls.Add(this.groupBox6);
            this.pgWzImpTables.Controls.Add(this.groupBox5);
            this.pgWzImpTables.Controls.Add(this.groupBox4);
            this.pgWzImpTables.Controls.Add(this.groupBox3);
            this.pgWzImpTables.Controls.Add(this.groupBox2);
            this.pgWzImpTables.Location = new System.Drawing.Point(4, 23);
            this.pgWzImpTables.Name = "pgWzImpTables";
            this.pgWzImpTables.Padding = new System.Windows.Forms.Padding(3);
            this.pgWzImpTables.Size = new System.Drawing.Size(588, 439);
            this.pgWzImpTables.TabIndex = 15;
            this.pgWzImpTables.Text = "pgWzImpTables";
            this.pgWzImpTables.UseVisualStyleBackColor = true;
            // 
            // btnImpTbl_Copy
            // 
            this.btnImpTbl_Copy.Anchor = (((AnchorStyles.Bottom
                                            | AnchorStyles.Left)));
            this.btnImpTbl_Copy.Location = new System.Drawing.Point(131, 412);
            this.btnImpTbl_Copy.Name = "btnImpTbl_Copy";
            this.btnImpTbl_Copy.Size = new System.Drawing.Size(116, 23);
            this.btnImpTbl_Copy.TabIndex = 6;
            this.btnImpTbl_Copy.Text = "Copy to detailed";
            this.btnImpTbl_Copy.UseVisualStyleBackColor = true;
            this.btnImpTbl_Copy.Click += new EventHandler(this.btnImpTbl_Copy_Click);
            // 
            // btnImpTbl_Clear
            // 
            this.btnImpTbl_Clear.Anchor = (((AnchorStyles.Bottom
                                             | AnchorStyles.Left)));
            this.btnImpTbl_Clear.Location = new System.Drawing.Point(9, 412);
            this.btnImpTbl_Clear.Name = "btnImpTbl_Clear";
            this.btnImpTbl_Clear.Size = new System.Drawing.Size(116, 23);
            this.btnImpTbl_Clear.TabIndex = 5;
            this.btnImpTbl_Clear.Text = "Clear all fields";
            this.btnImpTbl_Clear.UseVisualStyleBackColor = true;
            this.btnImpTbl_Clear.Click += new EventHandler(this.btnImpTbl_Clear_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = (((AnchorStyles.Bottom
                                       | AnchorStyles.Left)));
            this.groupBox6.Controls.Add(this.rbImpTbl_TE_Default);
            this.groupBox6.Controls.Add(this.rbImpTbl_TE_Trunc);
            this.groupBox6.Controls.Add(this.rbImpTbl_TE_Repl);
            this.groupBox6.Controls.Add(this.rbImpTbl_TE_Append);
            this.groupBox6.Controls.Add(this.rbImpTbl_TE_Skip);
            this.groupBox6.Location = new System.Drawing.Point(9, 281);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(118, 128);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Existing tables";
            // 
            // rbImpTbl_TE_Default
            // 
            this.rbImpTbl_TE_Default.AutoSize = true;
            this.rbImpTbl_TE_Default.Checked = true;
            this.rbImpTbl_TE_Default.Location = new System.Drawing.Point(11, 20);
            this.rbImpTbl_TE_Default.Name = "rbImpTbl_TE_Default";
            this.rbImpTbl_TE_Default.Size = new System.Drawing.Size(89, 17);
            this.rbImpTbl_TE_Default.TabIndex = 0;
            this.rbImpTbl_TE_Default.TabStop = true;
            this.rbImpTbl_TE_Default.Text = "Default (Skip)";
            this.ttp.SetToolTip(this.rbImpTbl_TE_Default,
                                "Specify what to do when imported table exists.\r\n\r\nThe default is SKIP when \"Import metadata\" is checked\r\nand APPEND otherwise.\r\n");
            this.rbImpTbl_TE_Default.UseVisualStyleBackColor = true;
            // 
            // rbImpTbl_TE_Trunc
            // 
            this.rbImpTbl_TE_Trunc.AutoSize = true;
            this.rbImpTbl_TE_Trunc.Location = new System.Drawing.Point(11, 41);
            this.rbImpTbl_TE_Trunc.Name = "rbImpTbl_TE_Trunc";
            this.rbImpTbl_TE_Trunc.Size = new System.Drawing.Size(68, 17);
            this.rbImpTbl_TE_Trunc.TabIndex = 1;
            this.rbImpTbl_TE_Trunc.Text = "Truncate";
            this.ttp.SetToolTip(this.rbImpTbl_TE_Trunc,
                                resources.GetString("rbImpTbl_TE_Trunc.ToolTip"));
            this.rbImpTbl_TE_Trunc.UseVisualStyleBackColor = true;
            // 
            // rbImpTbl_TE_Repl
            // 
            this.rbImpTbl_TE_Repl.AutoSize = true;
            this.rbImpTbl_TE_Repl.Location = new System.Drawing.Point(11, 62);
            this.rbImpTbl_TE_Repl.Name = "rbImpTbl_TE_Repl";
            this.rbImpTbl_TE_Repl.Size = new System.Drawing.Size(65, 17);
            this.rbImpTbl_TE_Repl.TabIndex = 2;
            this.rbImpTbl_TE_Repl.Text = "Replace";
            this.ttp.SetToolTip(this.rbImpTbl_TE_Repl,
                                resources.GetString("rbImpTbl_TE_Repl.ToolTip"));
            this.rbImpTbl_TE_Repl.UseVisualStyleBackColor = true;
            // 
            // rbImpTbl_TE_Append
            // 
            this.rbImpTbl_TE_Append.AutoSize = true;
            this.rbImpTbl_TE_Append.Location = new System.Drawing.Point(11, 83);
            this.rbImpTbl_TE_Append.Name = "rbImpTbl_TE_Append";
            this.rbImpTbl_TE_Append.Size = new System.Drawing.Size(62, 17);
            this.rbImpTbl_TE_Append.TabIndex = 3;
            this.rbImpTbl_TE_Append.Text = "Append";
            this.ttp.SetToolTip(this.rbImpTbl_TE_Append,
                                resources.GetString("rbImpTbl_TE_Append.ToolTip"));
            this.rbImpTbl_TE_Append.UseVisualStyleBackColor = true;
            // 
            // rbImpTbl_TE_Skip
            // 
            this.rbImpTbl_TE_Skip.AutoSize = true;
            this.rbImpTbl_TE_Skip.Location = new System.Drawing.Point(11, 104);
            this.rbImpTbl_TE_Skip.Name = "rbImpTbl_TE_Skip";
            this.rbImpTbl_TE_Skip.Size = new System.Drawing.Size(46, 17);
            this.rbImpTbl_TE_Skip.TabIndex = 4;
            this.rbImpTbl_TE_Skip.Text = "Skip";
            this.ttp.SetToolTip(this.rbImpTbl_TE_Skip,
                                "Specify what to do when imported table exists.\r\n\r\nSKIP does not load rows into existing tables.\r\n\r\nThe mode is default when metadata is included in\r\nthe import (\"Import metadata\" is checked).\r\n");
            this.rbImpTbl_TE_Skip.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = (((((AnchorStyles.Top
                                        | AnchorStyles.Bottom)
                                       | AnchorStyles.Left)
                                      | AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.btnImpTbl_PickTables);
            this.groupBox5.Controls.Add(this.label81);
            this.groupBox5.Controls.Add(this.label78);
            this.groupBox5.Controls.Add(this.cbxImpTbl_Schema);
            this.groupBox5.Controls.Add(this.label75);
            this.groupBox5.Controls.Add(this.label74);
            this.groupBox5.Controls.Add(this.cbxImpTbl_NewSchema);
            this.groupBox5.Controls.Add(this.edtImpTbl_Objs);
            this.groupBox5.Location = new System.Drawing.Point(9, 116);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(571, 105);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Imported tables:";
            // 
            // btnImpTbl_PickTables
            // 
            this.btnImpTbl_PickTables.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.btnImpTbl_PickTables.BgrImageDisabled = global::BelviRo.Properties.Resources.Open_disabled;
            this.btnImpTbl_PickTables.BgrImageEnabled = global::BelviRo.Properties.Resources.Open_enabled;
            this.btnImpTbl_PickTables.Location = new System.Drawing.Point(545, 44);
            this.btnImpTbl_PickTables.Name = "btnImpTbl_PickTables";
            this.btnImpTbl_PickTables.Size = new System.Drawing.Size(20, 20);
            this.btnImpTbl_PickTables.TabIndex = 3;
            this.ttp.SetToolTip(this.btnImpTbl_PickTables, "Select objects from the list");
            // 
            // label81
            // 
            this.label81.Image = global::BelviRo.Properties.Resources.Remap_to;
            this.label81.Location = new System.Drawing.Point(349, 20);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(21, 17);
            this.label81.TabIndex = 61;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(8, 22);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(49, 13);
            this.label78.TabIndex = 32;
            this.label78.Text = "Schema:";
            // 
            // cbxImpTbl_Schema
            // 
            this.cbxImpTbl_Schema.ColumnWidths = "190";
            this.cbxImpTbl_Schema.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxImpTbl_Schema.DropDownWidth = 190;
            this.cbxImpTbl_Schema.FormattingEnabled = true;
            this.cbxImpTbl_Schema.Location = new System.Drawing.Point(63, 18);
            this.cbxImpTbl_Schema.MaxDropDownItems = 50;
            this.cbxImpTbl_Schema.Name = "cbxImpTbl_Schema";
            this.cbxImpTbl_Schema.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_Schema.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_Schema.Size = new System.Drawing.Size(190, 21);
            this.cbxImpTbl_Schema.TabIndex = 0;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(8, 44);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(42, 13);
            this.label75.TabIndex = 39;
            this.label75.Text = "Tables:";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(258, 22);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(93, 13);
            this.label74.TabIndex = 43;
            this.label74.Text = "Remap schema to";
            // 
            // cbxImpTbl_NewSchema
            // 
            this.cbxImpTbl_NewSchema.ColumnWidths = "190";
            this.cbxImpTbl_NewSchema.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxImpTbl_NewSchema.DropDownWidth = 190;
            this.cbxImpTbl_NewSchema.FormattingEnabled = true;
            this.cbxImpTbl_NewSchema.Location = new System.Drawing.Point(375, 18);
            this.cbxImpTbl_NewSchema.MaxDropDownItems = 50;
            this.cbxImpTbl_NewSchema.Name = "cbxImpTbl_NewSchema";
            this.cbxImpTbl_NewSchema.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_NewSchema.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_NewSchema.Size = new System.Drawing.Size(190, 21);
            this.cbxImpTbl_NewSchema.TabIndex = 1;
            this.ttp.SetToolTip(this.cbxImpTbl_NewSchema,
                                "You can optionally change imported schema name.\r\n\r\nNote that schema name inside code blocks (triggers,\r\npackages, etc) is not changed.");
            // 
            // edtImpTbl_Objs
            // 
            this.edtImpTbl_Objs.AcceptsTab = true;
            this.edtImpTbl_Objs.Anchor = ((((AnchorStyles.Top
                                             | AnchorStyles.Bottom)
                                            | AnchorStyles.Left)
                                           | AnchorStyles.Right));
            this.edtImpTbl_Objs.Font = new System.Drawing.Font("Courier New", 9.75F,
                                                               System.Drawing.FontStyle.Regular,
                                                               System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edtImpTbl_Objs.Location = new System.Drawing.Point(63, 44);
            this.edtImpTbl_Objs.Name = "edtImpTbl_Objs";
            this.edtImpTbl_Objs.Size = new System.Drawing.Size(476, 54);
            this.edtImpTbl_Objs.TabIndex = 2;
            this.edtImpTbl_Objs.Text = "";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((((AnchorStyles.Bottom
                                        | AnchorStyles.Left)
                                       | AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.ckbImpTbl_SkipConstrErrs);
            this.groupBox4.Controls.Add(this.ckbImpTbl_IncludeRows);
            this.groupBox4.Controls.Add(this.ckbImpTbl_SkipUnusableIdxs);
            this.groupBox4.Controls.Add(this.ckbImpTbl_IncludeMetadata);
            this.groupBox4.Location = new System.Drawing.Point(9, 220);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(571, 60);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Parameters:";
            // 
            // ckbImpTbl_SkipConstrErrs
            // 
            this.ckbImpTbl_SkipConstrErrs.AutoSize = true;
            this.ckbImpTbl_SkipConstrErrs.Location = new System.Drawing.Point(134, 36);
            this.ckbImpTbl_SkipConstrErrs.Name = "ckbImpTbl_SkipConstrErrs";
            this.ckbImpTbl_SkipConstrErrs.Size = new System.Drawing.Size(125, 17);
            this.ckbImpTbl_SkipConstrErrs.TabIndex = 16;
            this.ckbImpTbl_SkipConstrErrs.Text = "Skip constraint errors";
            this.ttp.SetToolTip(this.ckbImpTbl_SkipConstrErrs,
                                resources.GetString("ckbImpTbl_SkipConstrErrs.ToolTip"));
            this.ckbImpTbl_SkipConstrErrs.UseVisualStyleBackColor = true;
            // 
            // ckbImpTbl_IncludeRows
            // 
            this.ckbImpTbl_IncludeRows.AutoSize = true;
            this.ckbImpTbl_IncludeRows.Checked = true;
            this.ckbImpTbl_IncludeRows.CheckState = CheckState.Checked;
            this.ckbImpTbl_IncludeRows.Location = new System.Drawing.Point(11, 16);
            this.ckbImpTbl_IncludeRows.Name = "ckbImpTbl_IncludeRows";
            this.ckbImpTbl_IncludeRows.Size = new System.Drawing.Size(79, 17);
            this.ckbImpTbl_IncludeRows.TabIndex = 0;
            this.ckbImpTbl_IncludeRows.Text = "Import data";
            this.ttp.SetToolTip(this.ckbImpTbl_IncludeRows,
                                "When this checkbox is cleared, DataPump will only process\r\nDDL statements (create tables, indexes, etc) and not\r\nattempt to load data into tables.\r\n");
            this.ckbImpTbl_IncludeRows.UseVisualStyleBackColor = true;
            // 
            // ckbImpTbl_SkipUnusableIdxs
            // 
            this.ckbImpTbl_SkipUnusableIdxs.AutoSize = true;
            this.ckbImpTbl_SkipUnusableIdxs.Checked = true;
            this.ckbImpTbl_SkipUnusableIdxs.CheckState = CheckState.Checked;
            this.ckbImpTbl_SkipUnusableIdxs.Location = new System.Drawing.Point(134, 16);
            this.ckbImpTbl_SkipUnusableIdxs.Name = "ckbImpTbl_SkipUnusableIdxs";
            this.ckbImpTbl_SkipUnusableIdxs.Size = new System.Drawing.Size(132, 17);
            this.ckbImpTbl_SkipUnusableIdxs.TabIndex = 2;
            this.ckbImpTbl_SkipUnusableIdxs.Text = "Skip unusable indexes";
            this.ttp.SetToolTip(this.ckbImpTbl_SkipUnusableIdxs,
                                resources.GetString("ckbImpTbl_SkipUnusableIdxs.ToolTip"));
            this.ckbImpTbl_SkipUnusableIdxs.UseVisualStyleBackColor = true;
            // 
            // ckbImpTbl_IncludeMetadata
            // 
            this.ckbImpTbl_IncludeMetadata.AutoSize = true;
            this.ckbImpTbl_IncludeMetadata.Checked = true;
            this.ckbImpTbl_IncludeMetadata.CheckState = CheckState.Checked;
            this.ckbImpTbl_IncludeMetadata.Location = new System.Drawing.Point(11, 36);
            this.ckbImpTbl_IncludeMetadata.Name = "ckbImpTbl_IncludeMetadata";
            this.ckbImpTbl_IncludeMetadata.Size = new System.Drawing.Size(102, 17);
            this.ckbImpTbl_IncludeMetadata.TabIndex = 1;
            this.ckbImpTbl_IncludeMetadata.Text = "Import metadata";
            this.ttp.SetToolTip(this.ckbImpTbl_IncludeMetadata,
                                "Clearing this checkbox prevents DataPump from processing\r\nany DDL and only loads rows.");
            this.ckbImpTbl_IncludeMetadata.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((((AnchorStyles.Bottom
                                        | AnchorStyles.Left)
                                       | AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.cbxImpTbl_TbsSrc1);
            this.groupBox3.Controls.Add(this.label88);
            this.groupBox3.Controls.Add(this.label80);
            this.groupBox3.Controls.Add(this.label87);
            this.groupBox3.Controls.Add(this.cbxImpTbl_TbsDst1);
            this.groupBox3.Controls.Add(this.label86);
            this.groupBox3.Controls.Add(this.cbxImpTbl_TbsSrc2);
            this.groupBox3.Controls.Add(this.label85);
            this.groupBox3.Controls.Add(this.label82);
            this.groupBox3.Controls.Add(this.cbxImpTbl_TbsDst4);
            this.groupBox3.Controls.Add(this.cbxImpTbl_TbsDst2);
            this.groupBox3.Controls.Add(this.label84);
            this.groupBox3.Controls.Add(this.cbxImpTbl_TbsSrc3);
            this.groupBox3.Controls.Add(this.cbxImpTbl_TbsSrc4);
            this.groupBox3.Controls.Add(this.label83);
            this.groupBox3.Controls.Add(this.cbxImpTbl_TbsDst3);
            this.groupBox3.Location = new System.Drawing.Point(131, 281);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(449, 128);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Remap tablespaces:";
            // 
            // cbxImpTbl_TbsSrc1
            // 
            this.cbxImpTbl_TbsSrc1.ColumnWidths = "190;100";
            this.cbxImpTbl_TbsSrc1.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxImpTbl_TbsSrc1.DropDownWidth = 290;
            this.cbxImpTbl_TbsSrc1.FormattingEnabled = true;
            this.cbxImpTbl_TbsSrc1.Location = new System.Drawing.Point(31, 20);
            this.cbxImpTbl_TbsSrc1.MaxDropDownItems = 50;
            this.cbxImpTbl_TbsSrc1.Name = "cbxImpTbl_TbsSrc1";
            this.cbxImpTbl_TbsSrc1.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_TbsSrc1.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_TbsSrc1.Size = new System.Drawing.Size(190, 21);
            this.cbxImpTbl_TbsSrc1.TabIndex = 0;
            // 
            // label88
            // 
            this.label88.Image = global::BelviRo.Properties.Resources.Remap_to;
            this.label88.Location = new System.Drawing.Point(227, 103);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(21, 17);
            this.label88.TabIndex = 63;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(9, 24);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(16, 13);
            this.label80.TabIndex = 49;
            this.label80.Text = "1)";
            // 
            // label87
            // 
            this.label87.Image = global::BelviRo.Properties.Resources.Remap_to;
            this.label87.Location = new System.Drawing.Point(227, 75);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(21, 17);
            this.label87.TabIndex = 62;
            // 
            // cbxImpTbl_TbsDst1
            // 
            this.cbxImpTbl_TbsDst1.Anchor = ((((AnchorStyles.Top
                                                | AnchorStyles.Left)
                                               | AnchorStyles.Right)));
            this.cbxImpTbl_TbsDst1.ColumnWidths = "190;100";
            this.cbxImpTbl_TbsDst1.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxImpTbl_TbsDst1.DropDownWidth = 290;
            this.cbxImpTbl_TbsDst1.FormattingEnabled = true;
            this.cbxImpTbl_TbsDst1.Location = new System.Drawing.Point(253, 20);
            this.cbxImpTbl_TbsDst1.MaxDropDownItems = 50;
            this.cbxImpTbl_TbsDst1.Name = "cbxImpTbl_TbsDst1";
            this.cbxImpTbl_TbsDst1.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_TbsDst1.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_TbsDst1.Size = new System.Drawing.Size(190, 21);
            this.cbxImpTbl_TbsDst1.TabIndex = 1;
            // 
            // label86
            // 
            this.label86.Image = global::BelviRo.Properties.Resources.Remap_to;
            this.label86.Location = new System.Drawing.Point(227, 49);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(21, 17);
            this.label86.TabIndex = 61;
            // 
            // cbxImpTbl_TbsSrc2
            // 
            this.cbxImpTbl_TbsSrc2.ColumnWidths = "190;100";
            this.cbxImpTbl_TbsSrc2.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxImpTbl_TbsSrc2.DropDownWidth = 290;
            this.cbxImpTbl_TbsSrc2.FormattingEnabled = true;
            this.cbxImpTbl_TbsSrc2.Location = new System.Drawing.Point(31, 47);
            this.cbxImpTbl_TbsSrc2.MaxDropDownItems = 50;
            this.cbxImpTbl_TbsSrc2.Name = "cbxImpTbl_TbsSrc2";
            this.cbxImpTbl_TbsSrc2.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_TbsSrc2.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_TbsSrc2.Size = new System.Drawing.Size(190, 21);
            this.cbxImpTbl_TbsSrc2.TabIndex = 2;
            // 
            // label85
            // 
            this.label85.Image = global::BelviRo.Properties.Resources.Remap_to;
            this.label85.Location = new System.Drawing.Point(227, 22);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(21, 17);
            this.label85.TabIndex = 60;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(9, 51);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(16, 13);
            this.label82.TabIndex = 52;
            this.label82.Text = "2)";
            // 
            // cbxImpTbl_TbsDst4
            // 
            this.cbxImpTbl_TbsDst4.Anchor = ((((AnchorStyles.Top
                                                | AnchorStyles.Left)
                                               | AnchorStyles.Right)));
            this.cbxImpTbl_TbsDst4.ColumnWidths = "190;100";
            this.cbxImpTbl_TbsDst4.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxImpTbl_TbsDst4.DropDownWidth = 290;
            this.cbxImpTbl_TbsDst4.FormattingEnabled = true;
            this.cbxImpTbl_TbsDst4.Location = new System.Drawing.Point(253, 101);
            this.cbxImpTbl_TbsDst4.MaxDropDownItems = 50;
            this.cbxImpTbl_TbsDst4.Name = "cbxImpTbl_TbsDst4";
            this.cbxImpTbl_TbsDst4.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_TbsDst4.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_TbsDst4.Size = new System.Drawing.Size(190, 21);
            this.cbxImpTbl_TbsDst4.TabIndex = 7;
            // 
            // cbxImpTbl_TbsDst2
            // 
            this.cbxImpTbl_TbsDst2.Anchor = ((((AnchorStyles.Top
                                                | AnchorStyles.Left)
                                               | AnchorStyles.Right)));
            this.cbxImpTbl_TbsDst2.ColumnWidths = "190;100";
            this.cbxImpTbl_TbsDst2.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxImpTbl_TbsDst2.DropDownWidth = 290;
            this.cbxImpTbl_TbsDst2.FormattingEnabled = true;
            this.cbxImpTbl_TbsDst2.Location = new System.Drawing.Point(253, 47);
            this.cbxImpTbl_TbsDst2.MaxDropDownItems = 50;
            this.cbxImpTbl_TbsDst2.Name = "cbxImpTbl_TbsDst2";
            this.cbxImpTbl_TbsDst2.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_TbsDst2.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_TbsDst2.Size = new System.Drawing.Size(190, 21);
            this.cbxImpTbl_TbsDst2.TabIndex = 3;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(9, 105);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(16, 13);
            this.label84.TabIndex = 58;
            this.label84.Text = "4)";
            // 
            // cbxImpTbl_TbsSrc3
            // 
            this.cbxImpTbl_TbsSrc3.ColumnWidths = "190;100";
            this.cbxImpTbl_TbsSrc3.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxImpTbl_TbsSrc3.DropDownWidth = 290;
            this.cbxImpTbl_TbsSrc3.FormattingEnabled = true;
            this.cbxImpTbl_TbsSrc3.Location = new System.Drawing.Point(31, 73);
            this.cbxImpTbl_TbsSrc3.MaxDropDownItems = 50;
            this.cbxImpTbl_TbsSrc3.Name = "cbxImpTbl_TbsSrc3";
            this.cbxImpTbl_TbsSrc3.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_TbsSrc3.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_TbsSrc3.Size = new System.Drawing.Size(190, 21);
            this.cbxImpTbl_TbsSrc3.TabIndex = 4;
            // 
            // cbxImpTbl_TbsSrc4
            // 
            this.cbxImpTbl_TbsSrc4.ColumnWidths = "190;100";
            this.cbxImpTbl_TbsSrc4.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxImpTbl_TbsSrc4.DropDownWidth = 290;
            this.cbxImpTbl_TbsSrc4.FormattingEnabled = true;
            this.cbxImpTbl_TbsSrc4.Location = new System.Drawing.Point(31, 101);
            this.cbxImpTbl_TbsSrc4.MaxDropDownItems = 50;
            this.cbxImpTbl_TbsSrc4.Name = "cbxImpTbl_TbsSrc4";
            this.cbxImpTbl_TbsSrc4.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_TbsSrc4.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_TbsSrc4.Size = new System.Drawing.Size(190, 21);
            this.cbxImpTbl_TbsSrc4.TabIndex = 6;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(9, 77);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(16, 13);
            this.label83.TabIndex = 55;
            this.label83.Text = "3)";
            // 
            // cbxImpTbl_TbsDst3
            // 
            this.cbxImpTbl_TbsDst3.Anchor = ((((AnchorStyles.Top
                                                | AnchorStyles.Left)
                                               | AnchorStyles.Right)));
            this.cbxImpTbl_TbsDst3.ColumnWidths = "190;100";
            this.cbxImpTbl_TbsDst3.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxImpTbl_TbsDst3.DropDownWidth = 290;
            this.cbxImpTbl_TbsDst3.FormattingEnabled = true;
            this.cbxImpTbl_TbsDst3.Location = new System.Drawing.Point(253, 73);
            this.cbxImpTbl_TbsDst3.MaxDropDownItems = 50;
            this.cbxImpTbl_TbsDst3.Name = "cbxImpTbl_TbsDst3";
            this.cbxImpTbl_TbsDst3.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_TbsDst3.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_TbsDst3.Size = new System.Drawing.Size(190, 21);
            this.cbxImpTbl_TbsDst3.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((((AnchorStyles.Top
                                        | AnchorStyles.Left)
                                       | AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnImpTbl_LoadTbs);
            this.groupBox2.Controls.Add(this.edtImpTbl_LogName);
            this.groupBox2.Controls.Add(this.label79);
            this.groupBox2.Controls.Add(this.ckbImpTbl_FlashBack);
            this.groupBox2.Controls.Add(this.cbxImpTbl_DbLink);
            this.groupBox2.Controls.Add(this.rbImpTbl_SrcFile);
            this.groupBox2.Controls.Add(this.rbImpTbl_SrcLink);
            this.groupBox2.Controls.Add(this.label77);
            this.groupBox2.Controls.Add(this.cbxImpTbl_DmpDir);
            this.groupBox2.Controls.Add(this.edtImpTbl_DmpName);
            this.groupBox2.Controls.Add(this.label76);
            this.groupBox2.Location = new System.Drawing.Point(9, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(571, 107);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Import source and log file";
            // 
            // btnImpTbl_LoadTbs
            // 
            this.btnImpTbl_LoadTbs.Location = new System.Drawing.Point(11, 79);
            this.btnImpTbl_LoadTbs.Name = "btnImpTbl_LoadTbs";
            this.btnImpTbl_LoadTbs.Size = new System.Drawing.Size(171, 23);
            this.btnImpTbl_LoadTbs.TabIndex = 3;
            this.btnImpTbl_LoadTbs.Text = "Get schemas and tablespaces";
            this.ttp.SetToolTip(this.btnImpTbl_LoadTbs,
                                "Populate \"from\" schema and tablespace \r\ncomboboxes  with  data retrieved from\r\nthe database link.");
            this.btnImpTbl_LoadTbs.UseCompatibleTextRendering = true;
            this.btnImpTbl_LoadTbs.UseVisualStyleBackColor = true;
            // 
            // edtImpTbl_LogName
            // 
            this.edtImpTbl_LogName.Anchor = ((((AnchorStyles.Top
                                                | AnchorStyles.Left)
                                               | AnchorStyles.Right)));
            this.edtImpTbl_LogName.Location = new System.Drawing.Point(261, 57);
            this.edtImpTbl_LogName.Name = "edtImpTbl_LogName";
            this.edtImpTbl_LogName.Size = new System.Drawing.Size(304, 20);
            this.edtImpTbl_LogName.TabIndex = 6;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(204, 61);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(41, 13);
            this.label79.TabIndex = 45;
            this.label79.Text = "Log file";
            // 
            // ckbImpTbl_FlashBack
            // 
            this.ckbImpTbl_FlashBack.AutoSize = true;
            this.ckbImpTbl_FlashBack.Checked = true;
            this.ckbImpTbl_FlashBack.CheckState = CheckState.Checked;
            this.ckbImpTbl_FlashBack.Location = new System.Drawing.Point(11, 58);
            this.ckbImpTbl_FlashBack.Name = "ckbImpTbl_FlashBack";
            this.ckbImpTbl_FlashBack.Size = new System.Drawing.Size(106, 17);
            this.ckbImpTbl_FlashBack.TabIndex = 2;
            this.ckbImpTbl_FlashBack.Text = "Consistent import";
            this.ttp.SetToolTip(this.ckbImpTbl_FlashBack,
                                resources.GetString("ckbImpTbl_FlashBack.ToolTip"));
            this.ckbImpTbl_FlashBack.UseVisualStyleBackColor = true;
            // 
            // cbxImpTbl_DbLink
            // 
            this.cbxImpTbl_DbLink.ColumnWidths = "0;150;200;150";
            this.cbxImpTbl_DbLink.DisplayMember = "";
            this.cbxImpTbl_DbLink.DropDownWidth = 500;
            this.cbxImpTbl_DbLink.Location = new System.Drawing.Point(11, 34);
            this.cbxImpTbl_DbLink.MaxDropDownItems = 50;
            this.cbxImpTbl_DbLink.MinimumSize = new System.Drawing.Size(120, 21);
            this.cbxImpTbl_DbLink.Name = "cbxImpTbl_DbLink";
            this.cbxImpTbl_DbLink.RefreshButtonVisible = false;
            this.cbxImpTbl_DbLink.SelectedIndex = -1;
            this.cbxImpTbl_DbLink.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_DbLink.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_DbLink.Size = new System.Drawing.Size(171, 21);
            this.cbxImpTbl_DbLink.Sorted = false;
            this.cbxImpTbl_DbLink.TabIndex = 1;
            this.cbxImpTbl_DbLink.Table = null;
            this.cbxImpTbl_DbLink.ValueMember = "";
            // 
            // rbImpTbl_SrcFile
            // 
            this.rbImpTbl_SrcFile.AutoSize = true;
            this.rbImpTbl_SrcFile.Location = new System.Drawing.Point(204, 15);
            this.rbImpTbl_SrcFile.Name = "rbImpTbl_SrcFile";
            this.rbImpTbl_SrcFile.Size = new System.Drawing.Size(131, 17);
            this.rbImpTbl_SrcFile.TabIndex = 4;
            this.rbImpTbl_SrcFile.TabStop = true;
            this.rbImpTbl_SrcFile.Text = "Import from a dump file";
            this.rbImpTbl_SrcFile.UseVisualStyleBackColor = true;
            // 
            // rbImpTbl_SrcLink
            // 
            this.rbImpTbl_SrcLink.AutoSize = true;
            this.rbImpTbl_SrcLink.Location = new System.Drawing.Point(11, 15);
            this.rbImpTbl_SrcLink.Name = "rbImpTbl_SrcLink";
            this.rbImpTbl_SrcLink.Size = new System.Drawing.Size(138, 17);
            this.rbImpTbl_SrcLink.TabIndex = 0;
            this.rbImpTbl_SrcLink.TabStop = true;
            this.rbImpTbl_SrcLink.Text = "Import over network link";
            this.rbImpTbl_SrcLink.UseVisualStyleBackColor = true;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(204, 84);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(52, 13);
            this.label77.TabIndex = 35;
            this.label77.Text = "Directory:";
            // 
            // cbxImpTbl_DmpDir
            // 
            this.cbxImpTbl_DmpDir.Anchor = ((((AnchorStyles.Top
                                               | AnchorStyles.Left)
                                              | AnchorStyles.Right)));
            this.cbxImpTbl_DmpDir.ColumnWidths = "150;30;200";
            this.cbxImpTbl_DmpDir.DisplayMember = "";
            this.cbxImpTbl_DmpDir.DropDownWidth = 380;
            this.cbxImpTbl_DmpDir.Location = new System.Drawing.Point(261, 80);
            this.cbxImpTbl_DmpDir.MaxDropDownItems = 50;
            this.cbxImpTbl_DmpDir.MinimumSize = new System.Drawing.Size(120, 21);
            this.cbxImpTbl_DmpDir.Name = "cbxImpTbl_DmpDir";
            this.cbxImpTbl_DmpDir.RefreshButtonVisible = false;
            this.cbxImpTbl_DmpDir.SelectedIndex = -1;
            this.cbxImpTbl_DmpDir.SelectionColorDark = System.Drawing.Color.Black;
            this.cbxImpTbl_DmpDir.SelectionColorLight = System.Drawing.Color.Blue;
            this.cbxImpTbl_DmpDir.Size = new System.Drawing.Size(304, 21);
            this.cbxImpTbl_DmpDir.Sorted = true;
            this.cbxImpTbl_DmpDir.TabIndex = 7;
            this.cbxImpTbl_DmpDir.Table = null;
            this.cbxImpTbl_DmpDir.ValueMember = "";
            // 
            // edtImpTbl_DmpName
            // 
            this.edtImpTbl_DmpName.Anchor = ((((AnchorStyles.Top
                                                | AnchorStyles.Left)
                                               | AnchorStyles.Right)));
            this.edtImpTbl_DmpName.Location = new System.Drawing.Point(261, 34);
            this.edtImpTbl_DmpName.Name = "edtImpTbl_DmpName";
            this.edtImpTbl_DmpName.Size = new System.Drawing.Size(304, 20);
            this.edtImpTbl_DmpName.TabIndex = 5;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(204, 38);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(51, 13);
            this.label76.TabIndex = 38;
            this.label76.Text = "Dump file";
            // 
            // pgWzExpSchemas
            // 
            this.pgWzExpSchemas.Controls.Add(this.btnExpSch_Clear);
            this.pgWzExpSchemas.Controls.Add(this.btnExpSch_Copy);
        }
    }
}
