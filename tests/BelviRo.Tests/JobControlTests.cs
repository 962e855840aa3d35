/*
 * Runs Data Pump jobs through Global.JobsMonitor and checks what comes back: the VisualJob's
 * status, progress lines, files and workers, and the log and dump files that appear under
 * TestEnv.Root. create_job books a SCOTT schema export from an XML job definition and waits until
 * the job is DEFINING and its worker is polling its status; most tests then call ResumeJob,
 * PauseJob or KillJob and poll with TestEnv.WaitFor. Reads of Global.visualJobList and of a
 * monitored job's collections go through TestEnv.OnUi. create_job and status are internal, so
 * FileTests reuses them. The last two tests bypass the monitor, set a Job's XML properties by
 * hand, and check how a VisualJob built on it turns them into progress lines and worker rows.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace BelviRo.Tests
{
    public class JobControlTests
    {
        public JobControlTests() { TestEnv.Init(); }

        /// <summary>
        /// Parses the text and returns its root element; malformed text makes LoadXml throw an
        /// XmlException.
        /// </summary>
        private static XmlElement xml(string text)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            return doc.DocumentElement;
        }

        /// <summary> Books a schema export of SCOTT as the job creation form's Create does, and waits for it in the list. </summary>
        internal static VisualJob create_job(string name, string data_filters = "")
        {
            Assert.NotNull(TestEnv.SrcDatabase);
            // The name is concatenated into the definition unescaped, so it must be plain text
            // without XML special characters. It names both the dump file and the LOG_FILE, and
            // data_filters is inserted as raw XML after the metadata filters; the default empty
            // string adds nothing.
            Global.JobsMonitor.CreateJob(xml("<JobDefinition><JobName>" + name + "</JobName><Operation>EXPORT</Operation><Mode>SCHEMA</Mode><Files>"
                + "<File><Directory>DATA_PUMP_DIR</Directory><Name>" + name + ".dmp</Name></File>"
                + "<File><Directory>DATA_PUMP_DIR</Directory><Name>" + name + ".log</Name><Type>LOG_FILE</Type></File></Files>"
                + "<MetadataFilters><MetadataFilter><Name>SCHEMA_LIST</Name><Value>'SCOTT'</Value></MetadataFilter></MetadataFilters>" + data_filters + "</JobDefinition>"));
            Assert.True(TestEnv.WaitFor(() => startable(name, "DEFINING")));
            // The returned VisualJob is the object the list keeps, so tests can go on reading its
            // JobProgress and JobFiles as the job runs.
            return job(name);
        }

        /// <summary> As the main window enables start: the job is in this state and its worker is back to polling its status. </summary>
        private static bool startable(string name, string state)
        {
            // Checks the state first, so job(name) is only read again once the job is in the list.
            return status(name) == state && job(name).MonitoringAction == "Status";
        }

        private static VisualJob job(string name)
        {
            // A job that is not in the list gives null, which status passes on and
            // CancelledJobLeavesTheList waits for.
            return TestEnv.OnUi(() => Global.visualJobList.FirstOrDefault(j => j.JobName == name));
        }

        internal static string status(string name)
        {
            VisualJob vj = job(name);
            return vj == null ? null : vj.JobStatus;
        }

        private static bool progress_has(VisualJob vj, string text)
        {
            return TestEnv.OnUi(() => vj.JobProgress.Any(p => p.Val.Contains(text)));
        }

        [Fact]
        public void StartedJobRunsToCompletionAndWritesItsLog()
        {
            VisualJob vj = create_job("CTL_RUN");
            Global.JobsMonitor.ResumeJob(vj.JobKey);
            Assert.True(TestEnv.WaitFor(() => status("CTL_RUN") == "COMPLETED"));
            Assert.True(progress_has(vj, "SCOTT"));
            // The server's DATA_PUMP_DIR files appear under TestEnv.Root at this dpdump path, the
            // same folder as dump_dir below.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(TestEnv.Root, "ora/ORCL/u01/app/oracle/admin/orcl/dpdump/CTL_RUN.log")));
        }

        /// <summary> Books a job, starts it and asks for a pause once it runs. </summary>
        private static VisualJob pausing_job(string name)
        {
            VisualJob vj = create_job(name);
            Global.JobsMonitor.ResumeJob(vj.JobKey);
            // The pause is only requested once the job is EXECUTING, so it stops a running job
            // rather than one still being defined.
            Assert.True(TestEnv.WaitFor(() => status(name) == "EXECUTING"));
            Global.JobsMonitor.PauseJob(vj.JobKey);
            return vj;
        }

        [Fact]
        public void PausedJobStopsAndResumesToCompletion()
        {
            VisualJob vj = pausing_job("CTL_PAUSE");
            // The job is resumed only after it is IDLING and its worker is polling status again,
            // as the main window requires before enabling start.
            Assert.True(TestEnv.WaitFor(() => startable("CTL_PAUSE", "IDLING")));
            Global.JobsMonitor.ResumeJob(vj.JobKey);
            Assert.True(TestEnv.WaitFor(() => status("CTL_PAUSE") == "COMPLETED"));
        }

        [Fact]
        public void StoppedWorkerOfAPausedJobEnds()
        {
            VisualJob vj = pausing_job("CTL_STOP");
            // The pause detaches the worker: it attaches again after ORA-31623 and watches the job.
            Assert.True(TestEnv.WaitFor(() => progress_has(vj, "has been reopened")));
            // As the main window's close stops each worker, through JobsMonitor.StopProcessing.
            JobWorker worker = TestEnv.Field<System.Collections.Generic.List<JobWorker>>(Global.JobsMonitor, "workers").Single(w => w.JobKey == vj.JobKey);
            worker.StopProcessing();
            // Join gives false if the worker thread is still alive after 10 seconds, which fails
            // the test.
            Assert.True(TestEnv.Field<System.Threading.Thread>(worker, "thread").Join(10000));
        }

        /// <summary>
        /// The folder where the server's DATA_PUMP_DIR dump and log files appear, read to check
        /// what the jobs wrote.
        /// </summary>
        private static string dump_dir = System.IO.Path.Combine(TestEnv.Root, "ora/ORCL/u01/app/oracle/admin/orcl/dpdump");

        [Fact]
        public void PausedJobReadBackFromTheServerGoesOnWhereItStopped()
        {
            VisualJob vj = pausing_job("CTL_RESTART");
            Assert.True(TestEnv.WaitFor(() => startable("CTL_RESTART", "IDLING")));
            // The dump size at the pause is kept, so the check at the end can show the resumed job
            // added to the same file.
            long paused = new System.IO.FileInfo(System.IO.Path.Combine(dump_dir, "CTL_RESTART.dmp")).Length;

            // As after a restart: the server knows its jobs from their rows and master tables only.
            System.Type pump = typeof(Devart.Data.Oracle.OracleConnection).Assembly.GetType("Devart.Data.Oracle.DataPump");
            System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            // The two private static dictionaries are cleared while holding the object in the
            // type's Sync field.
            lock (pump.GetField("Sync", hidden).GetValue(null))
                foreach (string f in new[] { "servers", "handles" })
                    ((System.Collections.IDictionary)pump.GetField(f, hidden).GetValue(null)).Clear();
            // Waits for the second "has been reopened" line: the first follows the pause, the
            // second follows the clear above.
            Assert.True(TestEnv.WaitFor(() => TestEnv.OnUi(() => vj.JobProgress.Count(p => p.Val.Contains("has been reopened"))) == 2));
            Global.JobsMonitor.ResumeJob(vj.JobKey);
            Assert.True(TestEnv.WaitFor(() => status("CTL_RESTART") == "COMPLETED"));
            // The log must show a restart of the existing job rather than a new one.
            Assert.Contains("Restarting \"SYSTEM\".\"CTL_RESTART\"", System.IO.File.ReadAllText(System.IO.Path.Combine(dump_dir, "CTL_RESTART.log")));
            Assert.True(new System.IO.FileInfo(System.IO.Path.Combine(dump_dir, "CTL_RESTART.dmp")).Length > paused);
        }

        [Fact]
        public void ProgressKeepsEveryLogLineWhenTheWindowIsSlowToTakeTheJobsEvents()
        {
            VisualJob vj = create_job("CTL_BUSY");
            Global.JobsMonitor.ResumeJob(vj.JobKey);
            // The window is kept busy, so it handles the job's events after the worker polled again.
            Assert.True(TestEnv.WaitFor(() =>
            {
                // Each poll blocks the UI thread for 300 ms, so the window takes the job's events
                // late, after the worker has polled again.
                TestEnv.OnUi(() => System.Threading.Thread.Sleep(300));
                return status("CTL_BUSY") == "COMPLETED";
            }));
            int exported = System.IO.File.ReadAllLines(System.IO.Path.Combine(dump_dir, "CTL_BUSY.log")).Count(l => l.Contains("exported"));
            // Progress must end with exactly as many "exported" lines as the log file has; if the
            // log has 5, progress needs 5, so a line that is lost or taken twice fails the wait.
            Assert.True(TestEnv.WaitFor(() => TestEnv.OnUi(() => vj.JobProgress.Count(p => p.Val.Contains("exported"))) == exported));
        }

        [Fact]
        public void DataFiltersLimitPartitionsAndRows()
        {
            // Two data filters: PARTITION_LIST limits SALES to partitions SALES_Q1 and SALES_Q2,
            // and SUBQUERY keeps only the EMP rows with DEPTNO 10.
            VisualJob vj = create_job("CTL_FILTER", "<DataFilters>"
                + "<DataFilter><Name>PARTITION_LIST</Name><Value>SALES_Q1, SALES_Q2</Value><Table>SALES</Table><Schema>SCOTT</Schema></DataFilter>"
                + "<DataFilter><Name>SUBQUERY</Name><Value>WHERE DEPTNO = 10</Value><Table>EMP</Table><Schema>SCOTT</Schema></DataFilter></DataFilters>");
            Global.JobsMonitor.ResumeJob(vj.JobKey);
            Assert.True(TestEnv.WaitFor(() => status("CTL_FILTER") == "COMPLETED"));
            string log = System.IO.File.ReadAllText(System.IO.Path.Combine(dump_dir, "CTL_FILTER.log"));
            Assert.Contains("\"SALES\":\"SALES_Q2\"", log);
            Assert.DoesNotContain("\"SALES\":\"SALES_Q3\"", log);
            // The subquery must bring EMP down to the 3 rows the log reports.
            Assert.Matches("\"SCOTT\"\\.\"EMP\" .* 3 rows", log);
        }

        [Fact]
        public void CancelledJobLeavesTheList()
        {
            VisualJob vj = create_job("CTL_KILL");
            // The job is killed while still DEFINING, without being started first.
            Global.JobsMonitor.KillJob(vj.JobKey);
            Assert.True(TestEnv.WaitFor(() =>
            {
                // Each poll clicks the list's refresh button and then looks the job up again.
                TestEnv.OnUi(() => TestEnv.ToolItem("stiJobListRefresh").PerformClick());
                return job("CTL_KILL") == null;
            }));
        }

        [Fact]
        public void RunningJobTakesDegreeLogEntryAndFile()
        {
            VisualJob vj = create_job("CTL_CHANGE");
            Global.JobsMonitor.ResumeJob(vj.JobKey);
            Assert.True(TestEnv.WaitFor(() => status("CTL_CHANGE") == "EXECUTING"));
            // The degree typed into the Params tab is the one applied, also after an earlier Apply.
            mainForm form = TestEnv.MainForm;
            TestEnv.OnUi(() =>
            {
                // Selecting vj in the binding source makes the form's job panel show it before the
                // Params tab is opened.
                form.bsVisualJobList.Position = form.bsVisualJobList.IndexOf(vj);
                TestEnv.Field<TabControl>(form, "pnlJob_TabCtl").SelectedTab = TestEnv.Field<TabPage>(form, "pnlJob_pgParams");
            });
            // Degree 2 and then 3 are applied in turn; each attempt retypes the value and clicks
            // Apply again until the status label names that degree, so the second pass checks a
            // change after an earlier Apply.
            foreach (string degree in new[] { "2", "3" })
                Assert.True(TestEnv.WaitFor(() => TestEnv.OnUi(() =>
                {
                    TestEnv.Field<NumericUpDown>(form, "edtJob_Degree").Text = degree;
                    TestEnv.Field<Button>(form, "btnJob_Degree").PerformClick();
                    return TestEnv.Field<Label>(form, "lblJob_DynOpStatus").Text == "Scheduled change of parallel degree to " + degree;
                })));
            // Each change is sent once the worker is back to watching the job, as the Params tab does.
            Assert.True(TestEnv.WaitFor(() => Global.JobsMonitor.AddFile(vj.JobKey, "DATA_PUMP_DIR", "CTL_CHANGE2.dmp", "")));
            // The added file must then show up among the job's files.
            Assert.True(TestEnv.WaitFor(() => TestEnv.OnUi(() => vj.JobFiles.Any(f => f.Key.Contains("CTL_CHANGE2.dmp")))));
            // LogEntry is retried the same way, and the text must then appear in the job's
            // progress.
            Assert.True(TestEnv.WaitFor(() => Global.JobsMonitor.LogEntry(vj.JobKey, "hello from the test", true)));
            Assert.True(TestEnv.WaitFor(() => progress_has(vj, "hello from the test")));
        }

        [Fact]
        public void ProgressTakesEachSourceOnceAndDropsCallStacks()
        {
            mainForm form = TestEnv.MainForm;
            Job job = new Job("ORCL", "SYSTEM", "VISUAL_RULES");
            VisualJob vj = new VisualJob(job);
            // Two lines of creation errors are expected as two BelviRoError progress lines.
            job.CreationErrors = "bad name\nno file";
            job.xmlJobErrors = xml("<errors><error><LogText>ORA-26535: too long</LogText></error>"
                + "<error><LogText>----- PL/SQL Call Stack -----\nline 1</LogText></error></errors>");
            // The second work-in-progress entry has an empty LogText and is expected to give no
            // line.
            job.xmlWorkInProgress = xml("<wips><wip><LogText>Processing TABLE</LogText></wip><wip><LogText /></wip></wips>");

            var lines = TestEnv.OnUi(() => vj.JobProgress.Select(v => v.Source() + ":" + v.Val).ToList());
            // Expected: the ORA-26535 error kept with two hint lines after it, the call stack
            // error dropped, and the empty WIP entry skipped, six lines in all.
            Assert.Equal(new[] {
                "BelviRoError:bad name", "BelviRoError:no file", "DataPumpError:ORA-26535: too long",
                "DataPumpWIP:The error usually indicates a problem with job parameters",
                "DataPumpWIP:Please check BelviRo forum FAQ for details", "DataPumpWIP:Processing TABLE" }, lines);
            Assert.Equal(6, TestEnv.OnUi(() => vj.JobProgress.Count));
        }

        [Fact]
        public void WorkersAreMergedByNumberAndClearedWithTheStatus()
        {
            Job job = new Job("ORCL", "SYSTEM", "VISUAL_WORKERS");
            VisualJob vj = new VisualJob(job);
            job.xmlJobStatus = xml("<s><workers><worker><worker_number>1</worker_number><state>EXECUTING</state></worker></workers></s>");
            // One worker element gives one worker row.
            Assert.Single(vj.JobWorkers);
            job.xmlJobStatus = xml("<s><workers><worker><worker_number>1</worker_number><state>WORK WAITING</state></worker>"
                + "<worker><worker_number>2</worker_number><state>EXECUTING</state></worker></workers></s>");
            // Worker 1 is updated in place to WORK WAITING and worker 2 is added, so rows merge by
            // worker_number.
            Assert.Equal(new[] { "1:WORK WAITING", "2:EXECUTING" }, vj.JobWorkers.Select(w => w.WorkerNumber + ":" + w.State));
            job.xmlJobStatus = xml("<s><workers /></s>");
            // An empty workers element keeps the two rows already there.
            Assert.Equal(2, vj.JobWorkers.Count);
            job.xmlJobStatus = null;
            // A null status clears every worker row.
            Assert.Empty(vj.JobWorkers);
        }
    }
}
