using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// DataGridView whose empty area (outside the rows and columns) shows the background of
    /// ParentBackground instead of BackgroundColor.
    /// </summary>
    public class TransparentDataGridView : DataGridView
    {
        private IExposingBackground parentBackground;

        public TransparentDataGridView()
        {
            DoubleBuffered = true;
        }

        [Browsable(false), DefaultValue(null)]
        public IExposingBackground ParentBackground
        {
            get { return parentBackground; }
            set { parentBackground = value; Invalidate(); }
        }

        protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds)
        {
            if (!Grouper.PaintExposedBackground(this, parentBackground, graphics))
                base.PaintBackground(graphics, clipBounds, gridBounds);
        }
    }
}
