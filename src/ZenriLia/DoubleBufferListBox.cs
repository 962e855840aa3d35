using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// Owner-drawn list box painted through a back buffer, so redrawing items does not flicker.
    /// With ParentBackground set, the area behind the items shows that control's background.
    /// </summary>
    public class DoubleBufferListBox : ListBox
    {
        private IExposingBackground parentBackground;

        public DoubleBufferListBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        [Browsable(false), DefaultValue(null)]
        public IExposingBackground ParentBackground
        {
            get { return parentBackground; }
            set { parentBackground = value; Invalidate(); }
        }

        /// <summary>
        /// Fills rc with the parent's background where there is one, else with BackColor.
        /// </summary>
        protected void PaintItemBackground(Graphics g, Rectangle rc)
        {
            Region clip = g.Clip;
            g.SetClip(rc, System.Drawing.Drawing2D.CombineMode.Intersect);
            if (!Grouper.PaintExposedBackground(this, parentBackground, g))
                using (SolidBrush br = new SolidBrush(BackColor))
                    g.FillRectangle(br, rc);
            g.Clip = clip;
        }

        /// <summary>
        /// Draws the background and then every visible item through OnDrawItem, into the
        /// back buffer.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            PaintItemBackground(e.Graphics, ClientRectangle);
            if (DrawMode == DrawMode.Normal)
            {
                base.OnPaint(e);
                return;
            }
            for (int i = TopIndex; i >= 0 && i < Items.Count; i++)
            {
                Rectangle rc = GetItemRectangle(i);
                if (rc.Top >= ClientSize.Height)
                    break;
                if (!rc.IntersectsWith(e.ClipRectangle))
                    continue;
                DrawItemState state = DrawItemState.None;
                if (SelectedIndices.Contains(i))
                    state |= DrawItemState.Selected;
                if (Focused && i == SelectedIndex)
                    state |= DrawItemState.Focus;
                OnDrawItem(new DrawItemEventArgs(e.Graphics, Font, rc, i, state, ForeColor, BackColor));
            }
            base.OnPaint(e);
        }
    }
}
