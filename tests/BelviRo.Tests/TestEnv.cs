using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BelviRo;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BelviRo.Tests
{
    /// <summary>
    /// Points the Oracle stand-in, the storage and settings folders and the SnL service URL at this
    /// run's own places, then runs the main window as Program.Main does, on a UI thread of its own;
    /// tests share it, like the program's one window, and work on it through OnUi.
    /// </summary>
    internal static class TestEnv
    {
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "belviro-tests-" + Guid.NewGuid().ToString("N"));
        internal static readonly int SnLPort;
        private static mainForm main_form;

        static TestEnv()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("BELVIRO_ORA_ROOT", Path.Combine(Root, "ora"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            SnLPort = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Properties.Settings.Default["BelviRo_com_norreno_SnLService"] = "http://127.0.0.1:" + SnLPort + "/SnLService.asmx";
        }

        /// <summary> Each test class calls this first, so the folders above are set before the program starts. </summary>
        internal static void Init() { }

        internal static mainForm MainForm
        {
            get
            {
                if (main_form == null)
                {
                    ManualResetEvent shown = new ManualResetEvent(false);
                    Thread ui = new Thread(() =>
                    {
                        Application.EnableVisualStyles();
                        mainForm form = new mainForm();
                        form.Shown += (s, e) => { main_form = form; shown.Set(); };
                        Application.Run(form);
                    });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.IsBackground = true;
                    ui.Start();
                    shown.WaitOne();
                }
                return main_form;
            }
        }

        internal static void OnUi(Action action)
        {
            MainForm.Invoke(action);
        }

        internal static T OnUi<T>(Func<T> func)
        {
            return (T)MainForm.Invoke(func);
        }

        internal static ToolStripItem ToolItem(string name)
        {
            return MainForm.Controls.OfType<ToolStrip>().SelectMany(t => all_items(t.Items)).Single(i => i.Name == name);
        }

        private static System.Collections.Generic.IEnumerable<ToolStripItem> all_items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem i in items)
            {
                yield return i;
                ToolStripDropDownItem dd = i as ToolStripDropDownItem;
                if (dd != null)
                    foreach (ToolStripItem c in all_items(dd.DropDownItems))
                        yield return c;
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
                    OnUi(() =>
                    {
                        form.connDlg1.Shown += fill_connect_dialog;
                        ToolItem("stiConnectDb1").PerformClick();
                        form.connDlg1.Shown -= fill_connect_dialog;
                    });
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

        /// <summary> A private field of the program's object, e.g. a control of a form. </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        /// <summary> Polls until the condition holds or the time runs out. </summary>
        internal static bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }
    }
}
