/*
 * A WinForms panel shows a fixed list of database object type names as checkboxes, all checked
 * when it is built. Three clickable labels check none, check all or invert every item. Callers
 * read the checked state through IsTypeEnabled or the exposed collections. The mouse-leave event
 * is held back while the cursor is near inv_ctl or inside the panel. A public timer, once enabled,
 * repeats that check every 500 ms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelviRo
{
    public class ObjectsPickerTypeFilter : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckedListBox cbxTypeFilter;
        private Label lblTypeFilter_CheckNone;
        private Label lblTypeFilter_CheckAll;
        private Label lblTypeFilter_CheckReverse;
        /// <summary>
        /// The area around this control keeps OnMouseLeave from firing; when it is null, that test
        /// is skipped.
        /// </summary>
        public System.Windows.Forms.Control inv_ctl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbxTypeFilter = new System.Windows.Forms.CheckedListBox();
            this.lblTypeFilter_CheckNone = new System.Windows.Forms.Label();
            this.lblTypeFilter_CheckAll = new System.Windows.Forms.Label();
            this.lblTypeFilter_CheckReverse = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbxTypeFilter
            // 
            this.cbxTypeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTypeFilter.BackColor = System.Drawing.Color.Azure;
            this.cbxTypeFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cbxTypeFilter.CheckOnClick = true;
            this.cbxTypeFilter.FormattingEnabled = true;
            this.cbxTypeFilter.Items.AddRange(new object[] {
            "CLUSTER",
            "CONTEXT",
            "DATABASE LINK",
            "DIMENSION",
            "DIRECTORY",
            "FUNCTION",
            "INDEX",
            "INDEXTYPE",
            "JAVA CLASS",
            "JAVA RESOURCE",
            "JAVA SOURCE",
            "JOB",
            "LIBRARY",
            "MATERIALIZED VIEW",
            "OPERATOR",
            "PACKAGE BODY",
            "PACKAGE",
            "PROCEDURE",
            "SEQUENCE",
            "SYNONYM",
            "TABLE",
            "TRIGGER",
            "TYPE BODY",
            "TYPE",
            "VIEW"});
            this.cbxTypeFilter.Location = new System.Drawing.Point(0, 23);
            this.cbxTypeFilter.Name = "cbxTypeFilter";
            this.cbxTypeFilter.Size = new System.Drawing.Size(161, 435);
            this.cbxTypeFilter.TabIndex = 3;
            // 
            // lblTypeFilter_CheckNone
            // 
            this.lblTypeFilter_CheckNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTypeFilter_CheckNone.AutoSize = true;
            this.lblTypeFilter_CheckNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTypeFilter_CheckNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTypeFilter_CheckNone.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblTypeFilter_CheckNone.Location = new System.Drawing.Point(75, 6);
            this.lblTypeFilter_CheckNone.Name = "lblTypeFilter_CheckNone";
            this.lblTypeFilter_CheckNone.Size = new System.Drawing.Size(37, 13);
            this.lblTypeFilter_CheckNone.TabIndex = 1;
            this.lblTypeFilter_CheckNone.Text = "None";
            this.lblTypeFilter_CheckNone.Click += new System.EventHandler(this.lblTypeFilter_CheckNone_Click);
            // 
            // lblTypeFilter_CheckAll
            // 
            this.lblTypeFilter_CheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTypeFilter_CheckAll.AutoSize = true;
            this.lblTypeFilter_CheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTypeFilter_CheckAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTypeFilter_CheckAll.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblTypeFilter_CheckAll.Location = new System.Drawing.Point(55, 6);
            this.lblTypeFilter_CheckAll.Name = "lblTypeFilter_CheckAll";
            this.lblTypeFilter_CheckAll.Size = new System.Drawing.Size(21, 13);
            this.lblTypeFilter_CheckAll.TabIndex = 0;
            this.lblTypeFilter_CheckAll.Text = "All";
            this.lblTypeFilter_CheckAll.Click += new System.EventHandler(this.lblTypeFilter_CheckAll_Click);
            // 
            // lblTypeFilter_CheckReverse
            // 
            this.lblTypeFilter_CheckReverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTypeFilter_CheckReverse.AutoSize = true;
            this.lblTypeFilter_CheckReverse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTypeFilter_CheckReverse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTypeFilter_CheckReverse.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblTypeFilter_CheckReverse.Location = new System.Drawing.Point(111, 6);
            this.lblTypeFilter_CheckReverse.Name = "lblTypeFilter_CheckReverse";
            this.lblTypeFilter_CheckReverse.Size = new System.Drawing.Size(46, 13);
            this.lblTypeFilter_CheckReverse.TabIndex = 2;
            this.lblTypeFilter_CheckReverse.Text = "Toggle";
            this.lblTypeFilter_CheckReverse.Click += new System.EventHandler(this.lblTypeFilter_CheckReverse_Click);
            // 
            // ObjectsPickerTypeFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Azure;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTypeFilter_CheckReverse);
            this.Controls.Add(this.cbxTypeFilter);
            this.Controls.Add(this.lblTypeFilter_CheckNone);
            this.Controls.Add(this.lblTypeFilter_CheckAll);
            this.Name = "ObjectsPickerTypeFilter";
            this.Size = new System.Drawing.Size(160, 463);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public ObjectsPickerTypeFilter()
        {
            InitializeComponent();
            set_all_cbx_items(true);
            this.tmr.Interval = 500;
            // Each tick replays the leave check, so leaving is noticed even when no new mouse
            // event arrives.
            this.tmr.Tick += (sender, e) => { OnMouseLeave(e); };
        }
        public System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
        public bool IsTypeEnabled(string type)
        {
            // The match is by string equality with the item text, so the type must use the exact
            // spelling, for example "PACKAGE BODY".
            return this.cbxTypeFilter.CheckedItems.Contains(type);
        }
        public System.Windows.Forms.CheckedListBox.CheckedIndexCollection CheckedIndices
        { get { return cbxTypeFilter.CheckedIndices; } }
        public System.Windows.Forms.CheckedListBox.CheckedItemCollection CheckedItems
        { get { return cbxTypeFilter.CheckedItems; } }
        public System.Windows.Forms.CheckedListBox.ObjectCollection Items
        { get { return cbxTypeFilter.Items; } }

        private void set_all_cbx_items(bool val)
        {
            for (int i = 0; i < cbxTypeFilter.Items.Count; i++)
            {
                cbxTypeFilter.SetItemChecked(i, val);
            }
        }

        private void lblTypeFilter_CheckNone_Click(object sender, EventArgs e)
        {
            set_all_cbx_items(false);
        }

        private void lblTypeFilter_CheckAll_Click(object sender, EventArgs e)
        {
            set_all_cbx_items(true);
        }

        private void lblTypeFilter_CheckReverse_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cbxTypeFilter.Items.Count; i++)
            {
                // Each item flips on its own, so with 25 items and 3 checked, 22 end up checked.
                cbxTypeFilter.SetItemChecked(i, !cbxTypeFilter.GetItemChecked(i));
            }
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            Point pt;
            if (inv_ctl != null)
            {
                pt = Control.MousePosition;
                // Location is relative to the parent, so it is converted to screen coordinates to
                // compare with MousePosition; with no parent it is used as is.
                Point location = inv_ctl.Parent != null ? inv_ctl.Parent.PointToScreen(inv_ctl.Location) : inv_ctl.Location;
                int lp = 20;
                int tp = 20;
                // The horizontal band is widened by 20 px on each side. The vertical band reaches
                // one control height plus 20 px above and below: a control at Y=100 with height 30
                // counts Y from 50 to 149 as near.
                if (  (pt.X >= location.X - tp && pt.X < location.X + inv_ctl.Width + tp)
                    &&(pt.Y >= location.Y - inv_ctl.Height - lp && pt.Y < location.Y + inv_ctl.Height + lp))
                { return; }
            }
            pt = this.PointToClient(Control.MousePosition);
            // The event is raised only when the pointer is outside the client area, so moving onto
            // child controls does not count as leaving.
            if (!this.ClientRectangle.Contains(pt))
            {
                base.OnMouseLeave(e);
            }
        }
    }
}
