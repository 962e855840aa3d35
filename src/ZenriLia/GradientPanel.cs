using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// Panel whose background is a linear gradient from GradientColor1 to GradientColor2, drawn
    /// along GradientAngle (degrees, 90 runs top to bottom).
    /// </summary>
    public class GradientPanel : Panel
    {
        private Color color1 = Color.White;
        private Color color2 = Color.Silver;
        private float angle = 90F;

        public GradientPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        [Category("Appearance"), DefaultValue(typeof(Color), "White")]
        public Color GradientColor1
        {
            get { return color1; }
            set { color1 = value; Invalidate(); }
        }

        [Category("Appearance"), DefaultValue(typeof(Color), "Silver")]
        public Color GradientColor2
        {
            get { return color2; }
            set { color2 = value; Invalidate(); }
        }

        [Category("Appearance"), DefaultValue(90F)]
        public float GradientAngle
        {
            get { return angle; }
            set { angle = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rc = ClientRectangle;
            if (rc.Width <= 0 || rc.Height <= 0)
                return;
            using (LinearGradientBrush br = new LinearGradientBrush(rc, color1, color2, angle))
                e.Graphics.FillRectangle(br, rc);
        }
    }
}
