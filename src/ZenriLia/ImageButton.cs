/*
 * A button whose background shows one of two images, centered, depending on whether it is enabled,
 * with no text or foreground image. assign_bgr picks the image from Enabled. It runs on
 * construction, on each change of Enabled and at the start of both paint passes, so the shown
 * background follows the current state. The inherited text, image and font members are hidden
 * behind read-only properties that return fixed values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
///////////////////////////////////////////////////////////////////////////////

namespace ZenriLia
{
    class ImageButton : System.Windows.Forms.Button
    {
        private Image enabled_image = null;
        [DefaultValue(null)]
        [Description("Image to display when button is enabled"), Category("Appearance")]
        public Image BgrImageEnabled
        {
            get { return enabled_image; }
            // Refresh repaints at once, so a newly set image shows without waiting for another
            // state change.
            set { enabled_image = value; Refresh(); }
        }

        private Image disabled_image = null;
        [Description("Image to display when button is disabled")]
        [DefaultValue(null)]
        [Category("Appearance")]
        public Image BgrImageDisabled
        {
            get { return disabled_image; }
            set { disabled_image = value; Refresh(); }
        }

        private void assign_bgr()
        {
            // A null image for the current state leaves the button with no background image.
            Image change_to = Enabled ? BgrImageEnabled : BgrImageDisabled;
            // Comparing first leaves the property untouched when the image already matches, which
            // is the usual case on each paint.
            if (base.BackgroundImage != change_to)
            {
                base.BackgroundImage = change_to;
            }
            base.BackgroundImageLayout = ImageLayout.Center;
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            assign_bgr();
            this.Refresh();
        }

        public ImageButton()
            : base()
        {
            assign_bgr();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            assign_bgr();
            base.OnPaint(pevent);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            assign_bgr();
            base.OnPaintBackground(pevent);
        }

        /// <summary>
        /// These hiding members have only getters, so through an ImageButton reference they cannot
        /// be set and always read the fixed value shown. Browsable(false) keeps them out of the
        /// designer's property grid. The base members stay reachable through a Button reference.
        /// </summary>
        [Browsable(false)]
        public new object BackgroundImage { get { return null; } }
        [Browsable(false)]
        public new object BackgroundImageLayout { get { return null; } }
        [Browsable(false)]
        public new bool AutoEllipsis { get { return false; } }
        [Browsable(false)]
        public new string Text { get { return null; } }
        [Browsable(false)]
        public new object Image { get { return null; } }
        [Browsable(false)]
        public new object ImageAlign { get { return null; } }
        [Browsable(false)]
        public new int ImageIndex { get { return -1; } }
        [Browsable(false)]
        public new string ImageKey { get { return string.Empty; } }
        [Browsable(false)]
        public new ImageList ImageList { get { return null; } }
        [Browsable(false)]
        public new Font Font { get { return null; } }
        [Browsable(false)]
        public new Color ForeColor { get { return Color.Empty; } }
        [Browsable(false)]
        public new RightToLeft RightToLeft { get { return RightToLeft.Inherit; } }
        [Browsable(false)]
        public new object TextAlign { get { return null; } }
        [Browsable(false)]
        public new object TextImageRelation { get { return null; } }
        [Browsable(false)]
        public new bool UseCompatibleTextRendering { get { return false; } }
    }
}
