/*
 * Checks the licence, version-notice and usage-statistics paths of the running program. With no
 * valid licence the program runs in evaluation mode, and a made-up key is refused. An XML server
 * answer is turned into stored version settings and toolbar text. Job file statistics are merged
 * into the persistent storage file and then posted to a local server process, after which they are
 * gone from storage. Each test uses the shared main window from TestEnv and reads private state by
 * reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;
using Infralution.Licensing;
using Xunit;

namespace BelviRo.Tests
{
    public class LicenceAndTrackingTests
    {
        public LicenceAndTrackingTests() { TestEnv.Init(); }

        [Fact]
        public void MadeUpKeyIsRefusedAndEvaluationRuns()
        {
            // Reading MainForm starts the program the first time, and that start sets the licence
            // globals checked below.
            mainForm form = TestEnv.MainForm;
            Assert.Null(Global.License);
            Assert.Equal(LicenseTypes.Evaluation, Global.LicenseType);
            Assert.True(Global.licenseMonitor.UsageCount >= 1);

            // The provider is a private static field of Licensing, so reflection reads it, with
            // null as the target because the field is static.
            var provider = (EncryptedLicenseProvider)typeof(Licensing).GetField("provider", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string err;
            // ValidateLicenseKey returns null for a refused key and reports the reason through
            // err.
            Assert.Null(provider.ValidateLicenseKey("ABCDE-FGHIJ-KLMNO-PQRST-UVWXY", out err));
            Assert.Equal(LicenseResources.InvalidKeyMsg, err);
            // No stored licence exists in this run's own folders, so GetLicense also yields null.
            Assert.Null(provider.GetLicense(out err));
        }

        [Fact]
        public void ServerAnswerBecomesVersionSettings()
        {
            mainForm form = TestEnv.MainForm;
            XmlDocument doc = new XmlDocument();
            // The answer carries two Version elements; the assertions below show that the 2.99
            // one, with its URL and message, fills the AV1 settings.
            doc.LoadXml("<Response><ProcessingStatus>OK</ProcessingStatus>"
                + "<Version><Value>2.99</Value><URL>http://127.0.0.1/v</URL><Message>fixes</Message></Version>"
                + "<Version><Value>1.0</Value><URL /><Message /></Version></Response>");
            SnLResponse.Process(doc.DocumentElement);
            Assert.Equal("2.99", Properties.Settings.Default.AV1_Version);
            Assert.Equal("fixes", Properties.Settings.Default.AV1_Message);
            // The toolbar item is read through OnUi because its control belongs to the program's
            // UI thread.
            Assert.Equal("Version 2.99 is available", TestEnv.OnUi(() => TestEnv.ToolItem("stiNewVersion").Text));

            // An answer with no version clears what an earlier one stored.
            doc.LoadXml("<Response><ProcessingStatus>OK</ProcessingStatus></Response>");
            SnLResponse.Process(doc.DocumentElement);
            Assert.Equal(string.Empty, Properties.Settings.Default.AV1_Version);
            Assert.False(TestEnv.OnUi(() => TestEnv.ToolItem("stiNewVersion").Visible));
        }

        [Fact]
        public void StatisticsAreMergedIntoStorageThenPosted()
        {
            // The database's version, edition and platform key each entry; the connection's threads may be reading them yet.
            Assert.True(TestEnv.WaitFor(() => TestEnv.SrcDatabase.Platform != null));
            // Both calls use the mode merge-check, so they merge into one entry: 100 + 300 gives
            // tot_total_bytes 400, the larger of 20 and 40 gives max_bps 40, and avg_bps 20
            // matches the mean of 10 and 30.
            new JobStatistics().CollectFileStats("merge-check", 1, 100, 10, 20);
            new JobStatistics().CollectFileStats("merge-check", 2, 300, 30, 40);
            XmlElement entry = null;
            // Merging into the storage file is not immediate, so the test polls until the entry
            // shows two cases; the assignment inside the condition keeps the last entry read.
            Assert.True(TestEnv.WaitFor(() => (entry = stored_entry("merge-check")) != null && entry.SelectSingleNode("num_cases").InnerText == "2"));
            Assert.Equal("2", entry.SelectSingleNode("num_cases").InnerText);
            Assert.Equal(20m, decimal.Parse(entry.SelectSingleNode("avg_bps").InnerText));
            Assert.Equal(40m, decimal.Parse(entry.SelectSingleNode("max_bps").InnerText));
            Assert.Equal(400m, decimal.Parse(entry.SelectSingleNode("tot_total_bytes").InnerText));

            string parcels = Path.Combine(TestEnv.Root, "parcels");
            // The path climbs five folders from the test assembly to the server's build output.
            string server = Path.Combine(Path.GetDirectoryName(typeof(TestEnv).Assembly.Location), "../../../../../stubs/SnLServer/bin/Debug/net48/SnLServer.exe");
            // Output is redirected so the test can wait for the server's first line, and so it can
            // show the server's output if the server exits early.
            using (Process snl = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} 9.9 -save \"{2}\"", server, TestEnv.SnLPort, parcels)) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                try
                {
                    // The first line of output is taken as the sign that the server is listening
                    // before anything is posted.
                    snl.StandardOutput.ReadLine();
                    TrackingClient.PostToServer(true);
                }
                finally
                {
                    // A server that is still running is killed; one that has already exited turns
                    // its error and output into the test's failure.
                    if (!snl.HasExited) snl.Kill(); else throw new Exception(snl.StandardError.ReadToEnd() + snl.StandardOutput.ReadToEnd());
                }
            }
            // The server saved the posted parcel and answered with version 9.9, which lands in the
            // AV2 settings and the newer-version toolbar item; the posted entry is then removed
            // from storage.
            Assert.True(File.Exists(Path.Combine(parcels, "parcel-1.xml")));
            Assert.Equal("9.9", Properties.Settings.Default.AV2_Version);
            Assert.Equal("Version 9.9 is available", TestEnv.OnUi(() => TestEnv.ToolItem("stiNewerVersion").Text));
            Assert.Null(stored_entry("merge-check"));
        }

        /// <summary>
        /// Opens the file with FileShare.ReadWrite so the program can keep writing it; a failure to
        /// open or parse gives null, which the polling above treats as "not yet". The XPath selects
        /// the Entry whose mode child equals the given mode.
        /// </summary>
        private static XmlElement stored_entry(string mode)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                using (var s = new FileStream(Global.PersistentStorageFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    doc.Load(s);
            }
            catch (Exception)
            {
                return null;
            }
            return (XmlElement)doc.SelectSingleNode("BelviRo/Statistics/Entries/Entry[mode='" + mode + "']");
        }
    }
}
