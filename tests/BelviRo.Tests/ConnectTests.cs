using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelviRo.Tests
{
    public class ConnectTests
    {
        public ConnectTests() { TestEnv.Init(); }

        [Fact]
        public void ConnectWithRightPasswordStartsMonitoringSeedJobs()
        {
            Database db = TestEnv.SrcDatabase;

            Assert.Equal("SYSTEM@ORCL", db.Key);
            ToolStripItem connect = TestEnv.ToolItem("stiConnectDb1");
            Assert.Equal("Connected to ORCL as SYSTEM", connect.Text);
            Assert.Equal("SYSTEM ORCL n", Properties.Settings.Default.ConnectHistory[0]);
            // The seed's finished export keeps its master table: the server shows it NOT RUNNING,
            // and attached to, it is reopened as a job that has done all its work.
            VisualJob done = null;
            Assert.True(TestEnv.WaitFor(() => (done = TestEnv.OnUi(() => Global.visualJobList.FirstOrDefault(j => j.JobName == "SYS_EXPORT_FULL_01"))) != null
                && done.JobStatus == "IDLING" && done.PercentDone == "100" && !string.IsNullOrEmpty(done.JobOperation)));
            Assert.Equal("SYSTEM", done.JobOwner);
            Assert.Contains(TestEnv.OnUi(() => done.JobParams.Select(p => p.Key).ToList()), p => p.Contains("CLIENT_COMMAND"));
        }

        [Fact]
        public void WrongPasswordFailsWithOracleError()
        {
            string err;
            Assert.Null(new Database("ORCL", "SYSTEM", "wrong", false).GetNewConnection(out err));
            Assert.StartsWith("ORA-01017", err);
        }
    }
}
