namespace BelviRo {
  public partial class ObjectsPickerForm  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectsPickerForm));
      this.splTreeDetails = new System.Windows.Forms.SplitContainer();
      this.typeFilterPicker = new BelviRo.ObjectsPickerTypeFilter();
      this.trvAllObjects = new ZenriLia.TreeGridView();
      this.colName = new ZenriLia.TreeGridColumn();
      this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblTypeFilter = new System.Windows.Forms.Label();
      this.lvObjs = new System.Windows.Forms.ListView();
      this.pnlDragDrop = new System.Windows.Forms.Panel();
      this.lblAddToExcObjs = new System.Windows.Forms.Label();
      this.cbxLvObjsView = new System.Windows.Forms.ComboBox();
      this.lblAddToObjects = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.lblAddToExcludes = new System.Windows.Forms.Label();
      this.lblAddToIncludes = new System.Windows.Forms.Label();
      this.pnlStatus = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.lblHint = new System.Windows.Forms.Label();
      this.lblLongOpDesc = new System.Windows.Forms.Label();
      this.pbrLongOpProgress = new System.Windows.Forms.ProgressBar();
      this.splTreeDetails.Panel1.SuspendLayout();
      this.splTreeDetails.Panel2.SuspendLayout();
      this.splTreeDetails.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trvAllObjects)).BeginInit();
      this.panel1.SuspendLayout();
      this.pnlDragDrop.SuspendLayout();
      this.pnlStatus.SuspendLayout();
      this.SuspendLayout();
      // 
      // splTreeDetails
      // 
      this.splTreeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splTreeDetails.Location = new System.Drawing.Point(0, 0);
      this.splTreeDetails.Name = "splTreeDetails";
      // 
      // splTreeDetails.Panel1
      // 
      this.splTreeDetails.Panel1.Controls.Add(this.typeFilterPicker);
      this.splTreeDetails.Panel1.Controls.Add(this.trvAllObjects);
      this.splTreeDetails.Panel1.Controls.Add(this.panel1);
      // 
      // splTreeDetails.Panel2
      // 
      this.splTreeDetails.Panel2.Controls.Add(this.lvObjs);
      this.splTreeDetails.Panel2.Controls.Add(this.pnlDragDrop);
      this.splTreeDetails.Size = new System.Drawing.Size(682, 495);
      this.splTreeDetails.SplitterDistance = 323;
      this.splTreeDetails.TabIndex = 0;
      // 
      // typeFilterPicker
      // 
      this.typeFilterPicker.BackColor = System.Drawing.Color.Azure;
      this.typeFilterPicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.typeFilterPicker.Location = new System.Drawing.Point(6, 49);
      this.typeFilterPicker.Name = "typeFilterPicker";
      this.typeFilterPicker.Size = new System.Drawing.Size(149, 440);
      this.typeFilterPicker.TabIndex = 3;
      this.typeFilterPicker.Visible = false;
      this.typeFilterPicker.MouseLeave += new System.EventHandler(this.typeFilterPicker_MouseLeave);
      // 
      // trvAllObjects
      // 
      this.trvAllObjects.AllowUserToAddRows = false;
      this.trvAllObjects.AllowUserToDeleteRows = false;
      this.trvAllObjects.AllowUserToResizeRows = false;
      this.trvAllObjects.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.trvAllObjects.BackgroundColor = System.Drawing.SystemColors.Window;
      this.trvAllObjects.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.trvAllObjects.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.trvAllObjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.trvAllObjects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colType,
            this.colSize});
      this.trvAllObjects.CurrentNode = null;
      this.trvAllObjects.CurrentRow = null;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.trvAllObjects.DefaultCellStyle = dataGridViewCellStyle1;
      this.trvAllObjects.Dock = System.Windows.Forms.DockStyle.Fill;
      this.trvAllObjects.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
      this.trvAllObjects.ImageList = null;
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
      this.trvAllObjects.InvalidCellStyle = dataGridViewCellStyle2;
      this.trvAllObjects.Location = new System.Drawing.Point(0, 22);
      this.trvAllObjects.Name = "trvAllObjects";
      this.trvAllObjects.ReadOnly = true;
      this.trvAllObjects.RowHeadersVisible = false;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.trvAllObjects.SelectedCellStyle = dataGridViewCellStyle3;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Red;
      this.trvAllObjects.SelectedInvalidCellStyle = dataGridViewCellStyle4;
      this.trvAllObjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.trvAllObjects.Size = new System.Drawing.Size(323, 473);
      this.trvAllObjects.TabIndex = 0;
      this.trvAllObjects.VirtualNodes = true;
      this.trvAllObjects.NodeExpanding += new ZenriLia.ExpandingEventHandler(this.trvAllObjects_NodeExpanding);
      this.trvAllObjects.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.trvAllObjects_CellFormatting);
      this.trvAllObjects.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.trvAllObjects_ColumnHeaderMouseClick);
      this.trvAllObjects.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvAllObjects_KeyDown);
      // 
      // colName
      // 
      this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.colName.DefaultNodeImage = null;
      this.colName.FillWeight = 60F;
      this.colName.HeaderText = "Object";
      this.colName.MinimumWidth = 150;
      this.colName.Name = "colName";
      this.colName.ReadOnly = true;
      this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
      // 
      // colType
      // 
      this.colType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.colType.FillWeight = 30F;
      this.colType.HeaderText = "Type";
      this.colType.MinimumWidth = 80;
      this.colType.Name = "colType";
      this.colType.ReadOnly = true;
      this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
      // 
      // colSize
      // 
      this.colSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.colSize.FillWeight = 10F;
      this.colSize.HeaderText = "Size";
      this.colSize.MinimumWidth = 36;
      this.colSize.Name = "colSize";
      this.colSize.ReadOnly = true;
      this.colSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.lblTypeFilter);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(323, 22);
      this.panel1.TabIndex = 1;
      // 
      // lblTypeFilter
      // 
      this.lblTypeFilter.AutoSize = true;
      this.lblTypeFilter.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblTypeFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblTypeFilter.ForeColor = System.Drawing.Color.Black;
      this.lblTypeFilter.Location = new System.Drawing.Point(3, 4);
      this.lblTypeFilter.Name = "lblTypeFilter";
      this.lblTypeFilter.Size = new System.Drawing.Size(70, 13);
      this.lblTypeFilter.TabIndex = 0;
      this.lblTypeFilter.Text = "Type filter: All";
      this.lblTypeFilter.MouseHover += new System.EventHandler(this.lblTypeFilter_MouseHover);
      // 
      // lvObjs
      // 
      this.lvObjs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvObjs.GridLines = true;
      this.lvObjs.Location = new System.Drawing.Point(0, 91);
      this.lvObjs.Name = "lvObjs";
      this.lvObjs.ShowItemToolTips = true;
      this.lvObjs.Size = new System.Drawing.Size(355, 404);
      this.lvObjs.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvObjs.TabIndex = 5;
      this.lvObjs.UseCompatibleStateImageBehavior = false;
      this.lvObjs.View = System.Windows.Forms.View.SmallIcon;
      this.lvObjs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvObjs_KeyDown);
      // 
      // pnlDragDrop
      // 
      this.pnlDragDrop.Controls.Add(this.lblAddToExcObjs);
      this.pnlDragDrop.Controls.Add(this.cbxLvObjsView);
      this.pnlDragDrop.Controls.Add(this.lblAddToObjects);
      this.pnlDragDrop.Controls.Add(this.label1);
      this.pnlDragDrop.Controls.Add(this.lblAddToExcludes);
      this.pnlDragDrop.Controls.Add(this.lblAddToIncludes);
      this.pnlDragDrop.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlDragDrop.Location = new System.Drawing.Point(0, 0);
      this.pnlDragDrop.Name = "pnlDragDrop";
      this.pnlDragDrop.Size = new System.Drawing.Size(355, 91);
      this.pnlDragDrop.TabIndex = 4;
      this.pnlDragDrop.Resize += new System.EventHandler(this.pnlDragDrop_Resize);
      // 
      // lblAddToExcObjs
      // 
      this.lblAddToExcObjs.AllowDrop = true;
      this.lblAddToExcObjs.BackColor = System.Drawing.Color.Azure;
      this.lblAddToExcObjs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblAddToExcObjs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.lblAddToExcObjs.Location = new System.Drawing.Point(123, 7);
      this.lblAddToExcObjs.Name = "lblAddToExcObjs";
      this.lblAddToExcObjs.Size = new System.Drawing.Size(112, 53);
      this.lblAddToExcObjs.TabIndex = 4;
      this.lblAddToExcObjs.Text = "Drag here to exclude objects";
      this.lblAddToExcObjs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblAddToExcObjs.DragDrop += new System.Windows.Forms.DragEventHandler(this.drag_drop);
      this.lblAddToExcObjs.DragEnter += new System.Windows.Forms.DragEventHandler(this.drag_enter);
      this.lblAddToExcObjs.DragLeave += new System.EventHandler(this.drag_leave);
      // 
      // cbxLvObjsView
      // 
      this.cbxLvObjsView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxLvObjsView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxLvObjsView.FormattingEnabled = true;
      this.cbxLvObjsView.Items.AddRange(new object[] {
            "Flow",
            "List"});
      this.cbxLvObjsView.Location = new System.Drawing.Point(250, 65);
      this.cbxLvObjsView.Name = "cbxLvObjsView";
      this.cbxLvObjsView.Size = new System.Drawing.Size(105, 21);
      this.cbxLvObjsView.TabIndex = 1;
      this.cbxLvObjsView.SelectedIndexChanged += new System.EventHandler(this.cbxLvObjsView_SelectedIndexChanged);
      // 
      // lblAddToObjects
      // 
      this.lblAddToObjects.AllowDrop = true;
      this.lblAddToObjects.BackColor = System.Drawing.Color.Azure;
      this.lblAddToObjects.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblAddToObjects.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.lblAddToObjects.Location = new System.Drawing.Point(8, 7);
      this.lblAddToObjects.Name = "lblAddToObjects";
      this.lblAddToObjects.Size = new System.Drawing.Size(112, 53);
      this.lblAddToObjects.TabIndex = 1;
      this.lblAddToObjects.Text = "Drag here to add objects";
      this.lblAddToObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblAddToObjects.DragDrop += new System.Windows.Forms.DragEventHandler(this.drag_drop);
      this.lblAddToObjects.DragEnter += new System.Windows.Forms.DragEventHandler(this.drag_enter);
      this.lblAddToObjects.DragLeave += new System.EventHandler(this.drag_leave);
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(174, 68);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(72, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Change view:";
      // 
      // lblAddToExcludes
      // 
      this.lblAddToExcludes.AllowDrop = true;
      this.lblAddToExcludes.BackColor = System.Drawing.Color.Azure;
      this.lblAddToExcludes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblAddToExcludes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.lblAddToExcludes.Location = new System.Drawing.Point(238, 35);
      this.lblAddToExcludes.Name = "lblAddToExcludes";
      this.lblAddToExcludes.Size = new System.Drawing.Size(112, 25);
      this.lblAddToExcludes.TabIndex = 3;
      this.lblAddToExcludes.Text = "Exclude types";
      this.lblAddToExcludes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblAddToExcludes.DragDrop += new System.Windows.Forms.DragEventHandler(this.drag_drop);
      this.lblAddToExcludes.DragEnter += new System.Windows.Forms.DragEventHandler(this.drag_enter);
      this.lblAddToExcludes.DragLeave += new System.EventHandler(this.drag_leave);
      // 
      // lblAddToIncludes
      // 
      this.lblAddToIncludes.AllowDrop = true;
      this.lblAddToIncludes.BackColor = System.Drawing.Color.Azure;
      this.lblAddToIncludes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblAddToIncludes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.lblAddToIncludes.Location = new System.Drawing.Point(238, 7);
      this.lblAddToIncludes.Name = "lblAddToIncludes";
      this.lblAddToIncludes.Size = new System.Drawing.Size(112, 25);
      this.lblAddToIncludes.TabIndex = 2;
      this.lblAddToIncludes.Text = "Include types ";
      this.lblAddToIncludes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblAddToIncludes.DragDrop += new System.Windows.Forms.DragEventHandler(this.drag_drop);
      this.lblAddToIncludes.DragEnter += new System.Windows.Forms.DragEventHandler(this.drag_enter);
      this.lblAddToIncludes.DragLeave += new System.EventHandler(this.drag_leave);
      // 
      // pnlStatus
      // 
      this.pnlStatus.Controls.Add(this.btnCancel);
      this.pnlStatus.Controls.Add(this.btnOk);
      this.pnlStatus.Controls.Add(this.lblHint);
      this.pnlStatus.Controls.Add(this.lblLongOpDesc);
      this.pnlStatus.Controls.Add(this.pbrLongOpProgress);
      this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlStatus.Location = new System.Drawing.Point(0, 495);
      this.pnlStatus.Name = "pnlStatus";
      this.pnlStatus.Size = new System.Drawing.Size(682, 28);
      this.pnlStatus.TabIndex = 1;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(611, 4);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(66, 21);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(523, 5);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(66, 21);
      this.btnOk.TabIndex = 3;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      // 
      // lblHint
      // 
      this.lblHint.AutoSize = true;
      this.lblHint.Location = new System.Drawing.Point(349, 9);
      this.lblHint.Name = "lblHint";
      this.lblHint.Size = new System.Drawing.Size(96, 13);
      this.lblHint.TabIndex = 2;
      this.lblHint.Text = "Hint text goes here";
      // 
      // lblLongOpDesc
      // 
      this.lblLongOpDesc.AutoSize = true;
      this.lblLongOpDesc.Location = new System.Drawing.Point(186, 9);
      this.lblLongOpDesc.Name = "lblLongOpDesc";
      this.lblLongOpDesc.Size = new System.Drawing.Size(149, 13);
      this.lblLongOpDesc.TabIndex = 1;
      this.lblLongOpDesc.Text = "LongOp description goes here";
      // 
      // pbrLongOpProgress
      // 
      this.pbrLongOpProgress.ForeColor = System.Drawing.Color.Lime;
      this.pbrLongOpProgress.Location = new System.Drawing.Point(12, 9);
      this.pbrLongOpProgress.Name = "pbrLongOpProgress";
      this.pbrLongOpProgress.Size = new System.Drawing.Size(168, 13);
      this.pbrLongOpProgress.TabIndex = 0;
      // 
      // ObjectsPickerForm
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(682, 523);
      this.Controls.Add(this.splTreeDetails);
      this.Controls.Add(this.pnlStatus);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(650, 550);
      this.Name = "ObjectsPickerForm";
      this.Text = "Pick objects";
      this.Load += new System.EventHandler(this.ObjectsPickerForm_Load);
      this.splTreeDetails.Panel1.ResumeLayout(false);
      this.splTreeDetails.Panel2.ResumeLayout(false);
      this.splTreeDetails.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.trvAllObjects)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.pnlDragDrop.ResumeLayout(false);
      this.pnlDragDrop.PerformLayout();
      this.pnlStatus.ResumeLayout(false);
      this.pnlStatus.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.SplitContainer splTreeDetails;
    private ZenriLia.TreeGridView trvAllObjects;
    private System.Windows.Forms.Label lblAddToExcludes;
    private System.Windows.Forms.Label lblAddToIncludes;
    private System.Windows.Forms.Label lblAddToObjects;
    private System.Windows.Forms.Panel pnlDragDrop;
    private System.Windows.Forms.ComboBox cbxLvObjsView;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Panel pnlStatus;
    private System.Windows.Forms.Label lblLongOpDesc;
    private System.Windows.Forms.ProgressBar pbrLongOpProgress;
    private System.Windows.Forms.Label lblHint;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    private ZenriLia.TreeGridColumn colName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colType;
    private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
    internal System.Windows.Forms.ListView lvObjs;
    private System.Windows.Forms.Label lblAddToExcObjs;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lblTypeFilter;
    private ObjectsPickerTypeFilter typeFilterPicker;
  }
}
