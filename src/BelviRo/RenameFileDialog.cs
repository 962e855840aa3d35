/*
 * A fixed-size modal form with a label for the current name, a text box of up to 512 characters
 * for the new one, and Rename and Cancel buttons.
 */
using System;
using System.Windows.Forms;

namespace BelviRo
{
    /// <summary>
    /// Asks for the new name of one server file. The caller fills lblSrcFileName and
    /// edtDstFileName and reads edtDstFileName after OK.
    /// </summary>
    public class RenameFileDialog : Form
    {
        public RenameFileDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enter and Escape press Rename and Cancel, which close the form with OK or Cancel and
        /// need no click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblSrcFileName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edtDstFileName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rename";
            // 
            // lblSrcFileName
            // 
            this.lblSrcFileName.AutoEllipsis = true;
            this.lblSrcFileName.Location = new System.Drawing.Point(60, 15);
            this.lblSrcFileName.Name = "lblSrcFileName";
            this.lblSrcFileName.Size = new System.Drawing.Size(320, 13);
            this.lblSrcFileName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "to";
            // 
            // edtDstFileName
            // 
            this.edtDstFileName.Location = new System.Drawing.Point(60, 40);
            this.edtDstFileName.MaxLength = 512;
            this.edtDstFileName.Name = "edtDstFileName";
            this.edtDstFileName.Size = new System.Drawing.Size(320, 20);
            this.edtDstFileName.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(224, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Rename";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // RenameFileDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 107);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSrcFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edtDstFileName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenameFileDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rename file";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblSrcFileName;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox edtDstFileName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
