// TEMPORARY skeleton
namespace AlderInclude {}
namespace BelviRo.AlderInclude {}
namespace AlderThings {}
namespace BelviRo {
  class VisualControlGroups {}
  class OraDbLink {}
  class JobEventArgs : System.EventArgs {}
  class ListViewForm : System.Windows.Forms.Form {}
  class JobTemplate {}
  class ConnectDialog : System.Windows.Forms.Form {}
  static class Global {}
}
