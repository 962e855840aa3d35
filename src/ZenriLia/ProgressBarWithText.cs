using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// Progress bar over a 64-bit unsigned range (e.g. bytes of a file) with its Text drawn
    /// centred on the bar. The done part is a gradient from ProgressBarColor1 to
    /// ProgressBarColor2. Values outside Minimum..Maximum are shown clamped.
    /// </summary>
    public class ProgressBarWithText : Control
    {
        private ulong minimum = 0;
        private ulong maximum = 100;
        private ulong value = 0;
        private Color color1 = Color.White;
        private Color color2 = Color.DodgerBlue;

        public ProgressBarWithText()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        [Category("Behavior"), DefaultValue(typeof(ulong), "0")]
        public ulong Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        [Category("Behavior"), DefaultValue(typeof(ulong), "100")]
        public ulong Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        [Category("Behavior"), DefaultValue(typeof(ulong), "0")]
        public ulong Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color ProgressBarColor1
        {
            get { return color1; }
            set { color1 = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color ProgressBarColor2
        {
            get { return color2; }
            set { color2 = value; Invalidate(); }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Bindable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rc = ClientRectangle;
            if (rc.Width <= 2 || rc.Height <= 2)
                return;

            g.Clear(BackColor.A == 255 ? BackColor : SystemColors.Control);

            double part = 0;
            if (maximum > minimum && value > minimum)
                part = value >= maximum ? 1.0 : (double)(value - minimum) / (maximum - minimum);
            int w = (int)((rc.Width - 2) * part);
            if (w > 0)
            {
                Rectangle done = new Rectangle(1, 1, w, rc.Height - 2);
                using (LinearGradientBrush br = new LinearGradientBrush(new Rectangle(0, 0, rc.Width, rc.Height), color1, color2, 90F))
                    g.FillRectangle(br, done);
            }
            ControlPaint.DrawBorder(g, rc, SystemColors.ControlDark, ButtonBorderStyle.Solid);

            // "%%" in the text stands for the percent done, e.g. "%%  1 MB / 2 MB" shows "50%  1 MB / 2 MB".
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text.Replace("%%", (int)(part * 100) + "%"), Font, rc, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }
}
