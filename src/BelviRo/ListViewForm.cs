using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelviRo
{
    /// <summary>
    /// Picker used by the wizards: lists the rows of a table with a check box each, the rows whose
    /// first column is in the list of names come checked, and OK writes the checked names back to
    /// that list. Names typed by hand that are not in the table stay in the list.
    /// </summary>
    internal class ListViewForm : Form
    {
        private ListView lvwItems = new ListView();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        /// <summary> How the last Show ended: OK when the list of names was updated. </summary>
        internal DialogResult dialogResult = DialogResult.Cancel;

        public ListViewForm()
        {
            Text = "Select";
            ClientSize = new Size(360, 420);
            MinimumSize = new Size(240, 200);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;

            lvwItems.CheckBoxes = true;
            lvwItems.View = View.Details;
            lvwItems.FullRowSelect = true;
            lvwItems.HideSelection = false;
            lvwItems.Sorting = SortOrder.Ascending;
            lvwItems.Location = new Point(8, 8);
            lvwItems.Size = new Size(344, 370);
            lvwItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(196, 388);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(277, 388);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            Controls.Add(lvwItems);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Shows the rows of <paramref name="table"/> for picking; on OK the names of the checked
        /// rows are added to <paramref name="names"/> and those of the unchecked rows removed.
        /// </summary>
        public void Show(string title, DataTable table, SortedList<string, object> names)
        {
            Text = "Select " + title;
            lvwItems.BeginUpdate();
            lvwItems.Items.Clear();
            lvwItems.Columns.Clear();
            if (table != null)
            {
                foreach (DataColumn col in table.Columns)
                    lvwItems.Columns.Add(col.ColumnName, col.Ordinal == 0 ? 180 : 120);
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    string[] cells = new string[table.Columns.Count];
                    for (int i = 0; i < cells.Length; i++)
                        cells[i] = Convert.ToString(row[i]);
                    ListViewItem itm = new ListViewItem(cells);
                    itm.Checked = find_key(names, cells[0]) != null;
                    lvwItems.Items.Add(itm);
                }
            }
            lvwItems.EndUpdate();

            dialogResult = ShowDialog();
            if (dialogResult != DialogResult.OK)
                return;

            foreach (ListViewItem itm in lvwItems.Items)
            {
                string key = find_key(names, itm.Text);
                if (itm.Checked && key == null)
                    names.Add(itm.Text, null);
                else if (!itm.Checked && key != null)
                    names.Remove(key);
            }
        }

        /// <summary> The key of the list that names <paramref name="name"/>, quoted or not; null if none. </summary>
        private static string find_key(SortedList<string, object> names, string name)
        {
            foreach (string key in names.Keys)
                if (key == name || key.Trim('\'', '"') == name)
                    return key;
            return null;
        }
    }
}
