namespace BelviRo
{
    partial class JobCreationForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobCreationForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMdTransf.RowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvMdTransf.RowTemplate.Height = 18;
            this.dgvMdTransf.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvMdTransf.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMdTransf.Size = new System.Drawing.Size(355, 433);
            this.dgvMdTransf.TabIndex = 1;
            this.dgvMdTransf.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdTransf_RowEnter);
            this.dgvMdTransf.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvMdTransf_RowsRemoved);
            // 
            // dgvMdTransf_FilterName
            // 
            this.dgvMdTransf_FilterName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvMdTransf_FilterName.DataPropertyName = "FilterName";
            this.dgvMdTransf_FilterName.HeaderText = "Filter";
            this.dgvMdTransf_FilterName.MaxInputLength = 64;
            this.dgvMdTransf_FilterName.MinimumWidth = 100;
            this.dgvMdTransf_FilterName.Name = "dgvMdTransf_FilterName";
            this.dgvMdTransf_FilterName.ReadOnly = true;
            // 
            // dgvMdTransf_ObjVal
            // 
            this.dgvMdTransf_ObjVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvMdTransf_ObjVal.DataPropertyName = "ObjVal";
            this.dgvMdTransf_ObjVal.HeaderText = "Value";
            this.dgvMdTransf_ObjVal.Name = "dgvMdTransf_ObjVal";
            // 
            // dgvMdTransf_ObjType
            // 
            this.dgvMdTransf_ObjType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvMdTransf_ObjType.DataPropertyName = "ObjType";
            this.dgvMdTransf_ObjType.HeaderText = "Type";
            this.dgvMdTransf_ObjType.MinimumWidth = 160;
            this.dgvMdTransf_ObjType.Name = "dgvMdTransf_ObjType";
            this.dgvMdTransf_ObjType.ReadOnly = true;
            this.dgvMdTransf_ObjType.Width = 160;
            // 
            // bsMetaTransfs
            // 
            this.bsMetaTransfs.AllowNew = false;
            this.bsMetaTransfs.DataSource = typeof(JobCreationForm.MetaDataTransfs);

            this.pgParams.Controls.Add(this.panel10);
            this.pgParams.Location = new System.Drawing.Point(4, 23);
            this.pgParams.Name = "pgParams";
            this.pgParams.Padding = new System.Windows.Forms.Padding(3);
            this.pgParams.Size = new System.Drawing.Size(588, 439);
            this.pgParams.TabIndex = 11;
            this.pgParams.Text = "pgParams";
            this.pgParams.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.gbxParams_DataOpts);
            this.panel10.Controls.Add(this.gbxParams_TTS);
            this.panel10.Controls.Add(this.gbxParams_Meta);
            this.panel10.Controls.Add(this.gbxParams_Fb);
            this.panel10.Controls.Add(this.gbxParams_Est);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(582, 433);
            this.panel10.TabIndex = 0;
            // 
            // gbxParams_DataOpts
            // 
            this.gbxParams_DataOpts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxParams_DataOpts.Controls.Add(this.ckbParams_NoAppendHint);
            this.gbxParams_DataOpts.Controls.Add(this.rbParams_PartOpts_Default);
            this.gbxParams_DataOpts.Controls.Add(this.rbParams_PartOpts_Departition);
            this.gbxParams_DataOpts.Controls.Add(this.rbParams_PartOpts_Merge);
            this.gbxParams_DataOpts.Controls.Add(this.rbParams_PartOpts_None);
            this.gbxParams_DataOpts.Controls.Add(this.label64);
            this.gbxParams_DataOpts.Controls.Add(this.ckbParams_XmlAsClob);
            this.gbxParams_DataOpts.Controls.Add(this.ckbParams_SkipConstrErrs);
            this.gbxParams_DataOpts.Location = new System.Drawing.Point(3, 179);
            this.gbxParams_DataOpts.Name = "gbxParams_DataOpts";
            this.gbxParams_DataOpts.Size = new System.Drawing.Size(573, 59);
            this.gbxParams_DataOpts.TabIndex = 3;
            this.gbxParams_DataOpts.TabStop = false;
            this.gbxParams_DataOpts.Text = "Data and partitioning options";
            // 
            // ckbParams_NoAppendHint
            // 
            this.ckbParams_NoAppendHint.AutoSize = true;
            this.ckbParams_NoAppendHint.Location = new System.Drawing.Point(380, 16);
            this.ckbParams_NoAppendHint.Name = "ckbParams_NoAppendHint";
            this.ckbParams_NoAppendHint.Size = new System.Drawing.Size(128, 17);
            this.ckbParams_NoAppendHint.TabIndex = 6;
            this.ckbParams_NoAppendHint.Text = "Disable APPEND hint";
            this.ttp.SetToolTip(this.ckbParams_NoAppendHint, resources.GetString("ckbParams_NoAppendHint.ToolTip"));
            this.ckbParams_NoAppendHint.UseVisualStyleBackColor = true;
            this.ckbParams_NoAppendHint.CheckedChanged += new System.EventHandler(this.ckbParams_NoAppendHint_CheckedChanged);
            // 
            // rbParams_PartOpts_Default
            // 
            this.rbParams_PartOpts_Default.AutoSize = true;
            this.rbParams_PartOpts_Default.Checked = true;
            this.rbParams_PartOpts_Default.Location = new System.Drawing.Point(143, 37);
            this.rbParams_PartOpts_Default.Name = "rbParams_PartOpts_Default";
            this.rbParams_PartOpts_Default.Size = new System.Drawing.Size(59, 17);
            this.rbParams_PartOpts_Default.TabIndex = 2;
            this.rbParams_PartOpts_Default.TabStop = true;
            this.rbParams_PartOpts_Default.Text = "Default";
            this.ttp.SetToolTip(this.rbParams_PartOpts_Default, resources.GetString("rbParams_PartOpts_Default.ToolTip"));
            this.rbParams_PartOpts_Default.UseVisualStyleBackColor = true;
            this.rbParams_PartOpts_Default.CheckedChanged += new System.EventHandler(this.rbParams_PartOpts_Default_CheckedChanged);
            // 
            // rbParams_PartOpts_Departition
            // 
            this.rbParams_PartOpts_Departition.AutoSize = true;
            this.rbParams_PartOpts_Departition.Location = new System.Drawing.Point(380, 37);
            this.rbParams_PartOpts_Departition.Name = "rbParams_PartOpts_Departition";
            this.rbParams_PartOpts_Departition.Size = new System.Drawing.Size(88, 17);
            this.rbParams_PartOpts_Departition.TabIndex = 5;
            this.rbParams_PartOpts_Departition.Text = "Departitioned";
            this.ttp.SetToolTip(this.rbParams_PartOpts_Departition, resources.GetString("rbParams_PartOpts_Departition.ToolTip"));
            this.rbParams_PartOpts_Departition.UseVisualStyleBackColor = true;
            this.rbParams_PartOpts_Departition.CheckedChanged += new System.EventHandler(this.rbParams_PartOpts_Departition_CheckedChanged);
            // 
            // rbParams_PartOpts_Merge
            // 
            this.rbParams_PartOpts_Merge.AutoSize = true;
            this.rbParams_PartOpts_Merge.Location = new System.Drawing.Point(294, 37);
            this.rbParams_PartOpts_Merge.Name = "rbParams_PartOpts_Merge";
            this.rbParams_PartOpts_Merge.Size = new System.Drawing.Size(61, 17);
            this.rbParams_PartOpts_Merge.TabIndex = 4;
            this.rbParams_PartOpts_Merge.Text = "Merged";
            this.ttp.SetToolTip(this.rbParams_PartOpts_Merge, resources.GetString("rbParams_PartOpts_Merge.ToolTip"));
            this.rbParams_PartOpts_Merge.UseVisualStyleBackColor = true;
            this.rbParams_PartOpts_Merge.CheckedChanged += new System.EventHandler(this.rbParams_PartOpts_Merge_CheckedChanged);
            // 
            // rbParams_PartOpts_None
            // 
            this.rbParams_PartOpts_None.AutoSize = true;
            this.rbParams_PartOpts_None.Location = new System.Drawing.Point(217, 37);
            this.rbParams_PartOpts_None.Name = "rbParams_PartOpts_None";
            this.rbParams_PartOpts_None.Size = new System.Drawing.Size(51, 17);
            this.rbParams_PartOpts_None.TabIndex = 3;
            this.rbParams_PartOpts_None.Text = "None";
            this.ttp.SetToolTip(this.rbParams_PartOpts_None, resources.GetString("rbParams_PartOpts_None.ToolTip"));
            this.rbParams_PartOpts_None.UseVisualStyleBackColor = true;
            this.rbParams_PartOpts_None.CheckedChanged += new System.EventHandler(this.rbParams_PartOpts_None_CheckedChanged);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(9, 39);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(82, 13);
            this.label64.TabIndex = 3;
            this.label64.Text = "Table partitions:";
            // 
            // ckbParams_XmlAsClob
            // 
            this.ckbParams_XmlAsClob.AutoSize = true;
            this.ckbParams_XmlAsClob.Location = new System.Drawing.Point(145, 16);
            this.ckbParams_XmlAsClob.Name = "ckbParams_XmlAsClob";
            this.ckbParams_XmlAsClob.Size = new System.Drawing.Size(233, 17);
            this.ckbParams_XmlAsClob.TabIndex = 1;
            this.ckbParams_XmlAsClob.Text = "Force export of XMLType columns as CLOB";
            this.ttp.SetToolTip(this.ckbParams_XmlAsClob, resources.GetString("ckbParams_XmlAsClob.ToolTip"));
            this.ckbParams_XmlAsClob.UseVisualStyleBackColor = true;
            this.ckbParams_XmlAsClob.CheckedChanged += new System.EventHandler(this.ckbParams_XmlAsClob_CheckedChanged);
            // 
            // ckbParams_SkipConstrErrs
            // 
            this.ckbParams_SkipConstrErrs.AutoSize = true;
            this.ckbParams_SkipConstrErrs.Location = new System.Drawing.Point(12, 16);
            this.ckbParams_SkipConstrErrs.Name = "ckbParams_SkipConstrErrs";
            this.ckbParams_SkipConstrErrs.Size = new System.Drawing.Size(125, 17);
            this.ckbParams_SkipConstrErrs.TabIndex = 0;
            this.ckbParams_SkipConstrErrs.Text = "Skip constraint errors";
            this.ttp.SetToolTip(this.ckbParams_SkipConstrErrs, resources.GetString("ckbParams_SkipConstrErrs.ToolTip"));
            this.ckbParams_SkipConstrErrs.UseVisualStyleBackColor = true;
            this.ckbParams_SkipConstrErrs.CheckedChanged += new System.EventHandler(this.ckbParams_SkipConstrErrs_CheckedChanged);
            // 
            // gbxParams_TTS
            // 
            this.gbxParams_TTS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxParams_TTS.Controls.Add(this.ckbParams_TTS_Always);
            this.gbxParams_TTS.Controls.Add(this.label59);
            this.gbxParams_TTS.Controls.Add(this.ckbParams_TTS_FullCheck);
            this.gbxParams_TTS.Controls.Add(this.label58);
            this.gbxParams_TTS.Controls.Add(this.edtParams_DataFile);
            this.gbxParams_TTS.Controls.Add(this.dgvParamsDataFiles);
            this.gbxParams_TTS.Controls.Add(this.btnParams_DataFile_Add);
            this.gbxParams_TTS.Location = new System.Drawing.Point(3, 241);
            this.gbxParams_TTS.Name = "gbxParams_TTS";
            this.gbxParams_TTS.Size = new System.Drawing.Size(573, 188);
            this.gbxParams_TTS.TabIndex = 4;
            this.gbxParams_TTS.TabStop = false;
            this.gbxParams_TTS.Text = "Transportable:";
            // 
            // ckbParams_TTS_Always
            // 
            this.ckbParams_TTS_Always.AutoSize = true;
            this.ckbParams_TTS_Always.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbParams_TTS_Always.Location = new System.Drawing.Point(183, 16);
            this.ckbParams_TTS_Always.Name = "ckbParams_TTS_Always";
            this.ckbParams_TTS_Always.Size = new System.Drawing.Size(123, 17);
            this.ckbParams_TTS_Always.TabIndex = 1;
            this.ckbParams_TTS_Always.Text = "Always transportable";
            this.ttp.SetToolTip(this.ckbParams_TTS_Always, resources.GetString("ckbParams_TTS_Always.ToolTip"));
            this.ckbParams_TTS_Always.UseVisualStyleBackColor = true;
            this.ckbParams_TTS_Always.CheckedChanged += new System.EventHandler(this.ckbParams_TTS_Always_CheckedChanged);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(8, 18);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(80, 13);
            this.label59.TabIndex = 0;
            this.label59.Text = "TTS full check:";
            // 
            // ckbParams_TTS_FullCheck
            // 
            this.ckbParams_TTS_FullCheck.AutoSize = true;
            this.ckbParams_TTS_FullCheck.Location = new System.Drawing.Point(143, 17);
            this.ckbParams_TTS_FullCheck.Name = "ckbParams_TTS_FullCheck";
            this.ckbParams_TTS_FullCheck.Size = new System.Drawing.Size(15, 14);
            this.ckbParams_TTS_FullCheck.TabIndex = 0;
            this.ttp.SetToolTip(this.ckbParams_TTS_FullCheck, resources.GetString("ckbParams_TTS_FullCheck.ToolTip"));
            this.ckbParams_TTS_FullCheck.UseVisualStyleBackColor = true;
            this.ckbParams_TTS_FullCheck.CheckedChanged += new System.EventHandler(this.ckbParams_TTS_FullCheck_CheckedChanged);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(8, 41);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(103, 13);
            this.label58.TabIndex = 15;
            this.label58.Text = "Tablespace datafile:";
            // 
            // edtParams_DataFile
            // 
            this.edtParams_DataFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edtParams_DataFile.Location = new System.Drawing.Point(143, 37);
            this.edtParams_DataFile.Name = "edtParams_DataFile";
            this.edtParams_DataFile.Size = new System.Drawing.Size(365, 20);
            this.edtParams_DataFile.TabIndex = 2;
            this.ttp.SetToolTip(this.edtParams_DataFile, resources.GetString("edtParams_DataFile.ToolTip"));
            this.edtParams_DataFile.TextChanged += new System.EventHandler(this.edtParams_DataFile_TextChanged);
            // 
            // dgvParamsDataFiles
            // 
            this.dgvParamsDataFiles.AllowUserToAddRows = false;
            this.dgvParamsDataFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvParamsDataFiles.AutoGenerateColumns = false;
            this.dgvParamsDataFiles.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvParamsDataFiles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvParamsDataFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParamsDataFiles.ColumnHeadersVisible = false;
            this.dgvParamsDataFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pgParams_DataFileName});
            this.dgvParamsDataFiles.DataSource = this.bsParamsDataFiles;
            this.dgvParamsDataFiles.Location = new System.Drawing.Point(11, 63);
            this.dgvParamsDataFiles.Name = "dgvParamsDataFiles";
            this.dgvParamsDataFiles.RowHeadersVisible = false;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvParamsDataFiles.RowsDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvParamsDataFiles.RowTemplate.Height = 18;
            this.dgvParamsDataFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvParamsDataFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvParamsDataFiles.Size = new System.Drawing.Size(551, 119);
            this.dgvParamsDataFiles.TabIndex = 4;
            this.dgvParamsDataFiles.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParamsDataFiles_RowEnter);
            this.dgvParamsDataFiles.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvParamsDataFiles_RowsRemoved);
            // 
            // pgParams_DataFileName
            // 
            this.pgParams_DataFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pgParams_DataFileName.DataPropertyName = "FileName";
            this.pgParams_DataFileName.HeaderText = "FileName";
            this.pgParams_DataFileName.Name = "pgParams_DataFileName";
            this.pgParams_DataFileName.ReadOnly = true;
            // 
            // bsParamsDataFiles
            // 
            this.bsParamsDataFiles.AllowNew = false;
            this.bsParamsDataFiles.DataSource = typeof(JobCreationForm.ParamDataFiles);
            // 
            // btnParams_DataFile_Add
            // 
            this.btnParams_DataFile_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParams_DataFile_Add.Location = new System.Drawing.Point(516, 36);
            this.btnParams_DataFile_Add.Name = "btnParams_DataFile_Add";
            this.btnParams_DataFile_Add.Size = new System.Drawing.Size(46, 21);
            this.btnParams_DataFile_Add.TabIndex = 3;
            this.btnParams_DataFile_Add.Text = "Add";
            this.btnParams_DataFile_Add.UseVisualStyleBackColor = true;
            this.btnParams_DataFile_Add.Click += new System.EventHandler(this.btnParams_DataFile_Add_Click);
            // 
            // gbxParams_Meta
            // 
            this.gbxParams_Meta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxParams_Meta.Controls.Add(this.lblParams_TblExists_Default);
            this.gbxParams_Meta.Controls.Add(this.label53);
            this.gbxParams_Meta.Controls.Add(this.rbParams_TblExists_Skip);
            this.gbxParams_Meta.Controls.Add(this.ckbParams_InclMetaData);
            this.gbxParams_Meta.Controls.Add(this.rbParams_TblExists_Append);
            this.gbxParams_Meta.Controls.Add(this.ckbParams_UserMeta);
            this.gbxParams_Meta.Controls.Add(this.rbParams_TblExists_Replace);
            this.gbxParams_Meta.Controls.Add(this.ckbParams_SkipUnusableIdxs);
            this.gbxParams_Meta.Controls.Add(this.rbParams_TblExists_Truncate);
            this.gbxParams_Meta.Controls.Add(this.label57);
            this.gbxParams_Meta.Controls.Add(this.ckbParams_ReuseFiles);
            this.gbxParams_Meta.Location = new System.Drawing.Point(3, 119);
            this.gbxParams_Meta.Name = "gbxParams_Meta";
            this.gbxParams_Meta.Size = new System.Drawing.Size(573, 58);
            this.gbxParams_Meta.TabIndex = 2;
            this.gbxParams_Meta.TabStop = false;
            this.gbxParams_Meta.Text = "Metadata";
            this.gbxParams_Meta.Enter += new System.EventHandler(this.gbxParams_Meta_Enter);
            this.gbxParams_Meta.Leave += new System.EventHandler(this.gbxParams_Meta_Leave);
            // 
            // lblParams_TblExists_Default
            // 
            this.lblParams_TblExists_Default.AutoSize = true;
            this.lblParams_TblExists_Default.Location = new System.Drawing.Point(515, 37);
            this.lblParams_TblExists_Default.Name = "lblParams_TblExists_Default";
            this.lblParams_TblExists_Default.Size = new System.Drawing.Size(28, 13);
            this.lblParams_TblExists_Default.TabIndex = 19;
            this.lblParams_TblExists_Default.Text = "Skip";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(463, 37);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(47, 13);
            this.label53.TabIndex = 18;
            this.label53.Text = "Default: ";
            // 
            // rbParams_TblExists_Skip
            // 
            this.rbParams_TblExists_Skip.AutoSize = true;
            this.rbParams_TblExists_Skip.Location = new System.Drawing.Point(380, 35);
            this.rbParams_TblExists_Skip.Name = "rbParams_TblExists_Skip";
            this.rbParams_TblExists_Skip.Size = new System.Drawing.Size(46, 17);
            this.rbParams_TblExists_Skip.TabIndex = 17;
            this.rbParams_TblExists_Skip.TabStop = true;
            this.rbParams_TblExists_Skip.Text = "Skip";
            this.ttp.SetToolTip(this.rbParams_TblExists_Skip, resources.GetString("rbParams_TblExists_Skip.ToolTip"));
            this.rbParams_TblExists_Skip.UseVisualStyleBackColor = true;
            this.rbParams_TblExists_Skip.CheckedChanged += new System.EventHandler(this.rbParams_TblExists_Skip_CheckedChanged);
            // 
            // ckbParams_InclMetaData
            // 
            this.ckbParams_InclMetaData.AutoSize = true;
            this.ckbParams_InclMetaData.Checked = true;
            this.ckbParams_InclMetaData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbParams_InclMetaData.Location = new System.Drawing.Point(11, 15);
            this.ckbParams_InclMetaData.Name = "ckbParams_InclMetaData";
            this.ckbParams_InclMetaData.Size = new System.Drawing.Size(108, 17);
            this.ckbParams_InclMetaData.TabIndex = 0;
            this.ckbParams_InclMetaData.Text = "Include metadata";
            this.ttp.SetToolTip(this.ckbParams_InclMetaData, resources.GetString("ckbParams_InclMetaData.ToolTip"));
            this.ckbParams_InclMetaData.UseVisualStyleBackColor = true;
            this.ckbParams_InclMetaData.CheckedChanged += new System.EventHandler(this.ckbParams_InclMetaData_CheckedChanged);
            // 
            // rbParams_TblExists_Append
            // 
            this.rbParams_TblExists_Append.AutoSize = true;
            this.rbParams_TblExists_Append.Location = new System.Drawing.Point(294, 35);
            this.rbParams_TblExists_Append.Name = "rbParams_TblExists_Append";
            this.rbParams_TblExists_Append.Size = new System.Drawing.Size(62, 17);
            this.rbParams_TblExists_Append.TabIndex = 16;
            this.rbParams_TblExists_Append.TabStop = true;
            this.rbParams_TblExists_Append.Text = "Append";
            this.ttp.SetToolTip(this.rbParams_TblExists_Append, resources.GetString("rbParams_TblExists_Append.ToolTip"));
            this.rbParams_TblExists_Append.UseVisualStyleBackColor = true;
            this.rbParams_TblExists_Append.CheckedChanged += new System.EventHandler(this.rbParams_TblExists_Append_CheckedChanged);
            // 
            // ckbParams_UserMeta
            // 
            this.ckbParams_UserMeta.AutoSize = true;
            this.ckbParams_UserMeta.Checked = true;
            this.ckbParams_UserMeta.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.ckbParams_UserMeta.Location = new System.Drawing.Point(143, 15);
            this.ckbParams_UserMeta.Name = "ckbParams_UserMeta";
            this.ckbParams_UserMeta.Size = new System.Drawing.Size(145, 17);
            this.ckbParams_UserMeta.TabIndex = 1;
            this.ckbParams_UserMeta.Text = "Process users and grants";
            this.ckbParams_UserMeta.ThreeState = true;
            this.ttp.SetToolTip(this.ckbParams_UserMeta, resources.GetString("ckbParams_UserMeta.ToolTip"));
            this.ckbParams_UserMeta.UseVisualStyleBackColor = true;
            this.ckbParams_UserMeta.CheckedChanged += new System.EventHandler(this.ckbParams_UserMeta_CheckedChanged);
            // 
            // rbParams_TblExists_Replace
            // 
            this.rbParams_TblExists_Replace.AutoSize = true;
            this.rbParams_TblExists_Replace.Location = new System.Drawing.Point(217, 35);
            this.rbParams_TblExists_Replace.Name = "rbParams_TblExists_Replace";
            this.rbParams_TblExists_Replace.Size = new System.Drawing.Size(65, 17);
            this.rbParams_TblExists_Replace.TabIndex = 15;
            this.rbParams_TblExists_Replace.TabStop = true;
            this.rbParams_TblExists_Replace.Text = "Replace";
            this.ttp.SetToolTip(this.rbParams_TblExists_Replace, resources.GetString("rbParams_TblExists_Replace.ToolTip"));
            this.rbParams_TblExists_Replace.UseVisualStyleBackColor = true;
            this.rbParams_TblExists_Replace.CheckedChanged += new System.EventHandler(this.rbParams_TblExists_Replace_CheckedChanged);
            // 
            // ckbParams_SkipUnusableIdxs
            // 
            this.ckbParams_SkipUnusableIdxs.AutoSize = true;
            this.ckbParams_SkipUnusableIdxs.Checked = true;
            this.ckbParams_SkipUnusableIdxs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbParams_SkipUnusableIdxs.Location = new System.Drawing.Point(294, 15);
            this.ckbParams_SkipUnusableIdxs.Name = "ckbParams_SkipUnusableIdxs";
            this.ckbParams_SkipUnusableIdxs.Size = new System.Drawing.Size(132, 17);
            this.ckbParams_SkipUnusableIdxs.TabIndex = 2;
            this.ckbParams_SkipUnusableIdxs.Text = "Skip unusable indexes";
            this.ttp.SetToolTip(this.ckbParams_SkipUnusableIdxs, resources.GetString("ckbParams_SkipUnusableIdxs.ToolTip"));
            this.ckbParams_SkipUnusableIdxs.UseVisualStyleBackColor = true;
            this.ckbParams_SkipUnusableIdxs.CheckedChanged += new System.EventHandler(this.ckbParams_SkipUnusableIdxs_CheckedChanged);
            // 
            // rbParams_TblExists_Truncate
            // 
            this.rbParams_TblExists_Truncate.AutoSize = true;
            this.rbParams_TblExists_Truncate.Location = new System.Drawing.Point(143, 35);
            this.rbParams_TblExists_Truncate.Name = "rbParams_TblExists_Truncate";
            this.rbParams_TblExists_Truncate.Size = new System.Drawing.Size(68, 17);
            this.rbParams_TblExists_Truncate.TabIndex = 14;
            this.rbParams_TblExists_Truncate.TabStop = true;
            this.rbParams_TblExists_Truncate.Text = "Truncate";
            this.ttp.SetToolTip(this.rbParams_TblExists_Truncate, resources.GetString("rbParams_TblExists_Truncate.ToolTip"));
            this.rbParams_TblExists_Truncate.UseVisualStyleBackColor = true;
            this.rbParams_TblExists_Truncate.CheckedChanged += new System.EventHandler(this.rbParams_TblExists_Truncate_CheckedChanged);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(9, 37);
            this.label57.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(94, 13);
            this.label57.TabIndex = 13;
            this.label57.Text = "When table exists:";
            // 
            // ckbParams_ReuseFiles
            // 
            this.ckbParams_ReuseFiles.AutoSize = true;
            this.ckbParams_ReuseFiles.Location = new System.Drawing.Point(466, 15);
            this.ckbParams_ReuseFiles.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.ckbParams_ReuseFiles.Name = "ckbParams_ReuseFiles";
            this.ckbParams_ReuseFiles.Size = new System.Drawing.Size(99, 17);
            this.ckbParams_ReuseFiles.TabIndex = 3;
            this.ckbParams_ReuseFiles.Text = "Reuse datafiles";
            this.ttp.SetToolTip(this.ckbParams_ReuseFiles, resources.GetString("ckbParams_ReuseFiles.ToolTip"));
            this.ckbParams_ReuseFiles.UseVisualStyleBackColor = true;
            this.ckbParams_ReuseFiles.CheckedChanged += new System.EventHandler(this.ckbParams_ReuseFiles_CheckedChanged);
            // 
            // gbxParams_Fb
            // 
            this.gbxParams_Fb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxParams_Fb.Controls.Add(this.btnParams_FbClear);
            this.gbxParams_Fb.Controls.Add(this.label51);
            this.gbxParams_Fb.Controls.Add(this.edtParams_FbTS_Fmt);
            this.gbxParams_Fb.Controls.Add(this.btnParams_FbGet);
            this.gbxParams_Fb.Controls.Add(this.btnParams_FbNow);
            this.gbxParams_Fb.Controls.Add(this.rbParams_FbTS);
            this.gbxParams_Fb.Controls.Add(this.rbParams_FbSCN);
            this.gbxParams_Fb.Controls.Add(this.edtParams_FbSCN);
            this.gbxParams_Fb.Controls.Add(this.edtParams_FbTS_Val);
            this.gbxParams_Fb.Location = new System.Drawing.Point(3, 44);
            this.gbxParams_Fb.Name = "gbxParams_Fb";
            this.gbxParams_Fb.Size = new System.Drawing.Size(573, 73);
            this.gbxParams_Fb.TabIndex = 1;
            this.gbxParams_Fb.TabStop = false;
            this.gbxParams_Fb.Text = "Flashback:";
            this.gbxParams_Fb.Enter += new System.EventHandler(this.gbxParams_Fb_Enter);
            this.gbxParams_Fb.Leave += new System.EventHandler(this.gbxParams_Fb_Leave);
            // 
            // btnParams_FbClear
            // 
            this.btnParams_FbClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParams_FbClear.Location = new System.Drawing.Point(464, 43);
            this.btnParams_FbClear.Name = "btnParams_FbClear";
            this.btnParams_FbClear.Size = new System.Drawing.Size(98, 21);
            this.btnParams_FbClear.TabIndex = 7;
            this.btnParams_FbClear.Text = "No Flashback";
            this.btnParams_FbClear.UseVisualStyleBackColor = true;
            this.btnParams_FbClear.Click += new System.EventHandler(this.btnParams_FbClear_Click);
            // 
            // label51
            // 
            this.label51.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(333, 22);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(42, 13);
            this.label51.TabIndex = 7;
            this.label51.Text = "Format:";
            // 
            // edtParams_FbTS_Fmt
            // 
            this.edtParams_FbTS_Fmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtParams_FbTS_Fmt.Location = new System.Drawing.Point(380, 19);
            this.edtParams_FbTS_Fmt.Name = "edtParams_FbTS_Fmt";
            this.edtParams_FbTS_Fmt.Size = new System.Drawing.Size(183, 20);
            this.edtParams_FbTS_Fmt.TabIndex = 3;
            this.edtParams_FbTS_Fmt.Text = "YYYY-MM-DD HH24:MI:SS";
            this.edtParams_FbTS_Fmt.TextChanged += new System.EventHandler(this.edtParams_FbTS_Fmt_TextChanged);
            this.edtParams_FbTS_Fmt.Validated += new System.EventHandler(this.edtParams_FbTS_Fmt_Validated);
            // 
            // btnParams_FbGet
            // 
            this.btnParams_FbGet.Location = new System.Drawing.Point(93, 43);
            this.btnParams_FbGet.Name = "btnParams_FbGet";
            this.btnParams_FbGet.Size = new System.Drawing.Size(46, 21);
            this.btnParams_FbGet.TabIndex = 5;
            this.btnParams_FbGet.Text = "Get";
            this.btnParams_FbGet.UseVisualStyleBackColor = true;
            this.btnParams_FbGet.Click += new System.EventHandler(this.btnParams_FbGet_Click);
            // 
            // btnParams_FbNow
            // 
            this.btnParams_FbNow.Location = new System.Drawing.Point(93, 17);
            this.btnParams_FbNow.Name = "btnParams_FbNow";
            this.btnParams_FbNow.Size = new System.Drawing.Size(46, 21);
            this.btnParams_FbNow.TabIndex = 1;
            this.btnParams_FbNow.Text = "Now";
            this.btnParams_FbNow.UseVisualStyleBackColor = true;
            this.btnParams_FbNow.Click += new System.EventHandler(this.btnParams_FbNow_Click);
            // 
            // rbParams_FbTS
            // 
            this.rbParams_FbTS.AutoSize = true;
            this.rbParams_FbTS.Location = new System.Drawing.Point(11, 19);
            this.rbParams_FbTS.Name = "rbParams_FbTS";
            this.rbParams_FbTS.Size = new System.Drawing.Size(79, 17);
            this.rbParams_FbTS.TabIndex = 0;
            this.rbParams_FbTS.TabStop = true;
            this.rbParams_FbTS.Text = "Timestamp:";
            this.rbParams_FbTS.UseVisualStyleBackColor = true;
            this.rbParams_FbTS.CheckedChanged += new System.EventHandler(this.rbParams_FbTS_CheckedChanged);
            // 
            // rbParams_FbSCN
            // 
            this.rbParams_FbSCN.AutoSize = true;
            this.rbParams_FbSCN.Location = new System.Drawing.Point(12, 43);
            this.rbParams_FbSCN.Name = "rbParams_FbSCN";
            this.rbParams_FbSCN.Size = new System.Drawing.Size(50, 17);
            this.rbParams_FbSCN.TabIndex = 4;
            this.rbParams_FbSCN.TabStop = true;
            this.rbParams_FbSCN.Text = "SCN:";
            this.rbParams_FbSCN.UseVisualStyleBackColor = true;
            this.rbParams_FbSCN.CheckedChanged += new System.EventHandler(this.rbParams_FbSCN_CheckedChanged);
            // 
            // edtParams_FbSCN
            // 
            this.edtParams_FbSCN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edtParams_FbSCN.Location = new System.Drawing.Point(144, 42);
            this.edtParams_FbSCN.Name = "edtParams_FbSCN";
            this.edtParams_FbSCN.Size = new System.Drawing.Size(183, 20);
            this.edtParams_FbSCN.TabIndex = 6;
            this.ttp.SetToolTip(this.edtParams_FbSCN, resources.GetString("edtParams_FbSCN.ToolTip"));
            this.edtParams_FbSCN.TextChanged += new System.EventHandler(this.edtParams_FbSCN_TextChanged);
            this.edtParams_FbSCN.Validated += new System.EventHandler(this.edtParams_FbSCN_Validated);
            // 
            // edtParams_FbTS_Val
            // 
            this.edtParams_FbTS_Val.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edtParams_FbTS_Val.Location = new System.Drawing.Point(145, 18);
            this.edtParams_FbTS_Val.Name = "edtParams_FbTS_Val";
            this.edtParams_FbTS_Val.Size = new System.Drawing.Size(183, 20);
            this.edtParams_FbTS_Val.TabIndex = 2;
            this.ttp.SetToolTip(this.edtParams_FbTS_Val, resources.GetString("edtParams_FbTS_Val.ToolTip"));
            this.edtParams_FbTS_Val.TextChanged += new System.EventHandler(this.edtParams_FbTS_Val_TextChanged);
            this.edtParams_FbTS_Val.Validated += new System.EventHandler(this.edtParams_FbTS_Val_Validated);
            // 
            // gbxParams_Est
            // 
            this.gbxParams_Est.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxParams_Est.Controls.Add(this.rbParams_EstStats);
            this.gbxParams_Est.Controls.Add(this.rbParams_EstBlocks);
            this.gbxParams_Est.Controls.Add(this.ckbParams_EstOnly);
            this.gbxParams_Est.Controls.Add(this.label50);
            this.gbxParams_Est.Location = new System.Drawing.Point(3, 6);
            this.gbxParams_Est.Name = "gbxParams_Est";
            this.gbxParams_Est.Size = new System.Drawing.Size(573, 35);
            this.gbxParams_Est.TabIndex = 0;
            this.gbxParams_Est.TabStop = false;
            this.gbxParams_Est.Text = "Estimate:";
            this.gbxParams_Est.Enter += new System.EventHandler(this.gbxParams_Est_Enter);
            this.gbxParams_Est.Leave += new System.EventHandler(this.gbxParams_Est_Leave);
            // 
            // rbParams_EstStats
            // 
            this.rbParams_EstStats.AutoSize = true;
            this.rbParams_EstStats.Location = new System.Drawing.Point(126, 13);
            this.rbParams_EstStats.Name = "rbParams_EstStats";
            this.rbParams_EstStats.Size = new System.Drawing.Size(67, 17);
            this.rbParams_EstStats.TabIndex = 1;
            this.rbParams_EstStats.Text = "Statistics";
            this.ttp.SetToolTip(this.rbParams_EstStats, resources.GetString("rbParams_EstStats.ToolTip"));
            this.rbParams_EstStats.UseVisualStyleBackColor = true;
            this.rbParams_EstStats.CheckedChanged += new System.EventHandler(this.rbParams_EstStats_CheckedChanged);
            // 
            // rbParams_EstBlocks
            // 
            this.rbParams_EstBlocks.AutoSize = true;
            this.rbParams_EstBlocks.Checked = true;
            this.rbParams_EstBlocks.Location = new System.Drawing.Point(60, 13);
            this.rbParams_EstBlocks.Name = "rbParams_EstBlocks";
            this.rbParams_EstBlocks.Size = new System.Drawing.Size(57, 17);
            this.rbParams_EstBlocks.TabIndex = 0;
            this.rbParams_EstBlocks.TabStop = true;
            this.rbParams_EstBlocks.Text = "Blocks";
            this.ttp.SetToolTip(this.rbParams_EstBlocks, resources.GetString("rbParams_EstBlocks.ToolTip"));
            this.rbParams_EstBlocks.UseVisualStyleBackColor = true;
            this.rbParams_EstBlocks.CheckedChanged += new System.EventHandler(this.rbParams_EstBlocks_CheckedChanged);
            // 
            // ckbParams_EstOnly
            // 
            this.ckbParams_EstOnly.AutoSize = true;
            this.ckbParams_EstOnly.Location = new System.Drawing.Point(242, 14);
            this.ckbParams_EstOnly.Name = "ckbParams_EstOnly";
            this.ckbParams_EstOnly.Size = new System.Drawing.Size(88, 17);
            this.ckbParams_EstOnly.TabIndex = 2;
            this.ckbParams_EstOnly.Text = "Estimate only";
            this.ttp.SetToolTip(this.ckbParams_EstOnly, resources.GetString("ckbParams_EstOnly.ToolTip"));
            this.ckbParams_EstOnly.UseVisualStyleBackColor = true;
            this.ckbParams_EstOnly.CheckedChanged += new System.EventHandler(this.ckbParams_EstOnly_CheckedChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(8, 15);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(46, 13);
            this.label50.TabIndex = 0;
            this.label50.Text = "Method:";
            // 
            // pgEncrypt
            // 
            this.pgEncrypt.Controls.Add(this.gbxEncrypt_Mode);
            this.pgEncrypt.Controls.Add(this.gbxEncrypt_Alg);
            this.pgEncrypt.Controls.Add(this.gbxEncrypt_Enc);
            this.pgEncrypt.Location = new System.Drawing.Point(4, 23);
            this.pgEncrypt.Name = "pgEncrypt";
            this.pgEncrypt.Padding = new System.Windows.Forms.Padding(3);
            this.pgEncrypt.Size = new System.Drawing.Size(588, 439);
            this.pgEncrypt.TabIndex = 13;
            this.pgEncrypt.Text = "pgEncrypt";
            this.pgEncrypt.UseVisualStyleBackColor = true;
            // 
            // gbxEncrypt_Mode
            // 
            this.gbxEncrypt_Mode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxEncrypt_Mode.Controls.Add(this.rbEncrypt_Mode_Default);
            this.gbxEncrypt_Mode.Controls.Add(this.label68);
            this.gbxEncrypt_Mode.Controls.Add(this.rbEncrypt_Mode_Trans);
            this.gbxEncrypt_Mode.Controls.Add(this.rbEncrypt_Mode_Dual);
            this.gbxEncrypt_Mode.Controls.Add(this.rbEncrypt_Mode_Passwd);
            this.gbxEncrypt_Mode.Location = new System.Drawing.Point(6, 189);
            this.gbxEncrypt_Mode.Name = "gbxEncrypt_Mode";
            this.gbxEncrypt_Mode.Size = new System.Drawing.Size(576, 168);
            this.gbxEncrypt_Mode.TabIndex = 1;
            this.gbxEncrypt_Mode.TabStop = false;
            this.gbxEncrypt_Mode.Text = "Mode:";
            // 
            // rbEncrypt_Mode_Default
            // 
            this.rbEncrypt_Mode_Default.AutoSize = true;
            this.rbEncrypt_Mode_Default.Checked = true;
            this.rbEncrypt_Mode_Default.Location = new System.Drawing.Point(17, 19);
            this.rbEncrypt_Mode_Default.Name = "rbEncrypt_Mode_Default";
            this.rbEncrypt_Mode_Default.Size = new System.Drawing.Size(59, 17);
            this.rbEncrypt_Mode_Default.TabIndex = 0;
            this.rbEncrypt_Mode_Default.TabStop = true;
            this.rbEncrypt_Mode_Default.Text = "Default";
            this.ttp.SetToolTip(this.rbEncrypt_Mode_Default, resources.GetString("rbEncrypt_Mode_Default.ToolTip"));
            this.rbEncrypt_Mode_Default.UseVisualStyleBackColor = true;
            // 
            // label68
            // 
            this.label68.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label68.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label68.Location = new System.Drawing.Point(160, 19);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(412, 144);
            this.label68.TabIndex = 27;
            this.label68.Text = resources.GetString("label68.Text");
            // 
            // rbEncrypt_Mode_Trans
            // 
            this.rbEncrypt_Mode_Trans.AutoSize = true;
            this.rbEncrypt_Mode_Trans.Location = new System.Drawing.Point(17, 61);
            this.rbEncrypt_Mode_Trans.Name = "rbEncrypt_Mode_Trans";
            this.rbEncrypt_Mode_Trans.Size = new System.Drawing.Size(82, 17);
            this.rbEncrypt_Mode_Trans.TabIndex = 2;
            this.rbEncrypt_Mode_Trans.Text = "Transparent";
            this.ttp.SetToolTip(this.rbEncrypt_Mode_Trans, "Parameter:     ENCRYPTION_MODE=TRANSPARENT\r\nOperations:    EXPORT\r\nModes:           " +
        "All except Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Mode_Trans.UseVisualStyleBackColor = true;
            // 
            // rbEncrypt_Mode_Dual
            // 
            this.rbEncrypt_Mode_Dual.AutoSize = true;
            this.rbEncrypt_Mode_Dual.Location = new System.Drawing.Point(17, 82);
            this.rbEncrypt_Mode_Dual.Name = "rbEncrypt_Mode_Dual";
            this.rbEncrypt_Mode_Dual.Size = new System.Drawing.Size(47, 17);
            this.rbEncrypt_Mode_Dual.TabIndex = 3;
            this.rbEncrypt_Mode_Dual.Text = "Dual";
            this.ttp.SetToolTip(this.rbEncrypt_Mode_Dual, "Parameter:     ENCRYPTION_MODE=DUAL\r\nOperations:    EXPORT\r\nModes:           All" +
        " except Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Mode_Dual.UseVisualStyleBackColor = true;
            // 
            // rbEncrypt_Mode_Passwd
            // 
            this.rbEncrypt_Mode_Passwd.AutoSize = true;
            this.rbEncrypt_Mode_Passwd.Location = new System.Drawing.Point(17, 40);
            this.rbEncrypt_Mode_Passwd.Name = "rbEncrypt_Mode_Passwd";
            this.rbEncrypt_Mode_Passwd.Size = new System.Drawing.Size(71, 17);
            this.rbEncrypt_Mode_Passwd.TabIndex = 1;
            this.rbEncrypt_Mode_Passwd.Text = "Password";
            this.ttp.SetToolTip(this.rbEncrypt_Mode_Passwd, "Parameter:     ENCRYPTION_MODE=PASSWORD\r\nOperations:    EXPORT\r\nModes:           " +
        "All except Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Mode_Passwd.UseVisualStyleBackColor = true;
            // 
            // gbxEncrypt_Alg
            // 
            this.gbxEncrypt_Alg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxEncrypt_Alg.Controls.Add(this.label67);
            this.gbxEncrypt_Alg.Controls.Add(this.rbEncrypt_Alg_AES256);
            this.gbxEncrypt_Alg.Controls.Add(this.rbEncrypt_Alg_AES192);
            this.gbxEncrypt_Alg.Controls.Add(this.rbEncrypt_Alg_AES128);
            this.gbxEncrypt_Alg.Location = new System.Drawing.Point(6, 357);
            this.gbxEncrypt_Alg.Name = "gbxEncrypt_Alg";
            this.gbxEncrypt_Alg.Size = new System.Drawing.Size(576, 75);
            this.gbxEncrypt_Alg.TabIndex = 2;
            this.gbxEncrypt_Alg.TabStop = false;
            this.gbxEncrypt_Alg.Text = "Algorithm:";
            // 
            // label67
            // 
            this.label67.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label67.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label67.Location = new System.Drawing.Point(160, 16);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(412, 54);
            this.label67.TabIndex = 26;
            this.label67.Text = "Cryptographic algorithm used to encrypt exported data.\r\n\r\nThe parameter is only" +
    " valid for Enterprise Editions of Oracle 11g when either password or encryption" +
    " method other than NONE is specified.";
            // 
            // rbEncrypt_Alg_AES256
            // 
            this.rbEncrypt_Alg_AES256.AutoSize = true;
            this.rbEncrypt_Alg_AES256.Location = new System.Drawing.Point(16, 54);
            this.rbEncrypt_Alg_AES256.Name = "rbEncrypt_Alg_AES256";
            this.rbEncrypt_Alg_AES256.Size = new System.Drawing.Size(64, 17);
            this.rbEncrypt_Alg_AES256.TabIndex = 2;
            this.rbEncrypt_Alg_AES256.Text = "AES256";
            this.ttp.SetToolTip(this.rbEncrypt_Alg_AES256, "Parameter:     ENCRYPTION_ALGORITHM=AES256\r\nOperations:    EXPORT\r\nModes:       " +
        "    All except Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Alg_AES256.UseVisualStyleBackColor = true;
            // 
            // rbEncrypt_Alg_AES192
            // 
            this.rbEncrypt_Alg_AES192.AutoSize = true;
            this.rbEncrypt_Alg_AES192.Location = new System.Drawing.Point(16, 35);
            this.rbEncrypt_Alg_AES192.Name = "rbEncrypt_Alg_AES192";
            this.rbEncrypt_Alg_AES192.Size = new System.Drawing.Size(64, 17);
            this.rbEncrypt_Alg_AES192.TabIndex = 1;
            this.rbEncrypt_Alg_AES192.Text = "AES192";
            this.ttp.SetToolTip(this.rbEncrypt_Alg_AES192, "Parameter:     ENCRYPTION_ALGORITHM=AES192\r\nOperations:    EXPORT\r\nModes:     " +
        "      All except Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Alg_AES192.UseVisualStyleBackColor = true;
            // 
            // rbEncrypt_Alg_AES128
            // 
            this.rbEncrypt_Alg_AES128.AutoSize = true;
            this.rbEncrypt_Alg_AES128.Checked = true;
            this.rbEncrypt_Alg_AES128.Location = new System.Drawing.Point(16, 16);
            this.rbEncrypt_Alg_AES128.Name = "rbEncrypt_Alg_AES128";
            this.rbEncrypt_Alg_AES128.Size = new System.Drawing.Size(105, 17);
            this.rbEncrypt_Alg_AES128.TabIndex = 0;
            this.rbEncrypt_Alg_AES128.TabStop = true;
            this.rbEncrypt_Alg_AES128.Text = "AES128 (default)";
            this.ttp.SetToolTip(this.rbEncrypt_Alg_AES128, "Parameter:     ENCRYPTION_ALGORITHM=AES128\r\nOperations:    EXPORT\r\nModes:     " +
        "      All except Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Alg_AES128.UseVisualStyleBackColor = true;
            // 
            // gbxEncrypt_Enc
            // 
            this.gbxEncrypt_Enc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxEncrypt_Enc.Controls.Add(this.label66);
            this.gbxEncrypt_Enc.Controls.Add(this.label65);
            this.gbxEncrypt_Enc.Controls.Add(this.edtEncrypt_Passwd);
            this.gbxEncrypt_Enc.Controls.Add(this.rbEncrypt_Enc_All);
            this.gbxEncrypt_Enc.Controls.Add(this.rbEncrypt_Enc_Meta);
            this.gbxEncrypt_Enc.Controls.Add(this.rbEncrypt_Enc_Data);
            this.gbxEncrypt_Enc.Controls.Add(this.rbEncrypt_Enc_Cols);
            this.gbxEncrypt_Enc.Controls.Add(this.rbEncrypt_Enc_Default);
            this.gbxEncrypt_Enc.Controls.Add(this.rbEncrypt_Enc_None);
            this.gbxEncrypt_Enc.Location = new System.Drawing.Point(6, 6);
            this.gbxEncrypt_Enc.Name = "gbxEncrypt_Enc";
            this.gbxEncrypt_Enc.Size = new System.Drawing.Size(576, 183);
            this.gbxEncrypt_Enc.TabIndex = 0;
            this.gbxEncrypt_Enc.TabStop = false;
            this.gbxEncrypt_Enc.Text = "Encryption:";
            // 
            // label66
            // 
            this.label66.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label66.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label66.Location = new System.Drawing.Point(160, 55);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(409, 120);
            this.label66.TabIndex = 26;
            this.label66.Text = resources.GetString("label66.Text");
            // 
            // label65
            // 
            this.label65.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label65.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label65.Location = new System.Drawing.Point(160, 19);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(409, 30);
            this.label65.TabIndex = 25;
            this.label65.Text = "Encryption password is the only option available in v10.2 (requires Transparent" +
    " Data Encryption). Encrypted columns are re-encrypted with the password provided" +
    ".";
            // 
            // edtEncrypt_Passwd
            // 
            this.edtEncrypt_Passwd.Location = new System.Drawing.Point(17, 19);
            this.edtEncrypt_Passwd.MaxLength = 30;
            this.edtEncrypt_Passwd.Name = "edtEncrypt_Passwd";
            this.edtEncrypt_Passwd.PasswordChar = '*';
            this.edtEncrypt_Passwd.Size = new System.Drawing.Size(137, 20);
            this.edtEncrypt_Passwd.TabIndex = 0;
            // 
            // rbEncrypt_Enc_All
            // 
            this.rbEncrypt_Enc_All.AutoSize = true;
            this.rbEncrypt_Enc_All.Location = new System.Drawing.Point(17, 150);
            this.rbEncrypt_Enc_All.Name = "rbEncrypt_Enc_All";
            this.rbEncrypt_Enc_All.Size = new System.Drawing.Size(44, 17);
            this.rbEncrypt_Enc_All.TabIndex = 6;
            this.rbEncrypt_Enc_All.Text = "ALL";
            this.ttp.SetToolTip(this.rbEncrypt_Enc_All, "Parameter:     ENCRYPTION=ALL\r\nOperations:    EXPORT\r\nModes:           All except" +
        " Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Enc_All.UseVisualStyleBackColor = true;
            // 
            // rbEncrypt_Enc_Meta
            // 
            this.rbEncrypt_Enc_Meta.AutoSize = true;
            this.rbEncrypt_Enc_Meta.Location = new System.Drawing.Point(17, 131);
            this.rbEncrypt_Enc_Meta.Name = "rbEncrypt_Enc_Meta";
            this.rbEncrypt_Enc_Meta.Size = new System.Drawing.Size(92, 17);
            this.rbEncrypt_Enc_Meta.TabIndex = 5;
            this.rbEncrypt_Enc_Meta.Text = "Metadata only";
            this.ttp.SetToolTip(this.rbEncrypt_Enc_Meta, "Parameter:     ENCRYPTION=METADATA_ONLY\r\nOperations:    EXPORT\r\nModes:       " +
        "    All except Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Enc_Meta.UseVisualStyleBackColor = true;
            // 
            // rbEncrypt_Enc_Data
            // 
            this.rbEncrypt_Enc_Data.AutoSize = true;
            this.rbEncrypt_Enc_Data.Location = new System.Drawing.Point(17, 112);
            this.rbEncrypt_Enc_Data.Name = "rbEncrypt_Enc_Data";
            this.rbEncrypt_Enc_Data.Size = new System.Drawing.Size(70, 17);
            this.rbEncrypt_Enc_Data.TabIndex = 4;
            this.rbEncrypt_Enc_Data.Text = "Data only";
            this.ttp.SetToolTip(this.rbEncrypt_Enc_Data, "Parameter:     ENCRYPTION=DATA_ONLY\r\nOperations:    EXPORT\r\nModes:           A" +
        "ll except Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Enc_Data.UseVisualStyleBackColor = true;
            // 
            // rbEncrypt_Enc_Cols
            // 
            this.rbEncrypt_Enc_Cols.AutoSize = true;
            this.rbEncrypt_Enc_Cols.Location = new System.Drawing.Point(17, 93);
            this.rbEncrypt_Enc_Cols.Name = "rbEncrypt_Enc_Cols";
            this.rbEncrypt_Enc_Cols.Size = new System.Drawing.Size(115, 17);
            this.rbEncrypt_Enc_Cols.TabIndex = 3;
            this.rbEncrypt_Enc_Cols.Text = "Encrypted columns";
            this.ttp.SetToolTip(this.rbEncrypt_Enc_Cols, "Parameter:     ENCRYPTION=ENCRYPTED_COLUMNS_ONLY\r\nOperations:    EXPORT\r\nModes:  " +
        "         All except Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Enc_Cols.UseVisualStyleBackColor = true;
            // 
            // rbEncrypt_Enc_Default
            // 
            this.rbEncrypt_Enc_Default.AutoSize = true;
            this.rbEncrypt_Enc_Default.Checked = true;
            this.rbEncrypt_Enc_Default.Location = new System.Drawing.Point(17, 55);
            this.rbEncrypt_Enc_Default.Name = "rbEncrypt_Enc_Default";
            this.rbEncrypt_Enc_Default.Size = new System.Drawing.Size(94, 17);
            this.rbEncrypt_Enc_Default.TabIndex = 1;
            this.rbEncrypt_Enc_Default.TabStop = true;
            this.rbEncrypt_Enc_Default.Text = "Default (None)";
            this.ttp.SetToolTip(this.rbEncrypt_Enc_Default, resources.GetString("rbEncrypt_Enc_Default.ToolTip"));
            this.rbEncrypt_Enc_Default.UseVisualStyleBackColor = true;
            // 
            // rbEncrypt_Enc_None
            // 
            this.rbEncrypt_Enc_None.AutoSize = true;
            this.rbEncrypt_Enc_None.Location = new System.Drawing.Point(17, 74);
            this.rbEncrypt_Enc_None.Name = "rbEncrypt_Enc_None";
            this.rbEncrypt_Enc_None.Size = new System.Drawing.Size(51, 17);
            this.rbEncrypt_Enc_None.TabIndex = 2;
            this.rbEncrypt_Enc_None.Text = "None";
            this.ttp.SetToolTip(this.rbEncrypt_Enc_None, "Parameter:     ENCRYPTION=NONE\r\nOperations:    EXPORT\r\nModes:           Al" +
        "l except Transportable Tablespace\r\nVersion           11.1+\r\n");
            this.rbEncrypt_Enc_None.UseVisualStyleBackColor = true;
            // 
            // pgCluster
            // 
            this.pgCluster.Controls.Add(this.label18);
            this.pgCluster.Controls.Add(this.clbClust_ServiceInstances);
            this.pgCluster.Controls.Add(this.label100);
            this.pgCluster.Controls.Add(this.label99);
            this.pgCluster.Controls.Add(this.ckbClust_UseRAC);
            this.pgCluster.Controls.Add(this.mbxClust_ServiceName);
            this.pgCluster.Controls.Add(this.label1);
            this.pgCluster.Controls.Add(this.edtClust_ParallelDegree);
            this.pgCluster.Location = new System.Drawing.Point(4, 23);
            this.pgCluster.Name = "pgCluster";
            this.pgCluster.Padding = new System.Windows.Forms.Padding(3);
            this.pgCluster.Size = new System.Drawing.Size(588, 439);
            this.pgCluster.TabIndex = 18;
            this.pgCluster.Text = "pgCluster";
            this.pgCluster.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 250);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(174, 13);
            this.label18.TabIndex = 35;
            this.label18.Text = "Instances running selected service:";
            // 
            // clbClust_ServiceInstances
            // 
            this.clbClust_ServiceInstances.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.clbClust_ServiceInstances.FormattingEnabled = true;
            this.clbClust_ServiceInstances.Location = new System.Drawing.Point(17, 268);
            this.clbClust_ServiceInstances.Name = "clbClust_ServiceInstances";
            this.clbClust_ServiceInstances.Size = new System.Drawing.Size(550, 154);
            this.clbClust_ServiceInstances.TabIndex = 34;
            // 
            // label100
            // 
            this.label100.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label100.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label100.Location = new System.Drawing.Point(179, 185);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(396, 52);
            this.label100.TabIndex = 33;
            this.label100.Text = resources.GetString("label100.Text");
            // 
            // label99
            // 
            this.label99.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label99.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label99.Location = new System.Drawing.Point(179, 100);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(396, 68);
            this.label99.TabIndex = 32;
            this.label99.Text = resources.GetString("label99.Text");
            // 
            // ckbClust_UseRAC
            // 
            this.ckbClust_UseRAC.AutoSize = true;
            this.ckbClust_UseRAC.Checked = true;
            this.ckbClust_UseRAC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbClust_UseRAC.Location = new System.Drawing.Point(17, 101);
            this.ckbClust_UseRAC.Name = "ckbClust_UseRAC";
            this.ckbClust_UseRAC.Size = new System.Drawing.Size(70, 17);
            this.ckbClust_UseRAC.TabIndex = 1;
            this.ckbClust_UseRAC.Text = "Use RAC";
            this.ckbClust_UseRAC.UseVisualStyleBackColor = true;
            // 
            // mbxClust_ServiceName
            // 
            this.mbxClust_ServiceName.ColumnWidths = "120;120;120";
            this.mbxClust_ServiceName.DisplayMember = "";
            this.mbxClust_ServiceName.DropDownWidth = 360;
            this.mbxClust_ServiceName.Location = new System.Drawing.Point(17, 187);
            this.mbxClust_ServiceName.MaxDropDownItems = 8;
            this.mbxClust_ServiceName.MinimumSize = new System.Drawing.Size(120, 21);
            this.mbxClust_ServiceName.Name = "mbxClust_ServiceName";
            this.mbxClust_ServiceName.RefreshButtonVisible = false;
            this.mbxClust_ServiceName.SelectedIndex = -1;
            this.mbxClust_ServiceName.SelectionColorDark = System.Drawing.Color.Black;
            this.mbxClust_ServiceName.SelectionColorLight = System.Drawing.Color.Blue;
            this.mbxClust_ServiceName.Size = new System.Drawing.Size(151, 21);
            this.mbxClust_ServiceName.Sorted = false;
            this.mbxClust_ServiceName.TabIndex = 2;
            this.mbxClust_ServiceName.Table = null;
            this.mbxClust_ServiceName.ValueMember = "";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(179, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(396, 43);
            this.label1.TabIndex = 29;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // edtClust_ParallelDegree
            // 
            this.edtClust_ParallelDegree.Location = new System.Drawing.Point(17, 29);
            this.edtClust_ParallelDegree.Maximum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            0});
            this.edtClust_ParallelDegree.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtClust_ParallelDegree.Name = "edtClust_ParallelDegree";
            this.edtClust_ParallelDegree.Size = new System.Drawing.Size(70, 20);
            this.edtClust_ParallelDegree.TabIndex = 0;
            this.edtClust_ParallelDegree.ThousandsSeparator = true;
            this.edtClust_ParallelDegree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pgTrace
            // 
            this.pgTrace.Controls.Add(this.ckbTrace_ShadowAPI);
            this.pgTrace.Controls.Add(this.btnTrace_SelectNone);
            this.pgTrace.Controls.Add(this.btnTrace_SelectAll);
            this.pgTrace.Controls.Add(this.horizontalLine3);
            this.pgTrace.Controls.Add(this.label104);
            this.pgTrace.Controls.Add(this.lblTrace_MaxDumpSz);
            this.pgTrace.Controls.Add(this.lblTrace_HasFullRole);
            this.pgTrace.Controls.Add(this.ckbTrace_Metrics);
            this.pgTrace.Controls.Add(this.lblTrace_nah);
            this.pgTrace.Controls.Add(this.label103);
            this.pgTrace.Controls.Add(this.horizontalLine2);
            this.pgTrace.Controls.Add(this.ckbTrace_MetadataPkg);
            this.pgTrace.Controls.Add(this.ckbTrace_DataPkg);
            this.pgTrace.Controls.Add(this.ckbTrace_QueueSvc);
            this.pgTrace.Controls.Add(this.ckbTrace_FileMgr);
            this.pgTrace.Controls.Add(this.ckbTrace_ProcessSvc);
            this.pgTrace.Controls.Add(this.ckbTrace_FixedTable);
            this.pgTrace.Controls.Add(this.horizontalLine1);
            this.pgTrace.Controls.Add(this.ckbTrace_Workers);
            this.pgTrace.Controls.Add(this.label102);
            this.pgTrace.Controls.Add(this.ckbTrace_MCP);
            this.pgTrace.Location = new System.Drawing.Point(4, 23);
            this.pgTrace.Name = "pgTrace";
            this.pgTrace.Padding = new System.Windows.Forms.Padding(3);
            this.pgTrace.Size = new System.Drawing.Size(588, 439);
            this.pgTrace.TabIndex = 19;
            this.pgTrace.Text = "pgTrace";
            this.pgTrace.UseVisualStyleBackColor = true;
            // 
            // ckbTrace_ShadowAPI
            // 
            this.ckbTrace_ShadowAPI.AutoSize = true;
            this.ckbTrace_ShadowAPI.Location = new System.Drawing.Point(30, 153);
            this.ckbTrace_ShadowAPI.Name = "ckbTrace_ShadowAPI";
            this.ckbTrace_ShadowAPI.Size = new System.Drawing.Size(196, 17);
            this.ckbTrace_ShadowAPI.TabIndex = 26;
            this.ckbTrace_ShadowAPI.Text = "Shadow process (expdp/impdp API)";
            this.ckbTrace_ShadowAPI.UseVisualStyleBackColor = true;
            // 
            // btnTrace_SelectNone
            // 
            this.btnTrace_SelectNone.Location = new System.Drawing.Point(327, 303);
            this.btnTrace_SelectNone.Name = "btnTrace_SelectNone";
            this.btnTrace_SelectNone.Size = new System.Drawing.Size(75, 23);
            this.btnTrace_SelectNone.TabIndex = 9;
            this.btnTrace_SelectNone.Text = "Select &None";
            this.btnTrace_SelectNone.UseVisualStyleBackColor = true;
            // 
            // btnTrace_SelectAll
            // 
            this.btnTrace_SelectAll.Location = new System.Drawing.Point(236, 303);
            this.btnTrace_SelectAll.Name = "btnTrace_SelectAll";
            this.btnTrace_SelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnTrace_SelectAll.TabIndex = 8;
            this.btnTrace_SelectAll.Text = "Select &All";
            this.btnTrace_SelectAll.UseVisualStyleBackColor = true;
            // 
            // horizontalLine3
            // 
            this.horizontalLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalLine3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.horizontalLine3.LineWidth = 3F;
            this.horizontalLine3.Location = new System.Drawing.Point(30, 69);
            this.horizontalLine3.Name = "horizontalLine3";
            this.horizontalLine3.Size = new System.Drawing.Size(510, 5);
            // 
            // label104
            // 
            this.label104.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(236, 371);
        }
    }
}
