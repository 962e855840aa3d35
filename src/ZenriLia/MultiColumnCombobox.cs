using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// Owner-drawn combo box that shows the rows of a DataTable or DataView data source in
    /// columns. ColumnWidths lists the width of each shown column in pixels, separated by ';'
    /// (e.g. "150;30;200"); columns past the list, or of width 0, are not shown. The selected
    /// item is drawn on a gradient from SelectionColorDark to SelectionColorLight. The edit part
    /// shows only the DisplayMember text. GetItemStyle lets the owner choose the font and text
    /// colour of each item.
    /// </summary>
    public class MultiColumnCombobox : ComboBox
    {
        public class MultiColumnComboboxEventArgs : EventArgs
        {
            public int Index;
            public Font Font;
            public Color ForeColor;

            public MultiColumnComboboxEventArgs(int index, Font font, Color foreColor)
            {
                Index = index;
                Font = font;
                ForeColor = foreColor;
            }
        }

        public delegate void MultiColumnComboboxEventHandler(object sender, MultiColumnComboboxEventArgs e);

        public event MultiColumnComboboxEventHandler GetItemStyle;

        private string columnWidths = string.Empty;
        private int[] widths = new int[0];
        private Color selectionColorDark = SystemColors.Highlight;
        private Color selectionColorLight = SystemColors.Highlight;

        public MultiColumnCombobox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        [Category("Appearance"), DefaultValue("")]
        public string ColumnWidths
        {
            get { return columnWidths; }
            set
            {
                columnWidths = value ?? string.Empty;
                string[] parts = columnWidths.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
                widths = new int[parts.Length];
                for (int i = 0; i < parts.Length; i++)
                {
                    int w;
                    widths[i] = int.TryParse(parts[i].Trim(), out w) && w > 0 ? w : 0;
                }
                Invalidate();
            }
        }

        [Category("Appearance")]
        public Color SelectionColorDark
        {
            get { return selectionColorDark; }
            set { selectionColorDark = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color SelectionColorLight
        {
            get { return selectionColorLight; }
            set { selectionColorLight = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                e.DrawBackground();
                base.OnDrawItem(e);
                return;
            }

            Graphics g = e.Graphics;
            Rectangle rc = e.Bounds;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            // The edit part of the box shows only the display text, on the box's own background.
            bool edit = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;

            if (selected && !edit && rc.Width > 0 && rc.Height > 0)
                using (LinearGradientBrush br = new LinearGradientBrush(rc, selectionColorDark, selectionColorLight, LinearGradientMode.Horizontal))
                    g.FillRectangle(br, rc);
            else
                using (SolidBrush br = new SolidBrush(BackColor))
                    g.FillRectangle(br, rc);

            MultiColumnComboboxEventArgs args = new MultiColumnComboboxEventArgs(e.Index, Font,
                selected && !edit ? SystemColors.HighlightText : ForeColor);
            MultiColumnComboboxEventHandler ev = GetItemStyle;
            if (ev != null)
                ev(this, args);

            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
                                    TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
            object item = Items[e.Index];
            DataRowView drv = item as DataRowView;
            if (drv == null || edit || widths.Length == 0)
            {
                TextRenderer.DrawText(g, GetItemText(item), args.Font, rc, args.ForeColor, flags);
            }
            else
            {
                int x = rc.X;
                int n = Math.Min(widths.Length, drv.Row.Table.Columns.Count);
                for (int col = 0; col < n && x < rc.Right; col++)
                {
                    if (widths[col] == 0)
                        continue;
                    Rectangle cell = new Rectangle(x, rc.Y, Math.Min(widths[col], rc.Right - x), rc.Height);
                    TextRenderer.DrawText(g, Convert.ToString(drv[col]), args.Font, cell, args.ForeColor, flags);
                    x += widths[col];
                    if (x < rc.Right && col < n - 1)
                        using (Pen pen = new Pen(Color.FromArgb(60, args.ForeColor)))
                            g.DrawLine(pen, x - 2, rc.Y, x - 2, rc.Bottom - 1);
                }
            }

            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus && !edit)
                e.DrawFocusRectangle();

            base.OnDrawItem(e);
        }
    }
}
