/*
 * A RichTextBox that, while AcceptsReturn is true, inserts a newline itself on Enter so form-level
 * command-key handling never receives it.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace ZenriLia
{
    public class RichTextBoxWithReturnKey : RichTextBox
    {
        [Description("Process Enter key")]
        [Category("Behavior")]
        [DefaultValue(true)]
        
        public bool AcceptsReturn { get; set; } = true;

        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            if (AcceptsReturn && m.Msg == 0x100 && keyData == Keys.Return)
            {
                // Replaces any selection with a newline; returning true marks the key as handled.
                SelectedText = "\n";
                return true;
            }
            return base.ProcessCmdKey(ref m, keyData);
        }
    }
}
