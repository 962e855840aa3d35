/*
 * Drives the job creation form through the main window's Create Job item and checks what it
 * produces. Open clears the one shared form, Fill sets its controls as a user would, and Create
 * presses Create on the UI thread and waits for the new job in the main list. Each Create first
 * calls AfterRefresh, so it does not meet a job list refresh. Other tests save and reopen a job
 * file, check the consistency tree and the Create button, and call JobDefinition.VerifyDefinition
 * and JobTemplates.Read directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Xunit;
using ZenriLia;

namespace BelviRo.Tests
{
    public class JobCreationTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so TestEnv.Init runs before every test
        /// method.
        /// </summary>
        public JobCreationTests() { TestEnv.Init(); }

        /// <summary> The job creation form as the main window's Create Job opens it, cleared. </summary>
        private static JobCreationForm Open()
        {
            // Fails the test at once when TestEnv has no source database, before any window is
            // touched.
            Assert.NotNull(TestEnv.SrcDatabase);
            TestEnv.ToolItem("stiCreateJob").PerformClick();
            // The click leaves the form in Global.jobCreationForm, and later calls reuse it, so it
            // is cleared to stop values from an earlier call leaking in.
            Global.jobCreationForm.ClearAllControls(true);
            return Global.jobCreationForm;
        }

        /// <summary>
        /// Selects the page with the tree key and sets its controls in turn, as a user does: a
        /// string is typed, a bool checks, null clicks, and names click the button and tick those
        /// rows in the picker (ListViewForm) it shows.
        /// </summary>
        private static JobCreationForm Fill(JobCreationForm jcf, string page, params object[] name_value)
        {
            // Nodes.Find searches the whole tree, and Single throws when the key matches no node
            // or several, so a mistyped page key fails the test.
            jcf.trvJobCreationItems.SelectedNode = jcf.trvJobCreationItems.Nodes.Find(page, true).Single();
            // The arguments come in name/value pairs; an odd count makes name_value[i + 1] throw
            // IndexOutOfRangeException.
            for (int i = 0; i < name_value.Length; i += 2)
            {
                Control c = Find(jcf, (string)name_value[i]);
                object v = name_value[i + 1];
                // The order of the tests matters: a bool goes to a CheckBox if the control is one
                // and is otherwise cast to RadioButton, so "rbImpSch_SrcFile", true selects a
                // radio button, and a wrong control type throws InvalidCastException.
                if (v is bool && c is CheckBox) ((CheckBox)c).Checked = (bool)v;
                else if (v is bool) ((RadioButton)c).Checked = (bool)v;
                else if (v is string[]) Pick(jcf, (Button)c, (string[])v);
                else if (v == null) ((Button)c).PerformClick();
                else if (c is MultiColumnComboboxWithRefresh) ((MultiColumnComboboxWithRefresh)c).Text = (string)v;
                else c.Text = (string)v;
            }
            // Returns the same form so a call can be passed straight to Create or filled again.
            return jcf;
        }

        private static void Pick(JobCreationForm jcf, Button button, string[] names)
        {
            ListViewForm picker = jcf.listViewForm;
            // The picker is answered from inside the handler, queued with BeginInvoke so it runs
            // once the picker's messages are being pumped and not during the Visible change
            // itself.
            EventHandler shown = (s, e) => picker.BeginInvoke((Action)(() =>
            {
                // VisibleChanged also fires when the picker hides, and the queued action does
                // nothing then.
                if (!picker.Visible)
                    return;
                // Rows not named are unchecked, so only the given names stay ticked; for { "EMP",
                // "DEPT" } exactly those two rows end checked.
                foreach (ListViewItem row in picker.Controls.OfType<ListView>().First().Items)
                    row.Checked = names.Contains(row.Text);
                // Setting DialogResult on a form shown with ShowDialog closes it with OK.
                picker.DialogResult = DialogResult.OK;
            }));
            picker.VisibleChanged += shown;
            button.PerformClick();
            // Removed after the click so a later picker is not answered automatically.
            picker.VisibleChanged -= shown;
        }

        private static Control Find(JobCreationForm jcf, string name)
        {
            // Searches nested controls too; Single throws when the name matches no control or more
            // than one.
            return jcf.Controls.Find(name, true).Single();
        }

        /// <summary> Calls one of the form's private methods, or reads its private field. </summary>
        private static object Private(JobCreationForm jcf, string name, params object[] args)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            MethodInfo method = typeof(JobCreationForm).GetMethod(name, flags);
            // A method of that name wins over a field. If neither exists, GetField returns null
            // and GetValue throws NullReferenceException.
            return method != null ? method.Invoke(jcf, args) : typeof(JobCreationForm).GetField(name, flags).GetValue(jcf);
        }

        /// <summary>
        /// Reads a job file as Open's load_xml_from_file does, validating it against JobDefinition.xsd
        /// beside BelviRo.exe (the form looks beside the running exe, which here is the test host).
        /// </summary>
        private static XmlElement Read(string file)
        {
            XmlReaderSettings settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            // The schema is taken from the directory of the assembly that holds JobCreationForm.
            settings.Schemas.Add(null, Path.Combine(Path.GetDirectoryName(typeof(JobCreationForm).Assembly.Location), "JobDefinition.xsd"));
            XmlDocument doc = new XmlDocument();
            // With schema validation on, Load throws XmlSchemaValidationException for content the
            // schema rejects, which the last assertion of SavedJobFileOpensBackAfterClearAll
            // relies on.
            using (XmlReader reader = XmlReader.Create(file, settings))
                doc.Load(reader);
            // Returns the first JobDefinition under the JobDefinitions root, or null when there is
            // none.
            return (XmlElement)doc.SelectSingleNode("JobDefinitions/JobDefinition");
        }

        /// <summary>
        /// Presses Create on the form filled by fill and waits for the booked job in the main list;
        /// xml gets the definition that was launched.
        /// </summary>
        private static VisualJob Create(Func<JobCreationForm> fill, out string xml)
        {
            AfterRefresh();
            XmlElement elm = TestEnv.OnUi(() =>
            {
                JobCreationForm jcf = fill();
                Assert.True(jcf.btnDone.Enabled);
                // Taken before Done is pressed, so it holds exactly what the form launched.
                XmlElement launched = jcf.get_current_xml();
                jcf.btnDone.PerformClick();
                return launched;
            });
            xml = elm.OuterXml;
            string name = Global.GetNodeText(elm, "JobName");
            // On timeout the message shows the job's status at that moment, null while it is not
            // yet listed.
            Assert.True(TestEnv.WaitFor(() => Status(name) == "DEFINING"), name + " is " + Status(name));
            return Job(name);
        }

        /// <summary>
        /// Has the job monitor refresh the list (which gives each job its mode and operation) and
        /// waits until it is done. Create then falls in the quiet seconds before the next refresh:
        /// a refresh holds the monitor's lock while the main window takes each job, and Create waits
        /// for that lock on the main window's thread, so the two meeting would deadlock.
        /// </summary>
        private static void AfterRefresh()
        {
            // Asks the monitor for a refresh; the next line takes the signal being cleared to mean
            // the monitor has started on it.
            Global.Signal_RefreshJobsList.Set();
            Assert.True(TestEnv.WaitFor(() => !Global.Signal_RefreshJobsList.WaitOne(0)));
            Assert.True(TestEnv.WaitFor(() =>
            {
                // TryLock succeeds only once no refresh holds the lock, and the lock is released
                // at once so nothing is kept held.
                if (!Global.JobsMonitor.TryLock())
                    return false;
                Global.JobsMonitor.Unlock();
                return true;
            }));
        }

        private static VisualJob Job(string name)
        {
            // Read on the UI thread, since visualJobList belongs to the main window; null when no
            // job has that name.
            return TestEnv.OnUi(() => Global.visualJobList.FirstOrDefault(j => j.JobName == name));
        }

        private static string Status(string name)
        {
            VisualJob vj = Job(name);
            // Null while the job is missing from the list, so WaitFor keeps polling.
            return vj == null ? null : vj.JobStatus;
        }

        [Fact]
        public void EachWizardBooksWhatWasEntered()
        {
            // Indexes 0 to 3 hold the schema export, table export, schema import and table import,
            // in that order.
            string[] xml = new string[4];
            VisualJob[] jobs = new VisualJob[4];
            jobs[0] = Create(() => Fill(Open(), "pgWzExpSchema", "edtExpSch_Objs", "SCOTT", "cbxExpSch_DmpDir", "DATA_PUMP_DIR",
                "edtExpSch_DmpName", "jcft_sch.dmp", "edtExpSch_LogName", "jcft_sch.log"), out xml[0]);
            jobs[1] = Create(() => Fill(Open(), "pgWzExpTable", "cbxExpTbl_Schema", "SCOTT", "btnExpTbl_PickTables", new[] { "EMP", "DEPT" },
                "cbxExpTbl_DmpDir", "DATA_PUMP_DIR", "edtExpTbl_DmpName", "jcft_tbl.dmp"), out xml[1]);
            // Tables picked as EMP then DEPT come out quoted and comma-separated as 'DEPT', 'EMP'.
            Assert.Contains("<Name>NAME_LIST</Name><Value>'DEPT', 'EMP'</Value>", xml[1]);
            // CLIENT_COMMAND shows up in the job parameters only some time after the job is
            // booked, hence the wait.
            Assert.True(TestEnv.WaitFor(() => TestEnv.OnUi(() => jobs[0].JobParams.Any(p => p.Key == "CLIENT_COMMAND"
                && p.Value3.StartsWith("Created by BelviRo v")))));

            // The imports read the dump file that the schema export writes once it has run.
            Global.JobsMonitor.ResumeJob(jobs[0].JobKey);
            // Waits for completion so that the dump file the imports read exists.
            Assert.True(TestEnv.WaitFor(() => Status(jobs[0].JobName) == "COMPLETED"));
            // Clicking btnImpSch_MapAdd with null adds the SCOTT to HR mapping picked just before
            // it, which the next assertion finds as REMAP_SCHEMA.
            jobs[2] = Create(() => Fill(Open(), "pgWzImpSchema", "rbImpSch_SrcFile", true, "cbxImpSch_DmpDir", "DATA_PUMP_DIR",
                "edtImpSch_DmpName", "jcft_sch.dmp", "edtImpSch_Objs", "SCOTT",
                "rbImpSch_MapSch", true, "cbxImpSch_MapSrc", "SCOTT", "cbxImpSch_MapDst", "HR", "btnImpSch_MapAdd", null), out xml[2]);
            Assert.Contains("<MetadataRemap><Name>REMAP_SCHEMA</Name><OldValue>SCOTT</OldValue><NewValue>HR</NewValue></MetadataRemap>", xml[2]);
            jobs[3] = Create(() => Fill(Open(), "pgWzImpTable", "rbImpTbl_SrcFile", true, "cbxImpTbl_DmpDir", "DATA_PUMP_DIR",
                "edtImpTbl_DmpName", "jcft_sch.dmp", "cbxImpTbl_Schema", "SCOTT", "edtImpTbl_Objs", "EMP", "cbxImpTbl_NewSchema", "HR"), out xml[3]);
            Assert.Contains("<Name>REMAP_SCHEMA</Name><OldValue>SCOTT</OldValue><NewValue>HR</NewValue>", xml[3]);
            Assert.Contains("<Name>NAME_LIST</Name><Value>'EMP'</Value>", xml[3]);

            // A job gets its mode and operation only from a refresh, so one runs before they are
            // compared.
            AfterRefresh();
            Assert.Equal(new[] { "SYSTEM SCHEMA EXPORT", "SYSTEM TABLE EXPORT", "SYSTEM SCHEMA IMPORT", "SYSTEM TABLE IMPORT" },
                TestEnv.OnUi(() => jobs.Select(j => j.JobOwner + " " + j.JobMode + " " + j.JobOperation).ToArray()));
        }

        [Fact]
        public void SavedJobFileOpensBackAfterClearAll()
        {
            string file = Path.Combine(TestEnv.Root, "jcft_saved.apj"), bad = Path.Combine(TestEnv.Root, "jcft_bad.apj");
            // This definition has a Colour element and is expected to fail schema validation at
            // the end of the test.
            File.WriteAllText(bad, "<JobDefinitions><JobDefinition><Operation>EXPORT</Operation><Colour>red</Colour></JobDefinition></JobDefinitions>");
            TestEnv.OnUi(() =>
            {
                JobCreationForm jcf = Fill(Open(), "pgWzExpSchema", "edtExpSch_Objs", "SCOTT, HR", "cbxExpSch_DmpDir", "DATA_PUMP_DIR",
                    "edtExpSch_DmpName", "jcft_saved.dmp", "ckbExpSch_XGrant", true, "ckbExpSch_CmprsData", false);
                // Snapshot of the definition before saving, to compare with the reopened one.
                string saved = jcf.get_current_xml().OuterXml;
                // Save As, once its dialog has given the file name.
                Private(jcf, "write_to_file", jcf.get_current_xml().OwnerDocument, file);
                ((Button)Find(jcf, "btnClearEverything")).PerformClick();
                // Clear All must remove the dump file name entered above.
                Assert.DoesNotContain("jcft_saved.dmp", jcf.get_current_xml().OuterXml);

                // Open, once its dialog has given the file name: the wizard page takes the job back.
                XmlElement loaded = Read(file);
                // The reopened definition must also pass VerifyDefinition.
                Assert.True(new JobDefinition().VerifyDefinition(loaded, new List<string>()));
                ((WizExpSchema)Private(jcf, "wzExpSchema")).LoadFromXml(loaded);
                // The round trip must give back identical XML, including the list "SCOTT, HR" and
                // both checkbox states.
                Assert.Equal(saved, jcf.get_current_xml().OuterXml);
                Assert.Equal("jcft_saved.dmp", Find(jcf, "edtExpSch_DmpName").Text);
            });
            Assert.Throws<XmlSchemaValidationException>(() => Read(bad));
        }

        [Fact]
        public void MistakesShowInTheTreeAndKeepCreateDisabled()
        {
            TestEnv.OnUi(() =>
            {
                // With only Export chosen, the tree reports one issue, and Create stays disabled
                // until it is cleared.
                JobCreationForm jcf = Fill(Open(), "OpMode", "rbOperation_Export", true);
                TreeNode consist = jcf.trvJobCreationItems.Nodes.Find("Consist", true).Single();
                Assert.Equal("Issues: 1 / 0", consist.Text);
                // With no pairs, Fill only selects the page.
                Fill(jcf, "Consist");
                Assert.Equal(new[] { "One or more dump file required" }, ((DataGridView)Find(jcf, "dgvConsist")).Rows.Cast<DataGridViewRow>()
                    .Select(r => ((JobCreationForm.ParamConsItem)r.DataBoundItem).Description));
                Assert.False(jcf.btnDone.Enabled);

                // Adding a dump file clears the single issue and enables Create.
                Fill(jcf, "Files", "cbxDataFileDir", "DATA_PUMP_DIR", "rbDataFile_Dmp", true, "edtDataFileName", "jcft_rule.dmp", "btnDataFileAdd", null);
                Assert.Equal("Parameters consistent", consist.Text);
                Assert.True(jcf.btnDone.Enabled);

                TreeNode details = jcf.trvJobCreationItems.Nodes.Find("Details", true).Single();
                // The name "1ST JOB" turns the Details node red and disables Create, and
                // "JCFT_RULE" below enables it again.
                Fill(jcf, "Details", "edtJobName", "1ST JOB");
                Assert.Equal(System.Drawing.Color.Red, details.ForeColor);
                Assert.False(jcf.btnDone.Enabled);
                Fill(jcf, "Details", "edtJobName", "JCFT_RULE");
                Assert.True(jcf.btnDone.Enabled);
            });
        }

        [Fact]
        public void VerifyDefinitionListsTheErrorsOfABadDefinition()
        {
            TestEnv.OnUi(() => Open());
            Func<string, List<string>> verify = body =>
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<JobDefinition>" + body + "</JobDefinition>");
                List<string> errs = new List<string>();
                bool ok = new JobDefinition().VerifyDefinition(doc.DocumentElement, errs);
                // The return value must agree with whether any error was listed.
                Assert.Equal(errs.Count == 0, ok);
                return errs;
            };
            Assert.Equal(new[] { "Mandatory element Operation is missing" }, verify("<Mode>SCHEMA</Mode>"));
            Assert.Equal(new[] { "FULLEST is not a valid mode, expecting: FULL, SCHEMA, TABLE, TABLESPACE, TRANSPORTABLE" },
                verify("<Operation>EXPORT</Operation><Mode>FULLEST</Mode>"));
            // Each bad field of this definition gives one message, and all four are listed in this
            // order.
            Assert.Equal(new[] {
                    "could not convert ParallelDegree 'two' to unsigned int",
                    "Files/File[Name=a.log]: Size can only be specified for dump files",
                    "Files/File[Name=b.dmp]: could not convert Size '10m' to unsigned long",
                    "DataFilters/DataFilter/[Name='INCLUDE_ROWS']: wrong Value 'yes', must be 'true' or 'false'" },
                verify("<Operation>EXPORT</Operation><Mode>TABLE</Mode><ParallelDegree>two</ParallelDegree><Files>"
                    + "<File><Directory>D</Directory><Name>a.log</Name><Type>LOG_FILE</Type><Size>10M</Size></File>"
                    + "<File><Directory>D</Directory><Name>b.dmp</Name><Size>10m</Size></File></Files>"
                    + "<DataFilters><DataFilter><Name>INCLUDE_ROWS</Name><Value>yes</Value></DataFilter></DataFilters>"));

            // JobTemplates.xml, read against JobDefinition.xsd in the working directory, keeps each valid
            // definition once, also when it is read again.
            Assert.True(File.Exists("JobDefinition.xsd"), Environment.CurrentDirectory);
            // Holds two valid definitions, one EXPORT and one IMPORT.
            File.WriteAllText("JobTemplates.xml", "<JobDefinitions><JobDefinition><Operation>EXPORT</Operation><Mode>FULL</Mode></JobDefinition>"
                + "<JobDefinition><Operation>IMPORT</Operation><Mode>SCHEMA</Mode></JobDefinition></JobDefinitions>");
            JobTemplates templates = new JobTemplates();
            templates.Read();
            // A second Read must not add the definitions again, so the list still holds each one
            // only once.
            templates.Read();
            // Deleted before the assertion, so the file is gone whether or not it passes.
            File.Delete("JobTemplates.xml");
            Assert.Equal(new[] { "EXPORT", "IMPORT" }, templates.Select(t => t.Definition["Operation"].InnerText));
        }
    }
}
