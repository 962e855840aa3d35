/*
 * Builds the layout of the job form's filter, remap and transform pages, binding each grid to its
 * binding source and hooking up the edit and button handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlderInclude;
using BelviRo.AlderInclude;

namespace BelviRo
{
  partial class JobCreationForm : Form
  {
    /// <summary>
    /// The three cell styles are created here so each grid can get text wrapping in its rows.
    /// </summary>
    private void InitializeComponentPart3()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();

      this.splitContainer4.Panel1.Controls.Add(this.label47);
      this.splitContainer4.Panel1.Controls.Add(this.edtDtFilter_Schema);
      this.splitContainer4.Panel1.Controls.Add(this.label46);
      this.splitContainer4.Panel1.Controls.Add(this.cbxDtFilter_Names);
      this.splitContainer4.Panel2.Controls.Add(this.dgvDtFilter);
      this.splitContainer4.Size = new System.Drawing.Size(582, 433);
      this.splitContainer4.SplitterDistance = 170;
      this.splitContainer4.TabIndex = 0;
      // 
      // btndtFilter_Clear
      // 
      this.btndtFilter_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btndtFilter_Clear.Location = new System.Drawing.Point(466, 55);
      this.btndtFilter_Clear.Name = "btndtFilter_Clear";
      this.btndtFilter_Clear.Size = new System.Drawing.Size(110, 20);
      this.btndtFilter_Clear.TabIndex = 7;
      this.btndtFilter_Clear.Text = "Clear";
      this.btndtFilter_Clear.UseVisualStyleBackColor = true;
      this.btndtFilter_Clear.Click += new System.EventHandler(this.btndtFilter_Clear_Click);
      // 
      // btnDtFilter_Add
      // 
      this.btnDtFilter_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDtFilter_Add.Location = new System.Drawing.Point(343, 55);
      this.btnDtFilter_Add.Name = "btnDtFilter_Add";
      this.btnDtFilter_Add.Size = new System.Drawing.Size(110, 20);
      this.btnDtFilter_Add.TabIndex = 6;
      this.btnDtFilter_Add.Text = "Invalid percentage";
      this.btnDtFilter_Add.UseVisualStyleBackColor = true;
      this.btnDtFilter_Add.Click += new System.EventHandler(this.btnDtFilter_Add_Click);
      // 
      // edtDtFilter_Val
      // 
      this.edtDtFilter_Val.AcceptsTab = true;
      this.edtDtFilter_Val.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.edtDtFilter_Val.Location = new System.Drawing.Point(4, 80);
      this.edtDtFilter_Val.Name = "edtDtFilter_Val";
      this.edtDtFilter_Val.Size = new System.Drawing.Size(573, 87);
      this.edtDtFilter_Val.TabIndex = 3;
      this.edtDtFilter_Val.Text = "";
      this.edtDtFilter_Val.TextChanged += new System.EventHandler(this.edtDtFilter_Val_TextChanged);
      // 
      // edtDtFilter_SamplePcnt
      // 
      this.edtDtFilter_SamplePcnt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.edtDtFilter_SamplePcnt.Location = new System.Drawing.Point(343, 31);
      this.edtDtFilter_SamplePcnt.Name = "edtDtFilter_SamplePcnt";
      this.edtDtFilter_SamplePcnt.Size = new System.Drawing.Size(234, 20);
      this.edtDtFilter_SamplePcnt.TabIndex = 5;
      this.edtDtFilter_SamplePcnt.TextChanged += new System.EventHandler(this.edtDtFilter_SamplePcnt_TextChanged);
      // 
      // label49
      // 
      this.label49.AutoSize = true;
      this.label49.Location = new System.Drawing.Point(232, 34);
      this.label49.Name = "label49";
      this.label49.Size = new System.Drawing.Size(110, 13);
      this.label49.TabIndex = 10;
      this.label49.Text = "Sampling percentage:";
      // 
      // edtDtFilter_PartExpr
      // 
      this.edtDtFilter_PartExpr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.edtDtFilter_PartExpr.Location = new System.Drawing.Point(343, 7);
      this.edtDtFilter_PartExpr.Name = "edtDtFilter_PartExpr";
      this.edtDtFilter_PartExpr.Size = new System.Drawing.Size(234, 20);
      this.edtDtFilter_PartExpr.TabIndex = 4;
      this.edtDtFilter_PartExpr.TextChanged += new System.EventHandler(this.edtDtFilter_PartExpr_TextChanged);
      // 
      // lblDtFilter_Value
      // 
      this.lblDtFilter_Value.AutoSize = true;
      this.lblDtFilter_Value.Location = new System.Drawing.Point(232, 10);
      this.lblDtFilter_Value.Name = "lblDtFilter_Value";
      this.lblDtFilter_Value.Size = new System.Drawing.Size(101, 13);
      this.lblDtFilter_Value.TabIndex = 8;
      this.lblDtFilter_Value.Text = "Partition expression:";
      // 
      // label48
      // 
      this.label48.AutoSize = true;
      this.label48.Location = new System.Drawing.Point(4, 57);
      this.label48.Name = "label48";
      this.label48.Size = new System.Drawing.Size(37, 13);
      this.label48.TabIndex = 7;
      this.label48.Text = "Table:";
      // 
      // edtDtFilter_Table
      // 
      this.edtDtFilter_Table.Location = new System.Drawing.Point(60, 54);
      this.edtDtFilter_Table.MaxLength = 30;
      this.edtDtFilter_Table.Name = "edtDtFilter_Table";
      this.edtDtFilter_Table.Size = new System.Drawing.Size(165, 20);
      this.edtDtFilter_Table.TabIndex = 2;
      this.edtDtFilter_Table.TextChanged += new System.EventHandler(this.edtDtFilter_Table_TextChanged);
      // 
      // label47
      // 
      this.label47.AutoSize = true;
      this.label47.Location = new System.Drawing.Point(4, 34);
      this.label47.Name = "label47";
      this.label47.Size = new System.Drawing.Size(49, 13);
      this.label47.TabIndex = 5;
      this.label47.Text = "Schema:";
      // 
      // edtDtFilter_Schema
      // 
      this.edtDtFilter_Schema.Location = new System.Drawing.Point(60, 31);
      this.edtDtFilter_Schema.MaxLength = 30;
      this.edtDtFilter_Schema.Name = "edtDtFilter_Schema";
      this.edtDtFilter_Schema.Size = new System.Drawing.Size(165, 20);
      this.edtDtFilter_Schema.TabIndex = 1;
      this.edtDtFilter_Schema.TextChanged += new System.EventHandler(this.edtDtFilter_Schema_TextChanged);
      // 
      // label46
      // 
      this.label46.AutoSize = true;
      this.label46.Location = new System.Drawing.Point(4, 10);
      this.label46.Name = "label46";
      this.label46.Size = new System.Drawing.Size(32, 13);
      this.label46.TabIndex = 2;
      this.label46.Text = "Filter:";
      // 
      // cbxDtFilter_Names
      // 
      this.cbxDtFilter_Names.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.cbxDtFilter_Names.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.cbxDtFilter_Names.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxDtFilter_Names.FormattingEnabled = true;
      this.cbxDtFilter_Names.Items.AddRange(new object[] {
            "INCLUDE_ROWS",
            "EXCLUDE_ROWS",
            "PARTITION_EXPR",
            "PARTITION_LIST",
            "SAMPLE",
            "SUBQUERY"});
      this.cbxDtFilter_Names.Location = new System.Drawing.Point(60, 7);
      this.cbxDtFilter_Names.MaxDropDownItems = 50;
      this.cbxDtFilter_Names.Name = "cbxDtFilter_Names";
      this.cbxDtFilter_Names.Size = new System.Drawing.Size(166, 21);
      this.cbxDtFilter_Names.TabIndex = 0;
      this.cbxDtFilter_Names.SelectedIndexChanged += new System.EventHandler(this.cbxDtFilter_Names_SelectedIndexChanged);
      this.cbxDtFilter_Names.TextChanged += new System.EventHandler(this.cbxDtFilter_Names_TextChanged);
      // 
      // dgvDtFilter
      // 
      this.dgvDtFilter.AllowUserToAddRows = false;
      this.dgvDtFilter.AutoGenerateColumns = false;
      this.dgvDtFilter.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.dgvDtFilter.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dgvDtFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvDtFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvDtFilter_FilterName,
            this.dgvDtFilter_ObjSchema,
            this.dgvDtFilter_ObjTable,
            this.dgvDtFilter_ObjValue});
      this.dgvDtFilter.DataSource = this.bsDataFilters;
      this.dgvDtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvDtFilter.Location = new System.Drawing.Point(0, 0);
      this.dgvDtFilter.Name = "dgvDtFilter";
      this.dgvDtFilter.RowHeadersVisible = false;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvDtFilter.RowsDefaultCellStyle = dataGridViewCellStyle3;
      this.dgvDtFilter.RowTemplate.Height = 18;
      this.dgvDtFilter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.dgvDtFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvDtFilter.Size = new System.Drawing.Size(582, 259);
      this.dgvDtFilter.TabIndex = 1;
      this.dgvDtFilter.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDtFilter_RowEnter);
      this.dgvDtFilter.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvDtFilter_RowsRemoved);
      // 
      // dgvDtFilter_FilterName
      // 
      this.dgvDtFilter_FilterName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dgvDtFilter_FilterName.DataPropertyName = "FilterName";
      this.dgvDtFilter_FilterName.HeaderText = "Filter";
      this.dgvDtFilter_FilterName.MaxInputLength = 64;
      this.dgvDtFilter_FilterName.MinimumWidth = 100;
      this.dgvDtFilter_FilterName.Name = "dgvDtFilter_FilterName";
      this.dgvDtFilter_FilterName.ReadOnly = true;
      // 
      // dgvDtFilter_ObjSchema
      // 
      this.dgvDtFilter_ObjSchema.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dgvDtFilter_ObjSchema.DataPropertyName = "ObjSchema";
      this.dgvDtFilter_ObjSchema.HeaderText = "Schema";
      this.dgvDtFilter_ObjSchema.Name = "dgvDtFilter_ObjSchema";
      this.dgvDtFilter_ObjSchema.ReadOnly = true;
      this.dgvDtFilter_ObjSchema.Width = 71;
      // 
      // dgvDtFilter_ObjTable
      // 
      this.dgvDtFilter_ObjTable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dgvDtFilter_ObjTable.DataPropertyName = "ObjTable";
      this.dgvDtFilter_ObjTable.HeaderText = "Table";
      this.dgvDtFilter_ObjTable.Name = "dgvDtFilter_ObjTable";
      this.dgvDtFilter_ObjTable.ReadOnly = true;
      this.dgvDtFilter_ObjTable.Width = 59;
      // 
      // dgvDtFilter_ObjValue
      // 
      this.dgvDtFilter_ObjValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dgvDtFilter_ObjValue.DataPropertyName = "ObjValue";
      this.dgvDtFilter_ObjValue.HeaderText = "Value";
      this.dgvDtFilter_ObjValue.Name = "dgvDtFilter_ObjValue";
      this.dgvDtFilter_ObjValue.ReadOnly = true;
      // 
      // bsDataFilters
      // 
      this.bsDataFilters.AllowNew = false;
      this.bsDataFilters.DataSource = typeof(BelviRo.JobCreationForm.DataFilters);
      // 
      // pgDtRemap
      // 
      this.pgDtRemap.Controls.Add(this.panel12);
      this.pgDtRemap.Controls.Add(this.pnlPgDtRemap_Controls);
      this.pgDtRemap.Location = new System.Drawing.Point(4, 23);
      this.pgDtRemap.Name = "pgDtRemap";
      this.pgDtRemap.Padding = new System.Windows.Forms.Padding(3);
      this.pgDtRemap.Size = new System.Drawing.Size(588, 439);
      this.pgDtRemap.TabIndex = 12;
      this.pgDtRemap.Text = "pgDtRemap";
      this.pgDtRemap.UseVisualStyleBackColor = true;
      // 
      // panel12
      // 
      this.panel12.Controls.Add(this.dgvDtRemap);
      this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel12.Location = new System.Drawing.Point(3, 97);
      this.panel12.Name = "panel12";
      this.panel12.Size = new System.Drawing.Size(582, 339);
      this.panel12.TabIndex = 1;
      // 
      // dgvDtRemap
      // 
      this.dgvDtRemap.AllowUserToAddRows = false;
      this.dgvDtRemap.AutoGenerateColumns = false;
      this.dgvDtRemap.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.dgvDtRemap.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dgvDtRemap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvDtRemap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvDtRemap_FilterName,
            this.dgvDtRemap_ColSpec,
            this.dgvDtRemap_FuncSpec});
      this.dgvDtRemap.DataSource = this.bsDataRemaps;
      this.dgvDtRemap.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvDtRemap.Location = new System.Drawing.Point(0, 0);
      this.dgvDtRemap.Name = "dgvDtRemap";
      this.dgvDtRemap.RowHeadersVisible = false;
      dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvDtRemap.RowsDefaultCellStyle = dataGridViewCellStyle8;
      this.dgvDtRemap.RowTemplate.Height = 18;
      this.dgvDtRemap.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.dgvDtRemap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvDtRemap.Size = new System.Drawing.Size(582, 339);
      this.dgvDtRemap.TabIndex = 0;
      this.dgvDtRemap.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDtRemap_RowEnter);
      this.dgvDtRemap.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvDtRemap_RowsRemoved);
      // 
      // dgvDtRemap_FilterName
      // 
      this.dgvDtRemap_FilterName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dgvDtRemap_FilterName.DataPropertyName = "FilterName";
      this.dgvDtRemap_FilterName.HeaderText = "Filter";
      this.dgvDtRemap_FilterName.Name = "dgvDtRemap_FilterName";
      this.dgvDtRemap_FilterName.ReadOnly = true;
      this.dgvDtRemap_FilterName.Width = 54;
      // 
      // dgvDtRemap_ColSpec
      // 
      this.dgvDtRemap_ColSpec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dgvDtRemap_ColSpec.DataPropertyName = "ColSpec";
      this.dgvDtRemap_ColSpec.FillWeight = 40F;
      this.dgvDtRemap_ColSpec.HeaderText = "Remapped column";
      this.dgvDtRemap_ColSpec.Name = "dgvDtRemap_ColSpec";
      this.dgvDtRemap_ColSpec.ReadOnly = true;
      // 
      // dgvDtRemap_FuncSpec
      // 
      this.dgvDtRemap_FuncSpec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dgvDtRemap_FuncSpec.DataPropertyName = "FuncSpec";
      this.dgvDtRemap_FuncSpec.FillWeight = 60F;
      this.dgvDtRemap_FuncSpec.HeaderText = "Remap function";
      this.dgvDtRemap_FuncSpec.Name = "dgvDtRemap_FuncSpec";
      this.dgvDtRemap_FuncSpec.ReadOnly = true;
      // 
      // bsDataRemaps
      // 
      this.bsDataRemaps.AllowNew = false;
      this.bsDataRemaps.DataSource = typeof(BelviRo.JobCreationForm.DataRemaps);
      // 
      // pnlPgDtRemap_Controls
      // 
      this.pnlPgDtRemap_Controls.Controls.Add(this.btnDtRemap_Clear);
      this.pnlPgDtRemap_Controls.Controls.Add(this.btnDtRemap_Add);
      this.pnlPgDtRemap_Controls.Controls.Add(this.edtPgDtRemap_FncName);
      this.pnlPgDtRemap_Controls.Controls.Add(this.edtPgDtRemap_FncPackage);
      this.pnlPgDtRemap_Controls.Controls.Add(this.edtPgDtRemap_FncSchema);
      this.pnlPgDtRemap_Controls.Controls.Add(this.label62);
      this.pnlPgDtRemap_Controls.Controls.Add(this.label61);
      this.pnlPgDtRemap_Controls.Controls.Add(this.label60);
      this.pnlPgDtRemap_Controls.Controls.Add(this.label56);
      this.pnlPgDtRemap_Controls.Controls.Add(this.label55);
      this.pnlPgDtRemap_Controls.Controls.Add(this.edtPgDtRemap_ColSchema);
      this.pnlPgDtRemap_Controls.Controls.Add(this.edtPgDtRemap_ColName);
      this.pnlPgDtRemap_Controls.Controls.Add(this.label8);
      this.pnlPgDtRemap_Controls.Controls.Add(this.edtPgDtRemap_ColTable);
      this.pnlPgDtRemap_Controls.Controls.Add(this.label54);
      this.pnlPgDtRemap_Controls.Controls.Add(this.label22);
      this.pnlPgDtRemap_Controls.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlPgDtRemap_Controls.Location = new System.Drawing.Point(3, 3);
      this.pnlPgDtRemap_Controls.Name = "pnlPgDtRemap_Controls";
      this.pnlPgDtRemap_Controls.Size = new System.Drawing.Size(582, 94);
      this.pnlPgDtRemap_Controls.TabIndex = 0;
      // 
      // btnDtRemap_Clear
      // 
      this.btnDtRemap_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDtRemap_Clear.Location = new System.Drawing.Point(437, 67);
      this.btnDtRemap_Clear.Name = "btnDtRemap_Clear";
      this.btnDtRemap_Clear.Size = new System.Drawing.Size(140, 23);
      this.btnDtRemap_Clear.TabIndex = 7;
      this.btnDtRemap_Clear.Text = "Clear";
      this.btnDtRemap_Clear.UseVisualStyleBackColor = true;
      this.btnDtRemap_Clear.Click += new System.EventHandler(this.btnDtRemap_Clear_Click);
      // 
      // btnDtRemap_Add
      // 
      this.btnDtRemap_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDtRemap_Add.Location = new System.Drawing.Point(437, 17);
      this.btnDtRemap_Add.Name = "btnDtRemap_Add";
      this.btnDtRemap_Add.Size = new System.Drawing.Size(140, 23);
      this.btnDtRemap_Add.TabIndex = 6;
      this.btnDtRemap_Add.Text = "Add";
      this.btnDtRemap_Add.UseVisualStyleBackColor = true;
      this.btnDtRemap_Add.Click += new System.EventHandler(this.btnDtRemap_Add_Click);
      // 
      // edtPgDtRemap_FncName
      // 
      this.edtPgDtRemap_FncName.Location = new System.Drawing.Point(268, 68);
      this.edtPgDtRemap_FncName.MaxLength = 30;
      this.edtPgDtRemap_FncName.Name = "edtPgDtRemap_FncName";
      this.edtPgDtRemap_FncName.Size = new System.Drawing.Size(140, 20);
      this.edtPgDtRemap_FncName.TabIndex = 5;
      this.edtPgDtRemap_FncName.TextChanged += new System.EventHandler(this.edtPgDtRemap_FncName_TextChanged);
      // 
      // edtPgDtRemap_FncPackage
      // 
      this.edtPgDtRemap_FncPackage.Location = new System.Drawing.Point(268, 43);
      this.edtPgDtRemap_FncPackage.MaxLength = 30;
      this.edtPgDtRemap_FncPackage.Name = "edtPgDtRemap_FncPackage";
      this.edtPgDtRemap_FncPackage.Size = new System.Drawing.Size(140, 20);
      this.edtPgDtRemap_FncPackage.TabIndex = 4;
      this.edtPgDtRemap_FncPackage.TextChanged += new System.EventHandler(this.edtPgDtRemap_FncPackage_TextChanged);
      // 
      // edtPgDtRemap_FncSchema
      // 
      this.edtPgDtRemap_FncSchema.Location = new System.Drawing.Point(268, 18);
      this.edtPgDtRemap_FncSchema.MaxLength = 30;
      this.edtPgDtRemap_FncSchema.Name = "edtPgDtRemap_FncSchema";
      this.edtPgDtRemap_FncSchema.Size = new System.Drawing.Size(140, 20);
      this.edtPgDtRemap_FncSchema.TabIndex = 3;
      this.edtPgDtRemap_FncSchema.TextChanged += new System.EventHandler(this.edtPgDtRemap_FncSchema_TextChanged);
      // 
      // label62
      // 
      this.label62.AutoSize = true;
      this.label62.Location = new System.Drawing.Point(213, 72);
      this.label62.Name = "label62";
      this.label62.Size = new System.Drawing.Size(51, 13);
      this.label62.TabIndex = 10;
      this.label62.Text = "Function:";
      // 
      // label61
      // 
      this.label61.AutoSize = true;
      this.label61.Location = new System.Drawing.Point(213, 22);
      this.label61.Name = "label61";
      this.label61.Size = new System.Drawing.Size(49, 13);
      this.label61.TabIndex = 9;
      this.label61.Text = "Schema:";
      // 
      // label60
      // 
      this.label60.AutoSize = true;
      this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label60.Location = new System.Drawing.Point(213, 2);
      this.label60.Name = "label60";
      this.label60.Size = new System.Drawing.Size(124, 13);
      this.label60.TabIndex = 8;
      this.label60.Text = "Remapping function:";
      // 
      // label56
      // 
      this.label56.AutoSize = true;
      this.label56.Location = new System.Drawing.Point(213, 47);
      this.label56.Name = "label56";
      this.label56.Size = new System.Drawing.Size(53, 13);
      this.label56.TabIndex = 7;
      this.label56.Text = "Package:";
      // 
      // label55
      // 
      this.label55.AutoSize = true;
      this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label55.Location = new System.Drawing.Point(3, 2);
      this.label55.Name = "label55";
      this.label55.Size = new System.Drawing.Size(105, 13);
      this.label55.TabIndex = 6;
      this.label55.Text = "Column to remap:";
      // 
      // edtPgDtRemap_ColSchema
      // 
      this.edtPgDtRemap_ColSchema.Location = new System.Drawing.Point(54, 18);
      this.edtPgDtRemap_ColSchema.MaxLength = 30;
      this.edtPgDtRemap_ColSchema.Name = "edtPgDtRemap_ColSchema";
      this.edtPgDtRemap_ColSchema.Size = new System.Drawing.Size(140, 20);
      this.edtPgDtRemap_ColSchema.TabIndex = 0;
      this.edtPgDtRemap_ColSchema.TextChanged += new System.EventHandler(this.edtPgDtRemap_ColSchema_TextChanged);
      // 
      // edtPgDtRemap_ColName
      // 
      this.edtPgDtRemap_ColName.Location = new System.Drawing.Point(54, 68);
      this.edtPgDtRemap_ColName.MaxLength = 30;
      this.edtPgDtRemap_ColName.Name = "edtPgDtRemap_ColName";
      this.edtPgDtRemap_ColName.Size = new System.Drawing.Size(140, 20);
      this.edtPgDtRemap_ColName.TabIndex = 2;
      this.edtPgDtRemap_ColName.TextChanged += new System.EventHandler(this.edtPgDtRemap_ColName_TextChanged);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(3, 22);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(49, 13);
      this.label8.TabIndex = 0;
      this.label8.Text = "Schema:";
      // 
      // edtPgDtRemap_ColTable
      // 
      this.edtPgDtRemap_ColTable.Location = new System.Drawing.Point(54, 43);
      this.edtPgDtRemap_ColTable.MaxLength = 30;
      this.edtPgDtRemap_ColTable.Name = "edtPgDtRemap_ColTable";
      this.edtPgDtRemap_ColTable.Size = new System.Drawing.Size(140, 20);
      this.edtPgDtRemap_ColTable.TabIndex = 1;
      this.edtPgDtRemap_ColTable.TextChanged += new System.EventHandler(this.edtPgDtRemap_ColTable_TextChanged);
      // 
      // label54
      // 
      this.label54.AutoSize = true;
      this.label54.Location = new System.Drawing.Point(3, 72);
      this.label54.Name = "label54";
      this.label54.Size = new System.Drawing.Size(45, 13);
      this.label54.TabIndex = 4;
      this.label54.Text = "Column:";
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(3, 47);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(37, 13);
      this.label22.TabIndex = 2;
      this.label22.Text = "Table:";
      // 
      // pgMdRemap
      // 
      this.pgMdRemap.Controls.Add(this.splitContainer2);
      this.pgMdRemap.Location = new System.Drawing.Point(4, 23);
      this.pgMdRemap.Name = "pgMdRemap";
      this.pgMdRemap.Padding = new System.Windows.Forms.Padding(3);
      this.pgMdRemap.Size = new System.Drawing.Size(588, 439);
      this.pgMdRemap.TabIndex = 7;
      this.pgMdRemap.Text = "pgMdRemap";
      this.pgMdRemap.UseVisualStyleBackColor = true;
      // 
      // splitContainer2
      // 
      this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainer2.Location = new System.Drawing.Point(3, 3);
      this.splitContainer2.Name = "splitContainer2";
      this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer2.Panel1
      // 
      this.splitContainer2.Panel1.Controls.Add(this.btnMdRemap_Clear);
      this.splitContainer2.Panel1.Controls.Add(this.btnMdRemap_Add);
      this.splitContainer2.Panel1.Controls.Add(this.edtMdRemap_New);
      this.splitContainer2.Panel1.Controls.Add(this.label26);
      this.splitContainer2.Panel1.Controls.Add(this.edtMdRemap_Old);
      this.splitContainer2.Panel1.Controls.Add(this.label25);
      this.splitContainer2.Panel1.Controls.Add(this.cbxMdRemap_ObjTypes);
      this.splitContainer2.Panel1.Controls.Add(this.label23);
      this.splitContainer2.Panel1.Controls.Add(this.label24);
      this.splitContainer2.Panel1.Controls.Add(this.cbxMdRemap_Names);
      this.splitContainer2.Panel1.Controls.Add(this.lblMdRemap_Disabled);
      // 
      // splitContainer2.Panel2
      // 
      this.splitContainer2.Panel2.Controls.Add(this.dgvMdRemap);
      this.splitContainer2.Size = new System.Drawing.Size(582, 433);
      this.splitContainer2.SplitterDistance = 101;
      this.splitContainer2.TabIndex = 0;
      // 
      // btnMdRemap_Clear
      // 
      this.btnMdRemap_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMdRemap_Clear.Location = new System.Drawing.Point(485, 72);
      this.btnMdRemap_Clear.Name = "btnMdRemap_Clear";
      this.btnMdRemap_Clear.Size = new System.Drawing.Size(88, 23);
      this.btnMdRemap_Clear.TabIndex = 5;
      this.btnMdRemap_Clear.Text = "Clear";
      this.btnMdRemap_Clear.UseVisualStyleBackColor = true;
      this.btnMdRemap_Clear.Click += new System.EventHandler(this.btnMdRemap_Clear_Click);
      // 
      // btnMdRemap_Add
      // 
      this.btnMdRemap_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMdRemap_Add.Location = new System.Drawing.Point(388, 72);
      this.btnMdRemap_Add.Name = "btnMdRemap_Add";
      this.btnMdRemap_Add.Size = new System.Drawing.Size(88, 23);
      this.btnMdRemap_Add.TabIndex = 4;
      this.btnMdRemap_Add.Text = "Add";
      this.btnMdRemap_Add.UseVisualStyleBackColor = true;
      this.btnMdRemap_Add.Click += new System.EventHandler(this.btnMdRemap_Add_Click);
      // 
      // edtMdRemap_New
      // 
      this.edtMdRemap_New.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.edtMdRemap_New.Location = new System.Drawing.Point(294, 43);
      this.edtMdRemap_New.Name = "edtMdRemap_New";
      this.edtMdRemap_New.Size = new System.Drawing.Size(278, 20);
      this.edtMdRemap_New.TabIndex = 3;
      this.edtMdRemap_New.TextChanged += new System.EventHandler(this.edtMdRemap_New_TextChanged);
      // 
      // label26
      // 
      this.label26.AutoSize = true;
      this.label26.Location = new System.Drawing.Point(259, 46);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(23, 13);
      this.label26.TabIndex = 11;
      this.label26.Text = "To:";
      // 
      // edtMdRemap_Old
      // 
      this.edtMdRemap_Old.Location = new System.Drawing.Point(47, 43);
      this.edtMdRemap_Old.Name = "edtMdRemap_Old";
      this.edtMdRemap_Old.Size = new System.Drawing.Size(204, 20);
      this.edtMdRemap_Old.TabIndex = 2;
      this.edtMdRemap_Old.TextChanged += new System.EventHandler(this.edtMdRemap_Old_TextChanged);
      // 
      // label25
      // 
      this.label25.AutoSize = true;
      this.label25.Location = new System.Drawing.Point(3, 46);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(33, 13);
      this.label25.TabIndex = 9;
      this.label25.Text = "From:";
      // 
      // cbxMdRemap_ObjTypes
      // 
      this.cbxMdRemap_ObjTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxMdRemap_ObjTypes.ColumnWidths = "160;455";
      this.cbxMdRemap_ObjTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbxMdRemap_ObjTypes.DropDownWidth = 615;
      this.cbxMdRemap_ObjTypes.FormattingEnabled = true;
      this.cbxMdRemap_ObjTypes.Location = new System.Drawing.Point(294, 14);
      this.cbxMdRemap_ObjTypes.MaxDropDownItems = 50;
      this.cbxMdRemap_ObjTypes.Name = "cbxMdRemap_ObjTypes";
      this.cbxMdRemap_ObjTypes.SelectionColorDark = System.Drawing.Color.Black;
      this.cbxMdRemap_ObjTypes.SelectionColorLight = System.Drawing.Color.Blue;
      this.cbxMdRemap_ObjTypes.Size = new System.Drawing.Size(280, 21);
      this.cbxMdRemap_ObjTypes.TabIndex = 1;
      this.cbxMdRemap_ObjTypes.TextChanged += new System.EventHandler(this.cbxMdRemap_ObjTypes_TextChanged);
      // 
      // label23
      // 
      this.label23.AutoSize = true;
      this.label23.Location = new System.Drawing.Point(259, 17);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(34, 13);
      this.label23.TabIndex = 8;
      this.label23.Text = "Type:";
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.Location = new System.Drawing.Point(3, 17);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(44, 13);
      this.label24.TabIndex = 7;
      this.label24.Text = "Remap:";
      // 
      // cbxMdRemap_Names
      // 
      this.cbxMdRemap_Names.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.cbxMdRemap_Names.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.cbxMdRemap_Names.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxMdRemap_Names.FormattingEnabled = true;
      this.cbxMdRemap_Names.Items.AddRange(new object[] {
            "SCHEMA",
            "TABLE",
            "TABLESPACE",
            "DATAFILE"});
      this.cbxMdRemap_Names.Location = new System.Drawing.Point(47, 14);
      this.cbxMdRemap_Names.MaxDropDownItems = 50;
      this.cbxMdRemap_Names.Name = "cbxMdRemap_Names";
      this.cbxMdRemap_Names.Size = new System.Drawing.Size(206, 21);
      this.cbxMdRemap_Names.TabIndex = 0;
      this.cbxMdRemap_Names.TextChanged += new System.EventHandler(this.cbxMdRemap_Names_TextChanged);
      // 
      // lblMdRemap_Disabled
      // 
      this.lblMdRemap_Disabled.BackColor = System.Drawing.Color.MistyRose;
      this.lblMdRemap_Disabled.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblMdRemap_Disabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblMdRemap_Disabled.ForeColor = System.Drawing.Color.DarkRed;
      this.lblMdRemap_Disabled.Location = new System.Drawing.Point(6, 72);
      this.lblMdRemap_Disabled.Name = "lblMdRemap_Disabled";
      this.lblMdRemap_Disabled.Size = new System.Drawing.Size(394, 23);
      this.lblMdRemap_Disabled.TabIndex = 12;
      this.lblMdRemap_Disabled.Text = "Remappings are only valid for IMPORT and SQL_FILE operations";
      this.lblMdRemap_Disabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblMdRemap_Disabled.Visible = false;
      // 
      // dgvMdRemap
      // 
      this.dgvMdRemap.AllowUserToAddRows = false;
      this.dgvMdRemap.AutoGenerateColumns = false;
      this.dgvMdRemap.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.dgvMdRemap.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dgvMdRemap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvMdRemap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvMdRemap_FilterName,
            this.dgvMdRemap_OldVal,
            this.dgvMdRemap_NewVal,
            this.dgvMdRemap_ObjType});
      this.dgvMdRemap.DataSource = this.bsMetaRemaps;
      this.dgvMdRemap.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvMdRemap.Location = new System.Drawing.Point(0, 0);
      this.dgvMdRemap.Name = "dgvMdRemap";
      this.dgvMdRemap.RowHeadersVisible = false;
      dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvMdRemap.RowsDefaultCellStyle = dataGridViewCellStyle10;
      this.dgvMdRemap.RowTemplate.Height = 18;
      this.dgvMdRemap.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.dgvMdRemap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvMdRemap.Size = new System.Drawing.Size(582, 328);
      this.dgvMdRemap.TabIndex = 0;
      this.dgvMdRemap.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdRemap_RowEnter);
      this.dgvMdRemap.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvMdRemap_RowsRemoved);
      // 
      // dgvMdRemap_FilterName
      // 
      this.dgvMdRemap_FilterName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dgvMdRemap_FilterName.DataPropertyName = "FilterName";
      this.dgvMdRemap_FilterName.HeaderText = "Remap";
      this.dgvMdRemap_FilterName.MaxInputLength = 64;
      this.dgvMdRemap_FilterName.MinimumWidth = 100;
      this.dgvMdRemap_FilterName.Name = "dgvMdRemap_FilterName";
      this.dgvMdRemap_FilterName.ReadOnly = true;
      // 
      // dgvMdRemap_OldVal
      // 
      this.dgvMdRemap_OldVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dgvMdRemap_OldVal.DataPropertyName = "OldVal";
      this.dgvMdRemap_OldVal.HeaderText = "From Value";
      this.dgvMdRemap_OldVal.Name = "dgvMdRemap_OldVal";
      this.dgvMdRemap_OldVal.ReadOnly = true;
      // 
      // dgvMdRemap_NewVal
      // 
      this.dgvMdRemap_NewVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dgvMdRemap_NewVal.DataPropertyName = "NewVal";
      this.dgvMdRemap_NewVal.HeaderText = "To Value";
      this.dgvMdRemap_NewVal.Name = "dgvMdRemap_NewVal";
      this.dgvMdRemap_NewVal.ReadOnly = true;
      // 
      // dgvMdRemap_ObjType
      // 
      this.dgvMdRemap_ObjType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dgvMdRemap_ObjType.DataPropertyName = "ObjType";
      this.dgvMdRemap_ObjType.HeaderText = "For Types";
      this.dgvMdRemap_ObjType.MinimumWidth = 160;
      this.dgvMdRemap_ObjType.Name = "dgvMdRemap_ObjType";
      this.dgvMdRemap_ObjType.ReadOnly = true;
      this.dgvMdRemap_ObjType.Width = 160;
      // 
      // bsMetaRemaps
      // 
      this.bsMetaRemaps.AllowNew = false;
      this.bsMetaRemaps.DataSource = typeof(BelviRo.JobCreationForm.MetaDataRemaps);
      // 
      // pgMdTransf
      // 
      this.pgMdTransf.Controls.Add(this.splitContainer3);
      this.pgMdTransf.Location = new System.Drawing.Point(4, 23);
      this.pgMdTransf.Name = "pgMdTransf";
      this.pgMdTransf.Padding = new System.Windows.Forms.Padding(3);
      this.pgMdTransf.Size = new System.Drawing.Size(588, 439);
      this.pgMdTransf.TabIndex = 8;
      this.pgMdTransf.Text = "pgMdTransf";
      this.pgMdTransf.UseVisualStyleBackColor = true;
      // 
      // splitContainer3
      // 
      this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer3.Location = new System.Drawing.Point(3, 3);
      this.splitContainer3.Name = "splitContainer3";
      // 
      // splitContainer3.Panel1
      // 
      this.splitContainer3.Panel1.Controls.Add(this.tableLayoutPanel1);
      // 
      // splitContainer3.Panel2
      // 
      this.splitContainer3.Panel2.Controls.Add(this.panel13);
      this.splitContainer3.Panel2.Controls.Add(this.dgvMdTransf);
      this.splitContainer3.Size = new System.Drawing.Size(582, 433);
      this.splitContainer3.SplitterDistance = 223;
      this.splitContainer3.TabIndex = 0;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Controls.Add(this.pnlMdTransf_OID, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.pnlMdTransf_Storage, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.pnlMdTransf_PctSpace, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.pnlMdTransf_SegAttr, 0, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 4;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(223, 433);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // pnlMdTransf_OID
      // 
      this.pnlMdTransf_OID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlMdTransf_OID.Controls.Add(this.label39);
      this.pnlMdTransf_OID.Controls.Add(this.btnMdTransf_OID_Clear);
      this.pnlMdTransf_OID.Controls.Add(this.ckxMdTransf_OID);
      this.pnlMdTransf_OID.Controls.Add(this.btnMdTransf_OID_Add);
      this.pnlMdTransf_OID.Controls.Add(this.label40);
      this.pnlMdTransf_OID.Controls.Add(this.cbxMdTransf_OID);
      this.pnlMdTransf_OID.Controls.Add(this.label41);
      this.pnlMdTransf_OID.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMdTransf_OID.Location = new System.Drawing.Point(3, 327);
      this.pnlMdTransf_OID.Name = "pnlMdTransf_OID";
      this.pnlMdTransf_OID.Size = new System.Drawing.Size(217, 103);
      this.pnlMdTransf_OID.TabIndex = 3;
      // 
      // label39
      // 
      this.label39.AutoSize = true;
      this.label39.Location = new System.Drawing.Point(3, 36);
      this.label39.Name = "label39";
      this.label39.Size = new System.Drawing.Size(99, 13);
      this.label39.TabIndex = 8;
      this.label39.Text = "Generate new OID:";
      // 
      // btnMdTransf_OID_Clear
      // 
      this.btnMdTransf_OID_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMdTransf_OID_Clear.Location = new System.Drawing.Point(145, 82);
      this.btnMdTransf_OID_Clear.Name = "btnMdTransf_OID_Clear";
      this.btnMdTransf_OID_Clear.Size = new System.Drawing.Size(68, 21);
      this.btnMdTransf_OID_Clear.TabIndex = 3;
      this.btnMdTransf_OID_Clear.Text = "Clear";
      this.btnMdTransf_OID_Clear.UseVisualStyleBackColor = true;
      this.btnMdTransf_OID_Clear.Click += new System.EventHandler(this.btnMdTransf_OID_Clear_Click);
      // 
      // ckxMdTransf_OID
      // 
      this.ckxMdTransf_OID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ckxMdTransf_OID.AutoSize = true;
      this.ckxMdTransf_OID.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ckxMdTransf_OID.Location = new System.Drawing.Point(198, 36);
      this.ckxMdTransf_OID.Name = "ckxMdTransf_OID";
      this.ckxMdTransf_OID.Size = new System.Drawing.Size(15, 14);
      this.ckxMdTransf_OID.TabIndex = 0;
      this.ckxMdTransf_OID.UseVisualStyleBackColor = true;
      this.ckxMdTransf_OID.CheckedChanged += new System.EventHandler(this.ckxMdTransf_OID_CheckedChanged);
      // 
      // btnMdTransf_OID_Add
      // 
      this.btnMdTransf_OID_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMdTransf_OID_Add.Location = new System.Drawing.Point(70, 82);
      this.btnMdTransf_OID_Add.Name = "btnMdTransf_OID_Add";
      this.btnMdTransf_OID_Add.Size = new System.Drawing.Size(68, 21);
      this.btnMdTransf_OID_Add.TabIndex = 2;
      this.btnMdTransf_OID_Add.Text = "Add";
      this.btnMdTransf_OID_Add.UseVisualStyleBackColor = true;
      this.btnMdTransf_OID_Add.Click += new System.EventHandler(this.btnMdTransf_OID_Add_Click);
      // 
      // label40
      // 
      this.label40.Dock = System.Windows.Forms.DockStyle.Top;
      this.label40.Location = new System.Drawing.Point(0, 0);
      this.label40.Name = "label40";
      this.label40.Size = new System.Drawing.Size(215, 30);
      this.label40.TabIndex = 0;
      this.label40.Text = "Do not retain exported OIDs  (object type id\'s). Instead, generate new ones.";
      // 
      // cbxMdTransf_OID
      // 
      this.cbxMdTransf_OID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxMdTransf_OID.ColumnWidths = "100;350";
      this.cbxMdTransf_OID.DisplayMember = "ObjPath";
      this.cbxMdTransf_OID.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbxMdTransf_OID.DropDownWidth = 450;
      this.cbxMdTransf_OID.FormattingEnabled = true;
      this.cbxMdTransf_OID.Location = new System.Drawing.Point(70, 56);
      this.cbxMdTransf_OID.Name = "cbxMdTransf_OID";
      this.cbxMdTransf_OID.SelectionColorDark = System.Drawing.Color.Black;
      this.cbxMdTransf_OID.SelectionColorLight = System.Drawing.Color.Blue;
      this.cbxMdTransf_OID.Size = new System.Drawing.Size(143, 21);
      this.cbxMdTransf_OID.TabIndex = 1;
      this.cbxMdTransf_OID.TextChanged += new System.EventHandler(this.cbxMdTransf_OID_TextChanged);
      // 
      // label41
      // 
      this.label41.AutoSize = true;
      this.label41.Location = new System.Drawing.Point(3, 59);
      this.label41.Name = "label41";
      this.label41.Size = new System.Drawing.Size(34, 13);
      this.label41.TabIndex = 7;
      this.label41.Text = "Type:";
      // 
      // pnlMdTransf_Storage
      // 
      this.pnlMdTransf_Storage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlMdTransf_Storage.Controls.Add(this.label33);
      this.pnlMdTransf_Storage.Controls.Add(this.btnMdTransf_Storage_Clear);
      this.pnlMdTransf_Storage.Controls.Add(this.ckxMdTransf_Storage);
      this.pnlMdTransf_Storage.Controls.Add(this.btnMdTransf_Storage_Add);
      this.pnlMdTransf_Storage.Controls.Add(this.label34);
      this.pnlMdTransf_Storage.Controls.Add(this.cbxMdTransf_Storage);
      this.pnlMdTransf_Storage.Controls.Add(this.label35);
      this.pnlMdTransf_Storage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMdTransf_Storage.Location = new System.Drawing.Point(3, 219);
      this.pnlMdTransf_Storage.Name = "pnlMdTransf_Storage";
      this.pnlMdTransf_Storage.Size = new System.Drawing.Size(217, 102);
      this.pnlMdTransf_Storage.TabIndex = 2;
      // 
      // label33
      // 
      this.label33.AutoSize = true;
      this.label33.Location = new System.Drawing.Point(3, 36);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(106, 13);
      this.label33.TabIndex = 8;
      this.label33.Text = "Suppress STORAGE";
      // 
      // btnMdTransf_Storage_Clear
      // 
      this.btnMdTransf_Storage_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMdTransf_Storage_Clear.Location = new System.Drawing.Point(145, 82);
      this.btnMdTransf_Storage_Clear.Name = "btnMdTransf_Storage_Clear";
      this.btnMdTransf_Storage_Clear.Size = new System.Drawing.Size(68, 21);
      this.btnMdTransf_Storage_Clear.TabIndex = 3;
      this.btnMdTransf_Storage_Clear.Text = "Clear";
      this.btnMdTransf_Storage_Clear.UseVisualStyleBackColor = true;
      this.btnMdTransf_Storage_Clear.Click += new System.EventHandler(this.btnMdTransf_Storage_Clear_Click);
      // 
      // ckxMdTransf_Storage
      // 
      this.ckxMdTransf_Storage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ckxMdTransf_Storage.AutoSize = true;
      this.ckxMdTransf_Storage.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ckxMdTransf_Storage.Location = new System.Drawing.Point(198, 36);
      this.ckxMdTransf_Storage.Name = "ckxMdTransf_Storage";
      this.ckxMdTransf_Storage.Size = new System.Drawing.Size(15, 14);
      this.ckxMdTransf_Storage.TabIndex = 0;
      this.ckxMdTransf_Storage.UseVisualStyleBackColor = true;
      this.ckxMdTransf_Storage.CheckedChanged += new System.EventHandler(this.ckxMdTransf_Storage_CheckedChanged);
      // 
      // btnMdTransf_Storage_Add
      // 
      this.btnMdTransf_Storage_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMdTransf_Storage_Add.Location = new System.Drawing.Point(70, 82);
      this.btnMdTransf_Storage_Add.Name = "btnMdTransf_Storage_Add";
      this.btnMdTransf_Storage_Add.Size = new System.Drawing.Size(68, 21);
      this.btnMdTransf_Storage_Add.TabIndex = 2;
      this.btnMdTransf_Storage_Add.Text = "Add";
      this.btnMdTransf_Storage_Add.UseVisualStyleBackColor = true;
      this.btnMdTransf_Storage_Add.Click += new System.EventHandler(this.btnMdTransf_Storage_Add_Click);
      // 
      // label34
      // 
      this.label34.Dock = System.Windows.Forms.DockStyle.Top;
      this.label34.Location = new System.Drawing.Point(0, 0);
      this.label34.Name = "label34";
      this.label34.Size = new System.Drawing.Size(215, 30);
      this.label34.TabIndex = 0;
      this.label34.Text = "Do not emit storage clause, i.e. physical and storage attributtes";
      // 
      // cbxMdTransf_Storage
      // 
      this.cbxMdTransf_Storage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxMdTransf_Storage.ColumnWidths = "100;350";
      this.cbxMdTransf_Storage.DisplayMember = "ObjPath";
      this.cbxMdTransf_Storage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbxMdTransf_Storage.DropDownWidth = 450;
      this.cbxMdTransf_Storage.FormattingEnabled = true;
      this.cbxMdTransf_Storage.Location = new System.Drawing.Point(70, 56);
      this.cbxMdTransf_Storage.Name = "cbxMdTransf_Storage";
      this.cbxMdTransf_Storage.SelectionColorDark = System.Drawing.Color.Black;
      this.cbxMdTransf_Storage.SelectionColorLight = System.Drawing.Color.Blue;
      this.cbxMdTransf_Storage.Size = new System.Drawing.Size(143, 21);
      this.cbxMdTransf_Storage.TabIndex = 1;
      this.cbxMdTransf_Storage.TextChanged += new System.EventHandler(this.cbxMdTransf_Storage_TextChanged);
      // 
      // label35
      // 
      this.label35.AutoSize = true;
      this.label35.Location = new System.Drawing.Point(3, 59);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(34, 13);
      this.label35.TabIndex = 7;
      this.label35.Text = "Type:";
      // 
      // pnlMdTransf_PctSpace
      // 
      this.pnlMdTransf_PctSpace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlMdTransf_PctSpace.Controls.Add(this.btnMdTransf_PctSpace_Clear);
      this.pnlMdTransf_PctSpace.Controls.Add(this.btnMdTransf_PctSpace_Add);
      this.pnlMdTransf_PctSpace.Controls.Add(this.cbxMdTransf_PctSpace);
      this.pnlMdTransf_PctSpace.Controls.Add(this.label29);
      this.pnlMdTransf_PctSpace.Controls.Add(this.edtMdTransf_PctSpace);
      this.pnlMdTransf_PctSpace.Controls.Add(this.label28);
      this.pnlMdTransf_PctSpace.Controls.Add(this.label27);
      this.pnlMdTransf_PctSpace.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMdTransf_PctSpace.Location = new System.Drawing.Point(3, 3);
      this.pnlMdTransf_PctSpace.Name = "pnlMdTransf_PctSpace";
      this.pnlMdTransf_PctSpace.Size = new System.Drawing.Size(217, 102);
      this.pnlMdTransf_PctSpace.TabIndex = 0;
      // 
      // btnMdTransf_PctSpace_Clear
      // 
      this.btnMdTransf_PctSpace_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMdTransf_PctSpace_Clear.Location = new System.Drawing.Point(145, 82);
      this.btnMdTransf_PctSpace_Clear.Name = "btnMdTransf_PctSpace_Clear";
      this.btnMdTransf_PctSpace_Clear.Size = new System.Drawing.Size(68, 21);
      this.btnMdTransf_PctSpace_Clear.TabIndex = 3;
      this.btnMdTransf_PctSpace_Clear.Text = "Clear";
      this.btnMdTransf_PctSpace_Clear.UseVisualStyleBackColor = true;
      this.btnMdTransf_PctSpace_Clear.Click += new System.EventHandler(this.btnMdTransf_PctSpace_Clear_Click);
      // 
      // btnMdTransf_PctSpace_Add
      // 
      this.btnMdTransf_PctSpace_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMdTransf_PctSpace_Add.Location = new System.Drawing.Point(70, 80);
      this.btnMdTransf_PctSpace_Add.Name = "btnMdTransf_PctSpace_Add";
      this.btnMdTransf_PctSpace_Add.Size = new System.Drawing.Size(68, 21);
      this.btnMdTransf_PctSpace_Add.TabIndex = 2;
      this.btnMdTransf_PctSpace_Add.Text = "Add";
      this.btnMdTransf_PctSpace_Add.UseVisualStyleBackColor = true;
      this.btnMdTransf_PctSpace_Add.Click += new System.EventHandler(this.btnMdTransf_PctSpace_Add_Click);
      // 
      // cbxMdTransf_PctSpace
      // 
      this.cbxMdTransf_PctSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxMdTransf_PctSpace.ColumnWidths = "100;350";
      this.cbxMdTransf_PctSpace.DisplayMember = "ObjPath";
      this.cbxMdTransf_PctSpace.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbxMdTransf_PctSpace.DropDownWidth = 450;
      this.cbxMdTransf_PctSpace.FormattingEnabled = true;
      this.cbxMdTransf_PctSpace.Location = new System.Drawing.Point(70, 56);
      this.cbxMdTransf_PctSpace.Name = "cbxMdTransf_PctSpace";
      this.cbxMdTransf_PctSpace.SelectionColorDark = System.Drawing.Color.Black;
      this.cbxMdTransf_PctSpace.SelectionColorLight = System.Drawing.Color.Blue;
      this.cbxMdTransf_PctSpace.Size = new System.Drawing.Size(143, 21);
      this.cbxMdTransf_PctSpace.TabIndex = 1;
      this.cbxMdTransf_PctSpace.TextChanged += new System.EventHandler(this.cbxMdTransf_PctSpace_TextChanged);
      // 
      // label29
      // 
      this.label29.AutoSize = true;
      this.label29.Location = new System.Drawing.Point(3, 59);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(34, 13);
      this.label29.TabIndex = 3;
      this.label29.Text = "Type:";
      // 
      // edtMdTransf_PctSpace
      // 
      this.edtMdTransf_PctSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.edtMdTransf_PctSpace.Location = new System.Drawing.Point(70, 32);
      this.edtMdTransf_PctSpace.MaxLength = 10;
      this.edtMdTransf_PctSpace.Name = "edtMdTransf_PctSpace";
      this.edtMdTransf_PctSpace.Size = new System.Drawing.Size(143, 20);
      this.edtMdTransf_PctSpace.TabIndex = 0;
      this.edtMdTransf_PctSpace.TextChanged += new System.EventHandler(this.edtMdTransf_PctSpace_TextChanged);
      // 
      // label28
      // 
      this.label28.AutoSize = true;
      this.label28.Location = new System.Drawing.Point(3, 35);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(66, 13);
      this.label28.TabIndex = 1;
      this.label28.Text = "PCTSPACE:";
      // 
      // label27
      // 
      this.label27.Dock = System.Windows.Forms.DockStyle.Top;
      this.label27.Location = new System.Drawing.Point(0, 0);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(215, 31);
      this.label27.TabIndex = 0;
      this.label27.Text = "\"Zoom\" percentage for object sizes. Used to shrink object sizes for test purposes" +
          ".";
      // 
      // pnlMdTransf_SegAttr
      // 
      this.pnlMdTransf_SegAttr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlMdTransf_SegAttr.Controls.Add(this.label32);
      this.pnlMdTransf_SegAttr.Controls.Add(this.btnMdTransf_SegAttr_Clear);
      this.pnlMdTransf_SegAttr.Controls.Add(this.ckxMdTransf_SegAttr);
      this.pnlMdTransf_SegAttr.Controls.Add(this.btnMdTransf_SegAttr_Add);
      this.pnlMdTransf_SegAttr.Controls.Add(this.label30);
      this.pnlMdTransf_SegAttr.Controls.Add(this.cbxMdTransf_SegAttr);
      this.pnlMdTransf_SegAttr.Controls.Add(this.label31);
      this.pnlMdTransf_SegAttr.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMdTransf_SegAttr.Location = new System.Drawing.Point(3, 111);
      this.pnlMdTransf_SegAttr.Name = "pnlMdTransf_SegAttr";
      this.pnlMdTransf_SegAttr.Size = new System.Drawing.Size(217, 102);
      this.pnlMdTransf_SegAttr.TabIndex = 1;
      // 
      // label32
      // 
      this.label32.AutoSize = true;
      this.label32.Location = new System.Drawing.Point(3, 36);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(184, 13);
      this.label32.TabIndex = 8;
      this.label32.Text = "Suppress SEGMENT_ATTRIBUTES:";
      // 
      // btnMdTransf_SegAttr_Clear
      // 
      this.btnMdTransf_SegAttr_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMdTransf_SegAttr_Clear.Location = new System.Drawing.Point(145, 82);
      this.btnMdTransf_SegAttr_Clear.Name = "btnMdTransf_SegAttr_Clear";
      this.btnMdTransf_SegAttr_Clear.Size = new System.Drawing.Size(68, 21);
      this.btnMdTransf_SegAttr_Clear.TabIndex = 3;
      this.btnMdTransf_SegAttr_Clear.Text = "Clear";
      this.btnMdTransf_SegAttr_Clear.UseVisualStyleBackColor = true;
      this.btnMdTransf_SegAttr_Clear.Click += new System.EventHandler(this.btnMdTransf_SegAttr_Clear_Click);
      // 
      // ckxMdTransf_SegAttr
      // 
      this.ckxMdTransf_SegAttr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ckxMdTransf_SegAttr.AutoSize = true;
      this.ckxMdTransf_SegAttr.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ckxMdTransf_SegAttr.Location = new System.Drawing.Point(198, 36);
      this.ckxMdTransf_SegAttr.Name = "ckxMdTransf_SegAttr";
      this.ckxMdTransf_SegAttr.Size = new System.Drawing.Size(15, 14);
      this.ckxMdTransf_SegAttr.TabIndex = 0;
      this.ckxMdTransf_SegAttr.UseVisualStyleBackColor = true;
      this.ckxMdTransf_SegAttr.CheckedChanged += new System.EventHandler(this.ckxMdTransf_SegAttr_CheckedChanged);
      // 
      // btnMdTransf_SegAttr_Add
      // 
      this.btnMdTransf_SegAttr_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMdTransf_SegAttr_Add.Location = new System.Drawing.Point(70, 82);
      this.btnMdTransf_SegAttr_Add.Name = "btnMdTransf_SegAttr_Add";
      this.btnMdTransf_SegAttr_Add.Size = new System.Drawing.Size(68, 21);
      this.btnMdTransf_SegAttr_Add.TabIndex = 2;
      this.btnMdTransf_SegAttr_Add.Text = "Add";
      this.btnMdTransf_SegAttr_Add.UseVisualStyleBackColor = true;
      this.btnMdTransf_SegAttr_Add.Click += new System.EventHandler(this.btnMdTransf_SegAttr_Add_Click);
      // 
      // label30
      // 
      this.label30.Dock = System.Windows.Forms.DockStyle.Top;
      this.label30.Location = new System.Drawing.Point(0, 0);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(215, 30);
      this.label30.TabIndex = 0;
      this.label30.Text = "Do not emit  tablespace and logging clauses, physical and storage attributtes";
      // 
      // cbxMdTransf_SegAttr
      // 
      this.cbxMdTransf_SegAttr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxMdTransf_SegAttr.ColumnWidths = "100;350";
      this.cbxMdTransf_SegAttr.DisplayMember = "ObjPath";
      this.cbxMdTransf_SegAttr.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbxMdTransf_SegAttr.DropDownWidth = 450;
      this.cbxMdTransf_SegAttr.FormattingEnabled = true;
      this.cbxMdTransf_SegAttr.Location = new System.Drawing.Point(70, 56);
      this.cbxMdTransf_SegAttr.Name = "cbxMdTransf_SegAttr";
      this.cbxMdTransf_SegAttr.SelectionColorDark = System.Drawing.Color.Black;
      this.cbxMdTransf_SegAttr.SelectionColorLight = System.Drawing.Color.Blue;
      this.cbxMdTransf_SegAttr.Size = new System.Drawing.Size(143, 21);
      this.cbxMdTransf_SegAttr.TabIndex = 1;
      this.cbxMdTransf_SegAttr.TextChanged += new System.EventHandler(this.cbxMdTransf_SegAttr_TextChanged);
      // 
      // label31
      // 
      this.label31.AutoSize = true;
      this.label31.Location = new System.Drawing.Point(3, 59);
      this.label31.Name = "label31";
      this.label31.Size = new System.Drawing.Size(34, 13);
      this.label31.TabIndex = 7;
      this.label31.Text = "Type:";
      // 
      // panel13
      // 
      this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel13.Controls.Add(this.label45);
      this.panel13.Controls.Add(this.label44);
      this.panel13.Controls.Add(this.label43);
      this.panel13.Controls.Add(this.label42);
      this.panel13.Controls.Add(this.label38);
      this.panel13.Controls.Add(this.label37);
      this.panel13.Controls.Add(this.label36);
      this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel13.Location = new System.Drawing.Point(0, 333);
      this.panel13.Name = "panel13";
      this.panel13.Size = new System.Drawing.Size(355, 100);
      this.panel13.TabIndex = 2;
      // 
      // label45
      // 
      this.label45.AutoSize = true;
      this.label45.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.label45.Location = new System.Drawing.Point(0, 80);
      this.label45.Name = "label45";
      this.label45.Size = new System.Drawing.Size(11, 12);
      this.label45.TabIndex = 6;
      this.label45.Text = "w";
      // 
      // label44
      // 
      this.label44.AutoSize = true;
      this.label44.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.label44.Location = new System.Drawing.Point(0, 49);
      this.label44.Name = "label44";
      this.label44.Size = new System.Drawing.Size(11, 12);
      this.label44.TabIndex = 5;
      this.label44.Text = "w";
      // 
      // label43
      // 
      this.label43.AutoSize = true;
      this.label43.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.label43.Location = new System.Drawing.Point(0, 19);
      this.label43.Name = "label43";
      this.label43.Size = new System.Drawing.Size(11, 12);
      this.label43.TabIndex = 4;
      this.label43.Text = "w";
      // 
      // label42
      // 
      this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label42.Location = new System.Drawing.Point(10, 79);
      this.label42.Name = "label42";
      this.label42.Size = new System.Drawing.Size(338, 21);
      this.label42.TabIndex = 3;
      this.label42.Text = "Suppression of OIDs breaks REF columns that point to the table.";
      // 
      // label38
      // 
      this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label38.Location = new System.Drawing.Point(10, 49);
      this.label38.Name = "label38";
      this.label38.Size = new System.Drawing.Size(338, 27);
      this.label38.TabIndex = 2;
      this.label38.Text = "SEGMENT_ATTRIBUTES applies to both storage and tablespace clauses. To retain tabl" +
          "espace clause only, suppress STORAGE.";
      // 
      // label37
      // 
      this.label37.AutoSize = true;
      this.label37.Location = new System.Drawing.Point(-1, 2);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(34, 13);
      this.label37.TabIndex = 1;
      this.label37.Text = "Hints:";
      // 
      // label36
      // 
      this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label36.Location = new System.Drawing.Point(10, 18);
      this.label36.Name = "label36";
      this.label36.Size = new System.Drawing.Size(338, 30);
      this.label36.TabIndex = 0;
      this.label36.Text = "Use PCTSPACE in conjunction with Export\'s SAMPLE parameter to match storage alloc" +
          "ations with sampled data volume.";
      // 
      // dgvMdTransf
      // 
      this.dgvMdTransf.AllowUserToAddRows = false;
      this.dgvMdTransf.AutoGenerateColumns = false;
      this.dgvMdTransf.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.dgvMdTransf.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dgvMdTransf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvMdTransf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvMdTransf_FilterName,
            this.dgvMdTransf_ObjVal,
            this.dgvMdTransf_ObjType});
      this.dgvMdTransf.DataSource = this.bsMetaTransfs;
      this.dgvMdTransf.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvMdTransf.Location = new System.Drawing.Point(0, 0);
      this.dgvMdTransf.Name = "dgvMdTransf";
      this.dgvMdTransf.RowHeadersVisible = false;
    }
  };
}
