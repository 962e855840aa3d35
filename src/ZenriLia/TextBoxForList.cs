/*
 * A RichTextBox that colors character ranges red or back to its fore color, and can hold off
 * repainting between BeginUpdate and EndUpdate so the selection juggling doesn't flicker. MarkText
 * picks the color and hands off to mark_with_color, which wraps its work in that update pair
 * unless told not to. Tab moves focus between controls instead of inserting a tab.
 */
using ZenriLia;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriLia
{
    public class TextBoxForList : System.Windows.Forms.RichTextBox
    {
        /// <summary>
        /// A single flag, not a count, so the first EndUpdate turns painting back on even after
        /// nested BeginUpdate calls.
        /// </summary>
        private bool do_painting = true;

        #region BEGIN AND END UPDATE
        public void BeginUpdate()
        {
            do_painting = false;
        }
        public void EndUpdate()
        {
            do_painting = true;
        }
        #endregion


        #region SUPPRESS PAINT
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // While painting is off, WM_PAINT is answered here and never reaches the base control.
            if ((m.Msg == Win32.WM_PAINT) && (!do_painting))
            {
                m.Result = System.IntPtr.Zero;
                //Don't paint when we return from here.
                return;
            }
            base.WndProc(ref m);
        }

        private class Win32
        {
            public const int WM_PAINT = 15;
        }
        #endregion

        #region MARK TEXT
        private void mark_with_color(int beg_pos, int end_pos, System.Drawing.Color clr, bool do_begin_update)
        {
            // The range is inclusive: 3 to 5 colors three characters. A negative start or an end
            // before the start does nothing.
            if ( (beg_pos >= 0) && (beg_pos <= end_pos) )
            {
                if (do_begin_update)
                {
                    this.BeginUpdate();
                }
                
                int saveStart = this.SelectionStart;
                int saveLen = this.SelectionLength;

                this.SelectionStart = beg_pos;
                this.SelectionLength = end_pos - beg_pos + 1;
                this.SelectionColor = clr;

                // Restores the user's selection, and resetting SelectionColor makes further typing
                // use the default color.
                this.SelectionStart = saveStart;
                this.SelectionLength = saveLen;
                this.SelectionColor = this.ForeColor;

                if (do_begin_update)
                {
                    this.EndUpdate();
                }
            }
        }
        public void MarkText(int beg_pos, int end_pos, bool valid)
        {
            if (valid)
            {
                this.mark_with_color(beg_pos, end_pos, this.ForeColor, true);
            }
            else
            {
                this.mark_with_color(beg_pos, end_pos, System.Drawing.Color.Red, true);
            }
        }
        /// <summary>
        /// Passing false lets a caller batch several marks inside one outer BeginUpdate and
        /// EndUpdate.
        /// </summary>
        public void MarkText(int beg_pos, int end_pos, bool valid, bool do_begin_update)
        {
            if (valid)
            {
                this.mark_with_color(beg_pos, end_pos, this.ForeColor, do_begin_update);
            }
            else
            {
                this.mark_with_color(beg_pos, end_pos, System.Drawing.Color.Red, do_begin_update);
            }
        }
        #endregion

        #region TAB FORWARD
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Keeps the tab character out of the text. Shift+Tab moves backwards, and the
                // search wraps past the last or first control.
                e.SuppressKeyPress = true;
                TopLevelControl.SelectNextControl(
                    this, !e.Shift, true, true, true);
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        #endregion
    }
}
