using System;
using System.Windows.Forms;
///////////////////////////////////////////////////////////////////////////////

namespace BelviRo
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles have to be enabled before any window is created, so this stays ahead
            // of Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainForm());
            // The main window is closed: the background threads wait on this signal and end.
            Global.Signal_AppExit.Set();
        }
    }
}
