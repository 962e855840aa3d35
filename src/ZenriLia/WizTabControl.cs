using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// Tab control for wizards: with HideTabs set, the tab headers are not shown and the pages
    /// fill the whole control, so pages are changed only from code (SelectTab, SelectedIndex).
    /// </summary>
    public class WizTabControl : TabControl
    {
        private bool hideTabs = false;

        [Category("Appearance"), DefaultValue(false)]
        public bool HideTabs
        {
            get { return hideTabs; }
            set
            {
                if (hideTabs == value)
                    return;
                hideTabs = value;
                // Lay the pages out again over the new display area.
                foreach (TabPage page in TabPages)
                    page.Bounds = DisplayRectangle;
                PerformLayout();
                Invalidate();
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                if (hideTabs && !DesignMode)
                    return new Rectangle(0, 0, Width, Height);
                return base.DisplayRectangle;
            }
        }
    }
}
