using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// List box that draws its own items as text over the parent's background (see
    /// ParentBackground); selected items get SelBackColor and SelForeColor. The GetItemColor event
    /// lets the owner choose the text colour of each item.
    /// </summary>
    public class TransparentListBox : DoubleBufferListBox
    {
        public class GetItemColorEventArgs : EventArgs
        {
            public int ItemIndex;
            public Color ItemColor;

            public GetItemColorEventArgs(int index, Color color)
            {
                ItemIndex = index;
                ItemColor = color;
            }
        }

        public delegate void GetItemColorEventHandler(object sender, GetItemColorEventArgs e);

        public event GetItemColorEventHandler GetItemColor;

        private Color selBackColor = SystemColors.Highlight;
        private Color selForeColor = SystemColors.HighlightText;

        [Category("Appearance")]
        public Color SelBackColor
        {
            get { return selBackColor; }
            set { selBackColor = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color SelForeColor
        {
            get { return selForeColor; }
            set { selForeColor = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
                return;

            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            if (selected)
                using (SolidBrush br = new SolidBrush(selBackColor))
                    e.Graphics.FillRectangle(br, e.Bounds);
            else
                PaintItemBackground(e.Graphics, e.Bounds);

            GetItemColorEventArgs args = new GetItemColorEventArgs(e.Index, selected ? selForeColor : ForeColor);
            GetItemColorEventHandler ev = GetItemColor;
            if (ev != null)
                ev(this, args);

            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, args.ItemColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);

            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);

            base.OnDrawItem(e);
        }
    }
}
