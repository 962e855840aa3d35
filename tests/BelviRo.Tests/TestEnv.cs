using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelviRo;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BelviRo.Tests
{
    /// <summary>
    /// Points the Oracle stand-in at a fresh folder for this test run and opens the main window
    /// once, as Program.Main does; tests then share it, like the program's one window.
    /// </summary>
    internal static class TestEnv
    {
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "belviro-tests-" + Guid.NewGuid().ToString("N"));
        private static mainForm main_form;

        static TestEnv()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("BELVIRO_ORA_ROOT", Root);
        }

        internal static mainForm MainForm
        {
            get
            {
                if (main_form == null)
                {
                    Application.EnableVisualStyles();
                    main_form = new mainForm();
                    main_form.Show();
                    Application.DoEvents();
                }
                return main_form;
            }
        }

        /// <summary>
        /// Connects the main window to the stand-in database ORCL as SYSTEM, through its Connect
        /// label and dialog, once for the run (the program keeps one source database).
        /// </summary>
        internal static Database SrcDatabase
        {
            get
            {
                mainForm form = MainForm;
                if (Global.SrcDatabase == null)
                {
                    form.connDlg1.Shown += fill_connect_dialog;
                    form.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "stiConnectDb1").PerformClick();
                    form.connDlg1.Shown -= fill_connect_dialog;
                }
                return Global.SrcDatabase;
            }
        }

        private static void fill_connect_dialog(object sender, EventArgs e)
        {
            ConnectDialog dlg = (ConnectDialog)sender;
            dlg.edtUsername.Text = "system";
            dlg.edtPassword.Text = "manager";
            dlg.edtTNS.Text = "orcl";
            dlg.DialogResult = DialogResult.OK;
        }

        /// <summary> Connects as the program's Database class does; the server is a stand-in database of its own. </summary>
        internal static Database Connect(string tns, string user = "SYSTEM", string password = "manager")
        {
            Database db = new Database(tns, user, password, false);
            string err;
            var conn = db.GetNewConnection(out err);
            if (conn == null)
                throw new InvalidOperationException(err);
            conn.Dispose();
            return db;
        }

        /// <summary> Pumps the window's messages until the condition holds or the time runs out. </summary>
        internal static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return true;
        }
    }
}
