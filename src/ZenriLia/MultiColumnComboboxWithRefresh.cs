/*
 * Wraps a MultiColumnCombobox with a refresh button docked to its right, and forwards most
 * properties straight to the inner box. A DataTable is bound through its DefaultView. Selection
 * changes, text changes and text updates in the box are all raised as a single ValueChanged event.
 * Clicking refresh raises ReloadData so a handler can refill the data, with ValueChanged muted
 * during that handler. It then reselects the row whose values all match the previous selection, or
 * falls back to the first row, and briefly flashes the box if its text ended up the same.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ZenriLia
{
	public class MultiColumnComboboxWithRefresh : UserControl
	{
		/// <summary>
		/// One shared instance is passed to every ReloadData call, since EventArgs carries no data.
		/// </summary>
		static EventArgs eventArgs = new EventArgs();

		DataTable tbl;
		/// <summary>
		/// Set false only while ReloadData handlers run, so rebinding during a reload raises no
		/// ValueChanged.
		/// </summary>
		bool processValueChanges = true;

		private IContainer components;
		public MultiColumnCombobox mbxBox;
		public Button btnRefresh;

		public MultiColumnComboboxWithRefresh()
		{
			InitializeComponent();
		}


		public void ClearSelection()
		{
			mbxBox.Text = string.Empty;
			mbxBox.SelectedIndex = -1;
		}

		public DataTable Table
		{
			get
			{
				return tbl;
			}
			set
			{
				set_table(value);
			}
		}

		/// <summary>
		/// Trims both when reading and writing; a null value on set throws, because Trim is called
		/// on it.
		/// </summary>
		public string Text
		{
			get
			{
				return mbxBox.Text.Trim();
			}
			set
			{
				mbxBox.Text = value.Trim();
			}
		}

		public string ColumnWidths
		{
			get
			{
				return mbxBox.ColumnWidths;
			}
			set
			{
				mbxBox.ColumnWidths = value;
			}
		}

		public int DropDownWidth
		{
			get
			{
				return mbxBox.DropDownWidth;
			}
			set
			{
				mbxBox.DropDownWidth = value;
			}
		}

		public string DisplayMember
		{
			get
			{
				return mbxBox.DisplayMember;
			}
			set
			{
				mbxBox.DisplayMember = value;
			}
		}

		public string ValueMember
		{
			get
			{
				return mbxBox.ValueMember;
			}
			set
			{
				mbxBox.ValueMember = value;
			}
		}

		public System.Drawing.Color SelectionColorLight
		{
			get
			{
				return mbxBox.SelectionColorLight;
			}
			set
			{
				mbxBox.SelectionColorLight = value;
			}
		}

		public System.Drawing.Color SelectionColorDark
		{
			get
			{
				return mbxBox.SelectionColorDark;
			}
			set
			{
				mbxBox.SelectionColorDark = value;
			}
		}

		public new System.Drawing.Color ForeColor
		{
			get
			{
				return mbxBox.ForeColor;
			}
			set
			{
				mbxBox.ForeColor = value;
			}
		}

		public new System.Drawing.Color BackColor
		{
			get
			{
				return mbxBox.BackColor;
			}
			set
			{
				// Transparent is ignored, so the Transparent assignment in InitializeComponent
				// leaves the inner box's own color unchanged.
				if (value != System.Drawing.Color.Transparent)
					mbxBox.BackColor = value;
			}
		}

		public int MaxDropDownItems
		{
			get
			{
				return mbxBox.MaxDropDownItems;
			}
			set
			{
				mbxBox.MaxDropDownItems = value;
			}
		}

		public bool Sorted
		{
			get
			{
				return mbxBox.Sorted;
			}
			set
			{
				mbxBox.Sorted = value;
			}
		}

		public object SelectedValue
		{
			get
			{
				return mbxBox.SelectedValue;
			}
		}

		public object SelectedItem
		{
			get
			{
				return mbxBox.SelectedItem;
			}
		}

		public int SelectedIndex
		{
			get
			{
				return mbxBox.SelectedIndex;
			}
			set
			{
				mbxBox.SelectedIndex = value;
			}
		}

		[DefaultValue(true)]
		public bool RefreshButtonVisible
		{
			get
			{
				return btnRefresh.Visible;
			}
			set
			{
				btnRefresh.Visible = value;
			}
		}

		public event EventHandler<EventArgs> ReloadData;

		protected virtual void OnReloadData(EventArgs e)
		{
			EventHandler<EventArgs> ev ;
			ev = ReloadData;
			if (ev != null)
				ev(this, e);
		}

		public event EventHandler<EventArgs> ValueChanged;

		protected virtual void OnValueChanged(EventArgs e)
		{
			EventHandler<EventArgs> ev;
			if (processValueChanges)
			{
				ev = ValueChanged;
				if (ev != null)
					ev(this, e);
			}

		}

		private void mbxBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			OnValueChanged(e);
		}

		private void mbxBox_TextChanged(object sender, EventArgs e)
		{
			OnValueChanged(e);
		}

		private void mbxBox_TextUpdate(object sender, EventArgs e)
		{
			OnValueChanged(e);
		}

		void set_table(DataTable tbl)
		{
			this.tbl = tbl;
			// Binding the DefaultView makes the items DataRowView objects, which btnRefresh_Click
			// depends on; null unbinds the box.
			mbxBox.DataSource = tbl == null ? null : tbl.DefaultView;
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			Cursor c = Cursor;
			Cursor = Cursors.WaitCursor;

			object[] oa = null;
			DataRowView drv = mbxBox.SelectedItem as DataRowView;
			string dt = mbxBox.Text;

			if (drv != null)
			{
				// The values are copied before the reload, because the handler may change or
				// remove this row.
				oa = new object[drv.Row.ItemArray.Length];
				drv.Row.ItemArray.CopyTo(oa, 0);
			}

			processValueChanges = false;
			OnReloadData(eventArgs);
			processValueChanges = true;

			int i = -1;
			// A row is matched only when the column count is unchanged and every value is equal.
			// For example, a selected row {5,"Ann"} with reloaded items {1,"Bo"},{5,"Ann"} gives i
			// = 1.
			if (oa != null && Table != null && Table.Rows.Count > 0 && oa.Length == Table.Columns.Count)
				for (int j = 0; j < mbxBox.Items.Count; j++)
				{
					DataRowView drv2 = mbxBox.Items[j] as DataRowView;
					if (arrays_equal(oa, drv2.Row.ItemArray))
					{
						i = j;
						break;
					}
				}

			mbxBox.SelectedIndex = i;
			// If no row matched, the first row is selected whenever the table has rows.
			if (mbxBox.SelectedIndex == -1 && Table != null && Table.Rows.Count > 0)
				mbxBox.SelectedIndex = 0;

			if (dt == mbxBox.Text) // value didn't change - provide visual feedback that we've refreshed the list
			{
				System.Drawing.Color oldColor = mbxBox.BackColor;
				// The color toggles between LightCyan and LightGreen so the flash always differs
				// from the current color. Refresh forces a paint before the 250 ms Sleep, which
				// blocks the UI thread.
				mbxBox.BackColor = oldColor == System.Drawing.Color.LightCyan ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightCyan;
				mbxBox.Refresh();
				System.Threading.Thread.Sleep(250);
				mbxBox.BackColor = oldColor;
				mbxBox.Refresh();
			}

			Cursor = c;
		}

		bool arrays_equal(object[] a1, object[] a2)
		{
			// Loops over a1's length; the caller has checked that a1 has as many entries as the
			// table has columns.
			for (int j = 0; j < a1.Length; j++)
				if (!a1[j].Equals(a2[j]))
					return false;
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the button and the box, lays them out, and wires the click and change handlers.
		/// </summary>
		private void InitializeComponent()
		{
			btnRefresh = new Button();
			mbxBox = new MultiColumnCombobox();
			SuspendLayout();
			//
			// btnRefresh
			//
			btnRefresh.Dock = DockStyle.Right;
			btnRefresh.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			btnRefresh.Location = new System.Drawing.Point(98, 0);
			btnRefresh.Margin = new Padding(12, 3, 3, 3);
			btnRefresh.Name = "btnRefresh";
			btnRefresh.Size = new System.Drawing.Size(22, 21);
			btnRefresh.TabIndex = 1;
			btnRefresh.Text = "q";
			btnRefresh.UseCompatibleTextRendering = true;
			btnRefresh.UseVisualStyleBackColor = true;
			btnRefresh.Click += new EventHandler(btnRefresh_Click);
			//
			// mbxBox
			//
			mbxBox.ColumnWidths = "100";
			mbxBox.Dock = DockStyle.Fill;
			mbxBox.DrawMode = DrawMode.OwnerDrawFixed;
			mbxBox.DropDownWidth = 100;
			mbxBox.FormattingEnabled = true;
			mbxBox.Location = new System.Drawing.Point(0, 0);
			mbxBox.Name = "mbxBox";
			mbxBox.SelectionColorDark = System.Drawing.Color.Black;
			mbxBox.SelectionColorLight = System.Drawing.Color.Blue;
			mbxBox.Size = new System.Drawing.Size(98, 21);
			mbxBox.TabIndex = 0;
			mbxBox.SelectedIndexChanged += new EventHandler(mbxBox_SelectedIndexChanged);
			mbxBox.TextChanged += new EventHandler(mbxBox_TextChanged);
			mbxBox.TextUpdate += new EventHandler(mbxBox_TextUpdate);
			//
			// MultiColumnComboboxWithRefresh
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Transparent;
			Controls.Add(mbxBox);
			Controls.Add(btnRefresh);
			MinimumSize = new System.Drawing.Size(120, 21);
			Name = "MultiColumnComboboxWithRefresh";
			Size = new System.Drawing.Size(120, 21);
			ResumeLayout(false);
		}
	}
}
