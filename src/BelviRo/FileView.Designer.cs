namespace BelviRo {
   partial class FileView
   {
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
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileView));
         this.lblFileName = new System.Windows.Forms.Label();
         this.ckbWrap = new System.Windows.Forms.CheckBox();
         this.toolTip = new System.Windows.Forms.ToolTip(this.components);
         this.btnCancelLoad = new System.Windows.Forms.Button();
         this.btnCopyToClipboard = new ZenriLia.ImageButton();
         this.btnSaveAs = new ZenriLia.ImageButton();
         this.rtbFile = new ZenriLia.TextBoxForList();
         this.SuspendLayout();
         // 
         // lblFileName
         // 
         this.lblFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.lblFileName.Location = new System.Drawing.Point(5, 9);
         this.lblFileName.Name = "lblFileName";
         this.lblFileName.Size = new System.Drawing.Size(407, 13);
         this.lblFileName.TabIndex = 1;
         this.lblFileName.Text = "file name goes here";
         // 
         // ckbWrap
         // 
         this.ckbWrap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.ckbWrap.AutoSize = true;
         this.ckbWrap.Location = new System.Drawing.Point(454, 8);
         this.ckbWrap.Name = "ckbWrap";
         this.ckbWrap.Size = new System.Drawing.Size(52, 17);
         this.ckbWrap.TabIndex = 2;
         this.ckbWrap.Text = "Wrap";
         this.toolTip.SetToolTip(this.ckbWrap, "Wrap long lines");
         this.ckbWrap.UseVisualStyleBackColor = true;
         this.ckbWrap.CheckedChanged += new System.EventHandler(this.ckbWrap_CheckedChanged);
         // 
         // btnCancelLoad
         // 
         this.btnCancelLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnCancelLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.btnCancelLoad.ForeColor = System.Drawing.Color.Red;
         this.btnCancelLoad.Location = new System.Drawing.Point(423, 3);
         this.btnCancelLoad.Name = "btnCancelLoad";
         this.btnCancelLoad.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
         this.btnCancelLoad.Size = new System.Drawing.Size(24, 24);
         this.btnCancelLoad.TabIndex = 1;
         this.btnCancelLoad.Text = "x";
         this.btnCancelLoad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.toolTip.SetToolTip(this.btnCancelLoad, "Cancel load");
         this.btnCancelLoad.Click += new System.EventHandler(this.btnCancelLoad_Click);
         // 
         // btnCopyToClipboard
         // 
         this.btnCopyToClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnCopyToClipboard.BgrImageDisabled = global::BelviRo.Properties.Resources.ClipboardCopy_disabled;
         this.btnCopyToClipboard.BgrImageEnabled = global::BelviRo.Properties.Resources.ClipboardCopy_enabled;
         this.btnCopyToClipboard.Location = new System.Drawing.Point(508, 3);
         this.btnCopyToClipboard.Name = "btnCopyToClipboard";
         this.btnCopyToClipboard.Size = new System.Drawing.Size(24, 24);
         this.btnCopyToClipboard.TabIndex = 3;
         this.toolTip.SetToolTip(this.btnCopyToClipboard, "Copy text to clipboard");
         this.btnCopyToClipboard.Click += new System.EventHandler(this.btnCopyToClipboard_Click);
         // 
         // btnSaveAs
         // 
         this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnSaveAs.BgrImageDisabled = global::BelviRo.Properties.Resources.SaveToFile_disabled;
         this.btnSaveAs.BgrImageEnabled = global::BelviRo.Properties.Resources.SaveToFile_enabled;
         this.btnSaveAs.Location = new System.Drawing.Point(538, 3);
         this.btnSaveAs.Name = "btnSaveAs";
         this.btnSaveAs.Size = new System.Drawing.Size(24, 24);
         this.btnSaveAs.TabIndex = 4;
         this.toolTip.SetToolTip(this.btnSaveAs, "Save text to file");
         this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
         // 
         // rtbFile
         // 
         this.rtbFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.rtbFile.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.rtbFile.Location = new System.Drawing.Point(5, 36);
         this.rtbFile.Name = "rtbFile";
         this.rtbFile.Size = new System.Drawing.Size(556, 456);
         this.rtbFile.TabIndex = 5;
         this.rtbFile.Text = "";
         // 
         // FileView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(566, 498);
         this.Controls.Add(this.btnCancelLoad);
         this.Controls.Add(this.ckbWrap);
         this.Controls.Add(this.btnCopyToClipboard);
         this.Controls.Add(this.btnSaveAs);
         this.Controls.Add(this.rtbFile);
         this.Controls.Add(this.lblFileName);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "FileView";
         this.Text = "View File";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileView_FormClosing);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.Label lblFileName;
      private ZenriLia.TextBoxForList rtbFile;
      private ZenriLia.ImageButton btnSaveAs;
      private ZenriLia.ImageButton btnCopyToClipboard;
      private System.Windows.Forms.CheckBox ckbWrap;
      private System.Windows.Forms.ToolTip toolTip;
      private System.Windows.Forms.Button btnCancelLoad;
   }
}
