// TEMPORARY skeleton
using System.Windows.Forms;
namespace ZenriLia {
  public class MultiColumnCombobox : ComboBox { public class MultiColumnComboboxEventArgs : System.EventArgs {} }
  public class TreeGridNode : DataGridViewRow {}
  public class TreeGridNodeCollection {}
  public class TreeGridView : DataGridView {}
  public class TreeGridCell : DataGridViewTextBoxCell {}
  public class ExpandingEventArgs : System.ComponentModel.CancelEventArgs {}
  public class ExpandedEventArgs : System.EventArgs {}
  public class CollapsingEventArgs : System.ComponentModel.CancelEventArgs {}
  public class CollapsedEventArgs : System.EventArgs {}
  public class RoundButton : Button {}
  public class HorizontalLine : Control {}
  public class TransparentDataGridView : DataGridView {}
  public class ProgressBarWithText : Control {}
  public class Grouper : Panel {}
  public class GradientPanel : Panel {}
  public class DoubleBufferListBox : ListBox {}
  public class TransparentListBox : ListBox { public class GetItemColorEventArgs : System.EventArgs {} }
  public class TabControlM : TabControl {}
  public class WizTabControl : TabControl {}
  public static class RGBHSL {}
}
