/*
 * Checks that the shared main window registers itself as Global.MainForm and binds the job list
 * through a BindingSource. It also checks that the connect item is labelled by whether a source
 * database is set, and that exit has not been signalled.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelviRo.Tests
{
    public class MainWindowTests
    {
        public MainWindowTests() { TestEnv.Init(); }

        [Fact]
        public void MainWindowShowsJobListAndConnectLabel()
        {
            mainForm form = TestEnv.MainForm;

            Assert.Same(form, Global.MainForm);
            Assert.Same(Global.visualJobList, ((BindingSource)form.lstJobs.DataSource).DataSource);
            ToolStripItem connect = TestEnv.ToolItem("stiConnectDb1");
            Assert.Equal(Global.SrcDatabase == null ? "Specify source database" : "Connected to ORCL as SYSTEM", connect.Text);
            // WaitOne(0) tests the signal without blocking.
            Assert.False(Global.Signal_AppExit.WaitOne(0));
        }
    }
}
