/*
 * Paints a tree node's cell in order: background and border when asked for, then the expand box at
 * the node's indent, then the column's image scaled to the row height, then the text, cut off with
 * an ellipsis. Rows that are not TreeGridNodes are painted by the base cell unchanged. GlyphOffset
 * is also used by the grid's mouse hit-testing, so the clickable area and the drawn box stay in
 * the same place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// Cell of a TreeGridColumn: draws its node's value indented by the node's level, after a
    /// +/- glyph for nodes that can expand and the column's DefaultNodeImage, if any.
    /// </summary>
    public class TreeGridCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Width of one indent step, and also of the slot that holds the glyph; the text starts one
        /// IndentWidth after the glyph offset.
        /// </summary>
        internal const int IndentWidth = 16;
        private const int GlyphSize = 9;

        /// <summary>
        /// Distance of the node's glyph from the cell's left edge.
        /// </summary>
        internal static int GlyphOffset(TreeGridNode node)
        {
            // A level 1 node gets offset 0 and a level 3 node gets 32. Max keeps the offset at 0
            // for level 0, which is the root or a node with no parent.
            return Math.Max(0, node.Level - 1) * IndentWidth;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            TreeGridNode node = OwningRow as TreeGridNode;
            if (node == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                           cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            // The selected flag picks the selection colours for both the background and the text.
            bool selected = (cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected;
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                using (SolidBrush br = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                    graphics.FillRectangle(br, cellBounds);
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

            Color fore = selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor;
            int x = cellBounds.X + GlyphOffset(node);

            if (!node.IsLeaf)
            {
                // The box is centred in the 16-pixel slot, (16-9)/2 = 3 pixels in. It is sized
                // GlyphSize-1 = 8 because DrawRectangle draws one pixel wider and taller, so the
                // outline covers 9 pixels.
                Rectangle glyph = new Rectangle(x + (IndentWidth - GlyphSize) / 2, cellBounds.Y + (cellBounds.Height - GlyphSize) / 2,
                                                GlyphSize - 1, GlyphSize - 1);
                // Filled with BackColor, not SelectionBackColor, so the box stays light on a
                // selected row.
                using (SolidBrush br = new SolidBrush(cellStyle.BackColor))
                    graphics.FillRectangle(br, glyph);
                graphics.DrawRectangle(SystemPens.ControlDark, glyph);
                int my = glyph.Y + glyph.Height / 2;
                int mx = glyph.X + glyph.Width / 2;
                using (Pen pen = new Pen(cellStyle.ForeColor))
                {
                    // The horizontal bar is always drawn; the vertical bar is added only when
                    // collapsed, giving + for collapsed and - for expanded.
                    graphics.DrawLine(pen, glyph.X + 2, my, glyph.Right - 2, my);
                    if (!node.IsExpanded)
                        graphics.DrawLine(pen, mx, glyph.Y + 2, mx, glyph.Bottom - 2);
                }
            }
            // Leaves still skip the glyph slot, so their text lines up with siblings that have a
            // glyph.
            x += IndentWidth;

            TreeGridColumn column = OwningColumn as TreeGridColumn;
            Image image = column == null ? null : column.DefaultNodeImage;
            if (image != null)
            {
                int h = Math.Min(image.Height, cellBounds.Height);
                // The width keeps the aspect ratio; a 32x32 image in a 20-pixel row gives h = 20
                // and w = 20. Max(1, ...) avoids dividing by zero for an image of height 0.
                int w = image.Width * h / Math.Max(1, image.Height);
                graphics.DrawImage(image, x, cellBounds.Y + (cellBounds.Height - h) / 2, w, h);
                x += w + 2;
            }

            // Deep indentation can push x past the right edge; the text is then skipped rather
            // than drawn into a rectangle of negative width.
            if ((paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground && x < cellBounds.Right)
            {
                string text = formattedValue as string;
                if (!string.IsNullOrEmpty(text))
                    TextRenderer.DrawText(graphics, text, cellStyle.Font,
                        new Rectangle(x, cellBounds.Y, cellBounds.Right - x, cellBounds.Height), fore,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
                        TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
