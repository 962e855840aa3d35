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
            Assert.True(TestEnv.WaitFor(() => Global.visualJobList.Any(j => j.JobStatus == "COMPLETED")));
            VisualJob done = Global.visualJobList.First(j => j.JobStatus == "COMPLETED");
            Assert.Equal("SYSTEM", done.JobOwner);
            Assert.False(string.IsNullOrEmpty(done.JobOperation));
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
