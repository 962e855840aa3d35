using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// A horizontal line across the control's width, LineWidth pixels thick, in ForeColor, placed
    /// at the top, middle or bottom of the control.
    /// </summary>
    public class HorizontalLine : Control
    {
        public enum LineAlign
        {
            Top,
            Middle,
            Bottom
        }

        private LineAlign lineAlignment = LineAlign.Middle;
        private float lineWidth = 1F;

        public HorizontalLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            TabStop = false;
        }

        [Category("Appearance"), DefaultValue(LineAlign.Middle)]
        public LineAlign LineAlignment
        {
            get { return lineAlignment; }
            set { lineAlignment = value; Invalidate(); }
        }

        [Category("Appearance"), DefaultValue(1F)]
        public float LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = Math.Max(0, value); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (lineWidth <= 0)
                return;
            int h = Math.Max(1, (int)Math.Round(lineWidth));
            int y = lineAlignment == LineAlign.Top ? 0 :
                    lineAlignment == LineAlign.Bottom ? ClientSize.Height - h : (ClientSize.Height - h) / 2;
            using (SolidBrush br = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(br, 0, y, ClientSize.Width, h);
        }
    }
}
