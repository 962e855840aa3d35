using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelviRo.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowShowsJobListAndConnectLabel()
        {
            mainForm form = TestEnv.MainForm;

            Assert.Same(form, Global.MainForm);
            Assert.Same(Global.visualJobList, ((BindingSource)form.lstJobs.DataSource).DataSource);
            ToolStripItem connect = form.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "stiConnectDb1");
            Assert.Equal(Global.SrcDatabase == null ? "Specify source database" : "Connected to ORCL as SYSTEM", connect.Text);
            Assert.False(Global.Signal_AppExit.WaitOne(0));
        }
    }
}
